/*
 * Keeps a local copy of one device list block: 22 four-byte values (two float defaults, two float
 * outputs, an int select, sixteen float entries paired as A and B, and an int index) plus a source
 * BlockId and ValSel for each of its 20 inputs. Property setters send a changed value straight to
 * device address Id * 200 plus its offset and then raise PropertyChanged. InitBlockDetails and
 * BlockDataDetailsUpdate fill the backing fields from device byte arrays without writing anything
 * back. GetBlockDetails writes the same fields in the same order that InitBlockDetails reads them,
 * so the two layouts must change together. Inputs are addressed by valsel 0 to 19 and outputs by
 * 34 to 36 in the value, label and type switches, which must agree with the InIndex of the
 * connections registered in InitConnektionLists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace valleLia.Blocks
{
    /// <summary>
    /// Digitale Liste von 2x8 numerischen Werten, welche über einen Ganzzahleingang ausgewählt werden können. Mehrere dieser Listen können verkettet werden.
    /// </summary>
    public class umsrBlock_Merker_Und_Datenlisten_Num_Werteliste_2 : umsrBlock
    {

        #region declaration of parameters

        /** Der Defaultwert wird auf den Wert (Variable WertA) übertragen, wenn der select Eingang nicht zutrifft.
	  ---This input value is transfered as a default to the output OUT_A if the select input does not fit.
	*/

        public umsrBlockConnection Default_A_Connection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.float_type,
		DefaultValue = "0",
		 Desc = "Dieser Eingangswert wird auf den Ausgang A übertragen, wenn der select Eingang kleiner als der Indexwert bzw. größer als Indexwert + 8 ist. ",
		BindingVar = "default_a_var",
		BindingConnectionVar = "Default_A_Connection",
		InIndex = 0,
		IsIn = true,
		Label = "default A"
	};
	/// <summary>
	/// Offset of default A within the block's device memory. WriteInValaue adds it to Id * 200, so
	/// block Id 3 gives 3 * 200 + 68 = 668. The setter below uses the literal 68 rather than this
	/// field, so the two must be kept equal.
	/// </summary>
	public int default_a_var_memaddr = 68;
	/// <summary>
	/// Backing field. InitBlockDetails and BlockDataDetailsUpdate write it directly, so values that
	/// come from the device are not sent back to it and the setter's write is bypassed.
	/// </summary>
	private float _default_a_var;
	/// <summary>
	/// The property name equals the BindingVar string of Default_A_Connection and the name passed
	/// to PropertyChanged, so renaming it means changing all three.
	/// </summary>
	public float default_a_var
	{
		get
		{
			// Returns the last value that was set locally or parsed from the device; it never
			// queries the device.
			return _default_a_var;
		}
		set
		{
			// An equal value returns early, so assigning the same number sends nothing and raises
			// no event. NaN never compares equal, so assigning NaN goes through every time.
			if(_default_a_var==value) return;
			// Sends the four float bytes from BitConverter, in machine byte order, to Id * 200 +
			// 68 before the field changes. With no device or no command object attached, only the
			// local copy is updated. If the call throws, the field keeps its old value and no
			// event is raised.
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 68, 4, BitConverter.GetBytes(value));
			// Stored only after the device write, so the local copy is never newer than the last
			// write that was attempted.
			_default_a_var=value;
			// Raised after the store, so listeners that read the property see the new value.
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("default_a_var"));
		}
	}

        /** Der Defaultwert wird auf den Wert (Variable WertB) übertragen, wenn der select Eingang nicht zutrifft.
	  ---This input value is transfered as a default to the output OUT_B if the select input does not fit.
	*/

        public umsrBlockConnection Default_B_Connection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.float_type,
		DefaultValue = "0",
		 Desc = "Dieser Wert wird auf den Ausgang B übertragen, wenn der select Eingang kleiner als der Indexwert bzw. größer als Indexwert + 8 ist. ",
		BindingVar = "default_b_var",
		BindingConnectionVar = "Default_B_Connection",
		InIndex = 1,
		IsIn = true,
		Label = "default B"
	};
	/// <summary>
	/// Offset 72, four bytes after default A; for block Id 3 the address is 672.
	/// </summary>
	public int default_b_var_memaddr = 72;
	private float _default_b_var;
	public float default_b_var
	{
		get
		{
			return _default_b_var;
		}
		set
		{
			// Same early return as the other setters: an unchanged value causes neither a device
			// write nor an event.
			if(_default_b_var==value) return;
			// Uses the literal 72, which must stay equal to default_b_var_memaddr.
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 72, 4, BitConverter.GetBytes(value));
			_default_b_var=value;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("default_b_var"));
		}
	}

        /** Bestimmter Ausgabewert von WertA für die Weiterverarbeitung.
	  ---Certain output value of valueA for further processing.
	*/

        public umsrBlockConnection Wert_A_OutConnection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.float_type,
		DefaultValue = "0",
		 Desc = "Ausgabewert A entsprechend der select-Auswahl oder dem Defaultwert",
		BindingVar = "wert_a_var",
		BindingConnectionVar = "Wert_A_OutConnection",
		InIndex = 34,
		IsIn = true,
		Label = "Wert A"
	};
	/// <summary>
	/// Offset 76 for the A output. The setter writes it to the device like any input, even though
	/// it belongs to an out connection.
	/// </summary>
	public int wert_a_var_memaddr = 76;
	private float _wert_a_var;
	public float wert_a_var
	{
		get
		{
			return _wert_a_var;
		}
		set
		{
			// Both the early return and the device write apply to output values as well.
			if(_wert_a_var==value) return;
			// Literal 76 matches wert_a_var_memaddr; block Id 1 writes to 276.
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 76, 4, BitConverter.GetBytes(value));
			_wert_a_var=value;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_a_var"));
		}
	}

        /** Bestimmt den Ausgabewert von WertA oder WertB für die Weiterverarbeitung.
	  ---Certain output value of valueA or valueB for further processing.
	*/

        public umsrBlockConnection Wert_B_OutConnection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.float_type,
		DefaultValue = "0",
		 Desc = "Ausgabewert A oder B entsprechend der select-Auswahl oder der Defaultwert.",
		BindingVar = "wert_b_var",
		BindingConnectionVar = "Wert_B_OutConnection",
		InIndex = 35,
		IsIn = true,
		Label = "Wert B"
	};
	/// <summary>
	/// Offset 80 for the B output, the last float before the int select.
	/// </summary>
	public int wert_b_var_memaddr = 80;
	private float _wert_b_var;
	public float wert_b_var
	{
		get
		{
			return _wert_b_var;
		}
		set
		{
			if(_wert_b_var==value) return;
			// Literal 80 must stay equal to wert_b_var_memaddr.
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 80, 4, BitConverter.GetBytes(value));
			_wert_b_var=value;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_b_var"));
		}
	}

        /** Auswahl eines Wertes. Der kleinsts Index ist entsprechend den Einstellungen am Index-Eingang.  ---Selection of a value. The smallest index is adjusted in the settings of the Index input.
	*/

        public umsrBlockConnection Select_Connection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.int_type,
		DefaultValue = "0",
		 Desc = "Auswahl eines Werts. Der kleinste Index ist entsprechend den Einstellungen am Index-Eingang. ",
		BindingVar = "select_var",
		BindingConnectionVar = "Select_Connection",
		InIndex = 2,
		IsIn = true,
		Label = "select"
	};
	/// <summary>
	/// Offset 84 for the int select. The same field backs the select input (valsel 2) and the
	/// select output (valsel 36).
	/// </summary>
	public int select_var_memaddr = 84;
	private int _select_var;
	public int select_var
	{
		get
		{
			return _select_var;
		}
		set
		{
			// Integer comparison, so the equality test is exact here, unlike for the float fields.
			if(_select_var==value) return;
			// BitConverter.GetBytes on an int also yields four bytes, so the fixed length 4 holds
			// for the int fields too.
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 84, 4, BitConverter.GetBytes(value));
			_select_var=value;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("select_var"));
		}
	}

        /** Eingang von WertA  ---input value of valueA
	*/

        public umsrBlockConnection In0_A_Connection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.float_type,
		DefaultValue = "0",
		 Desc = "Eingangswerte",
		BindingVar = "in0_a_var",
		BindingConnectionVar = "In0_A_Connection",
		InIndex = 3,
		IsIn = true,
		Label = "in0 A"
	};
	/// <summary>
	/// The list entries start at offset 88 and alternate A and B four bytes apart. So inN A sits at
	/// 88 + 8N and inN B at 92 + 8N; for example, in3 B is at 92 + 24 = 116.
	/// </summary>
	public int in0_a_var_memaddr = 88;
	private float _in0_a_var;
	public float in0_a_var
	{
		get
		{
			return _in0_a_var;
		}
		set
		{
			if(_in0_a_var==value) return;
			// Literal 88 must match in0_a_var_memaddr, which WriteInValaue uses for valsel 3.
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 88, 4, BitConverter.GetBytes(value));
			_in0_a_var=value;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in0_a_var"));
		}
	}

        /** Eingang von WertB.  ---input value of valueB
	*/

        public umsrBlockConnection In0_B_Connection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.float_type,
		DefaultValue = "0",
		 Desc = "",
		BindingVar = "in0_b_var",
		BindingConnectionVar = "In0_B_Connection",
		InIndex = 4,
		IsIn = true,
		Label = "in0 B"
	};
	/// <summary>
	/// in0 B at 92, directly after in0 A.
	/// </summary>
	public int in0_b_var_memaddr = 92;
	private float _in0_b_var;
	public float in0_b_var
	{
		get
		{
			return _in0_b_var;
		}
		set
		{
			if(_in0_b_var==value) return;
			// Literal 92 must match in0_b_var_memaddr, which WriteInValaue uses for valsel 4.
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 92, 4, BitConverter.GetBytes(value));
			_in0_b_var=value;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in0_b_var"));
		}
	}

        /** Eingang von WertA  ---input value of valueA
	*/

        public umsrBlockConnection In1_A_Connection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.float_type,
		DefaultValue = "0",
		 Desc = "",
		BindingVar = "in1_a_var",
		BindingConnectionVar = "In1_A_Connection",
		InIndex = 5,
		IsIn = true,
		Label = "in1 A"
	};
	/// <summary>
	/// in1 A: 88 + 8 * 1 = 96.
	/// </summary>
	public int in1_a_var_memaddr = 96;
	private float _in1_a_var;
	public float in1_a_var
	{
		get
		{
			return _in1_a_var;
		}
		set
		{
			if(_in1_a_var==value) return;
			// Block Id 2 writes in1 A to 2 * 200 + 96 = 496.
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 96, 4, BitConverter.GetBytes(value));
			_in1_a_var=value;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in1_a_var"));
		}
	}

        /** Eingang von WertB.  ---input value of valueB
	*/

        public umsrBlockConnection In1_B_Connection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.float_type,
		DefaultValue = "0",
		 Desc = "",
		BindingVar = "in1_b_var",
		BindingConnectionVar = "In1_B_Connection",
		InIndex = 6,
		IsIn = true,
		Label = "in1 B"
	};
	/// <summary>
	/// in1 B: 92 + 8 * 1 = 100.
	/// </summary>
	public int in1_b_var_memaddr = 100;
	private float _in1_b_var;
	public float in1_b_var
	{
		get
		{
			return _in1_b_var;
		}
		set
		{
			if(_in1_b_var==value) return;
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 100, 4, BitConverter.GetBytes(value));
			_in1_b_var=value;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in1_b_var"));
		}
	}

        /** Eingang von WertA  ---input value of valueA
	*/

        public umsrBlockConnection In2_A_Connection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.float_type,
		DefaultValue = "0",
		 Desc = "",
		BindingVar = "in2_a_var",
		BindingConnectionVar = "In2_A_Connection",
		InIndex = 7,
		IsIn = true,
		Label = "in2 A"
	};
	/// <summary>
	/// in2 A: 88 + 16 = 104.
	/// </summary>
	public int in2_a_var_memaddr = 104;
	private float _in2_a_var;
	public float in2_a_var
	{
		get
		{
			return _in2_a_var;
		}
		set
		{
			if(_in2_a_var==value) return;
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 104, 4, BitConverter.GetBytes(value));
			_in2_a_var=value;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in2_a_var"));
		}
	}

        /** Eingang von WertB.  ---input value of valueB
	*/

        public umsrBlockConnection In2_B_Connection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.float_type,
		DefaultValue = "0",
		 Desc = "",
		BindingVar = "in2_b_var",
		BindingConnectionVar = "In2_B_Connection",
		InIndex = 8,
		IsIn = true,
		Label = "in2 B"
	};
	/// <summary>
	/// in2 B: 92 + 16 = 108.
	/// </summary>
	public int in2_b_var_memaddr = 108;
	private float _in2_b_var;
	public float in2_b_var
	{
		get
		{
			return _in2_b_var;
		}
		set
		{
			if(_in2_b_var==value) return;
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 108, 4, BitConverter.GetBytes(value));
			_in2_b_var=value;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in2_b_var"));
		}
	}

        /** Eingang von WertA  ---input value of valueA
	*/

        public umsrBlockConnection In3_A_Connection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.float_type,
		DefaultValue = "0",
		 Desc = "",
		BindingVar = "in3_a_var",
		BindingConnectionVar = "In3_A_Connection",
		InIndex = 9,
		IsIn = true,
		Label = "in3 A"
	};
	/// <summary>
	/// in3 A: 88 + 24 = 112.
	/// </summary>
	public int in3_a_var_memaddr = 112;
	private float _in3_a_var;
	public float in3_a_var
	{
		get
		{
			return _in3_a_var;
		}
		set
		{
			if(_in3_a_var==value) return;
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 112, 4, BitConverter.GetBytes(value));
			_in3_a_var=value;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in3_a_var"));
		}
	}

        /** Eingang von WertB.  ---input value of valueB
	*/

        public umsrBlockConnection In3_B_Connection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.float_type,
		DefaultValue = "0",
		 Desc = "",
		BindingVar = "in3_b_var",
		BindingConnectionVar = "In3_B_Connection",
		InIndex = 10,
		IsIn = true,
		Label = "in3 B"
	};
	/// <summary>
	/// in3 B: 92 + 24 = 116.
	/// </summary>
	public int in3_b_var_memaddr = 116;
	private float _in3_b_var;
	public float in3_b_var
	{
		get
		{
			return _in3_b_var;
		}
		set
		{
			if(_in3_b_var==value) return;
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 116, 4, BitConverter.GetBytes(value));
			_in3_b_var=value;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in3_b_var"));
		}
	}

        /** Eingang von WertA  ---input value of valueA
	*/

        public umsrBlockConnection In4_A_Connection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.float_type,
		DefaultValue = "0",
		 Desc = "",
		BindingVar = "in4_a_var",
		BindingConnectionVar = "In4_A_Connection",
		InIndex = 11,
		IsIn = true,
		Label = "in4 A"
	};
	/// <summary>
	/// in4 A: 88 + 32 = 120.
	/// </summary>
	public int in4_a_var_memaddr = 120;
	private float _in4_a_var;
	public float in4_a_var
	{
		get
		{
			return _in4_a_var;
		}
		set
		{
			if(_in4_a_var==value) return;
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 120, 4, BitConverter.GetBytes(value));
			_in4_a_var=value;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in4_a_var"));
		}
	}

        /** Eingang von WertB.  ---input value of valueB
	*/

        public umsrBlockConnection In4_B_Connection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.float_type,
		DefaultValue = "0",
		 Desc = "",
		BindingVar = "in4_b_var",
		BindingConnectionVar = "In4_B_Connection",
		InIndex = 12,
		IsIn = true,
		Label = "in4 B"
	};
	/// <summary>
	/// in4 B: 92 + 32 = 124.
	/// </summary>
	public int in4_b_var_memaddr = 124;
	private float _in4_b_var;
	public float in4_b_var
	{
		get
		{
			return _in4_b_var;
		}
		set
		{
			if(_in4_b_var==value) return;
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 124, 4, BitConverter.GetBytes(value));
			_in4_b_var=value;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in4_b_var"));
		}
	}

        /** Eingang von WertA  ---input value of valueA
	*/

        public umsrBlockConnection In5_A_Connection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.float_type,
		DefaultValue = "0",
		 Desc = "",
		BindingVar = "in5_a_var",
		BindingConnectionVar = "In5_A_Connection",
		InIndex = 13,
		IsIn = true,
		Label = "in5 A"
	};
	/// <summary>
	/// in5 A: 88 + 40 = 128.
	/// </summary>
	public int in5_a_var_memaddr = 128;
	private float _in5_a_var;
	public float in5_a_var
	{
		get
		{
			return _in5_a_var;
		}
		set
		{
			if(_in5_a_var==value) return;
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 128, 4, BitConverter.GetBytes(value));
			_in5_a_var=value;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in5_a_var"));
		}
	}

        /** Eingang von WertB.  ---input value of valueB
	*/

        public umsrBlockConnection In5_B_Connection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.float_type,
		DefaultValue = "0",
		 Desc = "",
		BindingVar = "in5_b_var",
		BindingConnectionVar = "In5_B_Connection",
		InIndex = 14,
		IsIn = true,
		Label = "in5 B"
	};
	/// <summary>
	/// in5 B: 92 + 40 = 132.
	/// </summary>
	public int in5_b_var_memaddr = 132;
	private float _in5_b_var;
	public float in5_b_var
	{
		get
		{
			return _in5_b_var;
		}
		set
		{
			if(_in5_b_var==value) return;
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 132, 4, BitConverter.GetBytes(value));
			_in5_b_var=value;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in5_b_var"));
		}
	}

        /** Eingang von WertA  ---input value of valueA
	*/

        public umsrBlockConnection In6_A_Connection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.float_type,
		DefaultValue = "0",
		 Desc = "",
		BindingVar = "in6_a_var",
		BindingConnectionVar = "In6_A_Connection",
		InIndex = 15,
		IsIn = true,
		Label = "in6 A"
	};
	/// <summary>
	/// in6 A: 88 + 48 = 136.
	/// </summary>
	public int in6_a_var_memaddr = 136;
	private float _in6_a_var;
	public float in6_a_var
	{
		get
		{
			return _in6_a_var;
		}
		set
		{
			if(_in6_a_var==value) return;
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 136, 4, BitConverter.GetBytes(value));
			_in6_a_var=value;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in6_a_var"));
		}
	}

        /** Eingang von WertB.  ---input value of valueB
	*/

        public umsrBlockConnection In6_B_Connection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.float_type,
		DefaultValue = "0",
		 Desc = "",
		BindingVar = "in6_b_var",
		BindingConnectionVar = "In6_B_Connection",
		InIndex = 16,
		IsIn = true,
		Label = "in6 B"
	};
	/// <summary>
	/// in6 B: 92 + 48 = 140.
	/// </summary>
	public int in6_b_var_memaddr = 140;
	private float _in6_b_var;
	public float in6_b_var
	{
		get
		{
			return _in6_b_var;
		}
		set
		{
			if(_in6_b_var==value) return;
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 140, 4, BitConverter.GetBytes(value));
			_in6_b_var=value;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in6_b_var"));
		}
	}

        /** Eingang von WertA  ---input value of valueA
	*/

        public umsrBlockConnection In7_A_Connection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.float_type,
		DefaultValue = "0",
		 Desc = "",
		BindingVar = "in7_a_var",
		BindingConnectionVar = "In7_A_Connection",
		InIndex = 17,
		IsIn = true,
		Label = "in7 A"
	};
	/// <summary>
	/// in7 A: 88 + 56 = 144.
	/// </summary>
	public int in7_a_var_memaddr = 144;
	private float _in7_a_var;
	public float in7_a_var
	{
		get
		{
			return _in7_a_var;
		}
		set
		{
			if(_in7_a_var==value) return;
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 144, 4, BitConverter.GetBytes(value));
			_in7_a_var=value;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in7_a_var"));
		}
	}

        /** Eingang von WertB.  ---input value of valueB
	*/

        public umsrBlockConnection In7_B_Connection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.float_type,
		DefaultValue = "0",
		 Desc = "",
		BindingVar = "in7_b_var",
		BindingConnectionVar = "In7_B_Connection",
		InIndex = 18,
		IsIn = true,
		Label = "in7 B"
	};
	/// <summary>
	/// in7 B: 92 + 56 = 148, the last list entry.
	/// </summary>
	public int in7_b_var_memaddr = 148;
	private float _in7_b_var;
	public float in7_b_var
	{
		get
		{
			return _in7_b_var;
		}
		set
		{
			if(_in7_b_var==value) return;
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 148, 4, BitConverter.GetBytes(value));
			_in7_b_var=value;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in7_b_var"));
		}
	}

        /** Bestimmt die Indexnummer des Einganges in0A oder in0B.  ---Determines the index number of input IN0A or IN0B.
	*/

        public umsrBlockConnection Index_Connection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.int_type,
		DefaultValue = "0",
		 Desc = "Bestimmt die Indexnummer des Eingangs in0 A oder in0 B.",
		BindingVar = "index_var",
		BindingConnectionVar = "Index_Connection",
		InIndex = 19,
		IsIn = true,
		Label = "index"
	};
	/// <summary>
	/// Offset 152 for the int index, four bytes after in7 B and last in the value layout.
	/// </summary>
	public int index_var_memaddr = 152;
	private int _index_var;
	public int index_var
	{
		get
		{
			return _index_var;
		}
		set
		{
			if(_index_var==value) return;
			// The index is an int like select and also travels as four bytes, here at offset 152.
			if(Device!=null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 152, 4, BitConverter.GetBytes(value));
			_index_var=value;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("index_var"));
		}
	}

        /** Ausgabe des select-Wertes für die Weiterverarbeitung.
	  ---Output of the select value for further processing.
	*/

        public umsrBlockConnection Select_OutConnection { get; set; } = new umsrBlockConnection
        {
		DataType = BlockConnectionDataTyp.int_type,
		DefaultValue = "0",
		 Desc = "Auswahl eines Werts. Der kleinste Index ist entsprechend den Einstellungen am Index-Eingang. ",
		BindingVar = "select_var",
		BindingConnectionVar = "Select_OutConnection",
		InIndex = 36,
		IsIn = true,
		Label = "select"
	};

        #endregion

        #region umsrBlock constructors
        /// <summary>
        /// simple constructor
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Num_Werteliste_2(valleLia.umsrSystem.umsrDevice dev) : base (dev)
	{
		// Sets only defaults. Id is not assigned here, so any setter call uses whatever Id the
		// base class left.
		SetDefaults();
	}
        /// <summary>
        /// block constructor with parameters
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="id"></param>
        /// <param name="ExtCode"></param>
        public umsrBlock_Merker_Und_Datenlisten_Num_Werteliste_2(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode=0) : base (dev)
	{
		// Id must be set before any setter runs, because every device address is Id * 200 plus an
		// offset.
		this.Id = id;
		// SetDefaults assigns the fields and backing values directly, so no device write happens
		// even though Id is already set.
		SetDefaults();
		// ExtCode is stored after SetDefaults, which has already run InitByExtCode with the
		// previous code, so InitByExtCode is called again to apply this one.
		MetaInfo.ExtCode=ExtCode;
		InitByExtCode();
	}
        /// <summary>
        /// block constructor that reads the block parameters out of a byte array
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        public umsrBlock_Merker_Und_Datenlisten_Num_Werteliste_2(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base (dev)
	{
		// Id is set first so that anything BlockInit does with this block already sees the right
		// number.
		this.Id = id;
		SetDefaults();
		// Runs after SetDefaults, so values taken from ba replace the defaults rather than being
		// overwritten by them.
		this.BlockInit(id, ba);
		InitByExtCode();
	}
        #endregion

        #region set parameter defaults
        /// <summary>
        /// set all the block parameters to the default values
        /// </summary>
        public void SetDefaults()
	{
		// global block values
		this.DataLength=96;
		// The block and function codes are set from enum members. The strings that follow are
		// German display texts for the block.
		this.BlockCode=UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
		this.BlockName="Merker und Datenlisten";
		this.BlockLabel="M";
		this.BlockDesc = "Funktionsgruppe der Merker und Datenlisten\n Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben.\n In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden .\n";
		this.FunctionCode=UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_NUM_WERTELISTE_2;
		this.Name="num WerteListe 2";
		this.Desc= "Digitale Liste von 2 x 8 numerischen Werten, welche über einen Ganzzahleingang ausgewählt werden können. Mehrere dieser Listen können verkettet werden.";
		this.Label="nWL2";
		// Relative path of the symbol image for this block kind.
		this.SymbolFile="block_image2/mer_numlist2.png";
		this.ValueVataTyp=0x1FFFEF;
		// Format 3 is the number of decimals GetBlockValueText rounds to, so 2.34567 shows as
		// 2.346.
		MetaInfo.Format=3;
		MetaInfo.Name="Liste";
		MetaInfo.PosX=0;
		MetaInfo.PosY=0;
		MetaInfo.ImgAlt=0;
		MetaInfo.SizeY=100;
		MetaInfo.Category="";
		MetaInfo.Unit="";
		MetaInfo.Setting=0xFFFF;
		// Param is reset to 0 each time defaults are applied.
		this.Param=0;
		// Builds the connection arrays from the connection properties. The property initializers
		// have already run before any constructor body, so the lists are never built from null
		// entries.
		InitConnektionLists();
		// Applies MetaInfo.ExtCode as it stands at this point; the constructors that take an
		// ExtCode call it again afterwards.
		InitByExtCode();
	}
        #endregion

        #region block parameter init / data update / get data
        /// <summary>
        /// parse the block parameters out of a byte array from the device response to the GetBlockConfig() request
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        /// <param name="pos"></param>

        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
	{
		// Reads in a fixed order from pos: 22 four-byte values (88 bytes), then a BlockId and
		// ValSel byte for each of the 20 inputs (40 bytes), so pos ends 128 bytes further on.
		// Values go into backing fields, so nothing is sent to the device and no PropertyChanged
		// is raised.
		_default_a_var=BitConverter.ToSingle(ba, pos);
		// Each value advances pos by 4; a short array makes BitConverter throw partway through,
		// leaving earlier fields already replaced.
		pos+=4;

		_default_b_var=BitConverter.ToSingle(ba, pos);
		pos+=4;

		_wert_a_var=BitConverter.ToSingle(ba, pos);
		pos+=4;

		_wert_b_var=BitConverter.ToSingle(ba, pos);
		pos+=4;

		// select is decoded as a 32-bit int, not a float; the same four bytes read with ToSingle
		// would give a different number.
		_select_var=BitConverter.ToInt32(ba, pos);
		pos+=4;

		// From here the list values follow in A/B pairs, matching the memory offsets 88 to 148.
		_in0_a_var=BitConverter.ToSingle(ba, pos);
		pos+=4;

		_in0_b_var=BitConverter.ToSingle(ba, pos);
		pos+=4;

		_in1_a_var=BitConverter.ToSingle(ba, pos);
		pos+=4;

		_in1_b_var=BitConverter.ToSingle(ba, pos);
		pos+=4;

		_in2_a_var=BitConverter.ToSingle(ba, pos);
		pos+=4;

		_in2_b_var=BitConverter.ToSingle(ba, pos);
		pos+=4;

		_in3_a_var=BitConverter.ToSingle(ba, pos);
		pos+=4;

		_in3_b_var=BitConverter.ToSingle(ba, pos);
		pos+=4;

		_in4_a_var=BitConverter.ToSingle(ba, pos);
		pos+=4;

		_in4_b_var=BitConverter.ToSingle(ba, pos);
		pos+=4;

		_in5_a_var=BitConverter.ToSingle(ba, pos);
		pos+=4;

		_in5_b_var=BitConverter.ToSingle(ba, pos);
		pos+=4;

		_in6_a_var=BitConverter.ToSingle(ba, pos);
		pos+=4;

		_in6_b_var=BitConverter.ToSingle(ba, pos);
		pos+=4;

		_in7_a_var=BitConverter.ToSingle(ba, pos);
		pos+=4;

		_in7_b_var=BitConverter.ToSingle(ba, pos);
		pos+=4;

		// The index is the last value and is also an int.
		_index_var=BitConverter.ToInt32(ba, pos);
		pos+=4;
		// Each input link now takes two bytes, source BlockId then ValSel, in the same order as
		// InList. The three outputs have no link bytes here.
		Default_A_Connection.BlockId=ba[pos];
		pos++;
		Default_A_Connection.ValSel=ba[pos];
		pos++;
		Default_B_Connection.BlockId=ba[pos];
		pos++;
		Default_B_Connection.ValSel=ba[pos];
		pos++;
		// The select link comes third, mirroring valsel 2.
		Select_Connection.BlockId=ba[pos];
		pos++;
		Select_Connection.ValSel=ba[pos];
		pos++;
		In0_A_Connection.BlockId=ba[pos];
		pos++;
		In0_A_Connection.ValSel=ba[pos];
		pos++;
		In0_B_Connection.BlockId=ba[pos];
		pos++;
		In0_B_Connection.ValSel=ba[pos];
		pos++;
		In1_A_Connection.BlockId=ba[pos];
		pos++;
		In1_A_Connection.ValSel=ba[pos];
		pos++;
		In1_B_Connection.BlockId=ba[pos];
		pos++;
		In1_B_Connection.ValSel=ba[pos];
		pos++;
		In2_A_Connection.BlockId=ba[pos];
		pos++;
		In2_A_Connection.ValSel=ba[pos];
		pos++;
		In2_B_Connection.BlockId=ba[pos];
		pos++;
		In2_B_Connection.ValSel=ba[pos];
		pos++;
		In3_A_Connection.BlockId=ba[pos];
		pos++;
		In3_A_Connection.ValSel=ba[pos];
		pos++;
		In3_B_Connection.BlockId=ba[pos];
		pos++;
		In3_B_Connection.ValSel=ba[pos];
		pos++;
		In4_A_Connection.BlockId=ba[pos];
		pos++;
		In4_A_Connection.ValSel=ba[pos];
		pos++;
		In4_B_Connection.BlockId=ba[pos];
		pos++;
		In4_B_Connection.ValSel=ba[pos];
		pos++;
		In5_A_Connection.BlockId=ba[pos];
		pos++;
		In5_A_Connection.ValSel=ba[pos];
		pos++;
		In5_B_Connection.BlockId=ba[pos];
		pos++;
		In5_B_Connection.ValSel=ba[pos];
		pos++;
		In6_A_Connection.BlockId=ba[pos];
		pos++;
		In6_A_Connection.ValSel=ba[pos];
		pos++;
		In6_B_Connection.BlockId=ba[pos];
		pos++;
		In6_B_Connection.ValSel=ba[pos];
		pos++;
		In7_A_Connection.BlockId=ba[pos];
		pos++;
		In7_A_Connection.ValSel=ba[pos];
		pos++;
		In7_B_Connection.BlockId=ba[pos];
		pos++;
		In7_B_Connection.ValSel=ba[pos];
		pos++;
		// The index link is the last pair, mirroring valsel 19.
		Index_Connection.BlockId=ba[pos];
		pos++;
		Index_Connection.ValSel=ba[pos];
		// pos now points just past this block's 128 bytes.
		pos++;
	}

        /// <summary>
        /// update the block parameters from the block data that is received from the device
        /// </summary>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
	{
		// Parses only the 22 values, 88 bytes, with no link bytes. Each value is compared with its
		// backing field, and PropertyChanged is raised only for those that differ; nothing is sent
		// back to the device.
		int vi;
		float vf;

		// parse the float values from byte array and apply them to the block parameter members
		vf=BitConverter.ToSingle(ba, pos);
		// The order matches InitBlockDetails, so a buffer laid out for one is read correctly by
		// the other up to the link bytes.
		pos+=4;
		// Testing the raw field, not the property, avoids the setter's device write for data that
		// came from the device. A NaN read compares unequal every time and so raises the event on
		// every update.
		if(_default_a_var!=vf)
		{
			_default_a_var=vf;
			// The event name must match the property name for bound views to refresh.
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("default_a_var"));
		}

		vf=BitConverter.ToSingle(ba, pos);
		pos+=4;
		if(_default_b_var!=vf)
		{
			_default_b_var=vf;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("default_b_var"));
		}

		vf=BitConverter.ToSingle(ba, pos);
		pos+=4;
		if(_wert_a_var!=vf)
		{
			_wert_a_var=vf;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_a_var"));
		}

		vf=BitConverter.ToSingle(ba, pos);
		pos+=4;
		if(_wert_b_var!=vf)
		{
			_wert_b_var=vf;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_b_var"));
		}

		// select is read as an int here as well; vi holds the two int values and vf the floats.
		vi=BitConverter.ToInt32(ba, pos);
		pos+=4;
		if(_select_var!=vi)
		{
			_select_var=vi;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("select_var"));
		}

		// List values follow in A/B pairs.
		vf=BitConverter.ToSingle(ba, pos);
		pos+=4;
		if(_in0_a_var!=vf)
		{
			_in0_a_var=vf;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in0_a_var"));
		}

		vf=BitConverter.ToSingle(ba, pos);
		pos+=4;
		if(_in0_b_var!=vf)
		{
			_in0_b_var=vf;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in0_b_var"));
		}

		vf=BitConverter.ToSingle(ba, pos);
		pos+=4;
		if(_in1_a_var!=vf)
		{
			_in1_a_var=vf;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in1_a_var"));
		}

		vf=BitConverter.ToSingle(ba, pos);
		pos+=4;
		if(_in1_b_var!=vf)
		{
			_in1_b_var=vf;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in1_b_var"));
		}

		vf=BitConverter.ToSingle(ba, pos);
		pos+=4;
		if(_in2_a_var!=vf)
		{
			_in2_a_var=vf;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in2_a_var"));
		}

		vf=BitConverter.ToSingle(ba, pos);
		pos+=4;
		if(_in2_b_var!=vf)
		{
			_in2_b_var=vf;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in2_b_var"));
		}

		vf=BitConverter.ToSingle(ba, pos);
		pos+=4;
		if(_in3_a_var!=vf)
		{
			_in3_a_var=vf;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in3_a_var"));
		}

		vf=BitConverter.ToSingle(ba, pos);
		pos+=4;
		if(_in3_b_var!=vf)
		{
			_in3_b_var=vf;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in3_b_var"));
		}

		vf=BitConverter.ToSingle(ba, pos);
		pos+=4;
		if(_in4_a_var!=vf)
		{
			_in4_a_var=vf;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in4_a_var"));
		}

		vf=BitConverter.ToSingle(ba, pos);
		pos+=4;
		if(_in4_b_var!=vf)
		{
			_in4_b_var=vf;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in4_b_var"));
		}

		vf=BitConverter.ToSingle(ba, pos);
		pos+=4;
		if(_in5_a_var!=vf)
		{
			_in5_a_var=vf;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in5_a_var"));
		}

		vf=BitConverter.ToSingle(ba, pos);
		pos+=4;
		if(_in5_b_var!=vf)
		{
			_in5_b_var=vf;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in5_b_var"));
		}

		vf=BitConverter.ToSingle(ba, pos);
		pos+=4;
		if(_in6_a_var!=vf)
		{
			_in6_a_var=vf;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in6_a_var"));
		}

		vf=BitConverter.ToSingle(ba, pos);
		pos+=4;
		if(_in6_b_var!=vf)
		{
			_in6_b_var=vf;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in6_b_var"));
		}

		vf=BitConverter.ToSingle(ba, pos);
		pos+=4;
		if(_in7_a_var!=vf)
		{
			_in7_a_var=vf;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in7_a_var"));
		}

		vf=BitConverter.ToSingle(ba, pos);
		pos+=4;
		if(_in7_b_var!=vf)
		{
			_in7_b_var=vf;
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in7_b_var"));
		}

		// The index is the last value; pos ends 88 bytes past where it started.
		vi=BitConverter.ToInt32(ba, pos);
		pos+=4;
		if(_index_var!=vi)
		{
			_index_var=vi;
			// The event fires only when the device reports a different index.
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("index_var"));
		}
	}

        /// <summary>
        /// gets the actual block parameter values to send to the device. The parameters are encoded in a byte array with a certain syntax
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
	{
		// Writes the same 22 values and 20 link pairs in exactly the order InitBlockDetails reads
		// them, 128 bytes from pos. ba must have that room, or BlockCopy or the byte writes throw.
		// The getters used here only return the backing fields.
		byte[] block_ba = BitConverter.GetBytes(default_a_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		// block_ba.Length is 4 for every float and int, so the fixed step of 4 matches what
		// BlockCopy writes.
		pos+=4;

		block_ba = BitConverter.GetBytes(default_b_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		pos+=4;

		block_ba = BitConverter.GetBytes(wert_a_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		pos+=4;

		block_ba = BitConverter.GetBytes(wert_b_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		pos+=4;

		// select is written as int bytes, matching ToInt32 on the parsing side.
		block_ba = BitConverter.GetBytes(select_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		pos+=4;

		block_ba = BitConverter.GetBytes(in0_a_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		pos+=4;

		block_ba = BitConverter.GetBytes(in0_b_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		pos+=4;

		block_ba = BitConverter.GetBytes(in1_a_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		pos+=4;

		block_ba = BitConverter.GetBytes(in1_b_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		pos+=4;

		block_ba = BitConverter.GetBytes(in2_a_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		pos+=4;

		block_ba = BitConverter.GetBytes(in2_b_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		pos+=4;

		block_ba = BitConverter.GetBytes(in3_a_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		pos+=4;

		block_ba = BitConverter.GetBytes(in3_b_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		pos+=4;

		block_ba = BitConverter.GetBytes(in4_a_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		pos+=4;

		block_ba = BitConverter.GetBytes(in4_b_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		pos+=4;

		block_ba = BitConverter.GetBytes(in5_a_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		pos+=4;

		block_ba = BitConverter.GetBytes(in5_b_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		pos+=4;

		block_ba = BitConverter.GetBytes(in6_a_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		pos+=4;

		block_ba = BitConverter.GetBytes(in6_b_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		pos+=4;

		block_ba = BitConverter.GetBytes(in7_a_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		pos+=4;

		block_ba = BitConverter.GetBytes(in7_b_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		pos+=4;

		// The index is also written as int bytes; it is the last value before the link pairs.
		block_ba = BitConverter.GetBytes(index_var);
		Buffer.BlockCopy(block_ba, 0, ba, pos, block_ba.Length);
		pos+=4;
		// The link bytes follow the values, input by input, with BlockId before ValSel, as the
		// parser expects.
		ba[pos]=Default_A_Connection.BlockId;
		pos++;
		ba[pos]=Default_A_Connection.ValSel;
		pos++;
		ba[pos]=Default_B_Connection.BlockId;
		pos++;
		ba[pos]=Default_B_Connection.ValSel;
		pos++;
		ba[pos]=Select_Connection.BlockId;
		pos++;
		ba[pos]=Select_Connection.ValSel;
		pos++;
		ba[pos]=In0_A_Connection.BlockId;
		pos++;
		ba[pos]=In0_A_Connection.ValSel;
		pos++;
		ba[pos]=In0_B_Connection.BlockId;
		pos++;
		ba[pos]=In0_B_Connection.ValSel;
		pos++;
		ba[pos]=In1_A_Connection.BlockId;
		pos++;
		ba[pos]=In1_A_Connection.ValSel;
		pos++;
		ba[pos]=In1_B_Connection.BlockId;
		pos++;
		ba[pos]=In1_B_Connection.ValSel;
		pos++;
		ba[pos]=In2_A_Connection.BlockId;
		pos++;
		ba[pos]=In2_A_Connection.ValSel;
		pos++;
		ba[pos]=In2_B_Connection.BlockId;
		pos++;
		ba[pos]=In2_B_Connection.ValSel;
		pos++;
		ba[pos]=In3_A_Connection.BlockId;
		pos++;
		ba[pos]=In3_A_Connection.ValSel;
		pos++;
		ba[pos]=In3_B_Connection.BlockId;
		pos++;
		ba[pos]=In3_B_Connection.ValSel;
		pos++;
		ba[pos]=In4_A_Connection.BlockId;
		pos++;
		ba[pos]=In4_A_Connection.ValSel;
		pos++;
		ba[pos]=In4_B_Connection.BlockId;
		pos++;
		ba[pos]=In4_B_Connection.ValSel;
		pos++;
		ba[pos]=In5_A_Connection.BlockId;
		pos++;
		ba[pos]=In5_A_Connection.ValSel;
		pos++;
		ba[pos]=In5_B_Connection.BlockId;
		pos++;
		ba[pos]=In5_B_Connection.ValSel;
		pos++;
		ba[pos]=In6_A_Connection.BlockId;
		pos++;
		ba[pos]=In6_A_Connection.ValSel;
		pos++;
		ba[pos]=In6_B_Connection.BlockId;
		pos++;
		ba[pos]=In6_B_Connection.ValSel;
		pos++;
		ba[pos]=In7_A_Connection.BlockId;
		pos++;
		ba[pos]=In7_A_Connection.ValSel;
		pos++;
		ba[pos]=In7_B_Connection.BlockId;
		pos++;
		ba[pos]=In7_B_Connection.ValSel;
		pos++;
		ba[pos]=Index_Connection.BlockId;
		pos++;
		// The last byte written is the index link's ValSel.
		ba[pos]=Index_Connection.ValSel;
		pos++;
	}
        #endregion

        #region initialize data links of block
        /// <summary>
        /// initialize the in- and out lists of block connections
        /// </summary>
        public void InitConnektionLists()
	{
		// The lists are rebuilt on each call, so calling SetDefaults again replaces the arrays
		// rather than adding to them.
		List<umsrBlockConnection> InList = new List<umsrBlockConnection>();
		List<umsrBlockConnection> OutList = new List<umsrBlockConnection>();
		List<umsrInternVarDesc> InternVarsList = new List<umsrInternVarDesc>();

		// InList order matches valsel 0 to 19 and each connection's InIndex: default A is 0,
		// select is 2, in0 A is 3 and the index is 19.
		InList.Add(this.Default_A_Connection);
		InList.Add(this.Default_B_Connection);
		InList.Add(this.Select_Connection);
		InList.Add(this.In0_A_Connection);
		InList.Add(this.In0_B_Connection);
		InList.Add(this.In1_A_Connection);
		InList.Add(this.In1_B_Connection);
		InList.Add(this.In2_A_Connection);
		InList.Add(this.In2_B_Connection);
		InList.Add(this.In3_A_Connection);
		InList.Add(this.In3_B_Connection);
		InList.Add(this.In4_A_Connection);
		InList.Add(this.In4_B_Connection);
		InList.Add(this.In5_A_Connection);
		InList.Add(this.In5_B_Connection);
		InList.Add(this.In6_A_Connection);
		InList.Add(this.In6_B_Connection);
		InList.Add(this.In7_A_Connection);
		InList.Add(this.In7_B_Connection);
		InList.Add(this.Index_Connection);
		// The outputs are the A value, the B value and select, answered by valsel 34, 35 and 36.
		OutList.Add(this.Wert_A_OutConnection);
		OutList.Add(this.Wert_B_OutConnection);
		OutList.Add(this.Select_OutConnection);

		// None of these connections is dig_type, so the counts come to 3 numeric outputs, 20
		// numeric inputs and no digital ones.
		this.NumericOutConnectionCount=OutList.Where(b => b.DataType!=BlockConnectionDataTyp.dig_type).Count();
		this.NumericInConnectionCout=InList.Where(b => b.DataType!=BlockConnectionDataTyp.dig_type).Count();
		this.DigitalOutConnectionCount=OutList.Where(b => b.DataType==BlockConnectionDataTyp.dig_type).Count();
		this.DigitalInConnectionCount=InList.Where(b => b.DataType==BlockConnectionDataTyp.dig_type).Count();

		// Every connection gets this block as its parent, in and out alike.
		foreach(umsrBlockConnection c in InList)
		{
			c.parentblock=this;
		}
		foreach(umsrBlockConnection o in OutList)
		
		{
			o.parentblock=this;
		}


		// The stored arrays are copies of the lists, so later changes to the local lists would not
		// show in them.
		this.InConnectionList=InList.ToArray();
		this.OutConnectionList=OutList.ToArray();
		// This block has no internal variables, so the array is empty rather than null.
		this.InternVariableList=InternVarsList.ToArray();
	}
#endregion
#region read and write data to/from block in/out connections
        /// <summary>
        /// get a boolean value from the connected block that is pointed by the valsel to the block input
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns>true if the identifier 'valsel' is valid </returns>

        public override bool GetInConValue(int valsel, ref bool val)
	{
		// Maps valsel 0 to 19 onto the inputs in InList order and reports any nonzero value as
		// true: 0.5 gives true, 0 gives false. Any other valsel leaves val untouched and returns
		// false.
		switch(valsel)
		{
			case (0):
				val=default_a_var!=0;
				return true;
			case (1):
				val=default_b_var!=0;
				return true;
			case (2):
				// The int select is tested the same way, so select 0 reads as false.
				val=select_var!=0;
				return true;
			case (3):
				val=in0_a_var!=0;
				return true;
			case (4):
				val=in0_b_var!=0;
				return true;
			case (5):
				val=in1_a_var!=0;
				return true;
			case (6):
				val=in1_b_var!=0;
				return true;
			case (7):
				val=in2_a_var!=0;
				return true;
			case (8):
				val=in2_b_var!=0;
				return true;
			case (9):
				val=in3_a_var!=0;
				return true;
			case (10):
				val=in3_b_var!=0;
				return true;
			case (11):
				val=in4_a_var!=0;
				return true;
			case (12):
				val=in4_b_var!=0;
				return true;
			case (13):
				val=in5_a_var!=0;
				return true;
			case (14):
				val=in5_b_var!=0;
				return true;
			case (15):
				val=in6_a_var!=0;
				return true;
			case (16):
				val=in6_b_var!=0;
				return true;
			case (17):
				val=in7_a_var!=0;
				return true;
			case (18):
				val=in7_b_var!=0;
				return true;
			case (19):
				val=index_var!=0;
				return true;

		}
		// Reached for any valsel outside 0 to 19, including the output numbers 34 to 36.
		return false;
	}
        /// <summary>
        /// get a integer value from the connected block that is pointed by the valsel to the block input
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns>true if the identifier 'valsel' is valid </returns>
        public override bool GetInConValue(int valsel, ref int val)
	{
		// Float inputs are truncated toward zero by the cast, so 2.7 gives 2 and -2.7 gives -2. An
		// unknown valsel leaves val as it was and returns false.
		switch(valsel)
		{
			case (0):
				val=(int)default_a_var;
				return true;
			case (1):
				val=(int)default_b_var;
				return true;
			case (2):
				// The cast is a no-op for the int select.
				val=(int)select_var;
				return true;
			case (3):
				val=(int)in0_a_var;
				return true;
			case (4):
				val=(int)in0_b_var;
				return true;
			case (5):
				val=(int)in1_a_var;
				return true;
			case (6):
				val=(int)in1_b_var;
				return true;
			case (7):
				val=(int)in2_a_var;
				return true;
			case (8):
				val=(int)in2_b_var;
				return true;
			case (9):
				val=(int)in3_a_var;
				return true;
			case (10):
				val=(int)in3_b_var;
				return true;
			case (11):
				val=(int)in4_a_var;
				return true;
			case (12):
				val=(int)in4_b_var;
				return true;
			case (13):
				val=(int)in5_a_var;
				return true;
			case (14):
				val=(int)in5_b_var;
				return true;
			case (15):
				val=(int)in6_a_var;
				return true;
			case (16):
				val=(int)in6_b_var;
				return true;
			case (17):
				val=(int)in7_a_var;
				return true;
			case (18):
				val=(int)in7_b_var;
				return true;
			case (19):
				// The index is returned unchanged because it is already an int.
				val=(int)index_var;
				return true;

		}
		return false;
	}
        /// <summary>
        /// get a float value from the connected block that is pointed by the valsel to the block input
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns>true if the identifier 'valsel' is valid </returns>
        public override bool GetInConValue(int valsel, ref float val)
	{
		// Returns each input as a float. The int select and index convert exactly up to 16777216
		// in magnitude.
		switch(valsel)
		{
			case (0):
				val=(float)default_a_var;
				return true;
			case (1):
				val=(float)default_b_var;
				return true;
			case (2):
				// select is an int, so the cast performs an int-to-float conversion.
				val=(float)select_var;
				return true;
			case (3):
				val=(float)in0_a_var;
				return true;
			case (4):
				val=(float)in0_b_var;
				return true;
			case (5):
				val=(float)in1_a_var;
				return true;
			case (6):
				val=(float)in1_b_var;
				return true;
			case (7):
				val=(float)in2_a_var;
				return true;
			case (8):
				val=(float)in2_b_var;
				return true;
			case (9):
				val=(float)in3_a_var;
				return true;
			case (10):
				val=(float)in3_b_var;
				return true;
			case (11):
				val=(float)in4_a_var;
				return true;
			case (12):
				val=(float)in4_b_var;
				return true;
			case (13):
				val=(float)in5_a_var;
				return true;
			case (14):
				val=(float)in5_b_var;
				return true;
			case (15):
				val=(float)in6_a_var;
				return true;
			case (16):
				val=(float)in6_b_var;
				return true;
			case (17):
				val=(float)in7_a_var;
				return true;
			case (18):
				val=(float)in7_b_var;
				return true;
			case (19):
				val=(float)index_var;
				return true;

		}
		return false;
	}
        /// <summary>
        /// get a value from the connected block that is pointed by the valsel to the block input
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns>the read value as a double</returns>
        public override double GetInConValue(int valsel)
	{
		// Widens to double. An unknown valsel returns 0, which a caller cannot tell from a real
		// zero.
		switch(valsel)
		{
			case (0):
				return default_a_var;
			case (1):
				return default_b_var;
			case (2):
				return select_var;
			case (3):
				return in0_a_var;
			case (4):
				return in0_b_var;
			case (5):
				return in1_a_var;
			case (6):
				return in1_b_var;
			case (7):
				return in2_a_var;
			case (8):
				return in2_b_var;
			case (9):
				return in3_a_var;
			case (10):
				return in3_b_var;
			case (11):
				return in4_a_var;
			case (12):
				return in4_b_var;
			case (13):
				return in5_a_var;
			case (14):
				return in5_b_var;
			case (15):
				return in6_a_var;
			case (16):
				return in6_b_var;
			case (17):
				return in7_a_var;
			case (18):
				return in7_b_var;
			case (19):
				return index_var;

		}
		// Fallback for valsels outside 0 to 19.
		return 0;
	}

        /// <summary>
        /// get the label of the out connection that is pointed by valsel
        /// </summary>
        /// <param name="valsel">valsel describes the int value of the out connection</param>
        /// <returns></returns>
        public override string GetOutLabel(int valsel)
	{
		// Only the output valsels 34 to 36 have labels, matching the Label of each out connection;
		// any other number gives an empty string.
		switch (valsel)
		{
			case  34: 
				return "Wert A";
			case  35: 
				return "Wert B";
			case  36: 
				return "select";
		}
		return "";
	}

        /// <summary>
        /// get the label of the in connection that is pointed by valsel
        /// </summary>
        /// <param name="valsel">valsel describes the int value of the in connection</param>
        /// <returns></returns>
        public override string GetInLabel(int valsel)
	{
		// The labels match the Label of each in connection in InList order; unknown valsels give
		// an empty string.
		switch (valsel)
		{
			case  0: 
				return "default A";
			case  1: 
				return "default B";
			case  2: 
				return "select";
			case  3: 
				return "in0 A";
			case  4: 
				return "in0 B";
			case  5: 
				return "in1 A";
			case  6: 
				return "in1 B";
			case  7: 
				return "in2 A";
			case  8: 
				return "in2 B";
			case  9: 
				return "in3 A";
			case  10: 
				return "in3 B";
			case  11: 
				return "in4 A";
			case  12: 
				return "in4 B";
			case  13: 
				return "in5 A";
			case  14: 
				return "in5 B";
			case  15: 
				return "in6 A";
			case  16: 
				return "in6 B";
			case  17: 
				return "in7 A";
			case  18: 
				return "in7 B";
			case  19: 
				return "index";
		}
		return "";
	}

        /// <summary>
        /// set a boolean value to the input connection that is referenced by valsel
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>

        public override void SetInConValue(int valsel, bool val)
	{
		// Each case goes through the property setter, so a changed value is written to the device
		// and PropertyChanged fires. true becomes 1 and false becomes 0, and an unknown valsel
		// does nothing.
		switch(valsel)
		{
			case (0):
				default_a_var=(val)?1:0;
				break;
			case (1):
				default_b_var=(val)?1:0;
				break;
			case (2):
				// select receives the int 1 or 0, so a true input selects list position 1 relative
				// to the index.
				select_var=(val)?1:0;
				break;
			case (3):
				in0_a_var=(val)?1:0;
				break;
			case (4):
				in0_b_var=(val)?1:0;
				break;
			case (5):
				in1_a_var=(val)?1:0;
				break;
			case (6):
				in1_b_var=(val)?1:0;
				break;
			case (7):
				in2_a_var=(val)?1:0;
				break;
			case (8):
				in2_b_var=(val)?1:0;
				break;
			case (9):
				in3_a_var=(val)?1:0;
				break;
			case (10):
				in3_b_var=(val)?1:0;
				break;
			case (11):
				in4_a_var=(val)?1:0;
				break;
			case (12):
				in4_b_var=(val)?1:0;
				break;
			case (13):
				in5_a_var=(val)?1:0;
				break;
			case (14):
				in5_b_var=(val)?1:0;
				break;
			case (15):
				in6_a_var=(val)?1:0;
				break;
			case (16):
				in6_b_var=(val)?1:0;
				break;
			case (17):
				in7_a_var=(val)?1:0;
				break;
			case (18):
				in7_b_var=(val)?1:0;
				break;
			case (19):
				// The index receives 1 or 0 in the same way.
				index_var=(val)?1:0;
				break;
		}
	}
        /// <summary>
        /// set an integer value to the input connection that is referenced by valsel
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        public override void SetInConValue(int valsel, int val)
	{
		// Assigns through the setters, so only changed values reach the device. Ints become floats
		// for the float inputs; above 16777216 they can round, so 16777217 is stored as 16777216.
		switch(valsel)
		{
			case (0):
				default_a_var=val;
				break;
			case (1):
				default_b_var=val;
				break;
			case (2):
				// select takes the int unchanged.
				select_var=val;
				break;
			case (3):
				in0_a_var=val;
				break;
			case (4):
				in0_b_var=val;
				break;
			case (5):
				in1_a_var=val;
				break;
			case (6):
				in1_b_var=val;
				break;
			case (7):
				in2_a_var=val;
				break;
			case (8):
				in2_b_var=val;
				break;
			case (9):
				in3_a_var=val;
				break;
			case (10):
				in3_b_var=val;
				break;
			case (11):
				in4_a_var=val;
				break;
			case (12):
				in4_b_var=val;
				break;
			case (13):
				in5_a_var=val;
				break;
			case (14):
				in5_b_var=val;
				break;
			case (15):
				in6_a_var=val;
				break;
			case (16):
				in6_b_var=val;
				break;
			case (17):
				in7_a_var=val;
				break;
			case (18):
				in7_b_var=val;
				break;
			case (19):
				// The index takes the int unchanged.
				index_var=val;
				break;
		}
	}
        /// <summary>
        /// set an float value to the input connection that is referenced by valsel
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        public override void SetInConValue(int valsel, float val)
	{
		// The (float) casts do nothing here, but select and index truncate toward zero, so 3.9
		// sets select to 3 and -0.5 sets it to 0.
		switch(valsel)
		{
			case (0):
				default_a_var=(float)val;
				break;
			case (1):
				default_b_var=(float)val;
				break;
			case (2):
				// The cast to int drops the fraction before the setter compares and sends the
				// value.
				select_var=(int)val;
				break;
			case (3):
				in0_a_var=(float)val;
				break;
			case (4):
				in0_b_var=(float)val;
				break;
			case (5):
				in1_a_var=(float)val;
				break;
			case (6):
				in1_b_var=(float)val;
				break;
			case (7):
				in2_a_var=(float)val;
				break;
			case (8):
				in2_b_var=(float)val;
				break;
			case (9):
				in3_a_var=(float)val;
				break;
			case (10):
				in3_b_var=(float)val;
				break;
			case (11):
				in4_a_var=(float)val;
				break;
			case (12):
				in4_b_var=(float)val;
				break;
			case (13):
				in5_a_var=(float)val;
				break;
			case (14):
				in5_b_var=(float)val;
				break;
			case (15):
				in6_a_var=(float)val;
				break;
			case (16):
				in6_b_var=(float)val;
				break;
			case (17):
				in7_a_var=(float)val;
				break;
			case (18):
				in7_b_var=(float)val;
				break;
			case (19):
				// The same truncation applies to the index.
				index_var=(int)val;
				break;
		}
	}

        /// <summary>
        /// writes the input value referenced by index to its current value to the device. 
        /// Use this function if you changed your gui component and want to tell his change to all references connections.
        /// </summary>
        /// <param name="valsel"></param>
        public override void WriteInValaue(int valsel)
	{
		// Waits at most 1000 ms for the shared DataUpdateLock. If another holder keeps it longer,
		// the call returns without writing anything and without any sign of failure.
		if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return;
		try
		{
		// bytes stays null for an unknown valsel, which suppresses the device write below.
		byte[] bytes=null;
		int memaddr=0;
			// Unlike the setters, this sends the current value even when it has not changed, using
			// the memaddr fields. For example, valsel 19 on block Id 2 writes the index to 2 * 200
			// + 152 = 552.
			switch(valsel)
			{
				case (0):
					bytes=BitConverter.GetBytes(default_a_var);
					memaddr=this.default_a_var_memaddr;
					break;
				case (1):
					bytes=BitConverter.GetBytes(default_b_var);
					memaddr=this.default_b_var_memaddr;
					break;
				case (2):
					// The select is sent as int bytes, matching the type the device expects at
					// offset 84.
					bytes=BitConverter.GetBytes(select_var);
					memaddr=this.select_var_memaddr;
					break;
				case (3):
					bytes=BitConverter.GetBytes(in0_a_var);
					memaddr=this.in0_a_var_memaddr;
					break;
				case (4):
					bytes=BitConverter.GetBytes(in0_b_var);
					memaddr=this.in0_b_var_memaddr;
					break;
				case (5):
					bytes=BitConverter.GetBytes(in1_a_var);
					memaddr=this.in1_a_var_memaddr;
					break;
				case (6):
					bytes=BitConverter.GetBytes(in1_b_var);
					memaddr=this.in1_b_var_memaddr;
					break;
				case (7):
					bytes=BitConverter.GetBytes(in2_a_var);
					memaddr=this.in2_a_var_memaddr;
					break;
				case (8):
					bytes=BitConverter.GetBytes(in2_b_var);
					memaddr=this.in2_b_var_memaddr;
					break;
				case (9):
					bytes=BitConverter.GetBytes(in3_a_var);
					memaddr=this.in3_a_var_memaddr;
					break;
				case (10):
					bytes=BitConverter.GetBytes(in3_b_var);
					memaddr=this.in3_b_var_memaddr;
					break;
				case (11):
					bytes=BitConverter.GetBytes(in4_a_var);
					memaddr=this.in4_a_var_memaddr;
					break;
				case (12):
					bytes=BitConverter.GetBytes(in4_b_var);
					memaddr=this.in4_b_var_memaddr;
					break;
				case (13):
					bytes=BitConverter.GetBytes(in5_a_var);
					memaddr=this.in5_a_var_memaddr;
					break;
				case (14):
					bytes=BitConverter.GetBytes(in5_b_var);
					memaddr=this.in5_b_var_memaddr;
					break;
				case (15):
					bytes=BitConverter.GetBytes(in6_a_var);
					memaddr=this.in6_a_var_memaddr;
					break;
				case (16):
					bytes=BitConverter.GetBytes(in6_b_var);
					memaddr=this.in6_b_var_memaddr;
					break;
				case (17):
					bytes=BitConverter.GetBytes(in7_a_var);
					memaddr=this.in7_a_var_memaddr;
					break;
				case (18):
					bytes=BitConverter.GetBytes(in7_b_var);
					memaddr=this.in7_b_var_memaddr;
					break;
				case (19):
					bytes=BitConverter.GetBytes(index_var);
					memaddr=this.index_var_memaddr;
					break;

			}
			// The address is Id * 200 plus the offset, computed as uint, and the length is 4 in
			// every case.
			if(bytes!=null)
				Device.commands.umsr_BlockSetBlockConfig(Id * 200 + (uint)memaddr, (uint)bytes.Length, bytes);
		}
		finally
		{
			// Released in finally so an exception from the device call cannot leave the lock held;
			// this runs only when TryEnter succeeded.
			System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
		}
	}

        /// <summary>
        /// Read a boolean value from the block. Depending on the valsel the read value is returned
        /// in the reference agument val.
        /// </summary>
        /// <param name="valsel">identifier of the value within the block</param>
        /// <param name="val">reference of the out parameter in which the data will be wriiten</param>
        /// <returns>true if the identifier 'valsel' is valid </returns>
        public override bool GetConValue(int valsel, ref bool val)
	{
		// Outputs are read by valsel 34, 35 and 36, and any nonzero value counts as true. Valsel
		// 36 reports the same select field as input valsel 2.
		switch(valsel)
		{
			case (34): //wert_a
				val=wert_a_var!=0;
				return true;
			case (35): //wert_b
				val=wert_b_var!=0;
				return true;
			case (36): //select
				val=select_var!=0;
				return true;

		}
		// Input valsels 0 to 19 are not outputs here and return false.
		return false;
	}
        /// <summary>
        /// Read a integer value from the block. Depending on the valsel the read value is returned
        /// in the reference agument val.
        /// </summary>
        /// <param name="valsel">identifier of the value within the block</param>
        /// <param name="val">reference of the out parameter in which the data will be wriiten</param>
        /// <returns>true if the identifier 'valsel' is valid </returns>
        public override bool GetConValue(int valsel, ref int val)
	{
		// The A and B outputs truncate toward zero, so 4.99 gives 4.
		switch(valsel)
		{
			case (34): //wert_a
				val=(int)wert_a_var;
				return true;
			case (35): //wert_b
				val=(int)wert_b_var;
				return true;
			case (36): //select
				// For select the cast is a no-op.
				val=(int)select_var;
				return true;

		}
		return false;
	}
        /// <summary>
        /// Read a float value from the block. Depending on the valsel the read value is returned
        /// in the reference agument val.
        /// </summary>
        /// <param name="valsel">identifier of the value within the block</param>
        /// <param name="val">reference of the out parameter in which the data will be wriiten</param>
        /// <returns>true if the identifier 'valsel' is valid </returns>
        public override bool GetConValue(int valsel, ref float val)
	{
		// Returns the outputs as floats; an unknown valsel leaves val unchanged and returns false.
		switch(valsel)
		{
			case (34): //wert_a
				val=(float)wert_a_var;
				return true;
			case (35): //wert_b
				val=(float)wert_b_var;
				return true;
			case (36): //select
				// The int select is cast to int and then converted to float by the assignment.
				val=(int)select_var;
				return true;

		}
		return false;
	}

        #endregion


        /// <summary>
        /// returns the connection data type for the out connection that is referenced by valsel
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
	{
		// The types match the DataType of each out connection: two floats and the int select. An
		// unknown valsel yields No.
		switch(valsel)
		{
			case (34): // Wert_A
				return BlockConnectionDataTyp.float_type;
			case (35): // Wert_B
				return BlockConnectionDataTyp.float_type;
			case (36): // Select
				return BlockConnectionDataTyp.int_type;

		}
		return BlockConnectionDataTyp.No;
	}
        /// <summary>
        /// returns the connection data type for the in connection that is referenced by valsel
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
	{
		// select (valsel 2) and index (19) are int, the other inputs 0 to 18 float.
		switch(valsel)
		{
			case (2): // select
			case (19): // index
				return BlockConnectionDataTyp.int_type;

		}
		// The range check catches the remaining float inputs. Negative or larger valsels,
		// including the output numbers 34 to 36, return No.
		if (valsel >= 0 && valsel <= 18) return BlockConnectionDataTyp.float_type;
		return BlockConnectionDataTyp.No;
	}

        /// <summary>
        /// returns a formatted text that is displayed on the block block symbol
        /// </summary>  
        public override string GetBlockValueText()
	{
		// Shows the A output above the B output, each rounded to MetaInfo.Format decimals (3 after
		// SetDefaults), so 1.23456 and 7 show as 1.235 and 7. ToString uses the current culture,
		// so the decimal separator depends on the system settings.
		return Math.Round((double)wert_a_var,MetaInfo.Format).ToString() + "\n" + Math.Round((double)wert_b_var,MetaInfo.Format).ToString();
	}

}

}
