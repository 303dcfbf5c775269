/*
 * Models one dip-switch input block of a device program, mirroring its variables and wiring in a
 * 200-byte region per block at Id * 200 + offset. It holds five digital input bits in DigiStateIn,
 * four output bits in DigiStateOut, seven int parameters at offsets 80-107 and four byte settings
 * at 108-111. Construction runs SetDefaults, which builds the connection arrays through
 * InitConnektionLists. Device bytes come in through InitBlockDetails (full image) or
 * BlockDataDetailsUpdate (values only), and GetBlockDetails writes the same layout back. Edits go
 * out through the property setters or SetInConValue followed by WriteInValaue, and the graph reads
 * values through the GetInConValue and GetConValue selector switches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using valleLia.umsrSystem;
using System.Threading;

namespace valleLia.Blocks
{
    /// <summary>
    /// Exposes the block's selector-keyed read and write entry points to the base umsrBlock
    /// machinery. Each switch below decodes an int selector through BlockBindingConstants. The
    /// per-field setters push single values to the device, while the byte-array methods move the
    /// whole detail section at once.
    /// </summary>
    public class umsrBlock_DIN_DIP_IN : umsrBlock
    {
        /// <summary>Selector values (valsel): the inputs' InIndex 0-7; outputs in1-in4 0-3, inverted 16-19, codes 38-41 (InIndex = ConID).</summary>
        private enum BlockBindingConstants
        {
            /// <summary>
            /// Members without an explicit value count up from the previous one, so digin_Update
            /// through offset3_var take 0 to 7 in declaration order. Inserting or reordering a
            /// member here shifts every later input selector and breaks stored ValSel bytes that
            /// refer to them.
            /// </summary>
            digin_Update, digin_Bit4, digin_Bit5, digin_Bit6, digin_Bit7, offset1_var, offset2_var, offset3_var,
            /// <summary>
            /// digout_In1 = 0 restarts the count, so output selectors reuse values already held by
            /// the input members. C# allows duplicate enum values, but one switch cannot use both
            /// sets, because two case labels with the same constant do not compile. Input and
            /// output selectors are therefore decoded in separate methods.
            /// </summary>
            digout_In1 = 0, digout_In2, digout_In3, digout_In4, notdigout_In1 = 16, notdigout_In2, notdigout_In3, notdigout_In4,
            code_var = 38, code1_var, code2_var, code3_var
        }
        /// <summary>MetaInfo.Format is the number of decimals: 0 for an integer value.</summary>
        private enum UMSR_BLOCKVALFMT { UMSR_BLOCKVALFMT_INT = 0 }
        #region DigiIn_Values
        /// <summary>
        /// Bit 0 of DigiStateIn. The getter masks that single bit, and the setter reads the current
        /// bit first so PropertyChanged fires only when the stored bit actually flips.
        /// </summary>
        public bool digin_Update
        {
            get { return (DigiStateIn & (1 << 0)) != 0; }
            set
            {
                var isSet = ((DigiStateIn & (1 << 0)) != 0);
                // Setting the value the bit already holds does nothing. Repeated true assignments
                // therefore raise no PropertyChanged and leave the other bits alone.
                if (value != isSet)
                {
                    // Clearing works because ~(1 << 0) is the int -2, which the unchecked cast
                    // turns into the ushort 0xFFFE. The AND then clears bit 0 and keeps bits 1-15.
                    // Without unchecked, converting that negative constant to ushort would not
                    // compile.
                    if (value) DigiStateIn |= (1 << 0);
                    else DigiStateIn &= unchecked((ushort)~(1 << 0));

                    OnPropertyChanged(nameof(digin_Update));
                }
            }
        }
        /// <summary>
        /// Despite the name, digin_Bit4 lives in bit 1 of DigiStateIn. digin_Bit4 to digin_Bit7 map
        /// to bits 1 to 4, one position after digin_Update in bit 0.
        /// </summary>
        public bool digin_Bit4
        {
            get { return (DigiStateIn & (1 << 1)) != 0; }
            set
            {
                var isSet = ((DigiStateIn & (1 << 1)) != 0);
                if (value != isSet)
                {
                    if (value) DigiStateIn |= (1 << 1);
                    else DigiStateIn &= unchecked((ushort)~(1 << 1));

                    OnPropertyChanged(nameof(digin_Bit4));
                }
            }
        }
        /// <summary>
        /// Bit 2 of DigiStateIn, with the same compare-then-set pattern as digin_Update.
        /// </summary>
        public bool digin_Bit5
        {
            get { return (DigiStateIn & (1 << 2)) != 0; }
            set
            {
                var isSet = ((DigiStateIn & (1 << 2)) != 0);
                if (value != isSet)
                {
                    if (value) DigiStateIn |= (1 << 2);
                    else DigiStateIn &= unchecked((ushort)~(1 << 2));

                    OnPropertyChanged(nameof(digin_Bit5));
                }
            }
        }
        /// <summary>
        /// Bit 3 of DigiStateIn. For example, DigiStateIn 0x0008 reads true here and false for
        /// every other digin_* property.
        /// </summary>
        public bool digin_Bit6
        {
            get { return (DigiStateIn & (1 << 3)) != 0; }
            set
            {
                var isSet = ((DigiStateIn & (1 << 3)) != 0);
                if (value != isSet)
                {
                    if (value) DigiStateIn |= (1 << 3);
                    else DigiStateIn &= unchecked((ushort)~(1 << 3));

                    OnPropertyChanged(nameof(digin_Bit6));
                }
            }
        }
        /// <summary>
        /// Bit 4 of DigiStateIn, the highest bit any digin_* property or SetInConValue touches.
        /// Bits 5-15 are never set by this class.
        /// </summary>
        public bool digin_Bit7
        {
            get { return (DigiStateIn & (1 << 4)) != 0; }
            set
            {
                var isSet = ((DigiStateIn & (1 << 4)) != 0);
                if (value != isSet)
                {
                    if (value) DigiStateIn |= (1 << 4);
                    else DigiStateIn &= unchecked((ushort)~(1 << 4));

                    OnPropertyChanged(nameof(digin_Bit7));
                }
            }
        }

        #endregion
        #region DigiOut_Values

        #region Bit0_Values
        /// <summary>
        /// Read-only view of bit 0 of DigiStateOut. No code in this class assigns DigiStateOut, and
        /// in1-in4 occupy bits 0-3. For example, DigiStateOut 0x0005 makes digout_In1 and
        /// digout_In3 true.
        /// </summary>
        public bool digout_In1
        {
            get { return (DigiStateOut & (1 << 0)) != 0; }
        }
        #endregion

        #region Bit1_Values
        public bool digout_In2
        {
            get { return (DigiStateOut & (1 << 1)) != 0; }
        }
        #endregion

        #region Bit2_Values
        public bool digout_In3
        {
            get { return (DigiStateOut & (1 << 2)) != 0; }
        }
        #endregion

        #region Bit3_Values
        public bool digout_In4
        {
            get { return (DigiStateOut & (1 << 3)) != 0; }
        }
        #endregion
        #endregion

        #region Int_Values
        //helper properties for int32 variables
        private int _offset1_var;
        /// <summary>
        /// Setting a new value first writes the four bytes of the int to device address Id * 200 +
        /// 80, then stores it and raises PropertyChanged. For example, block Id 3 writes to
        /// 680-683. Assigning the current value returns before any device traffic.
        /// </summary>
        public int offset1_var
        {
            get { return _offset1_var; }
            set
            {
                if (_offset1_var == value) return;
                // The device write comes before the field update, so a throwing command leaves the
                // old value stored. When Device or its commands object is null, the value changes
                // only locally.
                if (this.Device != null && this.Device.commands != null) this.Device.commands.umsr_BlockSetBlockConfig((((uint)Id * 200) + 80),(sizeof(int)),BitConverter.GetBytes(value));
                _offset1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(offset1_var)));
            }
        }
        private int _offset2_var;
        /// <summary>
        /// Same pattern at offset 84. With Id 0 this is address 84, directly after offset1_var's
        /// four bytes at 80-83.
        /// </summary>
        public int offset2_var
        {
            get { return _offset2_var; }
            set
            {
                if (_offset2_var == value) return;
                if (this.Device != null && this.Device.commands != null) this.Device.commands.umsr_BlockSetBlockConfig((((uint)Id * 200) + 84),(sizeof(int)),BitConverter.GetBytes(value));
                _offset2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(offset2_var)));
            }
        }
        private int _offset3_var;
        /// <summary>
        /// Offset 88 occupies bytes 88-91, ending right where code_var begins at 92.
        /// </summary>
        public int offset3_var
        {
            get { return _offset3_var; }
            set
            {
                if (_offset3_var == value) return;
                if (this.Device != null && this.Device.commands != null) this.Device.commands.umsr_BlockSetBlockConfig((((uint)Id * 200) + 88),(sizeof(int)),BitConverter.GetBytes(value));
                _offset3_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(offset3_var)));
            }
        }
        private int _code_var;
        /// <summary>
        /// code_var at offset 92 is also returned by the code output selector and is the value
        /// GetBlockValueText shows.
        /// </summary>
        public int code_var
        {
            get { return _code_var; }
            set
            {
                if (_code_var == value) return;
                if (this.Device != null && this.Device.commands != null) this.Device.commands.umsr_BlockSetBlockConfig((((uint)Id * 200) + 92),(sizeof(int)),BitConverter.GetBytes(value));
                _code_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(code_var)));
            }
        }
        private int _code1_var;
        /// <summary>
        /// Offsets 96, 100 and 104 for code1_var to code3_var keep the seven ints contiguous from
        /// 80 to 107. This matches the order InitBlockDetails and GetBlockDetails use.
        /// </summary>
        public int code1_var
        {
            get { return _code1_var; }
            set
            {
                if (_code1_var == value) return;
                if (this.Device != null && this.Device.commands != null) this.Device.commands.umsr_BlockSetBlockConfig((((uint)Id * 200) + 96),(sizeof(int)),BitConverter.GetBytes(value));
                _code1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(code1_var)));
            }
        }
        private int _code2_var;
        public int code2_var
        {
            get { return _code2_var; }
            set
            {
                if (_code2_var == value) return;
                if (this.Device != null && this.Device.commands != null) this.Device.commands.umsr_BlockSetBlockConfig((((uint)Id * 200) + 100),(sizeof(int)),BitConverter.GetBytes(value));
                _code2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(code2_var)));
            }
        }
        private int _code3_var;
        public int code3_var
        {
            get { return _code3_var; }
            set
            {
                if (_code3_var == value) return;
                if (this.Device != null && this.Device.commands != null) this.Device.commands.umsr_BlockSetBlockConfig((((uint)Id * 200) + 104),(sizeof(int)),BitConverter.GetBytes(value));
                _code3_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(code3_var)));
            }
        }

        #endregion

        #region Intern-Variables

        /// <summary>
        /// These public offsets repeat the literals hard-coded in the setters above. WriteInValaue
        /// reads offset1_var_memaddr to offset3_var_memaddr, while the setters use literals, so a
        /// layout change has to update both places.
        /// </summary>
        public int offset1_var_memaddr = 80;

        public int offset2_var_memaddr = 84;

        public int offset3_var_memaddr = 88;

        public int code_var_memaddr = 92;

        public int code1_var_memaddr = 96;

        public int code2_var_memaddr = 100;

        public int code3_var_memaddr = 104;

        /// <summary>
        /// The backing field starts at 0xff, matching the DefaultValue "255" of Bit0_InternVarDesc.
        /// SetDefaults' assignment of 0xff on a fresh instance therefore hits the early return and
        /// sends nothing to the device.
        /// </summary>
        private byte _bit0_var = 0xff;
        /// <summary>
        /// Byte 108 follows immediately after code3_var's bytes 104-107. bit1_var to bit3_var take
        /// 109 to 111, and the input connection pairs start at 112.
        /// </summary>
        public int bit0_var_memaddr = 108;
        /// <summary>
        /// Same write-then-store pattern as the int setters, but it addresses a single byte at Id *
        /// 200 + 108.
        /// </summary>
        public byte bit0_var
        {
            get { return _bit0_var; }
            set
            {
                if (_bit0_var == value) return;
                if (this.Device != null && this.Device.commands != null) this.Device.commands.umsr_BlockSetBlockConfig((((uint)Id * 200) + 108),(sizeof(byte)),BitConverter.GetBytes((short) value));
                _bit0_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(bit0_var)));
            }
        }

        private byte _bit1_var = 0xff;
        public int bit1_var_memaddr = 109;
        public byte bit1_var
        {
            get { return _bit1_var; }
            set
            {
                if (_bit1_var == value) return;
                if (this.Device != null && this.Device.commands != null) this.Device.commands.umsr_BlockSetBlockConfig((((uint)Id * 200) + 109),(sizeof(byte)),BitConverter.GetBytes((short) value));
                _bit1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(bit1_var)));
            }
        }

        private byte _bit2_var = 0xff;
        public int bit2_var_memaddr = 110;
        public byte bit2_var
        {
            get { return _bit2_var; }
            set
            {
                if (_bit2_var == value) return;
                if (this.Device != null && this.Device.commands != null) this.Device.commands.umsr_BlockSetBlockConfig((((uint)Id * 200) + 110),(sizeof(byte)),BitConverter.GetBytes((short) value));
                _bit2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(bit2_var)));
            }
        }

        private byte _bit3_var = 0xff;
        public int bit3_var_memaddr = 111;
        public byte bit3_var
        {
            get { return _bit3_var; }
            set
            {
                if (_bit3_var == value) return;
                if (this.Device != null && this.Device.commands != null) this.Device.commands.umsr_BlockSetBlockConfig((((uint)Id * 200) + 111),(sizeof(byte)),BitConverter.GetBytes((short) value));
                _bit3_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(bit3_var)));
            }
        }
        #endregion

        #region Connections

        /// <summary>
        /// Only this input sets RisingEdgeIn. conection_mem_offset_addr grows by 2 per input (112,
        /// 114 ... 126) because each input stores a BlockId byte and a ValSel byte. This matches
        /// the pair order that InitBlockDetails reads and GetBlockDetails writes.
        /// </summary>
        public umsrBlockConnection Update_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_din__DIP_IN__din__UPDATE_Desc, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Update_Connection", InIndex = 0, IsIn = true, Label = "update", conection_mem_offset_addr = 112, var_mem_offset_addr = 60, ConID = 0 };
        /// <summary>
        /// The digital inputs all give var_mem_offset_addr 60, while the int inputs point at their
        /// own variable offsets. InIndex 1 equals the digin_Bit4 selector.
        /// </summary>
        public umsrBlockConnection Bit4_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_din__DIP_IN__din__BIT4_Desc, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Bit4_Connection", InIndex = 1, IsIn = true, Label = "bit4", conection_mem_offset_addr = 114, var_mem_offset_addr = 60, ConID = 1 };
        public umsrBlockConnection Bit5_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_din__DIP_IN__din__BIT5_Desc, BindingVar = "DigiStateIn_Bit2", BindingConnectionVar = "Bit5_Connection", InIndex = 2, IsIn = true, Label = "bit5", conection_mem_offset_addr = 116, var_mem_offset_addr = 60, ConID = 2 };
        /// <summary>
        /// ShowDiagramLine = false is set on bit6, bit7 and the three offset inputs, and left at
        /// its default for update, bit4 and bit5.
        /// </summary>
        public umsrBlockConnection Bit6_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_din__DIP_IN__din__BIT6_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit3", BindingConnectionVar = "Bit6_Connection", InIndex = 3, IsIn = true, Label = "bit6", conection_mem_offset_addr = 118, var_mem_offset_addr = 60, ConID= 3 };
        public umsrBlockConnection Bit7_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_din__DIP_IN__din__BIT7_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit4", BindingConnectionVar = "Bit7_Connection", InIndex = 4, IsIn = true, Label = "bit7", conection_mem_offset_addr = 120, var_mem_offset_addr = 60, ConID= 4 };
        /// <summary>
        /// ConID 35 differs from InIndex 5, which is the value the selector switches use for
        /// offset1_var. var_mem_offset_addr 80 equals offset1_var_memaddr.
        /// </summary>
        public umsrBlockConnection Offset1_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_din__DIP_IN__nin__OFFSET1__Desc, BindingVar = "offset1_var", BindingConnectionVar = "Offset1_Connection", InIndex = 5, IsIn = true, Label = "offset1", conection_mem_offset_addr = 122, var_mem_offset_addr = 80, ConID= 35 };
        public umsrBlockConnection Offset2_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_din__DIP_IN__nin__OFFSET2__Desc, BindingVar = "offset2_var", BindingConnectionVar = "Offset2_Connection", InIndex = 6, IsIn = true, Label = "offset2", conection_mem_offset_addr = 124, var_mem_offset_addr = 84, ConID= 36 };
        public umsrBlockConnection Offset3_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_din__DIP_IN__nin__OFFSET3__Desc, BindingVar = "offset3_var", BindingConnectionVar = "Offset3_Connection", InIndex = 7, IsIn = true, Label = "offset3", conection_mem_offset_addr = 126, var_mem_offset_addr = 88, ConID= 37 };

        /// <summary>
        /// Output connections carry no conection_mem_offset_addr, and none of them is serialized by
        /// GetBlockDetails. InIndex 0 equals the digout_In1 selector handled in GetConValue.
        /// </summary>
        public umsrBlockConnection In1_OutConnection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_din__DIP_IN__dout__IN1_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "In1_OutConnection", InIndex = 0, IsIn = false, Label = "in1", var_mem_offset_addr = 60, ConID= 0 };
        /// <summary>
        /// The inverted outputs set IsNot and CanInSet and use InIndex 16 to 19. These are the
        /// notdigout_* selectors, for which GetConValue returns the negated DigiStateOut bit. The
        /// empty Label leaves them without a pin name.
        /// </summary>
        public umsrBlockConnection NotIn1_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_din__DIP_IN__dout__IN1_Desc, ShowDiagramLine = false, IsNot= true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotIn1_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID= 16 };
        public umsrBlockConnection In2_OutConnection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_din__DIP_IN__dout__IN2_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit1", BindingConnectionVar = "In2_OutConnection", InIndex = 1, IsIn = false, Label = "in2", var_mem_offset_addr = 60, ConID= 1 };
        public umsrBlockConnection NotIn2_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_din__DIP_IN__dout__IN2_Desc, ShowDiagramLine = false, IsNot= true, BindingVar = "DigiStateOut_Bit17", BindingConnectionVar = "NotIn2_OutConnection", CanInSet = true, InIndex = 17, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID= 17 };
        public umsrBlockConnection In3_OutConnection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_din__DIP_IN__dout__IN3_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit2", BindingConnectionVar = "In3_OutConnection", InIndex = 2, IsIn = false, Label = "in3", var_mem_offset_addr = 60, ConID= 2 };
        public umsrBlockConnection NotIn3_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_din__DIP_IN__dout__IN3_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit18", BindingConnectionVar = "NotIn3_OutConnection", CanInSet = true, InIndex = 18, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 18 };
        public umsrBlockConnection In4_OutConnection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_din__DIP_IN__dout__IN4_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit3", BindingConnectionVar = "In4_OutConnection", InIndex = 3, IsIn = false, Label = "in4", var_mem_offset_addr = 60, ConID = 3 };
        public umsrBlockConnection NotIn4_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_din__DIP_IN__dout__IN4_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit19", BindingConnectionVar = "NotIn4_OutConnection", CanInSet = true, InIndex = 19, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 19 };
        /// <summary>
        /// The four code outputs use InIndex 38 to 41, matching code_var to code3_var in
        /// GetConValue. var_mem_offset_addr 92 equals code_var_memaddr.
        /// </summary>
        public umsrBlockConnection Code_OutConnection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Code_OutConnection", Desc = valleLia.Resources.API_Strings.BF_din__DIP_IN__nout__CODE__Desc, BindingVar = "code_var", InIndex = 38, IsIn = true, Label = "code", var_mem_offset_addr = 92, ConID = 38 };
        public umsrBlockConnection Code1_OutConnection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Code1_OutConnection", Desc = valleLia.Resources.API_Strings.BF_din__DIP_IN__nout__CODE1__Desc, ShowDiagramLine = false, BindingVar = "code1_var", InIndex = 39, IsIn = true, Label = "code1", var_mem_offset_addr = 96, ConID = 39 };
        public umsrBlockConnection Code2_OutConnection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Code2_OutConnection", Desc = valleLia.Resources.API_Strings.BF_din__DIP_IN__nout__CODE2__Desc, ShowDiagramLine = false, BindingVar = "code2_var", InIndex = 40, IsIn = true, Label = "code2", var_mem_offset_addr = 100, ConID = 40 };
        public umsrBlockConnection Code3_OutConnection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Code3_OutConnection", Desc = valleLia.Resources.API_Strings.BF_din__DIP_IN__nout__CODE3__Desc, ShowDiagramLine = false, BindingVar = "code3_var", InIndex = 41, IsIn = true, Label = "code3", var_mem_offset_addr = 104, ConID = 41 };

        #endregion

        #region InternVariables
        /// <summary>
        /// The intern variable descriptors describe the four byte settings as editable uint8
        /// values. BindingVar names the bitN_var property that holds each one, and their
        /// DefaultValue "255" agrees with the 0xff field initializers.
        /// </summary>
        public umsrInternVarDesc Bit0_InternVarDesc { get; set; } = new umsrInternVarDesc
        { DataType = BlockConnectionDataTyp.uint8_type, DefaultValue = "255", BindingConnectionVar = "Bit0_InternVarDesc", Desc = valleLia.Resources.API_Strings.BF_din__DIP_IN__setting__BIT0__Desc, BindingVar = "bit0_var", CanEdit = true, Label = "bit0" };
        public umsrInternVarDesc Bit1_InternVarDesc { get; set; } = new umsrInternVarDesc
        { DataType = BlockConnectionDataTyp.uint8_type, DefaultValue = "255", BindingConnectionVar = "Bit1_InternVarDesc", Desc = valleLia.Resources.API_Strings.BF_din__DIP_IN__setting__BIT1__Desc, BindingVar = "bit1_var", CanEdit = true, Label = "bit1" };
        public umsrInternVarDesc Bit2_InternVarDesc { get; set; } = new umsrInternVarDesc
        { DataType = BlockConnectionDataTyp.uint8_type, DefaultValue = "255", BindingConnectionVar = "Bit2_InternVarDesc", Desc = valleLia.Resources.API_Strings.BF_din__DIP_IN__setting__BIT2__Desc, BindingVar = "bit2_var", CanEdit = true, Label = "bit2" };
        public umsrInternVarDesc Bit3_InternVarDesc { get; set; } = new umsrInternVarDesc
        { DataType = BlockConnectionDataTyp.uint8_type, DefaultValue = "255", BindingConnectionVar = "Bit3_InternVarDesc", Desc = valleLia.Resources.API_Strings.BF_din__DIP_IN__setting__BIT3__Desc, BindingVar = "bit3_var", CanEdit = true, Label = "bit3" };

        #endregion

        /// <summary>
        /// Keeps whatever Id the base constructor leaves and only applies defaults.
        /// </summary>
        public umsrBlock_DIN_DIP_IN(umsrDevice dev) : base(dev)
        {
            this.SetDefaults();
        }

        /// <summary>
        /// SetDefaults already calls InitByExtCode, but it runs before ExtCode is assigned. The
        /// second call here is the one that sees the ExtCode passed in.
        /// </summary>
        public umsrBlock_DIN_DIP_IN(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            this.SetDefaults();
            this.MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// SetDefaults runs before BlockInit, so any values decoded from ba replace the defaults
        /// and the connection resets rather than being overwritten by them.
        /// </summary>
        public umsrBlock_DIN_DIP_IN(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            this.Id = id;
            this.SetDefaults();
            this.BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets identity, metadata and every block variable to its starting value, then rebuilds
        /// the connection arrays. Because the value setters are used, a block whose values differ
        /// from these defaults sends each change to the device when Device and commands are set.
        /// </summary>
        public override void SetDefaults()
        {
            // DataLength is set to 52 bytes for this block. The detail section written by
            // GetBlockDetails is 7 * 4 + 4 + 8 * 2 = 48 of them.
            this.DataLength = 52;

            this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIN;
            this.BlockName = valleLia.Resources.API_Strings.BFGroup__din__Name;
            this.BlockLabel = "dI";
            this.BlockDesc = valleLia.Resources.API_Strings.BFGroup__din__Desc;

            this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_DIP_IN;

            this.Name = valleLia.Resources.API_Strings.BF_din__DIP_IN__Name;
            this.Desc = valleLia.Resources.API_Strings.BF_din__DIP_IN__Desc;
            this.Label = "dip";


            this.SymbolFile = "block_image2/dip.png";
            this.SymbolFileOrg = "block_image2/dip.png";
            this.ValueVataTyp = 0;

            this.IsRealIO = true;
            // Format holds the number of decimals, and 0 gives an integer display.
            this.MetaInfo.Format = (int)UMSR_BLOCKVALFMT.UMSR_BLOCKVALFMT_INT;
            this.MetaInfo.Name = valleLia.Resources.API_Strings.BF_din__DIP_IN__DefaultName;
            this.MetaInfo.PosX = 0;
            this.MetaInfo.PosY = 0;
            this.MetaInfo.ImgAlt = 0;
            this.MetaInfo.SizeY = 100;
            this.MetaInfo.Unit = "";
            this.MetaInfo.Setting = 65535;
            this.Param = 0;
            // The null-conditional call skips the notification when ParamBitField is null.
            ParamBitField?.AllPropertychanged();
            // Clears all input bits in one assignment, bypassing the digin_* setters, so no
            // per-bit PropertyChanged is raised here.
            this.DigiStateIn = 0;
            this.DigiStateIn = 0;
            // On a fresh instance the backing fields are already 0, so these assignments return
            // early. They only reach the device when SetDefaults runs again after values have
            // changed.
            this.offset1_var = 0 ;
            this.offset2_var = 0 ;
            this.offset3_var = 0 ;
            this.code_var = 0 ;
            this.code1_var = 0 ;
            this.code2_var = 0 ;
            this.code3_var = 0 ;
            this.bit0_var = 0xff;
            this.bit1_var = 0xff;
            this.bit2_var = 0xff;
            this.bit3_var = 0xff;

            // Rebuilds the in, out and intern lists and resets each input connection to BlockId
            // 0xff and ValSel 0.
            this.InitConnektionLists();

            InitByExtCode();
        }

        /// <summary>
        /// Decodes the detail section from ba at pos and advances pos by 48: seven ints, four
        /// bytes, then eight BlockId/ValSel pairs. It writes backing fields directly, so no device
        /// write and no PropertyChanged occur. A too-short array makes BitConverter or the indexer
        /// throw.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // BitConverter uses the machine's byte order. The device data is taken in that order,
            // as GetBlockDetails produces it.
            this._offset1_var = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);

            this._offset2_var = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);

            this._offset3_var = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);

            this._code_var = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);

            this._code1_var = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);

            this._code2_var = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);

            this._code3_var = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);

            // The four settings are one byte each at offsets 108-111 in the device layout, right
            // after the last int.
            this._bit0_var = (byte)ba[pos];
            pos++;

            this._bit1_var = (byte)ba[pos];
            pos++;

            this._bit2_var = (byte)ba[pos];
            pos++;

            this._bit3_var = (byte)ba[pos];
            pos++;


            // The connection pairs follow in the same order as the connectionlist built in
            // InitConnektionLists: update, bit4 to bit7, offset1 to offset3.
            this.Update_Connection.BlockId = (byte)ba[pos];
            pos++;
            this.Update_Connection.ValSel = (byte)ba[pos];
            pos++;

            this.Bit4_Connection.BlockId = (byte)ba[pos];
            pos++;
            this.Bit4_Connection.ValSel = (byte)ba[pos];
            pos++;

            this.Bit5_Connection.BlockId = (byte)ba[pos];
            pos++;
            this.Bit5_Connection.ValSel = (byte)ba[pos];
            pos++;

            this.Bit6_Connection.BlockId = (byte)ba[pos];
            pos++;
            this.Bit6_Connection.ValSel = (byte)ba[pos];
            pos++;

            this.Bit7_Connection.BlockId = (byte)ba[pos];
            pos++;
            this.Bit7_Connection.ValSel = (byte)ba[pos];
            pos++;

            this.Offset1_Connection.BlockId = (byte)ba[pos];
            pos++;
            this.Offset1_Connection.ValSel = (byte)ba[pos];
            pos++;

            this.Offset2_Connection.BlockId = (byte)ba[pos];
            pos++;
            this.Offset2_Connection.ValSel = (byte)ba[pos];
            pos++;

            this.Offset3_Connection.BlockId = (byte)ba[pos];
            pos++;
            this.Offset3_Connection.ValSel = (byte)ba[pos];
            pos++;
        }

        /// <summary>
        /// Refreshes only the seven ints and four bytes from ba, advancing pos by 32, and leaves
        /// connection wiring untouched. Each value is compared with its backing field, and
        /// PropertyChanged fires only for values that differ. Writing the fields directly avoids
        /// echoing device data back through the setters.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int valuein = 0;
            byte byteval = 0;
            // The read order here must match InitBlockDetails and GetBlockDetails, or every later
            // value would be taken from the wrong bytes.
            valuein = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            if (this._offset1_var != valuein)
            {
                this._offset1_var = valuein;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.offset1_var)));
            }
            valuein = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            if (this._offset2_var != valuein)
            {
                this._offset2_var = valuein;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.offset2_var)));
            }
            valuein = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            if (this._offset3_var != valuein)
            {
                this._offset3_var = valuein;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.offset3_var)));
            }
            valuein = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            if (this._code_var != valuein)
            {
                this._code_var = valuein;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.code_var)));
            }
            valuein = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            if (this._code1_var != valuein)
            {
                this._code1_var = valuein;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.code1_var)));
            }
            valuein = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            if (this._code2_var != valuein)
            {
                this._code2_var = valuein;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.code2_var)));
            }
            valuein = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            if (this._code3_var != valuein)
            {
                this._code3_var = valuein;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.code3_var)));
            }
            // A single byte is read with no conversion, so any value 0-255 is accepted for
            // bit0_var.
            byteval = (byte)ba[pos];
            pos++;
            if (this._bit0_var != byteval)
            {
                this._bit0_var = byteval;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.bit0_var)));
            }
            byteval = (byte)ba[pos];
            pos++;
            if (this._bit1_var != byteval)
            {
                this._bit1_var = byteval;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.bit1_var)));
            }
            byteval = (byte)ba[pos];
            pos++;
            if (this._bit2_var != byteval)
            {
                this._bit2_var = byteval;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.bit2_var)));
            }
            byteval = (byte)ba[pos];
            pos++;
            if (this._bit3_var != byteval)
            {
                this._bit3_var = byteval;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.bit3_var)));
            }

        }

        /// <summary>
        /// Serializes the detail section at pos in the exact layout InitBlockDetails reads: offsets
        /// 80-107 as ints, 108-111 as bytes, then eight BlockId/ValSel pairs, 48 bytes in total.
        /// The caller must size ba to at least pos + 48.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] valuebytes = null;
            valuebytes = BitConverter.GetBytes(this.offset1_var);
            // BitConverter.GetBytes of an int always yields four bytes, so copying
            // valuebytes.Length and advancing by sizeof(int) stay in step.
            Buffer.BlockCopy(valuebytes, 0, ba, pos, valuebytes.Length);
            pos += sizeof(int);
            valuebytes = BitConverter.GetBytes(this.offset2_var);
            Buffer.BlockCopy(valuebytes, 0, ba, pos, valuebytes.Length);
            pos += sizeof(int);
            valuebytes = BitConverter.GetBytes(this.offset3_var);
            Buffer.BlockCopy(valuebytes, 0, ba, pos, valuebytes.Length);
            pos += sizeof(int);
            valuebytes = BitConverter.GetBytes(this.code_var);
            Buffer.BlockCopy(valuebytes, 0, ba, pos, valuebytes.Length);
            pos += sizeof(int);
            valuebytes = BitConverter.GetBytes(this.code1_var);
            Buffer.BlockCopy(valuebytes, 0, ba, pos, valuebytes.Length);
            pos += sizeof(int);
            valuebytes = BitConverter.GetBytes(this.code2_var);
            Buffer.BlockCopy(valuebytes, 0, ba, pos, valuebytes.Length);
            pos += sizeof(int);
            valuebytes = BitConverter.GetBytes(this.code3_var);
            Buffer.BlockCopy(valuebytes, 0, ba, pos, valuebytes.Length);
            pos += sizeof(int);
            ba[pos] = (byte)this.bit0_var;
            pos++;
            ba[pos] = (byte)this.bit1_var;
            pos++;
            ba[pos] = (byte)this.bit2_var;
            pos++;
            ba[pos] = (byte)this.bit3_var;
            pos++;

            // Only the eight input connections are written. Output connections have no stored
            // wiring in this section.
            ba[pos] = (byte)this.Update_Connection.BlockId;
            pos++;
            ba[pos] = (byte)this.Update_Connection.ValSel;
            pos++;

            ba[pos] = (byte)this.Bit4_Connection.BlockId;
            pos++;
            ba[pos] = (byte)this.Bit4_Connection.ValSel;
            pos++;

            ba[pos] = (byte)this.Bit5_Connection.BlockId;
            pos++;
            ba[pos] = (byte)this.Bit5_Connection.ValSel;
            pos++;

            ba[pos] = (byte)this.Bit6_Connection.BlockId;
            pos++;
            ba[pos] = (byte)this.Bit6_Connection.ValSel;
            pos++;

            ba[pos] = (byte)this.Bit7_Connection.BlockId;
            pos++;
            ba[pos] = (byte)this.Bit7_Connection.ValSel;
            pos++;

            ba[pos] = (byte)this.Offset1_Connection.BlockId;
            pos++;
            ba[pos] = (byte)this.Offset1_Connection.ValSel;
            pos++;

            ba[pos] = (byte)this.Offset2_Connection.BlockId;
            pos++;
            ba[pos] = (byte)this.Offset2_Connection.ValSel;
            pos++;

            ba[pos] = (byte)this.Offset3_Connection.BlockId;
            pos++;
            ba[pos] = (byte)this.Offset3_Connection.ValSel;
            pos++;
        }

        /// <summary>
        /// Builds the three lists in a fixed order and publishes them as arrays. It resets every
        /// input connection to BlockId 0xff and ValSel 0, so calling it after wiring is loaded
        /// discards that wiring.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> connectionlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outconlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> varlist = new List<umsrInternVarDesc>();

            // Each input is reset before it is added. Callers that decode stored wiring must do so
            // after this method runs.
            this.Update_Connection.BlockId = 0xff;
            this.Update_Connection.ValSel = 0;
            connectionlist.Add(this.Update_Connection);

            this.Bit4_Connection.BlockId = 0xff;
            this.Bit4_Connection.ValSel = 0;
            connectionlist.Add(this.Bit4_Connection);

            this.Bit5_Connection.BlockId = 0xff;
            this.Bit5_Connection.ValSel = 0;
            connectionlist.Add(this.Bit5_Connection);

            this.Bit6_Connection.BlockId = 0xff;
            this.Bit6_Connection.ValSel = 0;
            connectionlist.Add(this.Bit6_Connection);

            this.Bit7_Connection.BlockId = 0xff;
            this.Bit7_Connection.ValSel = 0;
            connectionlist.Add(this.Bit7_Connection);

            this.Offset1_Connection.BlockId = 0xff;
            this.Offset1_Connection.ValSel = 0;
            connectionlist.Add(this.Offset1_Connection);

            this.Offset2_Connection.BlockId = 0xff;
            this.Offset2_Connection.ValSel = 0;
            connectionlist.Add(this.Offset2_Connection);

            this.Offset3_Connection.BlockId = 0xff;
            this.Offset3_Connection.ValSel = 0;
            connectionlist.Add(this.Offset3_Connection);


            // Outputs are listed in pin order with each inverted output right after its plain one,
            // giving in1, not-in1, in2, not-in2, and so on, followed by the four code outputs.
            outconlist.Add(this.In1_OutConnection);
            outconlist.Add(this.NotIn1_Connection);
            outconlist.Add(this.In2_OutConnection);
            outconlist.Add(this.NotIn2_Connection);
            outconlist.Add(this.In3_OutConnection);
            outconlist.Add(this.NotIn3_Connection);
            outconlist.Add(this.In4_OutConnection);
            outconlist.Add(this.NotIn4_Connection);
            outconlist.Add(this.Code_OutConnection);
            outconlist.Add(this.Code1_OutConnection);
            outconlist.Add(this.Code2_OutConnection);
            outconlist.Add(this.Code3_OutConnection);

            
            varlist.Add(this.Bit0_InternVarDesc);
            varlist.Add(this.Bit1_InternVarDesc);
            varlist.Add(this.Bit2_InternVarDesc);
            varlist.Add(this.Bit3_InternVarDesc);

            // Counts by DataType: four numeric outputs (the code outputs), three numeric inputs
            // (the offsets), eight digital outputs and five digital inputs.
            NumericOutConnectionCount = outconlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = connectionlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = outconlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = connectionlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Back references are set on in and out connections only. The intern variable
            // descriptors get no parentblock here.
            foreach (umsrBlockConnection b in connectionlist)
            {
                b.parentblock = this;
            }
            foreach (umsrBlockConnection b in outconlist)
            {
                b.parentblock = this;
            }
            this.InConnectionList = connectionlist.ToArray();
            this.OutConnectionList = outconlist.ToArray();
            this.InternVariableList = varlist.ToArray();
        }


        /// <summary>
        /// Reads an input selector as a bool. A digital input returns its DigiStateIn bit, and an
        /// offset returns true when nonzero, so offset1_var = -5 gives true. Unknown selectors
        /// return false and leave val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case (int)BlockBindingConstants.digin_Update:
                    val = (bool)((this.DigiStateIn & (1 << 0)) != 0);
                    return true;
                case (int)BlockBindingConstants.digin_Bit4:
                    val = (bool)((this.DigiStateIn & (1 << 1)) != 0);
                    return true;
                case (int)BlockBindingConstants.digin_Bit5:
                    val = (bool)((this.DigiStateIn & (1 << 2)) != 0);
                    return true;
                case (int)BlockBindingConstants.digin_Bit6:
                    val = (bool)((this.DigiStateIn & (1 << 3)) != 0);
                    return true;
                case (int)BlockBindingConstants.digin_Bit7:
                    val = (bool)((this.DigiStateIn & (1 << 4)) != 0);
                    return true;
                case (int)BlockBindingConstants.offset1_var:
                    val = (bool)(this.offset1_var != 0) ;
                    return true;
                case (int)BlockBindingConstants.offset2_var:
                    val = (bool)(this.offset2_var != 0) ;
                    return true;
                case (int)BlockBindingConstants.offset3_var:
                    val = (bool)(this.offset3_var != 0) ;
                    return true;
                default: return false;
            }
        }
        /// <summary>
        /// Digital inputs become 1 or 0, and offsets are returned as is. A false return means the
        /// selector is not an input of this block.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case (int)BlockBindingConstants.digin_Update:
                    val = ((bool)((this.DigiStateIn & (1 << 0)) != 0)) ? 1 : 0;
                    return true;
                case (int)BlockBindingConstants.digin_Bit4:
                    val = ((bool)((this.DigiStateIn & (1 << 1)) != 0)) ? 1 : 0;
                    return true;
                case (int)BlockBindingConstants.digin_Bit5:
                    val = ((bool)((this.DigiStateIn & (1 << 2)) != 0)) ? 1 : 0;
                    return true;
                case (int)BlockBindingConstants.digin_Bit6:
                    val = ((bool)((this.DigiStateIn & (1 << 3)) != 0)) ? 1 : 0;
                    return true;
                case (int)BlockBindingConstants.digin_Bit7:
                    val = ((bool)((this.DigiStateIn & (1 << 4)) != 0)) ? 1 : 0;
                    return true;
                case (int)BlockBindingConstants.offset1_var:
                    val = (int)(this.offset1_var) ;
                    return true;
                case (int)BlockBindingConstants.offset2_var:
                    val = (int)(this.offset2_var) ;
                    return true;
                case (int)BlockBindingConstants.offset3_var:
                    val = (int)(this.offset3_var) ;
                    return true;
                default: return false;
            }
        }
        /// <summary>
        /// Offsets convert from int to float, so values above 2^24 can round. For example, 16777217
        /// becomes 16777216.0f.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case (int)BlockBindingConstants.digin_Update:
                    val = ((bool)((this.DigiStateIn & (1 << 0)) != 0)) ? 1.0f : 0.0f;
                    return true;
                case (int)BlockBindingConstants.digin_Bit4:
                    val = ((bool)((this.DigiStateIn & (1 << 1)) != 0)) ? 1.0f : 0.0f;
                    return true;
                case (int)BlockBindingConstants.digin_Bit5:
                    val = ((bool)((this.DigiStateIn & (1 << 2)) != 0)) ? 1.0f : 0.0f;
                    return true;
                case (int)BlockBindingConstants.digin_Bit6:
                    val = ((bool)((this.DigiStateIn & (1 << 3)) != 0)) ? 1.0f : 0.0f;
                    return true;
                case (int)BlockBindingConstants.digin_Bit7:
                    val = ((bool)((this.DigiStateIn & (1 << 4)) != 0)) ? 1.0f : 0.0f;
                    return true;
                case (int)BlockBindingConstants.offset1_var:
                    val = (float)(this.offset1_var) ;
                    return true;
                case (int)BlockBindingConstants.offset2_var:
                    val = (float)(this.offset2_var) ;
                    return true;
                case (int)BlockBindingConstants.offset3_var:
                    val = (float)(this.offset3_var) ;
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Unlike the ref overloads, this returns 0 for an unknown selector, which cannot be told
        /// apart from a real zero input.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case (int)BlockBindingConstants.digin_Update:
                    return ((bool)((this.DigiStateIn & (1 << 0)) != 0)) ? 1 : 0;
                case (int)BlockBindingConstants.digin_Bit4:
                    return ((bool)((this.DigiStateIn & (1 << 1)) != 0)) ? 1 : 0;
                case (int)BlockBindingConstants.digin_Bit5:
                    return ((bool)((this.DigiStateIn & (1 << 2)) != 0)) ? 1 : 0;
                case (int)BlockBindingConstants.digin_Bit6:
                    return ((bool)((this.DigiStateIn & (1 << 3)) != 0)) ? 1 : 0;
                case (int)BlockBindingConstants.digin_Bit7:
                    return ((bool)((this.DigiStateIn & (1 << 4)) != 0)) ? 1 : 0;
                case (int)BlockBindingConstants.offset1_var:
                    return (int)(this.offset1_var) ;
                case (int)BlockBindingConstants.offset2_var:
                    return (int)(this.offset2_var) ;
                case (int)BlockBindingConstants.offset3_var:
                    return (int)(this.offset3_var) ;
            }
            return 0;
        }

        /// <summary>
        /// Digital selectors change DigiStateIn directly rather than through the digin_*
        /// properties, so none of the per-bit PropertyChanged events from those setters is raised.
        /// Offsets go through their setters, so true stores 1 and false stores 0, and the change
        /// reaches the device if it differs.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                // The bit is changed only in memory. WriteInValaue has to be called to send
                // DigiStateIn to the device.
                case (int)BlockBindingConstants.digin_Update:
                    if (val) this.DigiStateIn |= (1 << 0);
                    else this.DigiStateIn &= unchecked((ushort)~(1 << 0));
                    break;
                case (int)BlockBindingConstants.digin_Bit4:
                    if (val) this.DigiStateIn |= (1 << 1);
                    else this.DigiStateIn &= unchecked((ushort)~(1 << 1));
                    break;
                case (int)BlockBindingConstants.digin_Bit5:
                    if (val) this.DigiStateIn |= (1 << 2);
                    else this.DigiStateIn &= unchecked((ushort)~(1 << 2));
                    break;
                case (int)BlockBindingConstants.digin_Bit6:
                    if (val) this.DigiStateIn |= (1 << 3);
                    else this.DigiStateIn &= unchecked((ushort)~(1 << 3));
                    break;
                case (int)BlockBindingConstants.digin_Bit7:
                    if (val) this.DigiStateIn |= (1 << 4);
                    else this.DigiStateIn &= unchecked((ushort)~(1 << 4));
                    break;
                case (int)BlockBindingConstants.offset1_var:
                    this.offset1_var = val ? 1 : 0;
                    break;
                case (int)BlockBindingConstants.offset2_var:
                    this.offset2_var = val ? 1 : 0;
                    break;
                case (int)BlockBindingConstants.offset3_var:
                    this.offset3_var = val ? 1 : 0;
                    break;
            }
        }
        /// <summary>
        /// Any nonzero int sets the digital bit, so 2 and -1 both set it. Offsets are stored
        /// unchanged through their device-writing setters. Unknown selectors are ignored.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case (int)BlockBindingConstants.digin_Update:
                    if (val != 0) this.DigiStateIn |= (1 << 0);
                    else this.DigiStateIn &= unchecked((ushort)~(1 << 0));
                    break;
                case (int)BlockBindingConstants.digin_Bit4:
                    if (val != 0) this.DigiStateIn |= (1 << 1);
                    else this.DigiStateIn &= unchecked((ushort)~(1 << 1));
                    break;
                case (int)BlockBindingConstants.digin_Bit5:
                    if (val != 0) this.DigiStateIn |= (1 << 2);
                    else this.DigiStateIn &= unchecked((ushort)~(1 << 2));
                    break;
                case (int)BlockBindingConstants.digin_Bit6:
                    if (val != 0) this.DigiStateIn |= (1 << 3);
                    else this.DigiStateIn &= unchecked((ushort)~(1 << 3));
                    break;
                case (int)BlockBindingConstants.digin_Bit7:
                    if (val != 0) this.DigiStateIn |= (1 << 4);
                    else this.DigiStateIn &= unchecked((ushort)~(1 << 4));
                    break;
                case (int)BlockBindingConstants.offset1_var:
                    this.offset1_var = (val);
                    break;
                case (int)BlockBindingConstants.offset2_var:
                    this.offset2_var = (val);
                    break;
                case (int)BlockBindingConstants.offset3_var:
                    this.offset3_var = (val);
                    break;
            }
        }
        /// <summary>
        /// The cast to int truncates toward zero, so 2.9f stores 2 and -2.9f stores -2. For digital
        /// selectors any nonzero float, even 0.1f, sets the bit.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case (int)BlockBindingConstants.digin_Update:
                    if (val != 0) this.DigiStateIn |= (1 << 0);
                    else this.DigiStateIn &= unchecked((ushort)~(1 << 0));
                    break;
                case (int)BlockBindingConstants.digin_Bit4:
                    if (val != 0) this.DigiStateIn |= (1 << 1);
                    else this.DigiStateIn &= unchecked((ushort)~(1 << 1));
                    break;
                case (int)BlockBindingConstants.digin_Bit5:
                    if (val != 0) this.DigiStateIn |= (1 << 2);
                    else this.DigiStateIn &= unchecked((ushort)~(1 << 2));
                    break;
                case (int)BlockBindingConstants.digin_Bit6:
                    if (val != 0) this.DigiStateIn |= (1 << 3);
                    else this.DigiStateIn &= unchecked((ushort)~(1 << 3));
                    break;
                case (int)BlockBindingConstants.digin_Bit7:
                    if (val != 0) this.DigiStateIn |= (1 << 4);
                    else this.DigiStateIn &= unchecked((ushort)~(1 << 4));
                    break;
                case (int)BlockBindingConstants.offset1_var:
                    this.offset1_var = ((int)val);
                    break;
                case (int)BlockBindingConstants.offset2_var:
                    this.offset2_var = ((int)val);
                    break;
                case (int)BlockBindingConstants.offset3_var:
                    this.offset3_var = ((int)val);
                    break;
            }
        }
        /// <summary>
        /// Sends the current value behind one input selector to the device under the shared static
        /// DataUpdateLock. If the lock is not obtained within 1000 ms the method returns without
        /// writing and without any error.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // The lock is static on umsrBlock, so this write is serialized with every other block
            // that takes DataUpdateLock.
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return;

            try
            {
                byte[] valuebytes = null;
                int valoffset = 0;
                switch (valsel)
                {
                    // All five digital selectors send the whole DigiStateIn word to
                    // DigiStateInAddrOffset, so one call also carries the current state of the
                    // other four bits.
                    case (int)BlockBindingConstants.digin_Update:
                        valuebytes = BitConverter.GetBytes(this.DigiStateIn);
                        valoffset = this.DigiStateInAddrOffset;
                        break;
                    case (int)BlockBindingConstants.digin_Bit4:
                        valuebytes = BitConverter.GetBytes(this.DigiStateIn);
                        valoffset = this.DigiStateInAddrOffset;
                        break;
                    case (int)BlockBindingConstants.digin_Bit5:
                        valuebytes = BitConverter.GetBytes(this.DigiStateIn);
                        valoffset = this.DigiStateInAddrOffset;
                        break;
                    case (int)BlockBindingConstants.digin_Bit6:
                        valuebytes = BitConverter.GetBytes(this.DigiStateIn);
                        valoffset = this.DigiStateInAddrOffset;
                        break;
                    case (int)BlockBindingConstants.digin_Bit7:
                        valuebytes = BitConverter.GetBytes(this.DigiStateIn);
                        valoffset = this.DigiStateInAddrOffset;
                        break;
                    // Offsets take their address from the *_memaddr fields, so offset1 of block Id
                    // 2 goes to 2 * 200 + 80 = 480.
                    case (int)BlockBindingConstants.offset1_var:
                        valuebytes = BitConverter.GetBytes(this.offset1_var);
                        valoffset = offset1_var_memaddr;
                        break;
                    case (int)BlockBindingConstants.offset2_var:
                        valuebytes = BitConverter.GetBytes(this.offset2_var);
                        valoffset = offset2_var_memaddr;
                        break;
                    case (int)BlockBindingConstants.offset3_var:
                        valuebytes = BitConverter.GetBytes(this.offset3_var);
                        valoffset = offset3_var_memaddr;
                        break;
                }

                // Selectors outside the input set leave valuebytes null, so nothing is sent.
                if (valuebytes != null)
                {
                    this.Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200) + (uint)valoffset, (uint)valuebytes.Length, valuebytes);
                }

            }
            finally
            {
                // Releasing in finally keeps the lock from staying held if the device command
                // throws.
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        /// <summary>
        /// Reads an output selector as a bool. Selector 200 reports whether Status is nonzero. For
        /// example, with DigiStateOut 0x0005, in1 is true and not-in1 false, while in2 is false and
        /// not-in2 true. A code value counts as true when nonzero.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 200: //BlockStatus
                    val = Status != 0;
                    return true;
                case (int)BlockBindingConstants.digout_In1:
                    val = (bool)((this.DigiStateOut & (1 << 0)) != 0);
                    return true;
                // Inverted selectors test the bit for zero, so they are always the opposite of the
                // matching plain selector.
                case (int)BlockBindingConstants.notdigout_In1:
                    val = (bool)((this.DigiStateOut & (1 << 0)) == 0);
                    return true;
                case (int)BlockBindingConstants.digout_In2:
                    val = (bool)((this.DigiStateOut & (1 << 1)) != 0);
                    return true;
                case (int)BlockBindingConstants.notdigout_In2:
                    val = (bool)((this.DigiStateOut & (1 << 1)) == 0);
                    return true;
                case (int)BlockBindingConstants.digout_In3:
                    val = (bool)((this.DigiStateOut & (1 << 2)) != 0);
                    return true;
                case (int)BlockBindingConstants.notdigout_In3:
                    val = (bool)((this.DigiStateOut & (1 << 2)) == 0);
                    return true;
                case (int)BlockBindingConstants.digout_In4:
                    val = (bool)((this.DigiStateOut & (1 << 3)) != 0);
                    return true;
                case (int)BlockBindingConstants.notdigout_In4:
                    val = (bool)((this.DigiStateOut & (1 << 3)) == 0);
                    return true;
                case (int)BlockBindingConstants.code_var:
                    val = (bool)(this.code_var != 0) ;
                    return true;
                case (int)BlockBindingConstants.code1_var:
                    val = (bool)(this.code1_var != 0) ;
                    return true;
                case (int)BlockBindingConstants.code2_var:
                    val = (bool)(this.code2_var != 0) ;
                    return true;
                case (int)BlockBindingConstants.code3_var:
                    val = (bool)(this.code3_var != 0) ;
                    return true;
                default: return false;
            }
        }
        /// <summary>
        /// Selector 200 returns Status itself, and digital outputs give 1 or 0. Codes are returned
        /// unchanged, for example code2_var 42 gives 42.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 200: //BlockStatus
                    val = Status;
                    return true;
                case (int)BlockBindingConstants.digout_In1:
                    val = ((bool)((this.DigiStateOut & (1 << 0)) != 0)) ? 1 : 0;
                    return true;
                case (int)BlockBindingConstants.notdigout_In1:
                    val = ((bool)((this.DigiStateOut & (1 << 0)) == 0)) ? 1 : 0;
                    return true;
                case (int)BlockBindingConstants.digout_In2:
                    val = ((bool)((this.DigiStateOut & (1 << 1)) != 0)) ? 1 : 0;
                    return true;
                case (int)BlockBindingConstants.notdigout_In2:
                    val = ((bool)((this.DigiStateOut & (1 << 1)) == 0))  ? 1 : 0;
                    return true;
                case (int)BlockBindingConstants.digout_In3:
                    val = ((bool)((this.DigiStateOut & (1 << 2)) != 0)) ? 1 : 0;
                    return true;
                case (int)BlockBindingConstants.notdigout_In3:
                    val = ((bool)((this.DigiStateOut & (1 << 2)) == 0))  ? 1 : 0;
                    return true;
                case (int)BlockBindingConstants.digout_In4:
                    val = ((bool)((this.DigiStateOut & (1 << 3)) != 0)) ? 1 : 0;
                    return true;
                case (int)BlockBindingConstants.notdigout_In4:
                    val = ((bool)((this.DigiStateOut & (1 << 3)) == 0)) ? 1 : 0;
                    return true;
                case (int)BlockBindingConstants.code_var:
                    val = (int)(this.code_var) ;
                    return true;
                case (int)BlockBindingConstants.code1_var:
                    val = (int)(this.code1_var) ;
                    return true;
                case (int)BlockBindingConstants.code2_var:
                    val = (int)(this.code2_var) ;
                    return true;
                case (int)BlockBindingConstants.code3_var:
                    val = (int)(this.code3_var) ;
                    return true;
                default: return false;
            }
        }
        /// <summary>
        /// The inverted cases swap the ternary's results rather than testing for zero, which yields
        /// the same 1.0f/0.0f pairs as the int overload.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200: //BlockStatus
                    val = Status;
                    return true;
                case (int)BlockBindingConstants.digout_In1:
                    val = ((bool)((this.DigiStateOut & (1 << 0)) != 0)) ? 1.0f : 0.0f;
                    return true;
                case (int)BlockBindingConstants.notdigout_In1:
                    val = ((bool)((this.DigiStateOut & (1 << 0)) != 0)) ? 0.0f : 1.0f;
                    return true;
                case (int)BlockBindingConstants.digout_In2:
                    val = ((bool)((this.DigiStateOut & (1 << 1)) != 0)) ? 1.0f : 0.0f;
                    return true;
                case (int)BlockBindingConstants.notdigout_In2:
                    val = ((bool)((this.DigiStateOut & (1 << 1)) != 0)) ? 0.0f : 1.0f;
                    return true;
                case (int)BlockBindingConstants.digout_In3:
                    val = ((bool)((this.DigiStateOut & (1 << 2)) != 0)) ? 1.0f : 0.0f;
                    return true;
                case (int)BlockBindingConstants.notdigout_In3:
                    val = ((bool)((this.DigiStateOut & (1 << 2)) != 0)) ? 0.0f : 1.0f;
                    return true;
                case (int)BlockBindingConstants.digout_In4:
                    val = ((bool)((this.DigiStateOut & (1 << 3)) != 0)) ? 1.0f : 0.0f;
                    return true;
                case (int)BlockBindingConstants.notdigout_In4:
                    val = ((bool)((this.DigiStateOut & (1 << 3)) != 0)) ? 0.0f : 1.0f;
                    return true;
                case (int)BlockBindingConstants.code_var:
                    val = (float)(this.code_var) ;
                    return true;
                case (int)BlockBindingConstants.code1_var:
                    val = (float)(this.code1_var) ;
                    return true;
                case (int)BlockBindingConstants.code2_var:
                    val = (float)(this.code2_var) ;
                    return true;
                case (int)BlockBindingConstants.code3_var:
                    val = (float)(this.code3_var) ;
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Matches the output selectors handled in GetConValue: Status and codes are int_type, the
        /// eight digital outputs are dig_type. Any other selector gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 200: //BlockStatus
                    return BlockConnectionDataTyp.int_type;
                case (int)BlockBindingConstants.digout_In1:
                    return BlockConnectionDataTyp.dig_type;
                case (int)BlockBindingConstants.notdigout_In1:
                    return BlockConnectionDataTyp.dig_type;
                case (int)BlockBindingConstants.digout_In2:
                    return BlockConnectionDataTyp.dig_type;
                case (int)BlockBindingConstants.notdigout_In2:
                    return BlockConnectionDataTyp.dig_type;
                case (int)BlockBindingConstants.digout_In3:
                    return BlockConnectionDataTyp.dig_type;
                case (int)BlockBindingConstants.notdigout_In3:
                    return BlockConnectionDataTyp.dig_type;
                case (int)BlockBindingConstants.digout_In4:
                    return BlockConnectionDataTyp.dig_type;
                case (int)BlockBindingConstants.notdigout_In4:
                    return BlockConnectionDataTyp.dig_type;
                case (int)BlockBindingConstants.code_var:
                    return BlockConnectionDataTyp.int_type;
                case (int)BlockBindingConstants.code1_var:
                    return BlockConnectionDataTyp.int_type;
                case (int)BlockBindingConstants.code2_var:
                    return BlockConnectionDataTyp.int_type;
                case (int)BlockBindingConstants.code3_var:
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Covers input selectors 0-7 only: five dig_type bits and three int_type offsets, with No
        /// for anything else.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case (int)BlockBindingConstants.digin_Update:
                    return BlockConnectionDataTyp.dig_type;
                case (int)BlockBindingConstants.digin_Bit4:
                    return BlockConnectionDataTyp.dig_type;
                case (int)BlockBindingConstants.digin_Bit5:
                    return BlockConnectionDataTyp.dig_type;
                case (int)BlockBindingConstants.digin_Bit6:
                    return BlockConnectionDataTyp.dig_type;
                case (int)BlockBindingConstants.digin_Bit7:
                    return BlockConnectionDataTyp.dig_type;
                case (int)BlockBindingConstants.offset1_var:
                    return BlockConnectionDataTyp.int_type;
                case (int)BlockBindingConstants.offset2_var:
                    return BlockConnectionDataTyp.int_type;
                case (int)BlockBindingConstants.offset3_var:
                    return BlockConnectionDataTyp.int_type;
                default: return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Shows code_var followed by the unit. With the empty Unit set by SetDefaults, code_var 5
        /// displays as "5".
        /// </summary>
        public override string GetBlockValueText()
        {
            return this.code_var.ToString() + this.MetaInfo.Unit;
        }

        /// <summary>
        /// Status code 16 gets this block's own text, and every other code falls back to the base
        /// description.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch(code)
            {
                case 16: return valleLia.Resources.API_Strings.BF_din__DIP_IN__Status_FUNCTION_UNAVAILABLE;
            }
            return base.GetInitStatusDescription(code);
        }

    }
}
