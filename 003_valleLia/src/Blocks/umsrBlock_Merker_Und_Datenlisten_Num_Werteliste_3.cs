/*
 * Host-side model of a device function block that holds a 5×3 table of float values (rows in0–in4,
 * columns A/B/C), three float defaults, an int select and an int index, with outputs Wert A/B/C
 * and a mirrored select. Each public value property sends a changed value to device memory at Id *
 * 200 plus a fixed offset, then raises PropertyChanged. InitBlockDetails and GetBlockDetails read
 * and write the same 132-byte layout. BlockDataDetailsUpdate refreshes the 23 values from incoming
 * data without writing them back. Inputs 0–19 and outputs 35–38 reach these values through the
 * Get/Set accessors. The Wert outputs are only loaded from data or assigned; the class itself does
 * not pick among the table entries.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Every constructor runs SetDefaults, which builds InConnectionList and OutConnectionList from
    /// the connection properties below. A connection property that is not also added in
    /// InitConnektionLists is left out of those arrays and out of the connection counts.
    /// </summary>
    public class umsrBlock_Merker_Und_Datenlisten_Num_Werteliste_3 : umsrBlock
    {
        /// <summary>
        /// Input 0. InIndex equals its position in InConnectionList and the valsel case used by
        /// GetInConValue, SetInConValue, GetInLabel and WriteInValaue. BindingVar names the
        /// property that holds its value, so changing InIndex alone puts these out of step.
        /// </summary>
        public umsrBlockConnection Default_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Dieser Wert wird auf den Ausgang A übertragen, wenn der select Eingang kleiner als der Indexwert bzw. größer als Indexwert + 5 ist. ", BindingVar = "default_a_var", BindingConnectionVar = "Default_A_Connection", InIndex = 0, IsIn = true, Label = "default A" };
        /// <summary>
        /// Backing fields are assigned directly by InitBlockDetails and BlockDataDetailsUpdate,
        /// which bypasses the setters, so loading or refreshing causes no device write.
        /// </summary>
        private float _default_a_var;
        /// <summary>
        /// Input 1. The A/B/C defaults occupy InIndex 0–2 in the same column order that the table
        /// entries use.
        /// </summary>
        public umsrBlockConnection Default_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Dieser Wert wird auf den Ausgang B übertragen, wenn der select Eingang kleiner als der Indexwert bzw. größer als Indexwert + 5 ist. ", BindingVar = "default_b_var", BindingConnectionVar = "Default_B_Connection", InIndex = 1, IsIn = true, Label = "default B" };
        private float _default_b_var;
        /// <summary>
        /// Input 2, the last of the defaults; select follows at 3.
        /// </summary>
        public umsrBlockConnection Default_C_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Dieser Wert wird auf den Ausgang C übertragen, wenn der select Eingang kleiner als der Indexwert bzw. größer als Indexwert + 5 ist. ", BindingVar = "default_c_var", BindingConnectionVar = "Default_C_Connection", InIndex = 2, IsIn = true, Label = "default C" };
        private float _default_c_var;
        /// <summary>
        /// Output values have no input connection. They change only through data read in
        /// InitBlockDetails or BlockDataDetailsUpdate, or through their setters, and GetConValue
        /// reads them with valsel 35–37.
        /// </summary>
        private float _wert_a_var;
        private float _wert_b_var;
        private float _wert_c_var;
        /// <summary>
        /// Int input at InIndex 3. Unlike the table and default inputs it is int_type, and
        /// GetInConnectionDataTyp reports this by testing 3 before the 0–18 float range.
        /// </summary>
        public umsrBlockConnection Select_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Auswahl eines Werts. Der kleinste Index ist entsprechend den Einstellungen am Index-Eingang. ", BindingVar = "select_var", BindingConnectionVar = "Select_Connection", InIndex = 3, IsIn = true, Label = "select" };
        /// <summary>
        /// This one field holds select for both the select input and the select output.
        /// </summary>
        private int _select_var;
        /// <summary>
        /// First of the fifteen table entries. Row n, column c (A=0, B=1, C=2) sits at InIndex 4 +
        /// 3·n + c. For example, in2 B is 4 + 6 + 1 = 11, the case number used for it in every
        /// switch below.
        /// </summary>
        public umsrBlockConnection In0_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswerte", BindingVar = "in0_a_var", BindingConnectionVar = "In0_A_Connection", InIndex = 4, IsIn = true, Label = "in0 A" };
        private float _in0_a_var;
        /// <summary>
        /// Same row in0, column B: 4 + 0 + 1 = 5.
        /// </summary>
        public umsrBlockConnection In0_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in0_b_var", BindingConnectionVar = "In0_B_Connection", InIndex = 5, IsIn = true, Label = "in0 B" };
        private float _in0_b_var;
        public umsrBlockConnection In0_C_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in0_c_var", BindingConnectionVar = "In0_C_Connection", InIndex = 6, IsIn = true, Label = "in0 C" };
        private float _in0_c_var;
        public umsrBlockConnection In1_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in1_a_var", BindingConnectionVar = "In1_A_Connection", InIndex = 7, IsIn = true, Label = "in1 A" };
        private float _in1_a_var;
        public umsrBlockConnection In1_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in1_b_var", BindingConnectionVar = "In1_B_Connection", InIndex = 8, IsIn = true, Label = "in1 B" };
        private float _in1_b_var;
        public umsrBlockConnection In1_C_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in1_c_var", BindingConnectionVar = "In1_C_Connection", InIndex = 9, IsIn = true, Label = "in1 C" };
        private float _in1_c_var;
        /// <summary>
        /// Row 2 starts at 4 + 3·2 = 10.
        /// </summary>
        public umsrBlockConnection In2_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in2_a_var", BindingConnectionVar = "In2_A_Connection", InIndex = 10, IsIn = true, Label = "in2 A" };
        private float _in2_a_var;
        public umsrBlockConnection In2_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in2_b_var", BindingConnectionVar = "In2_B_Connection", InIndex = 11, IsIn = true, Label = "in2 B" };
        private float _in2_b_var;
        public umsrBlockConnection In2_C_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in2_c_var", BindingConnectionVar = "In2_C_Connection", InIndex = 12, IsIn = true, Label = "in2 C" };
        private float _in2_c_var;
        public umsrBlockConnection In3_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in3_a_var", BindingConnectionVar = "In3_A_Connection", InIndex = 13, IsIn = true, Label = "in3 A" };
        private float _in3_a_var;
        public umsrBlockConnection In3_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in3_b_var", BindingConnectionVar = "In3_B_Connection", InIndex = 14, IsIn = true, Label = "in3 B" };
        private float _in3_b_var;
        public umsrBlockConnection In3_C_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in3_c_var", BindingConnectionVar = "In3_C_Connection", InIndex = 15, IsIn = true, Label = "in3 C" };
        private float _in3_c_var;
        /// <summary>
        /// Row 4 starts at 4 + 3·4 = 16, and in4 C at 18 is the highest table index.
        /// </summary>
        public umsrBlockConnection In4_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in4_a_var", BindingConnectionVar = "In4_A_Connection", InIndex = 16, IsIn = true, Label = "in4 A" };
        private float _in4_a_var;
        public umsrBlockConnection In4_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in4_b_var", BindingConnectionVar = "In4_B_Connection", InIndex = 17, IsIn = true, Label = "in4 B" };
        private float _in4_b_var;
        public umsrBlockConnection In4_C_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in4_c_var", BindingConnectionVar = "In4_C_Connection", InIndex = 18, IsIn = true, Label = "in4 C" };
        private float _in4_c_var;
        /// <summary>
        /// Int input at InIndex 19, the last input. Any valsel above 19 falls to the default branch
        /// of every input switch.
        /// </summary>
        public umsrBlockConnection Index_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Bestimmt die Indexnummer des Eingangs in0 A/B/C.", BindingVar = "index_var", BindingConnectionVar = "Index_Connection", InIndex = 19, IsIn = true, Label = "index" };
        /// <summary>
        /// Read and written as Int32 at offset 156.
        /// </summary>
        private int _index_var;
        /// <summary>
        /// Output connections use InIndex 35–38, the numbers that GetConValue, GetOutLabel and
        /// GetOutConnectionDataTyp switch on. GetBlockDetails does not serialize them and
        /// InitBlockDetails does not read them.
        /// </summary>
        public umsrBlockConnection Wert_A_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Wert_A_OutConnection", Desc = "Ausgabewert A entsprechend der select-Auswahl oder dem Defaultwert.", BindingVar = "wert_a_var", InIndex = 35, IsIn = true, Label = "Wert A" };
        public umsrBlockConnection Wert_B_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Wert_B_OutConnection", Desc = "Ausgabewert B entsprechend der select-Auswahl oder der Defaultwert.", BindingVar = "wert_b_var", InIndex = 36, IsIn = true, Label = "Wert B" };
        public umsrBlockConnection Wert_C_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Wert_C_OutConnection", Desc = "Ausgabewert A/B/C entsprechend der select-Auswahl oder der Defaultwert.", BindingVar = "wert_c_var", InIndex = 37, IsIn = true, Label = "Wert C" };
        /// <summary>
        /// Binds the same select_var as Select_Connection, so output 38 always reports the current
        /// select input value rather than a separate field.
        /// </summary>
        public umsrBlockConnection Select_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Select_OutConnection", Desc = "Auswahl eines Werts. Der kleinste Index ist entsprechend den Einstellungen am Index-Eingang. ", BindingVar = "select_var", InIndex = 38, IsIn = true, Label = "select" };
        /// <summary>
        /// Byte offset of default_a_var inside this block's device area. WriteInValaue adds this
        /// field to Id * 200, while the setter below uses the literal 68, so changing the field
        /// affects only WriteInValaue. Offsets run 68, 72, … 156 in the same order as the
        /// serialized values.
        /// </summary>
        public int default_a_var_memaddr = 68;

        /// <summary>
        /// The setter compares, sends four bytes to device address Id * 200 + 68 (Id 3 gives 668),
        /// then stores and notifies. The send comes first, so if it throws, the field keeps its old
        /// value. Without a Device or command channel the value is only stored locally. NaN never
        /// equals itself, so assigning NaN always sends and notifies.
        /// </summary>
        public float default_a_var { get { return _default_a_var; } set { if (_default_a_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68L), 4, BitConverter.GetBytes(value)); _default_a_var = value; OnPropertyChanged(new PropertyChangedEventArgs("default_a_var")); } } }
        public int default_b_var_memaddr = 72;

        /// <summary>
        /// Same pattern as default_a_var at offset 72; for Id 3 the address is 672.
        /// </summary>
        public float default_b_var { get { return _default_b_var; } set { if (_default_b_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72L), 4, BitConverter.GetBytes(value)); _default_b_var = value; OnPropertyChanged(new PropertyChangedEventArgs("default_b_var")); } } }
        /// <summary>
        /// Offsets advance by 4 per value; default C is the third value, so 68 + 2·4 = 76.
        /// </summary>
        public int default_c_var_memaddr = 76;

        public float default_c_var { get { return _default_c_var; } set { if (_default_c_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76L), 4, BitConverter.GetBytes(value)); _default_c_var = value; OnPropertyChanged(new PropertyChangedEventArgs("default_c_var")); } } }
        /// <summary>
        /// Output offsets 80–88 follow the defaults and come before select at 92.
        /// </summary>
        public int wert_a_var_memaddr = 80;

        /// <summary>
        /// Output values also have setters that write to the device. BlockDataDetailsUpdate
        /// bypasses them so refreshed readings are not sent back.
        /// </summary>
        public float wert_a_var { get { return _wert_a_var; } set { if (_wert_a_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 80L), 4, BitConverter.GetBytes(value)); _wert_a_var = value; OnPropertyChanged(new PropertyChangedEventArgs("wert_a_var")); } } }
        public int wert_b_var_memaddr = 84;

        public float wert_b_var { get { return _wert_b_var; } set { if (_wert_b_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 84L), 4, BitConverter.GetBytes(value)); _wert_b_var = value; OnPropertyChanged(new PropertyChangedEventArgs("wert_b_var")); } } }
        public int wert_c_var_memaddr = 88;

        public float wert_c_var { get { return _wert_c_var; } set { if (_wert_c_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 88L), 4, BitConverter.GetBytes(value)); _wert_c_var = value; OnPropertyChanged(new PropertyChangedEventArgs("wert_c_var")); } } }
        public int select_var_memaddr = 92;

        /// <summary>
        /// BitConverter.GetBytes(int) also yields four bytes, so the write length of 4 holds for
        /// the int values as it does for the floats.
        /// </summary>
        public int select_var { get { return _select_var; } set { if (_select_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 92L), 4, BitConverter.GetBytes(value)); _select_var = value; OnPropertyChanged(new PropertyChangedEventArgs("select_var")); } } }
        public int in0_a_var_memaddr = 96;

        /// <summary>
        /// Table entries start at offset 96. Entry k of the fifteen (row by row, A/B/C within a
        /// row) lives at 96 + 4·k; for example, in2 B (k = 7) is at 124.
        /// </summary>
        public float in0_a_var { get { return _in0_a_var; } set { if (_in0_a_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 96L), 4, BitConverter.GetBytes(value)); _in0_a_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in0_a_var")); } } }
        public int in0_b_var_memaddr = 100;

        public float in0_b_var { get { return _in0_b_var; } set { if (_in0_b_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 100L), 4, BitConverter.GetBytes(value)); _in0_b_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in0_b_var")); } } }
        public int in0_c_var_memaddr = 104;

        public float in0_c_var { get { return _in0_c_var; } set { if (_in0_c_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 104L), 4, BitConverter.GetBytes(value)); _in0_c_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in0_c_var")); } } }
        public int in1_a_var_memaddr = 108;

        public float in1_a_var { get { return _in1_a_var; } set { if (_in1_a_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 108L), 4, BitConverter.GetBytes(value)); _in1_a_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in1_a_var")); } } }
        public int in1_b_var_memaddr = 112;

        public float in1_b_var { get { return _in1_b_var; } set { if (_in1_b_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 112L), 4, BitConverter.GetBytes(value)); _in1_b_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in1_b_var")); } } }
        public int in1_c_var_memaddr = 116;

        public float in1_c_var { get { return _in1_c_var; } set { if (_in1_c_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 116L), 4, BitConverter.GetBytes(value)); _in1_c_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in1_c_var")); } } }
        public int in2_a_var_memaddr = 120;

        /// <summary>
        /// in2 A is entry k = 6: 96 + 24 = 120.
        /// </summary>
        public float in2_a_var { get { return _in2_a_var; } set { if (_in2_a_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 120L), 4, BitConverter.GetBytes(value)); _in2_a_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in2_a_var")); } } }
        public int in2_b_var_memaddr = 124;

        public float in2_b_var { get { return _in2_b_var; } set { if (_in2_b_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 124L), 4, BitConverter.GetBytes(value)); _in2_b_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in2_b_var")); } } }
        public int in2_c_var_memaddr = 128;

        public float in2_c_var { get { return _in2_c_var; } set { if (_in2_c_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 128L), 4, BitConverter.GetBytes(value)); _in2_c_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in2_c_var")); } } }
        public int in3_a_var_memaddr = 132;

        public float in3_a_var { get { return _in3_a_var; } set { if (_in3_a_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 132L), 4, BitConverter.GetBytes(value)); _in3_a_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in3_a_var")); } } }
        public int in3_b_var_memaddr = 136;

        public float in3_b_var { get { return _in3_b_var; } set { if (_in3_b_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 136L), 4, BitConverter.GetBytes(value)); _in3_b_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in3_b_var")); } } }
        public int in3_c_var_memaddr = 140;

        public float in3_c_var { get { return _in3_c_var; } set { if (_in3_c_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 140L), 4, BitConverter.GetBytes(value)); _in3_c_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in3_c_var")); } } }
        public int in4_a_var_memaddr = 144;

        /// <summary>
        /// in4 A is entry k = 12: 96 + 48 = 144.
        /// </summary>
        public float in4_a_var { get { return _in4_a_var; } set { if (_in4_a_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 144L), 4, BitConverter.GetBytes(value)); _in4_a_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in4_a_var")); } } }
        public int in4_b_var_memaddr = 148;

        public float in4_b_var { get { return _in4_b_var; } set { if (_in4_b_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 148L), 4, BitConverter.GetBytes(value)); _in4_b_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in4_b_var")); } } }
        public int in4_c_var_memaddr = 152;

        /// <summary>
        /// in4 C is the fifteenth entry (k = 14): 96 + 56 = 152.
        /// </summary>
        public float in4_c_var { get { return _in4_c_var; } set { if (_in4_c_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 152L), 4, BitConverter.GetBytes(value)); _in4_c_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in4_c_var")); } } }
        public int index_var_memaddr = 156;

        /// <summary>
        /// Last value at offset 156. Its four bytes end at 160, so the values span 92 bytes from
        /// 68, which fits inside the 200-byte step between consecutive Ids.
        /// </summary>
        public int index_var { get { return _index_var; } set { if (_index_var != value) { if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 156L), 4, BitConverter.GetBytes(value)); _index_var = value; OnPropertyChanged(new PropertyChangedEventArgs("index_var")); } } }
        /// <summary>
        /// Only SetDefaults runs here, so Id keeps its base default and the value fields stay at
        /// zero, but the connection arrays are built.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Num_Werteliste_3(umsrDevice dev) : base(dev)
        {

            SetDefaults();

        }


        /// <summary>
        /// SetDefaults already calls InitByExtCode once, with the ExtCode held before this
        /// constructor. The second call runs after the new ExtCode is stored, so it acts on the
        /// requested code.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Num_Werteliste_3(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();

        }


        /// <summary>
        /// Builds the block from a stored byte image. SetDefaults runs first, so whatever BlockInit
        /// loads from ba replaces the defaults instead of being reset by them. InitByExtCode then
        /// runs again on the loaded state.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Num_Werteliste_3(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();

        }

        /// <summary>
        /// Sets the fixed description data of this block type and then builds the connection
        /// arrays. Every constructor calls it.
        /// </summary>
        public void SetDefaults()
        {

            DataLength = 100;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;

            BlockName = "Merker und Datenlisten";
            BlockLabel = "M";
            BlockDesc = "Funktionsgruppe der Merker und Datenlisten\n" +
    " Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben.\n" +
    " In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden .\n" +
    "";


            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_NUM_WERTELISTE_3;

            Name = "num WerteListe 3";
            Desc = "Digitale Liste von 3 x 5 numerischen Werten, welche über einen Ganzzahleingang ausgewählt werden können. Mehrere dieser Listen können verkettet werden.";
            Label = "nWL3";
            SymbolFile = "block_image2/mer_numlist_3.png";
            ValueVataTyp = 4194239;
            // GetBlockValueText uses Format as the number of decimal places, so by default the
            // outputs show three decimals.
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
            // The connection arrays are rebuilt on each call. The new arrays replace the earlier
            // ones but hold the same connection objects.
            InitConnektionLists();
            InitByExtCode();

        }

        /// <summary>
        /// Parses a full block image starting at pos: 23 four-byte values in offset order (21
        /// floats, with select and index as Int32), then two bytes per input connection. pos
        /// advances by 132 in total so the caller can continue with what follows. ba must hold at
        /// least pos + 132 bytes, or the BitConverter call or the index access throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {

            // BitConverter reads in the host's byte order. Fields are set without PropertyChanged
            // while loading.
            _default_a_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _default_b_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _default_c_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _wert_a_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _wert_b_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _wert_c_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            // select is stored as a 32-bit integer, not a float. It is read with ToInt32 here and
            // written in its int form by GetBlockDetails.
            _select_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            // Table values follow select in row order in0…in4, with A/B/C within each row, the
            // same order as offsets 96–152.
            _in0_a_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _in0_b_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _in0_c_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _in1_a_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _in1_b_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _in1_c_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _in2_a_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _in2_b_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _in2_c_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _in3_a_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _in3_b_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _in3_c_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _in4_a_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _in4_b_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _in4_c_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            // index is the other Int32 value; after it, pos is 92 bytes past its start.
            _index_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            // Connection section: for each input, in InIndex order 0–19, one BlockId byte followed
            // by one ValSel byte. Outputs have no entries here.
            Default_A_Connection.BlockId = ba[pos];
            pos += 1;

            Default_A_Connection.ValSel = ba[pos];
            pos += 1;

            Default_B_Connection.BlockId = ba[pos];
            pos += 1;

            Default_B_Connection.ValSel = ba[pos];
            pos += 1;

            Default_C_Connection.BlockId = ba[pos];
            pos += 1;

            Default_C_Connection.ValSel = ba[pos];
            pos += 1;

            Select_Connection.BlockId = ba[pos];
            pos += 1;

            Select_Connection.ValSel = ba[pos];
            pos += 1;

            In0_A_Connection.BlockId = ba[pos];
            pos += 1;

            In0_A_Connection.ValSel = ba[pos];
            pos += 1;

            In0_B_Connection.BlockId = ba[pos];
            pos += 1;

            In0_B_Connection.ValSel = ba[pos];
            pos += 1;

            In0_C_Connection.BlockId = ba[pos];
            pos += 1;

            In0_C_Connection.ValSel = ba[pos];
            pos += 1;

            In1_A_Connection.BlockId = ba[pos];
            pos += 1;

            In1_A_Connection.ValSel = ba[pos];
            pos += 1;

            In1_B_Connection.BlockId = ba[pos];
            pos += 1;

            In1_B_Connection.ValSel = ba[pos];
            pos += 1;

            In1_C_Connection.BlockId = ba[pos];
            pos += 1;

            In1_C_Connection.ValSel = ba[pos];
            pos += 1;

            In2_A_Connection.BlockId = ba[pos];
            pos += 1;

            In2_A_Connection.ValSel = ba[pos];
            pos += 1;

            In2_B_Connection.BlockId = ba[pos];
            pos += 1;

            In2_B_Connection.ValSel = ba[pos];
            pos += 1;

            In2_C_Connection.BlockId = ba[pos];
            pos += 1;

            In2_C_Connection.ValSel = ba[pos];
            pos += 1;

            In3_A_Connection.BlockId = ba[pos];
            pos += 1;

            In3_A_Connection.ValSel = ba[pos];
            pos += 1;

            In3_B_Connection.BlockId = ba[pos];
            pos += 1;

            In3_B_Connection.ValSel = ba[pos];
            pos += 1;

            In3_C_Connection.BlockId = ba[pos];
            pos += 1;

            In3_C_Connection.ValSel = ba[pos];
            pos += 1;

            In4_A_Connection.BlockId = ba[pos];
            pos += 1;

            In4_A_Connection.ValSel = ba[pos];
            pos += 1;

            In4_B_Connection.BlockId = ba[pos];
            pos += 1;

            In4_B_Connection.ValSel = ba[pos];
            pos += 1;

            In4_C_Connection.BlockId = ba[pos];
            pos += 1;

            In4_C_Connection.ValSel = ba[pos];
            pos += 1;

            Index_Connection.BlockId = ba[pos];
            pos += 1;

            Index_Connection.ValSel = ba[pos];
            // After the last pair, pos has advanced 92 + 40 = 132 bytes. This order must match
            // GetBlockDetails exactly, or a saved image loads into the wrong fields.
            pos += 1;



        }

        /// <summary>
        /// Refreshes the 23 values from a data packet in the same order and encoding as
        /// InitBlockDetails and advances pos by 92; connection bytes are not part of this packet.
        /// Each value is compared with the stored one, and PropertyChanged fires only on a change,
        /// so an unchanged packet raises no events.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {


            // b is reused for the two Int32 values (select, index) and f for each float.
            int b;
            float f;
            // Backing fields are assigned instead of the setters, because the setters would send
            // each received value straight back to the device.
            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_default_a_var != f) { _default_a_var = f; OnPropertyChanged(new PropertyChangedEventArgs("default_a_var")); }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_default_b_var != f) { _default_b_var = f; OnPropertyChanged(new PropertyChangedEventArgs("default_b_var")); }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_default_c_var != f) { _default_c_var = f; OnPropertyChanged(new PropertyChangedEventArgs("default_c_var")); }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_wert_a_var != f) { _wert_a_var = f; OnPropertyChanged(new PropertyChangedEventArgs("wert_a_var")); }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_wert_b_var != f) { _wert_b_var = f; OnPropertyChanged(new PropertyChangedEventArgs("wert_b_var")); }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_wert_c_var != f) { _wert_c_var = f; OnPropertyChanged(new PropertyChangedEventArgs("wert_c_var")); }

            b = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_select_var != b) { _select_var = b; OnPropertyChanged(new PropertyChangedEventArgs("select_var")); }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_in0_a_var != f) { _in0_a_var = f; OnPropertyChanged(new PropertyChangedEventArgs("in0_a_var")); }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_in0_b_var != f) { _in0_b_var = f; OnPropertyChanged(new PropertyChangedEventArgs("in0_b_var")); }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_in0_c_var != f) { _in0_c_var = f; OnPropertyChanged(new PropertyChangedEventArgs("in0_c_var")); }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_in1_a_var != f) { _in1_a_var = f; OnPropertyChanged(new PropertyChangedEventArgs("in1_a_var")); }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_in1_b_var != f) { _in1_b_var = f; OnPropertyChanged(new PropertyChangedEventArgs("in1_b_var")); }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_in1_c_var != f) { _in1_c_var = f; OnPropertyChanged(new PropertyChangedEventArgs("in1_c_var")); }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_in2_a_var != f) { _in2_a_var = f; OnPropertyChanged(new PropertyChangedEventArgs("in2_a_var")); }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_in2_b_var != f) { _in2_b_var = f; OnPropertyChanged(new PropertyChangedEventArgs("in2_b_var")); }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_in2_c_var != f) { _in2_c_var = f; OnPropertyChanged(new PropertyChangedEventArgs("in2_c_var")); }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_in3_a_var != f) { _in3_a_var = f; OnPropertyChanged(new PropertyChangedEventArgs("in3_a_var")); }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_in3_b_var != f) { _in3_b_var = f; OnPropertyChanged(new PropertyChangedEventArgs("in3_b_var")); }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_in3_c_var != f) { _in3_c_var = f; OnPropertyChanged(new PropertyChangedEventArgs("in3_c_var")); }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_in4_a_var != f) { _in4_a_var = f; OnPropertyChanged(new PropertyChangedEventArgs("in4_a_var")); }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_in4_b_var != f) { _in4_b_var = f; OnPropertyChanged(new PropertyChangedEventArgs("in4_b_var")); }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_in4_c_var != f) { _in4_c_var = f; OnPropertyChanged(new PropertyChangedEventArgs("in4_c_var")); }

            // Last value; pos now sits 92 bytes past where it started.
            b = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_index_var != b) { _index_var = b; OnPropertyChanged(new PropertyChangedEventArgs("index_var")); }

        }

        /// <summary>
        /// Writes the block image in the layout InitBlockDetails reads: the 23 values, then BlockId
        /// and ValSel for each input. ba must have room for 132 bytes from pos, or Buffer.BlockCopy
        /// or the index access throws. Values are read through the getters, which return the stored
        /// fields without device traffic.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] bytes;
            bytes = BitConverter.GetBytes(default_a_var);
            // bytes.Length is 4 for every value here, which keeps it in step with the fixed pos +=
            // 4.
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(default_b_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(default_c_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(wert_a_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(wert_b_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(wert_c_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            // select_var is an int, so GetBytes writes its Int32 form, matching the ToInt32 used
            // on load.
            bytes = BitConverter.GetBytes(select_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(in0_a_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(in0_b_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(in0_c_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(in1_a_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(in1_b_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(in1_c_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(in2_a_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(in2_b_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(in2_c_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(in3_a_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(in3_b_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(in3_c_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(in4_a_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(in4_b_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(in4_c_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            // index_var is the last value and is written as Int32; the connection bytes start 92
            // bytes past the original pos.
            bytes = BitConverter.GetBytes(index_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            // Connection pairs are written in InIndex order 0–19. The loader reads BlockId before
            // ValSel, so the order within each pair must stay as it is.
            ba[pos] = Default_A_Connection.BlockId;
            pos += 1;
            ba[pos] = Default_A_Connection.ValSel;
            pos += 1;
            ba[pos] = Default_B_Connection.BlockId;
            pos += 1;
            ba[pos] = Default_B_Connection.ValSel;
            pos += 1;
            ba[pos] = Default_C_Connection.BlockId;
            pos += 1;
            ba[pos] = Default_C_Connection.ValSel;
            pos += 1;
            ba[pos] = Select_Connection.BlockId;
            pos += 1;
            ba[pos] = Select_Connection.ValSel;
            pos += 1;
            ba[pos] = In0_A_Connection.BlockId;
            pos += 1;
            ba[pos] = In0_A_Connection.ValSel;
            pos += 1;
            ba[pos] = In0_B_Connection.BlockId;
            pos += 1;
            ba[pos] = In0_B_Connection.ValSel;
            pos += 1;
            ba[pos] = In0_C_Connection.BlockId;
            pos += 1;
            ba[pos] = In0_C_Connection.ValSel;
            pos += 1;
            ba[pos] = In1_A_Connection.BlockId;
            pos += 1;
            ba[pos] = In1_A_Connection.ValSel;
            pos += 1;
            ba[pos] = In1_B_Connection.BlockId;
            pos += 1;
            ba[pos] = In1_B_Connection.ValSel;
            pos += 1;
            ba[pos] = In1_C_Connection.BlockId;
            pos += 1;
            ba[pos] = In1_C_Connection.ValSel;
            pos += 1;
            ba[pos] = In2_A_Connection.BlockId;
            pos += 1;
            ba[pos] = In2_A_Connection.ValSel;
            pos += 1;
            ba[pos] = In2_B_Connection.BlockId;
            pos += 1;
            ba[pos] = In2_B_Connection.ValSel;
            pos += 1;
            ba[pos] = In2_C_Connection.BlockId;
            pos += 1;
            ba[pos] = In2_C_Connection.ValSel;
            pos += 1;
            ba[pos] = In3_A_Connection.BlockId;
            pos += 1;
            ba[pos] = In3_A_Connection.ValSel;
            pos += 1;
            ba[pos] = In3_B_Connection.BlockId;
            pos += 1;
            ba[pos] = In3_B_Connection.ValSel;
            pos += 1;
            ba[pos] = In3_C_Connection.BlockId;
            pos += 1;
            ba[pos] = In3_C_Connection.ValSel;
            pos += 1;
            ba[pos] = In4_A_Connection.BlockId;
            pos += 1;
            ba[pos] = In4_A_Connection.ValSel;
            pos += 1;
            ba[pos] = In4_B_Connection.BlockId;
            pos += 1;
            ba[pos] = In4_B_Connection.ValSel;
            pos += 1;
            ba[pos] = In4_C_Connection.BlockId;
            pos += 1;
            ba[pos] = In4_C_Connection.ValSel;
            pos += 1;
            // Last pair; pos ends 132 bytes past its starting value.
            ba[pos] = Index_Connection.BlockId;
            pos += 1;
            ba[pos] = Index_Connection.ValSel;
            pos += 1;
        }

        /// <summary>
        /// Collects the connection objects into arrays and counts them. With the DataTypes declared
        /// above, the counts are 20 numeric inputs, 4 numeric outputs and no digital ones. The
        /// variable list stays empty, so InternVariableList becomes a zero-length array.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> Inlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> Outlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> Varlist = new List<umsrInternVarDesc>();
            // Add order fixes each connection's array index, which equals its InIndex 0–19.
            Inlist.Add(this.Default_A_Connection);
            Inlist.Add(this.Default_B_Connection);
            Inlist.Add(this.Default_C_Connection);
            Inlist.Add(this.Select_Connection);
            Inlist.Add(this.In0_A_Connection);
            Inlist.Add(this.In0_B_Connection);
            Inlist.Add(this.In0_C_Connection);
            Inlist.Add(this.In1_A_Connection);
            Inlist.Add(this.In1_B_Connection);
            Inlist.Add(this.In1_C_Connection);
            Inlist.Add(this.In2_A_Connection);
            Inlist.Add(this.In2_B_Connection);
            Inlist.Add(this.In2_C_Connection);
            Inlist.Add(this.In3_A_Connection);
            Inlist.Add(this.In3_B_Connection);
            Inlist.Add(this.In3_C_Connection);
            Inlist.Add(this.In4_A_Connection);
            Inlist.Add(this.In4_B_Connection);
            Inlist.Add(this.In4_C_Connection);
            Inlist.Add(this.Index_Connection);
            // Outputs are ordered Wert A, B, C, then select, matching InIndex 35–38.
            Outlist.Add(this.Wert_A_OutConnection);
            Outlist.Add(this.Wert_B_OutConnection);
            Outlist.Add(this.Wert_C_OutConnection);
            Outlist.Add(this.Select_OutConnection);
            // The counts come from DataType, so changing a connection to dig_type moves it from
            // the numeric count to the digital one.
            this.NumericOutConnectionCount = Outlist.Where((umsrBlockConnection b) => { return b.DataType != BlockConnectionDataTyp.dig_type; }).Count();
            this.NumericInConnectionCout = Inlist.Where((umsrBlockConnection b) => { return b.DataType != BlockConnectionDataTyp.dig_type; }).Count();
            this.DigitalOutConnectionCount = Outlist.Where((umsrBlockConnection b) => { return b.DataType == BlockConnectionDataTyp.dig_type; }).Count();
            this.DigitalInConnectionCount = Inlist.Where((umsrBlockConnection b) => { return b.DataType == BlockConnectionDataTyp.dig_type; }).Count();
            // parentblock links each connection back to this instance.
            foreach (var fb in Inlist)
                fb.parentblock = this;
            foreach (var fb in Outlist)
                fb.parentblock = this;
            // ToArray copies the list references into new arrays; the connection objects
            // themselves are shared, not copied.
            this.InConnectionList = Inlist.ToArray();
            this.OutConnectionList = Outlist.ToArray();
            this.InternVariableList = Varlist.ToArray();
        }

        /// <summary>
        /// Reads input valsel 0–19 as a bool: true when the value is not zero, so 0.25 gives true
        /// and 0 gives false. Any other valsel returns false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = default_a_var != 0;
                    break;
                case 1:
                    val = default_b_var != 0;
                    break;
                case 2:
                    val = default_c_var != 0;
                    break;
                case 3:
                    // select and index are ints, so this test is exact. For the float inputs, -0.0
                    // also counts as zero.
                    val = select_var != 0;
                    break;
                case 4:
                    val = in0_a_var != 0;
                    break;
                case 5:
                    val = in0_b_var != 0;
                    break;
                case 6:
                    val = in0_c_var != 0;
                    break;
                case 7:
                    val = in1_a_var != 0;
                    break;
                case 8:
                    val = in1_b_var != 0;
                    break;
                case 9:
                    val = in1_c_var != 0;
                    break;
                case 10:
                    val = in2_a_var != 0;
                    break;
                case 11:
                    val = in2_b_var != 0;
                    break;
                case 12:
                    val = in2_c_var != 0;
                    break;
                case 13:
                    val = in3_a_var != 0;
                    break;
                case 14:
                    val = in3_b_var != 0;
                    break;
                case 15:
                    val = in3_c_var != 0;
                    break;
                case 16:
                    val = in4_a_var != 0;
                    break;
                case 17:
                    val = in4_b_var != 0;
                    break;
                case 18:
                    val = in4_c_var != 0;
                    break;
                case 19:
                    val = index_var != 0;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Int view of the inputs. Floats are cast with truncation toward zero, so 2.9 gives 2 and
        /// -2.9 gives -2; select and index pass through unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (int)default_a_var;
                    break;
                case 1:
                    val = (int)default_b_var;
                    break;
                case 2:
                    val = (int)default_c_var;
                    break;
                case 3:
                    // select is already an int, so no cast is needed.
                    val = select_var;
                    break;
                case 4:
                    val = (int)in0_a_var;
                    break;
                case 5:
                    val = (int)in0_b_var;
                    break;
                case 6:
                    val = (int)in0_c_var;
                    break;
                case 7:
                    val = (int)in1_a_var;
                    break;
                case 8:
                    val = (int)in1_b_var;
                    break;
                case 9:
                    val = (int)in1_c_var;
                    break;
                case 10:
                    val = (int)in2_a_var;
                    break;
                case 11:
                    val = (int)in2_b_var;
                    break;
                case 12:
                    val = (int)in2_c_var;
                    break;
                case 13:
                    val = (int)in3_a_var;
                    break;
                case 14:
                    val = (int)in3_b_var;
                    break;
                case 15:
                    val = (int)in3_c_var;
                    break;
                case 16:
                    val = (int)in4_a_var;
                    break;
                case 17:
                    val = (int)in4_b_var;
                    break;
                case 18:
                    val = (int)in4_c_var;
                    break;
                case 19:
                    val = index_var;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Float view. Float inputs come back as stored; select and index convert from int exactly
        /// up to 16777216 (2^24), so 16777217 becomes 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (float)default_a_var;
                    break;
                case 1:
                    val = (float)default_b_var;
                    break;
                case 2:
                    val = (float)default_c_var;
                    break;
                case 3:
                    val = select_var;
                    break;
                case 4:
                    val = (float)in0_a_var;
                    break;
                case 5:
                    val = (float)in0_b_var;
                    break;
                case 6:
                    val = (float)in0_c_var;
                    break;
                case 7:
                    val = (float)in1_a_var;
                    break;
                case 8:
                    val = (float)in1_b_var;
                    break;
                case 9:
                    val = (float)in1_c_var;
                    break;
                case 10:
                    val = (float)in2_a_var;
                    break;
                case 11:
                    val = (float)in2_b_var;
                    break;
                case 12:
                    val = (float)in2_c_var;
                    break;
                case 13:
                    val = (float)in3_a_var;
                    break;
                case 14:
                    val = (float)in3_b_var;
                    break;
                case 15:
                    val = (float)in3_c_var;
                    break;
                case 16:
                    val = (float)in4_a_var;
                    break;
                case 17:
                    val = (float)in4_b_var;
                    break;
                case 18:
                    val = (float)in4_c_var;
                    break;
                case 19:
                    val = index_var;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Double view with no success flag. Float and int values widen exactly. Any valsel outside
        /// 0–19 returns 0, which a caller cannot tell apart from a stored zero.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return default_a_var;
                case 1:
                    return default_b_var;
                case 2:
                    return default_c_var;
                case 3:
                    return select_var;
                case 4:
                    return in0_a_var;
                case 5:
                    return in0_b_var;
                case 6:
                    return in0_c_var;
                case 7:
                    return in1_a_var;
                case 8:
                    return in1_b_var;
                case 9:
                    return in1_c_var;
                case 10:
                    return in2_a_var;
                case 11:
                    return in2_b_var;
                case 12:
                    return in2_c_var;
                case 13:
                    return in3_a_var;
                case 14:
                    return in3_b_var;
                case 15:
                    return in3_c_var;
                case 16:
                    return in4_a_var;
                case 17:
                    return in4_b_var;
                case 18:
                    return in4_c_var;
                case 19:
                    return index_var;
            }
            return 0;
        }

        /// <summary>
        /// Labels for outputs 35–38, matching the Label of each out connection; any other number
        /// gives an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 35:
                    return "Wert A";
                case 36:
                    return "Wert B";
                case 37:
                    return "Wert C";
                case 38:
                    return "select";
            }
            return "";
        }

        /// <summary>
        /// Labels for inputs 0–19, mirroring each input connection's Label; keep both in step when
        /// renaming.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "default A";
                case 1:
                    return "default B";
                case 2:
                    return "default C";
                case 3:
                    return "select";
                case 4:
                    return "in0 A";
                case 5:
                    return "in0 B";
                case 6:
                    return "in0 C";
                case 7:
                    return "in1 A";
                case 8:
                    return "in1 B";
                case 9:
                    return "in1 C";
                case 10:
                    return "in2 A";
                case 11:
                    return "in2 B";
                case 12:
                    return "in2 C";
                case 13:
                    return "in3 A";
                case 14:
                    return "in3 B";
                case 15:
                    return "in3 C";
                case 16:
                    return "in4 A";
                case 17:
                    return "in4 B";
                case 18:
                    return "in4 C";
                case 19:
                    return "index";
            }
            return "";
        }

        /// <summary>
        /// Sets input valsel from a bool as 1 or 0. Each assignment goes through the property
        /// setter, so a change is also sent to the device and notified. An unchanged value or an
        /// unknown valsel does nothing.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    // The int 1 or 0 converts implicitly to 1.0f or 0.0f for the float inputs.
                    default_a_var = val ? 1 : 0;
                    break;
                case 1:
                    default_b_var = val ? 1 : 0;
                    break;
                case 2:
                    default_c_var = val ? 1 : 0;
                    break;
                case 3:
                    select_var = val ? 1 : 0;
                    break;
                case 4:
                    in0_a_var = val ? 1 : 0;
                    break;
                case 5:
                    in0_b_var = val ? 1 : 0;
                    break;
                case 6:
                    in0_c_var = val ? 1 : 0;
                    break;
                case 7:
                    in1_a_var = val ? 1 : 0;
                    break;
                case 8:
                    in1_b_var = val ? 1 : 0;
                    break;
                case 9:
                    in1_c_var = val ? 1 : 0;
                    break;
                case 10:
                    in2_a_var = val ? 1 : 0;
                    break;
                case 11:
                    in2_b_var = val ? 1 : 0;
                    break;
                case 12:
                    in2_c_var = val ? 1 : 0;
                    break;
                case 13:
                    in3_a_var = val ? 1 : 0;
                    break;
                case 14:
                    in3_b_var = val ? 1 : 0;
                    break;
                case 15:
                    in3_c_var = val ? 1 : 0;
                    break;
                case 16:
                    in4_a_var = val ? 1 : 0;
                    break;
                case 17:
                    in4_b_var = val ? 1 : 0;
                    break;
                case 18:
                    in4_c_var = val ? 1 : 0;
                    break;
                case 19:
                    index_var = val ? 1 : 0;
                    break;
            }
        }

        /// <summary>
        /// Int values become floats for the float inputs, exactly up to 2^24 in magnitude; select
        /// and index take the value as it is.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    default_a_var = val;
                    break;
                case 1:
                    default_b_var = val;
                    break;
                case 2:
                    default_c_var = val;
                    break;
                case 3:
                    select_var = val;
                    break;
                case 4:
                    in0_a_var = val;
                    break;
                case 5:
                    in0_b_var = val;
                    break;
                case 6:
                    in0_c_var = val;
                    break;
                case 7:
                    in1_a_var = val;
                    break;
                case 8:
                    in1_b_var = val;
                    break;
                case 9:
                    in1_c_var = val;
                    break;
                case 10:
                    in2_a_var = val;
                    break;
                case 11:
                    in2_b_var = val;
                    break;
                case 12:
                    in2_c_var = val;
                    break;
                case 13:
                    in3_a_var = val;
                    break;
                case 14:
                    in3_b_var = val;
                    break;
                case 15:
                    in3_c_var = val;
                    break;
                case 16:
                    in4_a_var = val;
                    break;
                case 17:
                    in4_b_var = val;
                    break;
                case 18:
                    in4_c_var = val;
                    break;
                case 19:
                    index_var = val;
                    break;
            }
        }

        /// <summary>
        /// select and index truncate the float toward zero: 2.7 becomes 2 and -1.5 becomes -1.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    default_a_var = (float)val;
                    break;
                case 1:
                    default_b_var = (float)val;
                    break;
                case 2:
                    default_c_var = (float)val;
                    break;
                case 3:
                    select_var = (int)val;
                    break;
                case 4:
                    in0_a_var = (float)val;
                    break;
                case 5:
                    in0_b_var = (float)val;
                    break;
                case 6:
                    in0_c_var = (float)val;
                    break;
                case 7:
                    in1_a_var = (float)val;
                    break;
                case 8:
                    in1_b_var = (float)val;
                    break;
                case 9:
                    in1_c_var = (float)val;
                    break;
                case 10:
                    in2_a_var = (float)val;
                    break;
                case 11:
                    in2_b_var = (float)val;
                    break;
                case 12:
                    in2_c_var = (float)val;
                    break;
                case 13:
                    in3_a_var = (float)val;
                    break;
                case 14:
                    in3_b_var = (float)val;
                    break;
                case 15:
                    in3_c_var = (float)val;
                    break;
                case 16:
                    in4_a_var = (float)val;
                    break;
                case 17:
                    in4_b_var = (float)val;
                    break;
                case 18:
                    in4_c_var = (float)val;
                    break;
                case 19:
                    index_var = (int)val;
                    break;
            }
        }

        /// <summary>
        /// Sends the current value of input valsel to the device even when it has not changed; the
        /// setters send only on change. It waits up to 1000 ms for umsrBlock.DataUpdateLock and
        /// skips the send silently if it cannot get the lock.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // The lock is a member reached through the umsrBlock type, so it is shared with every
            // other caller that uses it. The 1000 ms timeout keeps this call from waiting
            // indefinitely.
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                return;
            }
            try
            {
                // val stays null for any valsel outside 0–19, so nothing is sent.
                byte[] val = null;
                int adr = 0;
                switch (valsel)
                {
                    case 0:
                        val = System.BitConverter.GetBytes(default_a_var);
                        adr = default_a_var_memaddr;
                        break;
                    case 1:
                        val = System.BitConverter.GetBytes(default_b_var);
                        adr = default_b_var_memaddr;
                        break;
                    case 2:
                        val = System.BitConverter.GetBytes(default_c_var);
                        adr = default_c_var_memaddr;
                        break;
                    case 3:
                        // GetBytes picks the int overload for select and index, so the sent bytes
                        // are their Int32 form.
                        val = System.BitConverter.GetBytes(select_var);
                        adr = select_var_memaddr;
                        break;
                    case 4:
                        val = System.BitConverter.GetBytes(in0_a_var);
                        adr = in0_a_var_memaddr;
                        break;
                    case 5:
                        val = System.BitConverter.GetBytes(in0_b_var);
                        adr = in0_b_var_memaddr;
                        break;
                    case 6:
                        val = System.BitConverter.GetBytes(in0_c_var);
                        adr = in0_c_var_memaddr;
                        break;
                    case 7:
                        val = System.BitConverter.GetBytes(in1_a_var);
                        adr = in1_a_var_memaddr;
                        break;
                    case 8:
                        val = System.BitConverter.GetBytes(in1_b_var);
                        adr = in1_b_var_memaddr;
                        break;
                    case 9:
                        val = System.BitConverter.GetBytes(in1_c_var);
                        adr = in1_c_var_memaddr;
                        break;
                    case 10:
                        val = System.BitConverter.GetBytes(in2_a_var);
                        adr = in2_a_var_memaddr;
                        break;
                    case 11:
                        val = System.BitConverter.GetBytes(in2_b_var);
                        adr = in2_b_var_memaddr;
                        break;
                    case 12:
                        val = System.BitConverter.GetBytes(in2_c_var);
                        adr = in2_c_var_memaddr;
                        break;
                    case 13:
                        val = System.BitConverter.GetBytes(in3_a_var);
                        adr = in3_a_var_memaddr;
                        break;
                    case 14:
                        val = System.BitConverter.GetBytes(in3_b_var);
                        adr = in3_b_var_memaddr;
                        break;
                    case 15:
                        val = System.BitConverter.GetBytes(in3_c_var);
                        adr = in3_c_var_memaddr;
                        break;
                    case 16:
                        val = System.BitConverter.GetBytes(in4_a_var);
                        adr = in4_a_var_memaddr;
                        break;
                    case 17:
                        val = System.BitConverter.GetBytes(in4_b_var);
                        adr = in4_b_var_memaddr;
                        break;
                    case 18:
                        val = System.BitConverter.GetBytes(in4_c_var);
                        adr = in4_c_var_memaddr;
                        break;
                    case 19:
                        val = System.BitConverter.GetBytes(index_var);
                        adr = index_var_memaddr;
                        break;
                }
                // The address is Id * 200 plus the memaddr field; for example, Id 2 with valsel 3
                // gives 400 + 92 = 492.
                if (val != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + adr), (uint)val.Length, val);
            }
            finally
            {
                // Released in finally, so an exception from the send does not leave the shared
                // lock held.
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        /// <summary>
        /// Output reads: 35–37 return the Wert values and 38 the select value. Other numbers return
        /// false and leave val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 35:
                    val = wert_a_var != 0;
                    break;
                case 36:
                    val = wert_b_var != 0;
                    break;
                case 37:
                    val = wert_c_var != 0;
                    break;
                case 38:
                    // Output 38 reads select_var, the same value that input 3 holds.
                    val = select_var != 0;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Float outputs are truncated toward zero; select passes through.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 35:
                    val = (int)wert_a_var;
                    break;
                case 36:
                    val = (int)wert_b_var;
                    break;
                case 37:
                    val = (int)wert_c_var;
                    break;
                case 38:
                    val = select_var;
                    break;
                default:
                    return false;
            }
            return true;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 35:
                    val = (float)wert_a_var;
                    break;
                case 36:
                    val = (float)wert_b_var;
                    break;
                case 37:
                    val = (float)wert_c_var;
                    break;
                case 38:
                    val = select_var;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The declared types agree with the DataType of the out connections: three floats and one
        /// int. Anything else gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 35:
                    return BlockConnectionDataTyp.float_type;
                case 36:
                    return BlockConnectionDataTyp.float_type;
                case 37:
                    return BlockConnectionDataTyp.float_type;
                case 38:
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// 3 lies inside 0–18, so the int test must come first. Numbers below 0 or above 19 yield
        /// No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            if (valsel == 3 || valsel == 19)
                return BlockConnectionDataTyp.int_type;
            if (valsel >= 0 && valsel <= 18)
                return BlockConnectionDataTyp.float_type;
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Display text: the three output values, each rounded to MetaInfo.Format decimals and
        /// joined by newlines; with Format 3, 1.23456 shows as 1.235. The select value is not
        /// shown. ToString uses the current culture, so the decimal separator can vary.
        /// </summary>
        public override string GetBlockValueText()
        {
            return Math.Round((double)wert_a_var, this.MetaInfo.Format).ToString() + "\n" +
                   Math.Round((double)wert_b_var, this.MetaInfo.Format).ToString() + "\n" +
                   Math.Round((double)wert_c_var, this.MetaInfo.Format).ToString() +
                   "";
        }
    }
}
