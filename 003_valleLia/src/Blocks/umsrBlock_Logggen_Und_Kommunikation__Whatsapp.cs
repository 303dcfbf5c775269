/*
 * Defines one device function block with ten inputs (six digital bits, two float and two int
 * values), five outputs and two 20-byte text settings, and the byte layout that moves them between
 * host and device. The byte-array methods read or write the values in device-offset order (68
 * through 135), followed by one BlockId/ValSel pair per input. The refresh path raises
 * PropertyChanged only for values that differ. When Device and its commands are present, each
 * value property first writes to the device at Id * 200 plus its offset and then updates its
 * backing field, so the bindings and the generic accessors (valsel 0 to 9 for inputs) work on the
 * same state. Outputs are read through GetConValue, keyed by ConID: 0, 16, 36 to 38, and 200 for
 * Status.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.ComponentModel;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;

using valleLia.umsrSystem;
using valleLia.Resources;

namespace valleLia.Blocks
{
    /// <summary>
    /// Subclass of umsrBlock whose state occupies a 68-byte value area at device offsets 68 to 135,
    /// plus ten two-byte input link records at 136 to 155.
    /// </summary>
    public class umsrBlock_Logggen_Und_Kommunikation__Whatsapp : umsrBlock
	{
        /// <summary>
        /// Backing fields for the last known values. InitBlockDetails and BlockDataDetailsUpdate
        /// write these directly, bypassing the property setters, so loading from a byte array never
        /// triggers a device write.
        /// </summary>
        private float _val_1_var;
        private float _val_2_var;
        private int _val_3_var;
        private int _val_4_var;
        private int _cnt_var;
        private int _timecode_var;
        /// <summary>
        /// Unsigned, so the int overload of GetConValue has to cast it.
        /// </summary>
        private uint _error_code_var;
        // Value type of the block: an internal variable, no specific value type (0); the names SetDefaults gives its values.
        enum UMSR_VARTYP : uint { UMSR_VARTYP_INTERN_VAR = 0 }
        /// <summary>
        /// Assigned only in SetDefaults, to a single entry.
        /// </summary>
        private string[] ValueNames;

        /// <summary>
        /// Maps init status code 16 to a localized text for this block; every other code falls
        /// through to the base class's general descriptions.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                // function unavailable
                case 16: return API_Strings.ResourceManager.GetString("BF_logggen_und_kommunikation___WHATSAPP__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
                default: break;
            }
            // general block init status codes
            return base.GetInitStatusDescription(code);
        }

		/// <summary>
		/// Defaults to true. The state of the enable input is read back through IsEnableInSet from
		/// bit 0 of DigiStateIn.
		/// </summary>
		public override bool HasEnableFunctionIn { get; set; } = true;

        #region connection_descr

        /// <summary>
        /// The six digital inputs bind to bits 0 to 5 of DigiStateIn (var_mem_offset_addr 60) and
        /// use InIndex and ConID 0 to 5, which are also the valsel values of GetInConValue and
        /// SetInConValue. Their link records start at 136 and sit two bytes apart.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___WHATSAPP__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable", conection_mem_offset_addr = 136, var_mem_offset_addr = 60, ConID = 0 };

        /// <summary>
        /// Only this input sets RisingEdgeIn.
        /// </summary>
        public umsrBlockConnection Do_Send_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___WHATSAPP__din__DO_SEND_Desc, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Do_Send_Connection", InIndex = 1, IsIn = true, Label = "do send", conection_mem_offset_addr = 138, var_mem_offset_addr = 60, ConID = 1 };

        public umsrBlockConnection State_1_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___WHATSAPP__din__STATE_1_Desc, BindingVar = "DigiStateIn_Bit2", BindingConnectionVar = "State_1_Connection", InIndex = 2, IsIn = true, Label = "state 1", conection_mem_offset_addr = 140, var_mem_offset_addr = 60, ConID = 2 };

        /// <summary>
        /// From this input on, ShowDiagramLine is turned off; among the inputs only enable, do send
        /// and state 1 leave it unset.
        /// </summary>
        public umsrBlockConnection State_2_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___WHATSAPP__din__STATE_2_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit3", BindingConnectionVar = "State_2_Connection", InIndex = 3, IsIn = true, Label = "state 2", conection_mem_offset_addr = 142, var_mem_offset_addr = 60, ConID = 3 };

        public umsrBlockConnection Stete_3_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___WHATSAPP__din__STETE_3_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit4", BindingConnectionVar = "Stete_3_Connection", InIndex = 4, IsIn = true, Label = "stete 3", conection_mem_offset_addr = 144, var_mem_offset_addr = 60, ConID = 4 };

        public umsrBlockConnection State_4_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___WHATSAPP__din__STATE_4_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit5", BindingConnectionVar = "State_4_Connection", InIndex = 5, IsIn = true, Label = "state 4", conection_mem_offset_addr = 146, var_mem_offset_addr = 60, ConID = 5 };

        /// <summary>
        /// Numeric inputs use InIndex 6 to 9 as valsel but ConID 32 to 35. Their
        /// var_mem_offset_addr values match the val_*_var_memaddr fields and the literal offsets in
        /// the property setters.
        /// </summary>
        public umsrBlockConnection Val_1_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_logggen_und_kommunikation___WHATSAPP__nin__VAL_1__Desc, BindingVar = "val_1_var", BindingConnectionVar = "Val_1_Connection", InIndex = 6, IsIn = true, Label = "val 1", conection_mem_offset_addr = 148, var_mem_offset_addr = 68, ConID = 32 };

        public umsrBlockConnection Val_2_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_logggen_und_kommunikation___WHATSAPP__nin__VAL_2__Desc, BindingVar = "val_2_var", BindingConnectionVar = "Val_2_Connection", InIndex = 7, IsIn = true, Label = "val 2", conection_mem_offset_addr = 150, var_mem_offset_addr = 72, ConID = 33 };

        public umsrBlockConnection Val_3_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_logggen_und_kommunikation___WHATSAPP__nin__VAL_3__Desc, BindingVar = "val_3_var", BindingConnectionVar = "Val_3_Connection", InIndex = 8, IsIn = true, Label = "val 3", conection_mem_offset_addr = 152, var_mem_offset_addr = 76, ConID = 34 };

        public umsrBlockConnection Val_4_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_logggen_und_kommunikation___WHATSAPP__nin__VAL_4__Desc, BindingVar = "val_4_var", BindingConnectionVar = "Val_4_Connection", InIndex = 9, IsIn = true, Label = "val 4", conection_mem_offset_addr = 154, var_mem_offset_addr = 80, ConID = 35 };

        /// <summary>
        /// Output ConIDs 0, 16 and 36 to 38 are the keys that GetConValue and
        /// GetOutConnectionDataTyp switch on. Both digital outputs read bit 0 of DigiStateOut.
        /// </summary>
        public umsrBlockConnection Is_Send_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___WHATSAPP__dout__IS_SEND_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "Is_Send_OutConnection", InIndex = 0, IsIn = false, Label = "is send", var_mem_offset_addr = 60, ConID = 0 };

        /// <summary>
        /// Inverted view of bit 0 of DigiStateOut: GetConValue returns true for ConID 16 exactly
        /// when Is_Send_OutConnection reads false.
        /// </summary>
        public umsrBlockConnection NotIs_Send_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___WHATSAPP__dout__IS_SEND_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotIs_Send_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16 };

        /// <summary>
        /// The numeric outputs map to cnt_var, timecode_var and error_code_var at offsets 84, 88
        /// and 92, each four bytes wide.
        /// </summary>
        public umsrBlockConnection Cnt_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Cnt_OutConnection", Desc = API_Strings.BF_logggen_und_kommunikation___WHATSAPP__nout__CNT__Desc, BindingVar = "cnt_var", InIndex = 36, IsIn = true, Label = "cnt", var_mem_offset_addr = 84, ConID = 36 };

        public umsrBlockConnection Timecode_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Timecode_OutConnection", Desc = API_Strings.BF_logggen_und_kommunikation___WHATSAPP__nout__TIMECODE__Desc, ShowDiagramLine = false, BindingVar = "timecode_var", InIndex = 37, IsIn = true, Label = "TimeCode", var_mem_offset_addr = 88, ConID = 37 };

        public umsrBlockConnection Error_Code_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.uint32_type, DefaultValue = "0", BindingConnectionVar = "Error_Code_OutConnection", Desc = API_Strings.BF_logggen_und_kommunikation___WHATSAPP__nout__ERROR_CODE__Desc, ShowDiagramLine = false, BindingVar = "error_code_var", InIndex = 38, IsIn = true, Label = "error code", var_mem_offset_addr = 92, ConID = 38 };

        /// <summary>
        /// Editable text setting stored in a 20-byte slot at offset 96. The telnr_var setter sends
        /// at most 19 UTF-8 text bytes plus a terminator into it.
        /// </summary>
        public umsrInternVarDesc Telnr_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.text_type_20, DefaultValue = "0", BindingConnectionVar = "Telnr_InternVarDesc", Desc = API_Strings.BF_logggen_und_kommunikation___WHATSAPP__setting__TELNR__Desc, BindingVar = "telnr_var", CanEdit = true, Label = "TelNr" };

        /// <summary>
        /// Second 20-byte text slot, at offset 116, so it ends at 136, where the first input link
        /// record begins.
        /// </summary>
        public umsrInternVarDesc API_Key_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.text_type_20, DefaultValue = "0", BindingConnectionVar = "API_Key_InternVarDesc", Desc = API_Strings.BF_logggen_und_kommunikation___WHATSAPP__setting__API_KEY__Desc, BindingVar = "api_key_var", CanEdit = true, Label = "API Key" };


        #endregion
        #region var_descr

        /// <summary>
        /// Device offsets of the values within the block's address range, which starts at Id * 200.
        /// WriteInValaue reads these fields, but the property setters repeat the same numbers as
        /// literals, so any change must be made in both places.
        /// </summary>
        public int val_1_var_memaddr = 68;
        public int val_2_var_memaddr = 72;
        public int val_3_var_memaddr = 76;
        public int val_4_var_memaddr = 80;
        public int cnt_var_memaddr = 84;
        public int timecode_var_memaddr = 88;
        public int error_code_var_memaddr = 92;
        /// <summary>
        /// Starts with the same text SetDefaults assigns, so on a new object that assignment
        /// returns early without a device write.
        /// </summary>
        private string _telnr_var = "TelNr";
        public int telnr_var_memaddr = 96;
        private string _api_key_var = "API Key";
        public int api_key_var_memaddr = 116;

        #endregion
        #region constructors

        /// <summary>
        /// Builds a block from defaults only; Id is not set here.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Whatsapp(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

		/// <summary>
		/// Id is set before SetDefaults because every setter computes its device address from Id.
		/// InitByExtCode runs again after MetaInfo.ExtCode is assigned, since the call inside
		/// SetDefaults ran before the code was set.
		/// </summary>
		public umsrBlock_Logggen_Und_Kommunikation__Whatsapp(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
			Id = id;
			SetDefaults();
			MetaInfo.ExtCode = ExtCode;
			InitByExtCode();
        }

        /// <summary>
        /// Defaults come first and BlockInit(id, ba) second, so SetDefaults does not reset what
        /// BlockInit loads. InitByExtCode then runs with whatever MetaInfo.ExtCode holds after
        /// loading.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Whatsapp(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
			Id = id;
			SetDefaults();
			BlockInit(id, ba);
			InitByExtCode();
        }

        #endregion
        #region methods

        /// <summary>
        /// Resets the metadata, the digital input word and all values, then rebuilds the connection
        /// lists. The value assignments go through the properties. On a fresh object they equal the
        /// field initializers and return early, but on a later call any value that differs is sent
        /// to the device when Device.commands is present.
        /// </summary>
        public override void SetDefaults()
        {
            HasDoc = true;
            DocFileName = "whatsapp";
            DataLength = 76;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            BlockName = API_Strings.BFGroup__logggen_und_kommunikation___Name;
            BlockLabel = "dat";
            BlockDesc = API_Strings.BFGroup__logggen_und_kommunikation___Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__WHATSAPP;
            Name = API_Strings.BF_logggen_und_kommunikation___WHATSAPP__Name;
            Desc = API_Strings.BF_logggen_und_kommunikation___WHATSAPP__Desc;
            Label = "what";
            SymbolFile = "block_image2/whatsapp.png";
            SymbolFileOrg = "block_image2/whatsapp.png";
        //          setting editor control info

            MetaInfo.Format = 0x03;
            MetaInfo.Name = API_Strings.BF_logggen_und_kommunikation___WHATSAPP__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";                                // default unit
            MetaInfo.Setting = 0xffff;

            ValueVataTyp = (uint)UMSR_VARTYP.UMSR_VARTYP_INTERN_VAR;

            ValueNames = new string[] { "Param" };

            // Param is reset to 0. The null-conditional call notifies ParamBitField's listeners
            // only if that object exists.
            Param = (byte)Convert.ToInt32(0);
            ParamBitField?.AllPropertychanged();
               
            DigiStateIn = 0;

            DigiStateIn = Convert.ToUInt16(0);

            // Convert.ToByte("0") yields 0, which is widened to each property's type.
            val_1_var = Convert.ToByte("0");

            val_2_var = Convert.ToByte("0");

            val_3_var = Convert.ToByte("0");

            val_4_var = Convert.ToByte("0");

            cnt_var = Convert.ToByte("0");

            timecode_var = Convert.ToByte("0");

            error_code_var = Convert.ToUInt32("0");

            telnr_var = "TelNr";

            api_key_var = "API Key";

            // Resets every input link to 0xff / 0 and replaces the connection arrays before
            // InitByExtCode runs.
            InitConnektionLists();

            InitByExtCode();
        }

		/// <summary>
		/// Inits the block details.
		/// </summary>
		/// <param name="id">Identifier.</param>
		/// <param name="ba">Ba.</param>
		/// <param name="pos">Position.</param>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Reads seven four-byte values, two raw 20-byte text slots, then one BlockId and one
            // ValSel byte per input, advancing pos by 88 in total. The order follows device
            // offsets 68 to 155. ba must hold at least pos + 88 bytes, or BitConverter or the
            // indexer throws.
            _val_1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _val_2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _val_3_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _val_4_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _timecode_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _error_code_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            // All 20 bytes are decoded, so trailing NUL characters stay in the string here:
            // "12345" followed by 15 zero bytes gives a 20-character string.
            // BlockDataDetailsUpdate, by contrast, cuts at the first NUL.
            _telnr_var = Encoding.UTF8.GetString(ba, pos, 20);
            pos += 20;
            _api_key_var = Encoding.UTF8.GetString(ba, pos, 20);
            pos += 20;

            // Link records follow in input order 0 to 9, two bytes each: source BlockId, then
            // ValSel.
            Enable_Connection.BlockId = ba[pos];
            pos++;
            Enable_Connection.ValSel = ba[pos];
            pos++;
            Do_Send_Connection.BlockId = ba[pos];
            pos++;
            Do_Send_Connection.ValSel = ba[pos];
            pos++;
            State_1_Connection.BlockId = ba[pos];
            pos++;
            State_1_Connection.ValSel = ba[pos];
            pos++;
            State_2_Connection.BlockId = ba[pos];
            pos++;
            State_2_Connection.ValSel = ba[pos];
            pos++;
            Stete_3_Connection.BlockId = ba[pos];
            pos++;
            Stete_3_Connection.ValSel = ba[pos];
            pos++;
            State_4_Connection.BlockId = ba[pos];
            pos++;
            State_4_Connection.ValSel = ba[pos];
            pos++;
            Val_1_Connection.BlockId = ba[pos];
            pos++;
            Val_1_Connection.ValSel = ba[pos];
            pos++;
            Val_2_Connection.BlockId = ba[pos];
            pos++;
            Val_2_Connection.ValSel = ba[pos];
            pos++;
            Val_3_Connection.BlockId = ba[pos];
            pos++;
            Val_3_Connection.ValSel = ba[pos];
            pos++;
            Val_4_Connection.BlockId = ba[pos];
            pos++;
            Val_4_Connection.ValSel = ba[pos];
            pos++;
        }

		/// <summary>
		/// Blocks the data details update.
		/// </summary>
		/// <param name="ba">Ba.</param>
		/// <param name="pos">Position.</param>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Scratch values reused for each field; ot holds the position of the first NUL, or -1
            // if there is none.
            int iv = 0;     // int value
            float fv = 0;   // float value

            uint uiv = 0;   // uint value

            string tsv = "";   // text value

            int ot = -1;       // string index for \0 position
            
            // Refreshes the same 68-byte value area as InitBlockDetails but not the link records,
            // advancing pos by 68. It writes the backing fields, so nothing is sent back to the
            // device.
            fv = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // Exact float comparison. A NaN never equals itself, so a NaN value raises the event
            // on every refresh.
            if (_val_1_var != fv) { _val_1_var = fv; OnPropertyChanged(new PropertyChangedEventArgs("val_1_var")); }

            fv = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_val_2_var != fv) { _val_2_var = fv; OnPropertyChanged(new PropertyChangedEventArgs("val_2_var")); }

            iv = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_val_3_var != iv) { _val_3_var = iv; OnPropertyChanged(new PropertyChangedEventArgs("val_3_var")); }

            iv = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_val_4_var != iv) { _val_4_var = iv; OnPropertyChanged(new PropertyChangedEventArgs("val_4_var")); }

            iv = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_cnt_var != iv) { _cnt_var = iv; OnPropertyChanged(new PropertyChangedEventArgs("cnt_var")); }

            iv = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_timecode_var != iv) { _timecode_var = iv; OnPropertyChanged(new PropertyChangedEventArgs("timecode_var")); }

            uiv = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            if (_error_code_var != uiv) { _error_code_var = uiv; OnPropertyChanged(new PropertyChangedEventArgs("error_code_var")); }

            tsv = Encoding.UTF8.GetString(ba, pos, 20);
            pos += 20;
            // Cuts at the first NUL: the bytes "12345" followed by zeros give "12345". A slot with
            // no NUL keeps the text of all 20 bytes, and a multi-byte character split at the slot
            // edge decodes to U+FFFD.
            ot = tsv.IndexOf('\0');
            if (ot >= 0) {
                tsv = tsv.Substring(0, ot);
            }
            // The comparison uses the trimmed text. A string loaded by InitBlockDetails still
            // carries trailing NULs, so the first refresh reports it as changed once, and later
            // refreshes settle.
            if ( _telnr_var != tsv)
            { _telnr_var = tsv.Replace("\0", ""); OnPropertyChanged(new PropertyChangedEventArgs("telnr_var")); }

            tsv = Encoding.UTF8.GetString(ba, pos, 20);
            pos += 20;
            ot = tsv.IndexOf('\0');
            if (ot >= 0) {
                tsv = tsv.Substring(0, ot);
            }
            // Same trimming and comparison for the second text slot.
            if ( _api_key_var != tsv)
            { _api_key_var = tsv.Replace("\0", ""); OnPropertyChanged(new PropertyChangedEventArgs("api_key_var")); }

        }

		/// <summary>
		/// Gets the block details.
		/// </summary>
		/// <param name="id">Identifier.</param>
		/// <param name="ba">Ba.</param>
		/// <param name="pos">Position.</param>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] mb;  // mem byte buffer

            // Writes InitBlockDetails' layout back into ba at pos, advancing pos by 88. The values
            // come through the property getters, which only return the backing fields.
            mb = BitConverter.GetBytes(val_1_var);
            System.Buffer.BlockCopy(mb, 0, ba, pos, mb.Length);
            pos += 4;
            mb = BitConverter.GetBytes(val_2_var);
            System.Buffer.BlockCopy(mb, 0, ba, pos, mb.Length);
            pos += 4;
            mb = BitConverter.GetBytes(val_3_var);
            System.Buffer.BlockCopy(mb, 0, ba, pos, mb.Length);
            pos += 4;
            mb = BitConverter.GetBytes(val_4_var);
            System.Buffer.BlockCopy(mb, 0, ba, pos, mb.Length);
            pos += 4;
            mb = BitConverter.GetBytes(cnt_var);
            System.Buffer.BlockCopy(mb, 0, ba, pos, mb.Length);
            pos += 4;
            mb = BitConverter.GetBytes(timecode_var);
            System.Buffer.BlockCopy(mb, 0, ba, pos, mb.Length);
            pos += 4;
            mb = BitConverter.GetBytes(error_code_var);
            System.Buffer.BlockCopy(mb, 0, ba, pos, mb.Length);
            pos += 4;
            // Text longer than 20 UTF-8 bytes is cut at byte 20, which can split a multi-byte
            // character. Shorter text writes only its own bytes, and the rest of the slot keeps
            // what ba already held, while pos still moves 20: "TelNr" writes 5 bytes and leaves 15
            // untouched.
            mb = Encoding.UTF8.GetBytes(telnr_var);
            int mbl = mb.Length;
            if (mbl > 20) mbl = 20;
            System.Buffer.BlockCopy(mb, 0, ba, pos, mbl);
            pos += 20;
            mb = Encoding.UTF8.GetBytes(api_key_var);
            int mbl1 = mb.Length;
            if (mbl1 > 20) mbl1 = 20;
            System.Buffer.BlockCopy(mb, 0, ba, pos, mbl1);
            pos += 20;
            
            // Link records are written in the same input order in which they are read.
            ba[pos] = Enable_Connection.BlockId;
            pos++;
            ba[pos] = Enable_Connection.ValSel;
            pos++;
            ba[pos] = Do_Send_Connection.BlockId;
            pos++;
            ba[pos] = Do_Send_Connection.ValSel;
            pos++;
            ba[pos] = State_1_Connection.BlockId;
            pos++;
            ba[pos] = State_1_Connection.ValSel;
            pos++;
            ba[pos] = State_2_Connection.BlockId;
            pos++;
            ba[pos] = State_2_Connection.ValSel;
            pos++;
            ba[pos] = Stete_3_Connection.BlockId;
            pos++;
            ba[pos] = Stete_3_Connection.ValSel;
            pos++;
            ba[pos] = State_4_Connection.BlockId;
            pos++;
            ba[pos] = State_4_Connection.ValSel;
            pos++;
            ba[pos] = Val_1_Connection.BlockId;
            pos++;
            ba[pos] = Val_1_Connection.ValSel;
            pos++;
            ba[pos] = Val_2_Connection.BlockId;
            pos++;
            ba[pos] = Val_2_Connection.ValSel;
            pos++;
            ba[pos] = Val_3_Connection.BlockId;
            pos++;
            ba[pos] = Val_3_Connection.ValSel;
            pos++;
            ba[pos] = Val_4_Connection.BlockId;
            pos++;
            ba[pos] = Val_4_Connection.ValSel;
            pos++;

        }

        // bindings


        public bool digin_Enable { get { return ((DigiStateIn & 0x1)!= 0); } set { bool cv = ((DigiStateIn & 0x1)!=0); if (value != cv) { if (value) DigiStateIn |= 0x1; else DigiStateIn &= 0xfffe; OnPropertyChanged("digin_Enable"); } } }
        /// <summary>
        /// Reads bit 0 through the base's DigiStateIn_Bit0. The setter discards its value, so the
        /// enable bit has to be changed through digin_Enable or SetInConValue(0, ...).
        /// </summary>
        public override bool IsEnableInSet { get { return DigiStateIn_Bit0 != 0; } set { ; } }

        /// <summary>
        /// Each digin_ property tests or changes one DigiStateIn bit and notifies only on an actual
        /// change. Clearing uses the 16-bit complement of the mask: 0x0007 &amp;= 0xfffd gives
        /// 0x0005. These setters do not call the device themselves; WriteInValaue sends the word.
        /// </summary>
        public bool digin_Do_Send { get { return ((DigiStateIn & 0x2)!= 0); } set { bool cv = ((DigiStateIn & 0x2)!=0); if (value != cv) { if (value) DigiStateIn |= 0x2; else DigiStateIn &= 0xfffd; OnPropertyChanged("digin_Do_Send"); } } }

        public bool digin_State_1 { get { return ((DigiStateIn & 0x4)!= 0); } set { bool cv = ((DigiStateIn & 0x4)!=0); if (value != cv) { if (value) DigiStateIn |= 0x4; else DigiStateIn &= 0xfffb; OnPropertyChanged("digin_State_1"); } } }

        public bool digin_State_2 { get { return ((DigiStateIn & 0x8)!= 0); } set { bool cv = ((DigiStateIn & 0x8)!=0); if (value != cv) { if (value) DigiStateIn |= 0x8; else DigiStateIn &= 0xfff7; OnPropertyChanged("digin_State_2"); } } }

        public bool digin_Stete_3 { get { return ((DigiStateIn & 0x10)!= 0); } set { bool cv = ((DigiStateIn & 0x10)!=0); if (value != cv) { if (value) DigiStateIn |= 0x10; else DigiStateIn &= 0xffef; OnPropertyChanged("digin_Stete_3"); } } }

        public bool digin_State_4 { get { return ((DigiStateIn & 0x20)!= 0); } set { bool cv = ((DigiStateIn & 0x20)!=0); if (value != cv) { if (value) DigiStateIn |= 0x20; else DigiStateIn &= 0xffdf; OnPropertyChanged("digin_State_4"); } } }


        /// <summary>
        /// Read-only. The bit comes from DigiStateOut, which this class does not set.
        /// </summary>
        public bool digout_Is_Send { get { return ((DigiStateOut & 0x1)!= 0); } }


        /// <summary>
        /// Setter order: return if the value is equal, send four bytes to device address Id * 200 +
        /// 68 when Device and its commands exist, then store and notify. With Id 3 the target is
        /// 668. If the device call throws, the field keeps its old value and no event is raised.
        /// </summary>
        public float val_1_var
        {
            get { return _val_1_var; }
            set
            {
                if (_val_1_var == value)
                {
                    return;
                }
                if (Device != null)
                {
                    if (Device.commands != null)
                    {
                        var data = BitConverter.GetBytes(value);
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), (uint)data.Length, data);
                    }
                }
                _val_1_var = value;

                OnPropertyChanged(new PropertyChangedEventArgs("val_1_var"));
            }
        }

        /// <summary>
        /// Same write-through pattern at offset 72; with Id 3 the target is 672.
        /// </summary>
        public float val_2_var
        {
            get { return _val_2_var; }
            set
            {
                if (_val_2_var == value)
                {
                    return;
                }
                if (Device != null)
                {
                    if (Device.commands != null)
                    {
                        var data = BitConverter.GetBytes(value);
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), (uint)data.Length, data);
                    }
                }
                _val_2_var = value;

                OnPropertyChanged(new PropertyChangedEventArgs("val_2_var"));
            }
        }

        /// <summary>
        /// Int value, written as four bytes at offset 76.
        /// </summary>
        public int val_3_var
        {
            get { return _val_3_var; }
            set
            {
                if (_val_3_var == value)
                {
                    return;
                }
                if (Device != null)
                {
                    if (Device.commands != null)
                    {
                        var data = BitConverter.GetBytes(value);
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), (uint)data.Length, data);
                    }
                }
                _val_3_var = value;

                OnPropertyChanged(new PropertyChangedEventArgs("val_3_var"));
            }
        }

        /// <summary>
        /// Int value at offset 80, with the same skip-if-equal rule.
        /// </summary>
        public int val_4_var
        {
            get { return _val_4_var; }
            set
            {
                if (_val_4_var == value)
                {
                    return;
                }
                if (Device != null)
                {
                    if (Device.commands != null)
                    {
                        var data = BitConverter.GetBytes(value);
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 80), (uint)data.Length, data);
                    }
                }
                _val_4_var = value;

                OnPropertyChanged(new PropertyChangedEventArgs("val_4_var"));
            }
        }

        /// <summary>
        /// Although it backs an output, this property has the same write-through setter, at offset
        /// 84.
        /// </summary>
        public int cnt_var
        {
            get { return _cnt_var; }
            set
            {
                if (_cnt_var == value)
                {
                    return;
                }
                if (Device != null)
                {
                    if (Device.commands != null)
                    {
                        var data = BitConverter.GetBytes(value);
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 84), (uint)data.Length, data);
                    }
                }
                _cnt_var = value;

                OnPropertyChanged(new PropertyChangedEventArgs("cnt_var"));
            }
        }

        /// <summary>
        /// Write-through at offset 88.
        /// </summary>
        public int timecode_var
        {
            get { return _timecode_var; }
            set
            {
                if (_timecode_var == value)
                {
                    return;
                }
                if (Device != null)
                {
                    if (Device.commands != null)
                    {
                        var data = BitConverter.GetBytes(value);
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 88), (uint)data.Length, data);
                    }
                }
                _timecode_var = value;

                OnPropertyChanged(new PropertyChangedEventArgs("timecode_var"));
            }
        }

        /// <summary>
        /// Four unsigned bytes written at offset 92.
        /// </summary>
        public uint error_code_var
        {
            get { return _error_code_var; }
            set
            {
                if (_error_code_var == value)
                {
                    return;
                }
                if (Device != null)
                {
                    if (Device.commands != null)
                    {
                        var data = BitConverter.GetBytes(value);
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 92), (uint)data.Length, data);
                    }
                }
                _error_code_var = value;

                OnPropertyChanged(new PropertyChangedEventArgs("error_code_var"));
            }
        }

        public string telnr_var
        {
            get { return _telnr_var; }
            set
            {
                if (_telnr_var == value)
                {
                    return;
                }
                // Without a Device or commands, the text is stored as given, with no NUL removal
                // and no length limit. Only the device path trims it.
                if (Device != null)
                {
                    if (Device.commands != null)
                    {
                        // NULs are removed first so that the terminator added below is the only
                        // one in the bytes sent.
                        value = value.Replace("\0", "");
                        int ml = 20;    // max fijed size
                        // Text shorter than 20 UTF-8 bytes gets a terminator, and the length is its
                        // byte count plus one. For example, "12345" sends 6. Text of 20 or more
                        // bytes is cut to at most 19 bytes plus a terminator.
                        if( ml > Encoding.UTF8.GetByteCount(value)) {
                            value = value + "\0";
                            ml = Encoding.UTF8.GetByteCount(value);
                        } else {
                            while (Encoding.UTF8.GetByteCount(value) > 19) value = value.Substring(0, value.Length - 1);
                            value = value + "\0";
                            ml = Encoding.UTF8.GetByteCount(value);
                        }
                        var data = Encoding.UTF8.GetBytes(value);
                        // The length sent is ml, the terminated byte count, so only ml bytes are
                        // written, starting at offset 96.
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 96), (uint)ml, data);
                        // The terminator is stripped again, so the stored text is what was sent
                        // without its NUL. A 25-character ASCII input is stored cut to 19
                        // characters.
                        value = value.Replace("\0", "");
                    }
                }
                _telnr_var = value;

                OnPropertyChanged(new PropertyChangedEventArgs("telnr_var"));
            }
        }

        public string api_key_var
        {
            get { return _api_key_var; }
            set
            {
                if (_api_key_var == value)
                {
                    return;
                }
                if (Device != null)
                {
                    if (Device.commands != null)
                    {
                        value = value.Replace("\0", "");
                        int ml = 20;    // max fijed size
                        // Same NUL stripping, 19-byte limit and terminator as telnr_var, written
                        // at offset 116. A 30-character ASCII key is cut to 19 characters and
                        // sends 20 bytes, while "abc" sends 4.
                        if( ml > Encoding.UTF8.GetByteCount(value)) {
                            value = value + "\0";
                            ml = Encoding.UTF8.GetByteCount(value);
                        } else {
                            while (Encoding.UTF8.GetByteCount(value) > 19) value = value.Substring(0, value.Length - 1);
                            value = value + "\0";
                            ml = Encoding.UTF8.GetByteCount(value);
                        }
                        var data = Encoding.UTF8.GetBytes(value);
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 116), (uint)ml, data);
                        value = value.Replace("\0", "");
                    }
                }
                _api_key_var = value;

                OnPropertyChanged(new PropertyChangedEventArgs("api_key_var"));
            }
        }


		/// <summary>
		/// Builds new input, output and internal-variable arrays from the connection properties.
		/// Every input link is reset to BlockId 0xff and ValSel 0, so calling this after loading
		/// discards the links InitBlockDetails read. List order sets array order: inputs follow
		/// InIndex 0 to 9, and outputs follow ConID 0, 16, 36, 37 and 38.
		/// </summary>
		public void InitConnektionLists()
		{
			var coninlist = new List<umsrBlockConnection>();
			var conoutlist = new List<umsrBlockConnection>();
			var intvarlist = new List<umsrInternVarDesc>();


			Enable_Connection.BlockId = 0xff;
			Enable_Connection.ValSel = 0;
			coninlist.Add(Enable_Connection);

			Do_Send_Connection.BlockId = 0xff;
			Do_Send_Connection.ValSel = 0;
			coninlist.Add(Do_Send_Connection);

			State_1_Connection.BlockId = 0xff;
			State_1_Connection.ValSel = 0;
			coninlist.Add(State_1_Connection);

			State_2_Connection.BlockId = 0xff;
			State_2_Connection.ValSel = 0;
			coninlist.Add(State_2_Connection);

			Stete_3_Connection.BlockId = 0xff;
			Stete_3_Connection.ValSel = 0;
			coninlist.Add(Stete_3_Connection);

			State_4_Connection.BlockId = 0xff;
			State_4_Connection.ValSel = 0;
			coninlist.Add(State_4_Connection);

			Val_1_Connection.BlockId = 0xff;
			Val_1_Connection.ValSel = 0;
			coninlist.Add(Val_1_Connection);

			Val_2_Connection.BlockId = 0xff;
			Val_2_Connection.ValSel = 0;
			coninlist.Add(Val_2_Connection);

			Val_3_Connection.BlockId = 0xff;
			Val_3_Connection.ValSel = 0;
			coninlist.Add(Val_3_Connection);

			Val_4_Connection.BlockId = 0xff;
			Val_4_Connection.ValSel = 0;
			coninlist.Add(Val_4_Connection);


			conoutlist.Add(Is_Send_OutConnection);

			conoutlist.Add(NotIs_Send_Connection);

			conoutlist.Add(Cnt_OutConnection);

			conoutlist.Add(Timecode_OutConnection);

			conoutlist.Add(Error_Code_OutConnection);


			intvarlist.Add(Telnr_InternVarDesc);
			intvarlist.Add(API_Key_InternVarDesc);


			// Counts split by data type: 3 numeric and 2 digital outputs, 4 numeric and 6 digital
			// inputs.
			NumericOutConnectionCount = conoutlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			NumericInConnectionCout = coninlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

			DigitalOutConnectionCount = conoutlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			DigitalInConnectionCount = coninlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

			// parentblock is set on inputs and outputs only; the two internal-variable descriptors
			// do not get one.
			foreach(var v in coninlist) {
				v.parentblock = this;
			}
			foreach(var v in conoutlist) {
				v.parentblock = this;
			}

			InConnectionList = coninlist.ToArray();
			OutConnectionList = conoutlist.ToArray();
			InternVariableList = intvarlist.ToArray();
		}

		/// <summary>
		/// Gets the in con value.
		/// </summary>
		/// <returns><c>true</c>, if in con value was gotten, <c>false</c> otherwise.</returns>
		/// <param name="valsel">Valsel.</param>
		/// <param name="val">Value.</param>
		public override bool GetInConValue(int valsel, ref bool val)
		{
			// valsel is the input InIndex. Indices 0 to 5 test DigiStateIn bits, and 6 to 9 test
			// the values for non-zero, so a val_1_var of 0.5 gives true. Any other index leaves
			// val unchanged and returns false.
			switch(valsel) {
				case 0:
					val = (DigiStateIn & 0x1) != 0;
					return true;
				case 1:
					val = (DigiStateIn & 0x2) != 0;
					return true;
				case 2:
					val = (DigiStateIn & 0x4) != 0;
					return true;
				case 3:
					val = (DigiStateIn & 0x8) != 0;
					return true;
				case 4:
					val = (DigiStateIn & 0x10) != 0;
					return true;
				case 5:
					val = (DigiStateIn & 0x20) != 0;
					return true;
				case 6:
					val = val_1_var != 0;
					return true;
				case 7:
					val = val_2_var != 0;
					return true;
				case 8:
					val = val_3_var != 0;
					return true;
				case 9:
					val = val_4_var != 0;
					return true;
			}

			return false;
		}

		public override bool GetInConValue(int valsel, ref int val)
		{
			// Floats are truncated toward zero by the cast, so 2.7 gives 2 and -2.7 gives -2.
			// Digital inputs give 1 or 0.
			switch(valsel) {
				case 0:
					val = (DigiStateIn & 0x1) != 0 ? 1 : 0;
					return true;
				case 1:
					val = (DigiStateIn & 0x2) != 0 ? 1 : 0;
					return true;
				case 2:
					val = (DigiStateIn & 0x4) != 0 ? 1 : 0;
					return true;
				case 3:
					val = (DigiStateIn & 0x8) != 0 ? 1 : 0;
					return true;
				case 4:
					val = (DigiStateIn & 0x10) != 0 ? 1 : 0;
					return true;
				case 5:
					val = (DigiStateIn & 0x20) != 0 ? 1 : 0;
					return true;
				case 6:
					val = (int)val_1_var;
					return true;
				case 7:
					val = (int)val_2_var;
					return true;
				case 8:
					val = (int)val_3_var;
					return true;
				case 9:
					val = (int)val_4_var;
					return true;
			}

			return false;
		}

		public override bool GetInConValue(int valsel, ref float val)
		{
			// val_3_var and val_4_var convert to float exactly only up to 2^24 in magnitude;
			// 16777217 becomes 16777216.
			switch(valsel) {
				case 0:
					val = (DigiStateIn & 0x1) != 0 ? 1.0f : 0f;
					return true;
				case 1:
					val = (DigiStateIn & 0x2) != 0 ? 1.0f : 0f;
					return true;
				case 2:
					val = (DigiStateIn & 0x4) != 0 ? 1.0f : 0f;
					return true;
				case 3:
					val = (DigiStateIn & 0x8) != 0 ? 1.0f : 0f;
					return true;
				case 4:
					val = (DigiStateIn & 0x10) != 0 ? 1.0f : 0f;
					return true;
				case 5:
					val = (DigiStateIn & 0x20) != 0 ? 1.0f : 0f;
					return true;
				case 6:
					val = (float)val_1_var;
					return true;
				case 7:
					val = (float)val_2_var;
					return true;
				case 8:
					val = (float)val_3_var;
					return true;
				case 9:
					val = (float)val_4_var;
					return true;
			}

			return false;
		}

		public override double GetInConValue(int valsel)
		{
			// Returns the value directly instead of through a ref. An unknown index gives 0, which
			// cannot be told apart from a real zero.
			switch(valsel) {
				case 0:
					return (DigiStateIn & 0x1) != 0 ? 1.0 : 0;
				case 1:
					return (DigiStateIn & 0x2) != 0 ? 1.0 : 0;
				case 2:
					return (DigiStateIn & 0x4) != 0 ? 1.0 : 0;
				case 3:
					return (DigiStateIn & 0x8) != 0 ? 1.0 : 0;
				case 4:
					return (DigiStateIn & 0x10) != 0 ? 1.0 : 0;
				case 5:
					return (DigiStateIn & 0x20) != 0 ? 1.0 : 0;
				case 6:
					return val_1_var;
				case 7:
					return val_2_var;
				case 8:
					return val_3_var;
				case 9:
					return val_4_var;
			}

			return 0;
		}

		public override void SetInConValue(int valsel, bool val)
		{
			// Digital indices change one bit of DigiStateIn directly, not through the digin_
			// properties. Value indices go through the properties, so a change is written to the
			// device at once: valsel 6 with true sets val_1_var to 1.0. Unknown indices do
			// nothing.
			switch(valsel) {
				case 0:
					if(val) DigiStateIn |= 0x1;
					else DigiStateIn &= 0xfffe;
					break;
				case 1:
					if(val) DigiStateIn |= 0x2;
					else DigiStateIn &= 0xfffd;
					break;
				case 2:
					if(val) DigiStateIn |= 0x4;
					else DigiStateIn &= 0xfffb;
					break;
				case 3:
					if(val) DigiStateIn |= 0x8;
					else DigiStateIn &= 0xfff7;
					break;
				case 4:
					if(val) DigiStateIn |= 0x10;
					else DigiStateIn &= 0xffef;
					break;
				case 5:
					if(val) DigiStateIn |= 0x20;
					else DigiStateIn &= 0xffdf;
					break;
				case 6:
					val_1_var = (val ? 1 : 0);
					break;
				case 7:
					val_2_var = (val ? 1 : 0);
					break;
				case 8:
					val_3_var = (val ? 1 : 0);
					break;
				case 9:
					val_4_var = (val ? 1 : 0);
					break;
			}
		}

		public override void SetInConValue(int valsel, int val)
		{
			// Any non-zero int sets a digital bit, so 2 sets it just as 1 does. For indices 6 and
			// 7 the int converts implicitly to float.
			switch(valsel) {
				case 0:
					if(val != 0) DigiStateIn |= 0x1;
					else DigiStateIn &= 0xfffe;
					break;
				case 1:
					if(val != 0) DigiStateIn |= 0x2;
					else DigiStateIn &= 0xfffd;
					break;
				case 2:
					if(val != 0) DigiStateIn |= 0x4;
					else DigiStateIn &= 0xfffb;
					break;
				case 3:
					if(val != 0) DigiStateIn |= 0x8;
					else DigiStateIn &= 0xfff7;
					break;
				case 4:
					if(val != 0) DigiStateIn |= 0x10;
					else DigiStateIn &= 0xffef;
					break;
				case 5:
					if(val != 0) DigiStateIn |= 0x20;
					else DigiStateIn &= 0xffdf;
					break;
				case 6:
					val_1_var = val;
					break;
				case 7:
					val_2_var = val;
					break;
				case 8:
					val_3_var = val;
					break;
				case 9:
					val_4_var = val;
					break;
			}
		}

		public override void SetInConValue(int valsel, float val)
		{
			// Indices 8 and 9 truncate toward zero, so 3.9 stores 3. On a digital index 0.4 sets
			// the bit, because only exact zero clears it.
			switch(valsel) {
				case 0:
					if(val != 0) DigiStateIn |= 0x1;
					else DigiStateIn &= 0xfffe;
					break;
				case 1:
					if(val != 0) DigiStateIn |= 0x2;
					else DigiStateIn &= 0xfffd;
					break;
				case 2:
					if(val != 0) DigiStateIn |= 0x4;
					else DigiStateIn &= 0xfffb;
					break;
				case 3:
					if(val != 0) DigiStateIn |= 0x8;
					else DigiStateIn &= 0xfff7;
					break;
				case 4:
					if(val != 0) DigiStateIn |= 0x10;
					else DigiStateIn &= 0xffef;
					break;
				case 5:
					if(val != 0) DigiStateIn |= 0x20;
					else DigiStateIn &= 0xffdf;
					break;
				case 6:
					val_1_var = (float)val;
					break;
				case 7:
					val_2_var = (float)val;
					break;
				case 8:
					val_3_var = (int)val;
					break;
				case 9:
					val_4_var = (int)val;
					break;
			}
		}

		/// <summary>
		/// Sends the current value of one input to the device while holding DataUpdateLock. All six
		/// digital indices send the whole DigiStateIn word at DigiStateInAddrOffset, so every
		/// digital bit is written together. Indices 6 to 9 send four bytes at the matching
		/// val_*_var_memaddr. If the lock is not acquired within 1000 ms, the call returns without
		/// writing.
		/// </summary>
		public override void WriteInValaue(int valsel)
		{
			if(!Monitor.TryEnter(DataUpdateLock, 1000)) {
				// Monitor thread is lock, catch timeout handling
				return;
			}
			try {
				byte[] bv = null;
				int mo = 0;

				switch(valsel) {
					case 0:
						bv = BitConverter.GetBytes(DigiStateIn);
						mo = DigiStateInAddrOffset;
						break;
					case 1:
						bv = BitConverter.GetBytes(DigiStateIn);
						mo = DigiStateInAddrOffset;
						break;
					case 2:
						bv = BitConverter.GetBytes(DigiStateIn);
						mo = DigiStateInAddrOffset;
						break;
					case 3:
						bv = BitConverter.GetBytes(DigiStateIn);
						mo = DigiStateInAddrOffset;
						break;
					case 4:
						bv = BitConverter.GetBytes(DigiStateIn);
						mo = DigiStateInAddrOffset;
						break;
					case 5:
						bv = BitConverter.GetBytes(DigiStateIn);
						mo = DigiStateInAddrOffset;
						break;
					case 6:
						bv = BitConverter.GetBytes(val_1_var);
						mo = val_1_var_memaddr;
						break;
					case 7:
						bv = BitConverter.GetBytes(val_2_var);
						mo = val_2_var_memaddr;
						break;
					case 8:
						bv = BitConverter.GetBytes(val_3_var);
						mo = val_3_var_memaddr;
						break;
					case 9:
						bv = BitConverter.GetBytes(val_4_var);
						mo = val_4_var_memaddr;
						break;
				}

				// An unknown index leaves bv null, so nothing is sent, and the finally block still
				// releases the lock.
				if (bv != null) {
					// The address is Id * 200 plus the offset, the same scheme the property
					// setters use. Id 2 with index 7 targets 472.
					Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + mo), (uint)bv.Length, bv);
				}
			} finally {
				Monitor.Exit(DataUpdateLock);
			}
		}

		public override bool GetConValue(int valsel, ref bool val)
		{
			// valsel is an output ConID. 200 reports the block Status, 0 and 16 are the normal and
			// inverted send bit, and 36 to 38 test the numeric outputs for non-zero. Other keys
			// return false and leave val unchanged.
			switch(valsel) {
				case 200:
					val = Status != 0;
					return true;
				case 0:
					val = (DigiStateOut & 0x1) != 0;
					return true;
				case 16:
					val = (DigiStateOut & 0x1) == 0;
					return true;
				case 36:
					val = cnt_var != 0;
					return true;
				case 37:
					val = timecode_var != 0;
					return true;
				case 38:
					val = error_code_var != 0;
					return true;
			}

			return false;
		}

		public override bool GetConValue(int valsel, ref int val)
		{
			switch(valsel) {
				case 200:
					val = Status;
					return true;
				case 0:
					val = (DigiStateOut & 0x1) != 0 ? 1 : 0;
					return true;
				case 16:
					val = (DigiStateOut & 0x1) == 0 ? 1 : 0;
					return true;
				case 36:
					val = cnt_var;
					return true;
				case 37:
					val = timecode_var;
					return true;
				case 38:
					// In the default unchecked context, values above int.MaxValue wrap to
					// negative: 0x80000000 gives -2147483648.
					val = (int)error_code_var;
					return true;
			}

			return false;
		}

		public override bool GetConValue(int valsel, ref float val)
		{
			switch(valsel) {
				case 200:
					val = Status;
					return true;
				case 0:
					val = (DigiStateOut & 0x1) != 0 ? 1.0f : 0f;
					return true;
				case 16:
					// The branches are swapped compared with case 0, which yields the inverse bit,
					// as in the other overloads.
					val = (DigiStateOut & 0x1) != 0 ? 0f : 1.0f;
					return true;
				case 36:
					val = cnt_var;
					return true;
				case 37:
					val = timecode_var;
					return true;
				case 38:
					val = (float)error_code_var;
					return true;
			}

			return false;
		}

		/// <summary>
		/// Gives each output's type by ConID, including int for Status at 200; unknown keys give
		/// No. These results must stay in step with the DataType set on the output connection
		/// properties.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel) {
			switch(valsel) {
				case 200:
					return BlockConnectionDataTyp.int_type;
				case 0:
					return BlockConnectionDataTyp.dig_type;
				case 16:
					return BlockConnectionDataTyp.dig_type;
				case 36:
					return BlockConnectionDataTyp.int_type;
				case 37:
					return BlockConnectionDataTyp.int_type;
				case 38:
					return BlockConnectionDataTyp.uint32_type;
			}

			return BlockConnectionDataTyp.No;
		}

		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			// Input types by InIndex 0 to 9, matching the DataType of each input connection;
			// anything else gives No.
			switch(valsel) {
				case 0:
					return BlockConnectionDataTyp.dig_type;
				case 1:
					return BlockConnectionDataTyp.dig_type;
				case 2:
					return BlockConnectionDataTyp.dig_type;
				case 3:
					return BlockConnectionDataTyp.dig_type;
				case 4:
					return BlockConnectionDataTyp.dig_type;
				case 5:
					return BlockConnectionDataTyp.dig_type;
				case 6:
					return BlockConnectionDataTyp.float_type;
				case 7:
					return BlockConnectionDataTyp.float_type;
				case 8:
					return BlockConnectionDataTyp.int_type;
				case 9:
					return BlockConnectionDataTyp.int_type;
			}
			return BlockConnectionDataTyp.No;
		}

        #endregion
    }
}
