/*
 * Mirrors one diagram display block of a device: two float values to plot, an update time, axis
 * minimum and maximum, a background colour, three internal tracking values and four fixed-width
 * text fields. Three byte-layout methods share one field order. InitBlockDetails loads values,
 * texts and connection pairs. BlockDataDetailsUpdate refreshes values and texts and raises
 * PropertyChanged only on change. GetBlockDetails writes the same layout back. Property setters
 * push each change to the device at Id*200 plus the field's offset before storing it locally. The
 * GetInConValue, SetInConValue and GetConValue overloads expose inputs by InIndex and outputs by
 * ConID, converting between bool, int, float and double.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading;


using valleLia.Resources;


namespace valleLia.Blocks
{
    /// <summary>
    /// Device addresses used here are Id*200 plus a per-field offset, so every offset in this class
    /// is relative to the block's base. For example, Id 2 puts var1 at 400 + 68 = 468.
    /// </summary>
    public class umsrBlock_Display_Diagramm : umsrBlock
    {
		/// <summary>
		/// Backing fields for the config properties further down. The byte readers assign them
		/// directly, without a device write. The property setters assign them only after sending
		/// the new value.
		/// </summary>
		private float _var1_var;
		private float _var2_var;
		private float _diagmin_var;
		private float _diagmax_var;
		private float _prevdiagmin_var;
		private float _prevdiagmax_var;
		private int _bg_color_save_var;

        /// <summary>
        /// Maps block-specific init status codes 1, 2 and 16 to localized texts from API_Strings.
        /// Any other code falls through to the base class description.
        /// </summary>
        protected override string GetInitStatusDescription(byte code) {
                switch (code) {
                     case 1:
                         return API_Strings.ResourceManager.GetString("BF_display__DIAGRAMM__Status_DISPLAY_NOT_READY", API_Strings.Culture);
                     case 2:
                         return API_Strings.ResourceManager.GetString("BF_display__DIAGRAMM__Status_PLATFORM_NOT_SUPPORTED", API_Strings.Culture);
                     case 16:
                         return API_Strings.ResourceManager.GetString("BF_display__DIAGRAMM__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
                }
                return base.GetInitStatusDescription(code);
        }


		#region Connections
		/// <summary>
		/// For inputs, InIndex is the valsel that GetInConValue, SetInConValue and WriteInValaue
		/// switch on. var_mem_offset_addr is where the value lives. conection_mem_offset_addr is
		/// where the BlockId/ValSel byte pair sits, from 154 for visible in steps of 2 up to 166
		/// for bg color, in the same order InitBlockDetails reads them.
		/// </summary>
		public umsrBlockConnection Visible_Connection { get; set; } = new umsrBlockConnection() {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_display__DIAGRAMM__din__VISIBLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Visible_Connection", InIndex = 0, IsIn = true, Label = "visible", conection_mem_offset_addr = 154, var_mem_offset_addr = 60, ConID = 0};
		public umsrBlockConnection Var1_Connection { get; set; } = new umsrBlockConnection() {DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_display__DIAGRAMM__nin__VAR1__Desc, BindingVar = "var1_var", BindingConnectionVar = "Var1_Connection", InIndex = 1, IsIn = true, Label = "var1", conection_mem_offset_addr = 156, var_mem_offset_addr = 68, ConID = 32};
		public umsrBlockConnection Var2_Connection { get; set; } = new umsrBlockConnection() {DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_display__DIAGRAMM__nin__VAR2__Desc, BindingVar = "var2_var", BindingConnectionVar = "Var2_Connection", InIndex = 2, IsIn = true, Label = "var2", conection_mem_offset_addr = 158, var_mem_offset_addr = 72, ConID = 33};
		public umsrBlockConnection Updatetime_Connection { get; set; } = new umsrBlockConnection() {DataType = BlockConnectionDataTyp.int_type, DefaultValue = "1000", ShowDiagramLine = false, Desc = API_Strings.BF_display__DIAGRAMM__nin__UPDATETIME__Desc, BindingVar = "updatetime_var", BindingConnectionVar = "Updatetime_Connection", InIndex = 3, IsIn = true, Label = "updatetime", conection_mem_offset_addr = 160, var_mem_offset_addr = 76, ConID = 34};
		public umsrBlockConnection Diagmin_Connection { get; set; } = new umsrBlockConnection() {DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_display__DIAGRAMM__nin__DIAGMIN__Desc, BindingVar = "diagmin_var", BindingConnectionVar = "Diagmin_Connection", InIndex = 4, IsIn = true, Label = "diagmin", conection_mem_offset_addr = 162, var_mem_offset_addr = 80, ConID = 35};
		public umsrBlockConnection Diagmax_Connection { get; set; } = new umsrBlockConnection() {DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_display__DIAGRAMM__nin__DIAGMAX__Desc, BindingVar = "diagmax_var", BindingConnectionVar = "Diagmax_Connection", InIndex = 5, IsIn = true, Label = "diagmax", conection_mem_offset_addr = 164, var_mem_offset_addr = 84, ConID = 36};
		public umsrBlockConnection Bg_Color_Connection { get; set; } = new umsrBlockConnection() {DataType = BlockConnectionDataTyp.int_type, DefaultValue = "16777215", ShowDiagramLine = false, Desc = API_Strings.BF_display__DIAGRAMM__nin__BG_COLOR__Desc, BindingVar = "bg_color_var", BindingConnectionVar = "Bg_Color_Connection", InIndex = 6, IsIn = true, Label = "bg color", conection_mem_offset_addr = 166, var_mem_offset_addr = 88, ConID = 37};
		/// <summary>
		/// Outputs are addressed by ConID in GetConValue and GetOutConnectionDataTyp. 0 is bit 0 of
		/// DigiStateOut, 16 is the inverse of that bit (IsNot), and 37 returns bg_color_var.
		/// </summary>
		public umsrBlockConnection Is_Visible_OutConnection { get; set; } = new umsrBlockConnection() {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_display__DIAGRAMM__dout__IS_VISIBLE_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "Is_Visible_OutConnection", InIndex = 0, IsIn = false, Label = "is visible", var_mem_offset_addr = 60, ConID = 0};
		public umsrBlockConnection NotIs_Visible_Connection { get; set; } = new umsrBlockConnection() {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_display__DIAGRAMM__dout__IS_VISIBLE_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotIs_Visible_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16};
		public umsrBlockConnection Bg_Color_OutConnection { get; set; } = new umsrBlockConnection() {DataType = BlockConnectionDataTyp.int_type, DefaultValue = "16777215", BindingConnectionVar = "Bg_Color_OutConnection", Desc = API_Strings.BF_display__DIAGRAMM__nout__BG_COLOR__Desc, BindingVar = "bg_color_var", InIndex = 37, IsIn = true, Label = "bg color", var_mem_offset_addr = 88, ConID = 37};
		#endregion
		
		#region InternVariablen
		/// <summary>
		/// Internal variables end up in InternVariableList. The three tracking values have CanEdit
		/// false. The four text settings have CanEdit true and bind to string properties with field
		/// widths of 20, 5, 20 and 5 bytes.
		/// </summary>
		public umsrInternVarDesc Prevdiagmin_InternVarDesc { get; set; } = new umsrInternVarDesc() {DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Prevdiagmin_InternVarDesc", Desc = "Intern gespeicherte letzte Untergrenze der Diagrammachse zur Erkennung von Änderungen.", BindingVar = "prevdiagmin_var", CanEdit = false, Label = "prevdiagmin"};
		public umsrInternVarDesc Prevdiagmax_InternVarDesc { get; set; } = new umsrInternVarDesc() {DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Prevdiagmax_InternVarDesc", Desc = "Intern gespeicherte letzte Obergrenze der Diagrammachse zur Erkennung von Änderungen.", BindingVar = "prevdiagmax_var", CanEdit = false, Label = "prevdiagmax"};
		public umsrInternVarDesc Bg_Color_Save_InternVarDesc { get; set; } = new umsrInternVarDesc() {DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Bg_Color_Save_InternVarDesc", Desc = "Intern gespeicherter letzter Farbwert zur Erkennung von Änderungen; wird von der Displayfunktion verwaltet.", BindingVar = "bg_color_save_var", CanEdit = false, Label = "bg color save"};
		public umsrInternVarDesc Titel_1_InternVarDesc { get; set; } = new umsrInternVarDesc() {DataType = BlockConnectionDataTyp.text_type_20, DefaultValue = "0", BindingConnectionVar = "Titel_1_InternVarDesc", Desc = API_Strings.BF_display__DIAGRAMM__setting__TITEL_1__Desc, BindingVar = "titel_1_var", CanEdit = true, Label = "Titel 1"};
		public umsrInternVarDesc Einheit_1_InternVarDesc { get; set; } = new umsrInternVarDesc() {DataType = BlockConnectionDataTyp.text_type_5, DefaultValue = "0", BindingConnectionVar = "Einheit_1_InternVarDesc", Desc = API_Strings.BF_display__DIAGRAMM__setting__EINHEIT_1__Desc, BindingVar = "einheit_1_var", CanEdit = true, Label = "Einheit 1"};
		public umsrInternVarDesc Titel_2_InternVarDesc { get; set; } = new umsrInternVarDesc() {DataType = BlockConnectionDataTyp.text_type_20, DefaultValue = "0", BindingConnectionVar = "Titel_2_InternVarDesc", Desc = API_Strings.BF_display__DIAGRAMM__setting__TITEL_2__Desc, BindingVar = "titel_2_var", CanEdit = true, Label = "Titel 2"};
		public umsrInternVarDesc Einheit_2_InternVarDesc { get; set; } = new umsrInternVarDesc() {DataType = BlockConnectionDataTyp.text_type_5, DefaultValue = "0", BindingConnectionVar = "Einheit_2_InternVarDesc", Desc = API_Strings.BF_display__DIAGRAMM__setting__EINHEIT_2__Desc, BindingVar = "einheit_2_var", CanEdit = true, Label = "Einheit 2"};
		/// <summary>
		/// WriteInValaue reads these offset fields, while the property setters repeat the same
		/// numbers as literals, so a layout change must touch both. The nine 4-byte values span 68
		/// to 103. The texts follow: 104 + 20 = 124, 124 + 5 = 129, 129 + 20 = 149, and 149 + 5 =
		/// 154, where the connection pairs begin.
		/// </summary>
		public int var1_var_memaddr = 68;
		public int var2_var_memaddr = 72;
		/// <summary>
		/// These initializers equal what SetDefaults assigns. On a new instance its property
		/// assignments therefore find no difference and send nothing.
		/// </summary>
		private int _updatetime_var = 1000;
		public int updatetime_var_memaddr = 76;
		public int diagmin_var_memaddr = 80;
		public int diagmax_var_memaddr = 84;
		private int _bg_color_var = 0xffffff;
		public int bg_color_var_memaddr = 88;
		public int prevdiagmin_var_memaddr = 92;
		public int prevdiagmax_var_memaddr = 96;
		public int bg_color_save_var_memaddr = 100;
		private string _titel_1_var = "Titel 1";
		public int titel_1_var_memaddr = 104;
		private string _einheit_1_var = "Einh";
		public int einheit_1_var_memaddr = 124;
		private string _titel_2_var = "Titel 2";
		public int titel_2_var_memaddr = 129;
		private string _einheit_2_var = "Einh";
		public int einheit_2_var_memaddr = 149;
		#endregion
		
		/// <summary>
		/// Builds a block with defaults only. Id stays at whatever the base class leaves.
		/// </summary>
		public umsrBlock_Display_Diagramm(umsrSystem.umsrDevice dev) : base(dev) {
			SetDefaults();
		}
		/// <summary>
		/// Sets Id before SetDefaults so that any device write from a setter targets the right base
		/// address. ExtCode is stored after SetDefaults, so the second InitByExtCode call is the
		/// one that sees it.
		/// </summary>
		public umsrBlock_Display_Diagramm(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev) {
			Id = id;
			SetDefaults();
			MetaInfo.ExtCode = ExtCode;
			InitByExtCode();
		}
		
		/// <summary>
		/// Applies defaults and resets the connection pairs first, then lets BlockInit process the
		/// stored bytes, then applies the ext code.
		/// </summary>
		public umsrBlock_Display_Diagramm(umsrSystem.umsrDevice dev, byte id,	byte[] ba) : base(dev) {
			Id = id;
			SetDefaults();

			BlockInit(id, ba);
			InitByExtCode();
		}
		
		/// <summary>
		/// Assigns through the properties, so when Device and its commands are present, every value
		/// that differs from the current field is also written to the device. InitConnektionLists
		/// then rebuilds the connection arrays and resets each input pair.
		/// </summary>
		public override void SetDefaults()
		{
			DataLength = 94;
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
			BlockName = API_Strings.BFGroup__display__Name;
			BlockLabel = "disp";
			BlockDesc = API_Strings.BFGroup__display__Desc;
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DIAGRAMM;
			Name = API_Strings.BF_display__DIAGRAMM__Name;
			Desc = API_Strings.BF_display__DIAGRAMM__Desc;
			Label = "diag";
			SymbolFile = "block_image2/display_diag.png";
			SymbolFileOrg = "block_image2/display_diag.png";
			
			ValueVataTyp = 0xdb;
			MetaInfo.Format = 0x0;
			MetaInfo.Name = API_Strings.BF_display__DIAGRAMM__DefaultName;
			MetaInfo.PosX = 0x0;
			MetaInfo.PosY = 0x0;
			MetaInfo.ImgAlt = 0x0;
			MetaInfo.SizeY = 0x64;
			MetaInfo.Unit = "";
			MetaInfo.Setting = 65535;

			Param = 0x0;
			ParamBitField?.AllPropertychanged();
			DigiStateIn = 0x0;
			DigiStateIn = 0x0;
			var1_var = 0f;
			var2_var = 0f;
			updatetime_var = 1000;
			diagmin_var = 0f;
			diagmax_var = 0f;
			bg_color_var = 0xffffff;
			prevdiagmin_var = 0f;
			prevdiagmax_var = 0f;
			bg_color_save_var = 0x0;
			titel_1_var = "Titel 1";
			einheit_1_var = "Einh";
			titel_2_var = "Titel 2";
			einheit_2_var = "Einh";
			
			InitConnektionLists();
			InitByExtCode();
		}
		
		/// <summary>
		/// Reads nine 4-byte values (36 bytes), four texts (20 + 5 + 20 + 5 = 50) and seven
		/// BlockId/ValSel pairs (14), advancing pos by 100 in total. ba must hold at least pos +
		/// 100 bytes, or BitConverter or the indexer throws. Only private fields are assigned, so
		/// there are no device writes and no notifications.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{
			// Init all variables from byte code
			_var1_var = BitConverter.ToSingle(ba, pos);
			pos = pos + 4;
			_var2_var = BitConverter.ToSingle(ba, pos);
			pos = pos + 4;
			_updatetime_var = BitConverter.ToInt32(ba, pos);
			pos = pos + 4;
			_diagmin_var = BitConverter.ToSingle(ba, pos);
			pos = pos + 4;
			_diagmax_var = BitConverter.ToSingle(ba, pos);
			pos = pos + 4;
			_bg_color_var = BitConverter.ToInt32(ba, pos);
			pos = pos + 4;
			_prevdiagmin_var = BitConverter.ToSingle(ba, pos);
			pos = pos + 4;
			_prevdiagmax_var = BitConverter.ToSingle(ba, pos);
			pos = pos + 4;
			_bg_color_save_var = BitConverter.ToInt32(ba, pos);
			pos = pos + 4;
			// Texts are decoded over their full fixed width, so any padding bytes in the field
			// become part of the string here. Cutting at the first NUL happens only in
			// BlockDataDetailsUpdate.
			_titel_1_var = Encoding.UTF8.GetString(ba, pos, 20);
			pos = pos + 20;
			_einheit_1_var = Encoding.UTF8.GetString(ba, pos, 5);
			pos = pos + 5;
			_titel_2_var = Encoding.UTF8.GetString(ba, pos, 20);
			pos = pos + 20;
			_einheit_2_var = Encoding.UTF8.GetString(ba, pos, 5);
			pos = pos + 5;
			// Pairs come in InIndex order, 0 to 6, two bytes each.
			Visible_Connection.BlockId = ba[pos];
			pos += 1;
			Visible_Connection.ValSel = ba[pos];
			pos += 1;
			Var1_Connection.BlockId = ba[pos];
			pos += 1;
			Var1_Connection.ValSel = ba[pos];
			pos += 1;
			Var2_Connection.BlockId = ba[pos];
			pos += 1;
			Var2_Connection.ValSel = ba[pos];
			pos += 1;
			Updatetime_Connection.BlockId = ba[pos];
			pos += 1;
			Updatetime_Connection.ValSel = ba[pos];
			pos += 1;
			Diagmin_Connection.BlockId = ba[pos];
			pos += 1;
			Diagmin_Connection.ValSel = ba[pos];
			pos += 1;
			Diagmax_Connection.BlockId = ba[pos];
			pos += 1;
			Diagmax_Connection.ValSel = ba[pos];
			pos += 1;
			Bg_Color_Connection.BlockId = ba[pos];
			pos += 1;
			Bg_Color_Connection.ValSel = ba[pos];
			pos += 1;
		}
		
		
		/// <summary>
		/// Consumes the same first 86 bytes as InitBlockDetails: nine 4-byte values and four texts.
		/// Connection pairs are not read, so pos ends right after einheit_2. Each field raises its
		/// own PropertyChanged only when the new value differs from the stored one.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			int inttmp = 0;
			float tmp = 0f;
			string stmp = "";
			int endIndex = -1;
			// Floats are compared with !=, so a change of only one bit in the decoded value still
			// counts as a change and notifies.
			tmp = BitConverter.ToSingle(ba, pos);
			pos = pos + 4;
			if (_var1_var != tmp) {
				_var1_var = tmp;
				OnPropertyChanged(new PropertyChangedEventArgs("var1_var"));
			}
			tmp = BitConverter.ToSingle(ba, pos);
			pos = pos + 4;
			if (_var2_var != tmp) {
				_var2_var = tmp;
				OnPropertyChanged(new PropertyChangedEventArgs("var2_var"));
			}
			inttmp = BitConverter.ToInt32(ba, pos);
			pos = pos + 4;
			if (_updatetime_var != inttmp) {
				_updatetime_var = inttmp;
				OnPropertyChanged(new PropertyChangedEventArgs("updatetime_var"));
			}
			tmp = BitConverter.ToSingle(ba, pos);
			pos = pos + 4;
			if (_diagmin_var != tmp) {
				_diagmin_var = tmp;
				OnPropertyChanged(new PropertyChangedEventArgs("diagmin_var"));
			}
			tmp = BitConverter.ToSingle(ba, pos);
			pos = pos + 4;
			if (_diagmax_var != tmp) {
				_diagmax_var = tmp;
				OnPropertyChanged(new PropertyChangedEventArgs("diagmax_var"));
			}
			inttmp = BitConverter.ToInt32(ba, pos);
			pos = pos + 4;
			if (_bg_color_var != inttmp) {
				_bg_color_var = inttmp;
				OnPropertyChanged(new PropertyChangedEventArgs("bg_color_var"));
			}
			tmp = BitConverter.ToSingle(ba, pos);
			pos = pos + 4;
			if (_prevdiagmin_var != tmp) {
				_prevdiagmin_var = tmp;
				OnPropertyChanged(new PropertyChangedEventArgs("prevdiagmin_var"));
			}
			tmp = BitConverter.ToSingle(ba, pos);
			pos = pos + 4;
			if (_prevdiagmax_var != tmp) {
				_prevdiagmax_var = tmp;
				OnPropertyChanged(new PropertyChangedEventArgs("prevdiagmax_var"));
			}
			inttmp = BitConverter.ToInt32(ba, pos);
			pos = pos + 4;
			if (_bg_color_save_var != inttmp) {
				_bg_color_save_var = inttmp;
				OnPropertyChanged(new PropertyChangedEventArgs("bg_color_save_var"));
			}
			// Keeps only the text before the first NUL. Bytes spelling "Temp" followed by 16 zero
			// bytes give "Temp", which equals a stored "Temp" and so raises no notification.
			stmp = Encoding.UTF8.GetString(ba, pos, 20);
			pos = pos + 20;
			endIndex = stmp.IndexOf('\0');
			if (endIndex >= 0)
				stmp = stmp.Substring(0, endIndex);
			
			if (_titel_1_var != stmp) {
				_titel_1_var = stmp.Replace("\0", "");
				OnPropertyChanged(new PropertyChangedEventArgs("titel_1_var"));
			}
			stmp = Encoding.UTF8.GetString(ba, pos, 5);
			pos = pos + 5;
			endIndex = stmp.IndexOf('\0');
			if (endIndex >= 0)
				stmp = stmp.Substring(0, endIndex);
			
			if (_einheit_1_var != stmp) {
				_einheit_1_var = stmp.Replace("\0", "");
				OnPropertyChanged(new PropertyChangedEventArgs("einheit_1_var"));
			}
			stmp = Encoding.UTF8.GetString(ba, pos, 20);
			pos = pos + 20;
			endIndex = stmp.IndexOf('\0');
			if (endIndex >= 0)
				stmp = stmp.Substring(0, endIndex);
			
			if (_titel_2_var != stmp) {
				_titel_2_var = stmp.Replace("\0", "");
				OnPropertyChanged(new PropertyChangedEventArgs("titel_2_var"));
			}
			stmp = Encoding.UTF8.GetString(ba, pos, 5);
			pos = pos + 5;
			endIndex = stmp.IndexOf('\0');
			if (endIndex >= 0)
				stmp = stmp.Substring(0, endIndex);
			
			if (_einheit_2_var != stmp) {
				_einheit_2_var = stmp.Replace("\0", "");
				OnPropertyChanged(new PropertyChangedEventArgs("einheit_2_var"));
			}
		}
		
		/// <summary>
		/// Writes the same 100-byte layout InitBlockDetails reads, taking values from the
		/// properties. The caller must supply a ba with room for pos + 100.
		/// </summary>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
			
			byte[] tmp = BitConverter.GetBytes(var1_var);
			System.Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);
			pos = pos + tmp.Length;
			
			tmp = BitConverter.GetBytes(var2_var);
			System.Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);
			pos = pos + tmp.Length;
			
			tmp = BitConverter.GetBytes(updatetime_var);
			System.Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);
			pos = pos + tmp.Length;
			
			tmp = BitConverter.GetBytes(diagmin_var);
			System.Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);
			pos = pos + tmp.Length;
			
			tmp = BitConverter.GetBytes(diagmax_var);
			System.Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);
			pos = pos + tmp.Length;
			
			tmp = BitConverter.GetBytes(bg_color_var);
			System.Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);
			pos = pos + tmp.Length;
			
			tmp = BitConverter.GetBytes(prevdiagmin_var);
			System.Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);
			pos = pos + tmp.Length;
			
			tmp = BitConverter.GetBytes(prevdiagmax_var);
			System.Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);
			pos = pos + tmp.Length;
			
			tmp = BitConverter.GetBytes(bg_color_save_var);
			System.Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);
			pos = pos + tmp.Length;
			
			// Copies at most 20 bytes of the title but always advances pos by 20. Bytes after a
			// shorter text keep whatever ba already held. "Titel 1" copies 7 bytes and leaves 13
			// untouched.
			tmp = Encoding.UTF8.GetBytes(titel_1_var);
			int tl1 = tmp.Length;
			if (tl1 > 20)
				tl1 = 20;
			System.Buffer.BlockCopy(tmp, 0, ba, pos, tl1);
			pos = pos + 20;
			
			// Same scheme with a 5-byte field. "Einh" copies 4 bytes and advances pos by 5.
			tmp = Encoding.UTF8.GetBytes(einheit_1_var);
			int tl2 = tmp.Length;
			if (tl2 > 5)
				tl2 = 5;
			System.Buffer.BlockCopy(tmp, 0, ba, pos, tl2);
			pos = pos + 5;
			
			tmp = Encoding.UTF8.GetBytes(titel_2_var);
			int tl3 = tmp.Length;
			if (tl3 > 20)
				tl3 = 20;
			System.Buffer.BlockCopy(tmp, 0, ba, pos, tl3);
			pos = pos + 20;
			
			tmp = Encoding.UTF8.GetBytes(einheit_2_var);
			int tl4 = tmp.Length;
			if (tl4 > 5)
				tl4 = 5;
			System.Buffer.BlockCopy(tmp, 0, ba, pos, tl4);
			pos = pos + 5;
			// Connection pairs close the layout in InIndex order, matching InitBlockDetails byte
			// for byte.
			ba[pos] = Visible_Connection.BlockId;
			pos += 1;
			ba[pos] = Visible_Connection.ValSel;
			pos += 1;
			ba[pos] = Var1_Connection.BlockId;
			pos += 1;
			ba[pos] = Var1_Connection.ValSel;
			pos += 1;
			ba[pos] = Var2_Connection.BlockId;
			pos += 1;
			ba[pos] = Var2_Connection.ValSel;
			pos += 1;
			ba[pos] = Updatetime_Connection.BlockId;
			pos += 1;
			ba[pos] = Updatetime_Connection.ValSel;
			pos += 1;
			ba[pos] = Diagmin_Connection.BlockId;
			pos += 1;
			ba[pos] = Diagmin_Connection.ValSel;
			pos += 1;
			ba[pos] = Diagmax_Connection.BlockId;
			pos += 1;
			ba[pos] = Diagmax_Connection.ValSel;
			pos += 1;
			ba[pos] = Bg_Color_Connection.BlockId;
			pos += 1;
			ba[pos] = Bg_Color_Connection.ValSel;
			pos += 1;
			}

		#region digin_ digout_ accessors
		/// <summary>
		/// Exposes bit 0 of DigiStateIn as a bool. Setting it changes the bit only on a real change
		/// and notifies under the name digin_Visible. The mask 0xfffe clears bit 0 without touching
		/// bits 1 to 15.
		/// </summary>
		public bool digin_Visible {
			get {
				return ((DigiStateIn & 1)) != 0;
			}
			set {
				var tmpv_bit = ((DigiStateIn & 1)) != 0;
				if (value != tmpv_bit) {
					if (value)
						DigiStateIn |= 1;
					else
						DigiStateIn &= 0xfffe;
					OnPropertyChanged("digin_Visible");
				}
			}
		}

		/// <summary>
		/// Read-only view of bit 0 of DigiStateOut. It has no setter, so the value must come from
		/// wherever DigiStateOut is filled.
		/// </summary>
		public bool digout_Is_Visible {
			get {
				return ((DigiStateOut & 1)) != 0;
			}
		}
		#endregion
		#region Config var accessors
		/// <summary>
		/// On a change, sends 4 bytes to Id*200 + 68 (Id 3 gives 668), then stores the value and
		/// notifies. Without Device or Device.commands, only the local field changes. Because the
		/// send comes first, an exception from umsr_BlockSetBlockConfig leaves the old value in
		/// place.
		/// </summary>
		public float var1_var
		{
			get {
				return this._var1_var;
			}
			set {
				if ((_var1_var != value)) {
					if ((((this.Device != null) 
						        && (this.Device.commands != null)))) {
						this.Device.commands.umsr_BlockSetBlockConfig((uint)((((this.Id * 200)
									+ 68)))
								, 4, BitConverter.GetBytes(value));
					}
					this._var1_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("var1_var"));
				}
			}
		}

		/// <summary>
		/// Same pattern as var1_var at offset 72. Id 3 writes to 672.
		/// </summary>
		public float var2_var
		{
			get {
				return this._var2_var;
			}
			set {
				if ((_var2_var != value)) {
					if ((((this.Device != null) 
						        && (this.Device.commands != null)))) {
						this.Device.commands.umsr_BlockSetBlockConfig((uint)((((this.Id * 200)
									+ 72)))
								, 4, BitConverter.GetBytes(value));
					}
					this._var2_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("var2_var"));
				}
			}
		}

		/// <summary>
		/// 4-byte int at offset 76. This is valsel 3 in the GetInConValue and SetInConValue
		/// overloads.
		/// </summary>
		public int updatetime_var
		{
			get {
				return this._updatetime_var;
			}
			set {
				if ((_updatetime_var != value)) {
					if ((((this.Device != null) 
						        && (this.Device.commands != null)))) {
						this.Device.commands.umsr_BlockSetBlockConfig((uint)((((this.Id * 200)
									+ 76)))
								, 4, BitConverter.GetBytes(value));
					}
					this._updatetime_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("updatetime_var"));
				}
			}
		}

		/// <summary>
		/// Float at offset 80, used as valsel 4 and bound to the diagmin input connection.
		/// </summary>
		public float diagmin_var
		{
			get {
				return this._diagmin_var;
			}
			set {
				if ((_diagmin_var != value)) {
					if ((((this.Device != null) 
						        && (this.Device.commands != null)))) {
						this.Device.commands.umsr_BlockSetBlockConfig((uint)((((this.Id * 200)
									+ 80)))
								, 4, BitConverter.GetBytes(value));
					}
					this._diagmin_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("diagmin_var"));
				}
			}
		}

		/// <summary>
		/// Float at offset 84, used as valsel 5.
		/// </summary>
		public float diagmax_var
		{
			get {
				return this._diagmax_var;
			}
			set {
				if ((_diagmax_var != value)) {
					if ((((this.Device != null) 
						        && (this.Device.commands != null)))) {
						this.Device.commands.umsr_BlockSetBlockConfig((uint)((((this.Id * 200)
									+ 84)))
								, 4, BitConverter.GetBytes(value));
					}
					this._diagmax_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("diagmax_var"));
				}
			}
		}

		/// <summary>
		/// 4-byte int at offset 88, shared by input valsel 6 and output ConID 37. The default
		/// 16777215 equals 0xFFFFFF.
		/// </summary>
		public int bg_color_var
		{
			get {
				return this._bg_color_var;
			}
			set {
				if ((_bg_color_var != value)) {
					if ((((this.Device != null) 
						        && (this.Device.commands != null)))) {
						this.Device.commands.umsr_BlockSetBlockConfig((uint)((((this.Id * 200)
									+ 88)))
								, 4, BitConverter.GetBytes(value));
					}
					this._bg_color_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("bg_color_var"));
				}
			}
		}

		/// <summary>
		/// Offset 92. Its descriptor marks it non-editable, yet this setter still writes to the
		/// device when given a different value.
		/// </summary>
		public float prevdiagmin_var
		{
			get {
				return this._prevdiagmin_var;
			}
			set {
				if ((_prevdiagmin_var != value)) {
					if ((((this.Device != null) 
						        && (this.Device.commands != null)))) {
						this.Device.commands.umsr_BlockSetBlockConfig((uint)((((this.Id * 200)
									+ 92)))
								, 4, BitConverter.GetBytes(value));
					}
					this._prevdiagmin_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("prevdiagmin_var"));
				}
			}
		}

		/// <summary>
		/// Offset 96, same behaviour as prevdiagmin_var.
		/// </summary>
		public float prevdiagmax_var
		{
			get {
				return this._prevdiagmax_var;
			}
			set {
				if ((_prevdiagmax_var != value)) {
					if ((((this.Device != null) 
						        && (this.Device.commands != null)))) {
						this.Device.commands.umsr_BlockSetBlockConfig((uint)((((this.Id * 200)
									+ 96)))
								, 4, BitConverter.GetBytes(value));
					}
					this._prevdiagmax_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("prevdiagmax_var"));
				}
			}
		}

		/// <summary>
		/// Offset 100, the last 4-byte value before the text fields start at 104.
		/// </summary>
		public int bg_color_save_var
		{
			get {
				return this._bg_color_save_var;
			}
			set {
				if ((_bg_color_save_var != value)) {
					if ((((this.Device != null) 
						        && (this.Device.commands != null)))) {
						this.Device.commands.umsr_BlockSetBlockConfig((uint)((((this.Id * 200)
									+ 100)))
								, 4, BitConverter.GetBytes(value));
					}
					this._bg_color_save_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("bg_color_save_var"));
				}
			}
		}

		/// <summary>
		/// The change check compares the raw incoming value. NUL characters are removed before
		/// sizing, and removed again after the send, so the stored title is the sent text without
		/// its terminator. Without a device the value is stored exactly as given, untrimmed. A
		/// 25-character ASCII title is cut to 19 characters, sent with len 20, and stored as those
		/// 19 characters.
		/// </summary>
		public string titel_1_var
		{
			get {
				return this._titel_1_var;
			}
			set {
				if ((_titel_1_var != value)) {
					if ((((this.Device != null) 
						        && (this.Device.commands != null)))) {
						value = value.Replace("\0", "");
						var len = 20;
						// Shorter than 20: append one NUL and send length + 1, for example "Temp"
						// gives "Temp\0" and len 5. At 20 or more UTF-8 bytes: keep at most 19 bytes
						// plus NUL and send their count.
						if (len > Encoding.UTF8.GetByteCount(value)) {
								value += "\0";
								len =  Encoding.UTF8.GetByteCount(value);
						}
						else {
								while (Encoding.UTF8.GetByteCount(value) > 20 - 1) value = value.Substring(0, value.Length - 1);
								value += "\0";
								len = Encoding.UTF8.GetByteCount(value);
						}
						this.Device.commands.umsr_BlockSetBlockConfig((uint)((((this.Id * 200)
									+ 104)))
								, (uint)(len), Encoding.UTF8.GetBytes(value));
						value = value.Replace("\0", "");
					}
					this._titel_1_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("titel_1_var"));
				}
			}
		}

		public string einheit_1_var
		{
			get {
				return this._einheit_1_var;
			}
			set {
				if ((_einheit_1_var != value)) {
					if ((((this.Device != null) 
						        && (this.Device.commands != null)))) {
						value = value.Replace("\0", "");
						// Same scheme with a 5-byte field: "Einh" becomes "Einh\0" with len
						// 5, and "Grad C" becomes "Grad\0".
						var len = 5;
						if (len > Encoding.UTF8.GetByteCount(value)) {
								value += "\0";
								len =  Encoding.UTF8.GetByteCount(value);
						}
						else {
								while (Encoding.UTF8.GetByteCount(value) > 5 - 1) value = value.Substring(0, value.Length - 1);
								value += "\0";
								len = Encoding.UTF8.GetByteCount(value);
						}
						// Offset 124 is 104 + 20, the byte right after the first title's field.
						this.Device.commands.umsr_BlockSetBlockConfig((uint)((((this.Id * 200)
									+ 124)))
								, (uint)(len), Encoding.UTF8.GetBytes(value));
						value = value.Replace("\0", "");
					}
					this._einheit_1_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("einheit_1_var"));
				}
			}
		}

		/// <summary>
		/// Same sizing as titel_1_var, but written at offset 129, after einheit_1's 5 bytes.
		/// </summary>
		public string titel_2_var
		{
			get {
				return this._titel_2_var;
			}
			set {
				if ((_titel_2_var != value)) {
					if ((((this.Device != null) 
						        && (this.Device.commands != null)))) {
						value = value.Replace("\0", "");
						var len = 20;
						if (len > Encoding.UTF8.GetByteCount(value)) {
								value += "\0";
								len =  Encoding.UTF8.GetByteCount(value);
						}
						else {
								while (Encoding.UTF8.GetByteCount(value) > 20 - 1) value = value.Substring(0, value.Length - 1);
								value += "\0";
								len = Encoding.UTF8.GetByteCount(value);
						}
						this.Device.commands.umsr_BlockSetBlockConfig((uint)((((this.Id * 200)
									+ 129)))
								, (uint)(len), Encoding.UTF8.GetBytes(value));
						value = value.Replace("\0", "");
					}
					this._titel_2_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("titel_2_var"));
				}
			}
		}

		/// <summary>
		/// Same sizing as einheit_1_var at offset 149. Its 5 bytes end at 154, where the connection
		/// pairs start.
		/// </summary>
		public string einheit_2_var
		{
			get {
				return this._einheit_2_var;
			}
			set {
				if ((_einheit_2_var != value)) {
					if ((((this.Device != null) 
						        && (this.Device.commands != null)))) {
						value = value.Replace("\0", "");
						var len = 5;
						if (len > Encoding.UTF8.GetByteCount(value)) {
								value += "\0";
								len =  Encoding.UTF8.GetByteCount(value);
						}
						else {
								while (Encoding.UTF8.GetByteCount(value) > 5 - 1) value = value.Substring(0, value.Length - 1);
								value += "\0";
								len = Encoding.UTF8.GetByteCount(value);
						}
						this.Device.commands.umsr_BlockSetBlockConfig((uint)((((this.Id * 200)
									+ 149)))
								, (uint)(len), Encoding.UTF8.GetBytes(value));
						value = value.Replace("\0", "");
					}
					this._einheit_2_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("einheit_2_var"));
				}
			}
		}

		#endregion
		#region Connection 
		/// <summary>
		/// Rebuilds the input, output and internal-variable arrays in a fixed order that matches
		/// InIndex 0 to 6. Each input pair is reset to BlockId 255 and ValSel 0, so a later byte
		/// load must follow this call to keep loaded connections.
		/// </summary>
		public void InitConnektionLists() {
			List<umsrBlockConnection> InputList = new List<umsrBlockConnection>();
			List<umsrBlockConnection> OutputList = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> InternVarList = new List<umsrInternVarDesc>();
			
			Visible_Connection.BlockId = 255;
			Visible_Connection.ValSel = 0;
			InputList.Add(Visible_Connection);
			Var1_Connection.BlockId = 255;
			Var1_Connection.ValSel = 0;
			InputList.Add(Var1_Connection);
			Var2_Connection.BlockId = 255;
			Var2_Connection.ValSel = 0;
			InputList.Add(Var2_Connection);
			Updatetime_Connection.BlockId = 255;
			Updatetime_Connection.ValSel = 0;
			InputList.Add(Updatetime_Connection);
			Diagmin_Connection.BlockId = 255;
			Diagmin_Connection.ValSel = 0;
			InputList.Add(Diagmin_Connection);
			Diagmax_Connection.BlockId = 255;
			Diagmax_Connection.ValSel = 0;
			InputList.Add(Diagmax_Connection);
			Bg_Color_Connection.BlockId = 255;
			Bg_Color_Connection.ValSel = 0;
			InputList.Add(Bg_Color_Connection);
			OutputList.Add(Is_Visible_OutConnection);
			OutputList.Add(NotIs_Visible_Connection);
			OutputList.Add(Bg_Color_OutConnection);
			
			InternVarList.Add(Prevdiagmin_InternVarDesc);
			InternVarList.Add(Prevdiagmax_InternVarDesc);
			InternVarList.Add(Bg_Color_Save_InternVarDesc);
			InternVarList.Add(Titel_1_InternVarDesc);
			InternVarList.Add(Einheit_1_InternVarDesc);
			InternVarList.Add(Titel_2_InternVarDesc);
			InternVarList.Add(Einheit_2_InternVarDesc);
			// With the lists above, the counts come to 1 numeric output (bg color), 2 digital
			// outputs, 6 numeric inputs and 1 digital input.
			NumericOutConnectionCount = OutputList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			NumericInConnectionCout = InputList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			DigitalOutConnectionCount = OutputList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			DigitalInConnectionCount = InputList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			// Only connections get a parentblock. Internal variable descriptors are not touched.
			foreach (var inC  in InputList)
				inC.parentblock = this;
			foreach (var outC in OutputList)
				outC.parentblock = this;
			InConnectionList = InputList.ToArray();
			OutConnectionList = OutputList.ToArray();
			InternVariableList = InternVarList.ToArray();
		}
		/// <summary>
		/// Reports an input as bool: valsel 0 reads bit 0 of DigiStateIn, and 1 to 6 test their
		/// value for nonzero. An unknown valsel returns false and leaves val unchanged.
		/// </summary>
		public override bool GetInConValue(int valsel, ref bool val)
		{
			switch (valsel) {
				case 0:		// digin
					val = ((DigiStateIn & 1)) != 0 ;
					return true;
				case 1:		// input Float
					val = !(var1_var == 0);
					return true;
				case 2:		// input Float
					val = !(var2_var == 0);
					return true;
				case 3:		// input Int
					val = !(updatetime_var == 0);
					return true;
				case 4:		// input Float
					val = !(diagmin_var == 0);
					return true;
				case 5:		// input Float
					val = !(diagmax_var == 0);
					return true;
				case 6:		// input Int
					val = !(bg_color_var == 0);
					return true;
			}
			return false;
		}
		/// <summary>
		/// Float inputs are truncated toward zero by the cast: 2.7 gives 2 and -2.7 gives -2. The
		/// int inputs 3 and 6 pass through unchanged.
		/// </summary>
		public override bool GetInConValue(int valsel, ref int val)
		{
			switch (valsel) {
				case 0:		// digin
					val = ((DigiStateIn & 1)) != 0 ? 1 : 0;
					return true;
				case 1:		// input Float
					val = (int)var1_var;
					return true;
				case 2:		// input Float
					val = (int)var2_var;
					return true;
				case 3:		// input Int
					val = updatetime_var;
					return true;
				case 4:		// input Float
					val = (int)diagmin_var;
					return true;
				case 5:		// input Float
					val = (int)diagmax_var;
					return true;
				case 6:		// input Int
					val = bg_color_var;
					return true;
			}
			return false;
		}
		/// <summary>
		/// The bit gives 1 or 0. Int inputs widen to float, so a large bg_color_var such as
		/// 16777217 would round to the nearest representable float.
		/// </summary>
		public override bool GetInConValue(int valsel,  ref float val)
		{
			switch (valsel) {
				case 0:		// digin
					val = ((DigiStateIn & 1)) != 0 ? (float)1 : (float)0;
					return true;
				case 1:		// input Float
					val = (float)var1_var;
					return true;
				case 2:		// input Float
					val = (float)var2_var;
					return true;
				case 3:		// input Int
					val = updatetime_var;
					return true;
				case 4:		// input Float
					val = (float)diagmin_var;
					return true;
				case 5:		// input Float
					val = (float)diagmax_var;
					return true;
				case 6:		// input Int
					val = bg_color_var;
					return true;
			}
			return false;
			
		}
		
		/// <summary>
		/// An unknown valsel returns 0, which cannot be told apart from a real zero input.
		/// </summary>
		public override double GetInConValue(int valsel) {
			switch (valsel) {
				case 0:		// bit
					return (DigiStateIn & 1) == 0 ? 0 : 1;
				case 1:		// input Float
					return var1_var;
				case 2:		// input Float
					return var2_var;
				case 3:		// input Int
					return updatetime_var;
				case 4:		// input Float
					return diagmin_var;
				case 5:		// input Float
					return diagmax_var;
				case 6:		// input Int
					return bg_color_var;
			}
			return 0;
		}
		
		/// <summary>
		/// Values 1 to 6 go through the property setters, so each change is sent to the device and
		/// notifies. true becomes 1 and false becomes 0. Valsel 0 edits DigiStateIn directly.
		/// </summary>
		public override void SetInConValue(int valsel, bool val)
		{
			switch (valsel) {
				case 0:		// digin
					if (val)
						DigiStateIn |= 1;
					else
						DigiStateIn &= 0xfffe;
					break;
				case 1:		// input Float
					var1_var = (val ? (float)1 : (float)0);
					break;
				case 2:		// input Float
					var2_var = (val ? (float)1 : (float)0);
					break;
				case 3:		// input Int
					updatetime_var = (val ? 1 : 0);
					break;
				case 4:		// input Float
					diagmin_var = (val ? (float)1 : (float)0);
					break;
				case 5:		// input Float
					diagmax_var = (val ? (float)1 : (float)0);
					break;
				case 6:		// input Int
					bg_color_var = (val ? 1 : 0);
					break;
			}
			}
		/// <summary>
		/// Any nonzero int sets the visible bit. The int is converted to float for the float inputs
		/// and passed as is to updatetime and bg color.
		/// </summary>
		public override void SetInConValue(int valsel, int val)
		{
			switch (valsel) {
				case 0:		// digin
					if (val != 0)
						DigiStateIn |= 1;
					else
						DigiStateIn &= 0xfffe;
					break;
				case 1:		// input Float
					var1_var = (float)val;
					break;
				case 2:		// input Float
					var2_var = (float)val;
					break;
				case 3:		// input Int
					updatetime_var = (int)val;
					break;
				case 4:		// input Float
					diagmin_var = (float)val;
					break;
				case 5:		// input Float
					diagmax_var = (float)val;
					break;
				case 6:		// input Int
					bg_color_var = (int)val;
					break;
			}
			}

		/// <summary>
		/// For the int inputs the float is truncated: 1500.9 stores 1500 in updatetime_var. The bit
		/// is set for any nonzero value, including fractions such as 0.5.
		/// </summary>
		public override void SetInConValue(int valsel, float val)
		{
			switch (valsel) {
				case 0:		// digin
					if (val != 0)
						DigiStateIn |= 1;
					else
						DigiStateIn &= 0xfffe;
					break;
				case 1:		// input Float
					var1_var = (float)val;
					break;
				case 2:		// input Float
					var2_var = (float)val;
					break;
				case 3:		// input Int
					updatetime_var = (int)val;
					break;
				case 4:		// input Float
					diagmin_var = (float)val;
					break;
				case 5:		// input Float
					diagmax_var = (float)val;
					break;
				case 6:		// input Int
					bg_color_var = (int)val;
					break;
			}
			}
		/// <summary>
		/// Sends the current value of one input to the device, not a new one, so callers set the
		/// value first. It waits up to 1000 ms for the shared DataUpdateLock and returns silently,
		/// writing nothing, if the lock is not obtained.
		/// </summary>
		public override void WriteInValaue(int valsel)
		{
		    if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                return;
            }

		    try
		    {
		        var ba = new byte[0];
		        var tmp_abs_addr = 0;
		        switch (valsel) {
		            case 0: // digin
		                ba = BitConverter.GetBytes(DigiStateIn);
		                tmp_abs_addr = DigiStateInAddrOffset;
		                break;
		            case 1: // input Float
		                ba = BitConverter.GetBytes(var1_var);
		                tmp_abs_addr = var1_var_memaddr;
		                break;
		            case 2: // input Float
		                ba = BitConverter.GetBytes(var2_var);
		                tmp_abs_addr = var2_var_memaddr;
		                break;
		            case 3: // input Int
		                ba = BitConverter.GetBytes(updatetime_var);
		                tmp_abs_addr = updatetime_var_memaddr;
		                break;
		            case 4: // input Float
		                ba = BitConverter.GetBytes(diagmin_var);
		                tmp_abs_addr = diagmin_var_memaddr;
		                break;
		            case 5: // input Float
		                ba = BitConverter.GetBytes(diagmax_var);
		                tmp_abs_addr = diagmax_var_memaddr;
		                break;
		            case 6: // input Int
		                ba = BitConverter.GetBytes(bg_color_var);
		                tmp_abs_addr = bg_color_var_memaddr;
		                break;
		        }

		        // An unknown valsel leaves ba as the empty array, so nothing is sent.
		        if (ba != null && ba.Length > 0)
		        {
		            // For Id 4 and valsel 5 this writes 4 bytes to 800 + 0 + 84 = 884.
		            Device.commands.umsr_BlockSetBlockConfig((uint) (Id*200 + 0 + tmp_abs_addr), (uint) (ba.Length), ba);
		        }
		    }
		    finally
		    {
		        Monitor.Exit(umsrBlock.DataUpdateLock);
		    }
		}

		/// <summary>
		/// Outputs by ConID. 200 is true when Status is nonzero. 0 is bit 0 of DigiStateOut, and 16
		/// is the opposite, so a set bit gives true for 0 and false for 16. 37 tests bg_color_var
		/// for nonzero.
		/// </summary>
		public override bool GetConValue(int valsel, ref bool val)
		{
			switch (valsel) {
				case 200:		// block state
					val = (Status != 0);
					return true;
				case 0:		// "is visible"
					val = ((DigiStateOut & 1)) != 0 ;
					return true;
				case 16:		// "is visible"
					val = ((DigiStateOut & 1)) == 0 ;
					return true;
				case 37:		// bg color
					val = !(bg_color_var == 0);
					return true;
			}
			return false;
		}
		/// <summary>
		/// Gives Status itself for 200, 1/0 and its inverse for the visible bit, and bg_color_var
		/// unchanged for 37.
		/// </summary>
		public override bool GetConValue(int valsel, ref int val)
		{
			switch (valsel) {
				case 200:		// block state
					val = Status;
					return true;
				case 0:		// "is visible"
					val = ((DigiStateOut & 1)) != 0 ? 1 : 0;
					return true;
				case 16:		// "is visible"
					val = ((DigiStateOut & 1)) == 0 ? 1 : 0;
					return true;
				case 37:		// bg color
					val = bg_color_var;
					return true;
			}
			return false;
		}
		/// <summary>
		/// Float form of the same outputs. ConID 16 yields 0 when bit 0 is set and 1 when it is
		/// clear.
		/// </summary>
		public override bool GetConValue(int valsel, ref float val)
		{
			switch (valsel) {
				case 200:		// block state
					val = Status;
					return true;
				case 0:		// "is visible"
					val = ((DigiStateOut & 1)) != 0 ? 1 : 0;
					return true;
				case 16:		// "is visible"
					val = ((DigiStateOut & 1)) != 0 ? 0 : 1;
					return true;
				case 37:		// bg color
					val = bg_color_var;
					return true;
			}
			return false;
		}
		/// <summary>
		/// Output types for the ConIDs handled by GetConValue. Any other ConID yields No.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel) {
			case 200:		// block state
				return BlockConnectionDataTyp.int_type;
			case 0:		// "is visible"
				return BlockConnectionDataTyp.dig_type;
			case 16:		// "is visible"
				return BlockConnectionDataTyp.dig_type;
			case 37:		// bg color
				return BlockConnectionDataTyp.int_type;
			}
			return BlockConnectionDataTyp.No;
		}
		/// <summary>
		/// Input types by InIndex 0 to 6, matching the DataType of the input connections declared
		/// above. Any other index yields No.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			switch (valsel) {
			case 0:		// digin
				return BlockConnectionDataTyp.dig_type;
			case 1:		// input Float
				return BlockConnectionDataTyp.float_type;
			case 2:		// input Float
				return BlockConnectionDataTyp.float_type;
			case 3:		// input Int
				return BlockConnectionDataTyp.int_type;
			case 4:		// input Float
				return BlockConnectionDataTyp.float_type;
			case 5:		// input Float
				return BlockConnectionDataTyp.float_type;
			case 6:		// input Int
				return BlockConnectionDataTyp.int_type;
			}
			return BlockConnectionDataTyp.No;
		}
		#endregion /* Connection */
	}
	}
