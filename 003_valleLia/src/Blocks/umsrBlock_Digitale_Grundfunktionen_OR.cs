/*
 * Two logic blocks, an OR gate and an RS latch, that mirror the state of device-side function
 * blocks and let an editor read and set their connections. Each constructor first calls
 * SetDefaults, which fills in identity, texts and metadata and builds the connection arrays; the
 * byte-record constructor then applies a stored record over those defaults. InitBlockDetails and
 * GetBlockDetails read and write the block-specific part of a record at a shared cursor, in the
 * same field order. Input connections are selected by a valsel number and stored as bits of
 * DigiStateIn, while outputs are read from bit 0 of DigiStateOut. WriteInValaue and the bin_var
 * setter send values to the device at address Id * 200 plus an offset.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using valleLia;
using valleLia.umsrSystem;
using norvavan;
using System.Linq;
using System.Threading;

namespace valleLia.Blocks
{
  /// <summary>
  /// Diese Logik liefert eine digitale Verknuepfung der anliegenden Eingaenge an den Ausgang (logisches ODER). 
  /// Das ODER arbeitet so, dass die Aussage an der Ausgabe wahr (logisch +) ist, wenn mindestens einer der Eingänge wahr ist.
  /// Welche Eingaenge an der Verknuepfung beteiligt sind, bestimmt sich ueber Aktivitaet des entsprechenden Eingang.
  /// Wird ein Eingang nicht genutzt, so ist dessen Verbindung leer (keine) zu stellen. 
  ///  </summary>
  public class umsrBlock_Digitale_Grundfunktionen_OR : umsrBlock
  {
    /// <summary>
    /// Backing store for bin_var; record parsing and data updates assign it directly, so they send
    /// no config write back to the device, unlike the property setter.
    /// </summary>
    int _bin_var;

    /// <summary>
    /// Eingang, erster Term für die Verknuepfung, logisch 1/0
    /// </summary>
    public umsrBlockConnection IN_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Eingangswerte", BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "IN_A_Connection", InIndex = 0, IsIn = true, Label = "IN_A" };
    /// <summary>
    /// Eingang, zweiter Term für die Verknuepfung, logisch 1/0
    /// </summary>
    public umsrBlockConnection IN_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "IN_B_Connection", InIndex = 1, IsIn = true, Label = "IN_B" };
    /// <summary>
    /// Eingang, dritter Term für die Verknuepfung, logisch 1/0
    /// </summary>
    public umsrBlockConnection IN_C_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "DigiStateIn_Bit2", BindingConnectionVar = "IN_C_Connection", InIndex = 2, IsIn = true, Label = "IN_C" };
    /// <summary>
    /// Eingang, vierter Term für die Verknuepfung, logisch 1/0
    /// </summary>
    public umsrBlockConnection IN_D_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "DigiStateIn_Bit3", BindingConnectionVar = "IN_D_Connection", InIndex = 3, IsIn = true, Label = "IN_D" };
    /// <summary>
    /// Eingang, Binärwert des Blocks (bin_var)
    /// </summary>
    public umsrBlockConnection Bin_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Ausgabewert als Binärzahl", BindingVar = "bin_var", BindingConnectionVar = "Bin_Connection", InIndex = 4, IsIn = true, Label = "bin" };

    /// <summary>
    /// Ausgang, true wenn mindestens eine der Eingabewathrheiten true ist
    /// </summary>
    public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Ausgangswert", BindingVar = "DigiStateIOut", BindingConnectionVar = "Out_OutConnection", InIndex = 0, IsIn = false, Label = "out" };
    /// <summary>
    /// Ausgang, negierter Ausgangswert
    /// </summary>
    public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  Ausgangswert", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotOut_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "! out" };
    /// <summary>
    /// Binärer Wert des Blocks
    /// </summary>
    public umsrBlockConnection Bin_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Bin_OutConnection", Desc = "Ausgabewert als Binärzahl", BindingVar = "bin_var", InIndex = 32, IsIn = true, Label = "bin" };

    /// <summary>
    /// Speicherort des bin_var Wert im DI-Blockdatenbereich
    /// </summary>
    public int bin_var_memaddr = 68;

    /// <summary>
    /// Konstruktor des Block. Für die Erzeugung nur durch umsrBlockFactory oder umsrDevice host_GetBlockById
    /// </summary>   
    public umsrBlock_Digitale_Grundfunktionen_OR(umsrDevice dev) : base(dev)
    {
      // SetDefaults must run first, because it creates the connection arrays and metadata that the
      // rest of the block relies on.
      SetDefaults();
    }
    
    /// <summary>
    /// Creates a block with a given id and extension code, without reading a record.
    /// </summary>
    public umsrBlock_Digitale_Grundfunktionen_OR(umsrDevice dev, byte id, int  ExtCode = 0) : base(dev)
    {
      Id = id;
      SetDefaults();
      // InitByExtCode already ran once inside SetDefaults, before this value was stored, so the
      // next line runs it again with the given code.
      MetaInfo.ExtCode = ExtCode;
      InitByExtCode();
    }

    /// <summary>
    /// Creates a block from a stored byte record ba.
    /// </summary>
    public umsrBlock_Digitale_Grundfunktionen_OR(umsrDevice dev, byte id, byte[] ba) : base(dev)
    {
      Id = id;
      SetDefaults();
      // Runs after SetDefaults, so values taken from ba replace the defaults instead of being
      // reset by them.
      this.BlockInit(id, ba);    
      InitByExtCode();
    }

    /// <summary>
    /// Resets names, texts, metadata, Param and DigiStateIn, then rebuilds the connection arrays,
    /// so calling it on a live block discards the current input bits.
    /// </summary>
    public void SetDefaults()
    {
      DataLength = 12;
      // Übernimmt den Wert für BlockName und BlockLabel
      BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
      BlockName = "Digitale Grundfunktionen";
      BlockLabel = "d";
      BlockDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
      // Übernimmt den Wert für Name und Label
      FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_OR;
      Name = "OR";
      Desc = "ODER-Verknüpfung \nDisjunktion: Der Ausgang 'out' ist dann 1, wenn MINDESTENS ein Eingang 'IN' 1 ist.";
      Label = "OR";
      SymbolFile = "block_image/dg_or.png";
      ValueVataTyp = 0;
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
      // Builds the connection arrays and parent links; must follow the property assignments so the
      // block is complete before InitByExtCode runs.
      this.InitConnektionLists();
      InitByExtCode();
    }

    /// <summary>
    /// Reads 14 bytes from pos: a 4-byte bin_var in BitConverter machine byte order, then
    /// BlockId/ValSel byte pairs for IN_A, IN_B, IN_C, IN_D and Bin. With pos = 10, bin_var comes
    /// from bytes 10 to 13, IN_A.BlockId from 14, Bin.ValSel from 23, and pos ends at 24; a shorter
    /// ba throws.
    /// </summary>
    public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
    {
      // Assigns the field, not the property, so reading a record raises no PropertyChanged and
      // sends nothing to the device.
      _bin_var= BitConverter.ToInt32(ba, pos); pos += 4;
      IN_A_Connection.BlockId = ba[pos++];
      IN_A_Connection.ValSel = ba[pos++];
      IN_B_Connection.BlockId = ba[pos++];
      IN_B_Connection.ValSel = ba[pos++];
      IN_C_Connection.BlockId = ba[pos++];
      IN_C_Connection.ValSel = ba[pos++];
      IN_D_Connection.BlockId = ba[pos++];
      IN_D_Connection.ValSel = ba[pos++];
      Bin_Connection.BlockId = ba[pos++];
      Bin_Connection.ValSel = ba[pos++];
    }

    /// <summary>
    /// Reads the 4-byte bin_var from cyclic block data and advances pos by 4 whether or not the
    /// value changed.
    /// </summary>
    public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
    {
      Int32 v = 0;
      v= BitConverter.ToInt32(ba, pos); pos += 4;
      // Raises PropertyChanged only on a real change, so repeated identical updates do not trigger
      // bound views.
      if(v != _bin_var)
      {
        _bin_var = v;
        OnPropertyChanged(new PropertyChangedEventArgs("bin_var")); 
      }
    }

    /// <summary>
    /// Mirrors InitBlockDetails byte for byte: 4 bytes of bin_var, then five BlockId/ValSel pairs.
    /// Any change to the field order or widths must be made in both methods, or records will not
    /// round-trip.
    /// </summary>
    public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
    {
      Byte[] b1 = BitConverter.GetBytes(bin_var);
      Buffer.BlockCopy(b1, 0, ba, pos, b1.Length); pos += 4;
      ba[pos++] = IN_A_Connection.BlockId;
      ba[pos++] = IN_A_Connection.ValSel;
      ba[pos++] = IN_B_Connection.BlockId;
      ba[pos++] = IN_B_Connection.ValSel;
      ba[pos++] = IN_C_Connection.BlockId;
      ba[pos++] = IN_C_Connection.ValSel;
      ba[pos++] = IN_D_Connection.BlockId;
      ba[pos++] = IN_D_Connection.ValSel;
      ba[pos++] = Bin_Connection.BlockId;
      ba[pos++] = Bin_Connection.ValSel;
    }

    /// <summary>
    /// Binärer Wert des Blocks
    /// </summary>
    public int bin_var
    {
      get { return _bin_var; }
      set
      {    
        // Writing the same value again sends nothing and raises no event.
        if (_bin_var == value) return;
        // Without a device or command object, the value is only stored locally. The address is Id
        // * 200 + 68 with 4 bytes, so for Id 3 it is 668; WriteInValaue computes the same address
        // from bin_var_memaddr, whose default is 68.
        if (Device != null && Device.commands != null)
        {   
          // inform device about new value
          Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 68, 4, BitConverter.GetBytes(value));
        }

        // The local value changes after the device write is issued, and it is stored even when no
        // device is present.
        _bin_var = value;
        OnPropertyChanged(new PropertyChangedEventArgs("bin_var"));
      }
    }

    /// <summary>
    /// Collects the input and output connection objects into the arrays the base block exposes,
    /// counts them by type and links each one back to this block.
    /// </summary>
    public void InitConnektionLists()
    {
      // in connections für listbox_InConnectionListbox
      var inclist = new List<umsrBlockConnection> 
      {
        this.IN_A_Connection,
        this.IN_B_Connection,
        this.IN_C_Connection,
        this.IN_D_Connection,
        this.Bin_Connection

      };

      // out connections für listbox_OutConnectionListbox
      var outclist = new List<umsrBlockConnection>
      {
        this.Out_OutConnection,
        this.NotOut_Connection,
        this.Bin_OutConnection     

      };

      // No internal variables, so InternVariableList becomes an empty array rather than null. For
      // this block the counts below come out as 4 digital and 1 numeric input (Bin is int_type),
      // and 2 digital and 1 numeric output (Bin_OutConnection).
      var inVarlist = new List<umsrInternVarDesc>
      {

      };

      // Zähle out connections für NumericOutConnectionCount DataType != dig_type
      this.NumericOutConnectionCount = outclist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
      // Zähle in connections für NumericInConnectionCout DataType != dig_type
      this.NumericInConnectionCout = inclist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
      // Zähle out connections für DigitalOutConnectionCount DataType == dig_type
      this.DigitalOutConnectionCount = outclist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
      // Zähle in connections für DigitalInConnectionCount DataType == dig_type
      this.DigitalInConnectionCount = inclist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();


      //set block reference
      foreach (umsrBlockConnection b in inclist)
      {         
        // Gives every connection a reference to its owning block.
        b.parentblock = this; // Referenz auf Parent setzen
      }
  
      //set block reference
      foreach (umsrBlockConnection b in outclist)
      {      
        b.parentblock = this;
      }


      // Map Array to connections
      this.InConnectionList = inclist.ToArray();
      // Array order follows the list order: inputs at positions 0 to 4 match InIndex 0 to 4, and
      // outputs are out, !out, bin.
      this.OutConnectionList = outclist.ToArray();
      this.InternVariableList = inVarlist.ToArray();
    }

    /// <summary>
    /// Valsels 0 to 3 test bits 0 to 3 of DigiStateIn, and 4 reports whether bin_var is nonzero.
    /// Any other valsel returns false and leaves val unchanged. Example: DigiStateIn = 0x0005 gives
    /// true for 0 and 2, false for 1 and 3.
    /// </summary>
    public override bool GetInConValue(int valsel, ref bool val)
    {     
      switch (valsel)
      {
        case 0:
          val = (DigiStateIn & 0x0001) != 0;
          return true;
           
        case 1:
          val = (DigiStateIn & 0x0002) != 0;
          return true;
        case 2:
          val = (DigiStateIn & 0x0004) != 0;
          return true;
        case 3:
          val = (DigiStateIn & 0x0008) != 0;
          return true;
        case 4:
          val = bin_var != 0;
          return true;
                        default:
          return false;
      }  
    }     
    /// <summary>
    /// Integer form: digital inputs yield 0 or 1, while valsel 4 yields bin_var unchanged.
    /// </summary>
    public override bool GetInConValue(int valsel, ref int val)
    {
      
      switch (valsel)
      {
        case 0:
          val = (DigiStateIn & 0x0001) == 0 ? 0 : 1;
          return true;
        case 1:
          val = (DigiStateIn & 0x0002) == 0 ? 0 : 1;
          return true;
        case 2:
          val = (DigiStateIn & 0x0004) == 0 ? 0 : 1;
          return true;
        case 3:
          val = (DigiStateIn & 0x0008) == 0 ? 0 : 1;
          return true;
        case 4:
          val = bin_var; // using bin_var directly
          return true;
        default:
          return false;
      }
    }
    /// <summary>
    /// Float form with the same mapping; bin_var is widened to float.
    /// </summary>
    public override bool GetInConValue(int valsel, ref float val)
    {
      switch (valsel)
      {
        case 0:
          val = (DigiStateIn & 0x0001) != 0 ? 1 : 0;
          return true;
        case 1:
          val = (DigiStateIn & 0x0002) != 0 ? 1 : 0;
          return true;
        case 2:
          val = (DigiStateIn & 0x0004) != 0 ? 1 : 0;
          return true;
        case 3:
          val = (DigiStateIn & 0x0008) != 0 ? 1 : 0;
          return true;
        case 4:
          val = bin_var; // using bin_var directly
          return true;
        default:
          return false;
      }
    }
    /// <summary>
    /// Returns 0 for an unknown valsel, so the caller cannot tell it apart from a cleared input.
    /// </summary>
    public override double GetInConValue(int valsel)
    {
      switch (valsel)
      {
        case 0:
          return ((DigiStateIn & 0x0001) == 0 ? 0 : 1);
        case 1:
          return ((DigiStateIn & 0x0002) == 0 ? 0 : 1);
        case 2:
          return ((DigiStateIn & 0x0004) == 0 ? 0 : 1);
        case 3:
          return ((DigiStateIn & 0x0008) == 0 ? 0 : 1);
        case 4:
          return (bin_var); // using bin_var directly
        default:
          return 0;
      }
    }



    /// <summary>
    /// Output valsels are 0, 0x10 and 0x20 (16 and 32), matching the InIndex of the output
    /// connections rather than 0, 1 and 2.
    /// </summary>
    public override string GetOutLabel(int valsel)
    {
      switch (valsel)
      {
        case 0x0000: return "out";
        case 0x0010: return "!out";
        case 0x0020: return "bin";
      }
      return "";
    }

    /// <summary>
    /// Input labels by valsel 0 to 4; any other valsel gives an empty string.
    /// </summary>
    public override string GetInLabel(int valsel)
    {
      switch (valsel)
      {
        case 0x0000: return "IN_A";
        case 0x0001: return "IN_B";
        case 0x0002: return "IN_C";
        case 0x0003: return "IN_D";
        case 0x0004: return "bin";
      }
      return "";
    }

   /// <summary>
   /// Sets or clears one bit of DigiStateIn; the clear mask is 0xFFFF minus the bit. Example:
   /// DigiStateIn 0x000F with valsel 1 set to false gives 0x000F &amp; 0xFFFD = 0x000D. Valsels 0
   /// to 3 change only local state until WriteInValaue sends it, while valsel 4 goes through the
   /// bin_var setter, which may write to the device at once.
   /// </summary>
   public override void SetInConValue(int valsel, bool val)
    {   
      switch (valsel)
      {
        case 0:
          if (val)
            DigiStateIn |= 0x0001;
          else
            DigiStateIn &= (0xFFFF - 0x0001);
          break;         
        case 1:
          if (val)
            DigiStateIn |= 0x0002;
          else
            DigiStateIn &= (0xFFFF - 0x0002);
          break;
        case 2:
          if (val)
            DigiStateIn |= 0x0004;
          else
            DigiStateIn &= (0xFFFF - 0x0004);
          break;
        case 3:
          if (val)
            DigiStateIn |= 0x0008;
          else
            DigiStateIn &= (0xFFFF - 0x0008);
          break;
        case 4:  
          // A bool becomes 1 or 0 for bin_var.
          bin_var = val ? 1 : 0;
          break;
        default:
          break;
      }
    }
    /// <summary>
    /// Any nonzero int counts as true for the digital bits, so 5 sets the bit just like 1.
    /// </summary>
    public override void SetInConValue(int valsel, int val)
    {
      switch (valsel)
      {
        case 0:
          if (val != 0)
            DigiStateIn |= 0x0001;
          else
            DigiStateIn &= (0xFFFF - 0x0001);
          break;
        case 1:
          if (val != 0)
            DigiStateIn |= 0x0002;
          else
            DigiStateIn &= (0xFFFF - 0x0002);
          break;
        case 2:
          if (val != 0)
            DigiStateIn |= 0x0004;
          else
            DigiStateIn &= (0xFFFF - 0x0004);
          break;
        case 3:
          if (val != 0)
            DigiStateIn |= 0x0008;
          else
            DigiStateIn &= (0xFFFF - 0x0008);
          break;
        case 4:
          // Valsel 4 passes the full integer to bin_var, not only 0 or 1.
          bin_var= val;
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Any nonzero float sets the bit, so 0.1 sets it and 0.0 clears it.
    /// </summary>
    public override void SetInConValue(int valsel, float val)
    {
      switch (valsel)
      {
        case 0:
          if (val != 0)
            DigiStateIn |= 0x0001;
          else
            DigiStateIn &= (0xFFFF - 0x0001);
          break;
        case 1:
          if (val != 0)
            DigiStateIn |= 0x0002;
          else
            DigiStateIn &= (0xFFFF - 0x0002);
          break;
        case 2:
          if (val != 0)
            DigiStateIn |= 0x0004;
          else
            DigiStateIn &= (0xFFFF - 0x0004);
          break;
        case 3:
          if (val != 0)
            DigiStateIn |= 0x0008;
          else
            DigiStateIn &= (0xFFFF - 0x0008);
          break;
        case 4:
          // The cast truncates toward zero, so 2.9 becomes 2 and -0.5 becomes 0.
          bin_var= (int)val;
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Sends the current value behind one input to the device. It waits up to 1000 ms for
    /// DataUpdateLock; if the lock is not obtained, it returns without writing and without an
    /// error.
    /// </summary>
    public override void WriteInValaue(int valsel)
    {
      if (!Monitor.TryEnter(DataUpdateLock, 1000))
        return;
      try
      {
        Byte[] b = null;
        int memaddr = 0;
        // Valsels 0 to 3 all send the whole DigiStateIn word to Id * 200 + DigiStateInAddrOffset,
        // since the four inputs share it. The byte count is whatever BitConverter.GetBytes
        // produces for that type.
        switch (valsel)
        {
          case 0:
            b = BitConverter.GetBytes(DigiStateIn); ;
            memaddr = DigiStateInAddrOffset;
            break;
          case 1:
            b = BitConverter.GetBytes(DigiStateIn); ;
            memaddr = DigiStateInAddrOffset;
            break;
          case 2:
            b = BitConverter.GetBytes(DigiStateIn); ;
            memaddr = DigiStateInAddrOffset;
            break;
          case 3:
            b = BitConverter.GetBytes(DigiStateIn); ;
            memaddr = DigiStateInAddrOffset;
            break;
          case 4:
            // Valsel 4 sends the 4 bytes of bin_var to Id * 200 + bin_var_memaddr, for example 2 *
            // 200 + 68 = 468 for Id 2.
            b = BitConverter.GetBytes(bin_var);
            memaddr = bin_var_memaddr;
            break;
          default:
            break;
        }

        // An unknown valsel leaves b null, so nothing is sent.
        if (b != null)
        {
          // Addresses step by 200 per block id, so block 1 with offset 68 writes at 268.
          Device.commands.umsr_BlockSetBlockConfig(Id * 200 + (uint)memaddr, (uint)b.Length, b);
        }
      }
      finally
      {
        // Runs even if the send throws, so the lock is always released.
        Monitor.Exit(DataUpdateLock);
      }
    }

    // value aus block-DI-data
    public override bool GetConValue(int valsel, ref bool val)
    {
      // DigiStateOut is used for the bonded output connections.
      switch (valsel)
      {
        // Output values come from bit 0 of DigiStateOut, which this class only reads. Valsel 16 is
        // its inverse and 32 reads bin_var. Example: DigiStateOut = 1 gives out true and !out
        // false.
        case 0:
          val = (DigiStateOut & 0x0001) != 0;
          return true;
        case 16:
          val = (DigiStateOut & 0x0001) == 0;
          return true;
        case 32:
          val = bin_var != 0;
          return true;
        default:
          return false;
      }
    }
    // value aus block-DI-data
    public override bool GetConValue(int valsel, ref int val)
    {
      // Integer form: 0 and 16 give complementary 0/1 values; any other valsel falls through to
      // return false with val unchanged.
      switch (valsel)
      {
        case 0:
          val = (DigiStateOut & 0x0001) == 0 ? 0 : 1;
          return true;
        case 16:
          val = (DigiStateOut & 0x0001) != 0 ? 0 : 1;
          return true;
        case 32:
          val = bin_var; // using bin_var directly
          return true;
      }
      return false;
    }
    // value aus block-DI-data

    public override bool GetConValue(int valsel, ref float val)
    {
      // Float form of the same mapping, with bin_var widened to float for valsel 32.
      switch (valsel)
      {
        case 0:
          val = (DigiStateOut & 0x0001) != 0 ? 1 : 0;
          return true;
        case 16:
          val = (DigiStateOut & 0x0001) != 0 ? 0 : 1;
          return true;
        case 32:
          val = bin_var; // using bin_var directly
          return true;
				default:
					return false;
			}
    }

    /// <summary>
    /// Output types by valsel: 0 and 16 are digital, 32 is int, and anything else is No.
    /// </summary>
    public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
    {
      switch (valsel)
      {
        case 0:
          return BlockConnectionDataTyp.dig_type;
        case 16:
          return BlockConnectionDataTyp.dig_type;
        case 32:
          return BlockConnectionDataTyp.int_type;
        default:
          return BlockConnectionDataTyp.No;
      }
    }
    /// <summary>
    /// Input types: valsels 0 to 3 and 16 to 19 report digital, 4 reports int, and any other value
    /// reports No.
    /// </summary>
    public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
    {
      switch (valsel)
      {
        case 0:
          return BlockConnectionDataTyp.dig_type;
        case 16:
          return BlockConnectionDataTyp.dig_type;
        case 1:
          return BlockConnectionDataTyp.dig_type;
        case 17:
          return BlockConnectionDataTyp.dig_type;
        case 2:
          return BlockConnectionDataTyp.dig_type;
        case 18:
          return BlockConnectionDataTyp.dig_type;
        case 3:
          return BlockConnectionDataTyp.dig_type;
        case 19:
          return BlockConnectionDataTyp.dig_type;
        case 4:
          return BlockConnectionDataTyp.int_type;
        default:
          return BlockConnectionDataTyp.No;


      }
    }


  }

  /// <summary>
  /// Diese Logik liefert eine digitale Verknuepfung der anliegenden Eingaenge an den Ausgang. (logisches SET/RESET)
  /// Welche Eingaenge an der Verknuepfung beteiligt sind, bestimmt sich ueber Aktivitaet des entsprechenden Eingang.
  /// Wird ein Eingang nicht genutzt, so ist dessen Verbindung leer (keine) zu stellen. 
  ///  </summary>
  public class umsrBlock_Digitale_Grundfunktionen_RS : umsrBlock
  {    
    /// <summary>
    /// Eingang, wenn gesetzt wird der Ausgang auf High gesetzt
    /// </summary>
    public umsrBlockConnection Set_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Setzen", BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Set_Connection", InIndex = 0, IsIn = true, Label = "set" };
    /// <summary>
    /// Eingang, wenn gesetzt wird der Ausgang auf Low gesetzt
    /// </summary>
    public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Zurücksetzen", BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Reset_Connection", InIndex = 1, IsIn = true, Label = "reset" };
    
    /// <summary>
    /// Ausgang, Zustand des Selbsthalterelais
    /// </summary>
    public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Ausgangswert", BindingVar = "DigiStateIOut", BindingConnectionVar = "Out_OutConnection", InIndex = 0, IsIn = false, Label = "out" };
    /// <summary>
    /// Ausgang, negierter Zustand des Selbsthalterelais
    /// </summary>
    public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  Ausgangswert", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotOut_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "! out" };
    
   
    
    /// <summary>
    /// Konstruktor des Block. Für die Erzeugung nur durch umsrBlockFactory oder umsrDevice host_GetBlockById
    /// </summary>   
    public umsrBlock_Digitale_Grundfunktionen_RS(umsrDevice dev) : base(dev)
    {
      // Same start-up order as the OR block: defaults and connection arrays first.
      SetDefaults();
    }


    /// <summary>
    /// Same ExtCode handling as the OR block: InitByExtCode runs once inside SetDefaults and again
    /// after MetaInfo.ExtCode is set.
    /// </summary>
    public umsrBlock_Digitale_Grundfunktionen_RS(umsrDevice dev, byte id, int  ExtCode = 0) : base(dev)
    {
      Id = id;
      SetDefaults();
      MetaInfo.ExtCode = ExtCode;
      InitByExtCode();
    }

    /// <summary>
    /// Creates the latch from a stored byte record.
    /// </summary>
    public umsrBlock_Digitale_Grundfunktionen_RS(umsrDevice dev, byte id, byte[] ba) : base(dev)
    {
      Id = id;
      SetDefaults();
      // Record values are applied after the defaults, so they win.
      this.BlockInit(id, ba);    
      InitByExtCode();
    }

    /// <summary>
    /// Same reset as the OR block, with the latch's function code, texts and symbol; calling it
    /// clears DigiStateIn.
    /// </summary>
    public void SetDefaults()
    {
      // DataLength is the 8 state bytes from record offset 60; the set and reset connection
      // pairs follow them.
      DataLength = 8;
      // Übernimmt den Wert für BlockName und BlockLabel
      BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
      BlockName = "Digitale Grundfunktionen";
      BlockLabel = "d";
      BlockDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
      FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_RS;
      Name = "RS";
      Desc = "Selbsthalterelais \nDer Wert am Ausgang richtet sich nach den Zuständen an den Eingängen und dem bisherigen Zustand am Ausgang."; 
      Label = "RS";
      SymbolFile = "block_image/dgs_selbsthalterelais.png";
      ValueVataTyp = 0;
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
      // Rebuilds the two-in, two-out connection arrays before InitByExtCode runs.
      this.InitConnektionLists();
      InitByExtCode();
    }

    /// <summary>
    /// Reads 4 bytes from pos: the BlockId/ValSel pairs for set and then reset. There is no stored
    /// value field, unlike the OR block.
    /// </summary>
    public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
    {
      Set_Connection.BlockId = ba[pos++];
      Set_Connection.ValSel = ba[pos++];
      Reset_Connection.BlockId = ba[pos++];
      Reset_Connection.ValSel = ba[pos++];
    }

    /// <summary>
    /// No block-specific cyclic data: pos is not advanced and nothing changes.
    /// </summary>
    public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
    {
    }

    /// <summary>
    /// Writes the same 4 bytes in the same order that InitBlockDetails reads, so both methods must
    /// change together.
    /// </summary>
    public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
    {
      ba[pos++] = Set_Connection.BlockId;
      ba[pos++] = Set_Connection.ValSel;
      ba[pos++] = Reset_Connection.BlockId;
      ba[pos++] = Reset_Connection.ValSel;
    }


    /// <summary>
    /// Both inputs and both outputs are digital, so the numeric counts come out as 0 and the
    /// digital counts as 2 each.
    /// </summary>
    public void InitConnektionLists()
    {
      // in connections für listbox_InConnectionListbox
      var inclist = new List<umsrBlockConnection> 
      {
        this.Set_Connection,
        this.Reset_Connection
      };

      // out connections für listbox_OutConnectionListbox
      var outclist = new List<umsrBlockConnection>
      {
        this.Out_OutConnection,
        this.NotOut_Connection
      };

      // No internal variables, so the array is empty, not null.
      var inVarlist = new List<umsrInternVarDesc>
      {

      };

      // Zähle out connections für NumericOutConnectionCount DataType != dig_type
      this.NumericOutConnectionCount = outclist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
      // Zähle in connections für NumericInConnectionCout DataType != dig_type
      this.NumericInConnectionCout = inclist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
      // Zähle out connections für DigitalOutConnectionCount DataType == dig_type
      this.DigitalOutConnectionCount = outclist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
      // Zähle in connections für DigitalInConnectionCount DataType == dig_type
      this.DigitalInConnectionCount = inclist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();


      //set block reference
      foreach (umsrBlockConnection b in inclist)
      {         
        b.parentblock = this; // Referenz auf Parent setzen
      }
  
      //set block reference
      foreach (umsrBlockConnection b in outclist)
      {      
        b.parentblock = this;
      }


      // Map Array to connections
      this.InConnectionList = inclist.ToArray();
      this.OutConnectionList = outclist.ToArray();
      this.InternVariableList = inVarlist.ToArray();
    }

    /// <summary>
    /// Valsel 0 reads the set bit (bit 0) and valsel 1 the reset bit (bit 1) of DigiStateIn; any
    /// other valsel returns false and leaves val unchanged.
    /// </summary>
    public override bool GetInConValue(int valsel, ref bool val)
    {     
      switch (valsel)
      {
        case 0:
          val = (DigiStateIn & 0x0001) != 0;
          return true;
           
        case 1:
          val = (DigiStateIn & 0x0002) != 0;
          return true;
        default:
          return false;
      }  
    }     
    /// <summary>
    /// Integer form yields 0 or 1 for set and reset.
    /// </summary>
    public override bool GetInConValue(int valsel, ref int val)
    {
      
      switch (valsel)
      {
        case 0:
          val = (DigiStateIn & 0x0001) == 0 ? 0 : 1;
          return true;
        case 1:
          val = (DigiStateIn & 0x0002) == 0 ? 0 : 1;
          return true;
        default:
          return false;
      }
    }
    /// <summary>
    /// Float form yields 0 or 1.
    /// </summary>
    public override bool GetInConValue(int valsel, ref float val)
    {
      switch (valsel)
      {
        case 0:
          val = ((DigiStateIn & 0x0001) == 0 ? 0 : 1);
          return true;
        case 1:
          val = ((DigiStateIn & 0x0002) == 0 ? 0 : 1);
          return true;
        default:
          return false;
      }
    }
    /// <summary>
    /// Unknown valsels return 0, the same value as an inactive input.
    /// </summary>
    public override double GetInConValue(int valsel)
    {
      switch (valsel)
      {
        case 0:
          return ((DigiStateIn & 0x0001) == 0 ? 0 : 1);
        case 1:
          return ((DigiStateIn & 0x0002) == 0 ? 0 : 1);
        default:
          return 0;
      }
    }

    /// <summary>
    /// Output valsels are 0 and 0x10 (16), matching the output connections' InIndex.
    /// </summary>
    public override string GetOutLabel(int valsel)
    {
      switch (valsel)
      {
        case 0x0000: return "out";
        case 0x0010: return "!out";
      }
      return "";
    }

    /// <summary>
    /// Valsel 0 is set and 1 is reset; other values give an empty string.
    /// </summary>
    public override string GetInLabel(int valsel)
    {
      switch (valsel)
      {
        case 0x0000: return "set";
        case 0x0001: return "reset";
      }
      return "";
    }

    /// <summary>
    /// Only valsels 0 and 1 change DigiStateIn; any other value is ignored, since there is no
    /// default branch.
    /// </summary>
    public override void SetInConValue(int valsel, bool val)
    {
      switch (valsel)
      {
        case 0:
          if (val)
            DigiStateIn |= 0x0001;
          else
            DigiStateIn &= (0xFFFF - 0x0001);
          break;
        case 1:
          if (val)
            DigiStateIn |= 0x0002;
          else
            DigiStateIn &= (0xFFFF - 0x0002);
          break;
       }
    }

    /// <summary>
    /// A nonzero int sets the bit, and zero clears it.
    /// </summary>
    public override void SetInConValue(int valsel, int val)
    {
      switch (valsel)
      {
        case 0:
          if (val != 0)
            DigiStateIn |= 0x0001;
          else
            DigiStateIn &= (0xFFFF - 0x0001);
          break;
        case 1:
          if (val != 0)
            DigiStateIn |= 0x0002;
          else
            DigiStateIn &= (0xFFFF - 0x0002);
          break;
      }
    }

    /// <summary>
    /// A nonzero float sets the bit, and 0.0 clears it.
    /// </summary>
    public override void SetInConValue(int valsel, float val)
    {
      switch (valsel)
      {
        case 0:
          if (val != 0)
            DigiStateIn |= 0x0001;
          else
            DigiStateIn &= (0xFFFF - 0x0001);
          break;
        case 1:
          if (val != 0)
            DigiStateIn |= 0x0002;
          else
            DigiStateIn &= (0xFFFF - 0x0002);
          break;
      }
    }

    /// <summary>
    /// Same locking as the OR block. Valsels 0 and 1 both send the whole DigiStateIn word, so
    /// setting either input transmits the current state of both.
    /// </summary>
    public override void WriteInValaue(int valsel)
    {
      if (!Monitor.TryEnter(DataUpdateLock, 1000))
        return;
      try
      {
        Byte[] b = null;
        int memaddr = 0;
        switch (valsel)
        {
          case 0:
            b = BitConverter.GetBytes(DigiStateIn); ;
            memaddr = DigiStateInAddrOffset;
            break;
          case 1:
            b = BitConverter.GetBytes(DigiStateIn); ;
            memaddr = DigiStateInAddrOffset;
            break;
          default:
            break;
        }

        // Only valsels 0 and 1 produce data; any other valsel sends nothing.
        if (b != null)
        {
          Device.commands.umsr_BlockSetBlockConfig(Id * 200 + (uint)memaddr, (uint)b.Length, b);
        }
      }
      finally
      {
        Monitor.Exit(DataUpdateLock);
      }
    }

    // value aus block-DI-data
    public override bool GetConValue(int valsel, ref bool val)
    {
      switch (valsel)
      {
        // The latch state is read from bit 0 of DigiStateOut as it is stored; this class computes
        // no set/reset logic itself. Valsel 16 returns the inverse.
        case 0:
          val = (DigiStateOut & 0x0001) != 0;
          return true;
        case 16:
          val = (DigiStateOut & 0x0001) == 0;
          return true;
        default:
          return false;
      }
    }
    // value aus block-DI-data
    public override bool GetConValue(int valsel, ref int val)
    {
      // Integer form of the latch outputs; an unknown valsel returns false with val unchanged.
      switch (valsel)
      {
        case 0:
          val = (DigiStateOut & 0x0001) == 0 ? 0 : 1;
          return true;
        case 16:
          val = (DigiStateOut & 0x0001) != 0 ? 0 : 1;
          return true;
      }
      return false;
    }
    // value aus block-DI-data

    public override bool GetConValue(int valsel, ref float val)
    {
      // Float form: 1 or 0 for out, the complement for !out.
      switch (valsel)
      {
        case 0:
          val = (DigiStateOut & 0x0001) != 0 ? 1 : 0;
          return true;
        case 16:
          val = (DigiStateOut & 0x0001) != 0 ? 0 : 1;
          return true;
				default:
					return false;
			}
    }

    /// <summary>
    /// Both outputs are digital; any other valsel reports No.
    /// </summary>
    public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
    {
      switch (valsel)
      {
        case 0:
          return BlockConnectionDataTyp.dig_type;
        case 16:
          return BlockConnectionDataTyp.dig_type;
        default:
          return BlockConnectionDataTyp.No;
      }
    }
    /// <summary>
    /// Valsels 0, 1, 16 and 17 report digital; everything else reports No.
    /// </summary>
    public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
    {
      switch (valsel)
      {
        case 0:
          return BlockConnectionDataTyp.dig_type;
        case 16:
          return BlockConnectionDataTyp.dig_type;
        case 1:
          return BlockConnectionDataTyp.dig_type;
        case 17:
          return BlockConnectionDataTyp.dig_type;
        default:
          return BlockConnectionDataTyp.No;


      }
    }


  }
} //end namespace valleLia.Blocks
