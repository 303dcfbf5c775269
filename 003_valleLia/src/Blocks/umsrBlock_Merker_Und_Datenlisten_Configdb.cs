/*
 * Models one device block that holds an integer ds_nr_var, five float values val1 to val5, the
 * integers sp_cnt_var and cnt_var, a 20-byte text label_var and prev_ds_nr_var, and links them to
 * other blocks through typed input and output connections. Each value exists twice: once in a
 * private field here and once in the device's block memory at Id * 200 plus a fixed offset from 80
 * to 132. Two bytes for each input link follow from offset 136. InitBlockDetails and
 * GetBlockDetails read and write that whole layout as one byte image. BlockDataDetailsUpdate
 * refreshes only the values and raises change events, while the public setters send each single
 * change to the device. The connection methods map a selector number (valsel) to a DigiStateIn
 * bit, a DigiStateOut bit, Status or one of the value fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using valleLia.umsrSystem;
using valleLia.Resources;

namespace valleLia.Blocks
{
    /// <summary>
    /// The 13 inputs are six digital bits of DigiStateIn (InIndex 0 to 5) and seven numeric values
    /// (InIndex 6 to 12). The 10 outputs are bit 0 of DigiStateOut, its inversion and eight numeric
    /// values. Numeric inputs and outputs share the same backing fields, so input valsel 6 to 12
    /// and output valsel 35 to 41 reach the same data; a value set through an input is read back
    /// unchanged through the matching output.
    /// </summary>
    public class umsrBlock_Merker_Und_Datenlisten_Configdb: umsrBlock
    {

        #region BlockConnections

        /// <summary>
        /// Digital inputs are bits of DigiStateIn, which is why all six share var_mem_offset_addr
        /// 60 while InIndex picks the bit. conection_mem_offset_addr steps by 2 from 136 because
        /// each link is stored as a BlockId byte followed by a ValSel byte, in the order used by
        /// InitBlockDetails and GetBlockDetails.
        /// </summary>
        public umsrBlockConnection Execute_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__din__EXECUTE_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Execute_Connection",
            InIndex = 0,
            IsIn = true,
			Label = "Execute",
			conection_mem_offset_addr = 136,
			var_mem_offset_addr=60,
			ConID = 0
        };
        /// <summary>
        /// Bit 1 of DigiStateIn (mask 0x00000002); its link bytes sit at 138 and 139, right after
        /// those of Execute_Connection.
        /// </summary>
        public umsrBlockConnection Prev_DS_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__din__PREV_DS_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Prev_DS_Connection",
            InIndex = 1,
            IsIn = true,
			Label = "Prev DS",
			conection_mem_offset_addr = 138,
			var_mem_offset_addr=60,
			ConID = 1
        };
        /// <summary>
        /// Bit 2 (mask 0x00000004), cleared elsewhere with 0x0000FFFB; its link bytes are at 140
        /// and 141.
        /// </summary>
        public umsrBlockConnection Next_DS_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__din__NEXT_DS_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "Next_DS_Connection",
            InIndex = 2,
            IsIn = true,
			Label = "Next DS",
			conection_mem_offset_addr = 140,
			var_mem_offset_addr=60,
			ConID = 2
        };
        /// <summary>
        /// Bit 3 of DigiStateIn. ShowDiagramLine is false here and on the two reset inputs, unlike
        /// the first three digital inputs, but the link at 142 is stored like the others.
        /// </summary>
        public umsrBlockConnection Save_DS_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__din__SAVE_DS_Desc,
            ShowDiagramLine= false,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "Save_DS_Connection",
            InIndex = 3,
            IsIn = true,
			Label = "Save DS",
			conection_mem_offset_addr = 142,
			var_mem_offset_addr=60,
			ConID = 3
        };
        /// <summary>
        /// Bit 4, mask 0x00000010, cleared with 0x0000FFEF by digin_Reset_DS and by the
        /// SetInConValue overloads.
        /// </summary>
        public umsrBlockConnection Reset_DS_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__din__RESET_DS_Desc,
            ShowDiagramLine= false,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit4",
            BindingConnectionVar = "Reset_DS_Connection",
            InIndex = 4,
            IsIn = true,
			Label = "Reset DS",
			conection_mem_offset_addr = 144,
			var_mem_offset_addr=60,
			ConID = 4
        };
        /// <summary>
        /// Bit 5, mask 0x00000020. It is the last digital input, so DigitalInConnectionCount comes
        /// to 6.
        /// </summary>
        public umsrBlockConnection Reset_Cnt_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__din__RESET_CNT_Desc,
            ShowDiagramLine= false,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit5",
            BindingConnectionVar = "Reset_Cnt_Connection",
            InIndex = 5,
            IsIn = true,
			Label = "Reset Cnt",
			conection_mem_offset_addr = 146,
			var_mem_offset_addr=60,
			ConID = 5
        };
        /// <summary>
        /// First numeric input. InIndex 6 is the valsel handled by GetInConValue and SetInConValue.
        /// ConID 35 and var_mem_offset_addr 80 are the same as on DS_Nr_OutConnection, since both
        /// bind ds_nr_var.
        /// </summary>
        public umsrBlockConnection DS_Nr_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine= false,
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__nin__DS_NR__Desc,
            BindingVar = "ds_nr_var",
            BindingConnectionVar = "DS_Nr_Connection",
            InIndex = 6,
            IsIn = true,
			Label = "DS Nr",
			conection_mem_offset_addr = 148,
			var_mem_offset_addr=80,
			ConID = 35
        };
        /// <summary>
        /// The float inputs val1 to val5 follow at 4-byte steps from 84 to 100, with InIndex 7 to
        /// 11 and ConID 36 to 40. Each matches the output connection of the same value, so both
        /// ends address the same 4 bytes.
        /// </summary>
        public umsrBlockConnection Val1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine= false,
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__nin__VAL1__Desc,
            BindingVar = "val1_var",
            BindingConnectionVar = "Val1_Connection",
            InIndex = 7,
            IsIn = true,
			Label = "val1",
			conection_mem_offset_addr = 150,
			var_mem_offset_addr=84,
			ConID = 36
        };
        public umsrBlockConnection Val2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine= false,
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__nin__VAL2__Desc,
            BindingVar = "val2_var",
            BindingConnectionVar = "Val2_Connection",
            InIndex = 8,
            IsIn = true,
			Label = "val2",
			conection_mem_offset_addr = 152,
			var_mem_offset_addr=88,
			ConID = 37
        };
        public umsrBlockConnection Val3_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine= false,
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__nin__VAL3__Desc,
            BindingVar = "val3_var",
            BindingConnectionVar = "Val3_Connection",
            InIndex = 9,
            IsIn = true,
			Label = "val3",
			conection_mem_offset_addr = 154,
			var_mem_offset_addr=92,
			ConID = 38
        };
        public umsrBlockConnection Val4_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine= false,
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__nin__VAL4__Desc,
            BindingVar = "val4_var",
            BindingConnectionVar = "Val4_Connection",
            InIndex = 10,
            IsIn = true,
			Label = "val4",
			conection_mem_offset_addr = 156,
			var_mem_offset_addr=96,
			ConID = 39
        };
        public umsrBlockConnection Val5_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine= false,
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__nin__VAL5__Desc,
            BindingVar = "val5_var",
            BindingConnectionVar = "Val5_Connection",
            InIndex = 11,
            IsIn = true,
			Label = "val5",
			conection_mem_offset_addr = 158,
			var_mem_offset_addr=100,
			ConID = 40
        };
        /// <summary>
        /// Integer input at value offset 104. Its link bytes at 160 and 161 are the last two that
        /// GetBlockDetails writes and InitBlockDetails reads.
        /// </summary>
        public umsrBlockConnection Sp_Cnt_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine= false,
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__nin__SP_CNT__Desc,
            BindingVar = "sp_cnt_var",
            BindingConnectionVar = "Sp_Cnt_Connection",
            InIndex = 12,
            IsIn = true,
			Label = "sp cnt",
			conection_mem_offset_addr = 160,
			var_mem_offset_addr=104,
			ConID = 41
        };
        /// <summary>
        /// Output bound to bit 0 of DigiStateOut, answered by GetConValue under valsel 0. Nothing
        /// here writes DigiStateOut, so its state comes only from outside this class.
        /// </summary>
        public umsrBlockConnection Is_Execute_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__dout__IS_EXECUTE_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Is_Execute_OutConnection",
            InIndex = 0,
            IsIn = false,
			Label = "Is Execute",
			var_mem_offset_addr = 60,
			ConID = 0
        };
        /// <summary>
        /// Inverted copy of bit 0: GetConValue under valsel 16 returns the negation of DigiStateOut
        /// bit 0. This output is therefore 1 while Is_Execute is 0, and the other way round.
        /// </summary>
        public umsrBlockConnection NotIs_Execute_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__dout__IS_EXECUTE_Desc,
            ShowDiagramLine= false,
            IsNot= true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotIs_Execute_OutConnection",
            CanInSet= true,
            InIndex = 16,
            IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 16
        };
        /// <summary>
        /// Numeric outputs use an InIndex equal to their ConID, 35 to 42. These are the valsel
        /// numbers that GetConValue and GetOutConnectionDataTyp switch on.
        /// </summary>
        public umsrBlockConnection DS_Nr_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "DS_Nr_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__nout__DS_NR__Desc,
            BindingVar = "ds_nr_var",
            InIndex = 35,
            IsIn = true,
			Label = "DS Nr",
			var_mem_offset_addr = 80,
			ConID = 35
        };
        public umsrBlockConnection Val1_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Val1_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__nout__VAL1__Desc,
            ShowDiagramLine= false,
            BindingVar = "val1_var",
            InIndex = 36,
            IsIn = true,
			Label = "val1",
			var_mem_offset_addr = 84,
			ConID = 36
        };
        public umsrBlockConnection Val2_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Val2_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__nout__VAL2__Desc,
            ShowDiagramLine= false,
            BindingVar = "val2_var",
            InIndex = 37,
            IsIn = true,
			Label = "val2",
			var_mem_offset_addr = 88,
			ConID = 37
        };
        public umsrBlockConnection Val3_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Val3_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__nout__VAL3__Desc,
            ShowDiagramLine= false,
            BindingVar = "val3_var",
            InIndex = 38,
            IsIn = true,
			Label = "val3",
			var_mem_offset_addr = 92,
			ConID = 38
        };
        public umsrBlockConnection Val4_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Val4_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__nout__VAL4__Desc,
            ShowDiagramLine= false,
            BindingVar = "val4_var",
            InIndex = 39,
            IsIn = true,
			Label = "val4",
			var_mem_offset_addr = 96,
			ConID = 39
        };
        public umsrBlockConnection Val5_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Val5_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__nout__VAL5__Desc,
            ShowDiagramLine= false,
            BindingVar = "val5_var",
            InIndex = 40,
            IsIn = true,
			Label = "val5",
			var_mem_offset_addr = 100,
			ConID = 40
        };
        public umsrBlockConnection Sp_Cnt_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Sp_Cnt_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__nout__SP_CNT__Desc,
            ShowDiagramLine= false,
            BindingVar = "sp_cnt_var",
            InIndex = 41,
            IsIn = true,
			Label = "sp cnt",
			var_mem_offset_addr = 104,
			ConID = 41
        };
        /// <summary>
        /// The only output without an input counterpart: cnt_var at offset 108 is read by
        /// GetConValue under valsel 42 but appears in none of the input switches.
        /// </summary>
        public umsrBlockConnection Cnt_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Cnt_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__nout__CNT__Desc,
            ShowDiagramLine= false,
            BindingVar = "cnt_var",
            InIndex = 42,
            IsIn = true,
			Label = "cnt",
			var_mem_offset_addr = 108,
			ConID = 42
        };

        #endregion 

        #region Internval Vars Settings
        /// <summary>
        /// Editable text setting bound to label_var, whose field occupies 20 bytes at offset 112.
        /// The label_var setter limits what reaches the device to that size.
        /// </summary>
        public umsrInternVarDesc Label_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.text_type_20,
            DefaultValue = "0",
            BindingConnectionVar = "Label_InternVarDesc",
		    Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__setting__LABEL__Desc,
            BindingVar = "label_var",
            CanEdit = true,
            Label = "label"
        };
        /// <summary>
        /// Setting for prev_ds_nr_var at offset 132, the last value field before the link bytes;
        /// CanEdit is false for it.
        /// </summary>
        public umsrInternVarDesc Prev_Ds_Nr_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Prev_Ds_Nr_InternVarDesc",
		    Desc = "",
            BindingVar = "prev_ds_nr_var",
            CanEdit = false,
            Label = "prev ds nr"
        };
        #endregion

        #region Constants

        /// <summary>
        /// Offsets inside the block's memory, added to Id * 200 by WriteInValaue. The property
        /// setters below use the same numbers as literals, so a change here must be repeated there
        /// and in the connection definitions.
        /// </summary>
        public int ds_nr_var_memaddr = 80;
        public int val1_var_memaddr = 84;
        public int val2_var_memaddr = 88;
        public int val3_var_memaddr = 92;
        public int val4_var_memaddr = 96;
        public int val5_var_memaddr = 100;
        public int sp_cnt_var_memaddr = 104;
        public int cnt_var_memaddr = 108;
        /// <summary>
        /// The label spans 20 bytes, 112 to 131, which is why the next field starts at 132.
        /// </summary>
        public int label_var_memaddr = 112;
        public int prev_ds_nr_var_memaddr = 132;
        #endregion

        #region vars
        /// <summary>
        /// The backing fields start with the same values that SetDefaults assigns. The first
        /// SetDefaults call therefore finds nothing changed and sends no writes to the device.
        /// </summary>
        int _ds_nr_var = 0;
        float _val1_var = 0.0f;
        float _val2_var = 0.0f;
        float _val3_var = 0.0f;
        float _val4_var = 0.0f;
        float _val5_var = 0.0f;
        int _sp_cnt_var = 0;
        int _cnt_var = 0;
        string _label_var = "label";
        int _prev_ds_nr_var = 0;
        #endregion

        #region Constructurs

        /// <summary>
        /// Standard construktor
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Configdb(umsrDevice dev) : base(dev)
        {
            // Only the defaults are applied here; Id keeps whatever the base constructor left.
            SetDefaults();
        }


        /// <param name="dev">Parent device</param>
        /// <param name="id">Block ID</param>
        /// <param name="ExtCode">Ext code from device</param>
        public umsrBlock_Merker_Und_Datenlisten_Configdb(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            // Id is set first because every device address is computed as Id * 200 plus an offset,
            // and SetDefaults may already write through the value setters.
            Id = id;
            SetDefaults();
            // ExtCode is stored after SetDefaults, which already ran InitByExtCode with the
            // earlier value. The call below repeats it with the value passed in.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        public umsrBlock_Merker_Und_Datenlisten_Configdb(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            // BlockInit runs after SetDefaults so the data it applies from ba is not reset again.
            // SetDefaults and InitConnektionLists set every input link back to BlockId 255.
            BlockInit(id, ba);
            InitByExtCode();
        }


        #endregion


        /// <summary>
        /// Maps the block-specific status codes 1, 2, 3 and 16 to localized texts, looked up by key
        /// in API_Strings with its current Culture. Any other code is handed to the base class.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 1:
                    return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_merker_und_datenlisten__CONFIGDB__Status_DATASET_READ_FAILED", valleLia.Resources.API_Strings.Culture);
                case 2:
                    return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_merker_und_datenlisten__CONFIGDB__Status_CONFIG_FILE_CREATE_FAILED", valleLia.Resources.API_Strings.Culture);
                case 3:
                    return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_merker_und_datenlisten__CONFIGDB__Status_NO_MEMORY", valleLia.Resources.API_Strings.Culture);
                case 16:
                    return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_merker_und_datenlisten__CONFIGDB__Status_FUNCTION_UNAVAILABLE", valleLia.Resources.API_Strings.Culture);
                default:
                    // Codes such as 0, 4 or 15 are resolved here by the base implementation.
                    return base.GetInitStatusDescription(code);
            }
        }


        /// <summary>
        /// set default Values
        /// </summary>
        public override void SetDefaults()
        {
            DataLength = 76;

            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            BlockName = valleLia.Resources.API_Strings.BFGroup__merker_und_datenlisten__Name;
            BlockLabel = "M";
			BlockDesc = valleLia.Resources.API_Strings.BFGroup__merker_und_datenlisten__Desc;

			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_CONFIGDB;
            Name = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__Name;
            Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__Desc;
            Label = "C-DB";
            SymbolFile = "block_image2/db.png";
            SymbolFileOrg = "block_image2/db.png";

            ValueVataTyp = 0x000001F0u;

            IsRealIO = true;

            MetaInfo.Format = 0x03;
            MetaInfo.Name = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__CONFIGDB__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
			MetaInfo.Setting = 0x0000FFFF;

			// ParamBitField is created only when missing. A later SetDefaults keeps the same
			// instance and only resets Param.
			if (ParamBitField == null)
            {
                ParamBitField = new Param_Merker_Und_Datenlisten_ConfigdbClass(this);
            }

			// Default value Param
			Param =	0x00000001;

			// AllPropertychanged runs after Param is assigned, so the bit field reports the
			// default parameter value.
			ParamBitField?.AllPropertychanged();

			DigiStateIn =	0		;

			DigiStateIn =	0		;

            // These assignments go through the public setters. Each value that differs from its
            // field is written to the device at Id * 200 + offset when Device and Device.commands
            // exist, so resetting a block that holds data also overwrites that data on the device.
            ds_nr_var = 0;
            val1_var = 0.0f;
            val2_var = 0.0f;
            val3_var = 0.0f;
            val4_var = 0.0f;
            val5_var = 0.0f;
            sp_cnt_var = 0;
            cnt_var = 0;
            label_var = "label";
            prev_ds_nr_var = 0;

            // Resets every input link to BlockId 255 and ValSel 0, then rebuilds the connection
            // arrays and counts.
            InitConnektionLists(); 
            // InitByExtCode runs last, after the connection lists exist.
            InitByExtCode();
        }

        /// <summary>
        /// Reads the block image at pos into the backing fields without raising change events or
        /// writing to the device. The image holds eight 4-byte values, the 20-byte label,
        /// prev_ds_nr_var and then 13 pairs of BlockId and ValSel, 82 bytes in all; pos ends just
        /// past them. The order must stay that of GetBlockDetails.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _ds_nr_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _val1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _val2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _val3_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _val4_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _val5_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _sp_cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // The label is decoded from all 20 bytes as stored, so trailing NUL bytes stay part of
            // the string. BlockDataDetailsUpdate trims at the first NUL instead.
            _label_var = Encoding.UTF8.GetString(ba, pos, 20);
            pos += 20;
            _prev_ds_nr_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

		// Link bytes follow in InIndex order 0 to 12, matching conection_mem_offset_addr 136 to
		// 161.
		Execute_Connection.BlockId = ba[pos]; pos += 1; Execute_Connection.ValSel = ba[pos]; pos += 1; 
		Prev_DS_Connection.BlockId = ba[pos]; pos += 1; Prev_DS_Connection.ValSel = ba[pos]; pos += 1; 
		Next_DS_Connection.BlockId = ba[pos]; pos += 1; Next_DS_Connection.ValSel = ba[pos]; pos += 1; 
		Save_DS_Connection.BlockId = ba[pos]; pos += 1; Save_DS_Connection.ValSel = ba[pos]; pos += 1; 
		Reset_DS_Connection.BlockId = ba[pos]; pos += 1; Reset_DS_Connection.ValSel = ba[pos]; pos += 1; 
		Reset_Cnt_Connection.BlockId = ba[pos]; pos += 1; Reset_Cnt_Connection.ValSel = ba[pos]; pos += 1; 
		DS_Nr_Connection.BlockId = ba[pos]; pos += 1; DS_Nr_Connection.ValSel = ba[pos]; pos += 1; 
		Val1_Connection.BlockId = ba[pos]; pos += 1; Val1_Connection.ValSel = ba[pos]; pos += 1; 
		Val2_Connection.BlockId = ba[pos]; pos += 1; Val2_Connection.ValSel = ba[pos]; pos += 1; 
		Val3_Connection.BlockId = ba[pos]; pos += 1; Val3_Connection.ValSel = ba[pos]; pos += 1; 
		Val4_Connection.BlockId = ba[pos]; pos += 1; Val4_Connection.ValSel = ba[pos]; pos += 1; 
		Val5_Connection.BlockId = ba[pos]; pos += 1; Val5_Connection.ValSel = ba[pos]; pos += 1; 
		Sp_Cnt_Connection.BlockId = ba[pos]; pos += 1; Sp_Cnt_Connection.ValSel = ba[pos]; pos += 1;
       }

        /// <summary>
        /// Refreshes the value fields from an image in the same order as InitBlockDetails up to
        /// prev_ds_nr_var, without the link bytes, so pos moves 56 bytes. Fields are written
        /// directly rather than through the setters, so nothing is sent back to the device, and a
        /// change event is raised only for a value that differs.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int tmpint = 0;
            float tmpfloat = 0.0f;
            string tmpstr = "";
            int strIndex = -1;

            tmpint = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_ds_nr_var != tmpint)
            {
                _ds_nr_var = tmpint;
                OnPropertyChanged(new PropertyChangedEventArgs("ds_nr_var"));
            }
            tmpfloat = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // Floats are compared exactly, so a reading with the same bits raises no event and any
            // other reading raises one.
            if (_val1_var != tmpfloat)
            {
                _val1_var = tmpfloat;
                OnPropertyChanged(new PropertyChangedEventArgs("val1_var"));
            }
            tmpfloat = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_val2_var != tmpfloat)
            {
                _val2_var = tmpfloat;
                OnPropertyChanged(new PropertyChangedEventArgs("val2_var"));
            }
            tmpfloat = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_val3_var != tmpfloat)
            {
                _val3_var = tmpfloat;
                OnPropertyChanged(new PropertyChangedEventArgs("val3_var"));
            }
            tmpfloat = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_val4_var != tmpfloat)
            {
                _val4_var = tmpfloat;
                OnPropertyChanged(new PropertyChangedEventArgs("val4_var"));
            }
            tmpfloat = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_val5_var != tmpfloat)
            {
                _val5_var = tmpfloat;
                OnPropertyChanged(new PropertyChangedEventArgs("val5_var"));
            }
            tmpint = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_sp_cnt_var != tmpint)
            {
                _sp_cnt_var = tmpint;
                OnPropertyChanged(new PropertyChangedEventArgs("sp_cnt_var"));
            }
            tmpint = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_cnt_var != tmpint)
            {
                _cnt_var = tmpint;
                OnPropertyChanged(new PropertyChangedEventArgs("cnt_var"));
            }
            tmpstr = Encoding.UTF8.GetString(ba, pos, 20);
            pos += 20;
            // The label is cut at its first NUL. For example, "Tank" followed by 16 NUL bytes
            // gives "Tank", while a label that fills all 20 bytes has no NUL and is kept whole.
            strIndex = tmpstr.IndexOf('\0');
            if (strIndex >= 0)
                tmpstr = tmpstr.Substring(0, strIndex);
            // The comparison uses the cut string. A label stored untrimmed by InitBlockDetails,
            // such as "Tank" with 16 NULs, therefore differs from "Tank" and raises one event on
            // the first update.
            if (_label_var != tmpstr)
            {
                _label_var = tmpstr.Replace("\0", "");
                OnPropertyChanged(new PropertyChangedEventArgs("label_var"));
            }
            tmpint = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_prev_ds_nr_var != tmpint)
            {
                _prev_ds_nr_var = tmpint;
                OnPropertyChanged(new PropertyChangedEventArgs("prev_ds_nr_var"));
            }
        }


        /// <summary>
        /// Write down all dynamic value vars
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] v = BitConverter.GetBytes(ds_nr_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(val1_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(val2_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(val3_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(val4_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(val5_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(sp_cnt_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(cnt_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            // The label is copied with at most 20 encoded bytes, and pos always moves by 20. Bytes
            // of the field past a shorter label keep whatever ba already held; "Tank" writes 4
            // bytes and leaves 16 untouched.
            v = Encoding.UTF8.GetBytes(label_var);
            int len = v.Length;
            if (len > 20)
                len = 20;
            Buffer.BlockCopy(v, 0, ba, pos, len);
            pos += 20;
            v = BitConverter.GetBytes(prev_ds_nr_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
		// Link pairs are written in the same InIndex order in which InitBlockDetails reads them.
		ba[pos] = Execute_Connection.BlockId; pos += 1; ba[pos] = Execute_Connection.ValSel; pos += 1; 
		ba[pos] = Prev_DS_Connection.BlockId; pos += 1; ba[pos] = Prev_DS_Connection.ValSel; pos += 1; 
		ba[pos] = Next_DS_Connection.BlockId; pos += 1; ba[pos] = Next_DS_Connection.ValSel; pos += 1; 
		ba[pos] = Save_DS_Connection.BlockId; pos += 1; ba[pos] = Save_DS_Connection.ValSel; pos += 1; 
		ba[pos] = Reset_DS_Connection.BlockId; pos += 1; ba[pos] = Reset_DS_Connection.ValSel; pos += 1; 
		ba[pos] = Reset_Cnt_Connection.BlockId; pos += 1; ba[pos] = Reset_Cnt_Connection.ValSel; pos += 1; 
		ba[pos] = DS_Nr_Connection.BlockId; pos += 1; ba[pos] = DS_Nr_Connection.ValSel; pos += 1; 
		ba[pos] = Val1_Connection.BlockId; pos += 1; ba[pos] = Val1_Connection.ValSel; pos += 1; 
		ba[pos] = Val2_Connection.BlockId; pos += 1; ba[pos] = Val2_Connection.ValSel; pos += 1; 
		ba[pos] = Val3_Connection.BlockId; pos += 1; ba[pos] = Val3_Connection.ValSel; pos += 1; 
		ba[pos] = Val4_Connection.BlockId; pos += 1; ba[pos] = Val4_Connection.ValSel; pos += 1; 
		ba[pos] = Val5_Connection.BlockId; pos += 1; ba[pos] = Val5_Connection.ValSel; pos += 1; 
		ba[pos] = Sp_Cnt_Connection.BlockId; pos += 1; ba[pos] = Sp_Cnt_Connection.ValSel; pos += 1;
       }

        #region binary vars

		/// <summary>
		/// Each digin property reads one bit of DigiStateIn. On a change, its setter sets the bit
		/// with OR or clears it with AND, then raises its event. The change stays local;
		/// WriteInValaue is what sends DigiStateIn to the device.
		/// </summary>
		public bool digin_Execute
		{
			get
			{ return (DigiStateIn & 0x00000001) > 0; }
			set
			{
				bool oldVal = (DigiStateIn & 0x00000001) > 0;
				if (value != oldVal)
				{
					if (value)
					{
						DigiStateIn |= 0x00000001;
					}
					else
					{
						// The clearing mask also drops every bit above 15: DigiStateIn 0x00010001
						// becomes 0x00000000 here. The same masks are used in all three
						// SetInConValue overloads.
						DigiStateIn &= 0x0000FFFE;
					}
					OnPropertyChanged("digin_Execute");
				}
			}
		}
		public bool digin_Prev_DS
		{
			get
			{ return (DigiStateIn & 0x00000002) > 0; }
			set
			{
				bool oldVal = (DigiStateIn & 0x00000002) > 0;
				if (value != oldVal)
				{
					if (value)
					{
						DigiStateIn |= 0x00000002;
					}
					else
					{
						DigiStateIn &= 0x0000FFFD;
					}
					OnPropertyChanged("digin_Prev_DS");
				}
			}
		}
		public bool digin_Next_DS
		{
			get
			{ return (DigiStateIn & 0x00000004) > 0; }
			set
			{
				bool oldVal = (DigiStateIn & 0x00000004) > 0;
				if (value != oldVal)
				{
					if (value)
					{
						DigiStateIn |= 0x00000004;
					}
					else
					{
						DigiStateIn &= 0x0000FFFB;
					}
					OnPropertyChanged("digin_Next_DS");
				}
			}
		}
		public bool digin_Save_DS
		{
			get
			{ return (DigiStateIn & 0x00000008) > 0; }
			set
			{
				bool oldVal = (DigiStateIn & 0x00000008) > 0;
				if (value != oldVal)
				{
					if (value)
					{
						DigiStateIn |= 0x00000008;
					}
					else
					{
						DigiStateIn &= 0x0000FFF7;
					}
					OnPropertyChanged("digin_Save_DS");
				}
			}
		}
		public bool digin_Reset_DS
		{
			get
			{ return (DigiStateIn & 0x00000010) > 0; }
			set
			{
				bool oldVal = (DigiStateIn & 0x00000010) > 0;
				if (value != oldVal)
				{
					if (value)
					{
						DigiStateIn |= 0x00000010;
					}
					else
					{
						DigiStateIn &= 0x0000FFEF;
					}
					OnPropertyChanged("digin_Reset_DS");
				}
			}
		}
		public bool digin_Reset_Cnt
		{
			get
			{ return (DigiStateIn & 0x00000020) > 0; }
			set
			{
				bool oldVal = (DigiStateIn & 0x00000020) > 0;
				if (value != oldVal)
				{
					if (value)
					{
						DigiStateIn |= 0x00000020;
					}
					else
					{
						DigiStateIn &= 0x0000FFDF;
					}
					OnPropertyChanged("digin_Reset_Cnt");
				}
			}
		}
			    /// <summary>
			    /// Read-only view of bit 0 of DigiStateOut, the bit that GetConValue reports under
			    /// valsel 0. No change event is raised from here.
			    /// </summary>
			    public bool digout_Is_Execute
		{
			get
            {return (DigiStateOut & 0x00000001) > 0;}
		}

        #endregion
 
        #region int vars
        /// <summary>
        /// Each value property returns its field. Its setter does nothing for an equal value;
        /// otherwise it sends the 4 bytes of the new value to the device at Id * 200 + offset, then
        /// stores the value and raises the event. With Id 3 the write for ds_nr_var goes to 3 * 200
        /// + 80 = 680.
        /// </summary>
        public int ds_nr_var
        {
            get
            {
                return _ds_nr_var;
            }

            set
            {
                if (_ds_nr_var == value) return;

                // Without a device or command object the value is only kept locally. With one, the
                // write is issued before the field changes.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 80,
                        4,
                        BitConverter.GetBytes(value));

                _ds_nr_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ds_nr_var"));
            }
        }
        public float val1_var
        {
            get
            {
                return _val1_var;
            }

            set
            {
                // Equality is exact, so any change even in the last bit of the float is sent to
                // the device.
                if (_val1_var == value) return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 84,
                        4,
                        BitConverter.GetBytes(value));

                _val1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("val1_var"));
            }
        }
        public float val2_var
        {
            get
            {
                return _val2_var;
            }

            set
            {
                if (_val2_var == value) return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 88,
                        4,
                        BitConverter.GetBytes(value));

                _val2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("val2_var"));
            }
        }
        public float val3_var
        {
            get
            {
                return _val3_var;
            }

            set
            {
                if (_val3_var == value) return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 92,
                        4,
                        BitConverter.GetBytes(value));

                _val3_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("val3_var"));
            }
        }
        public float val4_var
        {
            get
            {
                return _val4_var;
            }

            set
            {
                if (_val4_var == value) return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 96,
                        4,
                        BitConverter.GetBytes(value));

                _val4_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("val4_var"));
            }
        }
        public float val5_var
        {
            get
            {
                return _val5_var;
            }

            set
            {
                if (_val5_var == value) return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 100,
                        4,
                        BitConverter.GetBytes(value));

                _val5_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("val5_var"));
            }
        }
        public int sp_cnt_var
        {
            get
            {
                return _sp_cnt_var;
            }

            set
            {
                if (_sp_cnt_var == value) return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 104,
                        4,
                        BitConverter.GetBytes(value));

                _sp_cnt_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("sp_cnt_var"));
            }
        }
        public int cnt_var
        {
            get
            {
                return _cnt_var;
            }

            set
            {
                if (_cnt_var == value) return;

                // cnt_var has no input connection, so only this setter, SetDefaults or other code
                // holding the block write offset 108.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 108,
                        4,
                        BitConverter.GetBytes(value));

                _cnt_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("cnt_var"));
            }
        }
        public string label_var
        {
            get
            {
                return _label_var;
            }

            set
            {
                if (_label_var == value) return;

                if (Device != null && Device.commands != null)
                {
                    // Before sending to the device the label is reduced to at most 19 UTF-8 bytes
                    // plus a terminating NUL, so the write never exceeds the 20-byte field at
                    // offset 112; for example "Tank" is sent as 5 bytes.
                    value = value.Replace("\0", "");
                    int len = 20;

                    // A label of 19 encoded bytes takes this branch and becomes 20 bytes with its
                    // NUL. A label of exactly 20 bytes goes to the else branch.
                    if (len > Encoding.UTF8.GetByteCount(value))
                    {
                        value += '\0';
                        len = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        // Labels of 20 or more encoded bytes are cut to at most 19 bytes on a
                        // character boundary and NUL-terminated; len is the encoded byte count.
                        while (Encoding.UTF8.GetByteCount(value) > 19) value = value.Substring(0, value.Length - 1);
                        value += '\0';
                        len = Encoding.UTF8.GetByteCount(value);
                    }


                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 112,
                        (uint)len,
                        Encoding.UTF8.GetBytes(value));

                    // The NUL is stripped again so the stored label holds only the text, shortened
                    // if it was cut. Without a device the value is stored exactly as given, NULs
                    // and length included.
                    value = value.Replace("\0", "");
                }

                _label_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("label_var"));
            }
        }
        public int prev_ds_nr_var
        {
            get
            {
                return _prev_ds_nr_var;
            }

            set
            {
                // The setter writes offset 132 whatever CanEdit says on Prev_Ds_Nr_InternVarDesc.
                if (_prev_ds_nr_var == value) return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 132,
                        4,
                        BitConverter.GetBytes(value));

                _prev_ds_nr_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("prev_ds_nr_var"));
            }
        }
        #endregion


        /// <summary>
        /// Rebuilds the three connection arrays from scratch on each call, in the fixed InIndex
        /// order that the selector switches rely on. It sets parentblock on every connection and
        /// recounts the digital and numeric connections.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> InList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> OutList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> VarList = new List<umsrInternVarDesc>();


			// Every input link is set to BlockId 255 and ValSel 0, overwriting anything
			// InitBlockDetails read. This must therefore run before link bytes are applied, as it
			// does inside SetDefaults.
			Execute_Connection.BlockId = 255;
			Execute_Connection.ValSel = 0;
			InList.Add(Execute_Connection);
			Prev_DS_Connection.BlockId = 255;
			Prev_DS_Connection.ValSel = 0;
			InList.Add(Prev_DS_Connection);
			Next_DS_Connection.BlockId = 255;
			Next_DS_Connection.ValSel = 0;
			InList.Add(Next_DS_Connection);
			Save_DS_Connection.BlockId = 255;
			Save_DS_Connection.ValSel = 0;
			InList.Add(Save_DS_Connection);
			Reset_DS_Connection.BlockId = 255;
			Reset_DS_Connection.ValSel = 0;
			InList.Add(Reset_DS_Connection);
			Reset_Cnt_Connection.BlockId = 255;
			Reset_Cnt_Connection.ValSel = 0;
			InList.Add(Reset_Cnt_Connection);
			DS_Nr_Connection.BlockId = 255;
			DS_Nr_Connection.ValSel = 0;
			InList.Add(DS_Nr_Connection);
			Val1_Connection.BlockId = 255;
			Val1_Connection.ValSel = 0;
			InList.Add(Val1_Connection);
			Val2_Connection.BlockId = 255;
			Val2_Connection.ValSel = 0;
			InList.Add(Val2_Connection);
			Val3_Connection.BlockId = 255;
			Val3_Connection.ValSel = 0;
			InList.Add(Val3_Connection);
			Val4_Connection.BlockId = 255;
			Val4_Connection.ValSel = 0;
			InList.Add(Val4_Connection);
			Val5_Connection.BlockId = 255;
			Val5_Connection.ValSel = 0;
			InList.Add(Val5_Connection);
			Sp_Cnt_Connection.BlockId = 255;
			Sp_Cnt_Connection.ValSel = 0;
			InList.Add(Sp_Cnt_Connection);
			// Outputs keep their BlockId and ValSel; they are only added to the list.
			OutList.Add(Is_Execute_OutConnection);
			OutList.Add(NotIs_Execute_Connection);
			OutList.Add(DS_Nr_OutConnection);
			OutList.Add(Val1_OutConnection);
			OutList.Add(Val2_OutConnection);
			OutList.Add(Val3_OutConnection);
			OutList.Add(Val4_OutConnection);
			OutList.Add(Val5_OutConnection);
			OutList.Add(Sp_Cnt_OutConnection);
			OutList.Add(Cnt_OutConnection);
			VarList.Add(Label_InternVarDesc);
			VarList.Add(Prev_Ds_Nr_InternVarDesc);

            // With these lists the counts are 8 numeric outputs, 7 numeric inputs, 2 digital
            // outputs and 6 digital inputs. Only dig_type counts as digital.
            NumericOutConnectionCount = OutList.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            NumericInConnectionCout = InList.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();

            DigitalOutConnectionCount = OutList.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            DigitalInConnectionCount = InList.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();


            // parentblock is set only on connections; the two intern variable descriptions do not
            // get it.
            foreach (umsrBlockConnection ic in InList)
                ic.parentblock = this;
            foreach (umsrBlockConnection ic in OutList)
                ic.parentblock = this;

            InConnectionList = InList.ToArray();
            OutConnectionList = OutList.ToArray();
            InternVariableList = VarList.ToArray();
        }
        #region Connektions

        /// <summary>
        /// Returns the current value behind input valsel 0 to 12 as a bool: a bit of DigiStateIn,
        /// or whether the numeric value is nonzero (val1_var 0.5 gives true). Any other valsel
        /// returns false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
				case 0:
				val = (DigiStateIn & 0x00000001) > 0;
				return true;
				case 1:
				val = (DigiStateIn & 0x00000002) > 0;
				return true;
				case 2:
				val = (DigiStateIn & 0x00000004) > 0;
				return true;
				case 3:
				val = (DigiStateIn & 0x00000008) > 0;
				return true;
				case 4:
				val = (DigiStateIn & 0x00000010) > 0;
				return true;
				case 5:
				val = (DigiStateIn & 0x00000020) > 0;
				return true;
				case 6:
				val = (ds_nr_var != 0);
				return true;
				case 7:
				val = (val1_var != 0.0f);
				return true;
				case 8:
				val = (val2_var != 0.0f);
				return true;
				case 9:
				val = (val3_var != 0.0f);
				return true;
				case 10:
				val = (val4_var != 0.0f);
				return true;
				case 11:
				val = (val5_var != 0.0f);
				return true;
				case 12:
				val = (sp_cnt_var != 0);
				return true;
				default:
				return false;
			}
		}

        /// <summary>
        /// Int view of the inputs: bits give 1 or 0, and floats are cast, which truncates toward
        /// zero, so val2_var 2.7 gives 2 and -2.7 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
				case 0:
				val = ((DigiStateIn & 0x00000001) > 0) ? 1 : 0;
				return true;
				case 1:
				val = ((DigiStateIn & 0x00000002) > 0) ? 1 : 0;
				return true;
				case 2:
				val = ((DigiStateIn & 0x00000004) > 0) ? 1 : 0;
				return true;
				case 3:
				val = ((DigiStateIn & 0x00000008) > 0) ? 1 : 0;
				return true;
				case 4:
				val = ((DigiStateIn & 0x00000010) > 0) ? 1 : 0;
				return true;
				case 5:
				val = ((DigiStateIn & 0x00000020) > 0) ? 1 : 0;
				return true;
				case 6:
				val = ds_nr_var;
				return true;
				case 7:
				val = (int)val1_var;
				return true;
				case 8:
				val = (int)val2_var;
				return true;
				case 9:
				val = (int)val3_var;
				return true;
				case 10:
				val = (int)val4_var;
				return true;
				case 11:
				val = (int)val5_var;
				return true;
				case 12:
				val = sp_cnt_var;
				return true;
				default:
				return false;
			}
		}

        /// <summary>
        /// Float view. ds_nr_var and sp_cnt_var convert exactly only up to 2^24 in magnitude;
        /// 16777217, for example, reads back as 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
				case 0:
				val = ((DigiStateIn & 0x00000001) > 0) ? 1.0f : 0.0f;
				return true;
				case 1:
				val = ((DigiStateIn & 0x00000002) > 0) ? 1.0f : 0.0f;
				return true;
				case 2:
				val = ((DigiStateIn & 0x00000004) > 0) ? 1.0f : 0.0f;
				return true;
				case 3:
				val = ((DigiStateIn & 0x00000008) > 0) ? 1.0f : 0.0f;
				return true;
				case 4:
				val = ((DigiStateIn & 0x00000010) > 0) ? 1.0f : 0.0f;
				return true;
				case 5:
				val = ((DigiStateIn & 0x00000020) > 0) ? 1.0f : 0.0f;
				return true;
				case 6:
				val = ds_nr_var;
				return true;
				case 7:
				val = (float)val1_var;
				return true;
				case 8:
				val = (float)val2_var;
				return true;
				case 9:
				val = (float)val3_var;
				return true;
				case 10:
				val = (float)val4_var;
				return true;
				case 11:
				val = (float)val5_var;
				return true;
				case 12:
				val = sp_cnt_var;
				return true;
				default:
				return false;
			}
		}
            
        /// <summary>
        /// Unlike the ref overloads, this one returns 0 for an unknown valsel, so a caller cannot
        /// tell it from an input that is 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
				case 0:
				if ((DigiStateIn & 0x00000001) > 0) return 1;
				return 0;
				case 1:
				if ((DigiStateIn & 0x00000002) > 0) return 1;
				return 0;
				case 2:
				if ((DigiStateIn & 0x00000004) > 0) return 1;
				return 0;
				case 3:
				if ((DigiStateIn & 0x00000008) > 0) return 1;
				return 0;
				case 4:
				if ((DigiStateIn & 0x00000010) > 0) return 1;
				return 0;
				case 5:
				if ((DigiStateIn & 0x00000020) > 0) return 1;
				return 0;
				case 6: 
				return ds_nr_var;
				case 7: 
				return val1_var;
				case 8: 
				return val2_var;
				case 9: 
				return val3_var;
				case 10: 
				return val4_var;
				case 11: 
				return val5_var;
				case 12: 
				return sp_cnt_var;
				default:
				return 0;
			}
		}

        /// <summary>
        /// Digital valsel 0 to 5 change only DigiStateIn in memory and raise no event. Numeric
        /// valsel 6 to 12 go through the value setters, so they are written to the device at once.
        /// true becomes 1, false becomes 0, and an unknown valsel is ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
				case 0:
				if (val) DigiStateIn|=0x00000001;
				else DigiStateIn&=0x0000FFFE;
				break;
				case 1:
				if (val) DigiStateIn|=0x00000002;
				else DigiStateIn&=0x0000FFFD;
				break;
				case 2:
				if (val) DigiStateIn|=0x00000004;
				else DigiStateIn&=0x0000FFFB;
				break;
				case 3:
				if (val) DigiStateIn|=0x00000008;
				else DigiStateIn&=0x0000FFF7;
				break;
				case 4:
				if (val) DigiStateIn|=0x00000010;
				else DigiStateIn&=0x0000FFEF;
				break;
				case 5:
				if (val) DigiStateIn|=0x00000020;
				else DigiStateIn&=0x0000FFDF;
				break;
				case 6: ds_nr_var = val ? 1 : 0;
				break;
				case 7: val1_var = val ? 1 : 0;
				break;
				case 8: val2_var = val ? 1 : 0;
				break;
				case 9: val3_var = val ? 1 : 0;
				break;
				case 10: val4_var = val ? 1 : 0;
				break;
				case 11: val5_var = val ? 1 : 0;
				break;
				case 12: sp_cnt_var = val ? 1 : 0;
				break;
			}
		}

        /// <summary>
        /// An int assigned to a float field is converted implicitly. For bit inputs any nonzero
        /// value, negative ones included, sets the bit.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
				case 0:
				if (val!=0) DigiStateIn|=0x00000001;
				else DigiStateIn&=0x0000FFFE;
				break;
				case 1:
				if (val!=0) DigiStateIn|=0x00000002;
				else DigiStateIn&=0x0000FFFD;
				break;
				case 2:
				if (val!=0) DigiStateIn|=0x00000004;
				else DigiStateIn&=0x0000FFFB;
				break;
				case 3:
				if (val!=0) DigiStateIn|=0x00000008;
				else DigiStateIn&=0x0000FFF7;
				break;
				case 4:
				if (val!=0) DigiStateIn|=0x00000010;
				else DigiStateIn&=0x0000FFEF;
				break;
				case 5:
				if (val!=0) DigiStateIn|=0x00000020;
				else DigiStateIn&=0x0000FFDF;
				break;
				case 6: ds_nr_var = val;
				break;
				case 7: val1_var = val;
				break;
				case 8: val2_var = val;
				break;
				case 9: val3_var = val;
				break;
				case 10: val4_var = val;
				break;
				case 11: val5_var = val;
				break;
				case 12: sp_cnt_var = val;
				break;
			}
		}

        /// <summary>
        /// Floats going to ds_nr_var and sp_cnt_var are truncated by the cast: 3.9 becomes 3 and
        /// -3.9 becomes -3.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
				case 0:
				if (val!=0.0f) DigiStateIn|=0x00000001;
				else DigiStateIn&=0x0000FFFE;
				break;
				case 1:
				if (val!=0.0f) DigiStateIn|=0x00000002;
				else DigiStateIn&=0x0000FFFD;
				break;
				case 2:
				if (val!=0.0f) DigiStateIn|=0x00000004;
				else DigiStateIn&=0x0000FFFB;
				break;
				case 3:
				if (val!=0.0f) DigiStateIn|=0x00000008;
				else DigiStateIn&=0x0000FFF7;
				break;
				case 4:
				if (val!=0.0f) DigiStateIn|=0x00000010;
				else DigiStateIn&=0x0000FFEF;
				break;
				case 5:
				if (val!=0.0f) DigiStateIn|=0x00000020;
				else DigiStateIn&=0x0000FFDF;
				break;
				case 6: ds_nr_var = (int)val;
				break;
				case 7: val1_var = (float)val;
				break;
				case 8: val2_var = (float)val;
				break;
				case 9: val3_var = (float)val;
				break;
				case 10: val4_var = (float)val;
				break;
				case 11: val5_var = (float)val;
				break;
				case 12: sp_cnt_var = (int)val;
				break;
			}
		}

        /// <summary>
        /// Sends the current state of one input to the device. For valsel 0 to 5 it sends the whole
        /// DigiStateIn word to DigiStateInAddrOffset, and for 6 to 12 the 4 bytes of the value to
        /// its memaddr, each at Id * 200 plus that address. With Id 2 and valsel 7 the write goes
        /// to 484.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // If DataUpdateLock is not obtained within 1000 ms, the call returns without writing
            // and gives the caller no signal.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
            {
                return;
            }
            try
            {
                byte[] tmpb = null;
                int addr = 0;

                switch (valsel)
                {
					// All six bit inputs send the same word, so one call also sends the current
					// state of the other five bits.
					case 0:
					tmpb = BitConverter.GetBytes(DigiStateIn);
					addr = DigiStateInAddrOffset;
					break;
					case 1:
					tmpb = BitConverter.GetBytes(DigiStateIn);
					addr = DigiStateInAddrOffset;
					break;
					case 2:
					tmpb = BitConverter.GetBytes(DigiStateIn);
					addr = DigiStateInAddrOffset;
					break;
					case 3:
					tmpb = BitConverter.GetBytes(DigiStateIn);
					addr = DigiStateInAddrOffset;
					break;
					case 4:
					tmpb = BitConverter.GetBytes(DigiStateIn);
					addr = DigiStateInAddrOffset;
					break;
					case 5:
					tmpb = BitConverter.GetBytes(DigiStateIn);
					addr = DigiStateInAddrOffset;
					break;
					case 6: 
					tmpb= BitConverter.GetBytes(ds_nr_var);
					addr = ds_nr_var_memaddr;
					break;
					case 7: 
					tmpb= BitConverter.GetBytes(val1_var);
					addr = val1_var_memaddr;
					break;
					case 8: 
					tmpb= BitConverter.GetBytes(val2_var);
					addr = val2_var_memaddr;
					break;
					case 9: 
					tmpb= BitConverter.GetBytes(val3_var);
					addr = val3_var_memaddr;
					break;
					case 10: 
					tmpb= BitConverter.GetBytes(val4_var);
					addr = val4_var_memaddr;
					break;
					case 11: 
					tmpb= BitConverter.GetBytes(val5_var);
					addr = val5_var_memaddr;
					break;
					case 12: 
					tmpb= BitConverter.GetBytes(sp_cnt_var);
					addr = sp_cnt_var_memaddr;
					break;
				}

                // An unknown valsel leaves tmpb null, so nothing is sent; the lock is still
                // released in finally.
                if (tmpb != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)addr, (uint)tmpb.Length, tmpb);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }


        /// <summary>
        /// Reads outputs by ConID: 200 is Status, 0 and 16 are bit 0 of DigiStateOut and its
        /// negation, and 35 to 42 are the value fields. An unknown valsel returns false and leaves
        /// val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
				case 200:
				val = Status != 0;
				return true;
				case 0:
				val = ((DigiStateOut & 0x00000001) > 0);
				return true;
				case 16:
				val = !((DigiStateOut & 0x00000001) > 0);
				return true;
				case 35:
				val = (ds_nr_var != 0);
				return true;
				case 36:
				val = (val1_var != 0.0f);
				return true;
				case 37:
				val = (val2_var != 0.0f);
				return true;
				case 38:
				val = (val3_var != 0.0f);
				return true;
				case 39:
				val = (val4_var != 0.0f);
				return true;
				case 40:
				val = (val5_var != 0.0f);
				return true;
				case 41:
				val = (sp_cnt_var != 0);
				return true;
				case 42:
				val = (cnt_var != 0);
				return true;
				default:
				return false; 
            }
        }

        /// <summary>
        /// Int view: Status is returned as it is, bits as 1 or 0, and floats are truncated toward
        /// zero.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
				case 200:
				val = Status;
				return true;
				case 0:
				val = ((DigiStateOut & 0x00000001) > 0)?1:0;
				return true;
				case 16:
				val = !((DigiStateOut & 0x00000001) > 0)?1:0;
				return true;
				case 35:
				val = ds_nr_var;
				return true;
				case 36:
				val = (int)val1_var;
				return true;
				case 37:
				val = (int)val2_var;
				return true;
				case 38:
				val = (int)val3_var;
				return true;
				case 39:
				val = (int)val4_var;
				return true;
				case 40:
				val = (int)val5_var;
				return true;
				case 41:
				val = sp_cnt_var;
				return true;
				case 42:
				val = cnt_var;
				return true;
				default:
				return false; 
            }
        }

        /// <summary>
        /// valsel 16 yields 1.0 when bit 0 of DigiStateOut is clear and 0.0 when it is set.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
				case 200:
				val = Status;
				return true;
				case 0:
				val = ((DigiStateOut & 0x00000001) > 0)?1.0f:0.0f;
				return true;
				case 16:
				val = ((DigiStateOut & 0x00000001) > 0)?0.0f:1.0f;
				return true;
				case 35:
				val = ds_nr_var;
				return true;
				case 36:
				val = (float)val1_var;
				return true;
				case 37:
				val = (float)val2_var;
				return true;
				case 38:
				val = (float)val3_var;
				return true;
				case 39:
				val = (float)val4_var;
				return true;
				case 40:
				val = (float)val5_var;
				return true;
				case 41:
				val = sp_cnt_var;
				return true;
				case 42:
				val = cnt_var;
				return true;
				default:
				return false; 
            }
        }

        /// <summary>
        /// Must agree with the DataType of each output connection and with the valsel cases of
        /// GetConValue. Valsel 200, for Status, is reported as int although no connection object
        /// here carries it.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
				case 200: return BlockConnectionDataTyp.int_type;
				case 0: return BlockConnectionDataTyp.dig_type;
				case 16: return BlockConnectionDataTyp.dig_type;
				case 35: return BlockConnectionDataTyp.int_type;
				case 36: return BlockConnectionDataTyp.float_type;
				case 37: return BlockConnectionDataTyp.float_type;
				case 38: return BlockConnectionDataTyp.float_type;
				case 39: return BlockConnectionDataTyp.float_type;
				case 40: return BlockConnectionDataTyp.float_type;
				case 41: return BlockConnectionDataTyp.int_type;
				case 42: return BlockConnectionDataTyp.int_type;
				default: return BlockConnectionDataTyp.No; 
            }

        }

        /// <summary>
        /// Mirrors the DataType of the input connections by InIndex; any valsel outside 0 to 12
        /// gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
				case 0: return BlockConnectionDataTyp.dig_type;
				case 1: return BlockConnectionDataTyp.dig_type;
				case 2: return BlockConnectionDataTyp.dig_type;
				case 3: return BlockConnectionDataTyp.dig_type;
				case 4: return BlockConnectionDataTyp.dig_type;
				case 5: return BlockConnectionDataTyp.dig_type;
				case 6: return BlockConnectionDataTyp.int_type;
				case 7: return BlockConnectionDataTyp.float_type;
				case 8: return BlockConnectionDataTyp.float_type;
				case 9: return BlockConnectionDataTyp.float_type;
				case 10: return BlockConnectionDataTyp.float_type;
				case 11: return BlockConnectionDataTyp.float_type;
				case 12: return BlockConnectionDataTyp.int_type;
				default: return BlockConnectionDataTyp.No; 
            }
        }

		#endregion

	}
}
