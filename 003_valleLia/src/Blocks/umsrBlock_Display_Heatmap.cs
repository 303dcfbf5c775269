/*
 * Represents one heatmap display block on a device: 15 inputs, 11 outputs, three internal
 * variables, and 20 four-byte values kept in the block's slot of device memory. Values come from
 * the device in two ways. InitBlockDetails reads a full record with the connection links, and
 * BlockDataDetailsUpdate reads the values only. Both read the fixed order that GetBlockDetails
 * writes. The typed properties hold the host copy and send any change to address Id*200 plus the
 * value's offset. The GetInConValue, SetInConValue and GetConValue overloads give typed access by
 * selector number, and WriteInValaue sends one input value under DataUpdateLock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;

namespace valleLia.Blocks
{
    /// <summary>
    /// Id, Device, DigiStateIn, DigiStateOut, Status, DataUpdateLock and the counts and lists set
    /// in InitConnektionLists are not declared here and come from umsrBlock. This class overrides
    /// that base's record parsing, record writing, selector access and type lookup for the heatmap
    /// variant.
    /// </summary>
    public class umsrBlock_Display_Heatmap : umsrBlock
    {
        /// <summary>
        /// These are the host-side copies of the block's numeric slots, one field per four-byte
        /// value. The public properties change them and also notify and send to the device.
        /// InitBlockDetails and BlockDataDetailsUpdate write them directly, so values received from
        /// the device are not sent back.
        /// </summary>
        private float _val1_var;
        private float _val2_var;
        private float _val3_var;
        private float _val4_var;
        private float _val5_var;
        private float _val6_var;
        private float _val7_var;
        private float _val8_var;
        private float _min_var;
        private float _max_var;
        /// <summary>
        /// The int fields (bg color, bg color save, u_time_ms and the timespan field further down)
        /// are stored as Int32 in the record, beside the Single values. Each reader and writer must
        /// use the matching BitConverter method for every slot. For example, the four bytes of
        /// float 1.0 read as Int32 would give 1065353216.
        /// </summary>
        private int _bg_color_var;
        private float _mean_var;
        private float _mean_long_var;
        private float _mean_short_var;
        private float _trent_var;
        private float _res5_var;
        /// <summary>
        /// Together with Res5 and Param, this value is listed only as an internal variable. It has
        /// a record slot and a property, but no input or output selector case.
        /// </summary>
        private int _bg_color_save_var;
        private int _u_time_ms_var;
        private float _param_var;

        /// <summary>
        /// Only the three status codes handled by this variant (1, 2 and 16) get heatmap-specific
        /// texts, taken from the API_Strings resources in the current Culture. Every other code,
        /// including 0, is passed to the base class. ResourceManager.GetString returns null if a
        /// key is missing from the resources, and that null is returned unchanged.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 1: return valleLia.Resources.API_Strings.ResourceManager.GetString($"BF_display__HEATMAP__Status_DISPLAY_NOT_READY", valleLia.Resources.API_Strings.Culture);
                case 2: return valleLia.Resources.API_Strings.ResourceManager.GetString($"BF_display__HEATMAP__Status_PLATFORM_NOT_SUPPORTED", valleLia.Resources.API_Strings.Culture);
                case 16: return valleLia.Resources.API_Strings.ResourceManager.GetString($"BF_display__HEATMAP__Status_FUNCTION_UNAVAILABLE", valleLia.Resources.API_Strings.Culture);
                default: return base.GetInitStatusDescription(code);
            }
        }

        // input connection Visible_Connection
        public umsrBlockConnection Visible_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__din__VISIBLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Visible_Connection", InIndex = 0, IsIn = true, Label = "visible", conection_mem_offset_addr = 148, var_mem_offset_addr = 60, ConID = 0 };

        // input connection Enable_Connection
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Enable_Connection", InIndex = 1, IsIn = true, Label = "enable", conection_mem_offset_addr = 150, var_mem_offset_addr = 60, ConID = 1 };
        /// <summary>
        /// Gibt an ob der Eingang Freigabe verwendet wird
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;

        // input connection View_Refresh_Connection
        public umsrBlockConnection View_Refresh_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__din__VIEW_REFRESH_Desc, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit2", BindingConnectionVar = "View_Refresh_Connection", InIndex = 2, IsIn = true, Label = "view refresh", conection_mem_offset_addr = 152, var_mem_offset_addr = 60, ConID = 2 };

        // input connection Val1_Connection
        public umsrBlockConnection Val1_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__nin__VAL1__Desc, BindingVar = "val1_var", BindingConnectionVar = "Val1_Connection", InIndex = 3, IsIn = true, Label = "val1", conection_mem_offset_addr = 154, var_mem_offset_addr = 68, ConID = 32 };

        // input connection Val2_Connection
        public umsrBlockConnection Val2_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__nin__VAL2__Desc, BindingVar = "val2_var", BindingConnectionVar = "Val2_Connection", InIndex = 4, IsIn = true, Label = "val2", conection_mem_offset_addr = 156, var_mem_offset_addr = 72, ConID = 33 };

        // input connection Val3_Connection
        public umsrBlockConnection Val3_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__nin__VAL3__Desc, BindingVar = "val3_var", BindingConnectionVar = "Val3_Connection", InIndex = 5, IsIn = true, Label = "val3", conection_mem_offset_addr = 158, var_mem_offset_addr = 76, ConID = 34 };

        // input connection Val4_Connection
        public umsrBlockConnection Val4_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__nin__VAL4__Desc, BindingVar = "val4_var", BindingConnectionVar = "Val4_Connection", InIndex = 6, IsIn = true, Label = "val4", conection_mem_offset_addr = 160, var_mem_offset_addr = 80, ConID = 35 };

        // input connection Val5_Connection
        public umsrBlockConnection Val5_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__nin__VAL5__Desc, BindingVar = "val5_var", BindingConnectionVar = "Val5_Connection", InIndex = 7, IsIn = true, Label = "val5", conection_mem_offset_addr = 162, var_mem_offset_addr = 84, ConID = 36 };

        // input connection Val6_Connection
        public umsrBlockConnection Val6_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__nin__VAL6__Desc, BindingVar = "val6_var", BindingConnectionVar = "Val6_Connection", InIndex = 8, IsIn = true, Label = "val6", conection_mem_offset_addr = 164, var_mem_offset_addr = 88, ConID = 37 };

        // input connection Val7_Connection
        public umsrBlockConnection Val7_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__nin__VAL7__Desc, BindingVar = "val7_var", BindingConnectionVar = "Val7_Connection", InIndex = 9, IsIn = true, Label = "val7", conection_mem_offset_addr = 166, var_mem_offset_addr = 92, ConID = 38 };

        // input connection Val8_Connection
        public umsrBlockConnection Val8_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__nin__VAL8__Desc, BindingVar = "val8_var", BindingConnectionVar = "Val8_Connection", InIndex = 10, IsIn = true, Label = "val8", conection_mem_offset_addr = 168, var_mem_offset_addr = 96, ConID = 39 };

        // input connection Min_Connection
        public umsrBlockConnection Min_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__nin__MIN__Desc, BindingVar = "min_var", BindingConnectionVar = "Min_Connection", InIndex = 11, IsIn = true, Label = "min", conection_mem_offset_addr = 170, var_mem_offset_addr = 100, ConID = 40 };

        // input connection Max_Connection
        public umsrBlockConnection Max_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__nin__MAX__Desc, BindingVar = "max_var", BindingConnectionVar = "Max_Connection", InIndex = 12, IsIn = true, Label = "max", conection_mem_offset_addr = 172, var_mem_offset_addr = 104, ConID = 41 };

        // input connection Bg_Color_Connection
        public umsrBlockConnection Bg_Color_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__nin__BG_COLOR__Desc, BindingVar = "bg_color_var", BindingConnectionVar = "Bg_Color_Connection", InIndex = 13, IsIn = true, Label = "bg color", conection_mem_offset_addr = 174, var_mem_offset_addr = 108, ConID = 42 };

        // input connection Timespan_Min_Connection
        public umsrBlockConnection Timespan_Min_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "5", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__nin__TIMESPAN_MIN__Desc, BindingVar = "timespan_min_var", BindingConnectionVar = "Timespan_Min_Connection", InIndex = 14, IsIn = true, Label = "TimeSpan min", conection_mem_offset_addr = 176, var_mem_offset_addr = 116, ConID = 44 };

        // output connection Is_Visible_OutConnection
        public umsrBlockConnection Is_Visible_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__dout__IS_VISIBLE_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "Is_Visible_OutConnection", InIndex = 0, IsIn = false, Label = "is visible", var_mem_offset_addr = 60, ConID = 0 };
        // negated output connection NotIs_Visible_Connection
        public umsrBlockConnection NotIs_Visible_Connection { get; set; } = new umsrBlockConnection()
        { DataType= BlockConnectionDataTyp.dig_type, DefaultValue="0", Desc=$"Inverted: {valleLia.Resources.API_Strings.BF_display__HEATMAP__dout__IS_VISIBLE_Desc}", ShowDiagramLine=false, IsNot= true, BindingVar= "DigiStateOut_Bit16", BindingConnectionVar= "NotIs_Visible_OutConnection", CanInSet= true, InIndex=16, IsIn= false, Label= "", var_mem_offset_addr = 60, ConID=16 };

        // output connection Min_OutConnection
        public umsrBlockConnection Min_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Min_OutConnection", Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__nout__MIN__Desc, BindingVar = "min_var", InIndex = 40, IsIn = true, Label = "min", var_mem_offset_addr = 100, ConID = 40 };

        // output connection Max_OutConnection
        public umsrBlockConnection Max_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Max_OutConnection", Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__nout__MAX__Desc, ShowDiagramLine = false, BindingVar = "max_var", InIndex = 41, IsIn = true, Label = "max", var_mem_offset_addr = 104, ConID = 41 };

        // output connection Bg_Color_OutConnection
        public umsrBlockConnection Bg_Color_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Bg_Color_OutConnection", Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__nout__BG_COLOR__Desc, ShowDiagramLine = false, BindingVar = "bg_color_var", InIndex = 42, IsIn = true, Label = "bg color", var_mem_offset_addr = 108, ConID = 42 };

        // output connection Mean_OutConnection
        public umsrBlockConnection Mean_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Mean_OutConnection", Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__nout__MEAN__Desc, ShowDiagramLine = false, BindingVar = "mean_var", InIndex = 43, IsIn = true, Label = "mean", var_mem_offset_addr = 112, ConID = 43 };

        // output connection Timespan_Min_OutConnection
        public umsrBlockConnection Timespan_Min_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "5", BindingConnectionVar = "Timespan_Min_OutConnection", Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__nout__TIMESPAN_MIN__Desc, ShowDiagramLine = false, BindingVar = "timespan_min_var", InIndex = 44, IsIn = true, Label = "TimeSpan min", var_mem_offset_addr = 116, ConID = 44 };

        // output connection Mean_Long_OutConnection
        public umsrBlockConnection Mean_Long_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Mean_Long_OutConnection", Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__nout__MEAN_LONG__Desc, ShowDiagramLine = false, BindingVar = "mean_long_var", InIndex = 45, IsIn = true, Label = "mean long", var_mem_offset_addr = 120, ConID = 45 };

        // output connection Mean_Short_OutConnection
        public umsrBlockConnection Mean_Short_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Mean_Short_OutConnection", Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__nout__MEAN_SHORT__Desc, ShowDiagramLine = false, BindingVar = "mean_short_var", InIndex = 46, IsIn = true, Label = "mean short", var_mem_offset_addr = 124, ConID = 46 };

        // output connection Trent_OutConnection
        public umsrBlockConnection Trent_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Trent_OutConnection", Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__nout__TRENT__Desc, ShowDiagramLine = false, BindingVar = "trent_var", InIndex = 47, IsIn = true, Label = "trent", var_mem_offset_addr = 128, ConID = 47 };

        // output connection U_Time_Ms_OutConnection
        public umsrBlockConnection U_Time_Ms_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "U_Time_Ms_OutConnection", Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__nout__U_TIME_MS__Desc, ShowDiagramLine = false, BindingVar = "u_time_ms_var", InIndex = 50, IsIn = true, Label = "u_time_ms", var_mem_offset_addr = 140, ConID = 50 };

        // interne Variable Res5_InternVarDesc
        public umsrInternVarDesc Res5_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Res5_InternVarDesc", Desc = "Reservierte interne Variable; in der aktuellen Heatmap-Implementierung nicht verwendet.", BindingVar = "res5_var", CanEdit = false, Label = "res5" };

        // interne Variable Bg_Color_Save_InternVarDesc
        public umsrInternVarDesc Bg_Color_Save_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Bg_Color_Save_InternVarDesc", Desc = "Intern gespeicherter letzter Farbwert zur Erkennung von Änderungen; wird von der Displayfunktion verwaltet.", BindingVar = "bg_color_save_var", CanEdit = false, Label = "bg color save" };

        // interne Variable Param_InternVarDesc
        public umsrInternVarDesc Param_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Param_InternVarDesc", Desc = "Reservierte interne Variable; in der aktuellen Heatmap-Implementierung nicht verwendet.", BindingVar = "param_var", CanEdit = false, Label = "param" };

        // Interface-Variablen
        public int val1_var_memaddr = 68;
        /// <summary>
        /// The slot offsets are relative to the block's base address Id*200 and step by 4 from 68
        /// (val1) to 144 (param). WriteInValaue reads them from these fields, but the property
        /// setters below repeat the same numbers as literals. Moving a slot means changing both
        /// places and the record order in all three record methods.
        /// </summary>
        public int val2_var_memaddr = 72;
        public int val3_var_memaddr = 76;
        public int val4_var_memaddr = 80;
        public int val5_var_memaddr = 84;
        public int val6_var_memaddr = 88;
        public int val7_var_memaddr = 92;
        public int val8_var_memaddr = 96;
        public int min_var_memaddr = 100;
        public int max_var_memaddr = 104;
        public int bg_color_var_memaddr = 108;
        public int mean_var_memaddr = 112;
        /// <summary>
        /// This field starts at 5 so that the initial value already matches the default.
        /// SetDefaults then assigns 5 through the property, which sees no change and sends nothing
        /// for this slot on a fresh instance.
        /// </summary>
        private int _timespan_min_var = 5;
        public int timespan_min_var_memaddr = 116;
        public int mean_long_var_memaddr = 120;
        public int mean_short_var_memaddr = 124;
        public int trent_var_memaddr = 128;
        public int res5_var_memaddr = 132;
        public int bg_color_save_var_memaddr = 136;
        public int u_time_ms_var_memaddr = 140;
        /// <summary>
        /// The param slot is the last value and ends at byte 148. The 15 two-byte connection links
        /// start there, at 148 + 2 × InIndex. For example, Timespan_Min has InIndex 14, so its link
        /// is at 176 and 177.
        /// </summary>
        public int param_var_memaddr = 144;

        /// <summary>
        /// Applies defaults only and leaves Id as the base constructor left it. On a fresh object
        /// all backing fields already equal the defaults, so none of the property setters inside
        /// SetDefaults sends anything to the device.
        /// </summary>
        public umsrBlock_Display_Heatmap(valleLia.umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is set before SetDefaults, so any setter that does send targets this block's slot
        /// (Id*200 + offset).
        /// </summary>
        public umsrBlock_Display_Heatmap(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            // ExtCode is stored after the defaults, so the InitByExtCode call inside SetDefaults
            // has not seen it yet. That is why the next line runs it again.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// The order matters here. Defaults come first, then the base BlockInit gets the record
        /// bytes, so what it applies replaces the defaults instead of being reset by them. Calling
        /// SetDefaults after BlockInit would reset every input link to BlockId 255.
        /// </summary>
        public umsrBlock_Display_Heatmap(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            // BlockInit belongs to umsrBlock. Its part of the record is laid out as
            // InitBlockDetails below reads it.
            BlockInit(id, ba);
            // InitByExtCode runs once more after the record has been applied, so it works on the
            // loaded state.
            InitByExtCode();
        }
        /// <summary>
        /// SetDefaults
        /// </summary>
        public override void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the 20
            // four-byte values (bytes 60..147). The connection bytes follow it.
            DataLength = 88;
            // BlockCode and BlockName/BlockDesc describe the display group, while FunctionCode,
            // Name and Desc below describe this heatmap variant of it. Label "hm" and the symbol
            // image are what identify the variant.
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            BlockName = valleLia.Resources.API_Strings.BFGroup__display__Name;
            BlockLabel = "disp";
            BlockDesc = valleLia.Resources.API_Strings.BFGroup__display__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_HEATMAP;
            Name = valleLia.Resources.API_Strings.BF_display__HEATMAP__Name;
            Desc = valleLia.Resources.API_Strings.BF_display__HEATMAP__Desc;
            Label = "hm";
            SymbolFile = "block_image/heatmap.png";
            SymbolFileOrg = "block_image/heatmap.png";
            ValueVataTyp = 650239u;
            MetaInfo.Format = 3;
            MetaInfo.Name = valleLia.Resources.API_Strings.BF_display__HEATMAP__DefaultName;
            // A new block is placed at 0,0 with height 100 and no unit. MetaInfo.Setting gets all
            // sixteen low bits set.
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;

            // ParamBitField is created only on the first call. A later SetDefaults keeps the same
            // object and only resets Param to 0 and raises change notifications for its properties
            // through AllPropertychanged.
            if (this.ParamBitField == null)
            {
                ParamBitField = new Param_Display_HeatmapClass(this);
            }
            Param = (byte)0x0u;
            ParamBitField?.AllPropertychanged();

            // Values are assigned through the public properties, not the backing fields. A setter
            // sends to the device only when the value differs from the host copy, so a fresh
            // instance sends nothing. Calling SetDefaults on a block that holds, say, max_var = 40
            // sends 0 to Id*200 + 104.
            DigiStateIn = 0;
            DigiStateIn = 0;
            val1_var = 0;
            val2_var = 0;
            val3_var = 0;
            val4_var = 0;
            val5_var = 0;
            val6_var = 0;
            val7_var = 0;
            val8_var = 0;
            min_var = 0;
            max_var = 0;
            bg_color_var = 0;
            mean_var = 0;
            // Five is the only nonzero default. It matches the DefaultValue "5" of both Timespan
            // connections and the field initialiser.
            timespan_min_var = 5;
            mean_long_var = 0;
            mean_short_var = 0;
            trent_var = 0;
            res5_var = 0;
            bg_color_save_var = 0;
            u_time_ms_var = 0;
            param_var = 0;

            // InitConnektionLists resets every input link and rebuilds the connection arrays. This
            // is why SetDefaults must run before a record is applied, not after.
            InitConnektionLists();
            // InitByExtCode runs last so that it sees the completed default state.
            InitByExtCode();
        }
        #region umsrBlock_Display_Heatmap_interne-Funktionen
        /// <summary>
        /// Reads this block's part of a stored record starting at pos. First come the 20 four-byte
        /// values in slot order (80 bytes), then a BlockId/ValSel byte pair for each of the 15
        /// inputs (30 bytes), so pos ends 110 bytes further on for the next reader. Values go into
        /// the backing fields, so nothing is sent and no change event is raised. The order must
        /// match GetBlockDetails exactly. BitConverter and ba[pos] throw if the array ends early.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            {
                this._val1_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
            }
            {
                this._val2_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
            }
            {
                this._val3_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
            }
            {
                this._val4_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
            }
            {
                this._val5_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
            }
            {
                this._val6_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
            }
            {
                this._val7_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
            }
            {
                this._val8_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
            }
            {
                this._min_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
            }
            {
                this._max_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
            }
            {
                // The bg color slot is the first Int32 among the values. Reading it with ToSingle
                // would turn its bits into an unrelated float.
                this._bg_color_var = BitConverter.ToInt32(ba, pos);
                pos += 4;
            }
            {
                this._mean_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
            }
            {
                // This overwrites the initial 5 with whatever the record holds, including 0.
                this._timespan_min_var = BitConverter.ToInt32(ba, pos);
                pos += 4;
            }
            {
                this._mean_long_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
            }
            {
                this._mean_short_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
            }
            {
                this._trent_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
            }
            {
                this._res5_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
            }
            {
                this._bg_color_save_var = BitConverter.ToInt32(ba, pos);
                pos += 4;
            }
            {
                this._u_time_ms_var = BitConverter.ToInt32(ba, pos);
                pos += 4;
            }
            {
                this._param_var = BitConverter.ToSingle(ba, pos);
                // At this point pos is 80 bytes past its start, the end of the values and the
                // start of the connection links.
                pos += 4;
            }

            // Eingabeverbindungen
            // input connection Visible_Connection
            Visible_Connection.BlockId = ba[pos]; // Input connection Visible_Connection
            // The links follow in InIndex order 0 to 14, BlockId first and ValSel second.
            // GetBlockDetails writes the same pairs and InitConnektionLists resets them.
            pos += 1;
            Visible_Connection.ValSel = ba[pos]; // Input connection Visible_Connection
            pos += 1;

            // input connection Enable_Connection
            Enable_Connection.BlockId = ba[pos]; // Input connection Enable_Connection
            pos += 1;
            Enable_Connection.ValSel = ba[pos]; // Input connection Enable_Connection
            pos += 1;

            // input connection View_Refresh_Connection
            View_Refresh_Connection.BlockId = ba[pos]; // Input connection View_Refresh_Connection
            pos += 1;
            View_Refresh_Connection.ValSel = ba[pos]; // Input connection View_Refresh_Connection
            pos += 1;

            // input connection Val1_Connection
            Val1_Connection.BlockId = ba[pos]; // Input connection Val1_Connection
            pos += 1;
            Val1_Connection.ValSel = ba[pos]; // Input connection Val1_Connection
            pos += 1;

            // input connection Val2_Connection
            Val2_Connection.BlockId = ba[pos]; // Input connection Val2_Connection
            pos += 1;
            Val2_Connection.ValSel = ba[pos]; // Input connection Val2_Connection
            pos += 1;

            // input connection Val3_Connection
            Val3_Connection.BlockId = ba[pos]; // Input connection Val3_Connection
            pos += 1;
            Val3_Connection.ValSel = ba[pos]; // Input connection Val3_Connection
            pos += 1;

            // input connection Val4_Connection
            Val4_Connection.BlockId = ba[pos]; // Input connection Val4_Connection
            pos += 1;
            Val4_Connection.ValSel = ba[pos]; // Input connection Val4_Connection
            pos += 1;

            // input connection Val5_Connection
            Val5_Connection.BlockId = ba[pos]; // Input connection Val5_Connection
            pos += 1;
            Val5_Connection.ValSel = ba[pos]; // Input connection Val5_Connection
            pos += 1;

            // input connection Val6_Connection
            Val6_Connection.BlockId = ba[pos]; // Input connection Val6_Connection
            pos += 1;
            Val6_Connection.ValSel = ba[pos]; // Input connection Val6_Connection
            pos += 1;

            // input connection Val7_Connection
            Val7_Connection.BlockId = ba[pos]; // Input connection Val7_Connection
            pos += 1;
            Val7_Connection.ValSel = ba[pos]; // Input connection Val7_Connection
            pos += 1;

            // input connection Val8_Connection
            Val8_Connection.BlockId = ba[pos]; // Input connection Val8_Connection
            pos += 1;
            Val8_Connection.ValSel = ba[pos]; // Input connection Val8_Connection
            pos += 1;

            // input connection Min_Connection
            Min_Connection.BlockId = ba[pos]; // Input connection Min_Connection
            pos += 1;
            Min_Connection.ValSel = ba[pos]; // Input connection Min_Connection
            pos += 1;

            // input connection Max_Connection
            Max_Connection.BlockId = ba[pos]; // Input connection Max_Connection
            pos += 1;
            Max_Connection.ValSel = ba[pos]; // Input connection Max_Connection
            pos += 1;

            // input connection Bg_Color_Connection
            Bg_Color_Connection.BlockId = ba[pos]; // Input connection Bg_Color_Connection
            pos += 1;
            Bg_Color_Connection.ValSel = ba[pos]; // Input connection Bg_Color_Connection
            pos += 1;

            // input connection Timespan_Min_Connection
            Timespan_Min_Connection.BlockId = ba[pos]; // Input connection Timespan_Min_Connection
            pos += 1;
            Timespan_Min_Connection.ValSel = ba[pos]; // Input connection Timespan_Min_Connection
            // After the last pair, pos has moved 30 bytes over the links. For a start at 0, the
            // values end at 80 and the links at 110.
            pos += 1;
        }

        /// <summary>
        /// Applies a live-data refresh. It reads the same 20 values in the same order as
        /// InitBlockDetails but no links, so pos moves only 80 bytes. Each value is compared with
        /// the host copy. Only if it differs is it stored in the backing field and announced under
        /// the property's name. Writing the field instead of the property keeps the refresh from
        /// being sent back to the device. The floats are compared with !=, so a NaN read from the
        /// device counts as changed on every refresh and raises the event each time.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // These are scratch holders reused for every slot. The one used must match the slot's
            // type, because ToInt32 and ToSingle give different numbers for the same four bytes.
            int _int = 0;
            float _float = 0;
            // input value val1_var
            _float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // If the value is unchanged, no event is raised. A refresh with identical data
            // therefore notifies no listener.
            if (_val1_var != _float)
            {
                _val1_var = _float;
                OnPropertyChanged(new PropertyChangedEventArgs("val1_var"));
            }
            // input value val2_var
            _float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_val2_var != _float)
            {
                _val2_var = _float;
                OnPropertyChanged(new PropertyChangedEventArgs("val2_var"));
            }
            // input value val3_var
            _float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_val3_var != _float)
            {
                _val3_var = _float;
                OnPropertyChanged(new PropertyChangedEventArgs("val3_var"));
            }
            // input value val4_var
            _float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_val4_var != _float)
            {
                _val4_var = _float;
                OnPropertyChanged(new PropertyChangedEventArgs("val4_var"));
            }
            // input value val5_var
            _float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_val5_var != _float)
            {
                _val5_var = _float;
                OnPropertyChanged(new PropertyChangedEventArgs("val5_var"));
            }
            // input value val6_var
            _float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_val6_var != _float)
            {
                _val6_var = _float;
                OnPropertyChanged(new PropertyChangedEventArgs("val6_var"));
            }
            // input value val7_var
            _float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_val7_var != _float)
            {
                _val7_var = _float;
                OnPropertyChanged(new PropertyChangedEventArgs("val7_var"));
            }
            // input value val8_var
            _float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_val8_var != _float)
            {
                _val8_var = _float;
                OnPropertyChanged(new PropertyChangedEventArgs("val8_var"));
            }
            // input value min_var
            _float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_min_var != _float)
            {
                _min_var = _float;
                OnPropertyChanged(new PropertyChangedEventArgs("min_var"));
            }
            // input value max_var
            _float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_max_var != _float)
            {
                _max_var = _float;
                OnPropertyChanged(new PropertyChangedEventArgs("max_var"));
            }
            // input value bg_color_var
            _int = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_bg_color_var != _int)
            {
                _bg_color_var = _int;
                OnPropertyChanged(new PropertyChangedEventArgs("bg_color_var"));
            }
            // input value mean_var
            _float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_mean_var != _float)
            {
                _mean_var = _float;
                OnPropertyChanged(new PropertyChangedEventArgs("mean_var"));
            }
            // input value timespan_min_var
            _int = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_timespan_min_var != _int)
            {
                _timespan_min_var = _int;
                OnPropertyChanged(new PropertyChangedEventArgs("timespan_min_var"));
            }
            // input value mean_long_var
            _float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_mean_long_var != _float)
            {
                _mean_long_var = _float;
                OnPropertyChanged(new PropertyChangedEventArgs("mean_long_var"));
            }
            // input value mean_short_var
            _float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_mean_short_var != _float)
            {
                _mean_short_var = _float;
                OnPropertyChanged(new PropertyChangedEventArgs("mean_short_var"));
            }
            // input value trent_var
            _float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_trent_var != _float)
            {
                _trent_var = _float;
                OnPropertyChanged(new PropertyChangedEventArgs("trent_var"));
            }
            // input value res5_var
            _float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_res5_var != _float)
            {
                _res5_var = _float;
                OnPropertyChanged(new PropertyChangedEventArgs("res5_var"));
            }
            // input value bg_color_save_var
            _int = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_bg_color_save_var != _int)
            {
                _bg_color_save_var = _int;
                OnPropertyChanged(new PropertyChangedEventArgs("bg_color_save_var"));
            }
            // input value u_time_ms_var
            _int = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_u_time_ms_var != _int)
            {
                _u_time_ms_var = _int;
                OnPropertyChanged(new PropertyChangedEventArgs("u_time_ms_var"));
            }
            // input value param_var
            _float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_param_var != _float)
            {
                _param_var = _float;
                OnPropertyChanged(new PropertyChangedEventArgs("param_var"));
            }
        }
        /// <summary>
        /// Writes into ba at pos the layout InitBlockDetails reads: 20 values taken through the
        /// public getters, then the 15 BlockId/ValSel pairs, 110 bytes in all. The caller must
        /// provide at least that many bytes after pos, or Buffer.BlockCopy and the indexer throw.
        /// The GetBytes overload follows each property's type, so int slots are written as Int32
        /// and float slots as Single, both 4 bytes in the machine's byte order.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] bai = BitConverter.GetBytes(this.val1_var);
            Buffer.BlockCopy(bai, 0, ba, pos, bai.Length);
            // pos is advanced by the fixed 4 rather than bai.Length. The two agree because every
            // slot here is an int or a float.
            pos += 4;


            bai = BitConverter.GetBytes(this.val2_var);
            Buffer.BlockCopy(bai, 0, ba, pos, bai.Length);
            pos += 4;


            bai = BitConverter.GetBytes(this.val3_var);
            Buffer.BlockCopy(bai, 0, ba, pos, bai.Length);
            pos += 4;


            bai = BitConverter.GetBytes(this.val4_var);
            Buffer.BlockCopy(bai, 0, ba, pos, bai.Length);
            pos += 4;


            bai = BitConverter.GetBytes(this.val5_var);
            Buffer.BlockCopy(bai, 0, ba, pos, bai.Length);
            pos += 4;


            bai = BitConverter.GetBytes(this.val6_var);
            Buffer.BlockCopy(bai, 0, ba, pos, bai.Length);
            pos += 4;


            bai = BitConverter.GetBytes(this.val7_var);
            Buffer.BlockCopy(bai, 0, ba, pos, bai.Length);
            pos += 4;


            bai = BitConverter.GetBytes(this.val8_var);
            Buffer.BlockCopy(bai, 0, ba, pos, bai.Length);
            pos += 4;


            bai = BitConverter.GetBytes(this.min_var);
            Buffer.BlockCopy(bai, 0, ba, pos, bai.Length);
            pos += 4;


            bai = BitConverter.GetBytes(this.max_var);
            Buffer.BlockCopy(bai, 0, ba, pos, bai.Length);
            pos += 4;


            // bg_color_var is an int, so GetBytes(int) writes the raw Int32 bits, matching the
            // ToInt32 used when reading.
            bai = BitConverter.GetBytes(this.bg_color_var);
            Buffer.BlockCopy(bai, 0, ba, pos, bai.Length);
            pos += 4;


            bai = BitConverter.GetBytes(this.mean_var);
            Buffer.BlockCopy(bai, 0, ba, pos, bai.Length);
            pos += 4;


            // The timespan goes out as Int32, matching the reader.
            bai = BitConverter.GetBytes(this.timespan_min_var);
            Buffer.BlockCopy(bai, 0, ba, pos, bai.Length);
            pos += 4;


            bai = BitConverter.GetBytes(this.mean_long_var);
            Buffer.BlockCopy(bai, 0, ba, pos, bai.Length);
            pos += 4;


            bai = BitConverter.GetBytes(this.mean_short_var);
            Buffer.BlockCopy(bai, 0, ba, pos, bai.Length);
            pos += 4;


            bai = BitConverter.GetBytes(this.trent_var);
            Buffer.BlockCopy(bai, 0, ba, pos, bai.Length);
            pos += 4;


            bai = BitConverter.GetBytes(this.res5_var);
            Buffer.BlockCopy(bai, 0, ba, pos, bai.Length);
            pos += 4;


            bai = BitConverter.GetBytes(this.bg_color_save_var);
            Buffer.BlockCopy(bai, 0, ba, pos, bai.Length);
            pos += 4;


            bai = BitConverter.GetBytes(this.u_time_ms_var);
            Buffer.BlockCopy(bai, 0, ba, pos, bai.Length);
            pos += 4;


            bai = BitConverter.GetBytes(this.param_var);
            Buffer.BlockCopy(bai, 0, ba, pos, bai.Length);
            pos += 4;


            // input connection Visible_Connection
            ba[pos] = Visible_Connection.BlockId; // Input connection Visible_Connection
            // The link pair for input n lands at 80 + 2n from where writing started. For example,
            // Max_Connection (InIndex 12) goes to the 104th and 105th bytes.
            pos += 1;
            ba[pos] = Visible_Connection.ValSel; // Input connection Visible_Connection
            pos += 1;

            // input connection Enable_Connection
            ba[pos] = Enable_Connection.BlockId; // Input connection Enable_Connection
            pos += 1;
            ba[pos] = Enable_Connection.ValSel; // Input connection Enable_Connection
            pos += 1;

            // input connection View_Refresh_Connection
            ba[pos] = View_Refresh_Connection.BlockId; // Input connection View_Refresh_Connection
            pos += 1;
            ba[pos] = View_Refresh_Connection.ValSel; // Input connection View_Refresh_Connection
            pos += 1;

            // input connection Val1_Connection
            ba[pos] = Val1_Connection.BlockId; // Input connection Val1_Connection
            pos += 1;
            ba[pos] = Val1_Connection.ValSel; // Input connection Val1_Connection
            pos += 1;

            // input connection Val2_Connection
            ba[pos] = Val2_Connection.BlockId; // Input connection Val2_Connection
            pos += 1;
            ba[pos] = Val2_Connection.ValSel; // Input connection Val2_Connection
            pos += 1;

            // input connection Val3_Connection
            ba[pos] = Val3_Connection.BlockId; // Input connection Val3_Connection
            pos += 1;
            ba[pos] = Val3_Connection.ValSel; // Input connection Val3_Connection
            pos += 1;

            // input connection Val4_Connection
            ba[pos] = Val4_Connection.BlockId; // Input connection Val4_Connection
            pos += 1;
            ba[pos] = Val4_Connection.ValSel; // Input connection Val4_Connection
            pos += 1;

            // input connection Val5_Connection
            ba[pos] = Val5_Connection.BlockId; // Input connection Val5_Connection
            pos += 1;
            ba[pos] = Val5_Connection.ValSel; // Input connection Val5_Connection
            pos += 1;

            // input connection Val6_Connection
            ba[pos] = Val6_Connection.BlockId; // Input connection Val6_Connection
            pos += 1;
            ba[pos] = Val6_Connection.ValSel; // Input connection Val6_Connection
            pos += 1;

            // input connection Val7_Connection
            ba[pos] = Val7_Connection.BlockId; // Input connection Val7_Connection
            pos += 1;
            ba[pos] = Val7_Connection.ValSel; // Input connection Val7_Connection
            pos += 1;

            // input connection Val8_Connection
            ba[pos] = Val8_Connection.BlockId; // Input connection Val8_Connection
            pos += 1;
            ba[pos] = Val8_Connection.ValSel; // Input connection Val8_Connection
            pos += 1;

            // input connection Min_Connection
            ba[pos] = Min_Connection.BlockId; // Input connection Min_Connection
            pos += 1;
            ba[pos] = Min_Connection.ValSel; // Input connection Min_Connection
            pos += 1;

            // input connection Max_Connection
            ba[pos] = Max_Connection.BlockId; // Input connection Max_Connection
            pos += 1;
            ba[pos] = Max_Connection.ValSel; // Input connection Max_Connection
            pos += 1;

            // input connection Bg_Color_Connection
            ba[pos] = Bg_Color_Connection.BlockId; // Input connection Bg_Color_Connection
            pos += 1;
            ba[pos] = Bg_Color_Connection.ValSel; // Input connection Bg_Color_Connection
            pos += 1;

            // input connection Timespan_Min_Connection
            ba[pos] = Timespan_Min_Connection.BlockId; // Input connection Timespan_Min_Connection
            pos += 1;
            ba[pos] = Timespan_Min_Connection.ValSel; // Input connection Timespan_Min_Connection
            // The last link byte leaves pos 110 past its start, the amount InitBlockDetails
            // consumes on the way back in.
            pos += 1;

        }
        #endregion

        #region Param_Display_HeatmapClass
        /// <summary>
        /// Maps to bit 0 of DigiStateIn, the visible input. The getter tests the bit. The setter
        /// changes only that bit and notifies, and only on a real change. Nothing is sent to the
        /// device here; WriteInValaue(0) sends the whole DigiStateIn value.
        /// </summary>
        public bool digin_Visible
        {
            get
            {
                return (DigiStateIn & 0x1u) != 0u;
            }
            set
            {
                bool val = (DigiStateIn & 0x1u) != 0u;
                if (value != val)
                {
                    // Setting ORs the bit in, so the other input bits are kept. For example, 0x6
                    // becomes 0x7.
                    if (value)
                    {
                        DigiStateIn |= 0x1;
                    }
                    else
                    {
                        // Clearing ANDs with a mask that has only bit 0 off among the low 16 bits.
                        // For example, 0x7 becomes 0x6.
                        DigiStateIn &= 0xFFFE;
                    }
                    OnPropertyChanged("digin_Visible");
                }
            }
        }
        /// <summary>
        /// Maps to bit 1 of DigiStateIn, the enable input. Enable_Connection binds to the same bit,
        /// which IsEnableInSet reports. The getter and setter work as for the visible bit and
        /// likewise do not send anything.
        /// </summary>
        public bool digin_Enable
        {
            get
            {
                return (DigiStateIn & 0x2u) != 0u;
            }
            set
            {
                bool val = (DigiStateIn & 0x2u) != 0u;
                if (value != val)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x2;
                    }
                    else
                    {
                        // The mask 0xFFFD clears only bit 1 among the low 16 bits. For example,
                        // 0x7 becomes 0x5.
                        DigiStateIn &= 0xFFFD;
                    }
                    OnPropertyChanged("digin_Enable");
                }
            }
        }
        /// <summary>
        /// Reports the enable input through the inherited DigiStateIn_Bit1, the binding named by
        /// Enable_Connection. Assignments are accepted and ignored, so the enable state can be
        /// changed only through DigiStateIn, digin_Enable or SetInConValue(1, …).
        /// </summary>
        public override bool IsEnableInSet
        {
            get
            {
                return DigiStateIn_Bit1 != 0u;
            }
            set { }
        }
        /// <summary>
        /// Maps to bit 2 of DigiStateIn, the view refresh input. Its connection has RisingEdgeIn
        /// set, while this property itself just stores the level of the bit.
        /// </summary>
        public bool digin_View_Refresh
        {
            get
            {
                return (DigiStateIn & 0x4u) != 0u;
            }
            set
            {
                bool val = (DigiStateIn & 0x4u) != 0u;
                if (value != val)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x4;
                    }
                    else
                    {
                        // The mask 0xFFFB clears only bit 2 among the low 16 bits. For example,
                        // 0x7 becomes 0x3.
                        DigiStateIn &= 0xFFFB;
                    }
                    OnPropertyChanged("digin_View_Refresh");
                }
            }
        }
        /// <summary>
        /// Read-only bit 0 of DigiStateOut. The negated output has no storage and no property of
        /// its own; GetConValue derives it from this same bit for selector 16.
        /// </summary>
        public bool digout_Is_Visible
        {
            get
            {
                return (DigiStateOut & 0x1u) != 0u;
            }
        }
        /// <summary>
        /// Every numeric property follows this pattern. On a real change it first sends the 4 new
        /// bytes to the device at Id*200 plus the slot offset, then updates the host copy and
        /// raises PropertyChanged. With no Device or no commands object, the send is skipped and
        /// only the host copy changes. If the send throws, the old value stays and no event is
        /// raised. For example, Id 3 writes val1 to 3*200 + 68 = 668.
        /// </summary>
        public float val1_var
        {
            get
            {
                return _val1_var;
            }
            set
            {
                if (_val1_var != value)
                {
                    Device?.commands?.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value));
                    _val1_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("val1_var"));
                }
            }
        }
        /// <summary>
        /// val2 uses slot offset 72, 4 bytes after val1, so with Id 3 the send goes to 672.
        /// </summary>
        public float val2_var
        {
            get
            {
                return _val2_var;
            }
            set
            {
                if (_val2_var != value)
                {
                    Device?.commands?.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value));
                    _val2_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("val2_var"));
                }
            }
        }
        /// <summary>
        /// val3 uses offset 76, which must equal val3_var_memaddr that WriteInValaue uses for
        /// selector 5.
        /// </summary>
        public float val3_var
        {
            get
            {
                return _val3_var;
            }
            set
            {
                if (_val3_var != value)
                {
                    Device?.commands?.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), 4, BitConverter.GetBytes(value));
                    _val3_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("val3_var"));
                }
            }
        }
        /// <summary>
        /// val4 uses offset 80, the fourth float slot. Input selector 6 reads and writes it.
        /// </summary>
        public float val4_var
        {
            get
            {
                return _val4_var;
            }
            set
            {
                if (_val4_var != value)
                {
                    Device?.commands?.umsr_BlockSetBlockConfig((uint)(Id * 200 + 80), 4, BitConverter.GetBytes(value));
                    _val4_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("val4_var"));
                }
            }
        }
        /// <summary>
        /// val5 uses offset 84. SetInConValue(7, true) reaches this setter with 1.0.
        /// </summary>
        public float val5_var
        {
            get
            {
                return _val5_var;
            }
            set
            {
                if (_val5_var != value)
                {
                    Device?.commands?.umsr_BlockSetBlockConfig((uint)(Id * 200 + 84), 4, BitConverter.GetBytes(value));
                    _val5_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("val5_var"));
                }
            }
        }
        /// <summary>
        /// val6 uses offset 88. An int passed through SetInConValue(8, n) arrives here already
        /// converted to float.
        /// </summary>
        public float val6_var
        {
            get
            {
                return _val6_var;
            }
            set
            {
                if (_val6_var != value)
                {
                    Device?.commands?.umsr_BlockSetBlockConfig((uint)(Id * 200 + 88), 4, BitConverter.GetBytes(value));
                    _val6_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("val6_var"));
                }
            }
        }
        /// <summary>
        /// val7 uses offset 92. A repeat assignment of the same value sends nothing, while
        /// WriteInValaue(9) sends regardless.
        /// </summary>
        public float val7_var
        {
            get
            {
                return _val7_var;
            }
            set
            {
                if (_val7_var != value)
                {
                    Device?.commands?.umsr_BlockSetBlockConfig((uint)(Id * 200 + 92), 4, BitConverter.GetBytes(value));
                    _val7_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("val7_var"));
                }
            }
        }
        /// <summary>
        /// val8 uses offset 96, the last of the eight value inputs. Input selector 10 maps to it.
        /// </summary>
        public float val8_var
        {
            get
            {
                return _val8_var;
            }
            set
            {
                if (_val8_var != value)
                {
                    Device?.commands?.umsr_BlockSetBlockConfig((uint)(Id * 200 + 96), 4, BitConverter.GetBytes(value));
                    _val8_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("val8_var"));
                }
            }
        }
        /// <summary>
        /// min uses offset 100 and is shared by input selector 11 and output selector 40. A value
        /// set here shows up on both.
        /// </summary>
        public float min_var
        {
            get
            {
                return _min_var;
            }
            set
            {
                if (_min_var != value)
                {
                    Device?.commands?.umsr_BlockSetBlockConfig((uint)(Id * 200 + 100), 4, BitConverter.GetBytes(value));
                    _min_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("min_var"));
                }
            }
        }
        /// <summary>
        /// max uses offset 104 and is shared by input selector 12 and output selector 41. With Id
        /// 2, the send goes to 504.
        /// </summary>
        public float max_var
        {
            get
            {
                return _max_var;
            }
            set
            {
                if (_max_var != value)
                {
                    Device?.commands?.umsr_BlockSetBlockConfig((uint)(Id * 200 + 104), 4, BitConverter.GetBytes(value));
                    _max_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("max_var"));
                }
            }
        }
        /// <summary>
        /// bg color is an int at offset 108, sent as raw Int32 bytes. Input selector 13 and output
        /// selector 42 both read this field.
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
                    Device?.commands?.umsr_BlockSetBlockConfig((uint)(Id * 200 + 108), 4, BitConverter.GetBytes(value));
                    _bg_color_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("bg_color_var"));
                }
            }
        }
        /// <summary>
        /// mean uses offset 112 and has only an output selector (43). The host normally receives it
        /// through BlockDataDetailsUpdate rather than through this setter.
        /// </summary>
        public float mean_var
        {
            get
            {
                return _mean_var;
            }
            set
            {
                if (_mean_var != value)
                {
                    Device?.commands?.umsr_BlockSetBlockConfig((uint)(Id * 200 + 112), 4, BitConverter.GetBytes(value));
                    _mean_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("mean_var"));
                }
            }
        }
        /// <summary>
        /// The timespan is an int at offset 116, shared by input selector 14 and output selector
        /// 44. A float routed in is truncated first, so SetInConValue(14, 7.9f) arrives here as 7.
        /// </summary>
        public int timespan_min_var
        {
            get
            {
                return _timespan_min_var;
            }
            set
            {
                if (_timespan_min_var != value)
                {
                    Device?.commands?.umsr_BlockSetBlockConfig((uint)(Id * 200 + 116), 4, BitConverter.GetBytes(value));
                    _timespan_min_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("timespan_min_var"));
                }
            }
        }
        /// <summary>
        /// mean long uses offset 120 and is exposed only as output 45.
        /// </summary>
        public float mean_long_var
        {
            get
            {
                return _mean_long_var;
            }
            set
            {
                if (_mean_long_var != value)
                {
                    Device?.commands?.umsr_BlockSetBlockConfig((uint)(Id * 200 + 120), 4, BitConverter.GetBytes(value));
                    _mean_long_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("mean_long_var"));
                }
            }
        }
        /// <summary>
        /// mean short uses offset 124 and is exposed only as output 46.
        /// </summary>
        public float mean_short_var
        {
            get
            {
                return _mean_short_var;
            }
            set
            {
                if (_mean_short_var != value)
                {
                    Device?.commands?.umsr_BlockSetBlockConfig((uint)(Id * 200 + 124), 4, BitConverter.GetBytes(value));
                    _mean_short_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("mean_short_var"));
                }
            }
        }
        /// <summary>
        /// trent uses offset 128 and is exposed only as output 47. GetConValue's int overload
        /// truncates it toward zero.
        /// </summary>
        public float trent_var
        {
            get
            {
                return _trent_var;
            }
            set
            {
                if (_trent_var != value)
                {
                    Device?.commands?.umsr_BlockSetBlockConfig((uint)(Id * 200 + 128), 4, BitConverter.GetBytes(value));
                    _trent_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("trent_var"));
                }
            }
        }
        /// <summary>
        /// res5 uses offset 132. It is reachable only through this property and the record methods,
        /// since no input or output selector case names it.
        /// </summary>
        public float res5_var
        {
            get
            {
                return _res5_var;
            }
            set
            {
                if (_res5_var != value)
                {
                    Device?.commands?.umsr_BlockSetBlockConfig((uint)(Id * 200 + 132), 4, BitConverter.GetBytes(value));
                    _res5_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("res5_var"));
                }
            }
        }
        /// <summary>
        /// bg color save is an int at offset 136. Like res5, it has no selector case and travels
        /// only through the record methods and this property.
        /// </summary>
        public int bg_color_save_var
        {
            get
            {
                return _bg_color_save_var;
            }
            set
            {
                if (_bg_color_save_var != value)
                {
                    Device?.commands?.umsr_BlockSetBlockConfig((uint)(Id * 200 + 136), 4, BitConverter.GetBytes(value));
                    _bg_color_save_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("bg_color_save_var"));
                }
            }
        }
        /// <summary>
        /// u_time_ms is an int at offset 140 and is exposed as output 50, since its ConID follows
        /// the slot position.
        /// </summary>
        public int u_time_ms_var
        {
            get
            {
                return _u_time_ms_var;
            }
            set
            {
                if (_u_time_ms_var != value)
                {
                    Device?.commands?.umsr_BlockSetBlockConfig((uint)(Id * 200 + 140), 4, BitConverter.GetBytes(value));
                    _u_time_ms_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("u_time_ms_var"));
                }
            }
        }
        /// <summary>
        /// param uses offset 144, the highest slot. Its 4 bytes end at 148, where the connection
        /// link area begins.
        /// </summary>
        public float param_var
        {
            get
            {
                return _param_var;
            }
            set
            {
                if (_param_var != value)
                {
                    Device?.commands?.umsr_BlockSetBlockConfig((uint)(Id * 200 + 144), 4, BitConverter.GetBytes(value));
                    _param_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("param_var"));
                }
            }
        }
        #endregion

        #region umsrBlock_Display_Heatmap_Connetions
        /// <summary>
        /// InitConnektionLists
        /// </summary>
        public void InitConnektionLists()
        {
            // Rebuilds the three arrays the base class exposes: 15 inputs in InIndex order, 11
            // outputs, and 3 internal variables. First every input link is reset to BlockId 255
            // and ValSel 0, so any earlier connection of an input is dropped. SetDefaults calls
            // this method, which is why defaults must come before a record is applied.
            List<umsrBlockConnection> var_con1 = new List<umsrBlockConnection>();
            List<umsrBlockConnection> var_con2 = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> var_var1 = new List<umsrInternVarDesc>();
            // input connection
            this.Visible_Connection.BlockId = 255; // Input connection Visible_Connection
            this.Visible_Connection.ValSel = 0;    // Input connection Visible_Connection
            var_con1.Add(this.Visible_Connection);  // Input connection Visible_Connection
            this.Enable_Connection.BlockId = 255; // Input connection Enable_Connection
            this.Enable_Connection.ValSel = 0;    // Input connection Enable_Connection
            var_con1.Add(this.Enable_Connection);  // Input connection Enable_Connection
            this.View_Refresh_Connection.BlockId = 255; // Input connection View_Refresh_Connection
            this.View_Refresh_Connection.ValSel = 0;    // Input connection View_Refresh_Connection
            var_con1.Add(this.View_Refresh_Connection);  // Input connection View_Refresh_Connection
            this.Val1_Connection.BlockId = 255; // Input connection Val1_Connection
            this.Val1_Connection.ValSel = 0;    // Input connection Val1_Connection
            var_con1.Add(this.Val1_Connection);  // Input connection Val1_Connection
            this.Val2_Connection.BlockId = 255; // Input connection Val2_Connection
            this.Val2_Connection.ValSel = 0;    // Input connection Val2_Connection
            var_con1.Add(this.Val2_Connection);  // Input connection Val2_Connection
            this.Val3_Connection.BlockId = 255; // Input connection Val3_Connection
            this.Val3_Connection.ValSel = 0;    // Input connection Val3_Connection
            var_con1.Add(this.Val3_Connection);  // Input connection Val3_Connection
            this.Val4_Connection.BlockId = 255; // Input connection Val4_Connection
            this.Val4_Connection.ValSel = 0;    // Input connection Val4_Connection
            var_con1.Add(this.Val4_Connection);  // Input connection Val4_Connection
            this.Val5_Connection.BlockId = 255; // Input connection Val5_Connection
            this.Val5_Connection.ValSel = 0;    // Input connection Val5_Connection
            var_con1.Add(this.Val5_Connection);  // Input connection Val5_Connection
            this.Val6_Connection.BlockId = 255; // Input connection Val6_Connection
            this.Val6_Connection.ValSel = 0;    // Input connection Val6_Connection
            var_con1.Add(this.Val6_Connection);  // Input connection Val6_Connection
            this.Val7_Connection.BlockId = 255; // Input connection Val7_Connection
            this.Val7_Connection.ValSel = 0;    // Input connection Val7_Connection
            var_con1.Add(this.Val7_Connection);  // Input connection Val7_Connection
            this.Val8_Connection.BlockId = 255; // Input connection Val8_Connection
            this.Val8_Connection.ValSel = 0;    // Input connection Val8_Connection
            var_con1.Add(this.Val8_Connection);  // Input connection Val8_Connection
            this.Min_Connection.BlockId = 255; // Input connection Min_Connection
            this.Min_Connection.ValSel = 0;    // Input connection Min_Connection
            var_con1.Add(this.Min_Connection);  // Input connection Min_Connection
            this.Max_Connection.BlockId = 255; // Input connection Max_Connection
            this.Max_Connection.ValSel = 0;    // Input connection Max_Connection
            var_con1.Add(this.Max_Connection);  // Input connection Max_Connection
            this.Bg_Color_Connection.BlockId = 255; // Input connection Bg_Color_Connection
            this.Bg_Color_Connection.ValSel = 0;    // Input connection Bg_Color_Connection
            var_con1.Add(this.Bg_Color_Connection);  // Input connection Bg_Color_Connection
            this.Timespan_Min_Connection.BlockId = 255; // Input connection Timespan_Min_Connection
            this.Timespan_Min_Connection.ValSel = 0;    // Input connection Timespan_Min_Connection
            var_con1.Add(this.Timespan_Min_Connection);  // Input connection Timespan_Min_Connection

            // The negated visible output sits right after Is_Visible. Both are dig_type and count
            // toward the digital outputs below.
            var_con2.Add(this.Is_Visible_OutConnection); // output connection Is_Visible_OutConnection
            var_con2.Add(this.NotIs_Visible_Connection); // negated output connection NotIs_Visible_Connection
            var_con2.Add(this.Min_OutConnection); // output connection Min_OutConnection
            var_con2.Add(this.Max_OutConnection); // output connection Max_OutConnection
            var_con2.Add(this.Bg_Color_OutConnection); // output connection Bg_Color_OutConnection
            var_con2.Add(this.Mean_OutConnection); // output connection Mean_OutConnection
            var_con2.Add(this.Timespan_Min_OutConnection); // output connection Timespan_Min_OutConnection
            var_con2.Add(this.Mean_Long_OutConnection); // output connection Mean_Long_OutConnection
            var_con2.Add(this.Mean_Short_OutConnection); // output connection Mean_Short_OutConnection
            var_con2.Add(this.Trent_OutConnection); // output connection Trent_OutConnection
            var_con2.Add(this.U_Time_Ms_OutConnection); // output connection U_Time_Ms_OutConnection

            // The internal variables get their own list and are not counted as inputs or outputs.
            var_var1.Add(this.Res5_InternVarDesc); // interne Variable Res5_InternVarDesc
            var_var1.Add(this.Bg_Color_Save_InternVarDesc); // interne Variable Bg_Color_Save_InternVarDesc
            var_var1.Add(this.Param_InternVarDesc); // interne Variable Param_InternVarDesc

            // The counts are derived from the lists, so they follow the connections added above.
            // Here they give 3 digital and 12 numeric inputs, and 2 digital and 9 numeric outputs.
            NumericOutConnectionCount = var_con2.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = var_con1.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = var_con2.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = var_con1.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            // Only the connections get the parentblock back reference. The internal variable
            // descriptors are listed without one.
            foreach (var c in var_con1)
            {
                c.parentblock = this;
            }
            foreach (var c in var_con2)
            {
                c.parentblock = this;
            }
            // The arrays are created anew on each call and replace the earlier ones. They hold the
            // same connection property instances, so a BlockId or ValSel set later through those
            // properties is visible in the arrays.
            InConnectionList = var_con1.ToArray();
            OutConnectionList = var_con2.ToArray();
            InternVariableList = var_var1.ToArray();
        } // private void InitConnektionLists()

        /// <summary>
        /// This is a replacement for using reflection
        /// get the value of the input connection with the VarSel
        /// val is in return the value of the connection
        /// The return type depends on the type of the parameters: val.
        /// If it a bool the function return true if the value != 0.
        /// If it a int the function returns the (int)value. 
        /// If it a float the function returns the (float)value. 
        /// If the Valsel is not valide the function returns false.
        /// </summary>
        /// <param name="valsel">input connection value selektor</param>
        /// <param name="val">return variabel</param>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Selector numbers are the inputs' InIndex values 0 to 14. Any other number returns
            // false and leaves val as it was. Digital inputs test their DigiStateIn bit. Numeric
            // inputs count as true when not zero, so 0.25 gives true and -0.0 gives false.
            switch (valsel)
            {
                case 0:// Visible_Connection
                    val = (DigiStateIn & 0x1u) != 0u;
                    return true;
                case 1:// Enable_Connection
                    val = (DigiStateIn & 0x2u) != 0u;
                    return true;
                case 2:// View_Refresh_Connection
                    val = (DigiStateIn & 0x4u) != 0u;
                    return true;
                case 3:// Val1_Connection
                    // The float is compared with 0u converted to 0.0f. A NaN value therefore gives
                    // true.
                    val = (this.val1_var != 0u);
                    return true;
                case 4:// Val2_Connection
                    val = (this.val2_var != 0u);
                    return true;
                case 5:// Val3_Connection
                    val = (this.val3_var != 0u);
                    return true;
                case 6:// Val4_Connection
                    val = (this.val4_var != 0u);
                    return true;
                case 7:// Val5_Connection
                    val = (this.val5_var != 0u);
                    return true;
                case 8:// Val6_Connection
                    val = (this.val6_var != 0u);
                    return true;
                case 9:// Val7_Connection
                    val = (this.val7_var != 0u);
                    return true;
                case 10:// Val8_Connection
                    val = (this.val8_var != 0u);
                    return true;
                case 11:// Min_Connection
                    val = (this.min_var != 0u);
                    return true;
                case 12:// Max_Connection
                    val = (this.max_var != 0u);
                    return true;
                case 13:// Bg_Color_Connection
                    val = (this.bg_color_var != 0u);
                    return true;
                case 14:// Timespan_Min_Connection
                    val = (this.timespan_min_var != 0u);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// This is a replacement for using reflection
        /// get the value of the input connection with the VarSel
        /// val is in return the value of the connection
        /// The return type depends on the type of the parameters: val.
        /// If it a bool the function return true if the value != 0.
        /// If it a int the function returns the (int)value. 
        /// If it a float the function returns the (float)value. 
        /// If the Valsel is not valide the function returns false.
        /// </summary>
        /// <param name="valsel">input connection value selektor</param>
        /// <param name="val">return variabel</param>
        public override bool GetInConValue(int valsel, ref int val)
        {
            // Digital inputs give 1 or 0. Float inputs are cast toward zero, so val1 = 2.9 gives 2
            // and -2.9 gives -2. The int inputs, bg color and timespan, are returned unchanged.
            switch (valsel)
            {
                case 0:// Visible_Connection
                    val = ((DigiStateIn & 0x1u) != 0u) ? 1 : 0;
                    return true;
                case 1:// Enable_Connection
                    val = ((DigiStateIn & 0x2u) != 0u) ? 1 : 0;
                    return true;
                case 2:// View_Refresh_Connection
                    val = ((DigiStateIn & 0x4u) != 0u) ? 1 : 0;
                    return true;
                case 3:// Val1_Connection
                    // In unchecked context, a float beyond the int range converts to an
                    // unspecified int rather than throwing.
                    val = (int)this.val1_var;
                    return true;
                case 4:// Val2_Connection
                    val = (int)this.val2_var;
                    return true;
                case 5:// Val3_Connection
                    val = (int)this.val3_var;
                    return true;
                case 6:// Val4_Connection
                    val = (int)this.val4_var;
                    return true;
                case 7:// Val5_Connection
                    val = (int)this.val5_var;
                    return true;
                case 8:// Val6_Connection
                    val = (int)this.val6_var;
                    return true;
                case 9:// Val7_Connection
                    val = (int)this.val7_var;
                    return true;
                case 10:// Val8_Connection
                    val = (int)this.val8_var;
                    return true;
                case 11:// Min_Connection
                    val = (int)this.min_var;
                    return true;
                case 12:// Max_Connection
                    val = (int)this.max_var;
                    return true;
                case 13:// Bg_Color_Connection
                    val = (int)this.bg_color_var;
                    return true;
                case 14:// Timespan_Min_Connection
                    val = (int)this.timespan_min_var;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// This is a replacement for using reflection
        /// get the value of the input connection with the VarSel
        /// val is in return the value of the connection
        /// The return type depends on the type of the parameters: val.
        /// If it a bool the function return true if the value != 0.
        /// If it a int the function returns the (int)value. 
        /// If it a float the function returns the (float)value. 
        /// If the Valsel is not valide the function returns false.
        /// </summary>
        /// <param name="valsel">input connection value selektor</param>
        /// <param name="val">return variabel</param>
        public override bool GetInConValue(int valsel, ref float val)
        {
            // Digital inputs come back as 1 or 0. Float inputs are returned as stored. The int
            // inputs convert to float exactly as long as their magnitude is at most 16,777,216.
            switch (valsel)
            {
                case 0:// Visible_Connection
                    val = ((DigiStateIn & 0x1u) != 0u) ? 1 : 0;
                    return true;
                case 1:// Enable_Connection
                    val = ((DigiStateIn & 0x2u) != 0u) ? 1 : 0;
                    return true;
                case 2:// View_Refresh_Connection
                    val = ((DigiStateIn & 0x4u) != 0u) ? 1 : 0;
                    return true;
                case 3:// Val1_Connection
                    val = (float)this.val1_var;
                    return true;
                case 4:// Val2_Connection
                    val = (float)this.val2_var;
                    return true;
                case 5:// Val3_Connection
                    val = (float)this.val3_var;
                    return true;
                case 6:// Val4_Connection
                    val = (float)this.val4_var;
                    return true;
                case 7:// Val5_Connection
                    val = (float)this.val5_var;
                    return true;
                case 8:// Val6_Connection
                    val = (float)this.val6_var;
                    return true;
                case 9:// Val7_Connection
                    val = (float)this.val7_var;
                    return true;
                case 10:// Val8_Connection
                    val = (float)this.val8_var;
                    return true;
                case 11:// Min_Connection
                    val = (float)this.min_var;
                    return true;
                case 12:// Max_Connection
                    val = (float)this.max_var;
                    return true;
                case 13:// Bg_Color_Connection
                    // bg color is an int slot. Above 2^24 the float may be rounded, so 16,777,217
                    // reads back as 16,777,216.
                    val = (float)this.bg_color_var;
                    return true;
                case 14:// Timespan_Min_Connection
                    val = (float)this.timespan_min_var;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// This is a replacement for using reflection
        /// get the value of the input connection with the VarSel.
        /// If the Valsel is not valide the function returns 0.
        /// </summary>
        /// <param name="valsel">input connection value selektor</param>
        public override double GetInConValue(int valsel)
        {
            // Floats widen to double exactly, so 0.1f comes back as 0.100000001490116… and not as
            // 0.1.
            switch (valsel)
            {
                case 0:// Visible_Connection
                    return ((DigiStateIn & 0x1u) != 0u) ? 1 : 0;
                case 1:// Enable_Connection
                    return ((DigiStateIn & 0x2u) != 0u) ? 1 : 0;
                case 2:// View_Refresh_Connection
                    return ((DigiStateIn & 0x4u) != 0u) ? 1 : 0;
                case 3:// Val1_Connection
                    return this.val1_var;
                case 4:// Val2_Connection
                    return this.val2_var;
                case 5:// Val3_Connection
                    return this.val3_var;
                case 6:// Val4_Connection
                    return this.val4_var;
                case 7:// Val5_Connection
                    return this.val5_var;
                case 8:// Val6_Connection
                    return this.val6_var;
                case 9:// Val7_Connection
                    return this.val7_var;
                case 10:// Val8_Connection
                    return this.val8_var;
                case 11:// Min_Connection
                    return this.min_var;
                case 12:// Max_Connection
                    return this.max_var;
                case 13:// Bg_Color_Connection
                    return this.bg_color_var;
                case 14:// Timespan_Min_Connection
                    return this.timespan_min_var;
            }
            // An unknown selector returns 0, which a caller cannot tell apart from an input whose
            // value is 0. The typed overloads return false instead.
            return 0;
        }

        /// <summary>
        /// This is a replacement for using reflection
        /// Set the value of the input connection with the VarSel from the value val
        /// The variabel type can be bool, int, float.
        /// The function converts the value from val to the type of the Connection
        /// </summary>
        /// <param name="valsel">input connection value selektor</param>
        /// <param name="val">source variabel</param>
        public override void SetInConValue(int valsel, bool val)
        {
            // For digital inputs, only the DigiStateIn bit changes, locally, without going through
            // the digin_* properties and without sending. For numeric inputs, true and false
            // become 1 and 0 and go through the property setters, which send to the device when
            // the value changes. An unknown selector is ignored without any error.
            switch (valsel)
            {
                case 0:// Visible_Connection
                    if (val)
                    {
                        DigiStateIn |= 0x1;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE;
                    }
                    break;
                case 1:// Enable_Connection
                    if (val)
                    {
                        DigiStateIn |= 0x2;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFD;
                    }
                    break;
                case 2:// View_Refresh_Connection
                    if (val)
                    {
                        DigiStateIn |= 0x4;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFB;
                    }
                    break;
                case 3:// Val1_Connection
                    // The int 1 or 0 converts implicitly to the float property, so val1 becomes
                    // 1.0 or 0.0.
                    this.val1_var = val ? 1 : 0;
                    break;
                case 4:// Val2_Connection
                    this.val2_var = val ? 1 : 0;
                    break;
                case 5:// Val3_Connection
                    this.val3_var = val ? 1 : 0;
                    break;
                case 6:// Val4_Connection
                    this.val4_var = val ? 1 : 0;
                    break;
                case 7:// Val5_Connection
                    this.val5_var = val ? 1 : 0;
                    break;
                case 8:// Val6_Connection
                    this.val6_var = val ? 1 : 0;
                    break;
                case 9:// Val7_Connection
                    this.val7_var = val ? 1 : 0;
                    break;
                case 10:// Val8_Connection
                    this.val8_var = val ? 1 : 0;
                    break;
                case 11:// Min_Connection
                    this.min_var = val ? 1 : 0;
                    break;
                case 12:// Max_Connection
                    this.max_var = val ? 1 : 0;
                    break;
                case 13:// Bg_Color_Connection
                    this.bg_color_var = val ? 1 : 0;
                    break;
                case 14:// Timespan_Min_Connection
                    this.timespan_min_var = val ? 1 : 0;
                    break;

            }
        }
        /// <summary>
        /// This is a replacement for using reflection
        /// Set the value of the input connection with the VarSel from the value val
        /// The variabel type can be bool, int, float.
        /// The function converts the value from val to the type of the Connection
        /// </summary>
        /// <param name="valsel">input connection value selektor</param>
        /// <param name="val">source variabel</param>
        public override void SetInConValue(int valsel, int val)
        {
            // Any nonzero int sets a digital bit, so 5 sets it and 0 clears it. For float inputs
            // the int converts implicitly, and above 2^24 it may be rounded: 16,777,217 is stored
            // as 16,777,216. The int inputs take the value unchanged.
            switch (valsel)
            {
                case 0:// Visible_Connection
                    if (val != 0)
                    {
                        DigiStateIn |= 0x1;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE;
                    }
                    break;
                case 1:// Enable_Connection
                    if (val != 0)
                    {
                        DigiStateIn |= 0x2;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFD;
                    }
                    break;
                case 2:// View_Refresh_Connection
                    if (val != 0)
                    {
                        DigiStateIn |= 0x4;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFB;
                    }
                    break;
                case 3:// Val1_Connection
                    // The setter compares the converted float, so passing 3 to a val1 that already
                    // holds 3.0 sends nothing.
                    this.val1_var = val;
                    break;
                case 4:// Val2_Connection
                    this.val2_var = val;
                    break;
                case 5:// Val3_Connection
                    this.val3_var = val;
                    break;
                case 6:// Val4_Connection
                    this.val4_var = val;
                    break;
                case 7:// Val5_Connection
                    this.val5_var = val;
                    break;
                case 8:// Val6_Connection
                    this.val6_var = val;
                    break;
                case 9:// Val7_Connection
                    this.val7_var = val;
                    break;
                case 10:// Val8_Connection
                    this.val8_var = val;
                    break;
                case 11:// Min_Connection
                    this.min_var = val;
                    break;
                case 12:// Max_Connection
                    this.max_var = val;
                    break;
                case 13:// Bg_Color_Connection
                    this.bg_color_var = val;
                    break;
                case 14:// Timespan_Min_Connection
                    this.timespan_min_var = val;
                    break;

            }
        }
        /// <summary>
        /// This is a replacement for using reflection
        /// Set the value of the input connection with the VarSel from the value val
        /// The variabel type can be bool, int, float.
        /// The function converts the value from val to the type of the Connection
        /// </summary>
        /// <param name="valsel">input connection value selektor</param>
        /// <param name="val">source variabel</param>
        public override void SetInConValue(int valsel, float val)
        {
            // A digital input treats any nonzero float as set, including NaN, since NaN != 0 is
            // true. The (float) casts on float inputs change nothing. The two int inputs are
            // truncated toward zero.
            switch (valsel)
            {
                case 0:// Visible_Connection
                    if (val != 0)
                    {
                        DigiStateIn |= 0x1;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE;
                    }
                    break;
                case 1:// Enable_Connection
                    if (val != 0)
                    {
                        DigiStateIn |= 0x2;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFD;
                    }
                    break;
                case 2:// View_Refresh_Connection
                    if (val != 0)
                    {
                        DigiStateIn |= 0x4;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFB;
                    }
                    break;
                case 3:// Val1_Connection
                    this.val1_var = (float)val;
                    break;
                case 4:// Val2_Connection
                    this.val2_var = (float)val;
                    break;
                case 5:// Val3_Connection
                    this.val3_var = (float)val;
                    break;
                case 6:// Val4_Connection
                    this.val4_var = (float)val;
                    break;
                case 7:// Val5_Connection
                    this.val5_var = (float)val;
                    break;
                case 8:// Val6_Connection
                    this.val6_var = (float)val;
                    break;
                case 9:// Val7_Connection
                    this.val7_var = (float)val;
                    break;
                case 10:// Val8_Connection
                    this.val8_var = (float)val;
                    break;
                case 11:// Min_Connection
                    this.min_var = (float)val;
                    break;
                case 12:// Max_Connection
                    this.max_var = (float)val;
                    break;
                case 13:// Bg_Color_Connection
                    // For example, 4.7f stores 4 and -4.7f stores -4. The setter then sends only
                    // if that integer differs from the current one.
                    this.bg_color_var = (int)val;
                    break;
                case 14:// Timespan_Min_Connection
                    this.timespan_min_var = (int)val;
                    break;

            }
        }

        /// <summary>
        /// Schreibt den Wert der InputConnection valsel
        /// in das RAM des Blocks.
        /// </summary>
        /// <param name="valsel">Input Connection valselector</param>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for DataUpdateLock. If another thread holds it longer, the call
            // returns without sending and without entering the try block, so Monitor.Exit runs
            // only when the lock was obtained.
            if (!Monitor.TryEnter(DataUpdateLock, 1000)) return;
            try
            {
                byte[] ba = null;
                int addr = 0;

                // Selectors 0 to 2 all send the full DigiStateIn value at DigiStateInAddrOffset,
                // so writing one digital input also sends the current state of the other two bits.
                // Numeric selectors send their 4 value bytes at the offset from the *_memaddr
                // fields. Unlike the property setters, this sends even when the value has not
                // changed.
                switch (valsel)
                {
                    case 0:// Visible_Connection
                        ba = BitConverter.GetBytes(this.DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 1:// Enable_Connection
                        ba = BitConverter.GetBytes(this.DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 2:// View_Refresh_Connection
                        ba = BitConverter.GetBytes(this.DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 3:// Val1_Connection
                        ba = BitConverter.GetBytes(this.val1_var);
                        addr = val1_var_memaddr;
                        break;
                    case 4:// Val2_Connection
                        ba = BitConverter.GetBytes(this.val2_var);
                        addr = val2_var_memaddr;
                        break;
                    case 5:// Val3_Connection
                        ba = BitConverter.GetBytes(this.val3_var);
                        addr = val3_var_memaddr;
                        break;
                    case 6:// Val4_Connection
                        ba = BitConverter.GetBytes(this.val4_var);
                        addr = val4_var_memaddr;
                        break;
                    case 7:// Val5_Connection
                        ba = BitConverter.GetBytes(this.val5_var);
                        addr = val5_var_memaddr;
                        break;
                    case 8:// Val6_Connection
                        ba = BitConverter.GetBytes(this.val6_var);
                        addr = val6_var_memaddr;
                        break;
                    case 9:// Val7_Connection
                        ba = BitConverter.GetBytes(this.val7_var);
                        addr = val7_var_memaddr;
                        break;
                    case 10:// Val8_Connection
                        ba = BitConverter.GetBytes(this.val8_var);
                        addr = val8_var_memaddr;
                        break;
                    case 11:// Min_Connection
                        ba = BitConverter.GetBytes(this.min_var);
                        addr = min_var_memaddr;
                        break;
                    case 12:// Max_Connection
                        ba = BitConverter.GetBytes(this.max_var);
                        addr = max_var_memaddr;
                        break;
                    case 13:// Bg_Color_Connection
                        ba = BitConverter.GetBytes(this.bg_color_var);
                        addr = bg_color_var_memaddr;
                        break;
                    case 14:// Timespan_Min_Connection
                        ba = BitConverter.GetBytes(this.timespan_min_var);
                        addr = timespan_min_var_memaddr;
                        break;
                }
                // An unknown selector leaves ba null and sends nothing.
                if (ba != null)
                {
                    // The address is computed in uint as Id*200 + offset. For example, Id 2 with
                    // the timespan selector gives 400 + 116 = 516. The length comes from ba, which
                    // is 4 for every numeric slot.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)addr, (uint)ba.Length, ba);
                }
            }
            finally
            {
                Monitor.Exit(DataUpdateLock);
            }
        }

        /// <summary>
        /// This is a replacement for using reflection
        /// get the value of the output connection with the VarSel
        /// val is in return the value of the connection
        /// The return type depends on the type of the parameters: val.
        /// If it a bool the function return true if the value != 0.
        /// If it a int the function returns the (int)value. 
        /// If it a float the function returns the (float)value. 
        /// If the Valsel is not valide the function returns false.
        /// </summary>
        /// <param name="valsel">output connection value selektor</param>
        /// <param name="val">return variabel</param>
        public override bool GetConValue(int valsel, ref bool val)
        {
            // Output selectors are 200 for Status, 0 and 16 for the visible output and its
            // negation, and the ConIDs 40 to 47 and 50 for the numeric outputs. Any other selector
            // returns false and leaves val unchanged. This includes 48, 49 and 51, which have no
            // case here.
            switch (valsel)
            {
                case 200:// status
                    val = Status != 0;
                    return true;
                case 0:// Out Is_Visible_OutConnection
                    val = ((DigiStateOut & 0x1u) != 0u);
                    return true;
                // The negated output has no storage of its own. It is derived from bit 0 each time
                // it is read, so it always mirrors selector 0.
                case 16:// neg out Is_Visible_OutConnection
                    val = ((DigiStateOut & 0x1u) == 0u);
                    return true;
                // Numeric ConIDs follow the slot offset: ConID = 32 + (offset − 68)/4. So min at
                // 100 gives 40, mean at 112 gives 43, and u_time_ms at 140 gives 50.
                case 40:// Min_OutConnection
                    val = (this.min_var != 0u);
                    return true;

                case 41:// Max_OutConnection
                    val = (this.max_var != 0u);
                    return true;

                case 42:// Bg_Color_OutConnection
                    val = (this.bg_color_var != 0u);
                    return true;

                case 43:// Mean_OutConnection
                    val = (this.mean_var != 0u);
                    return true;

                case 44:// Timespan_Min_OutConnection
                    val = (this.timespan_min_var != 0u);
                    return true;

                case 45:// Mean_Long_OutConnection
                    val = (this.mean_long_var != 0u);
                    return true;

                case 46:// Mean_Short_OutConnection
                    val = (this.mean_short_var != 0u);
                    return true;

                case 47:// Trent_OutConnection
                    val = (this.trent_var != 0u);
                    return true;

                case 50:// U_Time_Ms_OutConnection
                    val = (this.u_time_ms_var != 0u);
                    return true;

            }
            // A false return tells the caller that val was not written.
            return false;
        }

        /// <summary>
        /// This is a replacement for using reflection
        /// get the value of the output connection with the VarSel
        /// val is in return the value of the connection
        /// The return type depends on the type of the parameters: val.
        /// If it a bool the function return true if the value != 0.
        /// If it a int the function returns the (int)value. 
        /// If it a float the function returns the (float)value. 
        /// If the Valsel is not valide the function returns false.
        /// </summary>
        /// <param name="valsel">output connection value selektor</param>
        /// <param name="val">return variabel</param>
        public override bool GetConValue(int valsel, ref int val)
        {
            // Status is returned as it is. Float outputs are truncated toward zero, so a trent of
            // −0.6 gives 0 and a mean of 12.9 gives 12. Digital outputs give 1 or 0.
            switch (valsel)
            {
                case 200:// status
                    val = Status;
                    return true;

                case 0:// Out Is_Visible_OutConnection
                    val = ((DigiStateOut & 0x1u) != 0u) ? 1 : 0;
                    return true;
                case 16:// neg OUT Is_Visible_OutConnection
                    val = ((DigiStateOut & 0x1u) == 0u) ? 1 : 0;
                    return true;
                case 40:// Min_OutConnection
                    val = (int)this.min_var;
                    return true;
                case 41:// Max_OutConnection
                    val = (int)this.max_var;
                    return true;
                case 42:// Bg_Color_OutConnection
                    val = (int)this.bg_color_var;
                    return true;
                case 43:// Mean_OutConnection
                    val = (int)this.mean_var;
                    return true;
                case 44:// Timespan_Min_OutConnection
                    val = (int)this.timespan_min_var;
                    return true;
                case 45:// Mean_Long_OutConnection
                    val = (int)this.mean_long_var;
                    return true;
                case 46:// Mean_Short_OutConnection
                    val = (int)this.mean_short_var;
                    return true;
                case 47:// Trent_OutConnection
                    val = (int)this.trent_var;
                    return true;
                case 50:// U_Time_Ms_OutConnection
                    val = (int)this.u_time_ms_var;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// This is a replacement for using reflection
        /// get the value of the output connection with the VarSel
        /// val is in return the value of the connection
        /// The return type depends on the type of the parameters: val.
        /// If it a bool the function return true if the value != 0.
        /// If it a int the function returns the (int)value. 
        /// If it a float the function returns the (float)value. 
        /// If the Valsel is not valide the function returns false.
        /// </summary>
        /// <param name="valsel">output connection value selektor</param>
        /// <param name="val">return variabel</param>
        public override bool GetConValue(int valsel, ref float val)
        {
            // Int outputs (Status, bg color, timespan, u_time_ms) convert to float exactly up to
            // 2^24. Float outputs are returned as stored.
            switch (valsel)
            {
                case 200:// status
                    val = Status;
                    return true;

                case 0:// Out Is_Visible_OutConnection
                    val = ((DigiStateOut & 0x1u) != 0u) ? 1 : 0;
                    return true;
                case 16:// neg out Is_Visible_OutConnection
                    // The branches are swapped relative to selector 0, so the result is the
                    // inverse of bit 0, as in the other overloads.
                    val = ((DigiStateOut & 0x1u) != 0u) ? 0 : 1;
                    return true;

                case 40:// Min_OutConnection
                    val = (float)this.min_var;
                    return true;

                case 41:// Max_OutConnection
                    val = (float)this.max_var;
                    return true;

                case 42:// Bg_Color_OutConnection
                    val = (float)this.bg_color_var;
                    return true;

                case 43:// Mean_OutConnection
                    val = (float)this.mean_var;
                    return true;

                case 44:// Timespan_Min_OutConnection
                    val = (float)this.timespan_min_var;
                    return true;

                case 45:// Mean_Long_OutConnection
                    val = (float)this.mean_long_var;
                    return true;

                case 46:// Mean_Short_OutConnection
                    val = (float)this.mean_short_var;
                    return true;

                case 47:// Trent_OutConnection
                    val = (float)this.trent_var;
                    return true;

                case 50:// U_Time_Ms_OutConnection
                    val = (float)this.u_time_ms_var;
                    return true;

            }
            return false;
        }

        /// <summary>
        /// Return the type of the dat of the Outconnection
        /// </summary>
        /// <param name="valsel">selektor valsel</param>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // The type for each selector has to agree with the DataType of the matching output
            // connection and with the Int32/Single choice used in the record. Status and selectors
            // 42, 44 and 50 are int, 0 and 16 are digital, and the rest are float.
            switch (valsel)
            {
                case 200:// Status
                    return BlockConnectionDataTyp.int_type;

                case 0:// Out Is_Visible_OutConnection
                    return BlockConnectionDataTyp.dig_type;
                case 16:// neg OUT Is_Visible_OutConnection
                    return BlockConnectionDataTyp.dig_type;

                case 40:// Min_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 41:// Max_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 42:// Bg_Color_OutConnection
                    return BlockConnectionDataTyp.int_type;

                case 43:// Mean_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 44:// Timespan_Min_OutConnection
                    return BlockConnectionDataTyp.int_type;

                case 45:// Mean_Long_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 46:// Mean_Short_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 47:// Trent_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 50:// U_Time_Ms_OutConnection
                    return BlockConnectionDataTyp.int_type;
            }
            // No marks a selector this block does not provide, including the internal slots 48, 49
            // and 51.
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Return the type of the dat of the Inconnection
        /// </summary>
        /// <param name="valsel">selektor valsel</param>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Input types by InIndex: digital for 0 to 2, float for 3 to 12, and int for 13 (bg
            // color) and 14 (timespan). Any other index gives No.
            switch (valsel)
            {
                case 0:// Visible_Connection
                    return BlockConnectionDataTyp.dig_type;
                case 1:// Enable_Connection
                    return BlockConnectionDataTyp.dig_type;
                case 2:// View_Refresh_Connection
                    return BlockConnectionDataTyp.dig_type;
                case 3:// Val1_Connection
                    return BlockConnectionDataTyp.float_type;
                case 4:// Val2_Connection
                    return BlockConnectionDataTyp.float_type;
                case 5:// Val3_Connection
                    return BlockConnectionDataTyp.float_type;
                case 6:// Val4_Connection
                    return BlockConnectionDataTyp.float_type;
                case 7:// Val5_Connection
                    return BlockConnectionDataTyp.float_type;
                case 8:// Val6_Connection
                    return BlockConnectionDataTyp.float_type;
                case 9:// Val7_Connection
                    return BlockConnectionDataTyp.float_type;
                case 10:// Val8_Connection
                    return BlockConnectionDataTyp.float_type;
                case 11:// Min_Connection
                    return BlockConnectionDataTyp.float_type;
                case 12:// Max_Connection
                    return BlockConnectionDataTyp.float_type;
                case 13:// Bg_Color_Connection
                    return BlockConnectionDataTyp.int_type;
                case 14:// Timespan_Min_Connection
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
        #endregion

    }
}
