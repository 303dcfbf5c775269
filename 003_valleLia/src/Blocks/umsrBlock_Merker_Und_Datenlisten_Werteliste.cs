/*
 * Keeps a host-side mirror of one device block that holds a float default, a select value, sixteen
 * integer list entries, an index and an integer result, and moves those values between the mirror
 * and the device. Byte buffers from the device are parsed by InitBlockDetails (values plus
 * connection bytes) and by BlockDataDetailsUpdate (values only), and GetBlockDetails writes the
 * InitBlockDetails layout back out. Each public value property sends a changed value to the device
 * at Id * 200 plus a fixed offset, then updates its field and raises PropertyChanged. The
 * valsel-indexed getters and setters work through those properties, so they reach the device the
 * same way. InitConnektionLists collects the connection descriptors into the base class's arrays,
 * and InitByExtCode retypes them according to MetaInfo.ExtCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using valleLia.umsrSystem;
using valleLia.Converter;

namespace valleLia.Blocks
{
    /// <summary>
    /// One instance stands for one block identified by its byte Id, and the Id fixes where its
    /// values live on the device: each writable value goes to Id * 200 plus its offset, so a block
    /// with Id 3 has in0 at 600 + 80 = 680. All value fields start at zero and change only through
    /// a byte buffer or a property setter.
    /// </summary>
    public class umsrBlock_Merker_Und_Datenlisten_Werteliste : umsrBlock
    {


        /// <summary>
        /// _default_var is the only float among the values; every other value is a 32-bit int. For
        /// that reason the parsers read the first four bytes with ToSingle and all later values
        /// with ToInt32.
        /// </summary>
        private float _default_var = 0;
        /// <summary>
        /// _wert_var holds the block's result as last reported in a byte buffer or assigned through
        /// wert_var; nothing in this class computes it from the inputs.
        /// </summary>
        private int _wert_var = 0;
        /// <summary>
        /// _select_var backs both the select input (valsel 1) and the select output (valsel 34), so
        /// the two always show the same number.
        /// </summary>
        private int _select_var = 0;
        /// <summary>
        /// _in0_var to _in15_var hold the sixteen list entries. In the generic accessors entry N is
        /// reached by valsel N + 2, so in0 is valsel 2 and in15 is valsel 17.
        /// </summary>
        private int _in0_var = 0;
        private int _in1_var = 0;
        private int _in2_var = 0;
        private int _in3_var = 0;
        private int _in4_var = 0;
        private int _in5_var = 0;
        private int _in6_var = 0;
        private int _in7_var = 0;
        private int _in8_var = 0;
        private int _in9_var = 0;
        private int _in10_var = 0;
        private int _in11_var = 0;
        private int _in12_var = 0;
        private int _in13_var = 0;
        private int _in14_var = 0;
        private int _in15_var = 0;
        /// <summary>
        /// _index_var backs valsel 18; the Desc of Index_Connection describes it as the index
        /// number that in0 stands for.
        /// </summary>
        private int _index_var = 0;

 


        /// <summary>
        /// In each input descriptor, InIndex equals the valsel used by GetInConValue, SetInConValue
        /// and GetInLabel, and BindingVar names the property whose PropertyChanged name carries the
        /// value. Default_Connection is the only float_type input. InitByExtCode may change it to
        /// intBin_type or intDT_type.
        /// </summary>
        public umsrBlockConnection Default_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = @"Dieser Wert wird auf den Ausgang übertragen, wenn der select Eingang kleiner als der Indexwert bzw. größer als Indexwert + 16 ist. ", BindingVar = "default_var", BindingConnectionVar = "Default_Connection", InIndex = 0, IsIn = true, Label = @"default" }; 
        /// <summary>
        /// Select_Connection keeps int_type under every ExtCode: InitByExtCode leaves it alone, and
        /// GetInConnectionDataTyp returns int_type for valsel 1 without consulting it.
        /// </summary>
        public umsrBlockConnection Select_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = @"Auswahl eines Werts. Der kleinste Index ist entsprechend den Einstellungen am Index-Eingang. ", BindingVar = "select_var", BindingConnectionVar = "Select_Connection", InIndex = 1, IsIn = true, Label = @"select" }; 
        /// <summary>
        /// In0_Connection through In15_Connection use InIndex 2 to 17 in order, so In5_Connection
        /// is valsel 7. Only In0_Connection carries a description text; the others have an empty
        /// Desc.
        /// </summary>
        public umsrBlockConnection In0_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = @"Eingangswerte", BindingVar = "in0_var", BindingConnectionVar = "In0_Connection", InIndex = 2, IsIn = true, Label = @"in0" }; 
        public umsrBlockConnection In1_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = @"", BindingVar = "in1_var", BindingConnectionVar = "In1_Connection", InIndex = 3, IsIn = true, Label = @"in1" }; 
        public umsrBlockConnection In2_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = @"", BindingVar = "in2_var", BindingConnectionVar = "In2_Connection", InIndex = 4, IsIn = true, Label = @"in2" }; 
        public umsrBlockConnection In3_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = @"", BindingVar = "in3_var", BindingConnectionVar = "In3_Connection", InIndex = 5, IsIn = true, Label = @"in3" }; 
        public umsrBlockConnection In4_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = @"", BindingVar = "in4_var", BindingConnectionVar = "In4_Connection", InIndex = 6, IsIn = true, Label = @"in4" }; 
        public umsrBlockConnection In5_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = @"", BindingVar = "in5_var", BindingConnectionVar = "In5_Connection", InIndex = 7, IsIn = true, Label = @"in5" }; 
        public umsrBlockConnection In6_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = @"", BindingVar = "in6_var", BindingConnectionVar = "In6_Connection", InIndex = 8, IsIn = true, Label = @"in6" }; 
        public umsrBlockConnection In7_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = @"", BindingVar = "in7_var", BindingConnectionVar = "In7_Connection", InIndex = 9, IsIn = true, Label = @"in7" }; 
        public umsrBlockConnection In8_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = @"", BindingVar = "in8_var", BindingConnectionVar = "In8_Connection", InIndex = 10, IsIn = true, Label = @"in8" }; 
        public umsrBlockConnection In9_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = @"", BindingVar = "in9_var", BindingConnectionVar = "In9_Connection", InIndex = 11, IsIn = true, Label = @"in9" }; 
        public umsrBlockConnection In10_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = @"", BindingVar = "in10_var", BindingConnectionVar = "In10_Connection", InIndex = 12, IsIn = true, Label = @"in10" }; 
        public umsrBlockConnection In11_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = @"", BindingVar = "in11_var", BindingConnectionVar = "In11_Connection", InIndex = 13, IsIn = true, Label = @"in11" }; 
        public umsrBlockConnection In12_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = @"", BindingVar = "in12_var", BindingConnectionVar = "In12_Connection", InIndex = 14, IsIn = true, Label = @"in12" }; 
        public umsrBlockConnection In13_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = @"", BindingVar = "in13_var", BindingConnectionVar = "In13_Connection", InIndex = 15, IsIn = true, Label = @"in13" }; 
        public umsrBlockConnection In14_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = @"", BindingVar = "in14_var", BindingConnectionVar = "In14_Connection", InIndex = 16, IsIn = true, Label = @"in14" }; 
        public umsrBlockConnection In15_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = @"", BindingVar = "in15_var", BindingConnectionVar = "In15_Connection", InIndex = 17, IsIn = true, Label = @"in15" }; 
        /// <summary>
        /// Index_Connection (InIndex 18) is not retyped by InitByExtCode, so it stays int_type.
        /// </summary>
        public umsrBlockConnection Index_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = @"Bestimmt die Indexnummer des Eingangs in0.", BindingVar = "index_var", BindingConnectionVar = "Index_Connection", InIndex = 18, IsIn = true, Label = @"index" }; 
        /// <summary>
        /// The output descriptors use InIndex 33 and 34, the valsel numbers handled by GetConValue,
        /// GetOutLabel and GetOutConnectionDataTyp; IsIn is set to true on both of them as well.
        /// Wert_OutConnection binds to wert_var, and InitByExtCode retypes it together with the
        /// list entries.
        /// </summary>
        public umsrBlockConnection Wert_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Wert_OutConnection", Desc = @"Ausgabewert entsprechend der select-Auswahl oder dem Defaultwert.", BindingVar = "wert_var", InIndex = 33, IsIn = true, Label = @"Wert" }; 
        /// <summary>
        /// Select_OutConnection binds to the same select_var as Select_Connection, so output 34
        /// returns whatever the select input holds.
        /// </summary>
        public umsrBlockConnection Select_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Select_OutConnection", Desc = @"Auswahl eines Werts. Der kleinste Index ist entsprechend den Einstellungen am Index-Eingang. ", BindingVar = "select_var", InIndex = 34, IsIn = true, Label = @"select" }; 

        
        
        /// <summary>
        /// Each field is the byte offset of one value inside the block's device address range, and
        /// a write goes to Id * 200 + offset. The offsets start at 68 and grow in steps of 4, in
        /// the same order the byte buffers use (default, wert, select, in0 to in15, index), ending
        /// at 144. The value area therefore spans 68 to 147. WriteInValaue reads these fields,
        /// while the property setters use the same numbers as literals, so a changed offset has to
        /// be changed in both places.
        /// </summary>
        public  int default_var_memaddr = 68;
        public  int wert_var_memaddr = 72;
        public  int select_var_memaddr = 76;
        public  int in0_var_memaddr = 80;
        public  int in1_var_memaddr = 84;
        public  int in2_var_memaddr = 88;
        public  int in3_var_memaddr = 92;
        public  int in4_var_memaddr = 96;
        public  int in5_var_memaddr = 100;
        public  int in6_var_memaddr = 104;
        public  int in7_var_memaddr = 108;
        public  int in8_var_memaddr = 112;
        public  int in9_var_memaddr = 116;
        public  int in10_var_memaddr = 120;
        public  int in11_var_memaddr = 124;
        public  int in12_var_memaddr = 128;
        public  int in13_var_memaddr = 132;
        public  int in14_var_memaddr = 136;
        public  int in15_var_memaddr = 140;
        public  int index_var_memaddr = 144;
        

        /// <summary>
        /// Builds a block with default settings and ready connection lists; this constructor does
        /// not assign Id.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Werteliste(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Builds a block with a given Id and extension code.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Werteliste(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            // SetDefaults already calls InitByExtCode, but at that point MetaInfo still holds its
            // previous ExtCode. The call two lines below applies the requested one. For ExtCode 1,
            // that second call switches the entries, the default input and Wert to intBin_type and
            // sets the bit list image.
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            this.InitByExtCode();
        }

        /// <summary>
        /// Builds a block from a device byte image. Defaults run first, so BlockInit works on an
        /// object whose connection descriptors and arrays already exist.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Werteliste(umsrDevice dev, byte id, byte []ba) : base(dev)
        {
            this.Id = id;
            SetDefaults();                        
            // BlockInit is a base method that receives the whole array. InitByExtCode runs after
            // it, so the connection types follow whatever ExtCode MetaInfo holds once BlockInit
            // returns.
            BlockInit(id, ba);
            this.InitByExtCode();
        }

        /// <summary>
        /// Resets the descriptive metadata, block and function codes, display settings and Param,
        /// then rebuilds the connection arrays and applies ExtCode. The value fields are not
        /// touched, so calling it again keeps the last values read or set.
        /// </summary>
        public void SetDefaults()
        {
            this.DataLength = 88;
            this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            this.BlockName = "Merker und Datenlisten";
            this.BlockLabel = "M";
            this.BlockDesc = "Funktionsgruppe der Merker und Datenlisten\n" +
                " Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben.\n" +
                " In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden .\n"; ;
            // BlockCode places the block in the Merker und Datenlisten group, and FunctionCode
            // selects the value-list function within it.
            this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WERTELISTE;
            this.Name = "WerteListe";
            this.Desc = "Digitale Liste von 16 Ganzzahl-Werten, welche über einen Ganzzahleingang ausgewählt werden können. Mehrere dieser Listen können verkettet werden." ;
            this.Label = "gWL";
            // SymbolFile starts as the integer list image; InitByExtCode replaces it for ExtCode 1
            // and 2.
            this.SymbolFile = @"block_image2/glist.png";
            this.ValueVataTyp = 1;
            this.MetaInfo.Format = 3;
            this.MetaInfo.Name = "Liste";
            this.MetaInfo.PosX = 0;
            this.MetaInfo.PosY = 0;
            this.MetaInfo.ImgAlt = 0;
            this.MetaInfo.SizeY = 100;            
            this.MetaInfo.Category = "";
            this.MetaInfo.Unit = "";
            this.MetaInfo.Setting = 65535;
            this.Param = 0;
            // Both calls work on the same connection objects, and the arrays hold references to
            // them, so types changed by InitByExtCode afterwards also show up in InConnectionList
            // and OutConnectionList. The kind counts computed in InitConnektionLists stay valid
            // because InitByExtCode never assigns dig_type.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Parses this block's part of a device byte image starting at pos and leaves pos just past
        /// it, so the caller can go on with the next block. The layout is 20 four-byte values (one
        /// float, then nineteen ints) followed by 19 pairs of BlockId and ValSel bytes, 118 bytes
        /// in all; starting at pos 10 it ends at 128. Fields are set directly, with no
        /// PropertyChanged and no device write. Fewer than 118 bytes from pos makes BitConverter or
        /// the array index throw.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // BitConverter reads in the platform's byte order, so the buffer has to use that
            // order.
            _default_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _wert_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _select_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _in0_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _in1_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _in2_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _in3_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _in4_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _in5_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _in6_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _in7_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _in8_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _in9_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _in10_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _in11_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _in12_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _in13_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _in14_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _in15_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _index_var = BitConverter.ToInt32(ba, pos); pos += 4;
            // For each input in InConnectionList order there is a source block id byte and then a
            // value selector byte. The two outputs have no bytes here.
            Default_Connection.BlockId  = ba[pos]; pos += 1;
            Default_Connection.ValSel  = ba[pos]; pos += 1;
            Select_Connection.BlockId  = ba[pos]; pos += 1;
            Select_Connection.ValSel  = ba[pos]; pos += 1;
            In0_Connection.BlockId  = ba[pos]; pos += 1;
            In0_Connection.ValSel  = ba[pos]; pos += 1;
            In1_Connection.BlockId  = ba[pos]; pos += 1;
            In1_Connection.ValSel  = ba[pos]; pos += 1;
            In2_Connection.BlockId  = ba[pos]; pos += 1;
            In2_Connection.ValSel  = ba[pos]; pos += 1;
            In3_Connection.BlockId  = ba[pos]; pos += 1;
            In3_Connection.ValSel  = ba[pos]; pos += 1;
            In4_Connection.BlockId  = ba[pos]; pos += 1;
            In4_Connection.ValSel  = ba[pos]; pos += 1;
            In5_Connection.BlockId  = ba[pos]; pos += 1;
            In5_Connection.ValSel  = ba[pos]; pos += 1;
            In6_Connection.BlockId  = ba[pos]; pos += 1;
            In6_Connection.ValSel  = ba[pos]; pos += 1;
            In7_Connection.BlockId  = ba[pos]; pos += 1;
            In7_Connection.ValSel  = ba[pos]; pos += 1;
            In8_Connection.BlockId  = ba[pos]; pos += 1;
            In8_Connection.ValSel  = ba[pos]; pos += 1;
            In9_Connection.BlockId  = ba[pos]; pos += 1;
            In9_Connection.ValSel  = ba[pos]; pos += 1;
            In10_Connection.BlockId  = ba[pos]; pos += 1;
            In10_Connection.ValSel  = ba[pos]; pos += 1;
            In11_Connection.BlockId  = ba[pos]; pos += 1;
            In11_Connection.ValSel  = ba[pos]; pos += 1;
            In12_Connection.BlockId  = ba[pos]; pos += 1;
            In12_Connection.ValSel  = ba[pos]; pos += 1;
            In13_Connection.BlockId  = ba[pos]; pos += 1;
            In13_Connection.ValSel  = ba[pos]; pos += 1;
            In14_Connection.BlockId  = ba[pos]; pos += 1;
            In14_Connection.ValSel  = ba[pos]; pos += 1;
            In15_Connection.BlockId  = ba[pos]; pos += 1;
            In15_Connection.ValSel  = ba[pos]; pos += 1;
            Index_Connection.BlockId  = ba[pos]; pos += 1;
            Index_Connection.ValSel  = ba[pos]; pos += 1;
         }

        /// <summary>
        /// Applies a live value update. It reads the same twenty four-byte values as
        /// InitBlockDetails and advances pos by 80, but reads no connection bytes. Each value goes
        /// straight into its backing field rather than through the property, so a value coming from
        /// the device is not sent back to it. PropertyChanged is raised only for values that
        /// differ, so bound views refresh just for those.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int val = 0;
            float fval;
            fval = BitConverter.ToSingle(ba, pos); 
            pos += 4;
            // A NaN read from the buffer never compares equal to the stored value, so it raises
            // PropertyChanged on every update.
            if (_default_var != fval)
            {
              _default_var = fval;
              OnPropertyChanged(new PropertyChangedEventArgs("default_var"));
            }
            // val is reused for each int value; the one read here is the device's current result
            // for wert_var.
            val = BitConverter.ToInt32(ba, pos); 
            pos += 4;
            if (_wert_var != val)
            {
              _wert_var = val;
              OnPropertyChanged(new PropertyChangedEventArgs("wert_var"));
            }
            val = BitConverter.ToInt32(ba, pos); 
            pos += 4;
            if (_select_var != val)
            {
              _select_var = val;
              OnPropertyChanged(new PropertyChangedEventArgs("select_var"));
            }
            val = BitConverter.ToInt32(ba, pos); 
            pos += 4;
            if (_in0_var != val)
            {
              _in0_var = val;
              OnPropertyChanged(new PropertyChangedEventArgs("in0_var"));
            }
            val = BitConverter.ToInt32(ba, pos); 
            pos += 4;
            if (_in1_var != val)
            {
              _in1_var = val;
              OnPropertyChanged(new PropertyChangedEventArgs("in1_var"));
            }
            val = BitConverter.ToInt32(ba, pos); 
            pos += 4;
            if (_in2_var != val)
            {
              _in2_var = val;
              OnPropertyChanged(new PropertyChangedEventArgs("in2_var"));
            }
            val = BitConverter.ToInt32(ba, pos); 
            pos += 4;
            if (_in3_var != val)
            {
              _in3_var = val;
              OnPropertyChanged(new PropertyChangedEventArgs("in3_var"));
            }
            val = BitConverter.ToInt32(ba, pos); 
            pos += 4;
            if (_in4_var != val)
            {
              _in4_var = val;
              OnPropertyChanged(new PropertyChangedEventArgs("in4_var"));
            }
            val = BitConverter.ToInt32(ba, pos); 
            pos += 4;
            if (_in5_var != val)
            {
              _in5_var = val;
              OnPropertyChanged(new PropertyChangedEventArgs("in5_var"));
            }
            val = BitConverter.ToInt32(ba, pos); 
            pos += 4;
            if (_in6_var != val)
            {
              _in6_var = val;
              OnPropertyChanged(new PropertyChangedEventArgs("in6_var"));
            }
            val = BitConverter.ToInt32(ba, pos); 
            pos += 4;
            if (_in7_var != val)
            {
              _in7_var = val;
              OnPropertyChanged(new PropertyChangedEventArgs("in7_var"));
            }
            val = BitConverter.ToInt32(ba, pos); 
            pos += 4;
            if (_in8_var != val)
            {
              _in8_var = val;
              OnPropertyChanged(new PropertyChangedEventArgs("in8_var"));
            }
            val = BitConverter.ToInt32(ba, pos); 
            pos += 4;
            if (_in9_var != val)
            {
              _in9_var = val;
              OnPropertyChanged(new PropertyChangedEventArgs("in9_var"));
            }
            val = BitConverter.ToInt32(ba, pos); 
            pos += 4;
            if (_in10_var != val)
            {
              _in10_var = val;
              OnPropertyChanged(new PropertyChangedEventArgs("in10_var"));
            }
            val = BitConverter.ToInt32(ba, pos); 
            pos += 4;
            if (_in11_var != val)
            {
              _in11_var = val;
              OnPropertyChanged(new PropertyChangedEventArgs("in11_var"));
            }
            val = BitConverter.ToInt32(ba, pos); 
            pos += 4;
            if (_in12_var != val)
            {
              _in12_var = val;
              OnPropertyChanged(new PropertyChangedEventArgs("in12_var"));
            }
            val = BitConverter.ToInt32(ba, pos); 
            pos += 4;
            if (_in13_var != val)
            {
              _in13_var = val;
              OnPropertyChanged(new PropertyChangedEventArgs("in13_var"));
            }
            val = BitConverter.ToInt32(ba, pos); 
            pos += 4;
            if (_in14_var != val)
            {
              _in14_var = val;
              OnPropertyChanged(new PropertyChangedEventArgs("in14_var"));
            }
            val = BitConverter.ToInt32(ba, pos); 
            pos += 4;
            if (_in15_var != val)
            {
              _in15_var = val;
              OnPropertyChanged(new PropertyChangedEventArgs("in15_var"));
            }
            val = BitConverter.ToInt32(ba, pos); 
            pos += 4;
            if (_index_var != val)
            {
              _index_var = val;
              OnPropertyChanged(new PropertyChangedEventArgs("index_var"));
            }


        }

        /// <summary>
        /// Writes the block into ba at pos in exactly the layout InitBlockDetails reads and
        /// advances pos by 118. A round trip through both methods therefore restores the values and
        /// the connection bytes. ba must have 118 bytes of room from pos.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // GetBytes returns 4 bytes for both the float and the ints, matching the fixed pos +=
            // 4. The bytes are in the platform byte order, as InitBlockDetails expects.
            byte[] bat = BitConverter.GetBytes(default_var);
            Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
            pos += 4;
            bat = BitConverter.GetBytes(wert_var);
            Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
            pos += 4;
            bat = BitConverter.GetBytes(select_var);
            Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
            pos += 4;
            bat = BitConverter.GetBytes(in0_var);
            Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
            pos += 4;
            bat = BitConverter.GetBytes(in1_var);
            Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
            pos += 4;
            bat = BitConverter.GetBytes(in2_var);
            Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
            pos += 4;
            bat = BitConverter.GetBytes(in3_var);
            Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
            pos += 4;
            bat = BitConverter.GetBytes(in4_var);
            Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
            pos += 4;
            bat = BitConverter.GetBytes(in5_var);
            Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
            pos += 4;
            bat = BitConverter.GetBytes(in6_var);
            Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
            pos += 4;
            bat = BitConverter.GetBytes(in7_var);
            Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
            pos += 4;
            bat = BitConverter.GetBytes(in8_var);
            Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
            pos += 4;
            bat = BitConverter.GetBytes(in9_var);
            Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
            pos += 4;
            bat = BitConverter.GetBytes(in10_var);
            Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
            pos += 4;
            bat = BitConverter.GetBytes(in11_var);
            Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
            pos += 4;
            bat = BitConverter.GetBytes(in12_var);
            Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
            pos += 4;
            bat = BitConverter.GetBytes(in13_var);
            Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
            pos += 4;
            bat = BitConverter.GetBytes(in14_var);
            Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
            pos += 4;
            bat = BitConverter.GetBytes(in15_var);
            Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
            pos += 4;
            bat = BitConverter.GetBytes(index_var);
            Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
            pos += 4;
            // The connection bytes follow the values in input order, two per input, with no
            // entries for the outputs.
            ba[pos] = Default_Connection.BlockId; pos += 1;
            ba[pos] = Default_Connection.ValSel; pos += 1;
            ba[pos] = Select_Connection.BlockId; pos += 1;
            ba[pos] = Select_Connection.ValSel; pos += 1;
            ba[pos] = In0_Connection.BlockId; pos += 1;
            ba[pos] = In0_Connection.ValSel; pos += 1;
            ba[pos] = In1_Connection.BlockId; pos += 1;
            ba[pos] = In1_Connection.ValSel; pos += 1;
            ba[pos] = In2_Connection.BlockId; pos += 1;
            ba[pos] = In2_Connection.ValSel; pos += 1;
            ba[pos] = In3_Connection.BlockId; pos += 1;
            ba[pos] = In3_Connection.ValSel; pos += 1;
            ba[pos] = In4_Connection.BlockId; pos += 1;
            ba[pos] = In4_Connection.ValSel; pos += 1;
            ba[pos] = In5_Connection.BlockId; pos += 1;
            ba[pos] = In5_Connection.ValSel; pos += 1;
            ba[pos] = In6_Connection.BlockId; pos += 1;
            ba[pos] = In6_Connection.ValSel; pos += 1;
            ba[pos] = In7_Connection.BlockId; pos += 1;
            ba[pos] = In7_Connection.ValSel; pos += 1;
            ba[pos] = In8_Connection.BlockId; pos += 1;
            ba[pos] = In8_Connection.ValSel; pos += 1;
            ba[pos] = In9_Connection.BlockId; pos += 1;
            ba[pos] = In9_Connection.ValSel; pos += 1;
            ba[pos] = In10_Connection.BlockId; pos += 1;
            ba[pos] = In10_Connection.ValSel; pos += 1;
            ba[pos] = In11_Connection.BlockId; pos += 1;
            ba[pos] = In11_Connection.ValSel; pos += 1;
            ba[pos] = In12_Connection.BlockId; pos += 1;
            ba[pos] = In12_Connection.ValSel; pos += 1;
            ba[pos] = In13_Connection.BlockId; pos += 1;
            ba[pos] = In13_Connection.ValSel; pos += 1;
            ba[pos] = In14_Connection.BlockId; pos += 1;
            ba[pos] = In14_Connection.ValSel; pos += 1;
            ba[pos] = In15_Connection.BlockId; pos += 1;
            ba[pos] = In15_Connection.ValSel; pos += 1;
            ba[pos] = Index_Connection.BlockId; pos += 1;
            ba[pos] = Index_Connection.ValSel; pos += 1;

        }

        /// <summary>
        /// Every value property follows the same pattern. An unchanged value returns at once, with
        /// no device write and no notification. Otherwise the new value is sent to the device when
        /// Device and its commands are present, then stored and announced; without a Device it is
        /// only kept locally. Example: with Id 2, setting 1.5 sends the four float bytes to address
        /// 2 * 200 + 68 = 468.
        /// </summary>
        public float default_var
        {
            get
            {                
                return _default_var;
            }
            set
            {
                // The early return keeps repeated assignments of the same value, including those
                // made through SetInConValue, from causing device traffic or change events.
                if (_default_var == value) return;
                if (this.Device != null)
                {
                    if (this.Device.commands != null)
                    {
                        // Offset 68 equals default_var_memaddr; the command gets length 4 and the
                        // float's bytes.
                        this.Device.commands.umsr_BlockSetBlockConfig ((uint)(this.Id * 200 + 68), 4, BitConverter.GetBytes(value));
                    }
                }
                _default_var = (float)value;
                OnPropertyChanged(new PropertyChangedEventArgs("default_var"));
            }
        }


        /// <summary>
        /// Assigning wert_var writes offset 72 on the device; none of the valsel-based setters or
        /// WriteInValaue has a case that reaches it.
        /// </summary>
        public int wert_var
        {
            get
            {                
                return _wert_var;
            }
            set
            {
                if (_wert_var == value) return;
                if (this.Device != null)
                {
                    if (this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig ((uint)(this.Id * 200 + 72), 4, BitConverter.GetBytes(value));
                    }
                }
                _wert_var = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("wert_var"));
            }
        }


        /// <summary>
        /// Shared by input valsel 1 and output 34; a change is written to offset 76.
        /// </summary>
        public int select_var
        {
            get
            {                
                return _select_var;
            }
            set
            {
                if (_select_var == value) return;
                if (this.Device != null)
                {
                    if (this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig ((uint)(this.Id * 200 + 76), 4, BitConverter.GetBytes(value));
                    }
                }
                _select_var = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("select_var"));
            }
        }


        /// <summary>
        /// Entries in0 to in15 write offsets 80 to 140, four apart, so inN sits at 80 + 4 * N. For
        /// example in7 is at 108, which for Id 1 is device address 308.
        /// </summary>
        public int in0_var
        {
            get
            {                
                return _in0_var;
            }
            set
            {
                if (_in0_var == value) return;
                if (this.Device != null)
                {
                    if (this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig ((uint)(this.Id * 200 + 80), 4, BitConverter.GetBytes(value));
                    }
                }
                _in0_var = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("in0_var"));
            }
        }


        public int in1_var
        {
            get
            {                
                return _in1_var;
            }
            set
            {
                if (_in1_var == value) return;
                if (this.Device != null)
                {
                    if (this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig ((uint)(this.Id * 200 + 84), 4, BitConverter.GetBytes(value));
                    }
                }
                _in1_var = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("in1_var"));
            }
        }


        public int in2_var
        {
            get
            {                
                return _in2_var;
            }
            set
            {
                if (_in2_var == value) return;
                if (this.Device != null)
                {
                    if (this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig ((uint)(this.Id * 200 + 88), 4, BitConverter.GetBytes(value));
                    }
                }
                _in2_var = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("in2_var"));
            }
        }


        public int in3_var
        {
            get
            {                
                return _in3_var;
            }
            set
            {
                if (_in3_var == value) return;
                if (this.Device != null)
                {
                    if (this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig ((uint)(this.Id * 200 + 92), 4, BitConverter.GetBytes(value));
                    }
                }
                _in3_var = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("in3_var"));
            }
        }


        public int in4_var
        {
            get
            {                
                return _in4_var;
            }
            set
            {
                if (_in4_var == value) return;
                if (this.Device != null)
                {
                    if (this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig ((uint)(this.Id * 200 + 96), 4, BitConverter.GetBytes(value));
                    }
                }
                _in4_var = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("in4_var"));
            }
        }


        public int in5_var
        {
            get
            {                
                return _in5_var;
            }
            set
            {
                if (_in5_var == value) return;
                if (this.Device != null)
                {
                    if (this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig ((uint)(this.Id * 200 + 100), 4, BitConverter.GetBytes(value));
                    }
                }
                _in5_var = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("in5_var"));
            }
        }


        public int in6_var
        {
            get
            {                
                return _in6_var;
            }
            set
            {
                if (_in6_var == value) return;
                if (this.Device != null)
                {
                    if (this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig ((uint)(this.Id * 200 + 104), 4, BitConverter.GetBytes(value));
                    }
                }
                _in6_var = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("in6_var"));
            }
        }


        public int in7_var
        {
            get
            {                
                return _in7_var;
            }
            set
            {
                if (_in7_var == value) return;
                if (this.Device != null)
                {
                    if (this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig ((uint)(this.Id * 200 + 108), 4, BitConverter.GetBytes(value));
                    }
                }
                _in7_var = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("in7_var"));
            }
        }


        public int in8_var
        {
            get
            {                
                return _in8_var;
            }
            set
            {
                if (_in8_var == value) return;
                if (this.Device != null)
                {
                    if (this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig ((uint)(this.Id * 200 + 112), 4, BitConverter.GetBytes(value));
                    }
                }
                _in8_var = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("in8_var"));
            }
        }


        public int in9_var
        {
            get
            {                
                return _in9_var;
            }
            set
            {
                if (_in9_var == value) return;
                if (this.Device != null)
                {
                    if (this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig ((uint)(this.Id * 200 + 116), 4, BitConverter.GetBytes(value));
                    }
                }
                _in9_var = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("in9_var"));
            }
        }


        public int in10_var
        {
            get
            {                
                return _in10_var;
            }
            set
            {
                if (_in10_var == value) return;
                if (this.Device != null)
                {
                    if (this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig ((uint)(this.Id * 200 + 120), 4, BitConverter.GetBytes(value));
                    }
                }
                _in10_var = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("in10_var"));
            }
        }


        public int in11_var
        {
            get
            {                
                return _in11_var;
            }
            set
            {
                if (_in11_var == value) return;
                if (this.Device != null)
                {
                    if (this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig ((uint)(this.Id * 200 + 124), 4, BitConverter.GetBytes(value));
                    }
                }
                _in11_var = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("in11_var"));
            }
        }


        public int in12_var
        {
            get
            {                
                return _in12_var;
            }
            set
            {
                if (_in12_var == value) return;
                if (this.Device != null)
                {
                    if (this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig ((uint)(this.Id * 200 + 128), 4, BitConverter.GetBytes(value));
                    }
                }
                _in12_var = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("in12_var"));
            }
        }


        public int in13_var
        {
            get
            {                
                return _in13_var;
            }
            set
            {
                if (_in13_var == value) return;
                if (this.Device != null)
                {
                    if (this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig ((uint)(this.Id * 200 + 132), 4, BitConverter.GetBytes(value));
                    }
                }
                _in13_var = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("in13_var"));
            }
        }


        public int in14_var
        {
            get
            {                
                return _in14_var;
            }
            set
            {
                if (_in14_var == value) return;
                if (this.Device != null)
                {
                    if (this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig ((uint)(this.Id * 200 + 136), 4, BitConverter.GetBytes(value));
                    }
                }
                _in14_var = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("in14_var"));
            }
        }


        /// <summary>
        /// Offset 140 is 80 + 4 * 15, the last list entry.
        /// </summary>
        public int in15_var
        {
            get
            {                
                return _in15_var;
            }
            set
            {
                if (_in15_var == value) return;
                if (this.Device != null)
                {
                    if (this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig ((uint)(this.Id * 200 + 140), 4, BitConverter.GetBytes(value));
                    }
                }
                _in15_var = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("in15_var"));
            }
        }


        /// <summary>
        /// Offset 144 is the last value in the layout, directly after in15.
        /// </summary>
        public int index_var
        {
            get
            {                
                return _index_var;
            }
            set
            {
                if (_index_var == value) return;
                if (this.Device != null)
                {
                    if (this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig ((uint)(this.Id * 200 + 144), 4, BitConverter.GetBytes(value));
                    }
                }
                _index_var = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("index_var"));
            }
        }
        

        /// <summary>
        /// Builds fresh input and output arrays from the connection properties, counts them by kind
        /// and marks this block as their parent. The input order is default, select, in0 to in15,
        /// index, so an input's array position equals its InIndex and valsel. The outputs sit at
        /// positions 0 and 1 even though their InIndex values are 33 and 34.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
            // This block has no internal variables, so InternVariableList becomes an empty array
            // rather than null.
            List<umsrInternVarDesc> varlist = new List<umsrInternVarDesc>();

            inlist.Add(Default_Connection);
            inlist.Add(Select_Connection);
            inlist.Add(In0_Connection);
            inlist.Add(In1_Connection);
            inlist.Add(In2_Connection);
            inlist.Add(In3_Connection);
            inlist.Add(In4_Connection);
            inlist.Add(In5_Connection);
            inlist.Add(In6_Connection);
            inlist.Add(In7_Connection);
            inlist.Add(In8_Connection);
            inlist.Add(In9_Connection);
            inlist.Add(In10_Connection);
            inlist.Add(In11_Connection);
            inlist.Add(In12_Connection);
            inlist.Add(In13_Connection);
            inlist.Add(In14_Connection);
            inlist.Add(In15_Connection);
            inlist.Add(Index_Connection);
            outlist.Add(Wert_OutConnection);
            outlist.Add(Select_OutConnection);

            // Counts split on dig_type alone, and every other type counts as numeric. With the
            // types here that gives 2 numeric outputs, 19 numeric inputs and no digital
            // connections. The figures stay the same after InitByExtCode, since it only assigns
            // intBin_type and intDT_type.
            this.NumericOutConnectionCount = outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.DigitalOutConnectionCount = outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            this.DigitalInConnectionCount = inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Every call rebuilds the arrays, and parentblock is set again on each connection so
            // it refers to this block.
            foreach (umsrBlockConnection con in inlist)
            {
                con.parentblock = this;
            }
            foreach (umsrBlockConnection con in outlist)
            {
                con.parentblock = this;
            }


            this.InConnectionList = inlist.ToArray();
            this.OutConnectionList = outlist.ToArray();
            this.InternVariableList = varlist.ToArray();
        }
        
        /// <summary>
        /// Boolean view of an input: any nonzero value gives true. valsel 0 to 18 follow InIndex;
        /// any other valsel leaves val unchanged and returns false. For the float default, 0.0 and
        /// -0.0 give false, while 0.25 gives true.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (default_var == 0) ? false : true;
                    return true;    
                case 1:
                    val = (select_var == 0) ? false : true;
                    return true;    
                case 2:
                    val = (in0_var == 0) ? false : true;
                    return true;    
                case 3:
                    val = (in1_var == 0) ? false : true;
                    return true;    
                case 4:
                    val = (in2_var == 0) ? false : true;
                    return true;    
                case 5:
                    val = (in3_var == 0) ? false : true;
                    return true;    
                case 6:
                    val = (in4_var == 0) ? false : true;
                    return true;    
                case 7:
                    val = (in5_var == 0) ? false : true;
                    return true;    
                case 8:
                    val = (in6_var == 0) ? false : true;
                    return true;    
                case 9:
                    val = (in7_var == 0) ? false : true;
                    return true;    
                case 10:
                    val = (in8_var == 0) ? false : true;
                    return true;    
                case 11:
                    val = (in9_var == 0) ? false : true;
                    return true;    
                case 12:
                    val = (in10_var == 0) ? false : true;
                    return true;    
                case 13:
                    val = (in11_var == 0) ? false : true;
                    return true;    
                case 14:
                    val = (in12_var == 0) ? false : true;
                    return true;    
                case 15:
                    val = (in13_var == 0) ? false : true;
                    return true;    
                case 16:
                    val = (in14_var == 0) ? false : true;
                    return true;    
                case 17:
                    val = (in15_var == 0) ? false : true;
                    return true;    
                case 18:
                    val = (index_var == 0) ? false : true;
                    return true;    
                default:
                    return false;
            }
        }

        /// <summary>
        /// Integer view of an input. The float default is truncated toward zero, so 3.9 gives 3 and
        /// -3.9 gives -3. An unknown valsel returns false and leaves val as passed in.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (int)(default_var);
                    return true;
                case 1:
                    val = (int)(select_var);
                    return true;
                case 2:
                    val = (int)(in0_var);
                    return true;
                case 3:
                    val = (int)(in1_var);
                    return true;
                case 4:
                    val = (int)(in2_var);
                    return true;
                case 5:
                    val = (int)(in3_var);
                    return true;
                case 6:
                    val = (int)(in4_var);
                    return true;
                case 7:
                    val = (int)(in5_var);
                    return true;
                case 8:
                    val = (int)(in6_var);
                    return true;
                case 9:
                    val = (int)(in7_var);
                    return true;
                case 10:
                    val = (int)(in8_var);
                    return true;
                case 11:
                    val = (int)(in9_var);
                    return true;
                case 12:
                    val = (int)(in10_var);
                    return true;
                case 13:
                    val = (int)(in11_var);
                    return true;
                case 14:
                    val = (int)(in12_var);
                    return true;
                case 15:
                    val = (int)(in13_var);
                    return true;
                case 16:
                    val = (int)(in14_var);
                    return true;
                case 17:
                    val = (int)(in15_var);
                    return true;
                case 18:
                    val = (int)(index_var);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Float view of an input. Int entries above 2^24 in magnitude may round, for example
        /// 16,777,217 becomes 16,777,216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (float)(default_var);
                    return true;
                case 1:
                    val = (float)(select_var);
                    return true;
                case 2:
                    val = (float)(in0_var);
                    return true;
                case 3:
                    val = (float)(in1_var);
                    return true;
                case 4:
                    val = (float)(in2_var);
                    return true;
                case 5:
                    val = (float)(in3_var);
                    return true;
                case 6:
                    val = (float)(in4_var);
                    return true;
                case 7:
                    val = (float)(in5_var);
                    return true;
                case 8:
                    val = (float)(in6_var);
                    return true;
                case 9:
                    val = (float)(in7_var);
                    return true;
                case 10:
                    val = (float)(in8_var);
                    return true;
                case 11:
                    val = (float)(in9_var);
                    return true;
                case 12:
                    val = (float)(in10_var);
                    return true;
                case 13:
                    val = (float)(in11_var);
                    return true;
                case 14:
                    val = (float)(in12_var);
                    return true;
                case 15:
                    val = (float)(in13_var);
                    return true;
                case 16:
                    val = (float)(in14_var);
                    return true;
                case 17:
                    val = (float)(in15_var);
                    return true;
                case 18:
                    val = (float)(index_var);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Double view for callers that need no success flag. An unknown valsel gives 0, the same
        /// result as an input that holds zero. Every int and the float convert to double exactly.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (double)(default_var);
                case 1:
                    return (double)(select_var);
                case 2:
                    return (double)(in0_var);
                case 3:
                    return (double)(in1_var);
                case 4:
                    return (double)(in2_var);
                case 5:
                    return (double)(in3_var);
                case 6:
                    return (double)(in4_var);
                case 7:
                    return (double)(in5_var);
                case 8:
                    return (double)(in6_var);
                case 9:
                    return (double)(in7_var);
                case 10:
                    return (double)(in8_var);
                case 11:
                    return (double)(in9_var);
                case 12:
                    return (double)(in10_var);
                case 13:
                    return (double)(in11_var);
                case 14:
                    return (double)(in12_var);
                case 15:
                    return (double)(in13_var);
                case 16:
                    return (double)(in14_var);
                case 17:
                    return (double)(in15_var);
                case 18:
                    return (double)(index_var);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Output labels by output valsel 33 and 34; any other number gives an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 33:
                    return "Wert";
                case 34:
                    return "select";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Input labels match the Label of the connection with the same InIndex; an unknown valsel
        /// gives an empty string.
        /// </summary>
        public override string GetInLabel(int valsel)
        {

            switch (valsel)
            {
                case 0:
                    return "default";
                case 1:
                    return "select";
                case 2:
                    return "in0";
                case 3:
                    return "in1";
                case 4:
                    return "in2";
                case 5:
                    return "in3";
                case 6:
                    return "in4";
                case 7:
                    return "in5";
                case 8:
                    return "in6";
                case 9:
                    return "in7";
                case 10:
                    return "in8";
                case 11:
                    return "in9";
                case 12:
                    return "in10";
                case 13:
                    return "in11";
                case 14:
                    return "in12";
                case 15:
                    return "in13";
                case 16:
                    return "in14";
                case 17:
                    return "in15";
                case 18:
                    return "index";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Stores true as 1 and false as 0 through the property setters, so a changed value is also
        /// written to the device and announced. A valsel outside 0 to 18 does nothing.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    // The int 1 or 0 converts implicitly to the float property, giving 1.0 or 0.0.
                    this.default_var = (val) ? 1 : 0;
                    return; 
                case 1:
                    this.select_var = (val) ? 1 : 0;
                    return; 
                case 2:
                    this.in0_var = (val) ? 1 : 0;
                    return; 
                case 3:
                    this.in1_var = (val) ? 1 : 0;
                    return; 
                case 4:
                    this.in2_var = (val) ? 1 : 0;
                    return; 
                case 5:
                    this.in3_var = (val) ? 1 : 0;
                    return; 
                case 6:
                    this.in4_var = (val) ? 1 : 0;
                    return; 
                case 7:
                    this.in5_var = (val) ? 1 : 0;
                    return; 
                case 8:
                    this.in6_var = (val) ? 1 : 0;
                    return; 
                case 9:
                    this.in7_var = (val) ? 1 : 0;
                    return; 
                case 10:
                    this.in8_var = (val) ? 1 : 0;
                    return; 
                case 11:
                    this.in9_var = (val) ? 1 : 0;
                    return; 
                case 12:
                    this.in10_var = (val) ? 1 : 0;
                    return; 
                case 13:
                    this.in11_var = (val) ? 1 : 0;
                    return; 
                case 14:
                    this.in12_var = (val) ? 1 : 0;
                    return; 
                case 15:
                    this.in13_var = (val) ? 1 : 0;
                    return; 
                case 16:
                    this.in14_var = (val) ? 1 : 0;
                    return; 
                case 17:
                    this.in15_var = (val) ? 1 : 0;
                    return; 
                case 18:
                    this.index_var = (val) ? 1 : 0;
                    return; 
                default:
                    return;
            }

        }

        /// <summary>
        /// Integer setter by valsel, again through the properties. For valsel 0 the int becomes a
        /// float, which is exact up to 2^24 in magnitude.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    this.default_var = (int)(val);
                    return; 
                case 1:
                    this.select_var = (int)(val);
                    return; 
                case 2:
                    this.in0_var = (int)(val);
                    return; 
                case 3:
                    this.in1_var = (int)(val);
                    return; 
                case 4:
                    this.in2_var = (int)(val);
                    return; 
                case 5:
                    this.in3_var = (int)(val);
                    return; 
                case 6:
                    this.in4_var = (int)(val);
                    return; 
                case 7:
                    this.in5_var = (int)(val);
                    return; 
                case 8:
                    this.in6_var = (int)(val);
                    return; 
                case 9:
                    this.in7_var = (int)(val);
                    return; 
                case 10:
                    this.in8_var = (int)(val);
                    return; 
                case 11:
                    this.in9_var = (int)(val);
                    return; 
                case 12:
                    this.in10_var = (int)(val);
                    return; 
                case 13:
                    this.in11_var = (int)(val);
                    return; 
                case 14:
                    this.in12_var = (int)(val);
                    return; 
                case 15:
                    this.in13_var = (int)(val);
                    return; 
                case 16:
                    this.in14_var = (int)(val);
                    return; 
                case 17:
                    this.in15_var = (int)(val);
                    return; 
                case 18:
                    this.index_var = (int)(val);
                    return; 
                default:
                    return;
            }

        }

        /// <summary>
        /// Float setter by valsel. Only valsel 0 keeps the fraction; every other target is an int,
        /// and the cast truncates toward zero, so 2.9 stores 2 and -2.9 stores -2.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    this.default_var = (float)(val);
                    return; 
                case 1:
                    this.select_var = (int)(val);
                    return; 
                case 2:
                    this.in0_var = (int)(val);
                    return; 
                case 3:
                    this.in1_var = (int)(val);
                    return; 
                case 4:
                    this.in2_var = (int)(val);
                    return; 
                case 5:
                    this.in3_var = (int)(val);
                    return; 
                case 6:
                    this.in4_var = (int)(val);
                    return; 
                case 7:
                    this.in5_var = (int)(val);
                    return; 
                case 8:
                    this.in6_var = (int)(val);
                    return; 
                case 9:
                    this.in7_var = (int)(val);
                    return; 
                case 10:
                    this.in8_var = (int)(val);
                    return; 
                case 11:
                    this.in9_var = (int)(val);
                    return; 
                case 12:
                    this.in10_var = (int)(val);
                    return; 
                case 13:
                    this.in11_var = (int)(val);
                    return; 
                case 14:
                    this.in12_var = (int)(val);
                    return; 
                case 15:
                    this.in13_var = (int)(val);
                    return; 
                case 16:
                    this.in14_var = (int)(val);
                    return; 
                case 17:
                    this.in15_var = (int)(val);
                    return; 
                case 18:
                    this.index_var = (int)(val);
                    return; 
                default:
                    return;
            }

        }

        /// <summary>
        /// Sends the current value of one input to the device at Id * 200 plus the offset from the
        /// matching _memaddr field. It bypasses the setters' equality check, so the value is sent
        /// even when nothing has changed. It waits up to 1000 ms for DataUpdateLock and returns
        /// without writing if it cannot get it.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // DataUpdateLock comes from the base class. Holding it keeps this write from
            // overlapping other code that takes the same lock.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) return;
            try
            {
                byte[] ba = null;
                int memaddress = 0;

                switch (valsel)
                {
                    // The cases use the same valsel numbers as GetInConValue, and each pairs the
                    // property's current value with its offset field. A valsel outside 0 to 18,
                    // including the outputs 33 and 34, leaves ba null.
                    case 0:
                        ba = BitConverter.GetBytes(default_var);
                        memaddress = default_var_memaddr;
                        break;
                    case 1:
                        ba = BitConverter.GetBytes(select_var);
                        memaddress = select_var_memaddr;
                        break;
                    case 2:
                        ba = BitConverter.GetBytes(in0_var);
                        memaddress = in0_var_memaddr;
                        break;
                    case 3:
                        ba = BitConverter.GetBytes(in1_var);
                        memaddress = in1_var_memaddr;
                        break;
                    case 4:
                        ba = BitConverter.GetBytes(in2_var);
                        memaddress = in2_var_memaddr;
                        break;
                    case 5:
                        ba = BitConverter.GetBytes(in3_var);
                        memaddress = in3_var_memaddr;
                        break;
                    case 6:
                        ba = BitConverter.GetBytes(in4_var);
                        memaddress = in4_var_memaddr;
                        break;
                    case 7:
                        ba = BitConverter.GetBytes(in5_var);
                        memaddress = in5_var_memaddr;
                        break;
                    case 8:
                        ba = BitConverter.GetBytes(in6_var);
                        memaddress = in6_var_memaddr;
                        break;
                    case 9:
                        ba = BitConverter.GetBytes(in7_var);
                        memaddress = in7_var_memaddr;
                        break;
                    case 10:
                        ba = BitConverter.GetBytes(in8_var);
                        memaddress = in8_var_memaddr;
                        break;
                    case 11:
                        ba = BitConverter.GetBytes(in9_var);
                        memaddress = in9_var_memaddr;
                        break;
                    case 12:
                        ba = BitConverter.GetBytes(in10_var);
                        memaddress = in10_var_memaddr;
                        break;
                    case 13:
                        ba = BitConverter.GetBytes(in11_var);
                        memaddress = in11_var_memaddr;
                        break;
                    case 14:
                        ba = BitConverter.GetBytes(in12_var);
                        memaddress = in12_var_memaddr;
                        break;
                    case 15:
                        ba = BitConverter.GetBytes(in13_var);
                        memaddress = in13_var_memaddr;
                        break;
                    case 16:
                        ba = BitConverter.GetBytes(in14_var);
                        memaddress = in14_var_memaddr;
                        break;
                    case 17:
                        ba = BitConverter.GetBytes(in15_var);
                        memaddress = in15_var_memaddr;
                        break;
                    case 18:
                        ba = BitConverter.GetBytes(index_var);
                        memaddress = index_var_memaddr;
                        break;
                }
                // ba.Length is 4 in every case, int or float. Example: Id 4 and valsel 5 (in3)
                // write 4 bytes at 4 * 200 + 92 = 892.
                if (ba != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + memaddress), (uint)ba.Length, ba);
                }
            }
            finally
            {
                // Exit runs only after a successful TryEnter, because the early return comes
                // before the try block.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }



        /// <summary>
        /// Output values: 33 reads wert_var and 34 reads select_var. Any nonzero value gives true;
        /// any other valsel returns false with val untouched.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 33:
                    val = (wert_var == 0) ? false : true;
                    return true;
                case 34:
                    val = (select_var == 0) ? false : true;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Integer output view; both outputs are ints already.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 33:
                    val = (int)(wert_var);
                    return true;
                case 34:
                    val = (int)(select_var);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Float output view; ints above 2^24 in magnitude may round, as in the float input getter.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 33:
                    val = (float)(wert_var);
                    return true;
                case 34:
                    val = (float)(select_var);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Output 33 reports Wert_OutConnection's current type, which follows ExtCode (int_type,
        /// intBin_type or intDT_type). Output 34 is always int_type, and any other valsel gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 33:
                    return Wert_OutConnection.DataType;
                case 34:
                    return BlockConnectionDataTyp.int_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// valsel 1 gets int_type directly. Every other valsel goes to the base lookup of the input
        /// connection, and if that returns no connection the ?. and ?? operators yield No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 1:
                    return BlockConnectionDataTyp.int_type;
                default:
                    break;
            }
            return GetBlockConnection(true, valsel)?.DataType ?? BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Renders a 32-bit value as four lines of eight binary digits, one line per byte in the
        /// order BitConverter returns them, which is least significant byte first on little-endian
        /// machines. Example: 261 (0x105) gives 00000101, 00000001, 00000000 and 00000000 on
        /// separate lines.
        /// </summary>
        private string GetBitsText(uint val)
        {
            byte[] ba;
            ba = BitConverter.GetBytes(val);
            if((ba == null)||(ba.Length<4))
            {
                return ".?.";
            }
            else
            {
                // PadLeft keeps the leading zeros that Convert.ToString(x, 2) drops; without it,
                // byte 5 would print as 101.
                return ""
                    + Convert.ToString(ba[0], 2).PadLeft(8, '0') + "\n"
                    + Convert.ToString(ba[1], 2).PadLeft(8, '0') + "\n"
                    + Convert.ToString(ba[2], 2).PadLeft(8, '0') + "\n"
                    + Convert.ToString(ba[3], 2).PadLeft(8, '0');
            }
        }

        /// <summary>
        /// Builds the display text for the block's result by ExtCode. Code 1 shows wert_var's bits
        /// through GetBitsText, code 2 formats it with umsrDT.GetTimeTextMultiLine, and any other
        /// code prints the decimal number.
        /// </summary>
        public override string GetBlockValueText()
        {
            switch (MetaInfo.ExtCode)
            {
                case 1:
                    // The cast to uint keeps the bit pattern of negative values, so -1 shows four
                    // lines of 11111111.
                    return GetBitsText((uint)wert_var);    
                case 2:
                    return umsrDT.GetTimeTextMultiLine(wert_var);
                default:
                    return wert_var.ToString();
            }
        }

        /// <summary>
        /// Shows the current select value under the label Auswahl: with select 5 the text is
        /// Auswahl: followed by 5 on the next line.
        /// </summary>
        public override string GetBlockParamText()
        {
            return "Auswahl:\n" + select_var.ToString();
        }

        /// <summary>
        /// ExtCode 1 retypes the default input, the sixteen entries and the Wert output to
        /// intBin_type, and ExtCode 2 retypes them to intDT_type; each also picks its matching
        /// symbol image. The select and index connections keep int_type in both cases. Any other
        /// ExtCode changes nothing, so the types and SymbolFile keep what an earlier call or
        /// SetDefaults set. SetDefaults does not reset connection types.
        /// </summary>
        public override void InitByExtCode()
        {
            switch (MetaInfo.ExtCode)
            {
                case 1:
                    // Default_Connection, declared float_type, also gets the integer-based type
                    // here, while default_var itself stays a float.
                    this.Default_Connection.DataType = BlockConnectionDataTyp.intBin_type;
                    this.In0_Connection.DataType = BlockConnectionDataTyp.intBin_type;
                    this.In1_Connection.DataType = BlockConnectionDataTyp.intBin_type;
                    this.In2_Connection.DataType = BlockConnectionDataTyp.intBin_type;
                    this.In3_Connection.DataType = BlockConnectionDataTyp.intBin_type;
                    this.In4_Connection.DataType = BlockConnectionDataTyp.intBin_type;
                    this.In5_Connection.DataType = BlockConnectionDataTyp.intBin_type;
                    this.In6_Connection.DataType = BlockConnectionDataTyp.intBin_type;
                    this.In7_Connection.DataType = BlockConnectionDataTyp.intBin_type;
                    this.In8_Connection.DataType = BlockConnectionDataTyp.intBin_type;
                    this.In9_Connection.DataType = BlockConnectionDataTyp.intBin_type;
                    this.In10_Connection.DataType = BlockConnectionDataTyp.intBin_type;
                    this.In11_Connection.DataType = BlockConnectionDataTyp.intBin_type;
                    this.In12_Connection.DataType = BlockConnectionDataTyp.intBin_type;
                    this.In13_Connection.DataType = BlockConnectionDataTyp.intBin_type;
                    this.In14_Connection.DataType = BlockConnectionDataTyp.intBin_type;
                    this.In15_Connection.DataType = BlockConnectionDataTyp.intBin_type;
                    this.Wert_OutConnection.DataType = BlockConnectionDataTyp.intBin_type;
                    // This replaces the integer list image set in SetDefaults.
                    this.SymbolFile = @"block_image2/bitlist.png";
                    break;
                // Retypes the same connections as case 1, here to intDT_type, which matches the
                // umsrDT formatting in case 2 of GetBlockValueText.
                case 2:
                    this.Default_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    this.In0_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    this.In1_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    this.In2_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    this.In3_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    this.In4_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    this.In5_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    this.In6_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    this.In7_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    this.In8_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    this.In9_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    this.In10_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    this.In11_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    this.In12_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    this.In13_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    this.In14_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    this.In15_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    this.Wert_OutConnection.DataType = BlockConnectionDataTyp.intDT_type;
                    this.SymbolFile = @"block_image2/dtlist.png";
                    break;
            }
        }


    }
}
