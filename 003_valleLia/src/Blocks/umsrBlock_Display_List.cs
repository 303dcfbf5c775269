/*
 * Keeps a local copy of one display-list block on a device: eight float variables, an integer
 * background colour, a saved colour value, eight labels of up to 8 bytes each, one digital
 * "visible" input and the wiring of ten inputs. SetDefaults fills the fields and builds the
 * connection lists. InitBlockDetails and GetBlockDetails read and write the same 124-byte layout:
 * 104 bytes of values followed by ten BlockId/ValSel byte pairs. BlockDataDetailsUpdate refreshes
 * only the 104 value bytes and raises change notifications. The property setters, SetInConValue
 * and WriteInValaue send values to the device at address Id * 200 plus the field's memory offset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using valleLia.Blocks;

namespace valleLia.Blocks
{
    public class umsrBlock_Display_List : umsrBlock
    {
        // ------------------------------------------------------------
        // generic main data block code
        // ------------------------------------------------------------

        // Lokale Hilfsvariablen mit dem aktuell bekannt Werten der Variablen im Block - diese werden in
 		// den Properties, welche auch an die UI gebunden sind, entsprechend abgefragt oder gesetzt.
		private float _var1_var = 0; // Value of the variable 'var1'
		/// <summary>
		/// The float fields are the backing store for var1_var to var8_var. The serializers and
		/// BlockDataDetailsUpdate write these fields directly, so loading data from the device
		/// neither calls the setters nor sends values back.
		/// </summary>
		private float _var2_var = 0; // Value of the variable 'var2'
		private float _var3_var = 0; // Value of the variable 'var3'
		private float _var4_var = 0; // Value of the variable 'var4'
		private float _var5_var = 0; // Value of the variable 'var5'
		private float _var6_var = 0; // Value of the variable 'var6'
		private float _var7_var = 0; // Value of the variable 'var7'
		private float _var8_var = 0; // Value of the variable 'var8'
		/// <summary>
		/// Backing store for bg_color_save_var. It is a float even though bg_color is an int, and
		/// it is serialized as 4 float bytes at offset 104.
		/// </summary>
		private float _bg_color_save_var = 0; 
		
		// get display status as text
		override protected string GetInitStatusDescription(byte code)
		{
			// Codes 1, 2 and 0x10 map to display-specific resource texts. Any other code, 0
			// included, falls through to the base class text.
			switch (code)
			{
				case 1: return valleLia.Resources.API_Strings.BF_display__LIST__Status_DISPLAY_NOT_READY;
				case 2: return valleLia.Resources.API_Strings.BF_display__LIST__Status_PLATFORM_NOT_SUPPORTED;
				case 0x10: return valleLia.Resources.API_Strings.BF_display__LIST__Status_FUNCTION_UNAVAILABLE;
			}
			return base.GetInitStatusDescription(code);
		}

		// Inulizilation of the Connection List objects
        private umsrBlockConnection _visible_connection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, BindingConnectionVar = "Visible_Connection", DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__din__VISIBLE_Desc, BindingVar = "DigiStateIn_Bit0", InIndex = 0, IsIn = true, Label = "visible", conection_mem_offset_addr = 172, var_mem_offset_addr = 60, ConID = 0 };
        /// <summary>
        /// The input connection objects hold the wiring metadata. InIndex is the valsel used by
        /// GetInConValue, SetInConValue and WriteInValaue (0 to 9 here). conection_mem_offset_addr
        /// goes from 172 to 190 in steps of 2, one byte pair per input, right after the last label
        /// slot (164 + 8 = 172). var_mem_offset_addr is the offset of the value the input feeds.
        /// </summary>
        public umsrBlockConnection Visible_Connection
        {
            get { return _visible_connection; }
            set { _visible_connection = value; }
        }
		
        /// <summary>
        /// Float inputs use InIndex 1 to 8 with value offsets 68 to 96 in steps of 4. ConID 32 to
        /// 39 is the same number the matching output uses. For example, input var1 has InIndex 1
        /// and ConID 32, and output var1 is read with valsel 32.
        /// </summary>
        private umsrBlockConnection _var1_connection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, ShowDiagramLine = false, BindingConnectionVar = "Var1_Connection", DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__nin__VAR1__Desc, BindingVar = "var1_var", InIndex = 1, IsIn = true, Label = "var1", conection_mem_offset_addr = 174, var_mem_offset_addr = 68, ConID = 32 };
        public umsrBlockConnection Var1_Connection
        {
            get { return _var1_connection; }
            set { _var1_connection = value; }
        }
		
        private umsrBlockConnection _var2_connection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, ShowDiagramLine = false, BindingConnectionVar = "Var2_Connection", DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__nin__VAR2__Desc, BindingVar = "var2_var", InIndex = 2, IsIn = true, Label = "var2", conection_mem_offset_addr = 176, var_mem_offset_addr = 72, ConID = 33 };
        public umsrBlockConnection Var2_Connection
        {
            get { return _var2_connection; }
            set { _var2_connection = value; }
        }
		
        private umsrBlockConnection _var3_connection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, ShowDiagramLine = false, BindingConnectionVar = "Var3_Connection", DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__nin__VAR3__Desc, BindingVar = "var3_var", InIndex = 3, IsIn = true, Label = "var3", conection_mem_offset_addr = 178, var_mem_offset_addr = 76, ConID = 34 };
        public umsrBlockConnection Var3_Connection
        {
            get { return _var3_connection; }
            set { _var3_connection = value; }
        }
		
        private umsrBlockConnection _var4_connection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, ShowDiagramLine = false, BindingConnectionVar = "Var4_Connection", DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__nin__VAR4__Desc, BindingVar = "var4_var", InIndex = 4, IsIn = true, Label = "var4", conection_mem_offset_addr = 180, var_mem_offset_addr = 80, ConID = 35 };
        public umsrBlockConnection Var4_Connection
        {
            get { return _var4_connection; }
            set { _var4_connection = value; }
        }
		
        private umsrBlockConnection _var5_connection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, ShowDiagramLine = false, BindingConnectionVar = "Var5_Connection", DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__nin__VAR5__Desc, BindingVar = "var5_var", InIndex = 5, IsIn = true, Label = "var5", conection_mem_offset_addr = 182, var_mem_offset_addr = 84, ConID = 36 };
        public umsrBlockConnection Var5_Connection
        {
            get { return _var5_connection; }
            set { _var5_connection = value; }
        }
		
        private umsrBlockConnection _var6_connection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, ShowDiagramLine = false, BindingConnectionVar = "Var6_Connection", DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__nin__VAR6__Desc, BindingVar = "var6_var", InIndex = 6, IsIn = true, Label = "var6", conection_mem_offset_addr = 184, var_mem_offset_addr = 88, ConID = 37 };
        public umsrBlockConnection Var6_Connection
        {
            get { return _var6_connection; }
            set { _var6_connection = value; }
        }
		
        private umsrBlockConnection _var7_connection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, ShowDiagramLine = false, BindingConnectionVar = "Var7_Connection", DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__nin__VAR7__Desc, BindingVar = "var7_var", InIndex = 7, IsIn = true, Label = "var7", conection_mem_offset_addr = 186, var_mem_offset_addr = 92, ConID = 38 };
        public umsrBlockConnection Var7_Connection
        {
            get { return _var7_connection; }
            set { _var7_connection = value; }
        }
		
        /// <summary>
        /// The last float input. Its value offset 96 plus 4 bytes ends at 100, where the integer
        /// background colour starts.
        /// </summary>
        private umsrBlockConnection _var8_connection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, ShowDiagramLine = false, BindingConnectionVar = "Var8_Connection", DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__nin__VAR8__Desc, BindingVar = "var8_var", InIndex = 8, IsIn = true, Label = "var8", conection_mem_offset_addr = 188, var_mem_offset_addr = 96, ConID = 39 };
        public umsrBlockConnection Var8_Connection
        {
            get { return _var8_connection; }
            set { _var8_connection = value; }
        }
		
        /// <summary>
        /// The background colour input is the only integer input. It uses InIndex 9, value offset
        /// 100 and ConID 40. Its default "16777215" matches the initial _bg_color_var and the value
        /// SetDefaults writes.
        /// </summary>
        private umsrBlockConnection _bg_color_connection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, ShowDiagramLine = false, BindingConnectionVar = "Bg_Color_Connection", DefaultValue="16777215", Desc = valleLia.Resources.API_Strings.BF_display__LIST__nin__BG_COLOR__Desc, BindingVar = "bg_color_var", InIndex = 9, IsIn = true, Label = "bg color", conection_mem_offset_addr = 190, var_mem_offset_addr = 100, ConID = 40 };
        public umsrBlockConnection Bg_Color_Connection
        {
            get { return _bg_color_connection; }
            set { _bg_color_connection = value; }
        }
		
        /// <summary>
        /// Digital output 0 is read from bit 0 of DigiStateOut by GetConValue. It has no
        /// conection_mem_offset_addr because only inputs store a BlockId/ValSel pair.
        /// </summary>
        private umsrBlockConnection _is_visible_outconnection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, BindingConnectionVar = "Is_Visible_OutConnection", DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__dout__IS_VISIBLE_Desc, BindingVar = "DigiStateOut_Bit0", InIndex = 0, IsIn = false, Label = "is visible", var_mem_offset_addr = 60, ConID = 0 };
        public umsrBlockConnection Is_Visible_OutConnection
        {
            get { return _is_visible_outconnection; }
            set { _is_visible_outconnection = value; }
        }
		
        /// <summary>
        /// The inverted visible output uses ConID and InIndex 16. GetConValue answers valsel 16
        /// from bit 0 of DigiStateOut with the opposite sense, so it is always the complement of
        /// output 0.
        /// </summary>
        private umsrBlockConnection _notis_visible_connection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, ShowDiagramLine = false, IsNot = true, BindingConnectionVar = "NotIs_Visible_OutConnection", CanInSet = true, DefaultValue="0", Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_display__LIST__dout__IS_VISIBLE_Desc, BindingVar = "DigiStateOut_Bit16", InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16 };
        public umsrBlockConnection NotIs_Visible_Connection
        {
            get { return _notis_visible_connection; }
            set { _notis_visible_connection = value; }
        }
		
        /// <summary>
        /// The numeric outputs use valsel 32 to 40. GetConValue and GetOutConnectionDataTyp switch
        /// on the same numbers, so changing a ConID here means changing those switches too.
        /// </summary>
        private umsrBlockConnection _var1_outconnection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, BindingConnectionVar = "Var1_OutConnection", DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__nout__VAR1__Desc, BindingVar = "var1_var", InIndex = 32, IsIn = true, Label = "var1", var_mem_offset_addr = 68, ConID = 32 };
        public umsrBlockConnection Var1_OutConnection
        {
            get { return _var1_outconnection; }
            set { _var1_outconnection = value; }
        }
		
        private umsrBlockConnection _var2_outconnection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, BindingConnectionVar = "Var2_OutConnection", ShowDiagramLine = false, DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__nout__VAR2__Desc, BindingVar = "var2_var", InIndex = 33, IsIn = true, Label = "var2", var_mem_offset_addr = 72, ConID = 33 };
        public umsrBlockConnection Var2_OutConnection
        {
            get { return _var2_outconnection; }
            set { _var2_outconnection = value; }
        }
		
        private umsrBlockConnection _var3_outconnection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, BindingConnectionVar = "Var3_OutConnection", ShowDiagramLine = false, DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__nout__VAR3__Desc, BindingVar = "var3_var", InIndex = 34, IsIn = true, Label = "var3", var_mem_offset_addr = 76, ConID = 34 };
        public umsrBlockConnection Var3_OutConnection
        {
            get { return _var3_outconnection; }
            set { _var3_outconnection = value; }
        }
		
        private umsrBlockConnection _var4_outconnection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, BindingConnectionVar = "Var4_OutConnection", ShowDiagramLine = false, DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__nout__VAR4__Desc, BindingVar = "var4_var", InIndex = 35, IsIn = true, Label = "var4", var_mem_offset_addr = 80, ConID = 35 };
        public umsrBlockConnection Var4_OutConnection
        {
            get { return _var4_outconnection; }
            set { _var4_outconnection = value; }
        }
		
        private umsrBlockConnection _var5_outconnection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, BindingConnectionVar = "Var5_OutConnection", ShowDiagramLine = false, DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__nout__VAR5__Desc, BindingVar = "var5_var", InIndex = 36, IsIn = true, Label = "var5", var_mem_offset_addr = 84, ConID = 36 };
        public umsrBlockConnection Var5_OutConnection
        {
            get { return _var5_outconnection; }
            set { _var5_outconnection = value; }
        }
		
        private umsrBlockConnection _var6_outconnection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, BindingConnectionVar = "Var6_OutConnection", ShowDiagramLine = false, DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__nout__VAR6__Desc, BindingVar = "var6_var", InIndex = 37, IsIn = true, Label = "var6", var_mem_offset_addr = 88, ConID = 37 };
        public umsrBlockConnection Var6_OutConnection
        {
            get { return _var6_outconnection; }
            set { _var6_outconnection = value; }
        }
		
        private umsrBlockConnection _var7_outconnection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, BindingConnectionVar = "Var7_OutConnection", ShowDiagramLine = false, DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__nout__VAR7__Desc, BindingVar = "var7_var", InIndex = 38, IsIn = true, Label = "var7", var_mem_offset_addr = 92, ConID = 38 };
        public umsrBlockConnection Var7_OutConnection
        {
            get { return _var7_outconnection; }
            set { _var7_outconnection = value; }
        }
		
        private umsrBlockConnection _var8_outconnection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, BindingConnectionVar = "Var8_OutConnection", ShowDiagramLine = false, DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__nout__VAR8__Desc, BindingVar = "var8_var", InIndex = 39, IsIn = true, Label = "var8", var_mem_offset_addr = 96, ConID = 39 };
        public umsrBlockConnection Var8_OutConnection
        {
            get { return _var8_outconnection; }
            set { _var8_outconnection = value; }
        }
		
        /// <summary>
        /// The background colour output is valsel 40. GetOutConnectionDataTyp reports it as
        /// int_type, while outputs 32 to 39 are float_type.
        /// </summary>
        private umsrBlockConnection _bg_color_outconnection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, BindingConnectionVar = "Bg_Color_OutConnection", ShowDiagramLine = false, DefaultValue="16777215", Desc = valleLia.Resources.API_Strings.BF_display__LIST__nout__BG_COLOR__Desc, BindingVar = "bg_color_var", InIndex = 40, IsIn = true, Label = "bg color", var_mem_offset_addr = 100, ConID = 40 };
        public umsrBlockConnection Bg_Color_OutConnection
        {
            get { return _bg_color_outconnection; }
            set { _bg_color_outconnection = value; }
        }
		
        /// <summary>
        /// Describes the saved colour value as a read-only internal variable (CanEdit false). Its
        /// BindingVar names the bg_color_save_var property, which is serialized at offset 104.
        /// </summary>
        private umsrInternVarDesc _bg_color_save_internvardesc = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.float_type, BindingConnectionVar = "Bg_Color_Save_InternVarDesc", DefaultValue="0", Desc = "Intern gespeicherter letzter Farbwert zur Erkennung von Änderungen; wird von der Displayfunktion verwaltet.", BindingVar = "bg_color_save_var", CanEdit = false, Label = "bg color save" };
        public umsrInternVarDesc Bg_Color_Save_InternVarDesc
        {
            get { return _bg_color_save_internvardesc; }
            set { _bg_color_save_internvardesc = value; }
        }
		
        /// <summary>
        /// The label settings are editable text variables of type text_type_8. Each BindingVar
        /// names a labelN_var property, whose setter fits the text into an 8-byte device slot.
        /// </summary>
        private umsrInternVarDesc _label1_internvardesc = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.text_type_8, BindingConnectionVar = "Label1_InternVarDesc", DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__setting__LABEL1__Desc, BindingVar = "label1_var", CanEdit = true, Label = "Label1" };
        public umsrInternVarDesc Label1_InternVarDesc
        {
            get { return _label1_internvardesc; }
            set { _label1_internvardesc = value; }
        }
		
        private umsrInternVarDesc _label2_internvardesc = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.text_type_8, BindingConnectionVar = "Label2_InternVarDesc", DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__setting__LABEL2__Desc, BindingVar = "label2_var", CanEdit = true, Label = "Label2" };
        public umsrInternVarDesc Label2_InternVarDesc
        {
            get { return _label2_internvardesc; }
            set { _label2_internvardesc = value; }
        }
		
        private umsrInternVarDesc _label3_internvardesc = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.text_type_8, BindingConnectionVar = "Label3_InternVarDesc", DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__setting__LABEL3__Desc, BindingVar = "label3_var", CanEdit = true, Label = "Label3" };
        public umsrInternVarDesc Label3_InternVarDesc
        {
            get { return _label3_internvardesc; }
            set { _label3_internvardesc = value; }
        }
		
        private umsrInternVarDesc _label4_internvardesc = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.text_type_8, BindingConnectionVar = "Label4_InternVarDesc", DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__setting__LABEL4__Desc, BindingVar = "label4_var", CanEdit = true, Label = "Label4" };
        public umsrInternVarDesc Label4_InternVarDesc
        {
            get { return _label4_internvardesc; }
            set { _label4_internvardesc = value; }
        }
		
        private umsrInternVarDesc _label5_internvardesc = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.text_type_8, BindingConnectionVar = "Label5_InternVarDesc", DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__setting__LABEL5__Desc, BindingVar = "label5_var", CanEdit = true, Label = "Label5" };
        public umsrInternVarDesc Label5_InternVarDesc
        {
            get { return _label5_internvardesc; }
            set { _label5_internvardesc = value; }
        }
		
        private umsrInternVarDesc _label6_internvardesc = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.text_type_8, BindingConnectionVar = "Label6_InternVarDesc", DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__setting__LABEL6__Desc, BindingVar = "label6_var", CanEdit = true, Label = "Label6" };
        public umsrInternVarDesc Label6_InternVarDesc
        {
            get { return _label6_internvardesc; }
            set { _label6_internvardesc = value; }
        }
		
        private umsrInternVarDesc _label7_internvardesc = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.text_type_8, BindingConnectionVar = "Label7_InternVarDesc", DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__setting__LABEL7__Desc, BindingVar = "label7_var", CanEdit = true, Label = "Label7" };
        public umsrInternVarDesc Label7_InternVarDesc
        {
            get { return _label7_internvardesc; }
            set { _label7_internvardesc = value; }
        }
		
        private umsrInternVarDesc _label8_internvardesc = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.text_type_8, BindingConnectionVar = "Label8_InternVarDesc", DefaultValue="0", Desc = valleLia.Resources.API_Strings.BF_display__LIST__setting__LABEL8__Desc, BindingVar = "label8_var", CanEdit = true, Label = "Label8" };
        public umsrInternVarDesc Label8_InternVarDesc
        {
            get { return _label8_internvardesc; }
            set { _label8_internvardesc = value; }
        }

		// Initial values of the variables
		public int var1_var_memaddr = 68; // Memory address 'var1'
		/// <summary>
		/// The float variables sit at 4-byte steps from 68 to 96. The property setters repeat these
		/// offsets as literals in their Id * 200 + offset address, so a change here must be made in
		/// both places.
		/// </summary>
		public int var2_var_memaddr = 72; // Memory address 'var2'
		public int var3_var_memaddr = 76; // Memory address 'var3'
		public int var4_var_memaddr = 80; // Memory address 'var4'
		public int var5_var_memaddr = 84; // Memory address 'var5'
		public int var6_var_memaddr = 88; // Memory address 'var6'
		public int var7_var_memaddr = 92; // Memory address 'var7'
		public int var8_var_memaddr = 96; // Memory address 'var8'
		private int _bg_color_var = 16777215; // Value of the variable 'bg_color'
		public int bg_color_var_memaddr = 100; // Memory address 'bg_color'
		/// <summary>
		/// The saved colour follows the background colour at 104. Offsets 100 and 104 together
		/// cover 8 bytes before the label area starts at 108.
		/// </summary>
		public int bg_color_save_var_memaddr = 104; // Memory address 'bg_color_save'
		private string _label1_var = "Label1"; // Value of the variable 'label1'
		/// <summary>
		/// Each label takes an 8-byte slot, so the offsets run 108, 116, …, 164. For example,
		/// label3 starts at 108 + 2 * 8 = 124.
		/// </summary>
		public int label1_var_memaddr = 108; // Memory address 'label1'
		private string _label2_var = "Label2"; // Value of the variable 'label2'
		public int label2_var_memaddr = 116; // Memory address 'label2'
		private string _label3_var = "Label3"; // Value of the variable 'label3'
		public int label3_var_memaddr = 124; // Memory address 'label3'
		private string _label4_var = "Label4"; // Value of the variable 'label4'
		public int label4_var_memaddr = 132; // Memory address 'label4'
		private string _label5_var = "Label5"; // Value of the variable 'label5'
		public int label5_var_memaddr = 140; // Memory address 'label5'
		private string _label6_var = "Label6"; // Value of the variable 'label6'
		public int label6_var_memaddr = 148; // Memory address 'label6'
		private string _label7_var = "Label7"; // Value of the variable 'label7'
		public int label7_var_memaddr = 156; // Memory address 'label7'
		private string _label8_var = "Label8"; // Value of the variable 'label8'
		public int label8_var_memaddr = 164; // Memory address 'label8'
		

		// Constructor
		public umsrBlock_Display_List(valleLia.umsrSystem.umsrDevice dev) : base(dev)
		{
			// Builds a block with defaults only. Id is not set here and keeps whatever the base
			// class gives it.
			SetDefaults();
		}
		
		// Constructor for creating the block from an extended block code
		public umsrBlock_Display_List(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
		{
			// Id must be set before SetDefaults, because any setter that sends to the device
			// computes its address as Id * 200 + offset.
			Id = id;
			SetDefaults();
			// SetDefaults has already run InitByExtCode once with the previous ExtCode. After the
			// new code is stored, InitByExtCode is called again so the new code takes effect.
			MetaInfo.ExtCode = ExtCode;
			InitByExtCode();
		}
		
		// Constructor for creating the block from an byte array and offset position
		public umsrBlock_Display_List(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			Id = id;
			SetDefaults();
			// SetDefaults must run before BlockInit, because it calls InitConnektionLists, which
			// resets every input to BlockId 0xff and ValSel 0. Run in the other order, those
			// resets would overwrite the wiring read from ba.
			BlockInit(id, ba);
			InitByExtCode();
		}
		
		// Set all variables and blocks value to default value
		public override void SetDefaults()
		{
			// Describes the block to the framework: codes, names, symbol image, metadata defaults
			// and control flags. Only then are the variable values reset and the connection lists
			// rebuilt.
			DataLength = 112; // Size of Block-Dataelement
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY; // Internal code of block
			BlockName = valleLia.Resources.API_Strings.BFGroup__display__Name; // Name of block Group
			BlockLabel = "disp"; // Short Name of block Group
			BlockDesc = valleLia.Resources.API_Strings.BFGroup__display__Desc; // Description of block Group
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_LIST; // Internal code of block function
			Name = valleLia.Resources.API_Strings.BF_display__LIST__Name; // Name of this block function
			Desc = valleLia.Resources.API_Strings.BF_display__LIST__Desc; // Description of this block function
			Label = "list"; // Short Name of block
			SymbolFile = "block_image2/display_tabelle.png"; // name of symbol file in image folder
			SymbolFileOrg = "block_image2/display_tabelle.png"; // name of orginal symbol file in image folder
			ValueVataTyp = 0x2ff; // data types of block value
			MetaInfo.Format = 0; // Format of block save/restore data
			MetaInfo.Name = valleLia.Resources.API_Strings.BF_display__LIST__DefaultName; // Device Name
			MetaInfo.PosX = 0; // UI X Position
			MetaInfo.PosY = 0; // UI Y position
			MetaInfo.ImgAlt = 0; // UI internal data
			MetaInfo.SizeY = 100; // UI internal data
			MetaInfo.Unit = ""; // UI default Unit
			MetaInfo.Setting = 0xffff; // UI Setting contol
			Param = 0; // Block internal control flags
			// ParamBitField may be null on the first call, so notifications for its properties are
			// raised only once it exists.
			if (ParamBitField != null)
				ParamBitField.AllPropertychanged();
			// Init ConnectionInSources to standard/startup values
			DigiStateIn = 0; // Digital IN 'visible' = 0
			
			// Init Block init/start values to standard/startup values
			DigiStateIn = 0; // Digital IN 'visible' = 0
			// These assignments go through the property setters. A value that differs from the
			// current field is therefore also sent to the device when Device and its commands are
			// present. On a new instance the field initializers already hold these values (0,
			// 16777215, "LabelN"), so nothing is sent or notified. A later call after edits does
			// send.
			var1_var = 0.0f; // Value of the variable 'var1'
			var2_var = 0.0f; // Value of the variable 'var2'
			var3_var = 0.0f; // Value of the variable 'var3'
			var4_var = 0.0f; // Value of the variable 'var4'
			var5_var = 0.0f; // Value of the variable 'var5'
			var6_var = 0.0f; // Value of the variable 'var6'
			var7_var = 0.0f; // Value of the variable 'var7'
			var8_var = 0.0f; // Value of the variable 'var8'
			// Goes through the int setter. It is sent to the device only if the colour was changed
			// before.
			bg_color_var = 16777215; // Value of the variable 'bg_color'
			bg_color_save_var = 0.0f; 
			// Label setters with a device attached send the text plus a NUL terminator. For
			// example, "Label1" is 6 bytes and is sent as 7 bytes.
			label1_var = "Label1"; // Value of the variable 'label1'
			label2_var = "Label2"; // Value of the variable 'label2'
			label3_var = "Label3"; // Value of the variable 'label3'
			label4_var = "Label4"; // Value of the variable 'label4'
			label5_var = "Label5"; // Value of the variable 'label5'
			label6_var = "Label6"; // Value of the variable 'label6'
			label7_var = "Label7"; // Value of the variable 'label7'
			label8_var = "Label8"; // Value of the variable 'label8'
			// Rebuilds the connection arrays and resets every input's BlockId and ValSel. Any
			// wiring read earlier is lost, which is why the byte-array constructor reads after
			// SetDefaults.
			InitConnektionLists();
			
			// Applies MetaInfo.ExtCode after the defaults are in place. The ExtCode constructor
			// calls InitByExtCode a second time after storing its code.
			InitByExtCode();
		}
		
		// Read byte array data to block with from offset pos data
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{
			// Reads the full stored layout from ba starting at pos and writes the backing fields
			// directly, with no notifications and no device writes. The order is 8 floats (32
			// bytes), the colour int (4), the saved float (4) and 8 labels (64): 104 bytes. Then
			// come 10 BlockId/ValSel pairs (20 bytes), so pos ends 124 bytes further on.
			// GetBlockDetails writes the same order, and the two must stay in sync.
			_var1_var = BitConverter.ToSingle(ba, pos); pos += 4;
			_var2_var = BitConverter.ToSingle(ba, pos); pos += 4;
			_var3_var = BitConverter.ToSingle(ba, pos); pos += 4;
			_var4_var = BitConverter.ToSingle(ba, pos); pos += 4;
			_var5_var = BitConverter.ToSingle(ba, pos); pos += 4;
			_var6_var = BitConverter.ToSingle(ba, pos); pos += 4;
			_var7_var = BitConverter.ToSingle(ba, pos); pos += 4;
			_var8_var = BitConverter.ToSingle(ba, pos); pos += 4;
			// The colour is an Int32 read with BitConverter, so it uses the machine's byte order,
			// the same as GetBytes in GetBlockDetails.
			_bg_color_var = BitConverter.ToInt32(ba, pos); pos += 4;
			_bg_color_save_var = BitConverter.ToSingle(ba, pos); pos += 4;
			// Each label takes all 8 bytes as they are, including any trailing NUL padding.
			// BlockDataDetailsUpdate is the method that cuts labels at the first NUL.
			_label1_var = System.Text.Encoding.UTF8.GetString(ba, pos, 8); pos += 8;
			_label2_var = System.Text.Encoding.UTF8.GetString(ba, pos, 8); pos += 8;
			_label3_var = System.Text.Encoding.UTF8.GetString(ba, pos, 8); pos += 8;
			_label4_var = System.Text.Encoding.UTF8.GetString(ba, pos, 8); pos += 8;
			_label5_var = System.Text.Encoding.UTF8.GetString(ba, pos, 8); pos += 8;
			_label6_var = System.Text.Encoding.UTF8.GetString(ba, pos, 8); pos += 8;
			_label7_var = System.Text.Encoding.UTF8.GetString(ba, pos, 8); pos += 8;
			_label8_var = System.Text.Encoding.UTF8.GetString(ba, pos, 8); pos += 8;
			
			// The pairs follow the order of InIndex 0 to 9: visible, var1 to var8, then bg colour.
			// Each pair is one byte of source BlockId and one of ValSel.
			Visible_Connection.BlockId = ba[pos]; pos += 1;
			Visible_Connection.ValSel = ba[pos]; pos += 1;
			Var1_Connection.BlockId = ba[pos]; pos += 1;
			Var1_Connection.ValSel = ba[pos]; pos += 1;
			Var2_Connection.BlockId = ba[pos]; pos += 1;
			Var2_Connection.ValSel = ba[pos]; pos += 1;
			Var3_Connection.BlockId = ba[pos]; pos += 1;
			Var3_Connection.ValSel = ba[pos]; pos += 1;
			Var4_Connection.BlockId = ba[pos]; pos += 1;
			Var4_Connection.ValSel = ba[pos]; pos += 1;
			Var5_Connection.BlockId = ba[pos]; pos += 1;
			Var5_Connection.ValSel = ba[pos]; pos += 1;
			Var6_Connection.BlockId = ba[pos]; pos += 1;
			Var6_Connection.ValSel = ba[pos]; pos += 1;
			Var7_Connection.BlockId = ba[pos]; pos += 1;
			Var7_Connection.ValSel = ba[pos]; pos += 1;
			Var8_Connection.BlockId = ba[pos]; pos += 1;
			Var8_Connection.ValSel = ba[pos]; pos += 1;
			Bg_Color_Connection.BlockId = ba[pos]; pos += 1;
			Bg_Color_Connection.ValSel = ba[pos]; pos += 1;
			
		}
		
		// Write block with from offset pos data to byte array
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			// Refreshes only the 104 value bytes from ba and leaves the connection pairs alone, so
			// pos moves 104 bytes, not 124. Each field is compared with the value read and, only
			// when they differ, stored and announced through OnPropertyChanged. The backing field
			// is written, not the property, so nothing is sent back to the device.
			Int32 i32tempvar = 0;
			float ftempvar = 0.0f;
			string stempvar = "";
			int tempindex = -1;
			// Each float is compared with !=. A NaN in the buffer never equals the stored value,
			// so it is reported as a change on every update.
			ftempvar = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_var1_var != ftempvar)
			{
				_var1_var = ftempvar;
				OnPropertyChanged(new PropertyChangedEventArgs("var1_var"));
			}
			ftempvar = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_var2_var != ftempvar)
			{
				_var2_var = ftempvar;
				OnPropertyChanged(new PropertyChangedEventArgs("var2_var"));
			}
			ftempvar = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_var3_var != ftempvar)
			{
				_var3_var = ftempvar;
				OnPropertyChanged(new PropertyChangedEventArgs("var3_var"));
			}
			ftempvar = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_var4_var != ftempvar)
			{
				_var4_var = ftempvar;
				OnPropertyChanged(new PropertyChangedEventArgs("var4_var"));
			}
			ftempvar = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_var5_var != ftempvar)
			{
				_var5_var = ftempvar;
				OnPropertyChanged(new PropertyChangedEventArgs("var5_var"));
			}
			ftempvar = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_var6_var != ftempvar)
			{
				_var6_var = ftempvar;
				OnPropertyChanged(new PropertyChangedEventArgs("var6_var"));
			}
			ftempvar = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_var7_var != ftempvar)
			{
				_var7_var = ftempvar;
				OnPropertyChanged(new PropertyChangedEventArgs("var7_var"));
			}
			ftempvar = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_var8_var != ftempvar)
			{
				_var8_var = ftempvar;
				OnPropertyChanged(new PropertyChangedEventArgs("var8_var"));
			}
			// The colour is read as an Int32 into i32tempvar and compared as an integer.
			i32tempvar = BitConverter.ToInt32(ba, pos); pos += 4;
			if (_bg_color_var != i32tempvar)
			{
				_bg_color_var = i32tempvar;
				OnPropertyChanged(new PropertyChangedEventArgs("bg_color_var"));
			}
			// The saved colour is read as a float, matching how GetBlockDetails writes
			// bg_color_save_var.
			ftempvar = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_bg_color_save_var != ftempvar)
			{
				_bg_color_save_var = ftempvar;
				OnPropertyChanged(new PropertyChangedEventArgs("bg_color_save_var"));
			}
			// The 8-byte slot is decoded as UTF-8 and cut at the first NUL. For example, bytes
			// "Temp" followed by four NULs give "Temp". A slot with no NUL keeps all 8 bytes of
			// text.
			stempvar = System.Text.Encoding.UTF8.GetString(ba, pos, 8); pos += 8;
			tempindex = stempvar.IndexOf('\0');
			if (tempindex >= 0)
			    stempvar = stempvar.Substring(0, tempindex);
			// The comparison uses the trimmed text, so padding differences alone never trigger a
			// notification.
			if (_label1_var != stempvar)
			{
				// After the cut at the first NUL the text has no NUL left, so this Replace leaves
				// it as it is.
				_label1_var = stempvar.Replace("\0", "");
				OnPropertyChanged(new PropertyChangedEventArgs("label1_var"));
			}
			stempvar = System.Text.Encoding.UTF8.GetString(ba, pos, 8); pos += 8;
			tempindex = stempvar.IndexOf('\0');
			if (tempindex >= 0)
			    stempvar = stempvar.Substring(0, tempindex);
			if (_label2_var != stempvar)
			{
				_label2_var = stempvar.Replace("\0", "");
				OnPropertyChanged(new PropertyChangedEventArgs("label2_var"));
			}
			stempvar = System.Text.Encoding.UTF8.GetString(ba, pos, 8); pos += 8;
			tempindex = stempvar.IndexOf('\0');
			if (tempindex >= 0)
			    stempvar = stempvar.Substring(0, tempindex);
			if (_label3_var != stempvar)
			{
				_label3_var = stempvar.Replace("\0", "");
				OnPropertyChanged(new PropertyChangedEventArgs("label3_var"));
			}
			stempvar = System.Text.Encoding.UTF8.GetString(ba, pos, 8); pos += 8;
			tempindex = stempvar.IndexOf('\0');
			if (tempindex >= 0)
			    stempvar = stempvar.Substring(0, tempindex);
			if (_label4_var != stempvar)
			{
				_label4_var = stempvar.Replace("\0", "");
				OnPropertyChanged(new PropertyChangedEventArgs("label4_var"));
			}
			stempvar = System.Text.Encoding.UTF8.GetString(ba, pos, 8); pos += 8;
			tempindex = stempvar.IndexOf('\0');
			if (tempindex >= 0)
			    stempvar = stempvar.Substring(0, tempindex);
			if (_label5_var != stempvar)
			{
				_label5_var = stempvar.Replace("\0", "");
				OnPropertyChanged(new PropertyChangedEventArgs("label5_var"));
			}
			stempvar = System.Text.Encoding.UTF8.GetString(ba, pos, 8); pos += 8;
			tempindex = stempvar.IndexOf('\0');
			if (tempindex >= 0)
			    stempvar = stempvar.Substring(0, tempindex);
			if (_label6_var != stempvar)
			{
				_label6_var = stempvar.Replace("\0", "");
				OnPropertyChanged(new PropertyChangedEventArgs("label6_var"));
			}
			stempvar = System.Text.Encoding.UTF8.GetString(ba, pos, 8); pos += 8;
			tempindex = stempvar.IndexOf('\0');
			if (tempindex >= 0)
			    stempvar = stempvar.Substring(0, tempindex);
			if (_label7_var != stempvar)
			{
				_label7_var = stempvar.Replace("\0", "");
				OnPropertyChanged(new PropertyChangedEventArgs("label7_var"));
			}
			stempvar = System.Text.Encoding.UTF8.GetString(ba, pos, 8); pos += 8;
			tempindex = stempvar.IndexOf('\0');
			if (tempindex >= 0)
			    stempvar = stempvar.Substring(0, tempindex);
			if (_label8_var != stempvar)
			{
				_label8_var = stempvar.Replace("\0", "");
				OnPropertyChanged(new PropertyChangedEventArgs("label8_var"));
			}
			
		}
		
		// Write block-Data to byte array
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
			// Serializes in the same order InitBlockDetails reads: 104 value bytes and then 20
			// connection bytes, 124 in total from the starting pos. The values come from the
			// public properties; getters only return fields, so nothing is sent to the device.
			byte[] btempv1;
			// Each BitConverter.GetBytes call on a float or int gives 4 bytes, which matches the
			// fixed pos += 4.
			btempv1 = BitConverter.GetBytes(var1_var);
			Buffer.BlockCopy(btempv1, 0, ba, pos, btempv1.Length);  pos += 4;
			btempv1 = BitConverter.GetBytes(var2_var);
			Buffer.BlockCopy(btempv1, 0, ba, pos, btempv1.Length);  pos += 4;
			btempv1 = BitConverter.GetBytes(var3_var);
			Buffer.BlockCopy(btempv1, 0, ba, pos, btempv1.Length);  pos += 4;
			btempv1 = BitConverter.GetBytes(var4_var);
			Buffer.BlockCopy(btempv1, 0, ba, pos, btempv1.Length);  pos += 4;
			btempv1 = BitConverter.GetBytes(var5_var);
			Buffer.BlockCopy(btempv1, 0, ba, pos, btempv1.Length);  pos += 4;
			btempv1 = BitConverter.GetBytes(var6_var);
			Buffer.BlockCopy(btempv1, 0, ba, pos, btempv1.Length);  pos += 4;
			btempv1 = BitConverter.GetBytes(var7_var);
			Buffer.BlockCopy(btempv1, 0, ba, pos, btempv1.Length);  pos += 4;
			btempv1 = BitConverter.GetBytes(var8_var);
			Buffer.BlockCopy(btempv1, 0, ba, pos, btempv1.Length);  pos += 4;
			// bg_color_var is an int, so its 4 bytes use the Int32 layout that InitBlockDetails
			// reads back with ToInt32.
			btempv1 = BitConverter.GetBytes(bg_color_var);
			Buffer.BlockCopy(btempv1, 0, ba, pos, btempv1.Length);  pos += 4;
			btempv1 = BitConverter.GetBytes(bg_color_save_var);
			Buffer.BlockCopy(btempv1, 0, ba, pos, btempv1.Length);  pos += 4;
			// A label's UTF-8 bytes are copied up to a limit of 8. Slot bytes past a shorter label
			// are not written and keep whatever ba already held there. For example, "Temp" writes
			// 4 bytes and leaves the other 4 unchanged.
			btempv1 = Encoding.UTF8.GetBytes(label1_var);
            { int len = btempv1.Length; if (len > 8) len = 8;
            Buffer.BlockCopy(btempv1, 0, ba, pos, len); }
				// pos always moves a full 8 bytes, whatever the label length, so the later fields
				// keep their fixed positions.
				pos += 8;
			btempv1 = Encoding.UTF8.GetBytes(label2_var);
            { int len = btempv1.Length; if (len > 8) len = 8;
            Buffer.BlockCopy(btempv1, 0, ba, pos, len); }
				pos += 8;
			btempv1 = Encoding.UTF8.GetBytes(label3_var);
            { int len = btempv1.Length; if (len > 8) len = 8;
            Buffer.BlockCopy(btempv1, 0, ba, pos, len); }
				pos += 8;
			btempv1 = Encoding.UTF8.GetBytes(label4_var);
            { int len = btempv1.Length; if (len > 8) len = 8;
            Buffer.BlockCopy(btempv1, 0, ba, pos, len); }
				pos += 8;
			btempv1 = Encoding.UTF8.GetBytes(label5_var);
            { int len = btempv1.Length; if (len > 8) len = 8;
            Buffer.BlockCopy(btempv1, 0, ba, pos, len); }
				pos += 8;
			btempv1 = Encoding.UTF8.GetBytes(label6_var);
            { int len = btempv1.Length; if (len > 8) len = 8;
            Buffer.BlockCopy(btempv1, 0, ba, pos, len); }
				pos += 8;
			btempv1 = Encoding.UTF8.GetBytes(label7_var);
            { int len = btempv1.Length; if (len > 8) len = 8;
            Buffer.BlockCopy(btempv1, 0, ba, pos, len); }
				pos += 8;
			btempv1 = Encoding.UTF8.GetBytes(label8_var);
            { int len = btempv1.Length; if (len > 8) len = 8;
            Buffer.BlockCopy(btempv1, 0, ba, pos, len); }
				pos += 8;
			// The wiring pairs are written in the same input order InitBlockDetails uses to read
			// them back.
			ba[pos] = Visible_Connection.BlockId; pos += 1;
			ba[pos] = Visible_Connection.ValSel; pos += 1;
			ba[pos] = Var1_Connection.BlockId; pos += 1;
			ba[pos] = Var1_Connection.ValSel; pos += 1;
			ba[pos] = Var2_Connection.BlockId; pos += 1;
			ba[pos] = Var2_Connection.ValSel; pos += 1;
			ba[pos] = Var3_Connection.BlockId; pos += 1;
			ba[pos] = Var3_Connection.ValSel; pos += 1;
			ba[pos] = Var4_Connection.BlockId; pos += 1;
			ba[pos] = Var4_Connection.ValSel; pos += 1;
			ba[pos] = Var5_Connection.BlockId; pos += 1;
			ba[pos] = Var5_Connection.ValSel; pos += 1;
			ba[pos] = Var6_Connection.BlockId; pos += 1;
			ba[pos] = Var6_Connection.ValSel; pos += 1;
			ba[pos] = Var7_Connection.BlockId; pos += 1;
			ba[pos] = Var7_Connection.ValSel; pos += 1;
			ba[pos] = Var8_Connection.BlockId; pos += 1;
			ba[pos] = Var8_Connection.ValSel; pos += 1;
			ba[pos] = Bg_Color_Connection.BlockId; pos += 1;
			ba[pos] = Bg_Color_Connection.ValSel; pos += 1;
		}
		
		#region digital InConnection property definition

		// Definition of properties
		public bool digin_Visible
		{
			// Reads bit 0 of DigiStateIn. The setter changes only that bit and raises a
			// notification only when the bit actually flips. It does not send anything;
			// WriteInValaue with valsel 0 is what sends DigiStateIn.
			get { return (DigiStateIn & 0x0001) != 0; }
			// Setting ORs in 0x0001 and clearing ANDs with 0xfffe, so the other low 15 bits of
			// DigiStateIn stay as they were.
			set { var i = ((DigiStateIn & 0x0001) != 0); if (value != i) { if (value) DigiStateIn |= 0x0001; else DigiStateIn &= 0xfffe; OnPropertyChanged("digin_Visible"); };  }
		}

		#endregion
		#region digital OutConnection property definition

		public bool digout_Is_Visible
		{
			// Read-only, because DigiStateOut is the block's output state. GetConValue valsel 0
			// and 16 read the same bit.
			get { return (DigiStateOut & 0x0001) != 0; }
		}

		#endregion
		#region numeric OutConnection property definition

		/// <summary>
		/// Each float setter does nothing when the value is unchanged. Otherwise it sends 4 bytes
		/// to the device (when Device and its commands exist) before storing the value and
		/// notifying. Without a device the value changes only locally.
		/// </summary>
		public float var1_var
		{
			get
			{
				return _var1_var;
			}
			set
			{
				if (_var1_var != value)
                {
					if (Device != null && Device.commands != null)
                    {
                        // The address is Id * 200 + 68. For example, a block with Id 2 writes var1
                        // at 468. The literal 68 must match var1_var_memaddr and Var1_Connection's
                        // var_mem_offset_addr.
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value));
                    }
					_var1_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("var1_var"));
				}
			}
		}

		public float var2_var
		{
			get
			{
				return _var2_var;
			}
			set
			{
				if (_var2_var != value)
                {
					if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value));
                    }
					_var2_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("var2_var"));
				}
			}
		}

		public float var3_var
		{
			get
			{
				return _var3_var;
			}
			set
			{
				if (_var3_var != value)
                {
					if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), 4, BitConverter.GetBytes(value));
                    }
					_var3_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("var3_var"));
				}
			}
		}

		public float var4_var
		{
			get
			{
				return _var4_var;
			}
			set
			{
				if (_var4_var != value)
                {
					if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 80), 4, BitConverter.GetBytes(value));
                    }
					_var4_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("var4_var"));
				}
			}
		}

		public float var5_var
		{
			get
			{
				return _var5_var;
			}
			set
			{
				if (_var5_var != value)
                {
					if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 84), 4, BitConverter.GetBytes(value));
                    }
					_var5_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("var5_var"));
				}
			}
		}

		public float var6_var
		{
			get
			{
				return _var6_var;
			}
			set
			{
				if (_var6_var != value)
                {
					if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 88), 4, BitConverter.GetBytes(value));
                    }
					_var6_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("var6_var"));
				}
			}
		}

		public float var7_var
		{
			get
			{
				return _var7_var;
			}
			set
			{
				if (_var7_var != value)
                {
					if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 92), 4, BitConverter.GetBytes(value));
                    }
					_var7_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("var7_var"));
				}
			}
		}

		public float var8_var
		{
			get
			{
				return _var8_var;
			}
			set
			{
				if (_var8_var != value)
                {
					if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 96), 4, BitConverter.GetBytes(value));
                    }
					_var8_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("var8_var"));
				}
			}
		}

		/// <summary>
		/// Same pattern as the float setters, but it sends the 4 bytes of an Int32 to offset 100.
		/// </summary>
		public int bg_color_var
		{
			get
			{
				return _bg_color_var;
			}
			set
			{
				if (_bg_color_var != value)
                {
					if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 100), 4, BitConverter.GetBytes(value));
                    }
					_bg_color_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("bg_color_var"));
				}
			}
		}

		/// <summary>
		/// Sends the saved colour as a float to offset 104. bg_color_save_var can be set here like
		/// any variable, even though its descriptor marks it as not editable.
		/// </summary>
		public float bg_color_save_var
		{
			get
			{
				return _bg_color_save_var;
			}
			set
			{
				if (_bg_color_save_var != value)
                {
					if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 104), 4, BitConverter.GetBytes(value));
                    }
					_bg_color_save_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("bg_color_save_var"));
				}
			}
		}

		#endregion
		#region internVariable property definition

		/// <summary>
		/// The label setter prepares the text for an 8-byte device slot only when a device is
		/// attached. In that case the stored value is the fitted text, possibly shortened. Without
		/// a device the value is stored exactly as given.
		/// </summary>
		public string label1_var
		{
			get
			{
				return _label1_var;
			}
			set
			{
				if (_label1_var != value)
                {
					if (Device != null && Device.commands != null)
                    {
						// Embedded NULs are removed first, so the only NUL sent is the terminator
						// added below.
						value = value.Replace("\0", "");
						// msglen is first used as the 8-byte slot limit and is then replaced by
						// the byte count actually sent.
						int msglen = 8;
						// When the label is shorter than the 8-byte slot, one NUL terminator is
						// appended and the length sent becomes the UTF-8 byte count plus one. For
						// example, "Temp" is sent as "Temp\0" with length 5. A longer label is cut
						// to at most 7 bytes plus NUL.
						if (msglen > System.Text.Encoding.UTF8.GetByteCount(value))
						{
							value += "\0";
							msglen = System.Text.Encoding.UTF8.GetByteCount(value);
						}
                        else
                        {
                            while (System.Text.Encoding.UTF8.GetByteCount(value) > 7) value = value.Substring(0, value.Length - 1);
                            // The trimming loop removes one character at a time until the text is
                            // at most 7 bytes, so multi-byte characters are removed whole. For
                            // example, "Temperature" (11 bytes) becomes "Tempera" (7) plus NUL,
                            // and 8 bytes are sent. A text of exactly 8 bytes also lands here and
                            // is cut to 7.
                            value += "\0";
                            msglen = System.Text.Encoding.UTF8.GetByteCount(value);
                        }
                        // Only msglen bytes are sent, so the device slot bytes beyond the
                        // terminator are not overwritten by this call.
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 108), (uint)(msglen), System.Text.Encoding.UTF8.GetBytes(value));
						// The terminator is removed again so the stored and displayed label never
						// ends in NUL. BlockDataDetailsUpdate later compares against this NUL-free
						// text.
						value = value.Replace("\0", "");
                    }
					_label1_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("label1_var"));
				}
			}
		}

		/// <summary>
		/// Same fitting as label1_var, but written at offset 116. An empty label becomes "\0" and
		/// is sent with length 1.
		/// </summary>
		public string label2_var
		{
			get
			{
				return _label2_var;
			}
			set
			{
				if (_label2_var != value)
                {
					if (Device != null && Device.commands != null)
                    {
						value = value.Replace("\0", "");
						int msglen = 8;
						if (msglen > System.Text.Encoding.UTF8.GetByteCount(value))
						{
							value += "\0";
							msglen = System.Text.Encoding.UTF8.GetByteCount(value);
						}
                        else
                        {
                            while (System.Text.Encoding.UTF8.GetByteCount(value) > 7) value = value.Substring(0, value.Length - 1);
                            value += "\0";
                            msglen = System.Text.Encoding.UTF8.GetByteCount(value);
                        }
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 116), (uint)(msglen), System.Text.Encoding.UTF8.GetBytes(value));
						value = value.Replace("\0", "");
                    }
					_label2_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("label2_var"));
				}
			}
		}

		public string label3_var
		{
			get
			{
				return _label3_var;
			}
			set
			{
				if (_label3_var != value)
                {
					if (Device != null && Device.commands != null)
                    {
						value = value.Replace("\0", "");
						int msglen = 8;
						if (msglen > System.Text.Encoding.UTF8.GetByteCount(value))
						{
							value += "\0";
							msglen = System.Text.Encoding.UTF8.GetByteCount(value);
						}
                        else
                        {
                            while (System.Text.Encoding.UTF8.GetByteCount(value) > 7) value = value.Substring(0, value.Length - 1);
                            value += "\0";
                            msglen = System.Text.Encoding.UTF8.GetByteCount(value);
                        }
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 124), (uint)(msglen), System.Text.Encoding.UTF8.GetBytes(value));
						value = value.Replace("\0", "");
                    }
					_label3_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("label3_var"));
				}
			}
		}

		public string label4_var
		{
			get
			{
				return _label4_var;
			}
			set
			{
				if (_label4_var != value)
                {
					if (Device != null && Device.commands != null)
                    {
						value = value.Replace("\0", "");
						int msglen = 8;
						if (msglen > System.Text.Encoding.UTF8.GetByteCount(value))
						{
							value += "\0";
							msglen = System.Text.Encoding.UTF8.GetByteCount(value);
						}
                        else
                        {
                            while (System.Text.Encoding.UTF8.GetByteCount(value) > 7) value = value.Substring(0, value.Length - 1);
                            value += "\0";
                            msglen = System.Text.Encoding.UTF8.GetByteCount(value);
                        }
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 132), (uint)(msglen), System.Text.Encoding.UTF8.GetBytes(value));
						value = value.Replace("\0", "");
                    }
					_label4_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("label4_var"));
				}
			}
		}

		public string label5_var
		{
			get
			{
				return _label5_var;
			}
			set
			{
				if (_label5_var != value)
                {
					if (Device != null && Device.commands != null)
                    {
						value = value.Replace("\0", "");
						int msglen = 8;
						if (msglen > System.Text.Encoding.UTF8.GetByteCount(value))
						{
							value += "\0";
							msglen = System.Text.Encoding.UTF8.GetByteCount(value);
						}
                        else
                        {
                            while (System.Text.Encoding.UTF8.GetByteCount(value) > 7) value = value.Substring(0, value.Length - 1);
                            value += "\0";
                            msglen = System.Text.Encoding.UTF8.GetByteCount(value);
                        }
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 140), (uint)(msglen), System.Text.Encoding.UTF8.GetBytes(value));
						value = value.Replace("\0", "");
                    }
					_label5_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("label5_var"));
				}
			}
		}

		public string label6_var
		{
			get
			{
				return _label6_var;
			}
			set
			{
				if (_label6_var != value)
                {
					if (Device != null && Device.commands != null)
                    {
						value = value.Replace("\0", "");
						int msglen = 8;
						if (msglen > System.Text.Encoding.UTF8.GetByteCount(value))
						{
							value += "\0";
							msglen = System.Text.Encoding.UTF8.GetByteCount(value);
						}
                        else
                        {
                            while (System.Text.Encoding.UTF8.GetByteCount(value) > 7) value = value.Substring(0, value.Length - 1);
                            value += "\0";
                            msglen = System.Text.Encoding.UTF8.GetByteCount(value);
                        }
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 148), (uint)(msglen), System.Text.Encoding.UTF8.GetBytes(value));
						value = value.Replace("\0", "");
                    }
					_label6_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("label6_var"));
				}
			}
		}

		public string label7_var
		{
			get
			{
				return _label7_var;
			}
			set
			{
				if (_label7_var != value)
                {
					if (Device != null && Device.commands != null)
                    {
						value = value.Replace("\0", "");
						int msglen = 8;
						if (msglen > System.Text.Encoding.UTF8.GetByteCount(value))
						{
							value += "\0";
							msglen = System.Text.Encoding.UTF8.GetByteCount(value);
						}
                        else
                        {
                            while (System.Text.Encoding.UTF8.GetByteCount(value) > 7) value = value.Substring(0, value.Length - 1);
                            value += "\0";
                            msglen = System.Text.Encoding.UTF8.GetByteCount(value);
                        }
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 156), (uint)(msglen), System.Text.Encoding.UTF8.GetBytes(value));
						value = value.Replace("\0", "");
                    }
					_label7_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("label7_var"));
				}
			}
		}

		public string label8_var
		{
			get
			{
				return _label8_var;
			}
			set
			{
				if (_label8_var != value)
                {
					if (Device != null && Device.commands != null)
                    {
						value = value.Replace("\0", "");
						int msglen = 8;
						if (msglen > System.Text.Encoding.UTF8.GetByteCount(value))
						{
							value += "\0";
							msglen = System.Text.Encoding.UTF8.GetByteCount(value);
						}
                        else
                        {
                            while (System.Text.Encoding.UTF8.GetByteCount(value) > 7) value = value.Substring(0, value.Length - 1);
                            value += "\0";
                            msglen = System.Text.Encoding.UTF8.GetByteCount(value);
                        }
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 164), (uint)(msglen), System.Text.Encoding.UTF8.GetBytes(value));
						value = value.Replace("\0", "");
                    }
					_label8_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("label8_var"));
				}
			}
		}

		#endregion
		
		// Init connection list within the block
		public void InitConnektionLists()
        {
            // Puts the connections into the arrays the framework uses. The order is fixed: 10
            // inputs, 11 outputs and 9 internal variables. Every input is reset to BlockId 0xff
            // and ValSel 0 on the way.
            List<umsrBlockConnection> _inconlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> _outconlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> _internVarList = new List<umsrInternVarDesc>();
			// These resets overwrite any wiring already loaded. This method must therefore run
			// before InitBlockDetails fills the pairs, as the byte-array constructor ensures
			// through SetDefaults.
			Visible_Connection.BlockId = 0xff;
			Visible_Connection.ValSel = 0;
			_inconlist.Add(Visible_Connection);
			Var1_Connection.BlockId = 0xff;
			Var1_Connection.ValSel = 0;
			_inconlist.Add(Var1_Connection);
			Var2_Connection.BlockId = 0xff;
			Var2_Connection.ValSel = 0;
			_inconlist.Add(Var2_Connection);
			Var3_Connection.BlockId = 0xff;
			Var3_Connection.ValSel = 0;
			_inconlist.Add(Var3_Connection);
			Var4_Connection.BlockId = 0xff;
			Var4_Connection.ValSel = 0;
			_inconlist.Add(Var4_Connection);
			Var5_Connection.BlockId = 0xff;
			Var5_Connection.ValSel = 0;
			_inconlist.Add(Var5_Connection);
			Var6_Connection.BlockId = 0xff;
			Var6_Connection.ValSel = 0;
			_inconlist.Add(Var6_Connection);
			Var7_Connection.BlockId = 0xff;
			Var7_Connection.ValSel = 0;
			_inconlist.Add(Var7_Connection);
			Var8_Connection.BlockId = 0xff;
			Var8_Connection.ValSel = 0;
			_inconlist.Add(Var8_Connection);
			Bg_Color_Connection.BlockId = 0xff;
			Bg_Color_Connection.ValSel = 0;
			_inconlist.Add(Bg_Color_Connection);
			
			// Outputs are listed with the direct visible output first, then its inverse, then the
			// nine numeric outputs.
			_outconlist.Add(Is_Visible_OutConnection);
			_outconlist.Add(NotIs_Visible_Connection);
			_outconlist.Add(Var1_OutConnection);
			_outconlist.Add(Var2_OutConnection);
			_outconlist.Add(Var3_OutConnection);
			_outconlist.Add(Var4_OutConnection);
			_outconlist.Add(Var5_OutConnection);
			_outconlist.Add(Var6_OutConnection);
			_outconlist.Add(Var7_OutConnection);
			_outconlist.Add(Var8_OutConnection);
			_outconlist.Add(Bg_Color_OutConnection);
			
			// The internal variables start with the saved colour and then the eight labels. This
			// array carries settings and does not take part in the connection counts.
			_internVarList.Add(Bg_Color_Save_InternVarDesc);
			_internVarList.Add(Label1_InternVarDesc);
			_internVarList.Add(Label2_InternVarDesc);
			_internVarList.Add(Label3_InternVarDesc);
			_internVarList.Add(Label4_InternVarDesc);
			_internVarList.Add(Label5_InternVarDesc);
			_internVarList.Add(Label6_InternVarDesc);
			_internVarList.Add(Label7_InternVarDesc);
			_internVarList.Add(Label8_InternVarDesc);
			// The counts split on dig_type, and anything else counts as numeric. Here there are 9
			// numeric outputs (8 floats plus colour), 9 numeric inputs, 2 digital outputs and 1
			// digital input.
			NumericOutConnectionCount = _outconlist.Where(b => ((b.DataType == BlockConnectionDataTyp.dig_type) == false)).Count();
            NumericInConnectionCout = _inconlist.Where(b => ((b.DataType == BlockConnectionDataTyp.dig_type) == false)).Count();
            DigitalOutConnectionCount = _outconlist.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            DigitalInConnectionCount = _inconlist.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
			// Only input and output connections get parentblock set to this block. The internal
			// variable descriptors are not touched.
			foreach (var _var in _inconlist)
                _var.parentblock = this;
			foreach (var _uvar in _outconlist)
				_uvar.parentblock = this;
            // The arrays are built from fresh lists on each call, so calling this again replaces
            // them instead of adding duplicates.
            InConnectionList = _inconlist.ToArray();
            OutConnectionList = _outconlist.ToArray();
            InternVariableList = _internVarList.ToArray();
        }

		// Layer method for reading all In connection value
		// Bool data value form connection
		public override bool GetInConValue(int valsel, ref bool val)
		{
			// The input getters use valsel 0 to 9 (InIndex), unlike the output getters, which use
			// 0, 16 and 32 to 40. A valsel outside the switch returns false and leaves val
			// unchanged.
			switch (valsel)
			{
				case 0: val = ((DigiStateIn & 0x0001) != 0); return true;
				// A numeric value counts as true whenever it is non-zero. For example, 0.001f
				// gives true and -1 gives true.
				case 1: val = (var1_var != 0); return true;
				case 2: val = (var2_var != 0); return true;
				case 3: val = (var3_var != 0); return true;
				case 4: val = (var4_var != 0); return true;
				case 5: val = (var5_var != 0); return true;
				case 6: val = (var6_var != 0); return true;
				case 7: val = (var7_var != 0); return true;
				case 8: val = (var8_var != 0); return true;
				case 9: val = (bg_color_var != 0); return true;
			}
			// The false return tells the caller that this valsel has no input here, so val keeps
			// its previous value.
			return false;
		}
		
		// Integer data value form connection
		public override bool GetInConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 0: val = (((DigiStateIn & 0x0001) != 0) ? 1 : 0); return true;
				// The cast to int truncates toward zero. For example, 2.7f becomes 2 and -2.7f
				// becomes -2.
				case 1: val = (int)var1_var; return true;
				case 2: val = (int)var2_var; return true;
				case 3: val = (int)var3_var; return true;
				case 4: val = (int)var4_var; return true;
				case 5: val = (int)var5_var; return true;
				case 6: val = (int)var6_var; return true;
				case 7: val = (int)var7_var; return true;
				case 8: val = (int)var8_var; return true;
				case 9: val = (int)bg_color_var; return true;
			}
			return false;
		}
		
		// Float data value form connection
		public override bool GetInConValue(int valsel, ref float val)
		{
			// Conversion to float. The visible bit becomes 1.0 or 0.0, and floats pass through
			// unchanged.
			switch (valsel)
			{
				case 0: val = (((DigiStateIn & 0x0001) != 0) ? 1.0f : 0.0f); return true;
				case 1: val = (float)var1_var; return true;
				case 2: val = (float)var2_var; return true;
				case 3: val = (float)var3_var; return true;
				case 4: val = (float)var4_var; return true;
				case 5: val = (float)var5_var; return true;
				case 6: val = (float)var6_var; return true;
				case 7: val = (float)var7_var; return true;
				case 8: val = (float)var8_var; return true;
				// The colour int becomes a float, which holds integers exactly only up to
				// 16777216. 16777215 still converts exactly.
				case 9: val = (float)bg_color_var; return true;
			}
			return false;
		}
		
		// Double data value form connection
		public override double GetInConValue(int valsel)
		{
			// The double overload returns the value directly. An unknown valsel gives 0, which
			// looks the same as a real zero.
			switch (valsel)
			{
				case 0: return (((DigiStateIn & 0x0001) != 0) ? 1 : 0);
				case 1: return var1_var;
				case 2: return var2_var;
				case 3: return var3_var;
				case 4: return var4_var;
				case 5: return var5_var;
				case 6: return var6_var;
				case 7: return var7_var;
				case 8: return var8_var;
				case 9: return bg_color_var;
			}
			return 0;
		}
		
		
		// Layer method for setting all In connection value
		// Bool data value form connection
        public override void SetInConValue(int valsel, bool val)
		{
			// The setters change local state through the properties, so variables 1 to 9 are also
			// sent to the device when their value changes. Valsel 0 changes only bit 0 of
			// DigiStateIn and sends nothing; WriteInValaue does that. Valsel 200 and any unknown
			// valsel are ignored.
			switch (valsel)
			{
				case 200: break;
				case 0: if (val) DigiStateIn |= 0x0001; else DigiStateIn &= 0xfffe; 
				break;
				// A bool is stored as 1 or 0. For example, true makes var1_var equal to 1.0f.
				case 1: var1_var = ( val ? 1 : 0); 
				break;
				case 2: var2_var = ( val ? 1 : 0); 
				break;
				case 3: var3_var = ( val ? 1 : 0); 
				break;
				case 4: var4_var = ( val ? 1 : 0); 
				break;
				case 5: var5_var = ( val ? 1 : 0); 
				break;
				case 6: var6_var = ( val ? 1 : 0); 
				break;
				case 7: var7_var = ( val ? 1 : 0); 
				break;
				case 8: var8_var = ( val ? 1 : 0); 
				break;
				// The colour also takes 1 or 0 from a bool, which replaces the whole colour value.
				case 9: bg_color_var = ( val ? 1 : 0); 
				break;
			}
		}
		
		// Integer data value form connection
        public override void SetInConValue(int valsel, int val)
		{
			switch (valsel)
			{
				case 200:
				break;
				// Any non-zero int sets the visible bit, and only 0 clears it.
				case 0: if (val != 0) DigiStateIn |= 0x0001; else DigiStateIn &= 0xfffe; 
				break;
				// The int converts to float on assignment. Beyond 16777216, precision is lost; for
				// example, 16777217 is stored as 16777216.
				case 1: var1_var = (int)val; 
				break;
				case 2: var2_var = (int)val; 
				break;
				case 3: var3_var = (int)val; 
				break;
				case 4: var4_var = (int)val; 
				break;
				case 5: var5_var = (int)val; 
				break;
				case 6: var6_var = (int)val; 
				break;
				case 7: var7_var = (int)val; 
				break;
				case 8: var8_var = (int)val; 
				break;
				// The colour takes the int unchanged, and the setter sends it only if it differs.
				case 9: bg_color_var = (int)val; 
				break;
			}
		}
		
		// Float data value form connection
        public override void SetInConValue(int valsel, float val)
		{
			switch (valsel)
			{
				case 200:
				break;
				// Any non-zero float, including negative values and NaN, sets the visible bit.
				case 0: if (val != 0) DigiStateIn |= 0x0001; else DigiStateIn &= 0xfffe; 
				break;
				case 1: var1_var = (float)val; 
				break;
				case 2: var2_var = (float)val; 
				break;
				case 3: var3_var = (float)val; 
				break;
				case 4: var4_var = (float)val; 
				break;
				case 5: var5_var = (float)val; 
				break;
				case 6: var6_var = (float)val; 
				break;
				case 7: var7_var = (float)val; 
				break;
				case 8: var8_var = (float)val; 
				break;
				// The float is truncated toward zero before it becomes the colour. For example,
				// 255.9f gives 255.
				case 9: bg_color_var = (int)val; 
				break;
			}
		}
		
		// write In connection value to device
		public override void WriteInValaue(int valsel)
		{
			// Waits up to 1000 ms for the lock shared by all blocks. If the wait fails, the method
			// returns without sending anything and without telling the caller.
			if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
				return;
			try
			{
			// svalue stays null for any valsel other than 0 to 9, so the send below is skipped.
			byte[] svalue = null;
			int svaluemem = 0;
			switch (valsel)
			{
				case 0: 
					// Sends the whole DigiStateIn word, not just bit 0, at the address the base
					// class provides for it.
					svalue = BitConverter.GetBytes(DigiStateIn);
					svaluemem = this.DigiStateInAddrOffset;
				break;
				// Each case sends the current local value to the offset held in the public memaddr
				// field. These fields hold the same numbers the property setters use as literals.
				case 1: svalue = BitConverter.GetBytes(var1_var); svaluemem = this.var1_var_memaddr; break;
				case 2: svalue = BitConverter.GetBytes(var2_var); svaluemem = this.var2_var_memaddr; break;
				case 3: svalue = BitConverter.GetBytes(var3_var); svaluemem = this.var3_var_memaddr; break;
				case 4: svalue = BitConverter.GetBytes(var4_var); svaluemem = this.var4_var_memaddr; break;
				case 5: svalue = BitConverter.GetBytes(var5_var); svaluemem = this.var5_var_memaddr; break;
				case 6: svalue = BitConverter.GetBytes(var6_var); svaluemem = this.var6_var_memaddr; break;
				case 7: svalue = BitConverter.GetBytes(var7_var); svaluemem = this.var7_var_memaddr; break;
				case 8: svalue = BitConverter.GetBytes(var8_var); svaluemem = this.var8_var_memaddr; break;
				case 9: svalue = BitConverter.GetBytes(bg_color_var); svaluemem = this.bg_color_var_memaddr; break;
			}
			if (svalue != null)
			{
				// The target address is Id * 200 + offset. For example, Id 1 with valsel 9 writes
				// the 4 colour bytes at 300.
				Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + svaluemem), (uint)svalue.Length, svalue);
			}
			}
			finally
			{
				// Released in finally, so the lock is freed even if the send throws. It is
				// released only after a successful TryEnter, because a failed wait returns before
				// the try.
				Monitor.Exit(umsrBlock.DataUpdateLock);
			}
		}
		
		// Layer method for read all out connection value
		// Bool data value form connection
		public override bool GetConValue(int valsel, ref bool val)
		{
			// Valsel 200 exposes the block status as an output. 0 and 16 are the visible bit and
			// its inverse, and 32 to 40 read the same local variables the inputs 1 to 9 write. An
			// unknown valsel returns false.
			switch (valsel)
			{
				// The status counts as true for any non-zero code.
				case 200: val = (Status != 0); return true; // Status as output conection
				case 0: val = ((DigiStateOut & 0x0001) != 0); return true;
				// The inverted output is true exactly when bit 0 of DigiStateOut is clear.
				case 16: val = ((DigiStateOut & 0x0001) == 0); return true;
				// Output var1 reads the same field as input var1, so it shows whatever was last
				// set or read from the device.
				case 32: val = (var1_var != 0); return true;
				case 33: val = (var2_var != 0); return true;
				case 34: val = (var3_var != 0); return true;
				case 35: val = (var4_var != 0); return true;
				case 36: val = (var5_var != 0); return true;
				case 37: val = (var6_var != 0); return true;
				case 38: val = (var7_var != 0); return true;
				case 39: val = (var8_var != 0); return true;
				case 40: val = (bg_color_var != 0); return true;
			}
			return false;
		}
		
		// Integer data value form connection
		public override bool GetConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				// The status code is returned as it is, so any status number can appear here.
				case 200: val = (Status); return true; // Status as output conection
				case 0: val = (((DigiStateOut & 0x0001) != 0) ? 1 : 0); return true;
				case 16: val = (((DigiStateOut & 0x0001) == 0) ? 1 : 0); return true;
				case 32: val = (int)var1_var; return true;
				case 33: val = (int)var2_var; return true;
				case 34: val = (int)var3_var; return true;
				case 35: val = (int)var4_var; return true;
				case 36: val = (int)var5_var; return true;
				case 37: val = (int)var6_var; return true;
				case 38: val = (int)var7_var; return true;
				case 39: val = (int)var8_var; return true;
				case 40: val = (int)bg_color_var; return true;
			}
			return false;
		}
		
		// Float data value form connection
		public override bool GetConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 200: val = Status; return true; // Status as output conection
				case 0: val = (((DigiStateOut & 0x0001) != 0) ? 1.0f : 0); return true;
				// The inverse in float form gives 0 when the bit is set and 1.0 when it is clear.
				case 16: val = (((DigiStateOut & 0x0001) != 0) ? 0 : 1.0f); return true;
				case 32: val = (float)var1_var; return true;
				case 33: val = (float)var2_var; return true;
				case 34: val = (float)var3_var; return true;
				case 35: val = (float)var4_var; return true;
				case 36: val = (float)var5_var; return true;
				case 37: val = (float)var6_var; return true;
				case 38: val = (float)var7_var; return true;
				case 39: val = (float)var8_var; return true;
				case 40: val = (float)bg_color_var; return true;
			}
			return false;
		}
		
		// Determination of the expected data type of the different connections.
		// Returns the corresponding data type;
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			// These types must match the DataType of the output connection objects. For example,
			// valsel 40 is int_type, like Bg_Color_OutConnection. Valsel 200 reports the status as
			// int_type.
			switch (valsel)
			{
				case 200: return BlockConnectionDataTyp.int_type; // Status as output conection
				case 0: return BlockConnectionDataTyp.dig_type;
				case 16: return BlockConnectionDataTyp.dig_type;
				case 32: return BlockConnectionDataTyp.float_type;
				case 33: return BlockConnectionDataTyp.float_type;
				case 34: return BlockConnectionDataTyp.float_type;
				case 35: return BlockConnectionDataTyp.float_type;
				case 36: return BlockConnectionDataTyp.float_type;
				case 37: return BlockConnectionDataTyp.float_type;
				case 38: return BlockConnectionDataTyp.float_type;
				case 39: return BlockConnectionDataTyp.float_type;
				case 40: return BlockConnectionDataTyp.int_type;
			}
			// BlockConnectionDataTyp.No marks a valsel this block does not offer as an output.
			return BlockConnectionDataTyp.No;
		}
		
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			// The input types follow InIndex: 0 is digital, 1 to 8 are float and 9 is the integer
			// colour. They must match the input connection objects' DataType.
			switch (valsel)
			{
				case 0: return BlockConnectionDataTyp.dig_type;
				case 1: return BlockConnectionDataTyp.float_type;
				case 2: return BlockConnectionDataTyp.float_type;
				case 3: return BlockConnectionDataTyp.float_type;
				case 4: return BlockConnectionDataTyp.float_type;
				case 5: return BlockConnectionDataTyp.float_type;
				case 6: return BlockConnectionDataTyp.float_type;
				case 7: return BlockConnectionDataTyp.float_type;
				case 8: return BlockConnectionDataTyp.float_type;
				case 9: return BlockConnectionDataTyp.int_type;
			}
			// Any valsel outside 0 to 9 has no input here and reports No.
			return BlockConnectionDataTyp.No;
		}
    }
}
