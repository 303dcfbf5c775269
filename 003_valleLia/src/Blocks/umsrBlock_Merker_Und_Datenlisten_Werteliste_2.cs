/*
 * Mirrors one list block of an umsrDevice that has twenty integer inputs (two defaults, a select,
 * eight A/B value pairs and an index) and three output connections (Wert A, Wert B and the select
 * value). Values come in from a packed byte image through InitBlockDetails or
 * BlockDataDetailsUpdate and go out through GetBlockDetails. Single values are written through the
 * property setters or WriteInValaue, each at address Id*200 plus a fixed offset. The generic
 * accessors turn a connection number (0 to 19 for inputs, 34 to 36 for outputs) into the matching
 * property. SetDefaults must run before InitByExtCode, which retypes the A and B connections for
 * the bit and date-time variants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    public class umsrBlock_Merker_Und_Datenlisten_Werteliste_2 : umsrBlock
    {
        /// <summary>
        /// Backing fields for the twenty-two values, in the order they are packed: default A/B,
        /// Wert A/B, select, in0 to in7 as A/B pairs, then index. Each property below reads and
        /// writes one of them. InitBlockDetails and BlockDataDetailsUpdate set these fields
        /// directly, so loading data never triggers the outgoing write in a setter.
        /// </summary>
        private int _default_a_var;
        private int _default_b_var;
        private int _wert_a_var;
        private int _wert_b_var;
        private int _select_var;
        private int _in0_a_var;
        private int _in0_b_var;
        private int _in1_a_var;
        private int _in1_b_var;
        private int _in2_a_var;
        private int _in2_b_var;
        private int _in3_a_var;
        private int _in3_b_var;
        private int _in4_a_var;
        private int _in4_b_var;
        private int _in5_a_var;
        private int _in5_b_var;
        private int _in6_a_var;
        private int _in6_b_var;
        private int _in7_a_var;
        private int _in7_b_var;
        private int _index_var;

        /// <summary>
        /// Input connection descriptors. InIndex runs from 0 to 19 and is the valsel number that
        /// GetInConValue, SetInConValue, GetInLabel and WriteInValaue switch on, so changing an
        /// InIndex here means changing every one of those switches too. DataType starts as int_type
        /// for all of them. InitByExtCode may later switch the A and B descriptors to a bit or
        /// date-time type.
        /// </summary>
        public umsrBlockConnection Default_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Dieser Wert wird auf den Ausgang A übertragen, wenn der select Eingang kleiner als der Indexwert bzw. größer als Indexwert + 8 ist. ", BindingVar = "default_a_var", BindingConnectionVar = "Default_A_Connection", InIndex = 0, IsIn = true, Label = "default A" };
        public umsrBlockConnection Default_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Dieser Wert wird auf den Ausgang B übertragen, wenn der select Eingang kleiner als der Indexwert, bzw. größer als Indexwert + 8 ist. ", BindingVar = "default_b_var", BindingConnectionVar = "Default_B_Connection", InIndex = 1, IsIn = true, Label = "default B" };
        /// <summary>
        /// The select input shares BindingVar select_var with Select_OutConnection, so the value
        /// written to input 2 is the same value reported on output 36.
        /// </summary>
        public umsrBlockConnection Select_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Auswahl eines Werts. Der kleinste Index ist entsprechend den Einstellungen am Index-Eingang. ", BindingVar = "select_var", BindingConnectionVar = "Select_Connection", InIndex = 2, IsIn = true, Label = "select" };
        public umsrBlockConnection In0_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswerte", BindingVar = "in0_a_var", BindingConnectionVar = "In0_A_Connection", InIndex = 3, IsIn = true, Label = "in0 A" };
        public umsrBlockConnection In0_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in0_b_var", BindingConnectionVar = "In0_B_Connection", InIndex = 4, IsIn = true, Label = "in0 B" };
        public umsrBlockConnection In1_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in1_a_var", BindingConnectionVar = "In1_A_Connection", InIndex = 5, IsIn = true, Label = "in1 A" };
        public umsrBlockConnection In1_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in1_b_var", BindingConnectionVar = "In1_B_Connection", InIndex = 6, IsIn = true, Label = "in1 B" };
        public umsrBlockConnection In2_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in2_a_var", BindingConnectionVar = "In2_A_Connection", InIndex = 7, IsIn = true, Label = "in2 A" };
        public umsrBlockConnection In2_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in2_b_var", BindingConnectionVar = "In2_B_Connection", InIndex = 8, IsIn = true, Label = "in2 B" };
        public umsrBlockConnection In3_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in3_a_var", BindingConnectionVar = "In3_A_Connection", InIndex = 9, IsIn = true, Label = "in3 A" };
        public umsrBlockConnection In3_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in3_b_var", BindingConnectionVar = "In3_B_Connection", InIndex = 10, IsIn = true, Label = "in3 B" };
        public umsrBlockConnection In4_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in4_a_var", BindingConnectionVar = "In4_A_Connection", InIndex = 11, IsIn = true, Label = "in4 A" };
        public umsrBlockConnection In4_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in4_b_var", BindingConnectionVar = "In4_B_Connection", InIndex = 12, IsIn = true, Label = "in4 B" };
        public umsrBlockConnection In5_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in5_a_var", BindingConnectionVar = "In5_A_Connection", InIndex = 13, IsIn = true, Label = "in5 A" };
        public umsrBlockConnection In5_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in5_b_var", BindingConnectionVar = "In5_B_Connection", InIndex = 14, IsIn = true, Label = "in5 B" };
        public umsrBlockConnection In6_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in6_a_var", BindingConnectionVar = "In6_A_Connection", InIndex = 15, IsIn = true, Label = "in6 A" };
        public umsrBlockConnection In6_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in6_b_var", BindingConnectionVar = "In6_B_Connection", InIndex = 16, IsIn = true, Label = "in6 B" };
        public umsrBlockConnection In7_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in7_a_var", BindingConnectionVar = "In7_A_Connection", InIndex = 17, IsIn = true, Label = "in7 A" };
        public umsrBlockConnection In7_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in7_b_var", BindingConnectionVar = "In7_B_Connection", InIndex = 18, IsIn = true, Label = "in7 B" };
        /// <summary>
        /// Index is the last input, valsel 19. It is also the last value both in the packed
        /// integers and in the connection byte pairs.
        /// </summary>
        public umsrBlockConnection Index_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Bestimmt die Indexnummer des Eingangs in0 A oder in0 B.", BindingVar = "index_var", BindingConnectionVar = "Index_Connection", InIndex = 19, IsIn = true, Label = "index" };

        /// <summary>
        /// Output descriptors use InIndex 34, 35 and 36, which are the valsel numbers that
        /// GetConValue, GetOutLabel and GetOutConnectionDataTyp accept. Any other number falls
        /// through to their default branch.
        /// </summary>
        public umsrBlockConnection Wert_A_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Wert_A_OutConnection", Desc = "Ausgabewert A entsprechend der select-Auswahl, oder dem Defaultwert", BindingVar = "wert_a_var", InIndex = 34, IsIn = true, Label = "Wert A" };
        public umsrBlockConnection Wert_B_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Wert_B_OutConnection", Desc = "Ausgabewert A oder B entsprechend der select-Auswahl, oder der Defaultwert", BindingVar = "wert_b_var", InIndex = 35, IsIn = true, Label = "Wert B" };
        /// <summary>
        /// This output has no backing value of its own: GetConValue answers 36 from select_var.
        /// GetOutConnectionDataTyp reports int_type for it regardless of what its DataType holds.
        /// </summary>
        public umsrBlockConnection Select_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Select_OutConnection", Desc = "Auswahl eines Werts. Der kleinste Index ist entsprechend den Einstellungen am Index-Eingang. ", BindingVar = "select_var", InIndex = 36, IsIn = true, Label = "select" };

        /// <summary>
        /// Byte offsets of each value inside the block's address window, four apart because each
        /// value is an Int32: 68 for default A up to 152 for index. WriteInValaue adds these fields
        /// to Id*200, while the property setters repeat the same numbers as literals, so the two
        /// places must change together. Example: with Id 2, in3_b at offset 116 gives address 516.
        /// </summary>
        public int default_a_var_memaddr = 68;
        public int default_b_var_memaddr = 72;
        public int wert_a_var_memaddr = 76;
        public int wert_b_var_memaddr = 80;
        public int select_var_memaddr = 84;
        public int in0_a_var_memaddr = 88;
        public int in0_b_var_memaddr = 92;
        public int in1_a_var_memaddr = 96;
        public int in1_b_var_memaddr = 100;
        public int in2_a_var_memaddr = 104;
        public int in2_b_var_memaddr = 108;
        public int in3_a_var_memaddr = 112;
        public int in3_b_var_memaddr = 116;
        public int in4_a_var_memaddr = 120;
        public int in4_b_var_memaddr = 124;
        public int in5_a_var_memaddr = 128;
        public int in5_b_var_memaddr = 132;
        public int in6_a_var_memaddr = 136;
        public int in6_b_var_memaddr = 140;
        public int in7_a_var_memaddr = 144;
        public int in7_b_var_memaddr = 148;
        public int index_var_memaddr = 152;


        /// <summary>
        /// Builds the block with default metadata and connections only. Id stays as the base class
        /// leaves it, and InitByExtCode runs with whatever ExtCode MetaInfo holds at that point.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Werteliste_2(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

    /// <summary>
    /// Builds a block with a given Id and variant code. SetDefaults already calls InitByExtCode
    /// once, but ExtCode is assigned only afterwards. The second InitByExtCode call is therefore
    /// the one that applies the bit (1) or date-time (2) connection types. With ExtCode 0 that
    /// second call changes nothing.
    /// </summary>
    public umsrBlock_Merker_Und_Datenlisten_Werteliste_2(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            
        SetDefaults();

            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Builds a block from a byte image. BlockInit gets the id and array after SetDefaults has
        /// put the defaults in place. InitByExtCode runs last, so it uses the ExtCode that MetaInfo
        /// holds after BlockInit has run.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Werteliste_2(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
        SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }


        /// <summary>
        /// Sets the fixed identity, text and layout metadata of the list block, then builds the
        /// connection arrays and applies ExtCode. All three constructors call it before anything
        /// else touches the connections. In this class InConnectionList and OutConnectionList are
        /// filled only from here, through InitConnektionLists.
        /// </summary>
        public void SetDefaults()
        { 
            DataLength = 96;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN; 
            BlockName = "Merker und Datenlisten"; 
            BlockLabel = "M";
            BlockDesc = "Funktionsgruppe der Merker und Datenlisten\n Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben.\n In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden .\n";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WERTELISTE_2; 
            Name = "WerteListe 2"; 
            Desc = "Digitale Liste von 2 x 8 Ganzzahl-Werten, welche über einen Ganzzahleingang ausgewählt werden können. Mehrere dieser Listen können verkettet werden."; 
            Label = "gWL2"; 
            SymbolFile = "block_image2/mer_intlist2.png"; 
            ValueVataTyp = 0; 
            MetaInfo.Format = 3; 
            MetaInfo.Name = "Liste"; 
            MetaInfo.PosX = 0; 
            MetaInfo.PosY = 0; 
            MetaInfo.ImgAlt = 0; 
            MetaInfo.SizeY = 100; 
            MetaInfo.Category = ""; 
            MetaInfo.Unit = ""; 
            MetaInfo.Setting = 65535; 
            Param = 0;
            // The connection counts are taken here, before InitByExtCode runs. At this point each
            // descriptor still has the int_type it was created with, so the 20 inputs and 3
            // outputs are counted with that type, not with any later bit or date-time type.
            InitConnektionLists();
            // InitByExtCode runs here with the ExtCode MetaInfo holds now. The Id-and-ExtCode
            // constructor calls it again after assigning ExtCode.
            InitByExtCode();
        }

        /// <summary>
        /// Reads the full configuration from ba starting at pos and leaves pos just past it. The
        /// layout is 22 four-byte integers in the platform byte order BitConverter uses (88 bytes),
        /// then one BlockId byte and one ValSel byte for each of the 20 input connections (40
        /// bytes), 128 bytes in all. Fields are set directly, so no setter fires, nothing is sent
        /// and no PropertyChanged is raised. The order must match GetBlockDetails byte for byte.
        /// BitConverter.ToInt32 throws if fewer than four bytes remain, and the byte reads throw
        /// past the end of ba.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _default_a_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _default_b_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _wert_a_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _wert_b_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _select_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _in0_a_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _in0_b_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _in1_a_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _in1_b_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _in2_a_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _in2_b_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _in3_a_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _in3_b_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _in4_a_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _in4_b_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _in5_a_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _in5_b_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _in6_a_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _in6_b_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _in7_a_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _in7_b_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _index_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            // From here each input connection takes two bytes, BlockId then ValSel, in InIndex
            // order 0 to 19. Output connections have no entry in this image. Example: with pos 10
            // on entry the integers end at 98, so Default A reads BlockId from byte 98 and ValSel
            // from byte 99.
            Default_A_Connection.BlockId = ba[pos];
            pos++;
            Default_A_Connection.ValSel = ba[pos];
            pos++;
            Default_B_Connection.BlockId = ba[pos];
            pos++;
            Default_B_Connection.ValSel = ba[pos];
            pos++;
            Select_Connection.BlockId = ba[pos];
            pos++;
            Select_Connection.ValSel = ba[pos];
            pos++;
            In0_A_Connection.BlockId = ba[pos];
            pos++;
            In0_A_Connection.ValSel = ba[pos];
            pos++;
            In0_B_Connection.BlockId = ba[pos];
            pos++;
            In0_B_Connection.ValSel = ba[pos];
            pos++;
            In1_A_Connection.BlockId = ba[pos];
            pos++;
            In1_A_Connection.ValSel = ba[pos];
            pos++;
            In1_B_Connection.BlockId = ba[pos];
            pos++;
            In1_B_Connection.ValSel = ba[pos];
            pos++;
            In2_A_Connection.BlockId = ba[pos];
            pos++;
            In2_A_Connection.ValSel = ba[pos];
            pos++;
            In2_B_Connection.BlockId = ba[pos];
            pos++;
            In2_B_Connection.ValSel = ba[pos];
            pos++;
            In3_A_Connection.BlockId = ba[pos];
            pos++;
            In3_A_Connection.ValSel = ba[pos];
            pos++;
            In3_B_Connection.BlockId = ba[pos];
            pos++;
            In3_B_Connection.ValSel = ba[pos];
            pos++;
            In4_A_Connection.BlockId = ba[pos];
            pos++;
            In4_A_Connection.ValSel = ba[pos];
            pos++;
            In4_B_Connection.BlockId = ba[pos];
            pos++;
            In4_B_Connection.ValSel = ba[pos];
            pos++;
            In5_A_Connection.BlockId = ba[pos];
            pos++;
            In5_A_Connection.ValSel = ba[pos];
            pos++;
            In5_B_Connection.BlockId = ba[pos];
            pos++;
            In5_B_Connection.ValSel = ba[pos];
            pos++;
            In6_A_Connection.BlockId = ba[pos];
            pos++;
            In6_A_Connection.ValSel = ba[pos];
            pos++;
            In6_B_Connection.BlockId = ba[pos];
            pos++;
            In6_B_Connection.ValSel = ba[pos];
            pos++;
            In7_A_Connection.BlockId = ba[pos];
            pos++;
            In7_A_Connection.ValSel = ba[pos];
            pos++;
            In7_B_Connection.BlockId = ba[pos];
            pos++;
            In7_B_Connection.ValSel = ba[pos];
            pos++;
            Index_Connection.BlockId = ba[pos];
            pos++;
            Index_Connection.ValSel = ba[pos];
            pos++;
        }
            /// <summary>
            /// Refreshes the 22 integers from a live data image and advances pos by 88. The image
            /// uses the same order as InitBlockDetails but has no connection bytes. Each value is
            /// compared with its field first; only a changed one is stored and announced through
            /// PropertyChanged, so unchanged values cause no notifications. Writing the backing
            /// field instead of the property keeps the setter from sending the value straight back
            /// through umsr_BlockSetBlockConfig.
            /// </summary>
            public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // val is reused for every four-byte slot. pos advances after each read even when the
            // value is unchanged, and it has to: skipping an advance would shift every later value
            // onto the wrong offset.
            int val = 0;
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_default_a_var != val)
            {
                _default_a_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(default_a_var)));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_default_b_var != val)
            {
                _default_b_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(default_b_var)));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            // Wert A and Wert B arrive here like any other value. This is how the outputs reach
            // GetConValue and GetBlockValueText, because nothing in this class derives them from
            // select and the eight pairs.
            if (_wert_a_var != val)
            {
                _wert_a_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(wert_a_var)));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_wert_b_var != val)
            {
                _wert_b_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(wert_b_var)));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_select_var != val)
            {
                _select_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(select_var)));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_in0_a_var != val)
            {
                _in0_a_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in0_a_var)));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_in0_b_var != val)
            {
                _in0_b_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in0_b_var)));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_in1_a_var != val)
            {
                _in1_a_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in1_a_var)));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_in1_b_var != val)
            {
                _in1_b_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in1_b_var)));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_in2_a_var != val)
            {
                _in2_a_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in2_a_var)));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_in2_b_var != val)
            {
                _in2_b_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in2_b_var)));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_in3_a_var != val)
            {
                _in3_a_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in3_a_var)));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_in3_b_var != val)
            {
                _in3_b_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in3_b_var)));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_in4_a_var != val)
            {
                _in4_a_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in4_a_var)));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_in4_b_var != val)
            {
                _in4_b_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in4_b_var)));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_in5_a_var != val)
            {
                _in5_a_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in5_a_var)));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_in5_b_var != val)
            {
                _in5_b_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in5_b_var)));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_in6_a_var != val)
            {
                _in6_a_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in6_a_var)));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_in6_b_var != val)
            {
                _in6_b_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in6_b_var)));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_in7_a_var != val)
            {
                _in7_a_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in7_a_var)));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_in7_b_var != val)
            {
                _in7_b_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in7_b_var)));
            }
            // Index is the last integer of the live image. The connection byte pairs that
            // InitBlockDetails reads are not part of this update, so pos ends exactly 88 bytes
            // after where it began.
            val = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_index_var != val)
            {
                _index_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(index_var)));
            }
        }

    /// <summary>
    /// Writes the configuration into ba at pos in exactly the layout InitBlockDetails reads,
    /// leaving pos after the last byte. First come 22 integers via BitConverter.GetBytes (4 bytes
    /// each, platform byte order), then BlockId and ValSel for the 20 input connections, 128 bytes
    /// in all. ba needs at least 128 bytes from pos, or Buffer.BlockCopy and the indexed stores
    /// throw. Values come from the public getters, which return the backing fields.
    /// </summary>
    public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // dat is replaced for each value. pos moves by a fixed 4 rather than by dat.Length;
            // for an int both are four.
            byte[] dat = BitConverter.GetBytes(default_a_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            dat = BitConverter.GetBytes(default_b_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            dat = BitConverter.GetBytes(wert_a_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            dat = BitConverter.GetBytes(wert_b_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            dat = BitConverter.GetBytes(select_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            dat = BitConverter.GetBytes(in0_a_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            dat = BitConverter.GetBytes(in0_b_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            dat = BitConverter.GetBytes(in1_a_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            dat = BitConverter.GetBytes(in1_b_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            dat = BitConverter.GetBytes(in2_a_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            dat = BitConverter.GetBytes(in2_b_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            dat = BitConverter.GetBytes(in3_a_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            dat = BitConverter.GetBytes(in3_b_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            dat = BitConverter.GetBytes(in4_a_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            dat = BitConverter.GetBytes(in4_b_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            dat = BitConverter.GetBytes(in5_a_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            dat = BitConverter.GetBytes(in5_b_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            dat = BitConverter.GetBytes(in6_a_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            dat = BitConverter.GetBytes(in6_b_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            dat = BitConverter.GetBytes(in7_a_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            dat = BitConverter.GetBytes(in7_b_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            dat = BitConverter.GetBytes(index_var);
            Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos = pos + 4;

            // Connection pairs follow the integers in InIndex order. A round trip through this
            // method and InitBlockDetails keeps every BlockId and ValSel at the same position.
            ba[pos] = Default_A_Connection.BlockId;
            pos++;
            ba[pos] = Default_A_Connection.ValSel;
            pos++;
            ba[pos] = Default_B_Connection.BlockId;
            pos++;
            ba[pos] = Default_B_Connection.ValSel;
            pos++;
            ba[pos] = Select_Connection.BlockId;
            pos++;
            ba[pos] = Select_Connection.ValSel;
            pos++;
            ba[pos] = In0_A_Connection.BlockId;
            pos++;
            ba[pos] = In0_A_Connection.ValSel;
            pos++;
            ba[pos] = In0_B_Connection.BlockId;
            pos++;
            ba[pos] = In0_B_Connection.ValSel;
            pos++;
            ba[pos] = In1_A_Connection.BlockId;
            pos++;
            ba[pos] = In1_A_Connection.ValSel;
            pos++;
            ba[pos] = In1_B_Connection.BlockId;
            pos++;
            ba[pos] = In1_B_Connection.ValSel;
            pos++;
            ba[pos] = In2_A_Connection.BlockId;
            pos++;
            ba[pos] = In2_A_Connection.ValSel;
            pos++;
            ba[pos] = In2_B_Connection.BlockId;
            pos++;
            ba[pos] = In2_B_Connection.ValSel;
            pos++;
            ba[pos] = In3_A_Connection.BlockId;
            pos++;
            ba[pos] = In3_A_Connection.ValSel;
            pos++;
            ba[pos] = In3_B_Connection.BlockId;
            pos++;
            ba[pos] = In3_B_Connection.ValSel;
            pos++;
            ba[pos] = In4_A_Connection.BlockId;
            pos++;
            ba[pos] = In4_A_Connection.ValSel;
            pos++;
            ba[pos] = In4_B_Connection.BlockId;
            pos++;
            ba[pos] = In4_B_Connection.ValSel;
            pos++;
            ba[pos] = In5_A_Connection.BlockId;
            pos++;
            ba[pos] = In5_A_Connection.ValSel;
            pos++;
            ba[pos] = In5_B_Connection.BlockId;
            pos++;
            ba[pos] = In5_B_Connection.ValSel;
            pos++;
            ba[pos] = In6_A_Connection.BlockId;
            pos++;
            ba[pos] = In6_A_Connection.ValSel;
            pos++;
            ba[pos] = In6_B_Connection.BlockId;
            pos++;
            ba[pos] = In6_B_Connection.ValSel;
            pos++;
            ba[pos] = In7_A_Connection.BlockId;
            pos++;
            ba[pos] = In7_A_Connection.ValSel;
            pos++;
            ba[pos] = In7_B_Connection.BlockId;
            pos++;
            ba[pos] = In7_B_Connection.ValSel;
            pos++;
            ba[pos] = Index_Connection.BlockId;
            pos++;
            ba[pos] = Index_Connection.ValSel;
            pos++;
        }
    

        /// <summary>
        /// Each of the 22 value properties follows this pattern. The getter returns the field. The
        /// setter ignores an unchanged value. Otherwise it sends the four bytes of the new value to
        /// address Id*200 plus the offset (68 here) when Device and its commands exist, then stores
        /// the value and raises PropertyChanged. Example: with Id 4, setting default A to 7 writes
        /// the bytes of 7 at address 868.
        /// </summary>
        public int default_a_var
        {
            get
            {
                return _default_a_var;
            }
            set
            {
                // Returning early on an equal value skips both the write and the PropertyChanged.
                // It also means setting the same value again never resends it; WriteInValaue is
                // the call that resends a current value.
                if (_default_a_var == value) return;
                // Without a device or commands object the value is still stored and announced, so
                // a block with no device keeps and reports its values. Id is a byte, and
                // multiplying by 200u makes the address arithmetic uint.
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4, BitConverter.GetBytes(value));
                // The field is updated only after the send returns. Any PropertyChanged handler
                // therefore runs after the write and sees the new value.
                _default_a_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(default_a_var)));
            }
        }

        public int default_b_var
        {
            get
            {
                return _default_b_var;
            }
            set
            {
                if (_default_b_var == value) return;
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4, BitConverter.GetBytes(value));
                _default_b_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(default_b_var)));
            }
        }

        /// <summary>
        /// Output A has its own setter at offset 76, but no SetInConValue overload reaches it.
        /// Apart from direct property access, it changes only through InitBlockDetails and
        /// BlockDataDetailsUpdate.
        /// </summary>
        public int wert_a_var
        {
            get
            {
                return _wert_a_var;
            }
            set
            {
                if (_wert_a_var == value) return;
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76u, 4, BitConverter.GetBytes(value));
                _wert_a_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(wert_a_var)));
            }
        }

        public int wert_b_var
        {
            get
            {
                return _wert_b_var;
            }
            set
            {
                if (_wert_b_var == value) return;
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80u, 4, BitConverter.GetBytes(value));
                _wert_b_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(wert_b_var)));
            }
        }

        /// <summary>
        /// Offset 84. This one value is reported as input 2 and as output 36, and GetBlockParamText
        /// shows it.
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
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84u, 4, BitConverter.GetBytes(value));
                _select_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(select_var)));
            }
        }

        /// <summary>
        /// The eight A/B pairs sit at offsets 88 to 148, A before B, each pair eight bytes after
        /// the previous one. inN A is at 88 + 8*N and inN B at 92 + 8*N; for example in5 B is at 92
        /// + 40 = 132.
        /// </summary>
        public int in0_a_var
        {
            get
            {
                return _in0_a_var;
            }
            set
            {
                if (_in0_a_var == value) return;
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 88u, 4, BitConverter.GetBytes(value));
                _in0_a_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in0_a_var)));
            }
        }

        public int in0_b_var
        {
            get
            {
                return _in0_b_var;
            }
            set
            {
                if (_in0_b_var == value) return;
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 92u, 4, BitConverter.GetBytes(value));
                _in0_b_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in0_b_var)));
            }
        }

        public int in1_a_var
        {
            get
            {
                return _in1_a_var;
            }
            set
            {
                if (_in1_a_var == value) return;
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 96u, 4, BitConverter.GetBytes(value));
                _in1_a_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in1_a_var)));
            }
        }

        public int in1_b_var
        {
            get
            {
                return _in1_b_var;
            }
            set
            {
                if (_in1_b_var == value) return;
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 100u, 4, BitConverter.GetBytes(value));
                _in1_b_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in1_b_var)));
            }
        }

        public int in2_a_var
        {
            get
            {
                return _in2_a_var;
            }
            set
            {
                if (_in2_a_var == value) return;
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 104u, 4, BitConverter.GetBytes(value));
                _in2_a_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in2_a_var)));
            }
        }

        public int in2_b_var
        {
            get
            {
                return _in2_b_var;
            }
            set
            {
                if (_in2_b_var == value) return;
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 108u, 4, BitConverter.GetBytes(value));
                _in2_b_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in2_b_var)));
            }
        }

        public int in3_a_var
        {
            get
            {
                return _in3_a_var;
            }
            set
            {
                if (_in3_a_var == value) return;
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 112u, 4, BitConverter.GetBytes(value));
                _in3_a_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in3_a_var)));
            }
        }

        public int in3_b_var
        {
            get
            {
                return _in3_b_var;
            }
            set
            {
                if (_in3_b_var == value) return;
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 116u, 4, BitConverter.GetBytes(value));
                _in3_b_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in3_b_var)));
            }
        }

        public int in4_a_var
        {
            get
            {
                return _in4_a_var;
            }
            set
            {
                if (_in4_a_var == value) return;
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 120u, 4, BitConverter.GetBytes(value));
                _in4_a_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in4_a_var)));
            }
        }

        public int in4_b_var
        {
            get
            {
                return _in4_b_var;
            }
            set
            {
                if (_in4_b_var == value) return;
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 124u, 4, BitConverter.GetBytes(value));
                _in4_b_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in4_b_var)));
            }
        }

        public int in5_a_var
        {
            get
            {
                return _in5_a_var;
            }
            set
            {
                if (_in5_a_var == value) return;
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 128u, 4, BitConverter.GetBytes(value));
                _in5_a_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in5_a_var)));
            }
        }

        public int in5_b_var
        {
            get
            {
                return _in5_b_var;
            }
            set
            {
                if (_in5_b_var == value) return;
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 132u, 4, BitConverter.GetBytes(value));
                _in5_b_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in5_b_var)));
            }
        }

        public int in6_a_var
        {
            get
            {
                return _in6_a_var;
            }
            set
            {
                if (_in6_a_var == value) return;
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 136u, 4, BitConverter.GetBytes(value));
                _in6_a_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in6_a_var)));
            }
        }

        public int in6_b_var
        {
            get
            {
                return _in6_b_var;
            }
            set
            {
                if (_in6_b_var == value) return;
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 140u, 4, BitConverter.GetBytes(value));
                _in6_b_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in6_b_var)));
            }
        }

        public int in7_a_var
        {
            get
            {
                return _in7_a_var;
            }
            set
            {
                if (_in7_a_var == value) return;
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 144u, 4, BitConverter.GetBytes(value));
                _in7_a_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in7_a_var)));
            }
        }

        public int in7_b_var
        {
            get
            {
                return _in7_b_var;
            }
            set
            {
                if (_in7_b_var == value) return;
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 148u, 4, BitConverter.GetBytes(value));
                _in7_b_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in7_b_var)));
            }
        }

        /// <summary>
        /// Offset 152 is the last four-byte slot. The integer window ends at 156, which stays below
        /// the 200 that separate consecutive Ids.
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
                if(Device!=null && Device.commands != null)
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 152u, 4, BitConverter.GetBytes(value));
                _index_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(index_var)));
            }
        }

        /// <summary>
        /// Collects the descriptors into InConnectionList (20 entries in InIndex order, so list
        /// position equals valsel for inputs) and OutConnectionList (3 entries). It sets each
        /// descriptor's parentblock to this block and counts numeric and digital connections.
        /// InternVariableList is installed empty, because this block has no internal variables.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> intmp = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outtmp = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internvartmp = new List<umsrInternVarDesc>();

            intmp.Add(Default_A_Connection);
            intmp.Add(Default_B_Connection);
            intmp.Add(Select_Connection);
            intmp.Add(In0_A_Connection);
            intmp.Add(In0_B_Connection);
            intmp.Add(In1_A_Connection);
            intmp.Add(In1_B_Connection);
            intmp.Add(In2_A_Connection);
            intmp.Add(In2_B_Connection);
            intmp.Add(In3_A_Connection);
            intmp.Add(In3_B_Connection);
            intmp.Add(In4_A_Connection);
            intmp.Add(In4_B_Connection);
            intmp.Add(In5_A_Connection);
            intmp.Add(In5_B_Connection);
            intmp.Add(In6_A_Connection);
            intmp.Add(In6_B_Connection);
            intmp.Add(In7_A_Connection);
            intmp.Add(In7_B_Connection);
            intmp.Add(Index_Connection);

            outtmp.Add(Wert_A_OutConnection);
            outtmp.Add(Wert_B_OutConnection);
            outtmp.Add(Select_OutConnection);

            // A connection counts as numeric whenever its type is not dig_type. The counts are
            // taken once here; InitByExtCode does not recompute them.
            NumericOutConnectionCount = outtmp.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = intmp.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outtmp.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = intmp.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // parentblock lets each descriptor reach back to this block. The lists hold the same
            // objects as the properties, so later DataType changes made by InitByExtCode are also
            // visible through InConnectionList and OutConnectionList.
            foreach (umsrBlockConnection bc in intmp)
            {
                bc.parentblock = this;
            }
            foreach (umsrBlockConnection bc in outtmp)
            {
                bc.parentblock = this;
            }
            InConnectionList = intmp.ToArray();
            OutConnectionList = outtmp.ToArray();
            InternVariableList = internvartmp.ToArray();
        }



        /// <summary>
        /// Reads input valsel (0 to 19, as in InIndex) as a boolean. Any nonzero integer is true,
        /// so both 2 and -1 give true. Any other valsel returns false and leaves val as the caller
        /// passed it.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = default_a_var != 0; return true;
                case 1: val = default_b_var != 0; return true;
                case 2: val = select_var != 0; return true;
                case 3: val = in0_a_var != 0; return true;
                case 4: val = in0_b_var != 0; return true;
                case 5: val = in1_a_var != 0; return true;
                case 6: val = in1_b_var != 0; return true;
                case 7: val = in2_a_var != 0; return true;
                case 8: val = in2_b_var != 0; return true;
                case 9: val = in3_a_var != 0; return true;
                case 10: val = in3_b_var != 0; return true;
                case 11: val = in4_a_var != 0; return true;
                case 12: val = in4_b_var != 0; return true;
                case 13: val = in5_a_var != 0; return true;
                case 14: val = in5_b_var != 0; return true;
                case 15: val = in6_a_var != 0; return true;
                case 16: val = in6_b_var != 0; return true;
                case 17: val = in7_a_var != 0; return true;
                case 18: val = in7_b_var != 0; return true;
                case 19: val = index_var != 0; return true;
                default:    return false;
            }
        
        }
        /// <summary>
        /// Same mapping, returning the raw integer. An unknown valsel returns false, and val keeps
        /// the caller's value.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = default_a_var; return true;
                case 1: val = default_b_var; return true;
                case 2: val = select_var; return true;
                case 3: val = in0_a_var; return true;
                case 4: val = in0_b_var; return true;
                case 5: val = in1_a_var; return true;
                case 6: val = in1_b_var; return true;
                case 7: val = in2_a_var; return true;
                case 8: val = in2_b_var; return true;
                case 9: val = in3_a_var; return true;
                case 10: val = in3_b_var; return true;
                case 11: val = in4_a_var; return true;
                case 12: val = in4_b_var; return true;
                case 13: val = in5_a_var; return true;
                case 14: val = in5_b_var; return true;
                case 15: val = in6_a_var; return true;
                case 16: val = in6_b_var; return true;
                case 17: val = in7_a_var; return true;
                case 18: val = in7_b_var; return true;
                case 19: val = index_var; return true;
                default: return false;
            }

        }
        /// <summary>
        /// The int converts implicitly to float, which is exact only up to 16777216 in magnitude.
        /// For example, 16777217 comes back as 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = default_a_var; return true;
                case 1: val = default_b_var; return true;
                case 2: val = select_var; return true;
                case 3: val = in0_a_var; return true;
                case 4: val = in0_b_var; return true;
                case 5: val = in1_a_var; return true;
                case 6: val = in1_b_var; return true;
                case 7: val = in2_a_var; return true;
                case 8: val = in2_b_var; return true;
                case 9: val = in3_a_var; return true;
                case 10: val = in3_b_var; return true;
                case 11: val = in4_a_var; return true;
                case 12: val = in4_b_var; return true;
                case 13: val = in5_a_var; return true;
                case 14: val = in5_b_var; return true;
                case 15: val = in6_a_var; return true;
                case 16: val = in6_b_var; return true;
                case 17: val = in7_a_var; return true;
                case 18: val = in7_b_var; return true;
                case 19: val = index_var; return true;
                default: return false;
            }

        }
        /// <summary>
        /// Variant without a success flag: an unknown valsel returns 0, which cannot be told apart
        /// from an input that really holds 0. Every int fits exactly in a double, so no value is
        /// rounded here.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return default_a_var;
                case 1: return default_b_var;
                case 2: return select_var;
                case 3: return in0_a_var;
                case 4: return in0_b_var;
                case 5: return in1_a_var;
                case 6: return in1_b_var;
                case 7: return in2_a_var;
                case 8: return in2_b_var;
                case 9: return in3_a_var;
                case 10: return in3_b_var;
                case 11: return in4_a_var;
                case 12: return in4_b_var;
                case 13: return in5_a_var;
                case 14: return in5_b_var;
                case 15: return in6_a_var;
                case 16: return in6_b_var;
                case 17: return in7_a_var;
                case 18: return in7_b_var;
                case 19: return index_var;
                default: return 0d;
            }

        }
        /// <summary>
        /// Label of output 34, 35 or 36, matching the Label of the output descriptors. Any other
        /// number gives an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 34: return "Wert A";
                case 35: return "Wert B";
                case 36: return "select";
                default: return "";
            }
        }
        /// <summary>
        /// Input labels for valsel 0 to 19, repeated from the descriptors' Label texts, so renaming
        /// a label means changing both places. Unknown numbers give an empty string.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "default A";
                case 1: return "default B";
                case 2: return "select";
                case 3: return "in0 A";
                case 4: return "in0 B";
                case 5: return "in1 A";
                case 6: return "in1 B";
                case 7: return "in2 A";
                case 8: return "in2 B";
                case 9: return "in3 A";
                case 10: return "in3 B";
                case 11: return "in4 A";
                case 12: return "in4 B";
                case 13: return "in5 A";
                case 14: return "in5 B";
                case 15: return "in6 A";
                case 16: return "in6 B";
                case 17: return "in7 A";
                case 18: return "in7 B";
                case 19: return "index";
                default: return "";
            }
        }

        /// <summary>
        /// Writes input valsel through its property, true as 1 and false as 0, so the setter's
        /// change check, device write and PropertyChanged all apply. Unknown numbers are ignored.
        /// Outputs 34 to 36 cannot be set through any SetInConValue overload.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: default_a_var = val ? 1 : 0; break;
                case 1: default_b_var = val ? 1 : 0; break;
                case 2: select_var = val ? 1 : 0; break;
                case 3: in0_a_var = val ? 1 : 0; break;
                case 4: in0_b_var = val ? 1 : 0; break;
                case 5: in1_a_var = val ? 1 : 0; break;
                case 6: in1_b_var = val ? 1 : 0; break;
                case 7: in2_a_var = val ? 1 : 0; break;
                case 8: in2_b_var = val ? 1 : 0; break;
                case 9: in3_a_var = val ? 1 : 0; break;
                case 10: in3_b_var = val ? 1 : 0; break;
                case 11: in4_a_var = val ? 1 : 0; break;
                case 12: in4_b_var = val ? 1 : 0; break;
                case 13: in5_a_var = val ? 1 : 0; break;
                case 14: in5_b_var = val ? 1 : 0; break;
                case 15: in6_a_var = val ? 1 : 0; break;
                case 16: in6_b_var = val ? 1 : 0; break;
                case 17: in7_a_var = val ? 1 : 0; break;
                case 18: in7_b_var = val ? 1 : 0; break;
                case 19: index_var = val ? 1 : 0; break;
                default: break;
            }
        }
        /// <summary>
        /// Integer form of the same mapping. val goes unchanged to the property setter, so an equal
        /// value is dropped by the setter's change check.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: default_a_var = val; break;
                case 1: default_b_var = val; break;
                case 2: select_var = val; break;
                case 3: in0_a_var = val; break;
                case 4: in0_b_var = val; break;
                case 5: in1_a_var = val; break;
                case 6: in1_b_var = val; break;
                case 7: in2_a_var = val; break;
                case 8: in2_b_var = val; break;
                case 9: in3_a_var = val; break;
                case 10: in3_b_var = val; break;
                case 11: in4_a_var = val; break;
                case 12: in4_b_var = val; break;
                case 13: in5_a_var = val; break;
                case 14: in5_b_var = val; break;
                case 15: in6_a_var = val; break;
                case 16: in6_b_var = val; break;
                case 17: in7_a_var = val; break;
                case 18: in7_b_var = val; break;
                case 19: index_var = val; break;
                default: break;
            }
        }
        /// <summary>
        /// The cast to int truncates toward zero before the setter runs, so 3.9 stores 3 and -3.9
        /// stores -3.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: default_a_var = (int)val; break;
                case 1: default_b_var = (int)val; break;
                case 2: select_var = (int)val; break;
                case 3: in0_a_var = (int)val; break;
                case 4: in0_b_var = (int)val; break;
                case 5: in1_a_var = (int)val; break;
                case 6: in1_b_var = (int)val; break;
                case 7: in2_a_var = (int)val; break;
                case 8: in2_b_var = (int)val; break;
                case 9: in3_a_var = (int)val; break;
                case 10: in3_b_var = (int)val; break;
                case 11: in4_a_var = (int)val; break;
                case 12: in4_b_var = (int)val; break;
                case 13: in5_a_var = (int)val; break;
                case 14: in5_b_var = (int)val; break;
                case 15: in6_a_var = (int)val; break;
                case 16: in6_b_var = (int)val; break;
                case 17: in7_a_var = (int)val; break;
                case 18: in7_b_var = (int)val; break;
                case 19: index_var = (int)val; break;
                default: break;
            }
        }


        /// <summary>
        /// Sends the current value of input valsel to its address again, even when it has not
        /// changed, which the property setters do not do. It waits up to 1000 ms for
        /// DataUpdateLock. If the lock is not obtained, the call returns without sending anything
        /// and without reporting it. Example: with Id 5, valsel 2 sends the four bytes of
        /// select_var to 5*200+84 = 1084.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (Monitor.TryEnter(DataUpdateLock, 1000))
            {
                try
                {
                    byte[] ba = null;
                    int memaddr = 0;
                    switch (valsel)
                    {
                        // Each case pairs the value's bytes with its offset from the public
                        // memaddr fields. An unknown valsel leaves ba null, and that is the only
                        // case in which nothing is sent.
                        case 0: ba = BitConverter.GetBytes(default_a_var); memaddr = default_a_var_memaddr; break;
                        case 1: ba = BitConverter.GetBytes(default_b_var); memaddr = default_b_var_memaddr; break;
                        case 2: ba = BitConverter.GetBytes(select_var); memaddr = select_var_memaddr; break;
                        case 3: ba = BitConverter.GetBytes(in0_a_var); memaddr = in0_a_var_memaddr; break;
                        case 4: ba = BitConverter.GetBytes(in0_b_var); memaddr = in0_b_var_memaddr; break;
                        case 5: ba = BitConverter.GetBytes(in1_a_var); memaddr = in1_a_var_memaddr; break;
                        case 6: ba = BitConverter.GetBytes(in1_b_var); memaddr = in1_b_var_memaddr; break;
                        case 7: ba = BitConverter.GetBytes(in2_a_var); memaddr = in2_a_var_memaddr; break;
                        case 8: ba = BitConverter.GetBytes(in2_b_var); memaddr = in2_b_var_memaddr; break;
                        case 9: ba = BitConverter.GetBytes(in3_a_var); memaddr = in3_a_var_memaddr; break;
                        case 10: ba = BitConverter.GetBytes(in3_b_var); memaddr = in3_b_var_memaddr; break;
                        case 11: ba = BitConverter.GetBytes(in4_a_var); memaddr = in4_a_var_memaddr; break;
                        case 12: ba = BitConverter.GetBytes(in4_b_var); memaddr = in4_b_var_memaddr; break;
                        case 13: ba = BitConverter.GetBytes(in5_a_var); memaddr = in5_a_var_memaddr; break;
                        case 14: ba = BitConverter.GetBytes(in5_b_var); memaddr = in5_b_var_memaddr; break;
                        case 15: ba = BitConverter.GetBytes(in6_a_var); memaddr = in6_a_var_memaddr; break;
                        case 16: ba = BitConverter.GetBytes(in6_b_var); memaddr = in6_b_var_memaddr; break;
                        case 17: ba = BitConverter.GetBytes(in7_a_var); memaddr = in7_a_var_memaddr; break;
                        case 18: ba = BitConverter.GetBytes(in7_b_var); memaddr = in7_b_var_memaddr; break;
                        case 19: ba = BitConverter.GetBytes(index_var); memaddr = index_var_memaddr; break;
                        default: break;
                    }

                    if (ba != null)
                    {
                        // The address is Id*200 plus the offset taken as uint. The length is
                        // ba.Length, which is four for an Int32.
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)memaddr, (uint)ba.Length, ba);
                    }
                }
                finally
                {
                    // Exit sits in finally so the lock is released even if the send throws. It
                    // runs only when TryEnter succeeded, so the lock is never released without
                    // being held.
                    Monitor.Exit(DataUpdateLock);
                }
            }
        }



        /// <summary>
        /// Output values as booleans: 34 is Wert A, 35 Wert B and 36 the select value, each true
        /// when nonzero. Other numbers return false with val untouched.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 34: val = wert_a_var != 0; return true;
                case 35: val = wert_b_var != 0; return true;
                case 36: val = select_var != 0; return true;
                default: return false;
            }
        }
        /// <summary>
        /// Integer form of the output mapping. It returns the stored values exactly as the last
        /// data image or setter left them.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 34: val = wert_a_var; return true;
                case 35: val = wert_b_var; return true;
                // Output 36 returns select_var, the same value as input 2, not a separately
                // computed selection.
                case 36: val = select_var; return true;
                default: return false;
            }
        }

        /// <summary>
        /// Float form of the output mapping. Integers beyond 16777216 in magnitude are rounded by
        /// the conversion to float.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 34: val = wert_a_var; return true;
                case 35: val = wert_b_var; return true;
                case 36: val = select_var; return true;
                default: return false;
            }
        }
        /// <summary>
        /// Output types: 34 and 35 follow their descriptors, so after InitByExtCode with ExtCode 1
        /// or 2 they report intBin_type or intDT_type. Output 36 is int_type in every case, and
        /// other numbers give No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 34: return Wert_A_OutConnection.DataType;
                case 35: return Wert_B_OutConnection.DataType;
                case 36: return BlockConnectionDataTyp.int_type;
                default: return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// Select (valsel 2) always reports int_type. Every other input asks GetBlockConnection for
        /// its descriptor and falls back to No when none comes back, so a retyped A or B input
        /// reports its current type.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 2: return BlockConnectionDataTyp.int_type;
                default: return GetBlockConnection(true, valsel)?.DataType ?? BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Renders a 32-bit value as four lines of eight binary digits, one line per byte, in the
        /// order BitConverter.GetBytes returns them. On little-endian platforms that puts the least
        /// significant byte first. Example there: 5 gives 00000101 followed by three lines of
        /// 00000000.
        /// </summary>
        private string GetBitsText(uint val) { 
            byte [] b = BitConverter.GetBytes(val);
            if(b == null || b.Length < 4)
                return ".?.";
            // PadLeft restores the leading zeros that Convert.ToString with base 2 drops, so every
            // line is exactly eight digits wide.
            return string.Format("{0}\n{1}\n{2}\n{3}",Convert.ToString(b[0], 2).PadLeft(8, '0'), Convert.ToString(b[1], 2).PadLeft(8, '0'), Convert.ToString(b[2], 2).PadLeft(8, '0'), Convert.ToString(b[3], 2).PadLeft(8, '0'));
        }

        /// <summary>
        /// Display text for the two outputs, A above B with an empty line between them, formatted
        /// by ExtCode. ExtCode 1 shows bit patterns, 2 goes through umsrDT.GetTimeTextMultiLine,
        /// and any other value shows decimal numbers. For example, 12 and -3 give 12, an empty
        /// line, then -3.
        /// </summary>
        public override string GetBlockValueText()
        {
            switch (MetaInfo.ExtCode)
            {
                // The cast to uint keeps the bit pattern of negative values, so -1 shows as four
                // lines of 11111111.
                case 1: return GetBitsText((uint)wert_a_var) + "\n\n" + GetBitsText((uint)wert_b_var);
                case 2: return valleLia.Converter.umsrDT.GetTimeTextMultiLine(wert_a_var) + "\n\n" + valleLia.Converter.umsrDT.GetTimeTextMultiLine(wert_b_var);
                default:  return wert_a_var.ToString() + "\n\n" + wert_b_var.ToString();
            }
        }
        /// <summary>
        /// Shows the current select value under the heading Auswahl: for select 3 the text is
        /// Auswahl:, a line break, then 3.
        /// </summary>
        public override string GetBlockParamText()
        {
            return "Auswahl:\n" + select_var.ToString();
        }

        /// <summary>
        /// Retypes the connections for the variant in MetaInfo.ExtCode, and each variant sets its
        /// own symbol image. ExtCode 1 sets both defaults, all sixteen pair inputs and both value
        /// outputs to intBin_type; ExtCode 2 sets them to intDT_type. Select, index and the select
        /// output keep int_type in every case. The default branch changes nothing, so types set by
        /// an earlier call stay if ExtCode later holds another value on the same object.
        /// </summary>
        public override void InitByExtCode()
        {
            switch (MetaInfo.ExtCode)
            {
                // The ten A-side descriptors are set first, then the ten B-side ones, all to the
                // same type. This matches GetBlockValueText, which formats A and B the same way
                // for each ExtCode.
                case 1: //List_Bit2
                    Default_A_Connection .DataType = BlockConnectionDataTyp.intBin_type;
                    In0_A_Connection .DataType = BlockConnectionDataTyp.intBin_type;
                    In1_A_Connection .DataType = BlockConnectionDataTyp.intBin_type;
                    In2_A_Connection .DataType = BlockConnectionDataTyp.intBin_type;
                    In3_A_Connection .DataType = BlockConnectionDataTyp.intBin_type;
                    In4_A_Connection .DataType = BlockConnectionDataTyp.intBin_type;
                    In5_A_Connection .DataType = BlockConnectionDataTyp.intBin_type;
                    In6_A_Connection .DataType = BlockConnectionDataTyp.intBin_type;
                    In7_A_Connection .DataType = BlockConnectionDataTyp.intBin_type;
                    Wert_A_OutConnection .DataType = BlockConnectionDataTyp.intBin_type;

                    Default_B_Connection .DataType = BlockConnectionDataTyp.intBin_type;
                    In0_B_Connection .DataType = BlockConnectionDataTyp.intBin_type;
                    In1_B_Connection .DataType = BlockConnectionDataTyp.intBin_type;
                    In2_B_Connection .DataType = BlockConnectionDataTyp.intBin_type;
                    In3_B_Connection .DataType = BlockConnectionDataTyp.intBin_type;
                    In4_B_Connection .DataType = BlockConnectionDataTyp.intBin_type;
                    In5_B_Connection .DataType = BlockConnectionDataTyp.intBin_type;
                    In6_B_Connection .DataType = BlockConnectionDataTyp.intBin_type;
                    In7_B_Connection .DataType = BlockConnectionDataTyp.intBin_type;
                    Wert_B_OutConnection .DataType = BlockConnectionDataTyp.intBin_type;
                    SymbolFile = "block_image2/mer_bit_list2.png"; 
                    break;
                // Same set of twenty descriptors as case 1, this time with the date-time type and
                // its own symbol file.
                case 2: //List_DT2   
                    Default_A_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    In0_A_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    In1_A_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    In2_A_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    In3_A_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    In4_A_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    In5_A_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    In6_A_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    In7_A_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    Wert_A_OutConnection.DataType = BlockConnectionDataTyp.intDT_type;

                    Default_B_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    In0_B_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    In1_B_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    In2_B_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    In3_B_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    In4_B_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    In5_B_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    In6_B_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    In7_B_Connection.DataType = BlockConnectionDataTyp.intDT_type;
                    Wert_B_OutConnection.DataType = BlockConnectionDataTyp.intDT_type;
                    SymbolFile = "block_image2/mer_dt_lst2.png";
                    break;
                // Any other ExtCode, including 0, leaves the descriptors and symbol file as they
                // are. On a freshly built block these are the int_type descriptors and the image
                // set in SetDefaults.
                default: break;
            }
        }

    }
}
