/*
 * Mirrors one device function block with a digital enable input, four numeric inputs, three
 * digital outputs with inverted twins, five numeric outputs and four internal values. SetDefaults
 * fills the metadata and variables, then calls InitConnektionLists, which builds the input, output
 * and internal-variable arrays. InitBlockDetails and GetBlockDetails read and write the same
 * 62-byte layout: thirteen 4-byte values in address order from 0x044, then a BlockId and ValSel
 * byte pair for each of the five inputs. BlockDataDetailsUpdate refreshes only the thirteen
 * values. The property setters and WriteInValaue push single values to the device at Id * 200 plus
 * the value's offset. The GetInConValue, SetInConValue and GetConValue overloads turn a valsel
 * number into the matching input or output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using valleLia.Resources;
using System.Threading;
using System.ComponentModel;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
   /// <summary>
   /// The valsel numbers used by the accessor methods are the connections' InIndex values: 0 to 4
   /// for inputs, 0 to 2 and 16 to 18 for the digital outputs, and 200 for Status.
   /// </summary>
   public class umsrBlock_Analogwertverarbeitung_Minmaxintime : umsrBlock
   {
       /// <summary>
       /// Only status code 0x010 gets a block-specific localized text; every other code falls
       /// through to the base description.
       /// </summary>
       protected override string GetInitStatusDescription(Byte code)
       {
           if (code == 0x010)
               return (API_Strings.ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture));
           return (base.GetInitStatusDescription(code));
       }

       /// <summary>
       /// Digital input on bit 0 of DigiStateIn. Its conection_mem_offset_addr 120 (0x078) is the
       /// first link byte pair, right after the last variable at 0x074 to 0x077, and
       /// InitBlockDetails reads the pairs in that order.
       /// </summary>
       public umsrBlockConnection Enable_Connection
       {
           get; set;
       } = new umsrBlockConnection()
       {
           DataType = BlockConnectionDataTyp.dig_type,
           DefaultValue = ("0"),
           Desc = (valleLia.Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME__din__ENABLE_Desc),
           BindingVar = ("DigiStateIn_Bit0"),
           BindingConnectionVar = ("Enable_Connection"),
           InIndex = 0,
           IsIn = true,
           Label = ("enable"),
           conection_mem_offset_addr = 120,
           var_mem_offset_addr = 0x03C,
           ConID = 0
       };

       /// <summary>
       /// Set to true for this block, which has an enable input at index 0.
       /// </summary>
       public override bool HasEnableFunctionIn
       {
           get; set;
       } = true;

       /// <summary>
       /// Float input at valsel 1. Its var_mem_offset_addr 0x044 must equal both x_var_memaddr and
       /// the literal offset in the x_var setter, because all three name the same device slot.
       /// </summary>
       public umsrBlockConnection X_Connection
       {
           get; set;
       } = new umsrBlockConnection()
       {
           DataType = BlockConnectionDataTyp.float_type,
           DefaultValue = ("0"),
           ShowDiagramLine = false,
           Desc = (valleLia.Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME__nin__X__Desc),
           BindingVar = ("x_var"),
           BindingConnectionVar = ("X_Connection"),
           InIndex = 1,
           IsIn = true,
           Label = ("x"),
           conection_mem_offset_addr = 122,
           var_mem_offset_addr = 0x044,
           ConID = 32
       };

       /// <summary>
       /// Integer input at valsel 2. Its default "1000" is repeated in the _time_var initializer
       /// and in SetDefaults, so the three must be kept in step. Its link pair is at 124, the third
       /// after 120 and 122.
       /// </summary>
       public umsrBlockConnection Time_Connection
       {
           get; set;
       } = new umsrBlockConnection()
       {
           DataType = BlockConnectionDataTyp.int_type,
           DefaultValue = ("1000"),
           ShowDiagramLine = false,
           Desc = (valleLia.Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME__nin__TIME__Desc),
           BindingVar = ("time_var"),
           BindingConnectionVar = ("Time_Connection"),
           InIndex = 2,
           IsIn = true,
           Label = ("time"),
           conection_mem_offset_addr = 124,
           var_mem_offset_addr = 0x048,
           ConID = 33
       };

       /// <summary>
       /// Integer input at valsel 3. Its link bytes at 126 are the fourth pair InitBlockDetails
       /// reads.
       /// </summary>
       public umsrBlockConnection Impuls_Len_Connection
       {
           get; set;
       } = new umsrBlockConnection()
       {
           DataType = BlockConnectionDataTyp.int_type,
           DefaultValue = ("0"),
           ShowDiagramLine = false,
           Desc = (valleLia.Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME__nin__IMPULS_LEN__Desc),
           BindingVar = ("impuls_len_var"),
           BindingConnectionVar = ("Impuls_Len_Connection"),
           InIndex = 3,
           IsIn = true,
           Label = ("impuls len"),
           conection_mem_offset_addr = 126,
           var_mem_offset_addr = 0x04C,
           ConID = 34
       };

       /// <summary>
       /// Float input at valsel 4 with default 1, a value also set in _max_delta_var and
       /// SetDefaults. Its link pair at 128 is the last of the five, so the link area spans bytes
       /// 120 to 129.
       /// </summary>
       public umsrBlockConnection Max_Delta_Connection
       {
           get; set;
       } = new umsrBlockConnection()
       {
           DataType = BlockConnectionDataTyp.float_type,
           DefaultValue = ("1"),
           ShowDiagramLine = false,
           Desc = (valleLia.Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME__nin__MAX_DELTA__Desc),
           BindingVar = ("max_delta_var"),
           BindingConnectionVar = ("Max_Delta_Connection"),
           InIndex = 4,
           IsIn = true,
           Label = ("max delta"),
           conection_mem_offset_addr = 128,
           var_mem_offset_addr = 0x050,
           ConID = 35
       };

       /// <summary>
       /// Reads bit 0 (mask 0x0001) of DigiStateOut, the same bit that digout_Over_Max_Delta and
       /// GetConValue valsel 0 test. Its inverted twin below uses index 16 for the same bit.
       /// </summary>
       public umsrBlockConnection Over_Max_Delta_OutConnection
       {
           get; set;
       } = new umsrBlockConnection()
       {
           DataType = BlockConnectionDataTyp.dig_type,
           DefaultValue = ("0"),
           Desc = (valleLia.Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME__dout__OVER_MAX_DELTA_Desc),
           BindingVar = ("DigiStateOut_Bit0"),
           BindingConnectionVar = ("Over_Max_Delta_OutConnection"),
           InIndex = 0,
           IsIn = false,
           Label = ("over max delta"),
           var_mem_offset_addr = 0x03C,
           ConID = 0
       };

       /// <summary>
       /// Inverted view of bit 0. IsNot is set, the index is the bit number plus 16, and
       /// GetConValue valsel 16 returns true when the bit is clear.
       /// </summary>
       public umsrBlockConnection NotOver_Max_Delta_Connection
       {
           get; set;
       } = new umsrBlockConnection()
       {
           DataType = BlockConnectionDataTyp.dig_type,
           DefaultValue = ("0"),
           Desc = ("Inverted: " + valleLia.Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME__dout__OVER_MAX_DELTA_Desc),
           ShowDiagramLine = false,
           IsNot = true,
           BindingVar = ("DigiStateOut_Bit16"),
           BindingConnectionVar = ("NotOver_Max_Delta_OutConnection"),
           CanInSet = true,
           InIndex = 16,
           IsIn = false,
           Label = (""),
           var_mem_offset_addr = 0x03C,
           ConID = 16
       };

       /// <summary>
       /// Bit 1 (mask 0x0002) of DigiStateOut, flagged ImpulsOut. The inverted twin at index 17
       /// reads the same bit.
       /// </summary>
       public umsrBlockConnection Over_Impuls_OutConnection
       {
           get; set;
       } = new umsrBlockConnection()
       {
           DataType = BlockConnectionDataTyp.dig_type,
           DefaultValue = ("0"),
           Desc = (valleLia.Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME__dout__OVER_IMPULS_Desc),
           ShowDiagramLine = false,
           BindingVar = ("DigiStateOut_Bit1"),
           ImpulsOut = true,
           BindingConnectionVar = ("Over_Impuls_OutConnection"),
           InIndex = 1,
           IsIn = false,
           Label = ("over impuls"),
           var_mem_offset_addr = 0x03C,
           ConID = 1
       };

       /// <summary>
       /// Inverse of bit 1, read through valsel 17; with bit 1 set it yields false or 0.
       /// </summary>
       public umsrBlockConnection NotOver_Impuls_Connection
       {
           get; set;
       } = new umsrBlockConnection()
       {
           DataType = BlockConnectionDataTyp.dig_type,
           DefaultValue = ("0"),
           Desc = ("Inverted: " + valleLia.Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME__dout__OVER_IMPULS_Desc),
           ShowDiagramLine = false,
           IsNot = true,
           BindingVar = ("DigiStateOut_Bit17"),
           BindingConnectionVar = ("NotOver_Impuls_OutConnection"),
           CanInSet = true,
           InIndex = 17,
           IsIn = false,
           Label = (""),
           var_mem_offset_addr = 0x03C,
           ConID = 17
       };

       /// <summary>
       /// Bit 2 (mask 0x0004), also flagged ImpulsOut, with its inverse at index 18.
       /// </summary>
       public umsrBlockConnection Under_Impuls_OutConnection
       {
           get; set;
       } = new umsrBlockConnection()
       {
           DataType = BlockConnectionDataTyp.dig_type,
           DefaultValue = ("0"),
           Desc = (valleLia.Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME__dout__UNDER_IMPULS_Desc),
           ShowDiagramLine = false,
           BindingVar = ("DigiStateOut_Bit2"),
           ImpulsOut = true,
           BindingConnectionVar = ("Under_Impuls_OutConnection"),
           InIndex = 2,
           IsIn = false,
           Label = ("under impuls"),
           var_mem_offset_addr = 0x03C,
           ConID = 2
       };

       /// <summary>
       /// Inverse of bit 2, read through valsel 18.
       /// </summary>
       public umsrBlockConnection NotUnder_Impuls_Connection
       {
           get; set;
       } = new umsrBlockConnection()
       {
           DataType = BlockConnectionDataTyp.dig_type,
           DefaultValue = ("0"),
           Desc = ("Inverted: " + valleLia.Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME__dout__UNDER_IMPULS_Desc),
           ShowDiagramLine = false,
           IsNot = true,
           BindingVar = ("DigiStateOut_Bit18"),
           BindingConnectionVar = ("NotUnder_Impuls_OutConnection"),
           CanInSet = true,
           InIndex = 18,
           IsIn = false,
           Label = (""),
           var_mem_offset_addr = 0x03C,
           ConID = 18
       };

       /// <summary>
       /// The numeric outputs use ConID and InIndex 36 to 40, which are the valsel values used in
       /// GetConValue.
       /// </summary>
       public umsrBlockConnection Min_OutConnection
       {
           get; set;
       } = new umsrBlockConnection()
       {
           DataType = BlockConnectionDataTyp.float_type,
           DefaultValue = ("0"),
           BindingConnectionVar = ("Min_OutConnection"),
           Desc = (valleLia.Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME__nout__MIN__Desc),
           BindingVar = ("min_var"),
           InIndex = 36,
           IsIn = false,
           Label = ("min"),
           var_mem_offset_addr = 0x054,
           ConID = 36
       };

       /// <summary>
       /// Numeric outputs carry no link bytes; only inputs store BlockId and ValSel in the
       /// serialized layout. The value comes from max_var at 0x058.
       /// </summary>
       public umsrBlockConnection Max_OutConnection
       {
           get; set;
       } = new umsrBlockConnection()
       {
           DataType = BlockConnectionDataTyp.float_type,
           DefaultValue = ("0"),
           BindingConnectionVar = ("Max_OutConnection"),
           Desc = (valleLia.Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME__nout__MAX__Desc),
           ShowDiagramLine = false,
           BindingVar = ("max_var"),
           InIndex = 37,
           IsIn = false,
           Label = ("max"),
           var_mem_offset_addr = 0x058,
           ConID = 37
       };

       /// <summary>
       /// Read from delta_var at 0x05C through valsel 38.
       /// </summary>
       public umsrBlockConnection Delta_OutConnection
       {
           get; set;
       } = new umsrBlockConnection()
       {
           DataType = BlockConnectionDataTyp.float_type,
           DefaultValue = ("0"),
           BindingConnectionVar = ("Delta_OutConnection"),
           Desc = (valleLia.Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME__nout__DELTA__Desc),
           ShowDiagramLine = false,
           BindingVar = ("delta_var"),
           InIndex = 38,
           IsIn = false,
           Label = ("delta"),
           var_mem_offset_addr = 0x05C,
           ConID = 38
       };

       /// <summary>
       /// Read from mean_var at 0x060 through valsel 39.
       /// </summary>
       public umsrBlockConnection Mean_OutConnection
       {
           get; set;
       } = new umsrBlockConnection()
       {
           DataType = BlockConnectionDataTyp.float_type,
           DefaultValue = ("0"),
           BindingConnectionVar = ("Mean_OutConnection"),
           Desc = (valleLia.Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME__nout__MEAN__Desc),
           ShowDiagramLine = false,
           BindingVar = ("mean_var"),
           InIndex = 39,
           IsIn = false,
           Label = ("mean"),
           var_mem_offset_addr = 0x060,
           ConID = 39
       };

       /// <summary>
       /// The only integer numeric output. GetOutConnectionDataTyp returns int_type for valsel 40
       /// to match, and every GetConValue overload converts interval_time_var from int.
       /// </summary>
       public umsrBlockConnection Interval_Time_OutConnection
       {
           get; set;
       } = new umsrBlockConnection()
       {
           DataType = BlockConnectionDataTyp.int_type,
           DefaultValue = ("0"),
           BindingConnectionVar = ("Interval_Time_OutConnection"),
           Desc = (valleLia.Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME__nout__INTERVAL_TIME__Desc),
           ShowDiagramLine = false,
           BindingVar = ("interval_time_var"),
           InIndex = 40,
           IsIn = false,
           Label = ("interval time"),
           var_mem_offset_addr = 0x064,
           ConID = 40
       };

       /// <summary>
       /// Internal values are not connections. They are listed only in InternVariableList, have no
       /// valsel in GetConValue and get no parentblock. CanEdit false marks the descriptor as not
       /// editable.
       /// </summary>
       public umsrInternVarDesc Cmin_InternVarDesc
       {
           get; set;
       } = new umsrInternVarDesc()
       {
           DataType = BlockConnectionDataTyp.float_type,
           DefaultValue = ("0"),
           BindingConnectionVar = ("Cmin_InternVarDesc"),
           Desc = (""),
           BindingVar = ("cmin_var"),
           CanEdit = false,
           Label = ("cmin")
       };

       /// <summary>
       /// Backed by cmax_var at offset 0x06C.
       /// </summary>
       public umsrInternVarDesc Cmax_InternVarDesc
       {
           get; set;
       } = new umsrInternVarDesc()
       {
           DataType = BlockConnectionDataTyp.float_type,
           DefaultValue = ("0"),
           BindingConnectionVar = ("Cmax_InternVarDesc"),
           Desc = (""),
           BindingVar = ("cmax_var"),
           CanEdit = false,
           Label = ("cmax")
       };

       /// <summary>
       /// Backed by cmean_var at offset 0x070.
       /// </summary>
       public umsrInternVarDesc Cmean_InternVarDesc
       {
           get; set;
       } = new umsrInternVarDesc()
       {
           DataType = BlockConnectionDataTyp.float_type,
           DefaultValue = ("0"),
           BindingConnectionVar = ("Cmean_InternVarDesc"),
           Desc = (""),
           BindingVar = ("cmean_var"),
           CanEdit = false,
           Label = ("cmean")
       };

       /// <summary>
       /// The block's only uint32_type value, stored at 0x074 as the thirteenth and last 4-byte
       /// slot.
       /// </summary>
       public umsrInternVarDesc Imp_Time_Code_InternVarDesc
       {
           get; set;
       } = new umsrInternVarDesc()
       {
           DataType = BlockConnectionDataTyp.uint32_type,
           DefaultValue = ("0"),
           BindingConnectionVar = ("Imp_Time_Code_InternVarDesc"),
           Desc = (""),
           BindingVar = ("imp_time_code_var"),
           CanEdit = false,
           Label = ("imp time code")
       };
       /// <summary>
       /// Each backing field pairs with a public *_memaddr offset. The offsets step by 4 from 0x044
       /// to 0x074, the same order in which InitBlockDetails, BlockDataDetailsUpdate and
       /// GetBlockDetails walk the byte array.
       /// </summary>
       private float _x_var;
       /// <summary>
       /// WriteInValaue uses these *_memaddr fields for the inputs, while the property setters use
       /// their own literal offsets, so both must name the same slot.
       /// </summary>
       public int x_var_memaddr = 0x044;
       /// <summary>
       /// Starting at 1000 means the time_var = 1000 assignment in SetDefaults finds no change and
       /// returns early from the setter, so it sends nothing.
       /// </summary>
       private int _time_var = 1000;
       public int time_var_memaddr = 0x048;
       private int _impuls_len_var;
       public int impuls_len_var_memaddr = 0x04C;
       /// <summary>
       /// Starts at 1 for the same reason: SetDefaults assigns 1 and the setter sees no change.
       /// </summary>
       private float _max_delta_var = 1;
       public int max_delta_var_memaddr = 0x050;
       private float _min_var;
       public int min_var_memaddr = 0x054;
       private float _max_var;
       public int max_var_memaddr = 0x058;
       private float _delta_var;
       public int delta_var_memaddr = 0x05C;
       private float _mean_var;
       public int mean_var_memaddr = 0x060;
       private int _interval_time_var;
       public int interval_time_var_memaddr = 0x064;
       /// <summary>
       /// cmin, cmax and cmean use the same float encoding and follow interval_time at 0x068, 0x06C
       /// and 0x070.
       /// </summary>
       private float _cmin_var;
       public int cmin_var_memaddr = 0x068;
       private float _cmax_var;
       public int cmax_var_memaddr = 0x06C;
       private float _cmean_var;
       public int cmean_var_memaddr = 0x070;
       private UInt32 _imp_time_code_var;
       public int imp_time_code_var_memaddr = 0x074;


       /// <summary>
       /// Builds a block with defaults only; this constructor does not assign Id.
       /// </summary>
       public umsrBlock_Analogwertverarbeitung_Minmaxintime(umsrDevice dev) : base(dev)
       {
           SetDefaults();
       }

       /// <summary>
       /// SetDefaults already calls InitByExtCode, but with whatever ExtCode MetaInfo holds at that
       /// point. Assigning ExtCode first and then calling InitByExtCode again applies the requested
       /// code.
       /// </summary>
       public umsrBlock_Analogwertverarbeitung_Minmaxintime(umsrDevice dev, Byte id, int ExtCode = 0) : base(dev)
       {
           this.Id = id;
           SetDefaults();
           this.MetaInfo.ExtCode = ExtCode;
           InitByExtCode();
       }

       /// <summary>
       /// BlockInit with ba runs after SetDefaults, so nothing it sets is reset by the defaults,
       /// and InitByExtCode runs last on the resulting state.
       /// </summary>
       public umsrBlock_Analogwertverarbeitung_Minmaxintime(umsrDevice dev, Byte id, Byte[] ba) : base(dev)
       {
           this.Id = id;
           SetDefaults();
           BlockInit(id, ba);
           InitByExtCode();
       }

       /// <summary>
       /// Assigns the variables through their public setters. On a fresh block the fields already
       /// equal these values, so nothing is sent. On a block whose values differ, each changed
       /// value is written to the device at Id * 200 plus its offset whenever Device and its
       /// commands are present.
       /// </summary>
       public override void SetDefaults()
       {
           this.DataLength = 60;
           BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
           BlockName = valleLia.Resources.API_Strings.BFGroup__analogwertverarbeitung__Name;
           BlockLabel = ("av");
           BlockDesc = (valleLia.Resources.API_Strings.BFGroup__analogwertverarbeitung__Desc);
           FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MINMAXINTIME;
           Name = (valleLia.Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME__Name);
           Desc = (valleLia.Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME__Desc);
           Label = ("dt");
           SymbolFile = ("block_image2/an_minmaxintime.png");
           SymbolFileOrg = ("block_image2/an_minmaxintime.png");
           this.ValueVataTyp = 3833;
           MetaInfo.Format = 0x03;
           MetaInfo.Name = valleLia.Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME__DefaultName;
           MetaInfo.PosX = 0;
           MetaInfo.PosY = 0;
           MetaInfo.ImgAlt = 0;
           MetaInfo.SizeY = 100;
           MetaInfo.Unit = ("");
           MetaInfo.Setting = 0x0FFFF;

           this.Param = 0;
           // The null-conditional call skips the notification when ParamBitField is null.
           ParamBitField?.AllPropertychanged();
           DigiStateIn = 0;
           DigiStateIn = 0;
           x_var = 0;
           time_var = 1000;
           impuls_len_var = 0;
           max_delta_var = 1;
           min_var = 0;
           max_var = 0;
           delta_var = 0;
           mean_var = 0;
           interval_time_var = 0;
           cmin_var = 0;
           cmax_var = 0;
           cmean_var = 0;
           imp_time_code_var = 0;

           // InitConnektionLists resets every input's BlockId and ValSel, so SetDefaults also
           // discards any existing input links.
           InitConnektionLists();
           InitByExtCode();
       }

       /// <summary>
       /// Reads the thirteen values straight into the backing fields, bypassing the setters, so
       /// nothing is written back to the device and no PropertyChanged is raised. pos advances by
       /// 62 in all (13 × 4 + 5 × 2); starting at pos 10, for example, it ends at 72. BitConverter
       /// or the indexer throws if fewer bytes remain than a read needs.
       /// </summary>
       public override void InitBlockDetails(Byte id, Byte[] ba, ref int pos)
       {
           _x_var = BitConverter.ToSingle(ba, pos);
           pos += 4;
           _time_var = BitConverter.ToInt32(ba, pos);
           pos += 4;
           _impuls_len_var = BitConverter.ToInt32(ba, pos);
           pos += 4;
           _max_delta_var = BitConverter.ToSingle(ba, pos);
           pos += 4;
           _min_var = BitConverter.ToSingle(ba, pos);
           pos += 4;
           _max_var = BitConverter.ToSingle(ba, pos);
           pos += 4;
           _delta_var = BitConverter.ToSingle(ba, pos);
           pos += 4;
           _mean_var = BitConverter.ToSingle(ba, pos);
           pos += 4;
           _interval_time_var = BitConverter.ToInt32(ba, pos);
           pos += 4;
           _cmin_var = BitConverter.ToSingle(ba, pos);
           pos += 4;
           _cmax_var = BitConverter.ToSingle(ba, pos);
           pos += 4;
           _cmean_var = BitConverter.ToSingle(ba, pos);
           pos += 4;
           // imp_time_code is read with the unsigned converter, so values above Int32.MaxValue
           // stay positive.
           _imp_time_code_var = BitConverter.ToUInt32(ba, pos);
           pos += 4;
           // The five link pairs follow in input-index order, BlockId then ValSel. GetBlockDetails
           // writes them in the same order, so either method can only be changed together with the
           // other.
           Enable_Connection.BlockId = ba[pos]; pos += 1;
           Enable_Connection.ValSel = ba[pos]; pos += 1;
           X_Connection.BlockId = ba[pos]; pos += 1;
           X_Connection.ValSel = ba[pos]; pos += 1;
           Time_Connection.BlockId = ba[pos]; pos += 1;
           Time_Connection.ValSel = ba[pos]; pos += 1;
           Impuls_Len_Connection.BlockId = ba[pos]; pos += 1;
           Impuls_Len_Connection.ValSel = ba[pos]; pos += 1;
           Max_Delta_Connection.BlockId = ba[pos]; pos += 1;
           Max_Delta_Connection.ValSel = ba[pos]; pos += 1;
       }

       /// <summary>
       /// Consumes only the 52 bytes of the thirteen values and not the link bytes, so pos advances
       /// by exactly 52. Each value is compared with its field, and PropertyChanged fires only for
       /// values that differ. Assigning the field directly avoids the setter's device write, so
       /// values received from the device are not echoed back.
       /// </summary>
       public override void BlockDataDetailsUpdate(Byte[] ba, ref int pos)
       {
           int int_val;
           float float_val;
           UInt32 uint32_val;

           // A float NaN never equals itself, so a NaN read here fails the comparison and raises
           // its notification on every update.
           float_val = BitConverter.ToSingle(ba, pos);
           pos += 4;
           if (_x_var != float_val)
           {
               _x_var = float_val;
               OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
           }
           int_val = BitConverter.ToInt32(ba, pos);
           pos += 4;
           if (_time_var != int_val)
           {
               _time_var = int_val;
               OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
           }
           int_val = BitConverter.ToInt32(ba, pos);
           pos += 4;
           if (_impuls_len_var != int_val)
           {
               _impuls_len_var = int_val;
               OnPropertyChanged(new PropertyChangedEventArgs("impuls_len_var"));
           }
           float_val = BitConverter.ToSingle(ba, pos);
           pos += 4;
           if (_max_delta_var != float_val)
           {
               _max_delta_var = float_val;
               OnPropertyChanged(new PropertyChangedEventArgs("max_delta_var"));
           }
           float_val = BitConverter.ToSingle(ba, pos);
           pos += 4;
           if (_min_var != float_val)
           {
               _min_var = float_val;
               OnPropertyChanged(new PropertyChangedEventArgs("min_var"));
           }
           float_val = BitConverter.ToSingle(ba, pos);
           pos += 4;
           if (_max_var != float_val)
           {
               _max_var = float_val;
               OnPropertyChanged(new PropertyChangedEventArgs("max_var"));
           }
           float_val = BitConverter.ToSingle(ba, pos);
           pos += 4;
           if (_delta_var != float_val)
           {
               _delta_var = float_val;
               OnPropertyChanged(new PropertyChangedEventArgs("delta_var"));
           }
           float_val = BitConverter.ToSingle(ba, pos);
           pos += 4;
           if (_mean_var != float_val)
           {
               _mean_var = float_val;
               OnPropertyChanged(new PropertyChangedEventArgs("mean_var"));
           }
           int_val = BitConverter.ToInt32(ba, pos);
           pos += 4;
           if (_interval_time_var != int_val)
           {
               _interval_time_var = int_val;
               OnPropertyChanged(new PropertyChangedEventArgs("interval_time_var"));
           }
           float_val = BitConverter.ToSingle(ba, pos);
           pos += 4;
           if (_cmin_var != float_val)
           {
               _cmin_var = float_val;
               OnPropertyChanged(new PropertyChangedEventArgs("cmin_var"));
           }
           float_val = BitConverter.ToSingle(ba, pos);
           pos += 4;
           if (_cmax_var != float_val)
           {
               _cmax_var = float_val;
               OnPropertyChanged(new PropertyChangedEventArgs("cmax_var"));
           }
           float_val = BitConverter.ToSingle(ba, pos);
           pos += 4;
           if (_cmean_var != float_val)
           {
               _cmean_var = float_val;
               OnPropertyChanged(new PropertyChangedEventArgs("cmean_var"));
           }
           // Unlike InitBlockDetails' count, this method reads no link bytes, so callers that
           // expect the full 62-byte layout must not use it to advance past the link area.
           uint32_val = BitConverter.ToUInt32(ba, pos);
           pos += 4;
           if (_imp_time_code_var != uint32_val)
           {
               _imp_time_code_var = uint32_val;
               OnPropertyChanged(new PropertyChangedEventArgs("imp_time_code_var"));
           }
       }

       /// <summary>
       /// Inverse of InitBlockDetails. It writes the thirteen values through their getters and then
       /// the five link pairs, advancing pos by 62. ba must have 62 writable bytes from pos, or
       /// Buffer.BlockCopy or the indexer throws. Byte order follows BitConverter, the same as the
       /// reads, so values round-trip through InitBlockDetails on the same machine.
       /// </summary>
       public override void GetBlockDetails(Byte id, Byte[] ba, ref int pos)
       {
           Byte[] bablok;
           // BitConverter.GetBytes of a float, int or UInt32 yields exactly 4 bytes, which matches
           // the fixed pos += 4 after each copy.
           bablok = BitConverter.GetBytes(x_var);
           Buffer.BlockCopy(bablok, 0, ba, pos, bablok.Length); pos += 4;
           bablok = BitConverter.GetBytes(time_var);
           Buffer.BlockCopy(bablok, 0, ba, pos, bablok.Length); pos += 4;
           bablok = BitConverter.GetBytes(impuls_len_var);
           Buffer.BlockCopy(bablok, 0, ba, pos, bablok.Length); pos += 4;
           bablok = BitConverter.GetBytes(max_delta_var);
           Buffer.BlockCopy(bablok, 0, ba, pos, bablok.Length); pos += 4;
           bablok = BitConverter.GetBytes(min_var);
           Buffer.BlockCopy(bablok, 0, ba, pos, bablok.Length); pos += 4;
           bablok = BitConverter.GetBytes(max_var);
           Buffer.BlockCopy(bablok, 0, ba, pos, bablok.Length); pos += 4;
           bablok = BitConverter.GetBytes(delta_var);
           Buffer.BlockCopy(bablok, 0, ba, pos, bablok.Length); pos += 4;
           bablok = BitConverter.GetBytes(mean_var);
           Buffer.BlockCopy(bablok, 0, ba, pos, bablok.Length); pos += 4;
           bablok = BitConverter.GetBytes(interval_time_var);
           Buffer.BlockCopy(bablok, 0, ba, pos, bablok.Length); pos += 4;
           bablok = BitConverter.GetBytes(cmin_var);
           Buffer.BlockCopy(bablok, 0, ba, pos, bablok.Length); pos += 4;
           bablok = BitConverter.GetBytes(cmax_var);
           Buffer.BlockCopy(bablok, 0, ba, pos, bablok.Length); pos += 4;
           bablok = BitConverter.GetBytes(cmean_var);
           Buffer.BlockCopy(bablok, 0, ba, pos, bablok.Length); pos += 4;
           bablok = BitConverter.GetBytes(imp_time_code_var);
           Buffer.BlockCopy(bablok, 0, ba, pos, bablok.Length); pos += 4;
           // Link bytes come from the connection objects' current BlockId and ValSel.
           ba[pos] = Enable_Connection.BlockId; pos += 1;
           ba[pos] = Enable_Connection.ValSel; pos += 1;
           ba[pos] = X_Connection.BlockId; pos += 1;
           ba[pos] = X_Connection.ValSel; pos += 1;
           ba[pos] = Time_Connection.BlockId; pos += 1;
           ba[pos] = Time_Connection.ValSel; pos += 1;
           ba[pos] = Impuls_Len_Connection.BlockId; pos += 1;
           ba[pos] = Impuls_Len_Connection.ValSel; pos += 1;
           ba[pos] = Max_Delta_Connection.BlockId; pos += 1;
           ba[pos] = Max_Delta_Connection.ValSel; pos += 1;
       }



       /// <summary>
       /// Sets or clears only bit 0 of DigiStateIn and raises digin_Enable only when the bit
       /// actually changes. The unchecked cast turns ~0x0001 into 0xFFFE, so clearing keeps the
       /// other 15 bits. Unlike the numeric setters, it sends nothing to the device;
       /// WriteInValaue(0) sends DigiStateIn.
       /// </summary>
       public bool digin_Enable
       {
           get { return ((this.DigiStateIn & 0x0001) != 0); }
           set
           {
               var oldValue = (this.DigiStateIn & 0x0001) != 0;
               if (value != oldValue)
               {
                   if (value) this.DigiStateIn |= 0x0001;
                   else this.DigiStateIn &= unchecked((UInt16)(~(0x0001)));
                   OnPropertyChanged("digin_Enable");
               }
           }
       }

       /// <summary>
       /// Reads the base DigiStateIn_Bit0 rather than masking DigiStateIn here. The setter discards
       /// any assignment, so the enable state changes only through DigiStateIn, for example via
       /// digin_Enable or SetInConValue valsel 0.
       /// </summary>
       public override bool IsEnableInSet
       {
           get { return DigiStateIn_Bit0 != 0; }
           set { }
       }

       /// <summary>
       /// These getters only test bits; DigiStateOut is not assigned anywhere in this class.
       /// </summary>
       public bool digout_Over_Max_Delta
       {
           get { return (this.DigiStateOut & 0x0001) != 0; }
       }

       public bool digout_Over_Impuls
       {
           get { return (this.DigiStateOut & 0x0002) != 0; }
       }

       public bool digout_Under_Impuls
       {
           get { return (this.DigiStateOut & 0x0004) != 0; }
       }

       /// <summary>
       /// Each numeric setter follows one pattern: return when the value is unchanged, send the 4
       /// new bytes to Id * 200 + offset when Device and its commands exist, then store the value
       /// and notify. For Id 3 this setter targets 3 * 200 + 0x044 = 668. Id is a byte, so the
       /// highest address is 255 * 200 + 0x074 = 51116, well inside uint.
       /// </summary>
       public float x_var
       {
           get { return _x_var; }
           set
           {
               if (_x_var == value) return;
               if (Device != null && Device.commands != null)
                   Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x044, 4, BitConverter.GetBytes(value));
               _x_var = value;
               OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
           }
       }
       /// <summary>
       /// For Id 3 this targets 672 (600 + 0x048). An equal value sends nothing, which is why a
       /// repeated SetDefaults on an unchanged block causes no device traffic.
       /// </summary>
       public int time_var
       {
           get { return _time_var; }
           set
           {
               if (_time_var == value) return;
               if (Device != null && Device.commands != null)
                   Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x048, 4, BitConverter.GetBytes(value));
               _time_var = value;
               OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
           }
       }
       public int impuls_len_var
       {
           get { return _impuls_len_var; }
           set
           {
               if (_impuls_len_var == value) return;
               if (Device != null && Device.commands != null)
                   Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x04c, 4, BitConverter.GetBytes(value));
               _impuls_len_var = value;
               OnPropertyChanged(new PropertyChangedEventArgs("impuls_len_var"));
           }
       }
       public float max_delta_var
       {
           get { return _max_delta_var; }
           set
           {
               if (_max_delta_var == value) return;
               if (Device != null && Device.commands != null)
                   Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x050, 4, BitConverter.GetBytes(value));
               _max_delta_var = value;
               OnPropertyChanged(new PropertyChangedEventArgs("max_delta_var"));
           }
       }
       /// <summary>
       /// Output values such as min_var have setters with the same device write as the inputs.
       /// </summary>
       public float min_var
       {
           get { return _min_var; }
           set
           {
               if (_min_var == value) return;
               if (Device != null && Device.commands != null)
                   Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x054, 4, BitConverter.GetBytes(value));
               _min_var = value;
               OnPropertyChanged(new PropertyChangedEventArgs("min_var"));
           }
       }
       public float max_var
       {
           get { return _max_var; }
           set
           {
               if (_max_var == value) return;
               if (Device != null && Device.commands != null)
                   Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x058, 4, BitConverter.GetBytes(value));
               _max_var = value;
               OnPropertyChanged(new PropertyChangedEventArgs("max_var"));
           }
       }
       public float delta_var
       {
           get { return _delta_var; }
           set
           {
               if (_delta_var == value) return;
               if (Device != null && Device.commands != null)
                   Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x05c, 4, BitConverter.GetBytes(value));
               _delta_var = value;
               OnPropertyChanged(new PropertyChangedEventArgs("delta_var"));
           }
       }
       public float mean_var
       {
           get { return _mean_var; }
           set
           {
               if (_mean_var == value) return;
               if (Device != null && Device.commands != null)
                   Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x060, 4, BitConverter.GetBytes(value));
               _mean_var = value;
               OnPropertyChanged(new PropertyChangedEventArgs("mean_var"));
           }
       }
       public int interval_time_var
       {
           get { return _interval_time_var; }
           set
           {
               if (_interval_time_var == value) return;
               if (Device != null && Device.commands != null)
                   Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x064, 4, BitConverter.GetBytes(value));
               _interval_time_var = value;
               OnPropertyChanged(new PropertyChangedEventArgs("interval_time_var"));
           }
       }
       public float cmin_var
       {
           get { return _cmin_var; }
           set
           {
               if (_cmin_var == value) return;
               if (Device != null && Device.commands != null)
                   Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x068, 4, BitConverter.GetBytes(value));
               _cmin_var = value;
               OnPropertyChanged(new PropertyChangedEventArgs("cmin_var"));
           }
       }
       public float cmax_var
       {
           get { return _cmax_var; }
           set
           {
               if (_cmax_var == value) return;
               if (Device != null && Device.commands != null)
                   Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x06c, 4, BitConverter.GetBytes(value));
               _cmax_var = value;
               OnPropertyChanged(new PropertyChangedEventArgs("cmax_var"));
           }
       }
       public float cmean_var
       {
           get { return _cmean_var; }
           set
           {
               if (_cmean_var == value) return;
               if (Device != null && Device.commands != null)
                   Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x070, 4, BitConverter.GetBytes(value));
               _cmean_var = value;
               OnPropertyChanged(new PropertyChangedEventArgs("cmean_var"));
           }
       }
       /// <summary>
       /// Serialized with the UInt32 overload, so the 4 bytes sent hold the unsigned value.
       /// </summary>
       public UInt32 imp_time_code_var
       {
           get { return _imp_time_code_var; }
           set
           {
               if (_imp_time_code_var == value) return;
               if (Device != null && Device.commands != null)
                   Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x074, 4, BitConverter.GetBytes(value));
               _imp_time_code_var = value;
               OnPropertyChanged(new PropertyChangedEventArgs("imp_time_code_var"));
           }
       }


       /// <summary>
       /// Rebuilds the three arrays from the existing connection objects, so the arrays share the
       /// same instances as the properties. Every input's BlockId and ValSel are reset here, so any
       /// link set earlier is lost.
       /// </summary>
       public void InitConnektionLists()
       {
           var li = new List<umsrBlockConnection>();
           var lo = new List<umsrBlockConnection>();
           var lv = new List<umsrInternVarDesc>();
           Enable_Connection.BlockId = 0xFF;
           Enable_Connection.ValSel = 0;
           li.Add(Enable_Connection);
           X_Connection.BlockId = 0xFF;
           X_Connection.ValSel = 0;
           li.Add(X_Connection);
           Time_Connection.BlockId = 0xFF;
           Time_Connection.ValSel = 0;
           li.Add(Time_Connection);
           Impuls_Len_Connection.BlockId = 0xFF;
           Impuls_Len_Connection.ValSel = 0;
           li.Add(Impuls_Len_Connection);
           Max_Delta_Connection.BlockId = 0xFF;
           Max_Delta_Connection.ValSel = 0;
           li.Add(Max_Delta_Connection);

           // Each digital output is added before its inverted twin, followed by the five numeric
           // outputs in index order 36 to 40.
           lo.Add(Over_Max_Delta_OutConnection);
           lo.Add(NotOver_Max_Delta_Connection);
           lo.Add(Over_Impuls_OutConnection);
           lo.Add(NotOver_Impuls_Connection);
           lo.Add(Under_Impuls_OutConnection);
           lo.Add(NotUnder_Impuls_Connection);
           lo.Add(Min_OutConnection);
           lo.Add(Max_OutConnection);
           lo.Add(Delta_OutConnection);
           lo.Add(Mean_OutConnection);
           lo.Add(Interval_Time_OutConnection);
           lv.Add(Cmin_InternVarDesc);
           lv.Add(Cmax_InternVarDesc);
           lv.Add(Cmean_InternVarDesc);
           lv.Add(Imp_Time_Code_InternVarDesc);

           // With the lists above, the counts are 5 numeric and 6 digital outputs and 4 numeric
           // and 1 digital input. Adding or retyping a connection changes them automatically.
           NumericOutConnectionCount = lo.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
           NumericInConnectionCout = li.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
           DigitalOutConnectionCount = lo.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
           DigitalInConnectionCount = li.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
           // Only connections get parentblock; the internal variable descriptors in lv are another
           // type and are left unchanged.
           foreach (umsrBlockConnection bc in li)
               bc.parentblock = this;
           foreach (umsrBlockConnection bc in lo)
               bc.parentblock = this;
           InConnectionList = li.ToArray();
           OutConnectionList = lo.ToArray();
           InternVariableList = lv.ToArray();
       }



       /// <summary>
       /// A numeric input reads as true when it is nonzero, so x_var 0.001 gives true and 0 gives
       /// false. Any other valsel returns false and leaves val untouched.
       /// </summary>
       public override bool GetInConValue(int valsel, ref bool val)
       {
           switch (valsel)
           {
               case 0: val = (DigiStateIn & 0x0001) != 0; return (true);
               case 1: val = (x_var == 0) ? false : true; return (true);
               case 2: val = (time_var == 0) ? false : true; return (true);
               case 3: val = (impuls_len_var == 0) ? false : true; return (true);
               case 4: val = (max_delta_var == 0) ? false : true; return (true);
               default: return (false);
           }
       }

       /// <summary>
       /// Float inputs are truncated toward zero by the cast: x_var 2.7 gives 2 and -2.7 gives -2.
       /// </summary>
       public override bool GetInConValue(int valsel, ref int val)
       {
           switch (valsel)
           {
               case 0: val = ((DigiStateIn & 0x0001) != 0) ? 1 : 0; return (true);
               case 1: val = (int)x_var; return (true);
               case 2: val = time_var; return (true);
               case 3: val = impuls_len_var; return (true);
               case 4: val = (int)max_delta_var; return (true);
               default: return (false);
           }
       }

       /// <summary>
       /// The enable bit becomes 1 or 0 as a float, and the int inputs are converted exactly up to
       /// 2^24.
       /// </summary>
       public override bool GetInConValue(int valsel, ref float val)
       {
           switch (valsel)
           {
               case 0: val = ((DigiStateIn & 0x0001) != 0) ? 1 : 0; return (true);
               case 1: val = (float)x_var; return (true);
               case 2: val = (float)time_var; return (true);
               case 3: val = (float)impuls_len_var; return (true);
               case 4: val = (float)max_delta_var; return (true);
               default: return (false);
           }
       }

       /// <summary>
       /// An unknown valsel returns 0, which a caller cannot tell from a real zero, unlike the
       /// overloads that return a bool.
       /// </summary>
       public override double GetInConValue(int valsel)
       {
           switch (valsel)
           {
               case 0: return (((DigiStateIn & 0x0001) != 0) ? 1 : 0);
               case 1: return ((double)x_var);
               case 2: return ((double)time_var);
               case 3: return ((double)impuls_len_var);
               case 4: return ((double)max_delta_var);
               default: return (0);
           }
       }


       /// <summary>
       /// Writes through the public setters, so a changed numeric input is also sent to the device.
       /// valsel 0 edits DigiStateIn directly rather than through digin_Enable and sends nothing
       /// itself.
       /// </summary>
       public override void SetInConValue(int valsel, bool val)
       {
           switch (valsel)
           {
               case 0: if (val) DigiStateIn |= 0x0001; else DigiStateIn &= unchecked((UInt16)(~(0x0001))); break;
               case 1: x_var = val ? 1 : 0; break;
               case 2: time_var = val ? 1 : 0; break;
               case 3: impuls_len_var = val ? 1 : 0; break;
               case 4: max_delta_var = val ? 1 : 0; break;
               default: break;
           }
       }

       /// <summary>
       /// Converting int to float for x_var and max_delta_var loses precision above 2^24: 16777217
       /// becomes 16777216.
       /// </summary>
       public override void SetInConValue(int valsel, int val)
       {
           switch (valsel)
           {
               case 0: if (val != 0) DigiStateIn |= 0x0001; else DigiStateIn &= unchecked((UInt16)(~(0x0001))); break;
               case 1: x_var = val; break;
               case 2: time_var = val; break;
               case 3: impuls_len_var = val; break;
               case 4: max_delta_var = val; break;
               default: break;
           }
       }

       /// <summary>
       /// time_var and impuls_len_var take the float truncated toward zero, so 1500.9 becomes 1500
       /// and -0.5 becomes 0.
       /// </summary>
       public override void SetInConValue(int valsel, float val)
       {
           switch (valsel)
           {
               case 0: if (val != 0) DigiStateIn |= 0x0001; else DigiStateIn &= unchecked((UInt16)(~(0x0001))); break;
               case 1: x_var = (Single)val; break;
               case 2: time_var = (Int32)val; break;
               case 3: impuls_len_var = (Int32)val; break;
               case 4: max_delta_var = (Single)val; break;
               default: break;
           }
       }



       /// <summary>
       /// Waits at most 1000 ms for DataUpdateLock and returns without writing if it cannot acquire
       /// it; the finally block releases the lock only on the path that acquired it. The byte count
       /// sent comes from the converted value, so it is 4 for each numeric input. An unknown valsel
       /// leaves ba null and sends nothing.
       /// </summary>
       public override void WriteInValaue(int valsel)
       {
           if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
               return;
           try
           {
               Byte[] ba = null;
               int ba_addr = 0;
               switch (valsel)
               {
                   // DigiStateIn is written whole, so all of its bits reach the device, not just
                   // the enable bit.
                   case 0: ba = BitConverter.GetBytes(DigiStateIn); ba_addr = DigiStateInAddrOffset; break;
                   case 1: ba = BitConverter.GetBytes(x_var); ba_addr = x_var_memaddr; break;
                   case 2: ba = BitConverter.GetBytes(time_var); ba_addr = time_var_memaddr; break;
                   case 3: ba = BitConverter.GetBytes(impuls_len_var); ba_addr = impuls_len_var_memaddr; break;
                   case 4: ba = BitConverter.GetBytes(max_delta_var); ba_addr = max_delta_var_memaddr; break;
                   default: break;
               }
               if (ba != null)
                   Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (UInt32)ba_addr, (UInt32)ba.Length, ba);
           }
           finally { Monitor.Exit(DataUpdateLock); }
       }

       /// <summary>
       /// valsel 200 maps to Status, 0 to 2 to the output bits, 16 to 18 to their inverses, and the
       /// 36 to 40 cases test numeric outputs for nonzero. Anything else returns false and leaves
       /// val unchanged.
       /// </summary>
       public override bool GetConValue(int valsel, ref bool val)
       {
           switch (valsel)
           {
               case 200: val = Status != 0; return (true);
               case 0: val = (DigiStateOut & 0x0001) != 0; return (true);
               case 16: val = (DigiStateOut & 0x0001) == 0; return (true);
               case 1: val = (DigiStateOut & 0x0002) != 0; return (true);
               case 17: val = (DigiStateOut & 0x0002) == 0; return (true);
               case 2: val = (DigiStateOut & 0x0004) != 0; return (true);
               case 18: val = (DigiStateOut & 0x0004) == 0; return (true);
               case 36: val = (min_var == 0) ? false : true; return (true);
               case 37: val = (max_var == 0) ? false : true; return (true);
               case 38: val = (delta_var == 0) ? false : true; return (true);
               case 39: val = (mean_var == 0) ? false : true; return (true);
               case 40: val = (interval_time_var == 0) ? false : true; return (true);
               default: return (false);
           }
       }

       /// <summary>
       /// Float outputs are truncated toward zero, so a mean_var of 4.9 yields 4; Status is cast to
       /// int.
       /// </summary>
       public override bool GetConValue(int valsel, ref int val)
       {
           switch (valsel)
           {
               case 200: val = (int)Status; return (true);
               case 0: val = ((DigiStateOut & 0x0001) != 0) ? 1 : 0; return (true);
               case 16: val = ((DigiStateOut & 0x0001) == 0) ? 1 : 0; return (true);
               case 1: val = ((DigiStateOut & 0x0002) != 0) ? 1 : 0; return (true);
               case 17: val = ((DigiStateOut & 0x0002) == 0) ? 1 : 0; return (true);
               case 2: val = ((DigiStateOut & 0x0004) != 0) ? 1 : 0; return (true);
               case 18: val = ((DigiStateOut & 0x0004) == 0) ? 1 : 0; return (true);
               case 36: val = (int)min_var; return (true);
               case 37: val = (int)max_var; return (true);
               case 38: val = (int)delta_var; return (true);
               case 39: val = (int)mean_var; return (true);
               case 40: val = (int)interval_time_var; return (true);
               default: return (false);
           }
       }

       /// <summary>
       /// The inverted cases are written as ?0:1 here and as == 0 in the other overloads; both give
       /// 1 exactly when the bit is clear.
       /// </summary>
       public override bool GetConValue(int valsel, ref float val)
       {
           switch (valsel)
           {
               case 200: val = (float)Status; return (true);
               case 0: val = ((DigiStateOut & 0x0001) != 0) ? 1 : 0; return (true);
               case 16: val = ((DigiStateOut & 0x0001) != 0) ? 0 : 1; return (true);
               case 1: val = ((DigiStateOut & 0x0002) != 0) ? 1 : 0; return (true);
               case 17: val = ((DigiStateOut & 0x0002) != 0) ? 0 : 1; return (true);
               case 2: val = ((DigiStateOut & 0x0004) != 0) ? 1 : 0; return (true);
               case 18: val = ((DigiStateOut & 0x0004) != 0) ? 0 : 1; return (true);
               case 36: val = (float)min_var; return (true);
               case 37: val = (float)max_var; return (true);
               case 38: val = (float)delta_var; return (true);
               case 39: val = (float)mean_var; return (true);
               case 40: val = (float)interval_time_var; return (true);
               default: return (false);
           }
       }

       /// <summary>
       /// Must agree with the DataType of the output connection with the same index. valsel 200
       /// (Status) reports int_type, and any unlisted number reports No.
       /// </summary>
       public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
       {
           switch (valsel)
           {
               case 200: return (BlockConnectionDataTyp.int_type);
               case 0: return (BlockConnectionDataTyp.dig_type);
               case 16: return (BlockConnectionDataTyp.dig_type);
               case 1: return (BlockConnectionDataTyp.dig_type);
               case 17: return (BlockConnectionDataTyp.dig_type);
               case 2: return (BlockConnectionDataTyp.dig_type);
               case 18: return (BlockConnectionDataTyp.dig_type);
               case 36: return (BlockConnectionDataTyp.float_type);
               case 37: return (BlockConnectionDataTyp.float_type);
               case 38: return (BlockConnectionDataTyp.float_type);
               case 39: return (BlockConnectionDataTyp.float_type);
               case 40: return (BlockConnectionDataTyp.int_type);
               default: return (BlockConnectionDataTyp.No);
           }
       }

       /// <summary>
       /// Matches the input connections by InIndex: enable is digital, x and max delta are float,
       /// time and impuls len are int.
       /// </summary>
       public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
       {
           switch (valsel)
           {
               case 0: return (BlockConnectionDataTyp.dig_type);
               case 1: return (BlockConnectionDataTyp.float_type);
               case 2: return (BlockConnectionDataTyp.int_type);
               case 3: return (BlockConnectionDataTyp.int_type);
               case 4: return (BlockConnectionDataTyp.float_type);
               default: return (BlockConnectionDataTyp.No);
           }
       }
   }
}
