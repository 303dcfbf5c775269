/*
 * Models a value-list block with channels A, B and C, each fed by rows in0 to in4 and a default
 * input, plus select and index inputs, all 32-bit integers. InitBlockDetails parses configuration
 * bytes into the fields and connection links, GetBlockDetails writes that layout back, and
 * BlockDataDetailsUpdate refreshes only the integers from periodic data. Each property setter
 * sends a changed value to Device.commands at Id * 200 plus a fixed offset, then stores it and
 * raises PropertyChanged. Inputs use valsel 0 to 19 and outputs 35 to 38 in every Get/Set
 * overload. Outputs are only stored here, never computed; MetaInfo.ExtCode picks their type and
 * display format.
 */
using System;
using valleLia.Converter;
using valleLia.umsrSystem;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace valleLia.Blocks
{
	/// <summary>
	///System.UInt32 ValueVataTyp;
	/// </summary>
	public class umsrBlock_Merker_Und_Datenlisten_Werteliste_3 : umsrBlock
	{
		/// <summary>
		/// Backing fields for the public int properties, declared in the same order as the 4-byte
		/// words read by InitBlockDetails and BlockDataDetailsUpdate and as the offsets in the
		/// memaddr fields below. Keep all three orders in step when adding or moving a value.
		/// </summary>
		private int _default_a_var;
		private int _default_b_var;
		private int _default_c_var;
		/// <summary>
		/// The three wert fields hold the output values A, B and C. No code in this class derives
		/// them from the inputs; they only arrive through the byte readers or the setters.
		/// </summary>
		private int _wert_a_var;
		private int _wert_b_var;
		private int _wert_c_var;
		/// <summary>
		/// One field serves two connections: input valsel 3 (Select_Connection) and output valsel
		/// 38 (Select_OutConnection) both read _select_var, so writing the input also changes what
		/// the output reports.
		/// </summary>
		private int _select_var;
		private int _in0_a_var;
		private int _in0_b_var;
		private int _in0_c_var;
		private int _in1_a_var;
		private int _in1_b_var;
		private int _in1_c_var;
		private int _in2_a_var;
		private int _in2_b_var;
		private int _in2_c_var;
		private int _in3_a_var;
		private int _in3_b_var;
		private int _in3_c_var;
		private int _in4_a_var;
		private int _in4_b_var;
		private int _in4_c_var;
		/// <summary>
		/// Last of the 23 integer words. Its offset 156 is the highest one, so the integer part of
		/// the block ends at byte 160 relative to Id * 200.
		/// </summary>
		private int _index_var;

		/// <summary>
		///Dieser Wert wird auf den Ausgang A übertragen, wenn der select Eingang kleiner als der Indexwert bzw. größer als Indexwert + 5 ist. 
		/// </summary>
		public umsrBlockConnection Default_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Dieser Wert wird auf den Ausgang A übertragen, wenn der select Eingang kleiner als der Indexwert bzw. größer als Indexwert + 5 ist. ", BindingVar = "default_a_var", BindingConnectionVar = "Default_A_Connection", InIndex = 0, IsIn = true, Label = "default A"};
		/// <summary>
		///Dieser Wert wird auf den Ausgang B übertragen, wenn der select Eingang kleiner als der Indexwert bzw. größer als Indexwert + 5 ist. 
		/// </summary>
		public umsrBlockConnection Default_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Dieser Wert wird auf den Ausgang B übertragen, wenn der select Eingang kleiner als der Indexwert bzw. größer als Indexwert + 5 ist. ", BindingVar = "default_b_var", BindingConnectionVar = "Default_B_Connection", InIndex = 1, IsIn = true, Label = "default B"};
		/// <summary>
		///Dieser Wert wird auf den Ausgang C übertragen, wenn der select Eingang kleiner als der Indexwert bzw. größer als Indexwert + 5 ist. 
		/// </summary>
		public umsrBlockConnection Default_C_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Dieser Wert wird auf den Ausgang C übertragen, wenn der select Eingang kleiner als der Indexwert bzw. größer als Indexwert + 5 ist. ", BindingVar = "default_c_var", BindingConnectionVar = "Default_C_Connection", InIndex = 2, IsIn = true, Label = "default C"};
		/// <summary>
		///Auswahl eines Werts. Der kleinste Index ist entsprechend den Einstellungen am Index-Eingang. 
		/// </summary>
		public umsrBlockConnection Select_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Auswahl eines Werts. Der kleinste Index ist entsprechend den Einstellungen am Index-Eingang. ", BindingVar = "select_var", BindingConnectionVar = "Select_Connection", InIndex = 3, IsIn = true, Label = "select"};
		/// <summary>
		///Eingangswerte
		/// </summary>
		public umsrBlockConnection In0_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswerte", BindingVar = "in0_a_var", BindingConnectionVar = "In0_A_Connection", InIndex = 4, IsIn = true, Label = "in0 A"};
		/// <summary>
		///Eingangswert
		/// </summary>
		public umsrBlockConnection In0_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in0_b_var", BindingConnectionVar = "In0_B_Connection", InIndex = 5, IsIn = true, Label = "in0 B"};
		/// <summary>
		///Eingangswert
		/// </summary>
		public umsrBlockConnection In0_C_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in0_c_var", BindingConnectionVar = "In0_C_Connection", InIndex = 6, IsIn = true, Label = "in0 C"};
		/// <summary>
		///Eingangswert
		/// </summary>
		public umsrBlockConnection In1_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in1_a_var", BindingConnectionVar = "In1_A_Connection", InIndex = 7, IsIn = true, Label = "in1 A"};
		/// <summary>
		///Eingangswert
		/// </summary>
		public umsrBlockConnection In1_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in1_b_var", BindingConnectionVar = "In1_B_Connection", InIndex = 8, IsIn = true, Label = "in1 B"};
		/// <summary>
		///Eingangswert
		/// </summary>
		public umsrBlockConnection In1_C_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in1_c_var", BindingConnectionVar = "In1_C_Connection", InIndex = 9, IsIn = true, Label = "in1 C"};
		/// <summary>
		///Eingangswert
		/// </summary>
		public umsrBlockConnection In2_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in2_a_var", BindingConnectionVar = "In2_A_Connection", InIndex = 10, IsIn = true, Label = "in2 A"};
		/// <summary>
		///Eingangswert
		/// </summary>
		public umsrBlockConnection In2_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in2_b_var", BindingConnectionVar = "In2_B_Connection", InIndex = 11, IsIn = true, Label = "in2 B"};
		/// <summary>
		///Eingangswert
		/// </summary>
		public umsrBlockConnection In2_C_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in2_c_var", BindingConnectionVar = "In2_C_Connection", InIndex = 12, IsIn = true, Label = "in2 C"};
		/// <summary>
		///Eingangswert
		/// </summary>
		public umsrBlockConnection In3_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in3_a_var", BindingConnectionVar = "In3_A_Connection", InIndex = 13, IsIn = true, Label = "in3 A"};
		/// <summary>
		///Eingangswert
		/// </summary>
		public umsrBlockConnection In3_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in3_b_var", BindingConnectionVar = "In3_B_Connection", InIndex = 14, IsIn = true, Label = "in3 B"};
		/// <summary>
		///Eingangswert
		/// </summary>
		public umsrBlockConnection In3_C_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in3_c_var", BindingConnectionVar = "In3_C_Connection", InIndex = 15, IsIn = true, Label = "in3 C"};
		/// <summary>
		///Eingangswert
		/// </summary>
		public umsrBlockConnection In4_A_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in4_a_var", BindingConnectionVar = "In4_A_Connection", InIndex = 16, IsIn = true, Label = "in4 A"};
		/// <summary>
		///Eingangswert
		/// </summary>
		public umsrBlockConnection In4_B_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in4_b_var", BindingConnectionVar = "In4_B_Connection", InIndex = 17, IsIn = true, Label = "in4 B"};
		/// <summary>
		///Eingangswert
		/// </summary>
		public umsrBlockConnection In4_C_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in4_c_var", BindingConnectionVar = "In4_C_Connection", InIndex = 18, IsIn = true, Label = "in4 C"};
		/// <summary>
		///Bestimmt die Indexnummer des Eingangs in0 A/B/C.
		/// </summary>
		public umsrBlockConnection Index_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Bestimmt die Indexnummer des Eingangs in0 A/B/C.", BindingVar = "index_var", BindingConnectionVar = "Index_Connection", InIndex = 19, IsIn = true, Label = "index"};

		
		/// <summary>
		///Ausgabewert A entsprechend der select-Auswahl, oder dem Defaultwert
		/// </summary>
		public umsrBlockConnection Wert_A_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Wert_A_OutConnection", Desc = "Ausgabewert A entsprechend der select-Auswahl, oder dem Defaultwert", BindingVar = "wert_a_var", InIndex = 35, IsIn = true, Label = "Wert A" };

		/// <summary>
		///Ausgabewert B entsprechend der select-Auswahl, oder der Defaultwert
		/// </summary>
		public umsrBlockConnection Wert_B_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Wert_B_OutConnection", Desc = "Ausgabewert B entsprechend der select-Auswahl, oder der Defaultwert", BindingVar = "wert_b_var", InIndex = 36, IsIn = true, Label = "Wert B" };

		/// <summary>
		///Ausgabewert A/B/C entsprechend der select-Auswahl oder der Defaultwert.
		/// </summary>
		public umsrBlockConnection Wert_C_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Wert_C_OutConnection", Desc = "Ausgabewert A/B/C entsprechend der select-Auswahl oder der Defaultwert.", BindingVar = "wert_c_var", InIndex = 37, IsIn = true, Label = "Wert C" };

		/// <summary>
		///Auswahl eines Werts. Der kleinste Index ist entsprechend den Einstellungen am Index-Eingang. 
		/// </summary>
		public umsrBlockConnection Select_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Select_OutConnection", Desc = "Auswahl eines Werts. Der kleinste Index ist entsprechend den Einstellungen am Index-Eingang. ", BindingVar = "select_var", InIndex = 38, IsIn = true, Label = "select" };

		/// <summary>
		/// Byte offsets of each integer, 4 apart from 68 to 156, in declaration order.
		/// WriteInValaue adds them to Id * 200. Each property setter uses the same numbers as
		/// literals, so changing an offset here means changing the matching setter too.
		/// </summary>
		public int default_a_var_memaddr = 68;
		public int default_b_var_memaddr = 72;
		public int default_c_var_memaddr = 76;
		public int wert_a_var_memaddr = 80;
		public int wert_b_var_memaddr = 84;
		public int wert_c_var_memaddr = 88;
		public int select_var_memaddr = 92;
		public int in0_a_var_memaddr = 96;
		public int in0_b_var_memaddr = 100;
		public int in0_c_var_memaddr = 104;
		public int in1_a_var_memaddr = 108;
		public int in1_b_var_memaddr = 112;
		public int in1_c_var_memaddr = 116;
		public int in2_a_var_memaddr = 120;
		public int in2_b_var_memaddr = 124;
		public int in2_c_var_memaddr = 128;
		public int in3_a_var_memaddr = 132;
		public int in3_b_var_memaddr = 136;
		public int in3_c_var_memaddr = 140;
		public int in4_a_var_memaddr = 144;
		public int in4_b_var_memaddr = 148;
		public int in4_c_var_memaddr = 152;
		public int index_var_memaddr = 156;
	
		/// <summary>
		///  Constructor zum erzeugen fuer einen nicht Bloch - Editor - Block. In diesem Fall ist 
		/// </summary>
		/// <param name="dev"></param>
		public umsrBlock_Merker_Und_Datenlisten_Werteliste_3( umsrDevice dev) : base(dev) 
		{
			// No Id is assigned in this constructor, so any device address a setter computes uses
			// whatever Id already holds.
			SetDefaults();
		}
		
		/// <summary>
		///  Constructor for Block - editor
		/// </summary>
		/// <param name="dev"></param>
		/// <param name="id"></param>
		public umsrBlock_Merker_Und_Datenlisten_Werteliste_3( umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
		{
			// Id is set before anything else, because every setter and WriteInValaue derive the
			// device address from Id * 200.
			Id = id;
			SetDefaults();
			// ExtCode is set only after SetDefaults. SetDefaults already ran InitByExtCode with
			// the earlier ExtCode, so the explicit call below is the one that applies the value
			// passed in.
			MetaInfo.ExtCode = ExtCode;
			// ExtCode 1 or 2 retypes the A/B/C connections and swaps the symbol image. Other
			// values leave the int_type set by the connection initialisers.
			InitByExtCode();
		}

		/// <summary>
		///  Constructor for umsr Block - Editor
		/// </summary>
		/// <param name="dev"></param>
		/// <param name="id"></param>
		/// <param name="ba"></param>
		public umsrBlock_Merker_Und_Datenlisten_Werteliste_3( umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			// Same Id-first order as the editor constructor, so addresses are right before any
			// parsed value is used.
			Id = id;
			SetDefaults();
			// BlockInit receives the raw configuration bytes. It runs after SetDefaults, so
			// anything it sets is not overwritten by the defaults.
			BlockInit(id,ba);
			// Runs after BlockInit, so the connection types and symbol file follow the
			// MetaInfo.ExtCode present once the bytes are applied.
			InitByExtCode();
		}

		/// <summary>
		/// Setzt die Klassenwerte auf Default werte die auch im Yaml zu finden sind
		/// </summary>
		public void SetDefaults()
		{
			// Assigns fixed identity, description and layout values for this block kind. All three
			// constructors call it, so each instance starts from the same state before any bytes
			// or ExtCode are applied.
			DataLength = 100;
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
			BlockName = "Merker und Datenlisten";
			BlockLabel = "M";
			BlockDesc = "Funktionsgruppe der Merker und Datenlisten" + "\n" 
			+ " Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben." + "\n" 
			+ " In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden ." + "\n" ;
			
			// The function code tells this three-column list variant apart within the shared block
			// code set on the line above.
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WERTELISTE_3;
			
			Name = "WerteListe 3";
			Desc = "Digitale Liste von 3 x 5 numerischen Werten, welche über einen Ganzzahleingang ausgewählt werden können. Mehrere dieser Listen können verkettet werden.";
			Label = "nWL3";
			// Default symbol for the plain integer list. InitByExtCode replaces it for ExtCode 1
			// and 2, so this value remains only when neither case applies.
			SymbolFile = "block_image2/mer_intlist_3.png"; 
			// ValueVataTyp is cleared here; nothing else in this class reads or writes it.
			ValueVataTyp = 0x00;

			// Editor layout metadata. ExtCode is not touched here, so the constructors set it
			// afterwards where needed.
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
			
			
			// Connection lists are built before InitByExtCode runs. InitByExtCode changes DataType
			// on the same connection objects the lists hold, so the arrays reflect the new types
			// without being rebuilt.
			InitConnektionLists();
			// This call uses MetaInfo.ExtCode as it stands at this point; a constructor that sets
			// ExtCode later must call InitByExtCode again.
			InitByExtCode();

		}

		/// <summary>
		/// wird einmalig vom Konstruktor aufgerufen mit Werten der config file
		/// </summary>
		/// <param name="id"></param>
		/// <param name="ba"></param>
		/// <param name="pos"></param>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{

			// Layout read from ba starting at pos: 23 little- or big-endian Int32 words, in the
			// machine's BitConverter byte order, in field declaration order (92 bytes). Then 20
			// pairs of BlockId and ValSel bytes, one pair per input connection in InIndex order
			// (40 bytes). pos advances by 132 in total; BitConverter throws if fewer than 4 bytes
			// remain at a read.
			_default_a_var = BitConverter.ToInt32(ba, pos);pos += 4;
			_default_b_var = BitConverter.ToInt32(ba, pos);pos += 4;
			_default_c_var = BitConverter.ToInt32(ba, pos);pos += 4;
			// The output values are read from the configuration as well. This shows they are
			// stored state in the byte image, not values computed by this class.
			_wert_a_var = BitConverter.ToInt32(ba, pos);pos += 4;
			_wert_b_var = BitConverter.ToInt32(ba, pos);pos += 4;
			_wert_c_var = BitConverter.ToInt32(ba, pos);pos += 4;
			_select_var = BitConverter.ToInt32(ba, pos);pos += 4;
			_in0_a_var = BitConverter.ToInt32(ba, pos);pos += 4;
			_in0_b_var = BitConverter.ToInt32(ba, pos);pos += 4;
			_in0_c_var = BitConverter.ToInt32(ba, pos);pos += 4;
			_in1_a_var = BitConverter.ToInt32(ba, pos);pos += 4;
			_in1_b_var = BitConverter.ToInt32(ba, pos);pos += 4;
			_in1_c_var = BitConverter.ToInt32(ba, pos);pos += 4;
			_in2_a_var = BitConverter.ToInt32(ba, pos);pos += 4;
			_in2_b_var = BitConverter.ToInt32(ba, pos);pos += 4;
			_in2_c_var = BitConverter.ToInt32(ba, pos);pos += 4;
			_in3_a_var = BitConverter.ToInt32(ba, pos);pos += 4;
			_in3_b_var = BitConverter.ToInt32(ba, pos);pos += 4;
			_in3_c_var = BitConverter.ToInt32(ba, pos);pos += 4;
			_in4_a_var = BitConverter.ToInt32(ba, pos);pos += 4;
			_in4_b_var = BitConverter.ToInt32(ba, pos);pos += 4;
			_in4_c_var = BitConverter.ToInt32(ba, pos);pos += 4;
			_index_var = BitConverter.ToInt32(ba, pos);pos += 4;
			// Link bytes start right after the 23 words, at pos + 92 relative to the entry value.
			// Each pair names the source block and the value selector feeding this input. Output
			// connections have no link bytes.
			Default_A_Connection.BlockId = ba[pos];pos +=1;
			Default_A_Connection.ValSel = ba[pos];pos +=1;
			Default_B_Connection.BlockId = ba[pos];pos +=1;
			Default_B_Connection.ValSel = ba[pos];pos +=1;
			Default_C_Connection.BlockId = ba[pos];pos +=1;
			Default_C_Connection.ValSel = ba[pos];pos +=1;
			Select_Connection.BlockId = ba[pos];pos +=1;
			Select_Connection.ValSel = ba[pos];pos +=1;
			In0_A_Connection.BlockId = ba[pos];pos +=1;
			In0_A_Connection.ValSel = ba[pos];pos +=1;
			In0_B_Connection.BlockId = ba[pos];pos +=1;
			In0_B_Connection.ValSel = ba[pos];pos +=1;
			In0_C_Connection.BlockId = ba[pos];pos +=1;
			In0_C_Connection.ValSel = ba[pos];pos +=1;
			In1_A_Connection.BlockId = ba[pos];pos +=1;
			In1_A_Connection.ValSel = ba[pos];pos +=1;
			In1_B_Connection.BlockId = ba[pos];pos +=1;
			In1_B_Connection.ValSel = ba[pos];pos +=1;
			In1_C_Connection.BlockId = ba[pos];pos +=1;
			In1_C_Connection.ValSel = ba[pos];pos +=1;
			In2_A_Connection.BlockId = ba[pos];pos +=1;
			In2_A_Connection.ValSel = ba[pos];pos +=1;
			In2_B_Connection.BlockId = ba[pos];pos +=1;
			In2_B_Connection.ValSel = ba[pos];pos +=1;
			In2_C_Connection.BlockId = ba[pos];pos +=1;
			In2_C_Connection.ValSel = ba[pos];pos +=1;
			In3_A_Connection.BlockId = ba[pos];pos +=1;
			In3_A_Connection.ValSel = ba[pos];pos +=1;
			In3_B_Connection.BlockId = ba[pos];pos +=1;
			In3_B_Connection.ValSel = ba[pos];pos +=1;
			In3_C_Connection.BlockId = ba[pos];pos +=1;
			In3_C_Connection.ValSel = ba[pos];pos +=1;
			In4_A_Connection.BlockId = ba[pos];pos +=1;
			In4_A_Connection.ValSel = ba[pos];pos +=1;
			In4_B_Connection.BlockId = ba[pos];pos +=1;
			In4_B_Connection.ValSel = ba[pos];pos +=1;
			In4_C_Connection.BlockId = ba[pos];pos +=1;
			In4_C_Connection.ValSel = ba[pos];pos +=1;
			Index_Connection.BlockId = ba[pos];pos +=1;
			// After this read pos points just past the block's data, which lets a caller continue
			// parsing the next block from the same array.
			Index_Connection.ValSel = ba[pos];pos +=1;
			
		}
		
		/// <summary>
		/// wird von der relativ schnell wiederkehrenden Datenlogging task ausgeführt.
		/// </summary>
		/// <param name="ba"></param>
		/// <param name="pos"></param>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			// Reads the same 23 Int32 words, in the same order, as the start of InitBlockDetails
			// (92 bytes), but not the connection link bytes. pos advances by 92 only.
			int val1;
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			// The backing field is written directly rather than through the property. Going
			// through the setter would send the value straight back to the device. PropertyChanged
			// fires only when the value differs, so an unchanged poll raises no events.
			if(_default_a_var != val1) {_default_a_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("default_a_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			if(_default_b_var != val1) {_default_b_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("default_b_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			if(_default_c_var != val1) {_default_c_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("default_c_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			// Output values refresh here like the inputs; this periodic read is the only path in
			// this class that picks up new output values from device data.
			if(_wert_a_var != val1) {_wert_a_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_a_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			if(_wert_b_var != val1) {_wert_b_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_b_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			if(_wert_c_var != val1) {_wert_c_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_c_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			if(_select_var != val1) {_select_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("select_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			if(_in0_a_var != val1) {_in0_a_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in0_a_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			if(_in0_b_var != val1) {_in0_b_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in0_b_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			if(_in0_c_var != val1) {_in0_c_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in0_c_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			if(_in1_a_var != val1) {_in1_a_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in1_a_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			if(_in1_b_var != val1) {_in1_b_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in1_b_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			if(_in1_c_var != val1) {_in1_c_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in1_c_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			if(_in2_a_var != val1) {_in2_a_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in2_a_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			if(_in2_b_var != val1) {_in2_b_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in2_b_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			if(_in2_c_var != val1) {_in2_c_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in2_c_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			if(_in3_a_var != val1) {_in3_a_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in3_a_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			if(_in3_b_var != val1) {_in3_b_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in3_b_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			if(_in3_c_var != val1) {_in3_c_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in3_c_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			if(_in4_a_var != val1) {_in4_a_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in4_a_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			if(_in4_b_var != val1) {_in4_b_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in4_b_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			if(_in4_c_var != val1) {_in4_c_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in4_c_var"));}
			val1 = BitConverter.ToInt32(ba, pos);pos += 4;
			// Example: if the stored index is 0 and the word reads 5, _index_var becomes 5 and one
			// PropertyChanged for "index_var" is raised; a second identical poll raises nothing.
			if(_index_var != val1) {_index_var = val1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("index_var"));}
		   
		}

		/// <summary>
		///		wird vom BlockEditor verwendet. Schreibt die aktuellen block raus.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="ba"></param>
		/// <param name="pos"></param>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
			// Writes the exact 132-byte layout InitBlockDetails reads: 23 Int32 words through the
			// public getters, then 20 BlockId/ValSel pairs. The getters have no side effects, so
			// this does not touch the device. ba needs 132 free bytes from pos, or BlockCopy or
			// the indexing throws.
			var BA = BitConverter.GetBytes(default_a_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(default_b_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(default_c_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(wert_a_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(wert_b_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(wert_c_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(select_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(in0_a_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(in0_b_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(in0_c_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(in1_a_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(in1_b_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(in1_c_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(in2_a_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(in2_b_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(in2_c_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(in3_a_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(in3_b_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(in3_c_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(in4_a_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(in4_b_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(in4_c_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			 BA = BitConverter.GetBytes(index_var);Buffer.BlockCopy(BA, 0, ba, pos, BA.Length);pos += 4;
			// Link pairs follow the input InIndex order 0 to 19, matching the read order in
			// InitBlockDetails. Changing one side's order breaks round-tripping.
			ba[pos] = Default_A_Connection.BlockId;pos +=1;
			ba[pos] = Default_A_Connection.ValSel;pos +=1;
			ba[pos] = Default_B_Connection.BlockId;pos +=1;
			ba[pos] = Default_B_Connection.ValSel;pos +=1;
			ba[pos] = Default_C_Connection.BlockId;pos +=1;
			ba[pos] = Default_C_Connection.ValSel;pos +=1;
			ba[pos] = Select_Connection.BlockId;pos +=1;
			ba[pos] = Select_Connection.ValSel;pos +=1;
			ba[pos] = In0_A_Connection.BlockId;pos +=1;
			ba[pos] = In0_A_Connection.ValSel;pos +=1;
			ba[pos] = In0_B_Connection.BlockId;pos +=1;
			ba[pos] = In0_B_Connection.ValSel;pos +=1;
			ba[pos] = In0_C_Connection.BlockId;pos +=1;
			ba[pos] = In0_C_Connection.ValSel;pos +=1;
			ba[pos] = In1_A_Connection.BlockId;pos +=1;
			ba[pos] = In1_A_Connection.ValSel;pos +=1;
			ba[pos] = In1_B_Connection.BlockId;pos +=1;
			ba[pos] = In1_B_Connection.ValSel;pos +=1;
			ba[pos] = In1_C_Connection.BlockId;pos +=1;
			ba[pos] = In1_C_Connection.ValSel;pos +=1;
			ba[pos] = In2_A_Connection.BlockId;pos +=1;
			ba[pos] = In2_A_Connection.ValSel;pos +=1;
			ba[pos] = In2_B_Connection.BlockId;pos +=1;
			ba[pos] = In2_B_Connection.ValSel;pos +=1;
			ba[pos] = In2_C_Connection.BlockId;pos +=1;
			ba[pos] = In2_C_Connection.ValSel;pos +=1;
			ba[pos] = In3_A_Connection.BlockId;pos +=1;
			ba[pos] = In3_A_Connection.ValSel;pos +=1;
			ba[pos] = In3_B_Connection.BlockId;pos +=1;
			ba[pos] = In3_B_Connection.ValSel;pos +=1;
			ba[pos] = In3_C_Connection.BlockId;pos +=1;
			ba[pos] = In3_C_Connection.ValSel;pos +=1;
			ba[pos] = In4_A_Connection.BlockId;pos +=1;
			ba[pos] = In4_A_Connection.ValSel;pos +=1;
			ba[pos] = In4_B_Connection.BlockId;pos +=1;
			ba[pos] = In4_B_Connection.ValSel;pos +=1;
			ba[pos] = In4_C_Connection.BlockId;pos +=1;
			ba[pos] = In4_C_Connection.ValSel;pos +=1;
			ba[pos] = Index_Connection.BlockId;pos +=1;
			ba[pos] = Index_Connection.ValSel;pos +=1;
		}
		
				/// <summary>
		///Dieser Wert wird auf den Ausgang A übertragen, wenn der select Eingang kleiner als der Indexwert bzw. größer als Indexwert + 5 ist. 
		/// </summary>
		public int default_a_var
		  {
		    get 
		    {
				return _default_a_var; 
		    }
		    set 
		    {
				// An unchanged value returns before any device command or event, so repeated
				// writes of the same number cost nothing.
				if(_default_a_var == value) {return;}
				// Device address is Id * 200 + 68 in uint arithmetic, 4 bytes long. For Id 3 that
				// is 668. Since Id is a byte, the largest address any setter here can form is 255
				// * 200 + 156 = 51156, well within uint. With no Device or commands, only the
				// local value changes.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 68u, 4, BitConverter.GetBytes(value)); }
				// The local value updates even when no device is attached, so editor-only blocks
				// still hold what the user entered.
				_default_a_var = value;
				// Subscribers are notified only after the device command has been issued and the
				// field stored, so a handler reading the property sees the new value.
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("default_a_var"));

		    }
		  }

		/// <summary>
		///Dieser Wert wird auf den Ausgang B übertragen, wenn der select Eingang kleiner als der Indexwert bzw. größer als Indexwert + 5 ist. 
		/// </summary>
		public int default_b_var
		  {
		    get 
		    {
				return _default_b_var; 
		    }
		    set 
		    {
				if(_default_b_var == value) {return;}
				// Offset 72 is the second word. For Id 3: 600 + 72 = 672.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 72u, 4, BitConverter.GetBytes(value)); }
				_default_b_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("default_b_var"));

		    }
		  }

		/// <summary>
		///Dieser Wert wird auf den Ausgang C übertragen, wenn der select Eingang kleiner als der Indexwert bzw. größer als Indexwert + 5 ist. 
		/// </summary>
		public int default_c_var
		  {
		    get 
		    {
				return _default_c_var; 
		    }
		    set 
		    {
				if(_default_c_var == value) {return;}
				// Offset 76 is the third word. For Id 3: 600 + 76 = 676.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 76u, 4, BitConverter.GetBytes(value)); }
				_default_c_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("default_c_var"));

		    }
		  }

		/// <summary>
		///Ausgabewert A entsprechend der select-Auswahl, oder dem Defaultwert
		/// </summary>
		public int wert_a_var
		  {
		    get 
		    {
				return _wert_a_var; 
		    }
		    set 
		    {
				if(_wert_a_var == value) {return;}
				// Output A sits at offset 80. For Id 3 the command targets 680. The same
				// change-check, send, store and notify order applies as for the inputs.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 80u, 4, BitConverter.GetBytes(value)); }
				_wert_a_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_a_var"));

		    }
		  }

		/// <summary>
		///Ausgabewert B entsprechend der select-Auswahl, oder der Defaultwert
		/// </summary>
		public int wert_b_var
		  {
		    get 
		    {
				return _wert_b_var; 
		    }
		    set 
		    {
				if(_wert_b_var == value) {return;}
				// Output B at offset 84. For Id 3 the address is 684.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 84u, 4, BitConverter.GetBytes(value)); }
				_wert_b_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_b_var"));

		    }
		  }

		/// <summary>
		///Ausgabewert A/B/C entsprechend der select-Auswahl oder der Defaultwert.
		/// </summary>
		public int wert_c_var
		  {
		    get 
		    {
				return _wert_c_var; 
		    }
		    set 
		    {
				if(_wert_c_var == value) {return;}
				// Output C at offset 88. For Id 3 the address is 688.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 88u, 4, BitConverter.GetBytes(value)); }
				_wert_c_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_c_var"));

		    }
		  }

		/// <summary>
		///Auswahl eines Werts. Der kleinste Index ist entsprechend den Einstellungen am Index-Eingang. 
		/// </summary>
		public int select_var
		  {
		    get 
		    {
				return _select_var; 
		    }
		    set 
		    {
				if(_select_var == value) {return;}
				// Offset 92 backs both the select input and the select output. For Id 3 the
				// address is 692.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 92u, 4, BitConverter.GetBytes(value)); }
				_select_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("select_var"));

		    }
		  }

		/// <summary>
		///Eingangswerte
		/// </summary>
		public int in0_a_var
		  {
		    get 
		    {
				return _in0_a_var; 
		    }
		    set 
		    {
				if(_in0_a_var == value) {return;}
				// The in0 row starts at offset 96. Each later row begins 12 bytes further on,
				// since each row holds three 4-byte words.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 96u, 4, BitConverter.GetBytes(value)); }
				_in0_a_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in0_a_var"));

		    }
		  }

		/// <summary>
		///Eingangswert
		/// </summary>
		public int in0_b_var
		  {
		    get 
		    {
				return _in0_b_var; 
		    }
		    set 
		    {
				if(_in0_b_var == value) {return;}
				// in0 B: 96 + 4 = 100. For Id 3 the address is 700.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 100u, 4, BitConverter.GetBytes(value)); }
				_in0_b_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in0_b_var"));

		    }
		  }

		/// <summary>
		///Eingangswert
		/// </summary>
		public int in0_c_var
		  {
		    get 
		    {
				return _in0_c_var; 
		    }
		    set 
		    {
				if(_in0_c_var == value) {return;}
				// in0 C: 96 + 8 = 104. For Id 3 the address is 704.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 104u, 4, BitConverter.GetBytes(value)); }
				_in0_c_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in0_c_var"));

		    }
		  }

		/// <summary>
		///Eingangswert
		/// </summary>
		public int in1_a_var
		  {
		    get 
		    {
				return _in1_a_var; 
		    }
		    set 
		    {
				if(_in1_a_var == value) {return;}
				// in1 row starts at 96 + 12 = 108.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 108u, 4, BitConverter.GetBytes(value)); }
				_in1_a_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in1_a_var"));

		    }
		  }

		/// <summary>
		///Eingangswert
		/// </summary>
		public int in1_b_var
		  {
		    get 
		    {
				return _in1_b_var; 
		    }
		    set 
		    {
				if(_in1_b_var == value) {return;}
				// in1 B at 112, the second word of that row.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 112u, 4, BitConverter.GetBytes(value)); }
				_in1_b_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in1_b_var"));

		    }
		  }

		/// <summary>
		///Eingangswert
		/// </summary>
		public int in1_c_var
		  {
		    get 
		    {
				return _in1_c_var; 
		    }
		    set 
		    {
				if(_in1_c_var == value) {return;}
				// in1 C at 116, the last word of row 1.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 116u, 4, BitConverter.GetBytes(value)); }
				_in1_c_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in1_c_var"));

		    }
		  }

		/// <summary>
		///Eingangswert
		/// </summary>
		public int in2_a_var
		  {
		    get 
		    {
				return _in2_a_var; 
		    }
		    set 
		    {
				if(_in2_a_var == value) {return;}
				// in2 row starts at 96 + 2 * 12 = 120.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 120u, 4, BitConverter.GetBytes(value)); }
				_in2_a_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in2_a_var"));

		    }
		  }

		/// <summary>
		///Eingangswert
		/// </summary>
		public int in2_b_var
		  {
		    get 
		    {
				return _in2_b_var; 
		    }
		    set 
		    {
				if(_in2_b_var == value) {return;}
				// in2 B at 124.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 124u, 4, BitConverter.GetBytes(value)); }
				_in2_b_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in2_b_var"));

		    }
		  }

		/// <summary>
		///Eingangswert
		/// </summary>
		public int in2_c_var
		  {
		    get 
		    {
				return _in2_c_var; 
		    }
		    set 
		    {
				if(_in2_c_var == value) {return;}
				// in2 C at 128.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 128u, 4, BitConverter.GetBytes(value)); }
				_in2_c_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in2_c_var"));

		    }
		  }

		/// <summary>
		///Eingangswert
		/// </summary>
		public int in3_a_var
		  {
		    get 
		    {
				return _in3_a_var; 
		    }
		    set 
		    {
				if(_in3_a_var == value) {return;}
				// in3 row starts at 96 + 3 * 12 = 132.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 132u, 4, BitConverter.GetBytes(value)); }
				_in3_a_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in3_a_var"));

		    }
		  }

		/// <summary>
		///Eingangswert
		/// </summary>
		public int in3_b_var
		  {
		    get 
		    {
				return _in3_b_var; 
		    }
		    set 
		    {
				if(_in3_b_var == value) {return;}
				// in3 B at 136.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 136u, 4, BitConverter.GetBytes(value)); }
				_in3_b_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in3_b_var"));

		    }
		  }

		/// <summary>
		///Eingangswert
		/// </summary>
		public int in3_c_var
		  {
		    get 
		    {
				return _in3_c_var; 
		    }
		    set 
		    {
				if(_in3_c_var == value) {return;}
				// in3 C at 140.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 140u, 4, BitConverter.GetBytes(value)); }
				_in3_c_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in3_c_var"));

		    }
		  }

		/// <summary>
		///Eingangswert
		/// </summary>
		public int in4_a_var
		  {
		    get 
		    {
				return _in4_a_var; 
		    }
		    set 
		    {
				if(_in4_a_var == value) {return;}
				// in4 row starts at 96 + 4 * 12 = 144.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 144u, 4, BitConverter.GetBytes(value)); }
				_in4_a_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in4_a_var"));

		    }
		  }

		/// <summary>
		///Eingangswert
		/// </summary>
		public int in4_b_var
		  {
		    get 
		    {
				return _in4_b_var; 
		    }
		    set 
		    {
				if(_in4_b_var == value) {return;}
				// in4 B at 148.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 148u, 4, BitConverter.GetBytes(value)); }
				_in4_b_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in4_b_var"));

		    }
		  }

		/// <summary>
		///Eingangswert
		/// </summary>
		public int in4_c_var
		  {
		    get 
		    {
				return _in4_c_var; 
		    }
		    set 
		    {
				if(_in4_c_var == value) {return;}
				// in4 C at 152, the last list value.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 152u, 4, BitConverter.GetBytes(value)); }
				_in4_c_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in4_c_var"));

		    }
		  }

		/// <summary>
		///Bestimmt die Indexnummer des Eingangs in0 A/B/C.
		/// </summary>
		public int index_var
		  {
		    get 
		    {
				return _index_var; 
		    }
		    set 
		    {
				if(_index_var == value) {return;}
				// The index word is last at offset 156. For Id 3 the command targets 756.
				if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + 156u, 4, BitConverter.GetBytes(value)); }
				_index_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("index_var"));

		    }
		 }
    
		/// <summary>
		///Setzt die blöcke Listen
		/// </summary>
		public void InitConnektionLists()
		{
			// cl gathers the inputs, ol the outputs and il internal variables. il stays empty, so
			// InternVariableList ends up as an empty array.
			List<umsrBlockConnection> cl = new List<umsrBlockConnection>();
			List<umsrBlockConnection> ol = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> il = new List<umsrInternVarDesc>();

			// Insertion order must equal InIndex 0 to 19, since the array position and valsel line
			// up with the switch statements below.
			cl.Add(Default_A_Connection);
			cl.Add(Default_B_Connection);
			cl.Add(Default_C_Connection);
			cl.Add(Select_Connection);
			cl.Add(In0_A_Connection);
			cl.Add(In0_B_Connection);
			cl.Add(In0_C_Connection);
			cl.Add(In1_A_Connection);
			cl.Add(In1_B_Connection);
			cl.Add(In1_C_Connection);
			cl.Add(In2_A_Connection);
			cl.Add(In2_B_Connection);
			cl.Add(In2_C_Connection);
			cl.Add(In3_A_Connection);
			cl.Add(In3_B_Connection);
			cl.Add(In3_C_Connection);
			cl.Add(In4_A_Connection);
			cl.Add(In4_B_Connection);
			cl.Add(In4_C_Connection);
			cl.Add(Index_Connection);
			
			// Output order follows their InIndex 35 to 38.
			ol.Add(Wert_A_OutConnection);			
			ol.Add(Wert_B_OutConnection);			
			ol.Add(Wert_C_OutConnection);			
			ol.Add(Select_OutConnection);			


			// Connections whose type is not dig_type count as numeric. When this runs from
			// SetDefaults every connection is int_type, giving 4 numeric outputs, 20 numeric
			// inputs and 0 digital ones.
			NumericOutConnectionCount = ol.Where(b => !( b.DataType == BlockConnectionDataTyp.dig_type)).Count();
			NumericInConnectionCout = cl.Where(b => !(b.DataType == BlockConnectionDataTyp.dig_type)).Count();
			DigitalOutConnectionCount = ol.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			DigitalInConnectionCount = cl.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

			// hier die parenteblock Verweise setzen
			foreach (umsrBlockConnection bc in cl)
			{
				// Each connection points back to this block; the arrays below hold the same
				// objects, so later DataType changes from InitByExtCode show through them.
				bc.parentblock = this;
			}
			foreach (umsrBlockConnection bc in ol)
			{
				bc.parentblock = this;
			}
			// The arrays are fresh copies of the lists, but their elements are the same connection
			// objects as the properties.
			InConnectionList = cl.ToArray();
			OutConnectionList = ol.ToArray();
			InternVariableList = il.ToArray();

		}

		/// <summary>
		///  Liefert den Wert der vom Eingang valsel[an den Ausgängen] erhalten wird.
		/// </summary>
		/// <param name="valsel"></param>
		/// <param name="val"></param>
		/// <returns></returns>
		public override bool GetInConValue(int valsel, ref bool val)
		{
			// Maps valsel to an input and reports it as bool: any nonzero integer is true.
			// Example: in1_b_var 7 at valsel 8 gives true. Unknown valsel returns false and leaves
			// val as the caller passed it.
			switch (valsel)
			{
				case 0: val = (default_a_var!=0); break;
				case 1: val = (default_b_var!=0); break;
				case 2: val = (default_c_var!=0); break;
				case 3: val = (select_var!=0); break;
				case 4: val = (in0_a_var!=0); break;
				case 5: val = (in0_b_var!=0); break;
				case 6: val = (in0_c_var!=0); break;
				case 7: val = (in1_a_var!=0); break;
				case 8: val = (in1_b_var!=0); break;
				case 9: val = (in1_c_var!=0); break;
				case 10: val = (in2_a_var!=0); break;
				case 11: val = (in2_b_var!=0); break;
				case 12: val = (in2_c_var!=0); break;
				case 13: val = (in3_a_var!=0); break;
				case 14: val = (in3_b_var!=0); break;
				case 15: val = (in3_c_var!=0); break;
				case 16: val = (in4_a_var!=0); break;
				case 17: val = (in4_b_var!=0); break;
				case 18: val = (in4_c_var!=0); break;
				case 19: val = (index_var!=0); break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// Same valsel mapping as the bool overload, returning the raw integer. The return value
		/// only signals whether valsel is known, not whether the value is nonzero.
		/// </summary>
		public override bool GetInConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 0: val = default_a_var; break;
				case 1: val = default_b_var; break;
				case 2: val = default_c_var; break;
				case 3: val = select_var; break;
				case 4: val = in0_a_var; break;
				case 5: val = in0_b_var; break;
				case 6: val = in0_c_var; break;
				case 7: val = in1_a_var; break;
				case 8: val = in1_b_var; break;
				case 9: val = in1_c_var; break;
				case 10: val = in2_a_var; break;
				case 11: val = in2_b_var; break;
				case 12: val = in2_c_var; break;
				case 13: val = in3_a_var; break;
				case 14: val = in3_b_var; break;
				case 15: val = in3_c_var; break;
				case 16: val = in4_a_var; break;
				case 17: val = in4_b_var; break;
				case 18: val = in4_c_var; break;
				case 19: val = index_var; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// The int converts to float implicitly; magnitudes above 16777216 may round, for example
		/// 16777217 becomes 16777216.
		/// </summary>
		public override bool GetInConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 0: val = default_a_var; break;
				case 1: val = default_b_var; break;
				case 2: val = default_c_var; break;
				case 3: val = select_var; break;
				case 4: val = in0_a_var; break;
				case 5: val = in0_b_var; break;
				case 6: val = in0_c_var; break;
				case 7: val = in1_a_var; break;
				case 8: val = in1_b_var; break;
				case 9: val = in1_c_var; break;
				case 10: val = in2_a_var; break;
				case 11: val = in2_b_var; break;
				case 12: val = in2_c_var; break;
				case 13: val = in3_a_var; break;
				case 14: val = in3_b_var; break;
				case 15: val = in3_c_var; break;
				case 16: val = in4_a_var; break;
				case 17: val = in4_b_var; break;
				case 18: val = in4_c_var; break;
				case 19: val = index_var; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// int converts to double exactly. An unknown valsel returns 0, which cannot be told apart
		/// from a stored 0.
		/// </summary>
		public override double GetInConValue(int valsel)
		{
			switch (valsel)
			{
				case 0: return default_a_var;
				case 1: return default_b_var;
				case 2: return default_c_var;
				case 3: return select_var;
				case 4: return in0_a_var;
				case 5: return in0_b_var;
				case 6: return in0_c_var;
				case 7: return in1_a_var;
				case 8: return in1_b_var;
				case 9: return in1_c_var;
				case 10: return in2_a_var;
				case 11: return in2_b_var;
				case 12: return in2_c_var;
				case 13: return in3_a_var;
				case 14: return in3_b_var;
				case 15: return in3_c_var;
				case 16: return in4_a_var;
				case 17: return in4_b_var;
				case 18: return in4_c_var;
				case 19: return index_var;
				default: return 0;
			}
		}

		/// <summary>
		/// Output labels match the Label strings of the four output connections, keyed by their
		/// InIndex 35 to 38. Any other number gives an empty string.
		/// </summary>
		public override string GetOutLabel(int valsel)
		{
			switch (valsel)
			{
				case 35: return "Wert A";
				case 36: return "Wert B";
				case 37: return "Wert C";
				case 38: return "select";
				default: return "";
			}
		}
		/// <summary>
		/// Input labels repeat the Label strings of the input connections, keyed by InIndex 0 to
		/// 19.
		/// </summary>
		public override string GetInLabel(int valsel)
		{
			switch (valsel)
			{
				case 0: return "default A";
				case 1: return "default B";
				case 2: return "default C";
				case 3: return "select";
				case 4: return "in0 A";
				case 5: return "in0 B";
				case 6: return "in0 C";
				case 7: return "in1 A";
				case 8: return "in1 B";
				case 9: return "in1 C";
				case 10: return "in2 A";
				case 11: return "in2 B";
				case 12: return "in2 C";
				case 13: return "in3 A";
				case 14: return "in3 B";
				case 15: return "in3 C";
				case 16: return "in4 A";
				case 17: return "in4 B";
				case 18: return "in4 C";
				case 19: return "index";
				default: return "";
			}
		}

		/// <summary>
		/// true stores 1 and false stores 0. Each assignment goes through the property setter, so a
		/// real change is also sent to the device and raises PropertyChanged. Unknown valsel is
		/// ignored.
		/// </summary>
		public override void SetInConValue(int valsel, bool val)
		{
			switch (valsel)
			{
			case 0: default_a_var = val ? 1 : 0; break;
			case 1: default_b_var = val ? 1 : 0; break;
			case 2: default_c_var = val ? 1 : 0; break;
			case 3: select_var = val ? 1 : 0; break;
			case 4: in0_a_var = val ? 1 : 0; break;
			case 5: in0_b_var = val ? 1 : 0; break;
			case 6: in0_c_var = val ? 1 : 0; break;
			case 7: in1_a_var = val ? 1 : 0; break;
			case 8: in1_b_var = val ? 1 : 0; break;
			case 9: in1_c_var = val ? 1 : 0; break;
			case 10: in2_a_var = val ? 1 : 0; break;
			case 11: in2_b_var = val ? 1 : 0; break;
			case 12: in2_c_var = val ? 1 : 0; break;
			case 13: in3_a_var = val ? 1 : 0; break;
			case 14: in3_b_var = val ? 1 : 0; break;
			case 15: in3_c_var = val ? 1 : 0; break;
			case 16: in4_a_var = val ? 1 : 0; break;
			case 17: in4_b_var = val ? 1 : 0; break;
			case 18: in4_c_var = val ? 1 : 0; break;
			case 19: index_var = val ? 1 : 0; break;
			default: break;
			}
		}

		/// <summary>
		/// Writes through the setters with the same valsel mapping, so each actual change produces
		/// a device command at Id * 200 plus that value's offset.
		/// </summary>
		public override void SetInConValue(int valsel, int val)
		{
			switch (valsel)
			{
			case 0: default_a_var = val; break;
			case 1: default_b_var = val; break;
			case 2: default_c_var = val; break;
			case 3: select_var = val; break;
			case 4: in0_a_var = val; break;
			case 5: in0_b_var = val; break;
			case 6: in0_c_var = val; break;
			case 7: in1_a_var = val; break;
			case 8: in1_b_var = val; break;
			case 9: in1_c_var = val; break;
			case 10: in2_a_var = val; break;
			case 11: in2_b_var = val; break;
			case 12: in2_c_var = val; break;
			case 13: in3_a_var = val; break;
			case 14: in3_b_var = val; break;
			case 15: in3_c_var = val; break;
			case 16: in4_a_var = val; break;
			case 17: in4_b_var = val; break;
			case 18: in4_c_var = val; break;
			case 19: index_var = val; break;
			default: break;
			}
		}

		/// <summary>
		/// The cast truncates toward zero: 2.9 stores 2 and -2.9 stores -2. The result then follows
		/// the setter's change check, so 2.9 over a stored 2 does nothing.
		/// </summary>
		public override void SetInConValue(int valsel, float val)
		{
			switch (valsel)
			{
			case 0: default_a_var = (int) val; break;
			case 1: default_b_var = (int) val; break;
			case 2: default_c_var = (int) val; break;
			case 3: select_var = (int) val; break;
			case 4: in0_a_var = (int) val; break;
			case 5: in0_b_var = (int) val; break;
			case 6: in0_c_var = (int) val; break;
			case 7: in1_a_var = (int) val; break;
			case 8: in1_b_var = (int) val; break;
			case 9: in1_c_var = (int) val; break;
			case 10: in2_a_var = (int) val; break;
			case 11: in2_b_var = (int) val; break;
			case 12: in2_c_var = (int) val; break;
			case 13: in3_a_var = (int) val; break;
			case 14: in3_b_var = (int) val; break;
			case 15: in3_c_var = (int) val; break;
			case 16: in4_a_var = (int) val; break;
			case 17: in4_b_var = (int) val; break;
			case 18: in4_c_var = (int) val; break;
			case 19: index_var = (int) val; break;
			default: break;
			}
		}

		/// <summary>
		///  Funktion zum Schreiben von INPUT Werten, von lokalen Funktionsblockinternen Variablen die von anderen Blöcken als Eingang z.B. auf LCD angezeigt wird
		/// </summary>
		/// <param name="valsel"></param>
		public override void WriteInValaue(int valsel)
		{

			// DataUpdateLock belongs to the umsrBlock type. Waiting up to 1000 ms keeps this write
			// from overlapping other updates that take the same lock. On timeout the method gives
			// up without writing and without raising an error.
			if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
			{
				// Returning before the try block means the finally clause never calls Exit on a
				// lock this thread does not hold.
				return;
			}

			try
			{



				byte[] BA = null;
				int offset = 0;
				// Unlike the setters, this sends the current value even when nothing changed. It
				// pairs each input valsel with its memaddr offset; a valsel outside 0 to 19 leaves
				// BA null.
				switch (valsel)
				{
			case 0: BA = BitConverter.GetBytes(default_a_var); offset = default_a_var_memaddr; break;
			case 1: BA = BitConverter.GetBytes(default_b_var); offset = default_b_var_memaddr; break;
			case 2: BA = BitConverter.GetBytes(default_c_var); offset = default_c_var_memaddr; break;
			case 3: BA = BitConverter.GetBytes(select_var); offset = select_var_memaddr; break;
			case 4: BA = BitConverter.GetBytes(in0_a_var); offset = in0_a_var_memaddr; break;
			case 5: BA = BitConverter.GetBytes(in0_b_var); offset = in0_b_var_memaddr; break;
			case 6: BA = BitConverter.GetBytes(in0_c_var); offset = in0_c_var_memaddr; break;
			case 7: BA = BitConverter.GetBytes(in1_a_var); offset = in1_a_var_memaddr; break;
			case 8: BA = BitConverter.GetBytes(in1_b_var); offset = in1_b_var_memaddr; break;
			case 9: BA = BitConverter.GetBytes(in1_c_var); offset = in1_c_var_memaddr; break;
			case 10: BA = BitConverter.GetBytes(in2_a_var); offset = in2_a_var_memaddr; break;
			case 11: BA = BitConverter.GetBytes(in2_b_var); offset = in2_b_var_memaddr; break;
			case 12: BA = BitConverter.GetBytes(in2_c_var); offset = in2_c_var_memaddr; break;
			case 13: BA = BitConverter.GetBytes(in3_a_var); offset = in3_a_var_memaddr; break;
			case 14: BA = BitConverter.GetBytes(in3_b_var); offset = in3_b_var_memaddr; break;
			case 15: BA = BitConverter.GetBytes(in3_c_var); offset = in3_c_var_memaddr; break;
			case 16: BA = BitConverter.GetBytes(in4_a_var); offset = in4_a_var_memaddr; break;
			case 17: BA = BitConverter.GetBytes(in4_b_var); offset = in4_b_var_memaddr; break;
			case 18: BA = BitConverter.GetBytes(in4_c_var); offset = in4_c_var_memaddr; break;
			case 19: BA = BitConverter.GetBytes(index_var); offset = index_var_memaddr; break;
				}

				// The null check makes an unknown valsel a no-op inside the lock.
				if (BA != null)
				{ // wenn ich Daten in Byte Array habe

					// Address is Id * 200 + offset with length BA.Length, which is 4 for an Int32.
					// Example: valsel 3 with Id 5 sends select_var to 1000 + 92 = 1092.
					Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint)offset, (uint)BA.Length, BA);

				}

			}
			finally
			{
				// freigeben
				System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
			}
		}

		/// <summary>
		///  liefert den aktuellen logen Wert an den Ausgängen des Blocks
		/// </summary>
		/// <param name="valsel"></param>
		/// <param name="val"></param>
		/// <returns></returns>
		public override bool GetConValue(int valsel, ref bool val)
		{
			// Reports outputs as bool for valsel 35 to 38: nonzero is true. Unknown valsel returns
			// false and leaves val untouched.
			switch (valsel)
			{
				case 35: val = (wert_a_var!=0); break;
				case 36: val = (wert_b_var!=0); break;
				case 37: val = (wert_c_var!=0); break;
				// valsel 38 reads the same select field as input 3, so the select output always
				// equals the select input.
				case 38: val = (select_var!=0); break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// Integer view of the four outputs; the values come only from the byte readers or the
		/// setters.
		/// </summary>
		public override bool GetConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 35: val = wert_a_var; break;
				case 36: val = wert_b_var; break;
				case 37: val = wert_c_var; break;
				case 38: val = select_var; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// As in the float input overload, large magnitudes can round when the int becomes a float.
		/// </summary>
		public override bool GetConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 35: val = wert_a_var; break;
				case 36: val = wert_b_var; break;
				case 37: val = wert_c_var; break;
				case 38: val = select_var; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// A, B and C report their connection's DataType, so InitByExtCode changes them to
		/// intBin_type or intDT_type. valsel 38 is fixed at int_type, and unknown numbers give No.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				case 35: return Wert_A_OutConnection.DataType;
				case 36: return Wert_B_OutConnection.DataType;
				case 37: return Wert_C_OutConnection.DataType;
				// Select_OutConnection is never retyped by InitByExtCode, so this constant matches
				// its declared type.
				case 38: return BlockConnectionDataTyp.int_type;
				default: return BlockConnectionDataTyp.No;
			}
		}
		/// <summary>
		/// The select input is int; every other input reports the type its connection object
		/// declares, which InitByExtCode may change.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				case 3: return BlockConnectionDataTyp.int_type;
				// GetBlockConnection may return null for an unmatched valsel; the null-conditional
				// and coalescing operators turn that into No instead of throwing.
				default: return GetBlockConnection(true, valsel)?.DataType ?? BlockConnectionDataTyp.No;
			}
		}

		/// <summary>
		/// Renders the four bytes of val in BitConverter order as four lines of eight binary digits
		/// each, padded with leading zeros. On a little-endian machine 5 gives "00000101" then
		/// three "00000000" lines; -1 cast to uint gives four lines of "11111111".
		/// </summary>
		private string GetBitsText(uint val)
		{
			byte[] ba = BitConverter.GetBytes(val);
			// BitConverter.GetBytes on a uint yields four bytes, so the ".?." text is reached only
			// if that does not hold.
			if (ba == null || ba.Length < 4) { return ".?."; }
			
			// Each byte is padded to eight digits, so every line has the same width whatever the
			// value.
			return string.Format("{0}\n{1}\n{2}\n{3}",
				Convert.ToString(ba[0], 2).PadLeft(8, '0'),
				Convert.ToString(ba[1], 2).PadLeft(8, '0'),
				Convert.ToString(ba[2], 2).PadLeft(8, '0'),
				Convert.ToString(ba[3], 2).PadLeft(8, '0')
				);
		}


		/// <summary>
		///  Wird im block-Editor bei den Blöcken an den Ausgängen gezeichnet.
		/// </summary>
		/// <returns></returns>
		public override string GetBlockValueText()
		{
			// ExtCode decides how the three output values are drawn, matching the types
			// InitByExtCode gave the connections. Each value's text is separated from the next by
			// a blank line.
			int exttyp = MetaInfo.ExtCode;
			switch (exttyp)
			{
				// Bit view: three four-line binary groups, one per output, built by GetBitsText.
				// Negative outputs show their two's-complement bits through the uint cast.
				case 1: return GetBitsText((uint) wert_a_var)+"\n\n"
							+ GetBitsText((uint) wert_b_var)+"\n\n"
							+ GetBitsText((uint) wert_c_var);
				// Date-time view: each output is formatted by umsrDT.GetTimeTextMultiLine.
				case 2: return     umsrDT.GetTimeTextMultiLine(wert_a_var)+"\n\n"
							+ umsrDT.GetTimeTextMultiLine(wert_b_var)+"\n\n"
							+ umsrDT.GetTimeTextMultiLine(wert_c_var) ;
				// Any other ExtCode shows plain decimals. Example: outputs 1, 2 and 3 give
				// "1\n\n2\n\n3".
				default: return wert_a_var.ToString()+"\n\n"
							+ wert_b_var.ToString()+"\n\n"
							+ wert_c_var.ToString() ;
			}
		}

		/// <summary>
		///  Wird im Block-Editor verwendet um die Blocktypspezifischen Einstellungen dazustellen
		/// </summary>
		/// <returns></returns>
		public override string GetBlockParamText()
		{
			// Shows the current select value under its heading. A select of 2 yields
			// "Auswahl:\n2".
			return "Auswahl:\n"+select_var.ToString();
		}
		
		/// <summary>
		/// Applies MetaInfo.ExtCode to the connection types. Case 1 and case 2 each retype the same
		/// 21 connections (18 A/B/C inputs and the three A/B/C outputs) and swap the symbol file.
		/// Select and index connections keep int_type. Any other ExtCode changes nothing, so types
		/// set earlier stay in place.
		/// </summary>
		public override void InitByExtCode()
		{
			switch (MetaInfo.ExtCode)
			{
				// Binary mode: values are treated as bit patterns, which GetBlockValueText shows
				// through GetBitsText.
				case 1:
					Default_A_Connection.DataType = BlockConnectionDataTyp.intBin_type;
					In0_A_Connection.DataType = BlockConnectionDataTyp.intBin_type;
					In1_A_Connection.DataType = BlockConnectionDataTyp.intBin_type;
					In2_A_Connection.DataType = BlockConnectionDataTyp.intBin_type;
					In3_A_Connection.DataType = BlockConnectionDataTyp.intBin_type;
					In4_A_Connection.DataType = BlockConnectionDataTyp.intBin_type;
					Wert_A_OutConnection.DataType = BlockConnectionDataTyp.intBin_type;
					Default_B_Connection.DataType = BlockConnectionDataTyp.intBin_type;
					In0_B_Connection.DataType = BlockConnectionDataTyp.intBin_type;
					In1_B_Connection.DataType = BlockConnectionDataTyp.intBin_type;
					In2_B_Connection.DataType = BlockConnectionDataTyp.intBin_type;
					In3_B_Connection.DataType = BlockConnectionDataTyp.intBin_type;
					In4_B_Connection.DataType = BlockConnectionDataTyp.intBin_type;
					Wert_B_OutConnection.DataType = BlockConnectionDataTyp.intBin_type;
					Default_C_Connection.DataType = BlockConnectionDataTyp.intBin_type;
					In0_C_Connection.DataType = BlockConnectionDataTyp.intBin_type;
					In1_C_Connection.DataType = BlockConnectionDataTyp.intBin_type;
					In2_C_Connection.DataType = BlockConnectionDataTyp.intBin_type;
					In3_C_Connection.DataType = BlockConnectionDataTyp.intBin_type;
					In4_C_Connection.DataType = BlockConnectionDataTyp.intBin_type;
					Wert_C_OutConnection.DataType = BlockConnectionDataTyp.intBin_type;
					
					// Replaces the image set in SetDefaults; it must come after that call to
					// stick.
					SymbolFile = "block_image2/mer_bit_list_3.png";
					break;
				// Date-time mode: the same 21 connections become intDT_type, and GetBlockValueText
				// formats values with umsrDT.
				case 2:
					Default_A_Connection.DataType = BlockConnectionDataTyp.intDT_type;
					In0_A_Connection.DataType = BlockConnectionDataTyp.intDT_type;
					In1_A_Connection.DataType = BlockConnectionDataTyp.intDT_type;
					In2_A_Connection.DataType = BlockConnectionDataTyp.intDT_type;
					In3_A_Connection.DataType = BlockConnectionDataTyp.intDT_type;
					In4_A_Connection.DataType = BlockConnectionDataTyp.intDT_type;
					Wert_A_OutConnection.DataType = BlockConnectionDataTyp.intDT_type;
					Default_B_Connection.DataType = BlockConnectionDataTyp.intDT_type;
					In0_B_Connection.DataType = BlockConnectionDataTyp.intDT_type;
					In1_B_Connection.DataType = BlockConnectionDataTyp.intDT_type;
					In2_B_Connection.DataType = BlockConnectionDataTyp.intDT_type;
					In3_B_Connection.DataType = BlockConnectionDataTyp.intDT_type;
					In4_B_Connection.DataType = BlockConnectionDataTyp.intDT_type;
					Wert_B_OutConnection.DataType = BlockConnectionDataTyp.intDT_type;
					Default_C_Connection.DataType = BlockConnectionDataTyp.intDT_type;
					In0_C_Connection.DataType = BlockConnectionDataTyp.intDT_type;
					In1_C_Connection.DataType = BlockConnectionDataTyp.intDT_type;
					In2_C_Connection.DataType = BlockConnectionDataTyp.intDT_type;
					In3_C_Connection.DataType = BlockConnectionDataTyp.intDT_type;
					In4_C_Connection.DataType = BlockConnectionDataTyp.intDT_type;
					Wert_C_OutConnection.DataType = BlockConnectionDataTyp.intDT_type;
					
					// Date-time symbol replaces the default list image in the same way.
					SymbolFile = "block_image2/mer_dt_list_3.png";
					break;
			}
		}
		
	} // class
} // namespace
