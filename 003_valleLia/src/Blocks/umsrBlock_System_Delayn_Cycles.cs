/*
 * Models a device function block with one digital input x and eight digital outputs y to y7, each
 * with an inverted twin. All of them are bits of the inherited DigiStateIn and DigiStateOut words.
 * Every constructor runs SetDefaults first, which fills in the metadata and rebuilds the
 * connection arrays, and only then applies the id, ExtCode or byte-array data. The input link is
 * stored as two bytes (source block id, value selector), read by InitBlockDetails and written by
 * GetBlockDetails in the same order. Value accessors turn selector numbers into bits: 0–7 are the
 * plain outputs, 16–23 the inverted ones, and 200 is Status.
 */
namespace valleLia.Blocks
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.IO.Ports;
  using System.Linq;
  using System.Text;
  using System.Threading;

  using valleLia.Resources;
  using valleLia.umsrSystem;



  /// <summary>
  /// Adds no state of its own beyond the connection descriptors; runtime values live in the
  /// inherited DigiStateIn, DigiStateOut and Status members that every accessor below reads or
  /// writes.
  /// </summary>
  public class umsrBlock_System_Delayn_Cycles : umsrBlock
  {
    /// <summary>
    /// Status code 0x10 is given this block's own resource text; every other code falls through to
    /// the base class description.
    /// </summary>
    protected override string GetInitStatusDescription(byte code)
    {
      if (code == 0x10) { return valleLia.Resources.API_Strings.BF_system__DELAYN_CYCLES__Status_FUNCTION_UNAVAILABLE; }
      return base.GetInitStatusDescription(code);
    }

    /// <summary>
    /// The only input. Its InIndex and ConID of 0 match selector 0, the one selector that
    /// GetInConValue, SetInConValue and WriteInValaue act on. Its BlockId and ValSel hold the link
    /// to the source block and are serialized by InitBlockDetails and GetBlockDetails.
    /// </summary>
    public umsrBlockConnection X_Connection { get; set; }
    = new umsrBlockConnection()
    {
      DataType = BlockConnectionDataTyp.dig_type,
      DefaultValue = "0",
      Desc = valleLia.Resources.API_Strings.BF_system__DELAYN_CYCLES__din__X_Desc,
      BindingVar = "DigiStateIn_Bit0",
      BindingConnectionVar = "X_Connection",
      InIndex = 0,
      IsIn = true,
      Label = "x",
      conection_mem_offset_addr = 68,
      var_mem_offset_addr = 60,
      ConID = 0
    };

    /// <summary>
    /// Plain output bound to bit 0 of DigiStateOut, and ConID 0 matches case 0 in GetConValue.
    /// Unlike every other output it does not set ShowDiagramLine, so it keeps the
    /// umsrBlockConnection default.
    /// </summary>
    public umsrBlockConnection Y_OutConnection { get; set; }
    = new umsrBlockConnection()
    {
      DataType = BlockConnectionDataTyp.dig_type,
      DefaultValue = "0",
      Desc = valleLia.Resources.API_Strings.BF_system__DELAYN_CYCLES__dout__Y_Desc,
      BindingVar = "DigiStateOut_Bit0",
      BindingConnectionVar = "Y_OutConnection",
      InIndex = 0,
      IsIn = false,
      Label = "y",
      var_mem_offset_addr = 60,
      ConID = 0
    };
    /// <summary>
    /// Reads the same bit as Y_OutConnection but inverted. Its ConID is the bit number plus 16 (0
    /// gives 16), which is the selector GetConValue answers with an "== 0" test. If DigiStateOut is
    /// 0x00, this reads true while y reads false.
    /// </summary>
    public umsrBlockConnection NotY_Connection { get; set; }
    = new umsrBlockConnection()
    {
      DataType = BlockConnectionDataTyp.dig_type,
      DefaultValue = "0",
      Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_system__DELAYN_CYCLES__dout__Y_Desc,
      ShowDiagramLine = false,
      IsNot = true,
      BindingVar = "DigiStateOut_Bit16",
      BindingConnectionVar = "NotY_OutConnection",
      CanInSet = true,
      InIndex = 16,
      IsIn = false,
      Label = "",
      var_mem_offset_addr = 60,
      ConID = 16
    };

    /// <summary>
    /// Follows the same scheme as y: plain output n uses bit n and ConID n, so y1 is bit 1,
    /// selector 1.
    /// </summary>
    public umsrBlockConnection Y1__OutConnection { get; set; }
    = new umsrBlockConnection()
    {
      DataType = BlockConnectionDataTyp.dig_type,
      DefaultValue = "0",
      Desc = valleLia.Resources.API_Strings.BF_system__DELAYN_CYCLES__dout__Y1__Desc,
      ShowDiagramLine = false,
      BindingVar = "DigiStateOut_Bit1",
      BindingConnectionVar = "Y1__OutConnection",
      InIndex = 1,
      IsIn = false,
      Label = "y1 ",
      var_mem_offset_addr = 60,
      ConID = 1
    };
    /// <summary>
    /// Inverted y1: bit 1 read negated, selector 1 + 16 = 17.
    /// </summary>
    public umsrBlockConnection NotY1__Connection { get; set; }
    = new umsrBlockConnection()
    {
      DataType = BlockConnectionDataTyp.dig_type,
      DefaultValue = "0",
      Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_system__DELAYN_CYCLES__dout__Y1__Desc,
      ShowDiagramLine = false,
      IsNot = true,
      BindingVar = "DigiStateOut_Bit17",
      BindingConnectionVar = "NotY1__OutConnection",
      CanInSet = true,
      InIndex = 17,
      IsIn = false,
      Label = "",
      var_mem_offset_addr = 60,
      ConID = 17
    };

    /// <summary>
    /// Bit 2 and selector 2; its inverted twin below uses selector 18.
    /// </summary>
    public umsrBlockConnection Y2_OutConnection { get; set; }
    = new umsrBlockConnection()
    {
      DataType = BlockConnectionDataTyp.dig_type,
      DefaultValue = "0",
      Desc = valleLia.Resources.API_Strings.BF_system__DELAYN_CYCLES__dout__Y2_Desc,
      ShowDiagramLine = false,
      BindingVar = "DigiStateOut_Bit2",
      BindingConnectionVar = "Y2_OutConnection",
      InIndex = 2,
      IsIn = false,
      Label = "y2",
      var_mem_offset_addr = 60,
      ConID = 2
    };
    /// <summary>
    /// Inverted y2 at selector 18; InIndex, ConID and the Bit18 binding name all carry the same +16
    /// offset.
    /// </summary>
    public umsrBlockConnection NotY2_Connection { get; set; }
    = new umsrBlockConnection()
    {
      DataType = BlockConnectionDataTyp.dig_type,
      DefaultValue = "0",
      Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_system__DELAYN_CYCLES__dout__Y2_Desc,
      ShowDiagramLine = false,
      IsNot = true,
      BindingVar = "DigiStateOut_Bit18",
      BindingConnectionVar = "NotY2_OutConnection",
      CanInSet = true,
      InIndex = 18,
      IsIn = false,
      Label = "",
      var_mem_offset_addr = 60,
      ConID = 18
    };

    /// <summary>
    /// Bit 3 and selector 3.
    /// </summary>
    public umsrBlockConnection Y3_OutConnection { get; set; }
    = new umsrBlockConnection()
    {
      DataType = BlockConnectionDataTyp.dig_type,
      DefaultValue = "0",
      Desc = valleLia.Resources.API_Strings.BF_system__DELAYN_CYCLES__dout__Y3_Desc,
      ShowDiagramLine = false,
      BindingVar = "DigiStateOut_Bit3",
      BindingConnectionVar = "Y3_OutConnection",
      InIndex = 3,
      IsIn = false,
      Label = "y3",
      var_mem_offset_addr = 60,
      ConID = 3
    };
    /// <summary>
    /// Inverted y3 at selector 19.
    /// </summary>
    public umsrBlockConnection NotY3_Connection { get; set; }
    = new umsrBlockConnection()
    {
      DataType = BlockConnectionDataTyp.dig_type,
      DefaultValue = "0",
      Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_system__DELAYN_CYCLES__dout__Y3_Desc,
      ShowDiagramLine = false,
      IsNot = true,
      BindingVar = "DigiStateOut_Bit19",
      BindingConnectionVar = "NotY3_OutConnection",
      CanInSet = true,
      InIndex = 19,
      IsIn = false,
      Label = "",
      var_mem_offset_addr = 60,
      ConID = 19
    };

    /// <summary>
    /// Bit 4 and selector 4.
    /// </summary>
    public umsrBlockConnection Y4_OutConnection { get; set; }
    = new umsrBlockConnection()
    {
      DataType = BlockConnectionDataTyp.dig_type,
      DefaultValue = "0",
      Desc = valleLia.Resources.API_Strings.BF_system__DELAYN_CYCLES__dout__Y4_Desc,
      ShowDiagramLine = false,
      BindingVar = "DigiStateOut_Bit4",
      BindingConnectionVar = "Y4_OutConnection",
      InIndex = 4,
      IsIn = false,
      Label = "y4",
      var_mem_offset_addr = 60,
      ConID = 4
    };
    /// <summary>
    /// Inverted y4 at selector 20.
    /// </summary>
    public umsrBlockConnection NotY4_Connection { get; set; }
    = new umsrBlockConnection()
    {
      DataType = BlockConnectionDataTyp.dig_type,
      DefaultValue = "0",
      Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_system__DELAYN_CYCLES__dout__Y4_Desc,
      ShowDiagramLine = false,
      IsNot = true,
      BindingVar = "DigiStateOut_Bit20",
      BindingConnectionVar = "NotY4_OutConnection",
      CanInSet = true,
      InIndex = 20,
      IsIn = false,
      Label = "",
      var_mem_offset_addr = 60,
      ConID = 20
    };

    /// <summary>
    /// Bit 5 and selector 5.
    /// </summary>
    public umsrBlockConnection Y5_OutConnection { get; set; }
    = new umsrBlockConnection()
    {
      DataType = BlockConnectionDataTyp.dig_type,
      DefaultValue = "0",
      Desc = valleLia.Resources.API_Strings.BF_system__DELAYN_CYCLES__dout__Y5_Desc,
      ShowDiagramLine = false,
      BindingVar = "DigiStateOut_Bit5",
      BindingConnectionVar = "Y5_OutConnection",
      InIndex = 5,
      IsIn = false,
      Label = "y5",
      var_mem_offset_addr = 60,
      ConID = 5
    };
    /// <summary>
    /// Inverted y5 at selector 21.
    /// </summary>
    public umsrBlockConnection NotY5_Connection { get; set; }
    = new umsrBlockConnection()
    {
      DataType = BlockConnectionDataTyp.dig_type,
      DefaultValue = "0",
      Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_system__DELAYN_CYCLES__dout__Y5_Desc,
      ShowDiagramLine = false,
      IsNot = true,
      BindingVar = "DigiStateOut_Bit21",
      BindingConnectionVar = "NotY5_OutConnection",
      CanInSet = true,
      InIndex = 21,
      IsIn = false,
      Label = "",
      var_mem_offset_addr = 60,
      ConID = 21
    };

    /// <summary>
    /// Bit 6 and selector 6.
    /// </summary>
    public umsrBlockConnection Y6_OutConnection { get; set; }
    = new umsrBlockConnection()
    {
      DataType = BlockConnectionDataTyp.dig_type,
      DefaultValue = "0",
      Desc = valleLia.Resources.API_Strings.BF_system__DELAYN_CYCLES__dout__Y6_Desc,
      ShowDiagramLine = false,
      BindingVar = "DigiStateOut_Bit6",
      BindingConnectionVar = "Y6_OutConnection",
      InIndex = 6,
      IsIn = false,
      Label = "y6",
      var_mem_offset_addr = 60,
      ConID = 6
    };
    /// <summary>
    /// Inverted y6 at selector 22.
    /// </summary>
    public umsrBlockConnection NotY6_Connection { get; set; }
    = new umsrBlockConnection()
    {
      DataType = BlockConnectionDataTyp.dig_type,
      DefaultValue = "0",
      Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_system__DELAYN_CYCLES__dout__Y6_Desc,
      ShowDiagramLine = false,
      IsNot = true,
      BindingVar = "DigiStateOut_Bit22",
      BindingConnectionVar = "NotY6_OutConnection",
      CanInSet = true,
      InIndex = 22,
      IsIn = false,
      Label = "",
      var_mem_offset_addr = 60,
      ConID = 22
    };

    /// <summary>
    /// Bit 7, the highest output bit used; selectors 8–15 have no connection and GetConValue
    /// returns false for them.
    /// </summary>
    public umsrBlockConnection Y7_OutConnection { get; set; }
    = new umsrBlockConnection()
    {
      DataType = BlockConnectionDataTyp.dig_type,
      DefaultValue = "0",
      Desc = valleLia.Resources.API_Strings.BF_system__DELAYN_CYCLES__dout__Y7_Desc,
      ShowDiagramLine = false,
      BindingVar = "DigiStateOut_Bit7",
      BindingConnectionVar = "Y7_OutConnection",
      InIndex = 7,
      IsIn = false,
      Label = "y7",
      var_mem_offset_addr = 60,
      ConID = 7
    };
    /// <summary>
    /// Inverted y7 at selector 23, the highest inverted selector.
    /// </summary>
    public umsrBlockConnection NotY7_Connection { get; set; }
    = new umsrBlockConnection()
    {
      DataType = BlockConnectionDataTyp.dig_type,
      DefaultValue = "0",
      Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_system__DELAYN_CYCLES__dout__Y7_Desc,
      ShowDiagramLine = false,
      IsNot = true,
      BindingVar = "DigiStateOut_Bit23",
      BindingConnectionVar = "NotY7_OutConnection",
      CanInSet = true,
      InIndex = 23,
      IsIn = false,
      Label = "",
      var_mem_offset_addr = 60,
      ConID = 23
    };


    /// <summary>
    /// Builds a block with defaults only; Id is left at whatever the base constructor set.
    /// </summary>
    public umsrBlock_System_Delayn_Cycles(valleLia.umsrSystem.umsrDevice dev) : base(dev)
    {
      SetDefaults();
    }

    /// <summary>
    /// Id is set before SetDefaults, and ExtCode is stored after it. SetDefaults already calls
    /// InitByExtCode with the ExtCode present at that moment, so the second InitByExtCode call is
    /// the one that sees the value passed in here.
    /// </summary>
    public umsrBlock_System_Delayn_Cycles(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
    {
      this.Id = id;
      SetDefaults();
      this.MetaInfo.ExtCode = ExtCode;
      InitByExtCode();
    }

    /// <summary>
    /// Builds a block from a serialized byte array.
    /// </summary>
    public umsrBlock_System_Delayn_Cycles(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
    {
      this.Id = id;
      SetDefaults();
      // Must follow SetDefaults. SetDefaults rebuilds the connection lists and resets the X link
      // to block 255 and selector 0, so running it later would overwrite anything BlockInit stored
      // on X_Connection.
      BlockInit(id, ba);
      InitByExtCode();
    }


    /// <summary>
    /// Restores all block metadata and state to fixed values and rebuilds the connection arrays. It
    /// is called by every constructor, before any caller-supplied data is applied.
    /// </summary>
    public override void SetDefaults()
    {

      DataLength = 8;

      BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SYSTEM;

      BlockName = valleLia.Resources.API_Strings.BFGroup__system__Name;
      BlockLabel = "Sys";
      BlockDesc = valleLia.Resources.API_Strings.BFGroup__system__Desc;

      FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SYSTEM_DELAYN_CYCLES;

      Name = valleLia.Resources.API_Strings.BF_system__DELAYN_CYCLES__Name;
      this.Desc = valleLia.Resources.API_Strings.BF_system__DELAYN_CYCLES__Desc;
      this.Label = "DCy";

      this.SymbolFile = "block_image/delayn_cycles.png";
      this.SymbolFileOrg = "block_image/delayn_cycles.png";

      ValueVataTyp = 0U;

      MetaInfo.Format = 0x3;
      MetaInfo.Name = valleLia.Resources.API_Strings.BF_system__DELAYN_CYCLES__DefaultName;
      MetaInfo.PosX = 0;
      MetaInfo.PosY = 0;
      MetaInfo.ImgAlt = 0;
      MetaInfo.SizeY = 100;
      MetaInfo.Unit = "";
      MetaInfo.Setting = 0xffff;

      Param = 0;
      // The null-conditional skips the change notification when ParamBitField has not been created
      // yet.
      ParamBitField?.AllPropertychanged();

      DigiStateIn = 0;

      DigiStateIn = 0;

      // This also resets X_Connection's link fields, so calling SetDefaults on a live block drops
      // its input link.
      InitConnektionLists();

      // Runs once the connection arrays exist, using whatever MetaInfo.ExtCode holds at this
      // point.
      InitByExtCode();
    }



    /// <summary>
    /// Consumes exactly two bytes: the source block id, then the value selector. For example, with
    /// pos 10 it reads ba[10] into BlockId and ba[11] into ValSel, leaving pos at 12. A buffer
    /// shorter than pos + 2 throws IndexOutOfRangeException.
    /// </summary>
    public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
    {
      X_Connection.BlockId = ba[pos];
      pos++;
      X_Connection.ValSel = ba[pos];
      pos++;
    }

    /// <summary>
    /// This block has no extra data to refresh, so nothing is read from ba and pos is left
    /// unchanged.
    /// </summary>
    public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
    {
    }

    /// <summary>
    /// Mirrors InitBlockDetails byte for byte: BlockId first, then ValSel, advancing pos by 2. The
    /// two methods must keep the same order, or a saved link reads back swapped. ba needs room at
    /// pos and pos + 1.
    /// </summary>
    public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
    {
      ba[pos] = X_Connection.BlockId;
      ;
      pos++;
      ba[pos] = X_Connection.ValSel;
      ;
      pos++;
    }

    //------------------------------------------------------------------------------
    public bool digin_X { get { return ((Int16)(DigiStateIn & (1U << 0)) > 0); } set { var ov = ((Int16)(DigiStateIn & (1U << 0)) > 0); if (value != ov) { if (value) { DigiStateIn |= 1 << 0; } else { DigiStateIn &= 0xFFFE; } this.OnPropertyChanged(nameof(digin_X)); } } }
    /// <summary>
    /// The output getters have no setters, so this class only reads DigiStateOut. The masked value
    /// is at most 128, so the Int16 cast keeps it positive. For example, DigiStateOut 0x05 gives y
    /// true, y1 false and y2 true.
    /// </summary>
    public bool digout_Y { get { return ((Int16)(DigiStateOut & (1U << 0)) > 0); } }
    public bool digout_Y1_ { get { return ((Int16)(DigiStateOut & (1U << 1)) > 0); } }
    public bool digout_Y2 { get { return ((Int16)(DigiStateOut & (1U << 2)) > 0); } }
    public bool digout_Y3 { get { return ((Int16)(DigiStateOut & (1U << 3)) > 0); } }
    public bool digout_Y4 { get { return ((Int16)(DigiStateOut & (1U << 4)) > 0); } }
    public bool digout_Y5 { get { return ((Int16)(DigiStateOut & (1U << 5)) > 0); } }
    public bool digout_Y6 { get { return ((Int16)(DigiStateOut & (1U << 6)) > 0); } }
    public bool digout_Y7 { get { return ((Int16)(DigiStateOut & (1U << 7)) > 0); } }
    //------------------------------------------------------------------------------
    /// <summary>
    /// Creates the in and out connection arrays and the variable array.
    /// These arrays are based on the definitions of the block itself and it is independent of the actual device state/firmware.
    /// </summary>
    public void InitConnektionLists()
    {

      // varlist is never filled, so InternVariableList ends up as an empty array.
      var inlist = new List<umsrBlockConnection>();
      var outlist = new List<umsrBlockConnection>();
      var varlist = new List<umsrInternVarDesc>();

      // Resets the input link every time this runs, which is why SetDefaults must come before any
      // data that sets the link.
      X_Connection.BlockId = 255;
      X_Connection.ValSel = 0;
      inlist.Add(X_Connection);

      // Each plain output is added right before its inverted twin. The array position therefore
      // differs from ConID: NotY_Connection is element 1 but ConID 16.
      outlist.Add(Y_OutConnection);
      outlist.Add(NotY_Connection);
      outlist.Add(Y1__OutConnection);
      outlist.Add(NotY1__Connection);
      outlist.Add(Y2_OutConnection);
      outlist.Add(NotY2_Connection);
      outlist.Add(Y3_OutConnection);
      outlist.Add(NotY3_Connection);
      outlist.Add(Y4_OutConnection);
      outlist.Add(NotY4_Connection);
      outlist.Add(Y5_OutConnection);
      outlist.Add(NotY5_Connection);
      outlist.Add(Y6_OutConnection);
      outlist.Add(NotY6_Connection);
      outlist.Add(Y7_OutConnection);
      outlist.Add(NotY7_Connection);

      // With the lists above, this gives 0 numeric outputs, 0 numeric inputs, 16 digital outputs
      // and 1 digital input; the counts follow the DataType of each descriptor.
      NumericOutConnectionCount = outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
      NumericInConnectionCout = inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
      DigitalOutConnectionCount = outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
      DigitalInConnectionCount = inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

      // Every connection gets a back-reference to this block so it can reach its owner.
      foreach (umsrBlockConnection bc in inlist)
      {
        bc.parentblock = this;
      }
      foreach (umsrBlockConnection bc in outlist)
      {
        bc.parentblock = this;
      }

      // Replaces the previous arrays outright; any earlier array instances held elsewhere are no
      // longer updated through these members.
      this.InConnectionList = inlist.ToArray();
      this.OutConnectionList = outlist.ToArray();
      this.InternVariableList = varlist.ToArray();
    }


    //------------------------------------------------------------------------------
    public override bool GetInConValue(int valsel, ref bool val)
    {
      // Only selector 0 exists on the input side; it reads bit 0 of DigiStateIn. Any other
      // selector leaves val untouched and returns false.
      if (valsel == 0) { val = ((DigiStateIn & (1U << 0)) > 0); return true; }

      return false;
    }
    /// <summary>
    /// Same bit as the bool overload, given as 1 or 0.
    /// </summary>
    public override bool GetInConValue(int valsel, ref int val)
    {
      if (valsel == 0) { val = ((DigiStateIn & (1U << 0)) > 0) ? 1 : 0; return true; }

      return false;
    }
    /// <summary>
    /// Same bit, given as 1.0f or 0.0f.
    /// </summary>
    public override bool GetInConValue(int valsel, ref float val)
    {
      if (valsel == 0) { val = ((DigiStateIn & (1U << 0)) > 0) ? 1 : 0; return true; }
      return false;
    }
    /// <summary>
    /// Returns 0 both when bit 0 is clear and for any selector other than 0, so the result alone
    /// cannot tell those cases apart.
    /// </summary>
    public override double GetInConValue(int valsel)
    {
      if (valsel == 0) { return ((DigiStateIn & (1U << 0)) > 0) ? 1 : 0; }
      return 0;
    }
    /// <summary>
    /// Changes only the local DigiStateIn word and raises no property notification, unlike the
    /// digin_X setter; WriteInValaue is what sends it to the device. Selectors other than 0 are
    /// ignored.
    /// </summary>
    public override void SetInConValue(int valsel, bool val)
    {
      if (valsel == 0) { if (val) { DigiStateIn |= (1 << 0); } else { DigiStateIn &= 0xFFFE; } return; }
    }
    /// <summary>
    /// Any nonzero int, negative values included, sets the bit; only 0 clears it.
    /// </summary>
    public override void SetInConValue(int valsel, int val)
    {
      if (valsel == 0) { if (val != 0) { DigiStateIn |= (1 << 0); } else { DigiStateIn &= 0xFFFE; } return; }
    }
    /// <summary>
    /// The test is val != 0, so 0.5f, -1f and even NaN set the bit; only 0f and -0f clear it.
    /// </summary>
    public override void SetInConValue(int valsel, float  val)
    {
      if (valsel == 0) { if (val != 0) { DigiStateIn |= (1 << 0); } else { DigiStateIn &= 0xFFFE; } return; }
    }
    //------------------------------------------------------------------------------
    public override void WriteInValaue(int valsel)
    {
      // Waits up to 1000 ms for DataUpdateLock. On timeout it returns silently, and the input
      // value is not sent.
      if (Monitor.TryEnter(DataUpdateLock, 1000) == false)
      {
        return;
      }

      try
      {

        byte[] b = null;
        int offaddr = 0;
        // Only selector 0 produces bytes. For any other selector b stays null and no command is
        // issued. The byte count and order come from BitConverter, using DigiStateIn's declared
        // type and the machine's endianness.
        if (valsel == 0) { b = BitConverter.GetBytes(DigiStateIn); offaddr = DigiStateInAddrOffset; }

        if (b != null)
        {
          // The target address is Id × 200 plus the input word's offset; for example, Id 3 gives
          // 600 + DigiStateInAddrOffset.
          Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)offaddr, (uint)b.Length, b);
        }
      }
      finally
      {
        // Releases the lock even if the device command throws, so later writers are not stuck
        // until their own timeout.
        Monitor.Exit(DataUpdateLock);
      }


    }
    //------------------------------------------------------------------------------
    public override bool GetConValue(int valsel, ref bool val)
    {
      // Plain selectors 0–7 return bit n as-is. Inverted selectors 16–23 return bit (n − 16)
      // negated: with DigiStateOut 0x02, selector 1 gives true and selector 17 gives false.
      switch (valsel)
      {
        case 0: val = ((DigiStateOut & (1U << 0)) > 0); return true;
        case 16: val = ((DigiStateOut & (1U << 0)) == 0); return true;
        case 1: val = ((DigiStateOut & (1U << 1)) > 0); return true;
        case 17: val = ((DigiStateOut & (1U << 1)) == 0); return true;
        case 2: val = ((DigiStateOut & (1U << 2)) > 0); return true;
        case 18: val = ((DigiStateOut & (1U << 2)) == 0); return true;
        case 3: val = ((DigiStateOut & (1U << 3)) > 0); return true;
        case 19: val = ((DigiStateOut & (1U << 3)) == 0); return true;
        case 4: val = ((DigiStateOut & (1U << 4)) > 0); return true;
        case 20: val = ((DigiStateOut & (1U << 4)) == 0); return true;
        case 5: val = ((DigiStateOut & (1U << 5)) > 0); return true;
        case 21: val = ((DigiStateOut & (1U << 5)) == 0); return true;
        case 6: val = ((DigiStateOut & (1U << 6)) > 0); return true;
        case 22: val = ((DigiStateOut & (1U << 6)) == 0); return true;
        case 7: val = ((DigiStateOut & (1U << 7)) > 0); return true;
        case 23: val = ((DigiStateOut & (1U << 7)) == 0); return true;
        // Selectors 8 to 15 break out of the switch, leave val untouched and return false, the
        // same as any unlisted selector.
        case 8: break;
        case 9: break;
        case 10: break;
        case 11: break;
        case 12: break;
        case 13: break;
        case 14: break;
        case 15: break;
        // Selector 200 reports Status; in this bool form, any nonzero Status reads as true.
        case 200: val = this.Status != 0; return true;
      }
      return false;
    }
    /// <summary>
    /// Same mapping as the bool overload, with 1 or 0 in place of true or false.
    /// </summary>
    public override bool GetConValue(int valsel, ref int val)
    {
      switch (valsel)
      {
        case 0: val = ((DigiStateOut & (1U << 0)) > 0) ? 1 : 0; return true;
        case 16: val = ((DigiStateOut & (1U << 0)) == 0) ? 1 : 0; return true;
        case 1: val = ((DigiStateOut & (1U << 1)) > 0) ? 1 : 0; return true;
        case 17: val = ((DigiStateOut & (1U << 1)) == 0) ? 1 : 0; return true;
        case 2: val = ((DigiStateOut & (1U << 2)) > 0) ? 1 : 0; return true;
        case 18: val = ((DigiStateOut & (1U << 2)) == 0) ? 1 : 0; return true;
        case 3: val = ((DigiStateOut & (1U << 3)) > 0) ? 1 : 0; return true;
        case 19: val = ((DigiStateOut & (1U << 3)) == 0) ? 1 : 0; return true;
        case 4: val = ((DigiStateOut & (1U << 4)) > 0) ? 1 : 0; return true;
        case 20: val = ((DigiStateOut & (1U << 4)) == 0) ? 1 : 0; return true;
        case 5: val = ((DigiStateOut & (1U << 5)) > 0) ? 1 : 0; return true;
        case 21: val = ((DigiStateOut & (1U << 5)) == 0) ? 1 : 0; return true;
        case 6: val = ((DigiStateOut & (1U << 6)) > 0) ? 1 : 0; return true;
        case 22: val = ((DigiStateOut & (1U << 6)) == 0) ? 1 : 0; return true;
        case 7: val = ((DigiStateOut & (1U << 7)) > 0) ? 1 : 0; return true;
        case 23: val = ((DigiStateOut & (1U << 7)) == 0) ? 1 : 0; return true;
        case 8: break;
        case 9: break;
        case 10: break;
        case 11: break;
        case 12: break;
        case 13: break;
        case 14: break;
        case 15: break;
        // Here selector 200 returns the raw Status value rather than a flag.
        case 200: val = this.Status; return true;
      }
      return false;
    }
    /// <summary>
    /// Same mapping as the int overload, returned as float.
    /// </summary>
    public override bool GetConValue(int valsel, ref float val)
    {
      switch (valsel)
      {
        case 0: val = ((DigiStateOut & (1U << 0)) > 0) ? 1 : 0; return true;
        // The inverted cases test "!= 0 ? 0 : 1", which gives the same result as the "== 0" form
        // used in the other overloads.
        case 16: val = ((DigiStateOut & (1U << 0)) != 0) ? 0 : 1; return true;
        case 1: val = ((DigiStateOut & (1U << 1)) > 0) ? 1 : 0; return true;
        case 17: val = ((DigiStateOut & (1U << 1)) != 0) ? 0 : 1; return true;
        case 2: val = ((DigiStateOut & (1U << 2)) > 0) ? 1 : 0; return true;
        case 18: val = ((DigiStateOut & (1U << 2)) != 0) ? 0 : 1; return true;
        case 3: val = ((DigiStateOut & (1U << 3)) > 0) ? 1 : 0; return true;
        case 19: val = ((DigiStateOut & (1U << 3)) != 0) ? 0 : 1; return true;
        case 4: val = ((DigiStateOut & (1U << 4)) > 0) ? 1 : 0; return true;
        case 20: val = ((DigiStateOut & (1U << 4)) != 0) ? 0 : 1; return true;
        case 5: val = ((DigiStateOut & (1U << 5)) > 0) ? 1 : 0; return true;
        case 21: val = ((DigiStateOut & (1U << 5)) != 0) ? 0 : 1; return true;
        case 6: val = ((DigiStateOut & (1U << 6)) > 0) ? 1 : 0; return true;
        case 22: val = ((DigiStateOut & (1U << 6)) != 0) ? 0 : 1; return true;
        case 7: val = ((DigiStateOut & (1U << 7)) > 0) ? 1 : 0; return true;
        case 23: val = ((DigiStateOut & (1U << 7)) != 0) ? 0 : 1; return true;
        case 8: break;
        case 9: break;
        case 10: break;
        case 11: break;
        case 12: break;
        case 13: break;
        case 14: break;
        case 15: break;
        // Selector 200 gives Status as a float.
        case 200: val = this.Status; return true;
      }
      return false;
    }
    /// <summary>
    /// Mirrors the selectors GetConValue answers: 0–7 and 16–23 are digital, 200 is int_type, and
    /// everything else, including 8–15, is No.
    /// </summary>
    public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
    {
      switch (valsel)
      {
        case 0: return BlockConnectionDataTyp.dig_type;
        case 16: return BlockConnectionDataTyp.dig_type;
        case 1: return BlockConnectionDataTyp.dig_type;
        case 17: return BlockConnectionDataTyp.dig_type;
        case 2: return BlockConnectionDataTyp.dig_type;
        case 18: return BlockConnectionDataTyp.dig_type;
        case 3: return BlockConnectionDataTyp.dig_type;
        case 19: return BlockConnectionDataTyp.dig_type;
        case 4: return BlockConnectionDataTyp.dig_type;
        case 20: return BlockConnectionDataTyp.dig_type;
        case 5: return BlockConnectionDataTyp.dig_type;
        case 21: return BlockConnectionDataTyp.dig_type;
        case 6: return BlockConnectionDataTyp.dig_type;
        case 22: return BlockConnectionDataTyp.dig_type;
        case 7: return BlockConnectionDataTyp.dig_type;
        case 23: return BlockConnectionDataTyp.dig_type;
        case 8: break;
        case 9: break;
        case 10: break;
        case 11: break;
        case 12: break;
        case 13: break;
        case 14: break;
        case 15: break;
        // Matches GetConValue returning the raw Status number for selector 200 in its int and
        // float forms.
        case 200: return BlockConnectionDataTyp.int_type;
      }
      return BlockConnectionDataTyp.No;
    }


    /// <summary>
    /// Selector 0 is the only input; every other selector is reported as No.
    /// </summary>
    public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
    {
      if (valsel == 0) { return BlockConnectionDataTyp.dig_type; }
      return BlockConnectionDataTyp.No;
    }
    //------------------------------------------------------------------------------

  }
}
