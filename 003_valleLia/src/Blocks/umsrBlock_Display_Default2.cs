/*
 * Describes one display function block for the editor and mirrors its state: connection
 * descriptors, editable text settings, and the runtime values held in the block's memory region on
 * the device. Data moves along three paths. InitBlockDetails decodes a full byte image when a
 * circuit is loaded, BlockDataDetailsUpdate decodes the cyclic readout and raises change events
 * only for values that differ, and GetBlockDetails writes the same layout back in the same order.
 * Property setters send single edited values to the device at Id * 200 plus the field's offset.
 * The GetInConValue, SetInConValue and GetConValue families read and set inputs and outputs by
 * selector number. All three codec methods share one field order, and it must stay aligned with
 * the offsets in the header table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using valleLia.Resources;

namespace valleLia.Blocks
{
  /// <summary>
  /// Globale Blockvariablen://
  /// 68, float    , var1_var
  /// 72, float    , var2_var
  /// 76, int      , bg_color_var
  /// 80, int      , bg_color_save_var
  /// 84, char[20] , titel_1_var
  /// 104,char[5]  , einheit_1_var
  /// 109,char[20] , titel_2_var
  /// 129,char[5]  , einheit_2_var
  /// 134,char[5]  , io1_var
  /// 139,char[5]  , io2_var
  /// 144,char[5]  , io3_var
  /// 149,uint8    , Visible_Connection
  /// 151,uint8    , Dig1_Connection
  /// 153,uint8    , Dig2_Connection
  /// 155,uint8    , Dig3_Connection
  /// 157,uint8    , Var1_Connection
  /// 159,uint8    , Var2_Connection
  /// 161,uint8    , Bg_Color_Connection
  /// </summary>

  public class umsrBlock_Display_Default2 : umsrBlock
  {
    /// <summary>
    /// Maps the block's own init status codes 1, 2 and 16 to localized texts; every other code is
    /// passed to the base implementation.
    /// </summary>
    protected override string GetInitStatusDescription(byte code)
    {
      switch (code)
      {
        case 1: return API_Strings.ResourceManager.GetString("BF_display__DEFAULT2__Status_DISPLAY_NOT_READY", API_Strings.Culture);
        case 2: return API_Strings.ResourceManager.GetString("BF_display__DEFAULT2__Status_PLATFORM_NOT_SUPPORTED", API_Strings.Culture);
        case 16: return API_Strings.ResourceManager.GetString("BF_display__DEFAULT2__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
        default: return base.GetInitStatusDescription(code);
      }
    }
    /// <summary>
    /// InConnections
    ///   0, din, Visible
    ///   1, din, Dig1
    ///   2, din, Dig2
    ///   3, din, Dig3
    ///   4, nin, Var1
    ///   5, nin, Var2
    ///   6, nin, Bg Color
    /// </summary>
    public umsrBlockConnection Visible_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_display__DEFAULT2__din__VISIBLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Visible_Connection", InIndex = 0, IsIn = true, Label = "visible", conection_mem_offset_addr = 149, var_mem_offset_addr = 60, ConID = 0 };
    /// <summary>
    /// Digital input slots are 2 bytes apart (149, 151, …) because each holds a source block id and
    /// a value selector, in the order InitBlockDetails reads them. All four digital inputs share
    /// var_mem_offset_addr 60 because they are bits of the one DigiStateIn word.
    /// </summary>
    public umsrBlockConnection Dig1_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_display__DEFAULT2__din__DIG1_Desc, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Dig1_Connection", InIndex = 1, IsIn = true, Label = "dig1", conection_mem_offset_addr = 151, var_mem_offset_addr = 60, ConID = 1 };
    public umsrBlockConnection Dig2_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_display__DEFAULT2__din__DIG2_Desc, BindingVar = "DigiStateIn_Bit2", BindingConnectionVar = "Dig2_Connection", InIndex = 2, IsIn = true, Label = "dig2", conection_mem_offset_addr = 153, var_mem_offset_addr = 60, ConID = 2 };
    public umsrBlockConnection Dig3_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_display__DEFAULT2__din__DIG3_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit3", BindingConnectionVar = "Dig3_Connection", InIndex = 3, IsIn = true, Label = "dig3", conection_mem_offset_addr = 155, var_mem_offset_addr = 60, ConID = 3 };
    /// <summary>
    /// Numeric inputs use ConID 32 upward but InIndex 4 to 6. The valsel switches in GetInConValue
    /// and SetInConValue follow InIndex, so var1 is selector 4. Its value is a 4-byte float at
    /// offset 68, the same address the var1_var setter writes.
    /// </summary>
    public umsrBlockConnection Var1_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_display__DEFAULT2__nin__VAR1__Desc, BindingVar = "var1_var", BindingConnectionVar = "Var1_Connection", InIndex = 4, IsIn = true, Label = "var1", conection_mem_offset_addr = 157, var_mem_offset_addr = 68, ConID = 32 };
    public umsrBlockConnection Var2_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_display__DEFAULT2__nin__VAR2__Desc, BindingVar = "var2_var", BindingConnectionVar = "Var2_Connection", InIndex = 5, IsIn = true, Label = "var2", conection_mem_offset_addr = 159, var_mem_offset_addr = 72, ConID = 33 };
    /// <summary>
    /// 16777215 is 0xFFFFFF, the same default used by the backing field and by SetDefaults; change
    /// all three together.
    /// </summary>
    public umsrBlockConnection Bg_Color_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "16777215", ShowDiagramLine = false, Desc = API_Strings.BF_display__DEFAULT2__nin__BG_COLOR__Desc, BindingVar = "bg_color_var", BindingConnectionVar = "Bg_Color_Connection", InIndex = 6, IsIn = true, Label = "bg color", conection_mem_offset_addr = 161, var_mem_offset_addr = 76, ConID = 34 };
    /// <summary>
    /// OutConnections
    ///   0, dout, IS_VISIBLE
    ///   1, dout, DIG1_OUT
    ///   2, dout, DIG2_OUT
    ///   3, dout, DIG3_OUT
    ///  34, nout, BG_COLOR
    /// </summary>
    public umsrBlockConnection Is_Visible_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_display__DEFAULT2__dout__IS_VISIBLE_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "Is_Visible_OutConnection", InIndex = 0, IsIn = false, Label = "is visible", var_mem_offset_addr = 60, ConID = 0 };
    /// <summary>
    /// Each inverted output reuses the bit of its plain partner and sits at that index plus 16, so
    /// GetConValue answers selector 16 with the negation of bit 0. These outputs have an empty
    /// label and are marked IsNot and CanInSet.
    /// </summary>
    public umsrBlockConnection NotIs_Visible_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_display__DEFAULT2__dout__IS_VISIBLE_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotIs_Visible_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16 };
    /// <summary>
    /// ImpulsOut is set on the three dig outputs but not on the visibility output.
    /// </summary>
    public umsrBlockConnection Dig1_Out_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_display__DEFAULT2__dout__DIG1_OUT_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit1", ImpulsOut = true, BindingConnectionVar = "Dig1_Out_OutConnection", InIndex = 1, IsIn = false, Label = "dig1_out", var_mem_offset_addr = 60, ConID = 1 };
    public umsrBlockConnection NotDig1_Out_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_display__DEFAULT2__dout__DIG1_OUT_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit17", BindingConnectionVar = "NotDig1_Out_OutConnection", CanInSet = true, InIndex = 17, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 17 };
    public umsrBlockConnection Dig2_Out_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_display__DEFAULT2__dout__DIG2_OUT_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit2", ImpulsOut = true, BindingConnectionVar = "Dig2_Out_OutConnection", InIndex = 2, IsIn = false, Label = "dig2_out", var_mem_offset_addr = 60, ConID = 2 };
    public umsrBlockConnection NotDig2_Out_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_display__DEFAULT2__dout__DIG2_OUT_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit18", BindingConnectionVar = "NotDig2_Out_OutConnection", CanInSet = true, InIndex = 18, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 18 };
    public umsrBlockConnection Dig3_Out_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_display__DEFAULT2__dout__DIG3_OUT_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit3", ImpulsOut = true, BindingConnectionVar = "Dig3_Out_OutConnection", InIndex = 3, IsIn = false, Label = "dig3_out", var_mem_offset_addr = 60, ConID = 3 };
    public umsrBlockConnection NotDig3_Out_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_display__DEFAULT2__dout__DIG3_OUT_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit19", BindingConnectionVar = "NotDig3_Out_OutConnection", CanInSet = true, InIndex = 19, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 19 };
    /// <summary>
    /// Selector 34 reads back bg_color_var, the same field the numeric bg color input writes.
    /// Output 34 therefore shows whatever value was last stored there, from the device readout or
    /// from a setter.
    /// </summary>
    public umsrBlockConnection Bg_Color_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "16777215", BindingConnectionVar = "Bg_Color_OutConnection", Desc = API_Strings.BF_display__DEFAULT2__nout__BG_COLOR__Desc, BindingVar = "bg_color_var", InIndex = 34, IsIn = true, Label = "bg color", var_mem_offset_addr = 76, ConID = 34 };
    /// <summary>
    /// The save value has CanEdit false and no connection. It is still part of the byte image at
    /// offset 80 and is decoded and encoded with the other fields.
    /// </summary>
    public umsrInternVarDesc Bg_Color_Save_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Bg_Color_Save_InternVarDesc", Desc = "Intern gespeicherter letzter Farbwert zur Erkennung von Änderungen; wird von der Displayfunktion verwaltet.", BindingVar = "bg_color_save_var", CanEdit = false, Label = "bg color save" };
    /// <summary>
    /// Text settings declare text_type_20 or text_type_5, which must match the 20- and 5-byte
    /// fields that the codec methods and setters use for the bound variables.
    /// </summary>
    public umsrInternVarDesc Titel_1_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.text_type_20, DefaultValue = "0", BindingConnectionVar = "Titel_1_InternVarDesc", Desc = API_Strings.BF_display__DEFAULT2__setting__TITEL_1__Desc, BindingVar = "titel_1_var", CanEdit = true, Label = "Titel 1" };
    public umsrInternVarDesc Einheit_1_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.text_type_5, DefaultValue = "0", BindingConnectionVar = "Einheit_1_InternVarDesc", Desc = API_Strings.BF_display__DEFAULT2__setting__EINHEIT_1__Desc, BindingVar = "einheit_1_var", CanEdit = true, Label = "Einheit 1" };
    public umsrInternVarDesc Titel_2_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.text_type_20, DefaultValue = "0", BindingConnectionVar = "Titel_2_InternVarDesc", Desc = API_Strings.BF_display__DEFAULT2__setting__TITEL_2__Desc, BindingVar = "titel_2_var", CanEdit = true, Label = "Titel 2" };
    public umsrInternVarDesc Einheit_2_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.text_type_5, DefaultValue = "0", BindingConnectionVar = "Einheit_2_InternVarDesc", Desc = API_Strings.BF_display__DEFAULT2__setting__EINHEIT_2__Desc, BindingVar = "einheit_2_var", CanEdit = true, Label = "Einheit 2" };
    public umsrInternVarDesc IO1_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.text_type_5, DefaultValue = "0", BindingConnectionVar = "IO1_InternVarDesc", Desc = API_Strings.BF_display__DEFAULT2__setting__IO1__Desc, BindingVar = "io1_var", CanEdit = true, Label = "IO1" };
    public umsrInternVarDesc IO2_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.text_type_5, DefaultValue = "0", BindingConnectionVar = "IO2_InternVarDesc", Desc = API_Strings.BF_display__DEFAULT2__setting__IO2__Desc, BindingVar = "io2_var", CanEdit = true, Label = "IO2" };
    public umsrInternVarDesc IO3_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.text_type_5, DefaultValue = "0", BindingConnectionVar = "IO3_InternVarDesc", Desc = API_Strings.BF_display__DEFAULT2__setting__IO3__Desc, BindingVar = "io3_var", CanEdit = true, Label = "IO3" };
    /// <summary>
    ///  Variable var1_var, float, 
    /// </summary>
    private float _var1_var;

    /// <summary>
    ///  PropertyMemAddr var1_var, float
    /// </summary>
    public int var1_var_memaddr = 68;
    
    /// <summary>
    ///  Variable var2_var, float, 
    /// </summary>
    private float _var2_var;

    /// <summary>
    ///  PropertyMemAddr var2_var, float
    /// </summary>
    public int var2_var_memaddr = 72;
    
    /// <summary>
    ///  Variable bg_color_var, int, 
    /// </summary>
    private int _bg_color_var = 16777215;

    /// <summary>
    ///  PropertyMemAddr bg_color_var, int
    /// </summary>
    public int bg_color_var_memaddr = 76;
    
    /// <summary>
    ///  Variable bg_color_save_var, int, 
    /// </summary>
    private int _bg_color_save_var;

    /// <summary>
    ///  PropertyMemAddr bg_color_save_var, int
    /// </summary>
    public int bg_color_save_var_memaddr = 80;
    
    /// <summary>
    ///  Variable titel_1_var, char[20], 
    /// </summary>
    private string _titel_1_var = "Titel 1";

    /// <summary>
    ///  PropertyMemAddr titel_1_var, char[20]
    /// </summary>
    public int titel_1_var_memaddr = 84;
    
    /// <summary>
    ///  Variable einheit_1_var, char[5], 
    /// </summary>
    private string _einheit_1_var = "Einh";

    /// <summary>
    ///  PropertyMemAddr einheit_1_var, char[5]
    /// </summary>
    public int einheit_1_var_memaddr = 104;
    
    /// <summary>
    ///  Variable titel_2_var, char[20], 
    /// </summary>
    private string _titel_2_var = "Titel 2";

    /// <summary>
    ///  PropertyMemAddr titel_2_var, char[20]
    /// </summary>
    public int titel_2_var_memaddr = 109;
    
    /// <summary>
    ///  Variable einheit_2_var, char[5], 
    /// </summary>
    private string _einheit_2_var = "Einh";

    /// <summary>
    ///  PropertyMemAddr einheit_2_var, char[5]
    /// </summary>
    public int einheit_2_var_memaddr = 129;
    
    /// <summary>
    ///  Variable io1_var, char[5], 
    /// </summary>
    private string _io1_var = "IO1";

    /// <summary>
    ///  PropertyMemAddr io1_var, char[5]
    /// </summary>
    public int io1_var_memaddr = 134;
    
    /// <summary>
    ///  Variable io2_var, char[5], 
    /// </summary>
    private string _io2_var = "IO2";

    /// <summary>
    ///  PropertyMemAddr io2_var, char[5]
    /// </summary>
    public int io2_var_memaddr = 139;
    
    /// <summary>
    ///  Variable io3_var, char[5], 
    /// </summary>
    private string _io3_var = "IO3";

    /// <summary>
    ///  PropertyMemAddr io3_var, char[5]
    /// </summary>
    public int io3_var_memaddr = 144;
    
    
    /// <summary>
    /// Builds a block with defaults only; no Id is assigned here.
    /// </summary>
    public umsrBlock_Display_Default2(umsrSystem.umsrDevice dev) : base(dev)
    {
      SetDefaults();
    }

    /// <summary>
    /// Id is set before SetDefaults so that the setters triggered by SetDefaults compute their
    /// device addresses (Id * 200 + offset) for the right block.
    /// </summary>
    public umsrBlock_Display_Default2(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
    {
      Id = id;
      SetDefaults();
      // ExtCode is stored after SetDefaults, which already ran InitByExtCode once, so
      // InitByExtCode runs again to act on the passed code.
      this.MetaInfo.ExtCode = ExtCode;
      InitByExtCode();
    }

    public umsrBlock_Display_Default2(umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
    {
      Id = id;
      SetDefaults();

      // The raw bytes reach BlockInit after the defaults are in place, so anything it decodes
      // replaces the defaults rather than being overwritten by them.
      base.BlockInit(id, ba);
      InitByExtCode();
    }

    /// <summary>
    /// Resets identity, metadata, runtime values and connection lists to the state of a freshly
    /// placed block. The value assignments go through the public setters, so each value that
    /// differs from the current one raises PropertyChanged. When Device.commands is set, that value
    /// is also sent to the device.
    /// </summary>
    public override void SetDefaults()
    {
      DataLength = 89;
      BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
      BlockName = API_Strings.BFGroup__display__Name;
      BlockLabel = "disp";
      BlockDesc = API_Strings.BFGroup__display__Desc;
      FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DEFAULT2;
      Name = API_Strings.BF_display__DEFAULT2__Name;
      Desc = API_Strings.BF_display__DEFAULT2__Desc;
      Label = "def";
      SymbolFile = "block_image2/display_default2.png";
      SymbolFileOrg = "block_image2/display_default2.png";
      ValueVataTyp = 3;
      MetaInfo.Format = 0;
      MetaInfo.Name = API_Strings.BF_display__DEFAULT2__DefaultName;
      MetaInfo.PosX = 0;
      MetaInfo.PosY = 0;
      MetaInfo.ImgAlt = 0;
      MetaInfo.SizeY = 100;
      MetaInfo.Unit = "";
      MetaInfo.Setting = 65535;
      
      // ParamBitField may be null, hence the conditional call.
      Param = 0;
      ParamBitField?.AllPropertychanged();
      DigiStateIn = 0x0;
      DigiStateIn = 0x0;
      var1_var = 0;
      var2_var = 0;
      bg_color_var = 16777215;
      bg_color_save_var = 0;
      titel_1_var = "Titel 1";
      einheit_1_var = "Einh";
      titel_2_var = "Titel 2";
      einheit_2_var = "Einh";
      io1_var = "IO1";
      io2_var = "IO2";
      io3_var = "IO3";
      
      // Connection lists are rebuilt after the values, which resets every input descriptor to
      // BlockId 0xff and ValSel 0.
      InitConnektionLists();
      InitByExtCode();
    }

    /// <summary>
    /// Eine neue Schaltung wird von der Grundschaltung eingelesen; 
    /// Dekodieren der eingelesenen aktuellen Werte
    /// </summary>
    /// <param name="ba"></param>
    /// <param name="pos"></param>
    public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
    {
      // Reads, starting at pos, four 4-byte numbers, then seven fixed-width texts (20, 5, 20, 5,
      // 5, 5, 5 bytes), then seven BlockId/ValSel pairs; pos ends 95 bytes further on, e.g. 0
      // becomes 95. Backing fields are set directly, so no PropertyChanged is raised and nothing
      // is sent to the device.
      _var1_var = BitConverter.ToSingle(ba, pos); pos += 4;
      _var2_var = BitConverter.ToSingle(ba, pos); pos += 4;
      _bg_color_var = BitConverter.ToInt32(ba, pos); pos += 4;
      _bg_color_save_var = BitConverter.ToInt32(ba, pos); pos += 4;
      // Each text is decoded over its full width, so any NUL padding in the field stays in the
      // string here. BlockDataDetailsUpdate, by contrast, cuts at the first NUL.
      _titel_1_var = Encoding.UTF8.GetString(ba, pos, 20); pos += 20;
      _einheit_1_var = Encoding.UTF8.GetString(ba, pos, 5); pos += 5;
      _titel_2_var = Encoding.UTF8.GetString(ba, pos, 20); pos += 20;
      _einheit_2_var = Encoding.UTF8.GetString(ba, pos, 5); pos += 5;
      _io1_var = Encoding.UTF8.GetString(ba, pos, 5); pos += 5;
      _io2_var = Encoding.UTF8.GetString(ba, pos, 5); pos += 5;
      _io3_var = Encoding.UTF8.GetString(ba, pos, 5); pos += 5;
      
      // Connection pairs follow the texts in input order, each as one byte source block id and one
      // byte value selector.
      Visible_Connection.BlockId = ba[pos]; pos += 1;
      Visible_Connection.ValSel = ba[pos]; pos += 1;
      Dig1_Connection.BlockId = ba[pos]; pos += 1;
      Dig1_Connection.ValSel = ba[pos]; pos += 1;
      Dig2_Connection.BlockId = ba[pos]; pos += 1;
      Dig2_Connection.ValSel = ba[pos]; pos += 1;
      Dig3_Connection.BlockId = ba[pos]; pos += 1;
      Dig3_Connection.ValSel = ba[pos]; pos += 1;
      Var1_Connection.BlockId = ba[pos]; pos += 1;
      Var1_Connection.ValSel = ba[pos]; pos += 1;
      Var2_Connection.BlockId = ba[pos]; pos += 1;
      Var2_Connection.ValSel = ba[pos]; pos += 1;
      Bg_Color_Connection.BlockId = ba[pos]; pos += 1;
      Bg_Color_Connection.ValSel = ba[pos]; pos += 1;
    }

    /// <summary>
    /// Im Echtbetrieb der Schaltung wird durch DBUS die Blockausgabe zyklisch ausgelesen und hier dekodiert
    /// Es werden nur die Änderungen dekodiert
    /// </summary>
    /// <param name="ba"></param>
    /// <param name="pos"></param>
    public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
    {
      int h;
      float f;
      string s;
      int i;

      // Walks the same layout as InitBlockDetails but stops after the texts, so pos advances 81
      // bytes and the connection bytes are not read. Each value raises PropertyChanged only when
      // it differs from the stored one. Fields are set directly, so nothing is echoed back to the
      // device.
      f = BitConverter.ToSingle(ba, pos); pos += 4;
      // Floats compare with !=, and a NaN is unequal to itself, so a NaN reading counts as a
      // change on every cycle.
      if (_var1_var != f)
      {
        _var1_var = f;
        OnPropertyChanged(new PropertyChangedEventArgs("var1_var"));
      }

      f = BitConverter.ToSingle(ba, pos); pos += 4;
      if (_var2_var != f)
      {
        _var2_var = f;
        OnPropertyChanged(new PropertyChangedEventArgs("var2_var"));
      }

      h = BitConverter.ToInt32(ba, pos); pos += 4;
      if (_bg_color_var != h)
      {
        _bg_color_var = h;
        OnPropertyChanged(new PropertyChangedEventArgs("bg_color_var"));
      }

      h = BitConverter.ToInt32(ba, pos); pos += 4;
      if (_bg_color_save_var != h)
      {
        _bg_color_save_var = h;
        OnPropertyChanged(new PropertyChangedEventArgs("bg_color_save_var"));
      }

      // Title texts are 20 bytes and unit and IO texts 5, matching the setters' limits of 19 and 4
      // bytes plus NUL.
      s = Encoding.UTF8.GetString(ba, pos, 20); pos += 20;
      // The text is cut at the first NUL before comparing. For example, the bytes k, W, 0, x, y
      // give "kW"; bytes after the terminator are ignored.
      i = s.IndexOf('\0');
      if (i >= 0) s = s.Substring(0, i);
      if (_titel_1_var != s)
      {
        // After the cut no NUL remains, so Replace leaves s as it is and the stored text equals
        // the compared one.
        _titel_1_var = s.Replace("\0", "");
        OnPropertyChanged(new PropertyChangedEventArgs("titel_1_var"));
      }
      s = Encoding.UTF8.GetString(ba, pos, 5); pos += 5;
      i = s.IndexOf('\0');
      if (i >= 0) s = s.Substring(0, i);
      if (_einheit_1_var != s)
      {
        _einheit_1_var = s.Replace("\0", "");
        OnPropertyChanged(new PropertyChangedEventArgs("einheit_1_var"));
      }
      s = Encoding.UTF8.GetString(ba, pos, 20); pos += 20;
      i = s.IndexOf('\0');
      if (i >= 0) s = s.Substring(0, i);
      if (_titel_2_var != s)
      {
        _titel_2_var = s.Replace("\0", "");
        OnPropertyChanged(new PropertyChangedEventArgs("titel_2_var"));
      }
      s = Encoding.UTF8.GetString(ba, pos, 5); pos += 5;
      i = s.IndexOf('\0');
      if (i >= 0) s = s.Substring(0, i);
      if (_einheit_2_var != s)
      {
        _einheit_2_var = s.Replace("\0", "");
        OnPropertyChanged(new PropertyChangedEventArgs("einheit_2_var"));
      }
      // The three IO texts follow, 5 bytes each, matching offsets 134, 139 and 144 in the header
      // table.
      s = Encoding.UTF8.GetString(ba, pos, 5); pos += 5;
      i = s.IndexOf('\0');
      if (i >= 0) s = s.Substring(0, i);
      if (_io1_var != s)
      {
        _io1_var = s.Replace("\0", "");
        OnPropertyChanged(new PropertyChangedEventArgs("io1_var"));
      }
      s = Encoding.UTF8.GetString(ba, pos, 5); pos += 5;
      i = s.IndexOf('\0');
      if (i >= 0) s = s.Substring(0, i);
      if (_io2_var != s)
      {
        _io2_var = s.Replace("\0", "");
        OnPropertyChanged(new PropertyChangedEventArgs("io2_var"));
      }
      s = Encoding.UTF8.GetString(ba, pos, 5); pos += 5;
      i = s.IndexOf('\0');
      if (i >= 0) s = s.Substring(0, i);
      if (_io3_var != s)
      {
        _io3_var = s.Replace("\0", "");
        OnPropertyChanged(new PropertyChangedEventArgs("io3_var"));
      }

    }

    /// <summary>
    /// Daten der Schaltung übertragen 
    ///   in die än, die die in Umsr über die Parameterflasher schon vorbereitet (byte[] Param_Flash_Array_Block) wurden
    /// </summary>
    /// <param name="ba"></param>
    /// <param name="pos"></param>
    public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
    {
      byte[] arr;
      int len;
      // Writes the same 81 value bytes and 14 connection bytes that InitBlockDetails reads, so pos
      // ends 95 bytes further on. Values come from the public getters and are encoded with
      // BitConverter in machine byte order, the same order the decoders use.
      arr = BitConverter.GetBytes(var1_var);
      System.Buffer.BlockCopy(arr, 0, ba, pos, arr.Length); pos += 4;
      arr = BitConverter.GetBytes(var2_var);
      System.Buffer.BlockCopy(arr, 0, ba, pos, arr.Length); pos += 4;
      arr = BitConverter.GetBytes(bg_color_var);
      System.Buffer.BlockCopy(arr, 0, ba, pos, arr.Length); pos += 4;
      arr = BitConverter.GetBytes(bg_color_save_var);
      System.Buffer.BlockCopy(arr, 0, ba, pos, arr.Length); pos += 4;
      // A text longer than its field is cut to the field's byte count; for example, 23 UTF-8 bytes
      // become 20 with no terminator. A shorter text writes only its own bytes while pos still
      // skips the full width, so the rest of the field keeps what ba already held.
      arr = Encoding.UTF8.GetBytes(titel_1_var);
      len = arr.Length; if (len > 20) len = 20;
      System.Buffer.BlockCopy(arr, 0, ba, pos, len); pos += 20;
      arr = Encoding.UTF8.GetBytes(einheit_1_var);
      len = arr.Length; if (len > 5) len = 5;
      System.Buffer.BlockCopy(arr, 0, ba, pos, len); pos += 5;
      arr = Encoding.UTF8.GetBytes(titel_2_var);
      len = arr.Length; if (len > 20) len = 20;
      System.Buffer.BlockCopy(arr, 0, ba, pos, len); pos += 20;
      arr = Encoding.UTF8.GetBytes(einheit_2_var);
      len = arr.Length; if (len > 5) len = 5;
      System.Buffer.BlockCopy(arr, 0, ba, pos, len); pos += 5;
      arr = Encoding.UTF8.GetBytes(io1_var);
      len = arr.Length; if (len > 5) len = 5;
      System.Buffer.BlockCopy(arr, 0, ba, pos, len); pos += 5;
      arr = Encoding.UTF8.GetBytes(io2_var);
      len = arr.Length; if (len > 5) len = 5;
      System.Buffer.BlockCopy(arr, 0, ba, pos, len); pos += 5;
      arr = Encoding.UTF8.GetBytes(io3_var);
      len = arr.Length; if (len > 5) len = 5;
      System.Buffer.BlockCopy(arr, 0, ba, pos, len); pos += 5;
      // Connection pairs are written in the same order InitBlockDetails reads them.
      ba[pos] = Visible_Connection.BlockId; pos += 1;
      ba[pos] = Visible_Connection.ValSel; pos += 1;
      ba[pos] = Dig1_Connection.BlockId; pos += 1;
      ba[pos] = Dig1_Connection.ValSel; pos += 1;
      ba[pos] = Dig2_Connection.BlockId; pos += 1;
      ba[pos] = Dig2_Connection.ValSel; pos += 1;
      ba[pos] = Dig3_Connection.BlockId; pos += 1;
      ba[pos] = Dig3_Connection.ValSel; pos += 1;
      ba[pos] = Var1_Connection.BlockId; pos += 1;
      ba[pos] = Var1_Connection.ValSel; pos += 1;
      ba[pos] = Var2_Connection.BlockId; pos += 1;
      ba[pos] = Var2_Connection.ValSel; pos += 1;
      ba[pos] = Bg_Color_Connection.BlockId; pos += 1;
      ba[pos] = Bg_Color_Connection.ValSel; pos += 1;

    }

    /* DigiStateIn */
    public bool digin_Visible
    {
      get
      {
        // Bit 0 of DigiStateIn holds the visible input; Dig1 to Dig3 use bits 1 to 3 (masks 2, 4,
        // 8).
        return (uint)(DigiStateIn & 1) != 0;
      }
      set
      {
        // The setter only changes the local state word and raises PropertyChanged only when the
        // bit actually flips. Nothing is sent to the device here; WriteInValaue does that.
        uint o  = (uint)(DigiStateIn & 1);
        if (value != (o != 0))
        {
          // Clearing uses ~1 cast unchecked to ushort, i.e. 0xFFFE, which keeps every other bit.
          if (value)
            DigiStateIn |= 1;
          else
            DigiStateIn &= unchecked((ushort)~1);
          OnPropertyChanged("digin_Visible");
        }
      }
    }
    /// <summary>
    /// Same pattern as digin_Visible, with mask 2.
    /// </summary>
    public bool digin_Dig1
    {
      get
      {
        return (uint)(DigiStateIn & 2) != 0;
      }
      set
      {
        uint o  = (uint)(DigiStateIn & 2);
        if (value != (o != 0))
        {
          if (value)
            DigiStateIn |= 2;
          else
            DigiStateIn &= unchecked((ushort)~2);
          OnPropertyChanged("digin_Dig1");
        }
      }
    }
    /// <summary>
    /// Same pattern, with mask 4.
    /// </summary>
    public bool digin_Dig2
    {
      get
      {
        return (uint)(DigiStateIn & 4) != 0;
      }
      set
      {
        uint o  = (uint)(DigiStateIn & 4);
        if (value != (o != 0))
        {
          if (value)
            DigiStateIn |= 4;
          else
            DigiStateIn &= unchecked((ushort)~4);
          OnPropertyChanged("digin_Dig2");
        }
      }
    }
    /// <summary>
    /// Same pattern, with mask 8.
    /// </summary>
    public bool digin_Dig3
    {
      get
      {
        return (uint)(DigiStateIn & 8) != 0;
      }
      set
      {
        uint o  = (uint)(DigiStateIn & 8);
        if (value != (o != 0))
        {
          if (value)
            DigiStateIn |= 8;
          else
            DigiStateIn &= unchecked((ushort)~8);
          OnPropertyChanged("digin_Dig3");
        }
      }
    }
    /* DigiStateOut */
    public bool digout_Is_Visible
    {
      get
      {
        // Outputs are read-only views of DigiStateOut using the same four bits as the inputs. For
        // example, DigiStateOut 0x5 reads Is_Visible true, Dig1_Out false and Dig2_Out true.
        return (uint)(DigiStateOut & 1) != 0;
      }
    }
    public bool digout_Dig1_Out
    {
      get
      {
        return (uint)(DigiStateOut & 2) != 0;
      }
    }
    public bool digout_Dig2_Out
    {
      get
      {
        return (uint)(DigiStateOut & 4) != 0;
      }
    }
    public bool digout_Dig3_Out
    {
      get
      {
        return (uint)(DigiStateOut & 8) != 0;
      }
    }
    /// <summary>
    /// Eigentliche Schaltungsvariablen zum Lesen und Schreiben
    /// </summary>
    public float var1_var
    {
      get
      {
        return (float)_var1_var;
      }

      set
      {
        // Equal values return early, so neither a device write nor an event happens.
        if (_var1_var == value)
          return;

        // With a device and commands attached, the new value goes out first as 4 bytes at Id * 200
        // + 68, e.g. block Id 3 writes address 668; the local field and the event follow. Without
        // a device, only the local value changes.
        if (Device != null)
          if (Device.commands != null)
            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value));
        _var1_var = value;
        OnPropertyChanged(new PropertyChangedEventArgs("var1_var"));
      }
    }
    /// <summary>
    /// Eigentliche Schaltungsvariablen zum Lesen und Schreiben
    /// </summary>
    public float var2_var
    {
      get
      {
        return (float)_var2_var;
      }

      set
      {
        if (_var2_var == value)
          return;

        // Same as var1_var at offset 72, e.g. block Id 3 writes address 672.
        if (Device != null)
          if (Device.commands != null)
            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value));
        _var2_var = value;
        OnPropertyChanged(new PropertyChangedEventArgs("var2_var"));
      }
    }
    /// <summary>
    /// Eigentliche Schaltungsvariablen zum Lesen und Schreiben
    /// </summary>
    public int bg_color_var
    {
      get
      {
        return (int)_bg_color_var;
      }

      set
      {
        if (_bg_color_var == value)
          return;

        // Same pattern at offset 76; the int goes out as its 4 BitConverter bytes.
        if (Device != null)
          if (Device.commands != null)
            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), 4, BitConverter.GetBytes(value));
        _bg_color_var = value;
        OnPropertyChanged(new PropertyChangedEventArgs("bg_color_var"));
      }
    }
    /// <summary>
    /// Eigentliche Schaltungsvariablen zum Lesen und Schreiben
    /// </summary>
    public int bg_color_save_var
    {
      get
      {
        return (int)_bg_color_save_var;
      }

      set
      {
        if (_bg_color_save_var == value)
          return;

        // Offset 80. SetDefaults sets this to 0, which also reaches the device whenever the stored
        // value was different.
        if (Device != null)
          if (Device.commands != null)
            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 80), 4, BitConverter.GetBytes(value));
        _bg_color_save_var = value;
        OnPropertyChanged(new PropertyChangedEventArgs("bg_color_save_var"));
      }
    }
    /// <summary>
    /// Eigentliche Schaltungsvariablen zum Lesen und Schreiben
    /// </summary>
    public string titel_1_var
    {
      get
      {
        return (string)_titel_1_var;
      }

      set
      {
        // The comparison uses the raw value, before NUL removal and truncation.
        if (_titel_1_var == value)
          return;

        if (Device != null)
        {
          if (Device.commands != null)
          {
            // The value must not be null when a device with commands is attached, since Replace is
            // called on it. Embedded NULs are removed so the terminator appended below is the only
            // one.
            value = value.Replace("\0", "");
            // Field titel_1_var holds 20 bytes at offset 84. A shorter text is sent with one
            // terminating NUL, e.g. "Temp" goes as 5 bytes. A text of 20 or more UTF-8 bytes is cut
            // to at most 19 bytes plus NUL so the field always ends in a terminator.
            int sl = 20;
            if (sl > Encoding.UTF8.GetByteCount(value))
            {
              value += "\0";
              sl = Encoding.UTF8.GetByteCount(value);
            }
            else
            {
              while (Encoding.UTF8.GetByteCount(value) > 19) value = value.Substring(0, value.Length - 1);
              value += "\0";
              sl = Encoding.UTF8.GetByteCount(value);
            }

            // sl is the number of bytes sent, terminator included; bytes of the field beyond it
            // are not written.
            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 84), (uint)sl, Encoding.UTF8.GetBytes(value));
            // The NUL is stripped again so the stored text has none. With a device attached, the
            // stored text is the possibly truncated one; without a device, the value is stored as
            // given.
            value = value.Replace("\0", "");
          }
        }
        _titel_1_var = value;
        OnPropertyChanged(new PropertyChangedEventArgs("titel_1_var"));
      }
    }
    /// <summary>
    /// Eigentliche Schaltungsvariablen zum Lesen und Schreiben
    /// </summary>
    public string einheit_1_var
    {
      get
      {
        return (string)_einheit_1_var;
      }

      set
      {
        if (_einheit_1_var == value)
          return;

        if (Device != null)
        {
          if (Device.commands != null)
          {
            value = value.Replace("\0", "");
            // einheit_1_var is a 5-byte field at offset 104. Up to 4 UTF-8 bytes go with a NUL,
            // e.g. "kW" is sent as 3 bytes; longer texts are cut to at most 4 bytes plus NUL.
            int sl = 5;
            // The branch test is strict: a text of exactly 5 bytes, such as "Watts", takes the
            // truncating branch and goes out as "Watt" plus NUL.
            if (sl > Encoding.UTF8.GetByteCount(value))
            {
              value += "\0";
              sl = Encoding.UTF8.GetByteCount(value);
            }
            else
            {
              while (Encoding.UTF8.GetByteCount(value) > 4) value = value.Substring(0, value.Length - 1);
              value += "\0";
              sl = Encoding.UTF8.GetByteCount(value);
            }

            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 104), (uint)sl, Encoding.UTF8.GetBytes(value));
            // The stored unit text has no NUL, matching what BlockDataDetailsUpdate stores after
            // cutting at the terminator.
            value = value.Replace("\0", "");
          }
        }
        _einheit_1_var = value;
        OnPropertyChanged(new PropertyChangedEventArgs("einheit_1_var"));
      }
    }
    /// <summary>
    /// Eigentliche Schaltungsvariablen zum Lesen und Schreiben
    /// </summary>
    public string titel_2_var
    {
      get
      {
        return (string)_titel_2_var;
      }

      set
      {
        if (_titel_2_var == value)
          return;

        if (Device != null)
        {
          if (Device.commands != null)
          {
            value = value.Replace("\0", "");
            // titel_2_var is 20 bytes at offset 109 and follows the same rule as titel_1_var.
            // Truncation counts UTF-8 bytes: "Außentemperatur Nord" is 20 characters but 21 bytes,
            // so the loop drops two characters to reach 19 bytes and sends "Außentemperatur No"
            // plus NUL, 20 bytes in all.
            int sl = 20;
            if (sl > Encoding.UTF8.GetByteCount(value))
            {
              value += "\0";
              sl = Encoding.UTF8.GetByteCount(value);
            }
            else
            {
              while (Encoding.UTF8.GetByteCount(value) > 19) value = value.Substring(0, value.Length - 1);
              value += "\0";
              sl = Encoding.UTF8.GetByteCount(value);
            }

            // For example, block Id 2 writes at 509.
            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 109), (uint)sl, Encoding.UTF8.GetBytes(value));
            value = value.Replace("\0", "");
          }
        }
        _titel_2_var = value;
        OnPropertyChanged(new PropertyChangedEventArgs("titel_2_var"));
      }
    }
    /// <summary>
    /// Eigentliche Schaltungsvariablen zum Lesen und Schreiben
    /// </summary>
    public string einheit_2_var
    {
      get
      {
        return (string)_einheit_2_var;
      }

      set
      {
        if (_einheit_2_var == value)
          return;

        if (Device != null)
        {
          if (Device.commands != null)
          {
            value = value.Replace("\0", "");
            // einheit_2_var is 5 bytes at offset 129, limited to 4 UTF-8 bytes plus NUL.
            int sl = 5;
            if (sl > Encoding.UTF8.GetByteCount(value))
            {
              value += "\0";
              sl = Encoding.UTF8.GetByteCount(value);
            }
            else
            {
              while (Encoding.UTF8.GetByteCount(value) > 4) value = value.Substring(0, value.Length - 1);
              value += "\0";
              sl = Encoding.UTF8.GetByteCount(value);
            }

            // For example, block Id 1 writes at 329.
            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 129), (uint)sl, Encoding.UTF8.GetBytes(value));
            value = value.Replace("\0", "");
          }
        }
        _einheit_2_var = value;
        OnPropertyChanged(new PropertyChangedEventArgs("einheit_2_var"));
      }
    }
    /// <summary>
    /// Eigentliche Schaltungsvariablen zum Lesen und Schreiben
    /// </summary>
    public string io1_var
    {
      get
      {
        return (string)_io1_var;
      }

      set
      {
        if (_io1_var == value)
          return;

        if (Device != null)
        {
          if (Device.commands != null)
          {
            value = value.Replace("\0", "");
            // io1_var is 5 bytes at offset 134, limited to 4 UTF-8 bytes plus NUL.
            int sl = 5;
            // Characters count by their UTF-8 size: "µA" is 3 bytes and goes out as 4 with the
            // NUL, while "µµµ" is 6 bytes and is trimmed to "µµ", 4 bytes, plus NUL.
            if (sl > Encoding.UTF8.GetByteCount(value))
            {
              value += "\0";
              sl = Encoding.UTF8.GetByteCount(value);
            }
            else
            {
              while (Encoding.UTF8.GetByteCount(value) > 4) value = value.Substring(0, value.Length - 1);
              value += "\0";
              sl = Encoding.UTF8.GetByteCount(value);
            }

            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 134), (uint)sl, Encoding.UTF8.GetBytes(value));
            value = value.Replace("\0", "");
          }
        }
        _io1_var = value;
        OnPropertyChanged(new PropertyChangedEventArgs("io1_var"));
      }
    }
    /// <summary>
    /// Eigentliche Schaltungsvariablen zum Lesen und Schreiben
    /// </summary>
    public string io2_var
    {
      get
      {
        return (string)_io2_var;
      }

      set
      {
        if (_io2_var == value)
          return;

        if (Device != null)
        {
          if (Device.commands != null)
          {
            value = value.Replace("\0", "");
            // io2_var is 5 bytes at offset 139, limited to 4 UTF-8 bytes plus NUL.
            int sl = 5;
            if (sl > Encoding.UTF8.GetByteCount(value))
            {
              value += "\0";
              sl = Encoding.UTF8.GetByteCount(value);
            }
            else
            {
              while (Encoding.UTF8.GetByteCount(value) > 4) value = value.Substring(0, value.Length - 1);
              value += "\0";
              sl = Encoding.UTF8.GetByteCount(value);
            }

            // For example, block Id 0 writes at 139 itself.
            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 139), (uint)sl, Encoding.UTF8.GetBytes(value));
            value = value.Replace("\0", "");
          }
        }
        _io2_var = value;
        OnPropertyChanged(new PropertyChangedEventArgs("io2_var"));
      }
    }
    /// <summary>
    /// Eigentliche Schaltungsvariablen zum Lesen und Schreiben
    /// </summary>
    public string io3_var
    {
      get
      {
        return (string)_io3_var;
      }

      set
      {
        if (_io3_var == value)
          return;

        if (Device != null)
        {
          if (Device.commands != null)
          {
            value = value.Replace("\0", "");
            // io3_var is 5 bytes at offset 144, limited to 4 UTF-8 bytes plus NUL.
            int sl = 5;
            if (sl > Encoding.UTF8.GetByteCount(value))
            {
              value += "\0";
              sl = Encoding.UTF8.GetByteCount(value);
            }
            else
            {
              while (Encoding.UTF8.GetByteCount(value) > 4) value = value.Substring(0, value.Length - 1);
              value += "\0";
              sl = Encoding.UTF8.GetByteCount(value);
            }

            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 144), (uint)sl, Encoding.UTF8.GetBytes(value));
            value = value.Replace("\0", "");
          }
        }
        _io3_var = value;
        OnPropertyChanged(new PropertyChangedEventArgs("io3_var"));
      }
    }
    public void InitConnektionLists()
    {
      // Builds the three descriptor arrays the block exposes and derives the connection counts
      // from them; SetDefaults calls it after resetting the values.
      List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
      List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
      List<umsrInternVarDesc> internlist = new List<umsrInternVarDesc>();

      // Every input is reset to BlockId 0xff and ValSel 0 each time the lists are built;
      // InitBlockDetails overwrites these pairs when a circuit is loaded.
      Visible_Connection.BlockId = 0xff;
      Visible_Connection.ValSel = 0;
      inlist.Add(Visible_Connection);
      Dig1_Connection.BlockId = 0xff;
      Dig1_Connection.ValSel = 0;
      inlist.Add(Dig1_Connection);
      Dig2_Connection.BlockId = 0xff;
      Dig2_Connection.ValSel = 0;
      inlist.Add(Dig2_Connection);
      Dig3_Connection.BlockId = 0xff;
      Dig3_Connection.ValSel = 0;
      inlist.Add(Dig3_Connection);
      Var1_Connection.BlockId = 0xff;
      Var1_Connection.ValSel = 0;
      inlist.Add(Var1_Connection);
      Var2_Connection.BlockId = 0xff;
      Var2_Connection.ValSel = 0;
      inlist.Add(Var2_Connection);
      Bg_Color_Connection.BlockId = 0xff;
      Bg_Color_Connection.ValSel = 0;
      inlist.Add(Bg_Color_Connection);

      // Outputs are listed as each plain output followed by its inverted partner, then the numeric
      // bg color output.
      outlist.Add(Is_Visible_OutConnection);
      outlist.Add(NotIs_Visible_Connection);
      outlist.Add(Dig1_Out_OutConnection);
      outlist.Add(NotDig1_Out_Connection);
      outlist.Add(Dig2_Out_OutConnection);
      outlist.Add(NotDig2_Out_Connection);
      outlist.Add(Dig3_Out_OutConnection);
      outlist.Add(NotDig3_Out_Connection);
      outlist.Add(Bg_Color_OutConnection);

      internlist.Add(Bg_Color_Save_InternVarDesc);
      internlist.Add(Titel_1_InternVarDesc);
      internlist.Add(Einheit_1_InternVarDesc);
      internlist.Add(Titel_2_InternVarDesc);
      internlist.Add(Einheit_2_InternVarDesc);
      internlist.Add(IO1_InternVarDesc);
      internlist.Add(IO2_InternVarDesc);
      internlist.Add(IO3_InternVarDesc);

      // The counts split on dig_type. With the lists above, that gives 1 numeric and 8 digital
      // outputs, and 3 numeric and 4 digital inputs.
      NumericOutConnectionCount = (from b in outlist where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();
      NumericInConnectionCout = (from b in inlist where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();
      DigitalOutConnectionCount = (from b in outlist where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();
      DigitalInConnectionCount = (from b in inlist where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();
      // parentblock is set on inputs and outputs only; the intern variable descriptors get no
      // parent here.
      foreach (var v in inlist) v.parentblock = this;
      foreach (var v in outlist) v.parentblock = this;
      InConnectionList = inlist.ToArray();
      OutConnectionList = outlist.ToArray();
      InternVariableList = internlist.ToArray();
    }

    public override bool GetInConValue(int valsel, ref bool val)
    {
      // Selectors are the inputs' InIndex values. Selectors 0 to 3 test bits of DigiStateIn; 4 to
      // 6 test the stored numeric values against zero, e.g. var1_var 0.1 gives true. Unknown
      // selectors return false and leave val unchanged.
      switch (valsel)
      {
        case 0: val = (DigiStateIn & (ushort)(1u)) != 0; return true;
        case 1: val = (DigiStateIn & (ushort)(2u)) != 0; return true;
        case 2: val = (DigiStateIn & (ushort)(4u)) != 0; return true;
        case 3: val = (DigiStateIn & (ushort)(8u)) != 0; return true;
        case 4: val = var1_var != 0; return true;
        case 5: val = var2_var != 0; return true;
        case 6: val = bg_color_var != 0; return true;
        default: return false;
      }
    }

    public override bool GetInConValue(int valsel, ref int val)
    {
      // Numeric values are cast to int, which truncates toward zero: var1_var 2.7 gives 2, and
      // -2.7 gives -2.
      switch (valsel)
      {
        case 0: if ((DigiStateIn & (ushort)(1u)) != 0) val = 1; else val = 0; return true;
        case 1: if ((DigiStateIn & (ushort)(2u)) != 0) val = 1; else val = 0; return true;
        case 2: if ((DigiStateIn & (ushort)(4u)) != 0) val = 1; else val = 0; return true;
        case 3: if ((DigiStateIn & (ushort)(8u)) != 0) val = 1; else val = 0; return true;
        case 4: val = (int)(var1_var); return true;
        case 5: val = (int)(var2_var); return true;
        case 6: val = bg_color_var; return true;
        default: return false;
      }
    }
    public override bool GetInConValue(int valsel, ref float val)
    {
      // bg_color_var converts from int to float, which is exact up to 2^24, so the default
      // 16777215 comes through unchanged.
      switch (valsel)
      {
        case 0: if ((DigiStateIn & (ushort)(1u)) != 0) val = 1; else val = 0; return true;
        case 1: if ((DigiStateIn & (ushort)(2u)) != 0) val = 1; else val = 0; return true;
        case 2: if ((DigiStateIn & (ushort)(4u)) != 0) val = 1; else val = 0; return true;
        case 3: if ((DigiStateIn & (ushort)(8u)) != 0) val = 1; else val = 0; return true;
        case 4: val = var1_var; return true;
        case 5: val = var2_var; return true;
        case 6: val = bg_color_var; return true;
        default: return false;
      }
    }
    public override double GetInConValue(int valsel)
    {
      // Unlike the ref overloads, this one has no success flag; an unknown selector returns 0.
      switch (valsel)
      {
        case 0: if ((DigiStateIn & (ushort)(1u)) != 0) return 1; else return 0;
        case 1: if ((DigiStateIn & (ushort)(2u)) != 0) return 1; else return 0;
        case 2: if ((DigiStateIn & (ushort)(4u)) != 0) return 1; else return 0;
        case 3: if ((DigiStateIn & (ushort)(8u)) != 0) return 1; else return 0;
        case 4: return var1_var;
        case 5: return var2_var;
        case 6: return bg_color_var;
        default: return 0;
      }
    }
    public override void SetInConValue(int valsel, bool val)
    {
      // Selectors 0 to 3 only change the local DigiStateIn word; follow with WriteInValaue to send
      // it. Selectors 4 to 6 go through the property setters, which already write to the device
      // when one is attached. A true bool stores 1, false stores 0.
      switch (valsel)
      {
        case 0: if (val) DigiStateIn |= (ushort)(1u); else DigiStateIn &= unchecked((ushort)(~(1u))); break;
        case 1: if (val) DigiStateIn |= (ushort)(2u); else DigiStateIn &= unchecked((ushort)(~(2u))); break;
        case 2: if (val) DigiStateIn |= (ushort)(4u); else DigiStateIn &= unchecked((ushort)(~(4u))); break;
        case 3: if (val) DigiStateIn |= (ushort)(8u); else DigiStateIn &= unchecked((ushort)(~(8u))); break;
        case 4: if (val) var1_var = 1; else var1_var = 0; break;
        case 5: if (val) var2_var = 1; else var2_var = 0; break;
        case 6: if (val) bg_color_var = 1; else bg_color_var = 0; break;
        default: break;
      }
    }
    public override void SetInConValue(int valsel, int val)
    {
      // Any non-zero int sets the digital bit, e.g. 5 sets it and 0 clears it; numeric selectors
      // take the int as is.
      switch (valsel)
      {
        case 0: if (val != 0) DigiStateIn |= (ushort)(1u); else DigiStateIn &= unchecked((ushort)(~(1u))); break;
        case 1: if (val != 0) DigiStateIn |= (ushort)(2u); else DigiStateIn &= unchecked((ushort)(~(2u))); break;
        case 2: if (val != 0) DigiStateIn |= (ushort)(4u); else DigiStateIn &= unchecked((ushort)(~(4u))); break;
        case 3: if (val != 0) DigiStateIn |= (ushort)(8u); else DigiStateIn &= unchecked((ushort)(~(8u))); break;
        case 4: var1_var = val; break;
        case 5: var2_var = val; break;
        case 6: bg_color_var = val; break;
        default: break;
      }
    }
    public override void SetInConValue(int valsel, float val)
    {
      switch (valsel)
      {
        case 0: if (val != 0) DigiStateIn |= (ushort)(1u); else DigiStateIn &= unchecked((ushort)(~(1u))); break;
        case 1: if (val != 0) DigiStateIn |= (ushort)(2u); else DigiStateIn &= unchecked((ushort)(~(2u))); break;
        case 2: if (val != 0) DigiStateIn |= (ushort)(4u); else DigiStateIn &= unchecked((ushort)(~(4u))); break;
        case 3: if (val != 0) DigiStateIn |= (ushort)(8u); else DigiStateIn &= unchecked((ushort)(~(8u))); break;
        case 4: var1_var = val; break;
        case 5: var2_var = val; break;
        // The float is truncated toward zero for the int color, e.g. 255.9 becomes 255.
        case 6: bg_color_var = (int)((int)(val)); break;
        default: break;
      }
    }
    public override void WriteInValaue(int valsel)
    {
      // Waits up to 1000 ms for DataUpdateLock and returns without sending if it cannot get it, so
      // a busy lock skips the write without notice.
      if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
        return;
      try
      {
        byte[] arr = null;
        int addr = 0;
        switch (valsel)
        {
          // All four digital selectors send the whole DigiStateIn word, so one call also carries
          // any other bit changed since the last write.
          case 0: arr = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
          case 1: arr = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
          case 2: arr = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
          case 3: arr = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
          case 4: arr = BitConverter.GetBytes(var1_var); addr = var1_var_memaddr; break;
          case 5: arr = BitConverter.GetBytes(var2_var); addr = var2_var_memaddr; break;
          case 6: arr = BitConverter.GetBytes(bg_color_var); addr = bg_color_var_memaddr; break;
        }
        // Unknown selectors leave arr null and nothing is sent. The address is Id * 200 plus the
        // field offset; for example, selector 5 on block Id 4 writes 4 bytes at 872.
        if (arr != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + addr), (uint)arr.Length, arr);
      }
      finally
      {
        // Exit sits in finally, so the lock is released even when the send throws. It is only
        // reached after TryEnter succeeded, because the early return comes before the try.
        System.Threading.Monitor.Exit(DataUpdateLock);
      }
    }

    public override bool GetConValue(int valsel, ref bool val)
    {
      // Selectors are output ConIDs: 0 to 3 read DigiStateOut bits, 16 to 19 the same bits
      // negated, 34 the stored bg color, and 200 the block Status. For example, DigiStateOut 0x2
      // gives selector 1 true and 17 false, and selector 0 false and 16 true. Unknown selectors
      // return false.
      switch (valsel)
      {
        case 200: val = (int)(Status) != 0; return true;
        case 0: val = (DigiStateOut & (ushort)(1u)) != 0; return true;
        case 16: val = (DigiStateOut & (ushort)(1u)) == 0; return true;
        case 1: val = (DigiStateOut & (ushort)(2u)) != 0; return true;
        case 17: val = (DigiStateOut & (ushort)(2u)) == 0; return true;
        case 2: val = (DigiStateOut & (ushort)(4u)) != 0; return true;
        case 18: val = (DigiStateOut & (ushort)(4u)) == 0; return true;
        case 3: val = (DigiStateOut & (ushort)(8u)) != 0; return true;
        case 19: val = (DigiStateOut & (ushort)(8u)) == 0; return true;
        case 34: val = (int)(bg_color_var) != 0; return true;
        default: return false;
      }
    }

    public override bool GetConValue(int valsel, ref int val)
    {
      // Same mapping as the bool overload, with 1 and 0 in place of true and false; selector 34
      // gives the color value itself.
      switch (valsel)
      {
        case 200: val = (int)(Status); return true;
        case 0: if ((DigiStateOut & (ushort)(1u)) != 0) val = 1; else val = 0; return true;
        case 16: if ((DigiStateOut & (ushort)(1u)) == 0) val = 1; else val = 0; return true;
        case 1: if ((DigiStateOut & (ushort)(2u)) != 0) val = 1; else val = 0; return true;
        case 17: if ((DigiStateOut & (ushort)(2u)) == 0) val = 1; else val = 0; return true;
        case 2: if ((DigiStateOut & (ushort)(4u)) != 0) val = 1; else val = 0; return true;
        case 18: if ((DigiStateOut & (ushort)(4u)) == 0) val = 1; else val = 0; return true;
        case 3: if ((DigiStateOut & (ushort)(8u)) != 0) val = 1; else val = 0; return true;
        case 19: if ((DigiStateOut & (ushort)(8u)) == 0) val = 1; else val = 0; return true;
        case 34: val = (int)(bg_color_var); return true;
        default: return false;
      }
    }

    public override bool GetConValue(int valsel, ref float val)
    {
      // The inverted cases test the bit the other way round but give the same results as the int
      // overload; Status is cast to int before it becomes a float.
      switch (valsel)
      {
        case 200: val = (int)(Status); return true;
        case 0: if ((DigiStateOut & (ushort)(1u)) != 0) val = 1; else val = 0; return true;
        case 16: if ((DigiStateOut & (ushort)(1u)) != 0) val = 0; else val = 1; return true;
        case 1: if ((DigiStateOut & (ushort)(2u)) != 0) val = 1; else val = 0; return true;
        case 17: if ((DigiStateOut & (ushort)(2u)) != 0) val = 0; else val = 1; return true;
        case 2: if ((DigiStateOut & (ushort)(4u)) != 0) val = 1; else val = 0; return true;
        case 18: if ((DigiStateOut & (ushort)(4u)) != 0) val = 0; else val = 1; return true;
        case 3: if ((DigiStateOut & (ushort)(8u)) != 0) val = 1; else val = 0; return true;
        case 19: if ((DigiStateOut & (ushort)(8u)) != 0) val = 0; else val = 1; return true;
        case 34: val = (float)(int)(bg_color_var); return true;
        default: return false;
      }
    }
    public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
    {
      // Lists the same selectors GetConValue answers; anything else reports No.
      switch (valsel)
      {
        case 200: return BlockConnectionDataTyp.int_type;
        case 0: return BlockConnectionDataTyp.dig_type;
        case 16: return BlockConnectionDataTyp.dig_type;
        case 1: return BlockConnectionDataTyp.dig_type;
        case 17: return BlockConnectionDataTyp.dig_type;
        case 2: return BlockConnectionDataTyp.dig_type;
        case 18: return BlockConnectionDataTyp.dig_type;
        case 3: return BlockConnectionDataTyp.dig_type;
        case 19: return BlockConnectionDataTyp.dig_type;
        case 34: return BlockConnectionDataTyp.int_type;
        default: return BlockConnectionDataTyp.No;
      }
    }
    public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
    {
      // Types follow the input descriptors: selectors 0 to 3 digital, var1 and var2 float, bg
      // color int.
      switch (valsel)
      {
        case 0: return BlockConnectionDataTyp.dig_type;
        case 1: return BlockConnectionDataTyp.dig_type;
        case 2: return BlockConnectionDataTyp.dig_type;
        case 3: return BlockConnectionDataTyp.dig_type;
        case 4: return BlockConnectionDataTyp.float_type;
        case 5: return BlockConnectionDataTyp.float_type;
        case 6: return BlockConnectionDataTyp.int_type;
        default: return BlockConnectionDataTyp.No;
      }
    }
  }
}
