/*
 * Models one device block that takes an integer input x1 and exposes sixteen bit outputs, each
 * with a negated twin, plus an integer output y. The class keeps local copies of x1 and y. It
 * loads them from a byte record (InitBlockDetails), refreshes them from live data
 * (BlockDataDetailsUpdate) and serialises them back (GetBlockDetails). Changed values are pushed
 * to the device at address Id * 200 plus a fixed offset. The bit outputs are not computed here:
 * every Bit and !Bit getter tests a mask against the inherited DigiStateOut word. A shared
 * selector scheme ties the members together: input 0 is x1, outputs 0..15 are bits, 16..31 their
 * negations and 33 is y, and the connection objects and every label, type and value switch must
 * use the same numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Subclass of umsrBlock that overrides its selector-based getters and setters. Every
    /// constructor runs SetDefaults, which builds the connection arrays, so a new instance always
    /// has its connections linked to itself before any getter is used.
    /// </summary>
    public class umsrBlock_Ganzzahl_Arithmetik_Bitposbin : umsrBlock
    {

        #region InValues
        /// <summary>
        /// Only input, selector 0, int type, bound to x1_var. Its BlockId and ValSel are one byte
        /// each and follow the two Int32 values in the detail record. InitBlockDetails reads them
        /// and GetBlockDetails writes them back in the same order.
        /// </summary>
        public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Bitposition 0 .. 31", BindingVar = "x1_var", BindingConnectionVar = nameof(X1_Connection), InIndex = 0, IsIn = true, Label = "x1", };

        #endregion
        #region OutValues

        /// <summary>
        /// Bit outputs use InIndex 0..15 as their selector, and selector N tests the mask with only
        /// bit N set: Bit0 is 0x1, Bit3 is 0x8, Bit15 is 0x8000. All of them share the BindingVar
        /// DigiStateIOut, because the getters read every bit from one state word rather than from
        /// separate values.
        /// </summary>
        public umsrBlockConnection Bit0_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", BindingVar = "DigiStateIOut", BindingConnectionVar = nameof(Bit0_OutConnection), InIndex = 0, IsIn = false, Label = "Bit0", };
        /// <summary>
        /// Each negated output sits at its bit's selector plus 16 (Bit0 at 0, !Bit0 at 16) and is
        /// flagged IsNot. The getters return the opposite of the same mask test, so a bit and its
        /// twin can never both be true.
        /// </summary>
        public umsrBlockConnection NotBit0_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotBit0_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "! Bit0", };

        public umsrBlockConnection Bit1_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", BindingVar = "DigiStateIOut", BindingConnectionVar = nameof(Bit1_OutConnection), InIndex = 1, IsIn = false, Label = "Bit1", };
        public umsrBlockConnection NotBit1_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotBit1_OutConnection", CanInSet = true, InIndex = 17, IsIn = false, Label = "! Bit1", };

        public umsrBlockConnection Bit2_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", BindingVar = "DigiStateIOut", BindingConnectionVar = nameof(Bit2_OutConnection), InIndex = 2, IsIn = false, Label = "Bit2", };
        public umsrBlockConnection NotBit2_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotBit2_OutConnection", CanInSet = true, InIndex = 18, IsIn = false, Label = "! Bit2", };

        /// <summary>
        /// Selector 3 tests mask 0x8; for DigiStateOut = 0x000C, Bit3 and Bit2 are set while Bit0
        /// and Bit1 are not.
        /// </summary>
        public umsrBlockConnection Bit3_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", BindingVar = "DigiStateIOut", BindingConnectionVar = nameof(Bit3_OutConnection), InIndex = 3, IsIn = false, Label = "Bit3", };
        public umsrBlockConnection NotBit3_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotBit3_OutConnection", CanInSet = true, InIndex = 19, IsIn = false, Label = "! Bit3", };

        public umsrBlockConnection Bit4_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", BindingVar = "DigiStateIOut", BindingConnectionVar = nameof(Bit4_OutConnection), InIndex = 4, IsIn = false, Label = "Bit4", };
        public umsrBlockConnection NotBit4_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotBit4_OutConnection", CanInSet = true, InIndex = 20, IsIn = false, Label = "! Bit4", };

        public umsrBlockConnection Bit5_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", BindingVar = "DigiStateIOut", BindingConnectionVar = nameof(Bit5_OutConnection), InIndex = 5, IsIn = false, Label = "Bit5", };
        public umsrBlockConnection NotBit5_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotBit5_OutConnection", CanInSet = true, InIndex = 21, IsIn = false, Label = "! Bit5", };

        public umsrBlockConnection Bit6_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", BindingVar = "DigiStateIOut", BindingConnectionVar = nameof(Bit6_OutConnection), InIndex = 6, IsIn = false, Label = "Bit6", };
        public umsrBlockConnection NotBit6_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotBit6_OutConnection", CanInSet = true, InIndex = 22, IsIn = false, Label = "! Bit6", };

        public umsrBlockConnection Bit7_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", BindingVar = "DigiStateIOut", BindingConnectionVar = nameof(Bit7_OutConnection), InIndex = 7, IsIn = false, Label = "Bit7", };
        public umsrBlockConnection NotBit7_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotBit7_OutConnection", CanInSet = true, InIndex = 23, IsIn = false, Label = "! Bit7", };

        /// <summary>
        /// Bit8 starts the upper byte of the 16-bit range, mask 0x100.
        /// </summary>
        public umsrBlockConnection Bit8_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", BindingVar = "DigiStateIOut", BindingConnectionVar = nameof(Bit8_OutConnection), InIndex = 8, IsIn = false, Label = "Bit8", };
        public umsrBlockConnection NotBit8_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotBit8_OutConnection", CanInSet = true, InIndex = 24, IsIn = false, Label = "! Bit8", };

        public umsrBlockConnection Bit9_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", BindingVar = "DigiStateIOut", BindingConnectionVar = nameof(Bit9_OutConnection), InIndex = 9, IsIn = false, Label = "Bit9", };
        public umsrBlockConnection NotBit9_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotBit9_OutConnection", CanInSet = true, InIndex = 25, IsIn = false, Label = "! Bit9", };

        public umsrBlockConnection Bit10_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", BindingVar = "DigiStateIOut", BindingConnectionVar = nameof(Bit10_OutConnection), InIndex = 10, IsIn = false, Label = "Bit10", };
        public umsrBlockConnection NotBit10_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotBit10_OutConnection", CanInSet = true, InIndex = 26, IsIn = false, Label = "! Bit10", };

        public umsrBlockConnection Bit11_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", BindingVar = "DigiStateIOut", BindingConnectionVar = nameof(Bit11_OutConnection), InIndex = 11, IsIn = false, Label = "Bit11", };
        public umsrBlockConnection NotBit11_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotBit11_OutConnection", CanInSet = true, InIndex = 27, IsIn = false, Label = "! Bit11", };

        /// <summary>
        /// Bit12 tests 0x1000; for DigiStateOut = 0x1001, only Bit12 and Bit0 report true.
        /// </summary>
        public umsrBlockConnection Bit12_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", BindingVar = "DigiStateIOut", BindingConnectionVar = nameof(Bit12_OutConnection), InIndex = 12, IsIn = false, Label = "Bit12", };
        public umsrBlockConnection NotBit12_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotBit12_OutConnection", CanInSet = true, InIndex = 28, IsIn = false, Label = "! Bit12", };

        public umsrBlockConnection Bit13_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", BindingVar = "DigiStateIOut", BindingConnectionVar = nameof(Bit13_OutConnection), InIndex = 13, IsIn = false, Label = "Bit13", };
        public umsrBlockConnection NotBit13_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotBit13_OutConnection", CanInSet = true, InIndex = 29, IsIn = false, Label = "! Bit13", };

        public umsrBlockConnection Bit14_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", BindingVar = "DigiStateIOut", BindingConnectionVar = nameof(Bit14_OutConnection), InIndex = 14, IsIn = false, Label = "Bit14", };
        public umsrBlockConnection NotBit14_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotBit14_OutConnection", CanInSet = true, InIndex = 30, IsIn = false, Label = "! Bit14", };

        /// <summary>
        /// Bit15 is the highest bit exposed. Bits of DigiStateOut above 0x8000 are never tested by
        /// this block.
        /// </summary>
        public umsrBlockConnection Bit15_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", BindingVar = "DigiStateIOut", BindingConnectionVar = nameof(Bit15_OutConnection), InIndex = 15, IsIn = false, Label = "Bit15", };
        /// <summary>
        /// !Bit15 at selector 31 is the highest digital selector. Selector 32 has no connection,
        /// and every switch in the class falls to its default for it.
        /// </summary>
        public umsrBlockConnection NotBit15_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotBit15_OutConnection", CanInSet = true, InIndex = 31, IsIn = false, Label = "! Bit15", };

        /// <summary>
        /// y is the only numeric output, typed intBin_type and placed at selector 33, so selector
        /// 32 stays unused. Its value is y_var, which comes from the byte record; this class does
        /// not compute it.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.intBin_type, DefaultValue = "0", BindingConnectionVar = nameof(Y_OutConnection), Desc = "Wert", BindingVar = "y_var", InIndex = 33, IsIn = false, Label = "y" };

        #endregion
        #region InternVariables
        #endregion
        #region Private Values
        /// <summary>
        /// Local copy of input x1. Only the x1_var setter sends changes to the device. The Init and
        /// Update methods assign this field directly, so loading or refreshing from a record never
        /// triggers a device write.
        /// </summary>
        private int _x1_var;  
 
        /// <summary>
        /// Local copy of output y. BlockDataDetailsUpdate refreshes it from live data and raises
        /// PropertyChanged only when it changes.
        /// </summary>
        private int _y_var; 
 

        #endregion
        #region Valuebytepositions
        /// <summary>
        /// WriteInValaue reads this offset, but the x1_var setter uses the literal 68. Moving x1
        /// therefore means changing both places, or the two write paths will target different
        /// addresses.
        /// </summary>
        public int x1_var_memaddr = 68;  //(offset: 68, laenge: 4)

        /// <summary>
        /// The y_var setter writes at the literal 72, which equals this value. For Id 2 the address
        /// is 2 * 200 + 72 = 472.
        /// </summary>
        public int y_var_memaddr = 72;  //(offset: 72, laenge: 4)

        #endregion
        #region StandardFunctions
        /// <summary>
        /// Builds a block with default settings only. Id is not assigned here, and no record or
        /// ExtCode is applied beyond what SetDefaults does.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Bitposbin(umsrDevice dev):base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// Id is set before SetDefaults. SetDefaults already calls InitByExtCode once, with
        /// whatever ExtCode MetaInfo held at that point. The call at the end runs it again after
        /// MetaInfo.ExtCode has been set to the passed value. ExtCode defaults to 0.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Bitposbin(umsrDevice dev,byte id, int ExtCode = 0):base(dev)
        {
            Id = id;
            SetDefaults();
            // Must come after SetDefaults. SetDefaults does not reset MetaInfo.ExtCode, but the
            // order keeps the following InitByExtCode call working with the caller's code.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Builds a block from a stored byte record. Defaults are set first, then the base class
        /// BlockInit applies the record, then InitByExtCode runs once more after the record has
        /// been applied.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Bitposbin(umsrDevice dev, byte id, byte[] ba):base(dev)
        {
            Id = id;
            SetDefaults();
            // BlockInit runs after SetDefaults, so values it assigns are not overwritten by the
            // defaults.
            BlockInit(id, ba);
            InitByExtCode();
        }
        /// <summary>
        /// Resets the type identity, texts and MetaInfo fields to this block's fixed values and
        /// rebuilds the connection arrays. It does not touch _x1_var or _y_var, so calling it on a
        /// live block keeps the current values.
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the two Int32
            // values (bytes 60..75). The connection bytes follow it.
            DataLength = 16;
            // BlockCode selects the integer arithmetic family. FunctionCode below selects the bit
            // position function inside it, so the two must be changed together.
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;  // Ganzzahl Arithmetik
            BlockName = "Ganzzahl Arithmetik";
            BlockLabel = "N";
            BlockDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_BITPOSBIN;  //BitPosBin
            Name = "BitPosBin";
            // User-facing help text. It says bit counting starts at 0 from the right, which
            // matches the getters: selector 0 tests the lowest mask, 0x1.
            Desc = "Setze das Bit entsprechend dem Eingangswert. \nNur sinnvoll für Zahlenwerte 0 .. 16.\n0 entspricht dem ersten Bit von rechts.";
            Label = "BpBin";
            SymbolFile = "block_image2/pitpos.png";
            ValueVataTyp = 0;
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;
            Param = 0;
            // Rebuilds InConnectionList and OutConnectionList and sets parentblock on each
            // connection. Anything that reads those arrays depends on this having run.
            InitConnektionLists();
            // Runs with the current MetaInfo.ExtCode. The constructors that take an ExtCode or a
            // record call it again afterwards.
            InitByExtCode();
        }
        /// <summary>
        /// Reads this block's detail section from ba starting at pos and advances pos by 10.
        /// Starting at p, x1 is read from p..p+3 and y from p+4..p+7, both Int32 in the machine
        /// byte order used by BitConverter. The source BlockId is at p+8, ValSel at p+9, and pos
        /// ends at p+10. The fields are assigned directly, so no PropertyChanged event and no
        /// device write occur. The order and sizes must match GetBlockDetails, or every later field
        /// in the record is misread. A record too short for these reads throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
           _x1_var = BitConverter.ToInt32(ba, pos);
            pos += 4;   //Int32 4
           _y_var = BitConverter.ToInt32(ba, pos);
            pos += 4;   //Int32 4
           // Stored on the X1 connection object rather than in a field of this class.
           X1_Connection.BlockId = ba[pos];
            pos += 1;  //Wert-Zuweisung
           X1_Connection.ValSel = ba[pos];
            pos += 1;   //Wert-Zuweisung

        }       

     
     
        /// <summary>
        /// Applies a live data snapshot. It reads x1, then y, as Int32 from pos and advances pos by
        /// 8. Unlike InitBlockDetails it does not read the two connection bytes. A value that
        /// matches the stored copy is skipped quietly; a different value is stored and announced.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int lb = 0;
            lb = BitConverter.ToInt32(ba, pos);
            pos += 4;  //int32
            // Comparing first keeps repeated polls quiet: if x1 is 5 in both snapshots no event
            // fires, and a change from 5 to 6 fires exactly one event for x1_var.
            if (_x1_var != lb)
            {
                _x1_var = lb;
                // The field is assigned before the event, so handlers that read x1_var already see
                // the new value.
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(x1_var)));

            }
            // lb is reused for the second read; y starts 4 bytes after x1.
            lb = BitConverter.ToInt32(ba, pos);
            pos += 4;  //int32
            if (_y_var != lb)
            {
                _y_var = lb;
                // This event is raised only for y; no other property is announced as a result.
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(y_var)));

            }
        }
        /// <summary>
        /// Writes the same 10-byte layout that InitBlockDetails reads, at pos, and advances pos by
        /// 10. The values come from the x1_var and y_var getters, which return the fields
        /// unchanged. ba needs room for pos + 10 bytes; Buffer.BlockCopy and the index writes throw
        /// if it is shorter.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
           byte[] lb = null;
            // BitConverter.GetBytes yields 4 bytes in machine order, the same order
            // BitConverter.ToInt32 expects on the read side.
            lb = BitConverter.GetBytes(x1_var);
            System.Buffer.BlockCopy(lb,0,ba, pos, lb.Length);
            pos += 4;  //Int32 4
            
            lb = BitConverter.GetBytes(y_var);
            System.Buffer.BlockCopy(lb,0,ba, pos, lb.Length);
            pos += 4;  //Int32 4
            
            // The connection bytes are written after both values, mirroring the read order.
            ba[pos] = X1_Connection.BlockId;
            pos += 1; //Wert-Zuweisung=
            ba[pos] = X1_Connection.ValSel;
            pos += 1; //Wert-Zuweisung=

        }
      
  

        #endregion
        #region Properties
        

        /// <summary>
        /// Public view of x1. Setting a different value first sends its 4 bytes to the device at Id
        /// * 200 + 68 (Id 3 gives 668), then stores the value and raises PropertyChanged. An equal
        /// value returns at once, with no write and no event. Without a Device or command channel,
        /// only the local value and the event change.
        /// </summary>
        public int x1_var
        {
            get  
            { 
                return _x1_var;                  
                
            }
            set
            {
                if(_x1_var == value)  // Wert hat sich nicht geändet 
                {
                    return; 
                }
        
                    // The device write comes before the field update. If umsr_BlockSetBlockConfig
                    // throws, the local value keeps its old content and no event fires.
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68, 4, BitConverter.GetBytes(value));
        
                // The field is stored even when no device was available, so the UI reflects the
                // value locally.
                _x1_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(x1_var)));

            }
        }

        /// <summary>
        /// Follows the same pattern as x1_var, at offset 72: Id 3 writes at 672. Equal values are
        /// ignored.
        /// </summary>
        public int y_var
        {
            get  
            { 
                return _y_var;                  
                
            }
            set
            {
                if(_y_var == value)  // Wert hat sich nicht geändet 
                {
                    return; 
                }
        
                    // Same guard as x1_var: without Device or commands the new y is kept locally
                    // but never sent.
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72, 4, BitConverter.GetBytes(value));
        
                _y_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(y_var)));

            }
        }


        #endregion
        #region InitConList
        /// <summary>
        /// Builds new input and output arrays on each call, replacing any earlier ones. Outputs are
        /// ordered Bit0, !Bit0, Bit1, !Bit1 … Bit15, !Bit15, y, so array position is not the
        /// selector. For example, !Bit0 is at position 1 but selector 16, and y is at position 32
        /// but selector 33.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> isl = new List<umsrBlockConnection>();
            List<umsrBlockConnection> osl = new List<umsrBlockConnection>();
            // No internal variables are added, so InternVariableList ends up as a zero-length
            // array, not null.
            List<umsrInternVarDesc> vsl = new List<umsrInternVarDesc>();

            // Eingänge
           isl.Add(X1_Connection); //Eingang: Idx=0
            // Ausgänge
           osl.Add(Bit0_OutConnection); //Ausgang: Idx=0 
           osl.Add(NotBit0_Connection);  
           osl.Add(Bit1_OutConnection); //Ausgang: Idx=1 
           osl.Add(NotBit1_Connection);  
           osl.Add(Bit2_OutConnection); //Ausgang: Idx=2 
           osl.Add(NotBit2_Connection);  
           osl.Add(Bit3_OutConnection); //Ausgang: Idx=3 
           osl.Add(NotBit3_Connection);  
           osl.Add(Bit4_OutConnection); //Ausgang: Idx=4 
           osl.Add(NotBit4_Connection);  
           osl.Add(Bit5_OutConnection); //Ausgang: Idx=5 
           osl.Add(NotBit5_Connection);  
           osl.Add(Bit6_OutConnection); //Ausgang: Idx=6 
           osl.Add(NotBit6_Connection);  
           osl.Add(Bit7_OutConnection); //Ausgang: Idx=7 
           osl.Add(NotBit7_Connection);  
           osl.Add(Bit8_OutConnection); //Ausgang: Idx=8 
           osl.Add(NotBit8_Connection);  
           osl.Add(Bit9_OutConnection); //Ausgang: Idx=9 
           osl.Add(NotBit9_Connection);  
           osl.Add(Bit10_OutConnection); //Ausgang: Idx=10 
           osl.Add(NotBit10_Connection);  
           osl.Add(Bit11_OutConnection); //Ausgang: Idx=11 
           osl.Add(NotBit11_Connection);  
           osl.Add(Bit12_OutConnection); //Ausgang: Idx=12 
           osl.Add(NotBit12_Connection);  
           osl.Add(Bit13_OutConnection); //Ausgang: Idx=13 
           osl.Add(NotBit13_Connection);  
           osl.Add(Bit14_OutConnection); //Ausgang: Idx=14 
           osl.Add(NotBit14_Connection);  
           osl.Add(Bit15_OutConnection); //Ausgang: Idx=15 
           osl.Add(NotBit15_Connection);  
           osl.Add(Y_OutConnection); //Ausgang: Idx=33 



            // The counts are derived from DataType, so adding a connection to either list keeps
            // them right. With the current lists this gives one numeric output (y), one numeric
            // input (x1), 32 digital outputs and 0 digital inputs.
            NumericOutConnectionCount = osl.Where(b=> b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = isl.Where(b=> b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = osl.Where(b=> b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount =  isl.Where(b=> b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Links each connection back to this instance. Connections created by the property
            // initialisers have no parent until this runs.
            foreach (umsrBlockConnection cb in isl) cb.parentblock = this;
            foreach (umsrBlockConnection cb in osl) cb.parentblock = this;

            // Arrays are copied from the lists, so later changes to isl or osl would not show up
            // in these arrays.
            InConnectionList = isl.ToArray();
            OutConnectionList = osl.ToArray();

            InternVariableList  = vsl.ToArray();
        }
        #endregion

        #region Getter/Setter InConnections
        /// <summary>
        /// Reads the local copy of x1 as a bool: any nonzero value is true, for example 4 gives
        /// true and -1 gives true, and only 0 gives false. For any selector but 0 it returns false
        /// and leaves val as the caller passed it.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val) {
            switch (valsel)
            {
                case 0:
                    val = x1_var != 0;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns x1 unchanged for selector 0; for other selectors it returns false and leaves val
        /// untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val) {
           
            switch (valsel)
            {
                case 0:
                    val = x1_var;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The int to float conversion is exact for magnitudes up to 16,777,216 (2^24). Beyond
        /// that, the nearest representable float is returned, so 16,777,217 reads back as
        /// 16,777,216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val) {
           
            switch (valsel)
            {
                case 0:
                    val = x1_var;
                    return true;
            }
            return false;
        }
     
        /// <summary>
        /// Unlike the ref overloads, this one gives no success flag. An unknown selector returns 0,
        /// the same as a real x1 of 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return x1_var;
            }
            return 0;
        }
        #endregion
        #region GetOutLabel
        /// <summary>
        /// Maps output selectors to short labels. These labels are written with no space after "!",
        /// while the Label on the connection objects has one. Selector 32 and any other unlisted
        /// value give an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch(valsel) {
                case 0: 
                    return "Bit0";  //"Bit0"           
                case 16: 
                    return "!Bit0";  //"!Bit0"                    
                case 1: 
                    return "Bit1";  //"Bit1"           
                case 17: 
                    return "!Bit1";  //"!Bit1"                    
                case 2: 
                    return "Bit2";  //"Bit2"           
                case 18: 
                    return "!Bit2";  //"!Bit2"                    
                case 3: 
                    return "Bit3";  //"Bit3"           
                case 19: 
                    return "!Bit3";  //"!Bit3"                    
                case 4: 
                    return "Bit4";  //"Bit4"           
                case 20: 
                    return "!Bit4";  //"!Bit4"                    
                case 5: 
                    return "Bit5";  //"Bit5"           
                case 21: 
                    return "!Bit5";  //"!Bit5"                    
                case 6: 
                    return "Bit6";  //"Bit6"           
                case 22: 
                    return "!Bit6";  //"!Bit6"                    
                case 7: 
                    return "Bit7";  //"Bit7"           
                case 23: 
                    return "!Bit7";  //"!Bit7"                    
                case 8: 
                    return "Bit8";  //"Bit8"           
                case 24: 
                    return "!Bit8";  //"!Bit8"                    
                case 9: 
                    return "Bit9";  //"Bit9"           
                case 25: 
                    return "!Bit9";  //"!Bit9"                    
                case 10: 
                    return "Bit10";  //"Bit10"           
                case 26: 
                    return "!Bit10";  //"!Bit10"                    
                case 11: 
                    return "Bit11";  //"Bit11"           
                case 27: 
                    return "!Bit11";  //"!Bit11"                    
                case 12: 
                    return "Bit12";  //"Bit12"           
                case 28: 
                    return "!Bit12";  //"!Bit12"                    
                case 13: 
                    return "Bit13";  //"Bit13"           
                case 29: 
                    return "!Bit13";  //"!Bit13"                    
                case 14: 
                    return "Bit14";  //"Bit14"           
                case 30: 
                    return "!Bit14";  //"!Bit14"                    
                case 15: 
                    return "Bit15";  //"Bit15"           
                case 31: 
                    return "!Bit15";  //"!Bit15"                    
                case 33: {
                    return "y";  //"y"           
                }
            }
            return "";
        }
        #endregion 
        #region GetInLabel
        /// <summary>
        /// Only selector 0 has a label. Every other value gives an empty string.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch(valsel) {
                case 0: {
                    return "x1";  //"x1"           
                }            
            }
            return "";
        }
        #endregion 

        #region Setter
        /// <summary>
        /// Stores true as 1 and false as 0 through the x1_var setter, so a real change is also sent
        /// to the device. Unknown selectors are ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val) {
 
            switch (valsel)
            {
                case 0:
                    x1_var = (val ? 1 : 0) ;
                    break;
            }
        }
        /// <summary>
        /// Goes through the x1_var setter: an equal value does nothing, and a new value is written
        /// to the device and announced.
        /// </summary>
        public override void SetInConValue(int valsel, int val) {
            switch (valsel)
            {
                case 0:
                    x1_var =  val ;
                    break;
            }
        }
        /// <summary>
        /// The cast truncates toward zero: 3.9 becomes 3 and -3.9 becomes -3. NaN, infinity, and
        /// values outside the int range give an unspecified result under C#'s default unchecked
        /// conversion.
        /// </summary>
        public override void SetInConValue(int valsel, float val) {
            switch (valsel)
            {
                case 0:
                    x1_var =  (int)val ;
                    break;
            }
        }
     
   
        #endregion 
        #region WriteValues
        /// <summary>
        /// Sends the current x1 to the device at Id * 200 + x1_var_memaddr (Id 3 gives 668) while
        /// holding the static DataUpdateLock shared by all umsrBlock instances. If the lock is not
        /// free within 1000 ms, the method returns without writing and without signalling it.
        /// Selectors other than 0 write nothing. Unlike the property setters, it does not check
        /// Device or commands for null.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // The return sits before the try block. If it were inside, the finally block would
            // call Monitor.Exit on a lock this thread never took, which throws
            // SynchronizationLockException.
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                return;
            }
            try
            {
            byte[] lba = null;
            int l_addr = 0;
            switch(valsel) {
                case 0: 
                    // The 4 bytes are taken from the local copy, so the value sent is whatever
                    // x1_var holds at the moment of the call.
                    lba = BitConverter.GetBytes(x1_var);
                    l_addr = x1_var_memaddr;
                    break;
 
                default:
                    // Leaving lba null is what skips the device call below.
                    lba = null;  
                    break; 
            }
            if(lba != null)
                Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)l_addr, (uint)lba.Length, lba);
        }
        finally
        {
            // Runs on every path after the lock was taken, including when the device call throws,
            // so other blocks are not blocked.
            System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
        }
        }
        #endregion
        #region Getter
        /// <summary>
        /// Answers digital outputs from the inherited DigiStateOut word. Selector N (0..15) is bit
        /// N, and selector N + 16 is its inverse. For DigiStateOut = 0x0005: Bit0 is true, Bit1
        /// false, Bit2 true, !Bit0 false and !Bit1 true. Unknown selectors return false without
        /// touching val.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val) {
            switch(valsel) {
                case 0: 
                    val = (DigiStateOut & 0x1) != 0;  //"Bit0]"
                    return true;                   
               case 16: 
                    val = (DigiStateOut & 0x1) == 0;  //"!Bit0]"
                    return true;                   
                case 1: 
                    val = (DigiStateOut & 0x2) != 0;  //"Bit1]"
                    return true;                   
               case 17: 
                    val = (DigiStateOut & 0x2) == 0;  //"!Bit1]"
                    return true;                   
                case 2: 
                    val = (DigiStateOut & 0x4) != 0;  //"Bit2]"
                    return true;                   
               case 18: 
                    val = (DigiStateOut & 0x4) == 0;  //"!Bit2]"
                    return true;                   
                case 3: 
                    val = (DigiStateOut & 0x8) != 0;  //"Bit3]"
                    return true;                   
               case 19: 
                    val = (DigiStateOut & 0x8) == 0;  //"!Bit3]"
                    return true;                   
                case 4: 
                    val = (DigiStateOut & 0x10) != 0;  //"Bit4]"
                    return true;                   
               case 20: 
                    val = (DigiStateOut & 0x10) == 0;  //"!Bit4]"
                    return true;                   
                case 5: 
                    val = (DigiStateOut & 0x20) != 0;  //"Bit5]"
                    return true;                   
               case 21: 
                    val = (DigiStateOut & 0x20) == 0;  //"!Bit5]"
                    return true;                   
                case 6: 
                    val = (DigiStateOut & 0x40) != 0;  //"Bit6]"
                    return true;                   
               case 22: 
                    val = (DigiStateOut & 0x40) == 0;  //"!Bit6]"
                    return true;                   
                case 7: 
                    val = (DigiStateOut & 0x80) != 0;  //"Bit7]"
                    return true;                   
               case 23: 
                    val = (DigiStateOut & 0x80) == 0;  //"!Bit7]"
                    return true;                   
                case 8: 
                    val = (DigiStateOut & 0x100) != 0;  //"Bit8]"
                    return true;                   
               case 24: 
                    val = (DigiStateOut & 0x100) == 0;  //"!Bit8]"
                    return true;                   
                case 9: 
                    val = (DigiStateOut & 0x200) != 0;  //"Bit9]"
                    return true;                   
               case 25: 
                    val = (DigiStateOut & 0x200) == 0;  //"!Bit9]"
                    return true;                   
                case 10: 
                    val = (DigiStateOut & 0x400) != 0;  //"Bit10]"
                    return true;                   
               case 26: 
                    val = (DigiStateOut & 0x400) == 0;  //"!Bit10]"
                    return true;                   
                case 11: 
                    val = (DigiStateOut & 0x800) != 0;  //"Bit11]"
                    return true;                   
               case 27: 
                    val = (DigiStateOut & 0x800) == 0;  //"!Bit11]"
                    return true;                   
                case 12: 
                    val = (DigiStateOut & 0x1000) != 0;  //"Bit12]"
                    return true;                   
               case 28: 
                    val = (DigiStateOut & 0x1000) == 0;  //"!Bit12]"
                    return true;                   
                case 13: 
                    val = (DigiStateOut & 0x2000) != 0;  //"Bit13]"
                    return true;                   
               case 29: 
                    val = (DigiStateOut & 0x2000) == 0;  //"!Bit13]"
                    return true;                   
                case 14: 
                    val = (DigiStateOut & 0x4000) != 0;  //"Bit14]"
                    return true;                   
               case 30: 
                    val = (DigiStateOut & 0x4000) == 0;  //"!Bit14]"
                    return true;                   
                case 15: 
                    val = (DigiStateOut & 0x8000) != 0;  //"Bit15]"
                    return true;                   
               case 31: 
                    val = (DigiStateOut & 0x8000) == 0;  //"!Bit15]"
                    return true;                   
                // y read as a bool: 0 gives false, and any other value, negative included, gives
                // true.
                case 33: 
                    val = y_var != 0;  //"y]"
                    return true; 
            }
            return false;           
       }
       /// <summary>
       /// Uses the same mapping as the bool overload but yields 0 or 1. The negated cases swap the
       /// ternary operands instead of negating the result. For DigiStateOut = 0x0400: Bit10 gives
       /// 1, !Bit10 gives 0, and Bit9 gives 0.
       /// </summary>
       public override bool GetConValue(int valsel, ref int val) {
            switch(valsel) {
                case 0: 
                    val = (DigiStateOut & 0x1) == 0 ? 0 : 1;  //"Bit0]"
                    return true;                   
               case 16: 
                    val = (DigiStateOut & 0x1) != 0 ? 0 : 1;  //"!Bit0]"
                    return true;                   
                case 1: 
                    val = (DigiStateOut & 0x2) == 0 ? 0 : 1;  //"Bit1]"
                    return true;                   
               case 17: 
                    val = (DigiStateOut & 0x2) != 0 ? 0 : 1;  //"!Bit1]"
                    return true;                   
                case 2: 
                    val = (DigiStateOut & 0x4) == 0 ? 0 : 1;  //"Bit2]"
                    return true;                   
               case 18: 
                    val = (DigiStateOut & 0x4) != 0 ? 0 : 1;  //"!Bit2]"
                    return true;                   
                case 3: 
                    val = (DigiStateOut & 0x8) == 0 ? 0 : 1;  //"Bit3]"
                    return true;                   
               case 19: 
                    val = (DigiStateOut & 0x8) != 0 ? 0 : 1;  //"!Bit3]"
                    return true;                   
                case 4: 
                    val = (DigiStateOut & 0x10) == 0 ? 0 : 1;  //"Bit4]"
                    return true;                   
               case 20: 
                    val = (DigiStateOut & 0x10) != 0 ? 0 : 1;  //"!Bit4]"
                    return true;                   
                case 5: 
                    val = (DigiStateOut & 0x20) == 0 ? 0 : 1;  //"Bit5]"
                    return true;                   
               case 21: 
                    val = (DigiStateOut & 0x20) != 0 ? 0 : 1;  //"!Bit5]"
                    return true;                   
                case 6: 
                    val = (DigiStateOut & 0x40) == 0 ? 0 : 1;  //"Bit6]"
                    return true;                   
               case 22: 
                    val = (DigiStateOut & 0x40) != 0 ? 0 : 1;  //"!Bit6]"
                    return true;                   
                case 7: 
                    val = (DigiStateOut & 0x80) == 0 ? 0 : 1;  //"Bit7]"
                    return true;                   
               case 23: 
                    val = (DigiStateOut & 0x80) != 0 ? 0 : 1;  //"!Bit7]"
                    return true;                   
                case 8: 
                    val = (DigiStateOut & 0x100) == 0 ? 0 : 1;  //"Bit8]"
                    return true;                   
               case 24: 
                    val = (DigiStateOut & 0x100) != 0 ? 0 : 1;  //"!Bit8]"
                    return true;                   
                case 9: 
                    val = (DigiStateOut & 0x200) == 0 ? 0 : 1;  //"Bit9]"
                    return true;                   
               case 25: 
                    val = (DigiStateOut & 0x200) != 0 ? 0 : 1;  //"!Bit9]"
                    return true;                   
                case 10: 
                    val = (DigiStateOut & 0x400) == 0 ? 0 : 1;  //"Bit10]"
                    return true;                   
               case 26: 
                    val = (DigiStateOut & 0x400) != 0 ? 0 : 1;  //"!Bit10]"
                    return true;                   
                case 11: 
                    val = (DigiStateOut & 0x800) == 0 ? 0 : 1;  //"Bit11]"
                    return true;                   
               case 27: 
                    val = (DigiStateOut & 0x800) != 0 ? 0 : 1;  //"!Bit11]"
                    return true;                   
                case 12: 
                    val = (DigiStateOut & 0x1000) == 0 ? 0 : 1;  //"Bit12]"
                    return true;                   
               case 28: 
                    val = (DigiStateOut & 0x1000) != 0 ? 0 : 1;  //"!Bit12]"
                    return true;                   
                case 13: 
                    val = (DigiStateOut & 0x2000) == 0 ? 0 : 1;  //"Bit13]"
                    return true;                   
               case 29: 
                    val = (DigiStateOut & 0x2000) != 0 ? 0 : 1;  //"!Bit13]"
                    return true;                   
                case 14: 
                    val = (DigiStateOut & 0x4000) == 0 ? 0 : 1;  //"Bit14]"
                    return true;                   
               case 30: 
                    val = (DigiStateOut & 0x4000) != 0 ? 0 : 1;  //"!Bit14]"
                    return true;                   
                case 15: 
                    val = (DigiStateOut & 0x8000) == 0 ? 0 : 1;  //"Bit15]"
                    return true;                   
               case 31: 
                    val = (DigiStateOut & 0x8000) != 0 ? 0 : 1;  //"!Bit15]"
                    return true;                   
                case 33: 
                    // Returns y unchanged, so this is the only digital-or-numeric output that can
                    // give a value other than 0 or 1.
                    val = y_var;  //"y]"
                    return true; 
            }
            return false;           
       }
       /// <summary>
       /// Float version of the int getter. Bits give exactly 0 or 1. y is converted to float and is
       /// rounded only when its magnitude exceeds 2^24.
       /// </summary>
       public override bool GetConValue(int valsel, ref float val) {
            switch(valsel) {
                case 0: 
                    val = (DigiStateOut & 0x1) == 0 ? 0 : 1;  //"Bit0]"
                    return true;                   
               case 16: 
                    val = (DigiStateOut & 0x1) != 0 ? 0 : 1;  //"!Bit0]"
                    return true;                   
                case 1: 
                    val = (DigiStateOut & 0x2) == 0 ? 0 : 1;  //"Bit1]"
                    return true;                   
               case 17: 
                    val = (DigiStateOut & 0x2) != 0 ? 0 : 1;  //"!Bit1]"
                    return true;                   
                case 2: 
                    val = (DigiStateOut & 0x4) == 0 ? 0 : 1;  //"Bit2]"
                    return true;                   
               case 18: 
                    val = (DigiStateOut & 0x4) != 0 ? 0 : 1;  //"!Bit2]"
                    return true;                   
                case 3: 
                    val = (DigiStateOut & 0x8) == 0 ? 0 : 1;  //"Bit3]"
                    return true;                   
               case 19: 
                    val = (DigiStateOut & 0x8) != 0 ? 0 : 1;  //"!Bit3]"
                    return true;                   
                case 4: 
                    val = (DigiStateOut & 0x10) == 0 ? 0 : 1;  //"Bit4]"
                    return true;                   
               case 20: 
                    val = (DigiStateOut & 0x10) != 0 ? 0 : 1;  //"!Bit4]"
                    return true;                   
                case 5: 
                    val = (DigiStateOut & 0x20) == 0 ? 0 : 1;  //"Bit5]"
                    return true;                   
               case 21: 
                    val = (DigiStateOut & 0x20) != 0 ? 0 : 1;  //"!Bit5]"
                    return true;                   
                case 6: 
                    val = (DigiStateOut & 0x40) == 0 ? 0 : 1;  //"Bit6]"
                    return true;                   
               case 22: 
                    val = (DigiStateOut & 0x40) != 0 ? 0 : 1;  //"!Bit6]"
                    return true;                   
                case 7: 
                    val = (DigiStateOut & 0x80) == 0 ? 0 : 1;  //"Bit7]"
                    return true;                   
               case 23: 
                    val = (DigiStateOut & 0x80) != 0 ? 0 : 1;  //"!Bit7]"
                    return true;                   
                case 8: 
                    val = (DigiStateOut & 0x100) == 0 ? 0 : 1;  //"Bit8]"
                    return true;                   
               case 24: 
                    val = (DigiStateOut & 0x100) != 0 ? 0 : 1;  //"!Bit8]"
                    return true;                   
                case 9: 
                    val = (DigiStateOut & 0x200) == 0 ? 0 : 1;  //"Bit9]"
                    return true;                   
               case 25: 
                    val = (DigiStateOut & 0x200) != 0 ? 0 : 1;  //"!Bit9]"
                    return true;                   
                case 10: 
                    val = (DigiStateOut & 0x400) == 0 ? 0 : 1;  //"Bit10]"
                    return true;                   
               case 26: 
                    val = (DigiStateOut & 0x400) != 0 ? 0 : 1;  //"!Bit10]"
                    return true;                   
                case 11: 
                    val = (DigiStateOut & 0x800) == 0 ? 0 : 1;  //"Bit11]"
                    return true;                   
               case 27: 
                    val = (DigiStateOut & 0x800) != 0 ? 0 : 1;  //"!Bit11]"
                    return true;                   
                case 12: 
                    val = (DigiStateOut & 0x1000) == 0 ? 0 : 1;  //"Bit12]"
                    return true;                   
               case 28: 
                    val = (DigiStateOut & 0x1000) != 0 ? 0 : 1;  //"!Bit12]"
                    return true;                   
                case 13: 
                    val = (DigiStateOut & 0x2000) == 0 ? 0 : 1;  //"Bit13]"
                    return true;                   
               case 29: 
                    val = (DigiStateOut & 0x2000) != 0 ? 0 : 1;  //"!Bit13]"
                    return true;                   
                case 14: 
                    val = (DigiStateOut & 0x4000) == 0 ? 0 : 1;  //"Bit14]"
                    return true;                   
               case 30: 
                    val = (DigiStateOut & 0x4000) != 0 ? 0 : 1;  //"!Bit14]"
                    return true;                   
                case 15: 
                    val = (DigiStateOut & 0x8000) == 0 ? 0 : 1;  //"Bit15]"
                    return true;                   
               case 31: 
                    val = (DigiStateOut & 0x8000) != 0 ? 0 : 1;  //"!Bit15]"
                    return true;                   
                case 33: 
                    // The same rounding as x1 applies here: for example, y = 16,777,217 is
                    // returned as 16,777,216.
                    val = y_var;  //"y]"
                    return true; 
            }
            return false;           
       }
        #endregion
        #region Connection - Stuff
        /// <summary>
        /// Must agree with the DataType on the connection objects: selectors 0..31 are digital and
        /// 33 is intBin_type. Selector 32 and any other value give No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel) {
            
            switch(valsel) {
                case 0: 
                    return  BlockConnectionDataTyp.dig_type; //"Bit0"
                case 16: 
                    return  BlockConnectionDataTyp.dig_type; //"!Bit0"                    
                case 1: 
                    return  BlockConnectionDataTyp.dig_type; //"Bit1"
                case 17: 
                    return  BlockConnectionDataTyp.dig_type; //"!Bit1"                    
                case 2: 
                    return  BlockConnectionDataTyp.dig_type; //"Bit2"
                case 18: 
                    return  BlockConnectionDataTyp.dig_type; //"!Bit2"                    
                case 3: 
                    return  BlockConnectionDataTyp.dig_type; //"Bit3"
                case 19: 
                    return  BlockConnectionDataTyp.dig_type; //"!Bit3"                    
                case 4: 
                    return  BlockConnectionDataTyp.dig_type; //"Bit4"
                case 20: 
                    return  BlockConnectionDataTyp.dig_type; //"!Bit4"                    
                case 5: 
                    return  BlockConnectionDataTyp.dig_type; //"Bit5"
                case 21: 
                    return  BlockConnectionDataTyp.dig_type; //"!Bit5"                    
                case 6: 
                    return  BlockConnectionDataTyp.dig_type; //"Bit6"
                case 22: 
                    return  BlockConnectionDataTyp.dig_type; //"!Bit6"                    
                case 7: 
                    return  BlockConnectionDataTyp.dig_type; //"Bit7"
                case 23: 
                    return  BlockConnectionDataTyp.dig_type; //"!Bit7"                    
                case 8: 
                    return  BlockConnectionDataTyp.dig_type; //"Bit8"
                case 24: 
                    return  BlockConnectionDataTyp.dig_type; //"!Bit8"                    
                case 9: 
                    return  BlockConnectionDataTyp.dig_type; //"Bit9"
                case 25: 
                    return  BlockConnectionDataTyp.dig_type; //"!Bit9"                    
                case 10: 
                    return  BlockConnectionDataTyp.dig_type; //"Bit10"
                case 26: 
                    return  BlockConnectionDataTyp.dig_type; //"!Bit10"                    
                case 11: 
                    return  BlockConnectionDataTyp.dig_type; //"Bit11"
                case 27: 
                    return  BlockConnectionDataTyp.dig_type; //"!Bit11"                    
                case 12: 
                    return  BlockConnectionDataTyp.dig_type; //"Bit12"
                case 28: 
                    return  BlockConnectionDataTyp.dig_type; //"!Bit12"                    
                case 13: 
                    return  BlockConnectionDataTyp.dig_type; //"Bit13"
                case 29: 
                    return  BlockConnectionDataTyp.dig_type; //"!Bit13"                    
                case 14: 
                    return  BlockConnectionDataTyp.dig_type; //"Bit14"
                case 30: 
                    return  BlockConnectionDataTyp.dig_type; //"!Bit14"                    
                case 15: 
                    return  BlockConnectionDataTyp.dig_type; //"Bit15"
                case 31: 
                    return  BlockConnectionDataTyp.dig_type; //"!Bit15"                    
                case 33: 
                    return  BlockConnectionDataTyp.intBin_type; //"y"
            }
            // No is the signal that a selector has no output on this block.
            return  BlockConnectionDataTyp.No;
        }
 
        /// <summary>
        /// x1 (selector 0) reports int_type; every other selector reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel) {
            switch(valsel) {
                case 0: 
                    return  BlockConnectionDataTyp.int_type; //"x1"
            }
            return  BlockConnectionDataTyp.No; //""
        }
        
        /// <summary>
        /// Shows only y, as decimal text: y = 1024 gives "1024" and y = -3 gives "-3". x1 and the
        /// bit states are not included.
        /// </summary>
        public override string GetBlockValueText()
        {
            return $"{this.y_var}";
        }


        #endregion

    } // class

}
