/*
 * Models one three-input redundancy block from the analog value processing group and keeps a local
 * mirror of its device memory. That memory holds float inputs x1 to x3, a float interval, an int
 * time, two reset bits, six status bits with inverted twins, a float result y and three uint
 * internal values t1 to t3. SetDefaults fills every value and then calls InitConnektionLists to
 * build the input, output and internal-variable arrays. InitBlockDetails and GetBlockDetails read
 * and write one 50-byte image in a shared order, and BlockDataDetailsUpdate refreshes the nine
 * values from polled bytes. Property setters and WriteInValaue send single values to device
 * address Id * 200 plus a per-value offset, while the valsel-keyed Get/Set overloads expose
 * connections as bool, int, float or double.
 */
namespace valleLia.Blocks
{
    using valleLia.Resources;
    using valleLia.umsrSystem;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// The fields hold the last values known for one block, and the connection properties describe
    /// its ports. Values can arrive from a byte image, from polling, or from callers through the
    /// properties and the valsel methods. Only the setters and WriteInValaue send anything back to
    /// the device.
    /// </summary>
    public class umsrBlock_Analogwertverarbeitung_Redundanz_3_ : umsrBlock
    {
        /// <summary>
        /// Only init status code 16 gets a text specific to this function, taken from the localized
        /// resources in the current API culture. Every other code falls through to the base class
        /// lookup unchanged.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            if (code == 16)
            {                
                return API_Strings.ResourceManager.GetString("BF_analogwertverarbeitung__REDUNDANZ_3___Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
            }

            return base.GetInitStatusDescription(code);
        }
        /////////////////////////////////////////
        // innere Modul Variablen
        private float _x1_var;
        /// <summary>
        /// Backing fields, one for each 4-byte value slot: x1, x2, x3 and y are float, t1 to t3 are
        /// uint, and time is int. InitBlockDetails and BlockDataDetailsUpdate assign these fields
        /// directly and skip the property setters, so data loaded or polled that way is never
        /// echoed back to the device.
        /// </summary>
        private float _x2_var;
        private float _x3_var;
        private float _y_var;
        private uint _t1_var;
        private uint _t2_var;
        private uint _t3_var;
        private int _time_var;

        /////////////////////////////////////////
        /// Block input connections
        /// /

        public umsrBlockConnection Reset_Warn_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___din__RESET_WARN_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Reset_Warn_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "Reset Warn",
            // block modul code
            conection_mem_offset_addr = 104,
            var_mem_offset_addr = 60,
            ConID = 0
        };

        /// <summary>
        /// The input connections' conection_mem_offset_addr steps by 2 from 104 (Reset Warn) to 116
        /// (Time). That gives one slot for each BlockId/ValSel byte pair, in the order
        /// GetBlockDetails writes them. Both reset inputs use var_mem_offset_addr 60, and each
        /// numeric input's var_mem_offset_addr equals the offset its property setter writes to.
        /// </summary>
        public umsrBlockConnection Reset_Error_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___din__RESET_ERROR_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Reset_Error_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "Reset Error",
            // block modul code
            conection_mem_offset_addr = 106,
            var_mem_offset_addr = 60,
            ConID = 1
        };

        /// <summary>
        /// The numeric inputs use InIndex 2 to 6, and those are the valsel numbers that
        /// GetInConValue, SetInConValue and WriteInValaue expect. Their ConID values (32 to 35,
        /// then 40) form a separate numbering that those methods do not accept.
        /// </summary>
        public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___nin__X1__Desc,
            BindingVar = "x1_var",
            BindingConnectionVar = "X1_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "x1",
            // block modul code
            conection_mem_offset_addr = 108,
            var_mem_offset_addr = 68,
            ConID = 32
        };

        public umsrBlockConnection X2_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___nin__X2__Desc,
            BindingVar = "x2_var",
            BindingConnectionVar = "X2_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "x2",
            // block modul code
            conection_mem_offset_addr = 110,
            var_mem_offset_addr = 72,
            ConID = 33
        };

        public umsrBlockConnection X3_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___nin__X3__Desc,
            BindingVar = "x3_var",
            BindingConnectionVar = "X3_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "x3",
            // block modul code
            conection_mem_offset_addr = 112,
            var_mem_offset_addr = 76,
            ConID = 34
        };

        /// <summary>
        /// DefaultValue "10" matches the 10 that _intervall_var starts with and that SetDefaults
        /// assigns, while the other inputs default to 0.
        /// </summary>
        public umsrBlockConnection Intervall_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "10",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___nin__INTERVALL__Desc,
            BindingVar = "intervall_var",
            BindingConnectionVar = "Intervall_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "intervall",
            // block modul code
            conection_mem_offset_addr = 114,
            var_mem_offset_addr = 80,
            ConID = 35
        };

        /// <summary>
        /// Time is the only int_type input. The float SetInConValue overload truncates into it, so
        /// 7.8f stores 7, and GetInConValue hands it out as float or double by widening.
        /// </summary>
        public umsrBlockConnection Time_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___nin__TIME__Desc,
            BindingVar = "time_var",
            BindingConnectionVar = "Time_Connection",
            InIndex = 6,
            IsIn = true,
            Label = "time",
            // block modul code
            conection_mem_offset_addr = 116,
            var_mem_offset_addr = 100,
            ConID = 40
        };

        /////////////////////////////////////////
        /// Block output connections
        /// /

        public umsrBlockConnection Isvalid1_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___dout__ISVALID1_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Isvalid1_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "IsValid1",
            // block modul code
            var_mem_offset_addr = 60,
            ConID = 0
        };

        /// <summary>
        /// Each inverted twin has an InIndex and ConID equal to its plain output plus 16, so the
        /// twins take 16 to 21. GetConValue answers those numbers by reading the plain output's bit
        /// (valsel minus 16) and negating it. Only the six twins set IsNot and CanInSet.
        /// </summary>
        public umsrBlockConnection NotIsvalid1_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___dout__ISVALID1_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotIsvalid1_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            // block modul code
            var_mem_offset_addr = 60,
            ConID = 16
        };

        public umsrBlockConnection Isvalid2_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___dout__ISVALID2_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "Isvalid2_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "IsValid2",
            // block modul code
            var_mem_offset_addr = 60,
            ConID = 1
        };

        public umsrBlockConnection NotIsvalid2_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___dout__ISVALID2_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotIsvalid2_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "",
            // block modul code
            var_mem_offset_addr = 60,
            ConID = 17
        };

        public umsrBlockConnection Isvalid3_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___dout__ISVALID3_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit2",
            BindingConnectionVar = "Isvalid3_OutConnection",
            InIndex = 2,
            IsIn = false,
            Label = "IsValid3",
            // block modul code
            var_mem_offset_addr = 60,
            ConID = 2
        };

        public umsrBlockConnection NotIsvalid3_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___dout__ISVALID3_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit18",
            BindingConnectionVar = "NotIsvalid3_OutConnection",
            CanInSet = true,
            InIndex = 18,
            IsIn = false,
            Label = "",
            // block modul code
            var_mem_offset_addr = 60,
            ConID = 18
        };

        public umsrBlockConnection Valid_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___dout__VALID_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit3",
            BindingConnectionVar = "Valid_OutConnection",
            InIndex = 3,
            IsIn = false,
            Label = "Valid",
            // block modul code
            var_mem_offset_addr = 60,
            ConID = 3
        };

        public umsrBlockConnection NotValid_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___dout__VALID_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit19",
            BindingConnectionVar = "NotValid_OutConnection",
            CanInSet = true,
            InIndex = 19,
            IsIn = false,
            Label = "",
            // block modul code
            var_mem_offset_addr = 60,
            ConID = 19
        };

        public umsrBlockConnection Warn_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___dout__WARN_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit4",
            BindingConnectionVar = "Warn_OutConnection",
            InIndex = 4,
            IsIn = false,
            Label = "Warn",
            // block modul code
            var_mem_offset_addr = 60,
            ConID = 4
        };

        public umsrBlockConnection NotWarn_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___dout__WARN_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit20",
            BindingConnectionVar = "NotWarn_OutConnection",
            CanInSet = true,
            InIndex = 20,
            IsIn = false,
            Label = "",
            // block modul code
            var_mem_offset_addr = 60,
            ConID = 20
        };

        public umsrBlockConnection Error_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___dout__ERROR_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit5",
            BindingConnectionVar = "Error_OutConnection",
            InIndex = 5,
            IsIn = false,
            Label = "Error",
            // block modul code
            var_mem_offset_addr = 60,
            ConID = 5
        };

        public umsrBlockConnection NotError_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___dout__ERROR_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit21",
            BindingConnectionVar = "NotError_OutConnection",
            CanInSet = true,
            InIndex = 21,
            IsIn = false,
            Label = "",
            // block modul code
            var_mem_offset_addr = 60,
            ConID = 21
        };

        /// <summary>
        /// y is the only numeric output. ConID 36 is the valsel that GetConValue and
        /// GetOutConnectionDataTyp use for it. Its var_mem_offset_addr 84 equals y_var_memaddr and
        /// the offset used by the y_var setter.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Y_OutConnection",
            Desc = API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___nout__Y__Desc,
            BindingVar = "y_var",
            InIndex = 36,
            IsIn = true,
            Label = "y",
            // block modul code
            var_mem_offset_addr = 84,
            ConID = 36
        };

        /////////////////////////////////////////
        /// Internal variable descriptors
        /// /

        public umsrInternVarDesc T1_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.uint32_type,
            DefaultValue = "0",
            BindingConnectionVar = "T1_InternVarDesc",
            Desc = "",
            BindingVar = "t1_var",
            CanEdit = false,
            Label = "t1"
        };

        /// <summary>
        /// t1 to t3 are listed only as internal variables, with CanEdit false. Their values still
        /// come in through InitBlockDetails and BlockDataDetailsUpdate and go out through
        /// GetBlockDetails.
        /// </summary>
        public umsrInternVarDesc T2_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.uint32_type,
            DefaultValue = "0",
            BindingConnectionVar = "T2_InternVarDesc",
            Desc = "",
            BindingVar = "t2_var",
            CanEdit = false,
            Label = "t2"
        };

        public umsrInternVarDesc T3_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.uint32_type,
            DefaultValue = "0",
            BindingConnectionVar = "T3_InternVarDesc",
            Desc = "",
            BindingVar = "t3_var",
            CanEdit = false,
            Label = "t3"
        };

        /// <summary>
        /// Offsets of each value inside the block's device memory, 4 bytes apart from 68 (x1) to
        /// 100 (time), followed by the link bytes at 104. WriteInValaue reads these fields, but the
        /// property setters carry the same numbers as literals, so a layout change has to be made
        /// in both places.
        /// </summary>
        public int x1_var_memaddr = 68;
        public int x2_var_memaddr = 72;
        public int x3_var_memaddr = 76;
        /// <summary>
        /// The field starts at 10, so the intervall_var = 10 step in SetDefaults finds no change
        /// and sends nothing to the device while the value is still 10.
        /// </summary>
        private float _intervall_var = 10;
        public int intervall_var_memaddr = 80;
        public int y_var_memaddr = 84;
        public int t1_var_memaddr = 88;
        public int t2_var_memaddr = 92;
        public int t3_var_memaddr = 96;
        public int time_var_memaddr = 100;

        /// <summary>
        /// Builds a block with defaults only; Id is not assigned here.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Redundanz_3_(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is set before SetDefaults, so any device writes from the setters inside SetDefaults
        /// go to this block's address range at Id * 200. InitByExtCode runs once inside SetDefaults
        /// and again after ExtCode is stored, so the second run sees the code passed in.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Redundanz_3_(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Defaults are applied first and BlockInit gets the byte array afterwards, so whatever it
        /// loads replaces the defaults. InitByExtCode then runs again with whatever ExtCode is in
        /// place by then.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Redundanz_3_(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets identity texts, display metadata, parameters and all values, then rebuilds the
        /// connection arrays and reapplies the ext code. Values are assigned through their
        /// properties, so with a Device and commands present, any value that differs from its
        /// current field is written to device memory. A value equal to the field is skipped.
        /// </summary>
        public override void SetDefaults()
        {
            DataLength = 44;

            // BlockCode, BlockName and BlockDesc come from the analog value processing group,
            // while FunctionCode, Name, Desc and Label identify this specific redundancy function
            // within it.
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            BlockName = API_Strings.BFGroup__analogwertverarbeitung__Name;
            BlockLabel = "av";
            BlockDesc = API_Strings.BFGroup__analogwertverarbeitung__Desc;

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_REDUNDANZ_3_;
            Name = API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___Name;
            Desc = API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___Desc;
            Label = "red3";
            SymbolFile = "block_image2/redund.png";
            SymbolFileOrg = "block_image2/redund.png";

            // settings for view
            ValueVataTyp = 1 << 4 | 1 << 3 | 1 << 2 | 1 << 1 | 1 << 0;

            // The ValueVataTyp just above evaluates to 31, with bits 0 to 4 set. Format 3 is the
            // number of decimals that GetBlockValueText rounds y to.
            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;
            Param = 0;
            // The null-conditional call skips the notification when ParamBitField does not exist.
            ParamBitField?.AllPropertychanged();
            DigiStateIn = 0;
            DigiStateIn = 0;
            // These assignments run the setters, so each can cause a device write when it changes
            // the value.
            x1_var = 0;
            x2_var = 0;
            x3_var = 0;
            intervall_var = 10;
            y_var = 0;
            t1_var = 0;
            t2_var = 0;
            t3_var = 0;
            time_var = 0;
            // InitConnektionLists resets every input's BlockId to 255 and ValSel to 0, so input
            // links set before a later SetDefaults call are dropped.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads the block image starting at pos. The image holds nine 4-byte values (x1, x2, x3,
        /// intervall, y, t1, t2, t3, time), then a BlockId byte and a ValSel byte for each of the
        /// seven inputs: 50 bytes, leaving pos just past them. Example: pos 10 ends at 60. The
        /// order must match GetBlockDetails. Fields are set directly, so nothing is sent to the
        /// device and no notification is raised. An array too short throws from BitConverter or the
        /// indexer.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _x1_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _x2_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _x3_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _intervall_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _y_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _t1_var = BitConverter.ToUInt32(ba, pos); pos += 4;
            _t2_var = BitConverter.ToUInt32(ba, pos); pos += 4;
            _t3_var = BitConverter.ToUInt32(ba, pos); pos += 4;
            _time_var = BitConverter.ToInt32(ba, pos); pos += 4;

            // Link byte pairs follow in input InIndex order 0 to 6; outputs have no link bytes in
            // the image.
            Reset_Warn_Connection.BlockId = ba[pos++];
            Reset_Warn_Connection.ValSel = ba[pos++];
            Reset_Error_Connection.BlockId = ba[pos++];
            Reset_Error_Connection.ValSel = ba[pos++];
            X1_Connection.BlockId = ba[pos++];
            X1_Connection.ValSel = ba[pos++];
            X2_Connection.BlockId = ba[pos++];
            X2_Connection.ValSel = ba[pos++];
            X3_Connection.BlockId = ba[pos++];
            X3_Connection.ValSel = ba[pos++];
            Intervall_Connection.BlockId = ba[pos++];
            Intervall_Connection.ValSel = ba[pos++];
            Time_Connection.BlockId = ba[pos++];
            Time_Connection.ValSel = ba[pos++];
        }

        /// <summary>
        /// aktualisiert alle Daten des Contollerblocks
        /// Referenzwerte der controls werden NICHT aktualisiert
        /// </summary>

        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Consumes only the nine 4-byte values (36 bytes), in the same order as
            // InitBlockDetails. The link bytes are not read, so pos ends exactly 36 bytes later.
            // Each value replaces its field and raises PropertyChanged only when it differs.
            // Because the setters are bypassed, polled values are not written back to the device.
            int itmpVal;
            float ftmpVal;
            uint utmpVal;

            ftmpVal = BitConverter.ToSingle(ba, pos); pos += 4;

            // Float comparison treats NaN as unequal to itself, so a NaN value raises the
            // notification on every update.
            if (_x1_var != ftmpVal)
            {
                _x1_var = ftmpVal;
                OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
            }

            ftmpVal = BitConverter.ToSingle(ba, pos); pos += 4;

            if (_x2_var != ftmpVal)
            {
                _x2_var = ftmpVal;
                OnPropertyChanged(new PropertyChangedEventArgs("x2_var"));
            }

            ftmpVal = BitConverter.ToSingle(ba, pos); pos += 4;

            if (_x3_var != ftmpVal)
            {
                _x3_var = ftmpVal;
                OnPropertyChanged(new PropertyChangedEventArgs("x3_var"));
            }

            ftmpVal = BitConverter.ToSingle(ba, pos); pos += 4;

            if (_intervall_var != ftmpVal)
            {
                _intervall_var = ftmpVal;
                OnPropertyChanged(new PropertyChangedEventArgs("intervall_var"));
            }

            ftmpVal = BitConverter.ToSingle(ba, pos); pos += 4;

            if (_y_var != ftmpVal)
            {
                _y_var = ftmpVal;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }

            // t1 to t3 are read as unsigned and time as signed, matching the ToUInt32 and ToInt32
            // reads in InitBlockDetails.
            utmpVal = BitConverter.ToUInt32(ba, pos); pos += 4;

            if (_t1_var != utmpVal)
            {
                _t1_var = utmpVal;
                OnPropertyChanged(new PropertyChangedEventArgs("t1_var"));
            }

            utmpVal = BitConverter.ToUInt32(ba, pos); pos += 4;

            if (_t2_var != utmpVal)
            {
                _t2_var = utmpVal;
                OnPropertyChanged(new PropertyChangedEventArgs("t2_var"));
            }

            utmpVal = BitConverter.ToUInt32(ba, pos); pos += 4;

            if (_t3_var != utmpVal)
            {
                _t3_var = utmpVal;
                OnPropertyChanged(new PropertyChangedEventArgs("t3_var"));
            }

            itmpVal = BitConverter.ToInt32(ba, pos); pos += 4;

            if (_time_var != itmpVal)
            {
                _time_var = itmpVal;
                OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
            }
        }

        /// <summary>
        /// Writes the same 50-byte layout that InitBlockDetails reads, taking values through the
        /// property getters. ba needs room for 50 bytes from pos or BlockCopy and the indexer
        /// throw. Both sides use BitConverter, so the byte order is the host's.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] tba;

            tba = BitConverter.GetBytes(x1_var);
            Buffer.BlockCopy(tba, 0, ba, pos, tba.Length); pos += 4;
            tba = BitConverter.GetBytes(x2_var);
            Buffer.BlockCopy(tba, 0, ba, pos, tba.Length); pos += 4;
            tba = BitConverter.GetBytes(x3_var);
            Buffer.BlockCopy(tba, 0, ba, pos, tba.Length); pos += 4;
            tba = BitConverter.GetBytes(intervall_var);
            Buffer.BlockCopy(tba, 0, ba, pos, tba.Length); pos += 4;
            tba = BitConverter.GetBytes(y_var);
            Buffer.BlockCopy(tba, 0, ba, pos, tba.Length); pos += 4;
            tba = BitConverter.GetBytes(t1_var);
            Buffer.BlockCopy(tba, 0, ba, pos, tba.Length); pos += 4;
            tba = BitConverter.GetBytes(t2_var);
            Buffer.BlockCopy(tba, 0, ba, pos, tba.Length); pos += 4;
            tba = BitConverter.GetBytes(t3_var);
            Buffer.BlockCopy(tba, 0, ba, pos, tba.Length); pos += 4;
            tba = BitConverter.GetBytes(time_var);
            Buffer.BlockCopy(tba, 0, ba, pos, tba.Length); pos += 4;
            // Only inputs own link bytes, and each pair is written as BlockId then ValSel.
            ba[pos++] = Reset_Warn_Connection.BlockId;
            ba[pos++] = Reset_Warn_Connection.ValSel;
            ba[pos++] = Reset_Error_Connection.BlockId;
            ba[pos++] = Reset_Error_Connection.ValSel;
            ba[pos++] = X1_Connection.BlockId;
            ba[pos++] = X1_Connection.ValSel;
            ba[pos++] = X2_Connection.BlockId;
            ba[pos++] = X2_Connection.ValSel;
            ba[pos++] = X3_Connection.BlockId;
            ba[pos++] = X3_Connection.ValSel;
            ba[pos++] = Intervall_Connection.BlockId;
            ba[pos++] = Intervall_Connection.ValSel;
            ba[pos++] = Time_Connection.BlockId;
            ba[pos++] = Time_Connection.ValSel;
        }

        /// <summary>
        /// Reads and sets bit 0 of DigiStateIn locally and raises a notification only on a real
        /// change. The setter does not write to the device; WriteInValaue with valsel 0 sends the
        /// word.
        /// </summary>
        public bool digin_Reset_Warn
        {
            get { return (DigiStateIn & (1 << 0)) != 0; }
            set
            {
                bool oldval = ((DigiStateIn & (1 << 0)) != 0);

                if (value != oldval)
                {
                    if (value)
                    {
                        DigiStateIn |= (1 << 0);
                    }
                    else
                    {
                        // 0xFFFE clears bit 0 and keeps bits 1 to 15.
                        DigiStateIn &= 0xFFFE;
                    }
                    OnPropertyChanged("digin_Reset_Warn");
                }
            }
        }

        public bool digin_Reset_Error
        {
            get { return (DigiStateIn & (1 << 1)) != 0; }
            set
            {
                bool oldval = ((DigiStateIn & (1 << 1)) != 0);

                if (value != oldval)
                {
                    if (value)
                    {
                        DigiStateIn |= (1 << 1);
                    }
                    else
                    {
                        // 0xFFFD clears bit 1 and keeps bit 0 and bits 2 to 15.
                        DigiStateIn &= 0xFFFD;
                    }
                    OnPropertyChanged("digin_Reset_Error");
                }
            }
        }

        /// <summary>
        /// Read-only views of DigiStateOut bits 0 to 5 (Isvalid1, Isvalid2, Isvalid3, Valid, Warn,
        /// Error). Nothing in this class assigns DigiStateOut, and these properties raise no
        /// notifications of their own.
        /// </summary>
        public bool digout_Isvalid1
        {
            get { return (DigiStateOut & (1 << 0)) != 0; }
        }

        public bool digout_Isvalid2
        {
            get { return (DigiStateOut & (1 << 1)) != 0; }
        }

        public bool digout_Isvalid3
        {
            get { return (DigiStateOut & (1 << 2)) != 0; }
        }

        public bool digout_Valid
        {
            get { return (DigiStateOut & (1 << 3)) != 0; }
        }

        public bool digout_Warn
        {
            get { return (DigiStateOut & (1 << 4)) != 0; }
        }

        public bool digout_Error
        {
            get { return (DigiStateOut & (1 << 5)) != 0; }
        }

        /// <summary>
        /// Every value setter follows one pattern. An equal value is ignored. Otherwise the 4 bytes
        /// are written to device address Id * 200 + offset when Device and Device.commands exist,
        /// then the field is stored and a notification is raised. Without a device the change stays
        /// local. Example: Id 3 and x1 give address 3 * 200 + 68 = 668.
        /// </summary>
        public float x1_var
        {
            get { return _x1_var; }
            set
            {
                if (_x1_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        // The write goes out before the field changes, so if the command throws,
                        // the old value stays and no notification is raised.
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4, BitConverter.GetBytes(value));
                    }

                    _x1_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
                }
            }
        }

        public float x2_var
        {
            get { return _x2_var; }
            set
            {
                if (_x2_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4, BitConverter.GetBytes(value));
                    }

                    _x2_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("x2_var"));
                }
            }
        }

        public float x3_var
        {
            get { return _x3_var; }
            set
            {
                if (_x3_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76u, 4, BitConverter.GetBytes(value));
                    }

                    _x3_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("x3_var"));
                }
            }
        }

        public float intervall_var
        {
            get { return _intervall_var; }
            set
            {
                if (_intervall_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80u, 4, BitConverter.GetBytes(value));
                    }

                    _intervall_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("intervall_var"));
                }
            }
        }

        public float y_var
        {
            get { return _y_var; }
            set
            {
                if (_y_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84u, 4, BitConverter.GetBytes(value));
                    }

                    _y_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
                }
            }
        }

        /// <summary>
        /// t1 to t3 are sent as 4 unsigned bytes at offsets 88, 92 and 96; CanEdit false on their
        /// descriptors does not stop these setters.
        /// </summary>
        public uint t1_var
        {
            get { return _t1_var; }
            set
            {
                if (_t1_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 88u, 4, BitConverter.GetBytes(value));
                    }

                    _t1_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t1_var"));
                }
            }
        }

        public uint t2_var
        {
            get { return _t2_var; }
            set
            {
                if (_t2_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 92u, 4, BitConverter.GetBytes(value));
                    }

                    _t2_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t2_var"));
                }
            }
        }

        public uint t3_var
        {
            get { return _t3_var; }
            set
            {
                if (_t3_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 96u, 4, BitConverter.GetBytes(value));
                    }

                    _t3_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t3_var"));
                }
            }
        }

        /// <summary>
        /// time is sent as a signed 4-byte int at offset 100, the last value slot before the link
        /// bytes at 104.
        /// </summary>
        public int time_var
        {
            get { return _time_var; }
            set
            {
                if (_time_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 100u, 4, BitConverter.GetBytes(value));
                    }

                    _time_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
                }
            }
        }

        /// <summary>
        /// Rebuilds InConnectionList, OutConnectionList and InternVariableList from the connection
        /// properties. The input order here follows InIndex 0 to 6, the same order used for the
        /// link bytes in InitBlockDetails and GetBlockDetails.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> listIn = new List<umsrBlockConnection>();
            List<umsrBlockConnection> listOut = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> listvar = new List<umsrInternVarDesc>();

            // Every input is reset to BlockId 255 and ValSel 0; the outputs keep whatever they
            // hold.
            Reset_Warn_Connection.BlockId = 255;
            Reset_Warn_Connection.ValSel = 0;
            listIn.Add(Reset_Warn_Connection);
            Reset_Error_Connection.BlockId = 255;
            Reset_Error_Connection.ValSel = 0;
            listIn.Add(Reset_Error_Connection);
            X1_Connection.BlockId = 255;
            X1_Connection.ValSel = 0;
            listIn.Add(X1_Connection);
            X2_Connection.BlockId = 255;
            X2_Connection.ValSel = 0;
            listIn.Add(X2_Connection);
            X3_Connection.BlockId = 255;
            X3_Connection.ValSel = 0;
            listIn.Add(X3_Connection);
            Intervall_Connection.BlockId = 255;
            Intervall_Connection.ValSel = 0;
            listIn.Add(Intervall_Connection);
            Time_Connection.BlockId = 255;
            Time_Connection.ValSel = 0;
            listIn.Add(Time_Connection);

            // Each plain output is followed by its inverted twin, and y comes last.
            listOut.Add(Isvalid1_OutConnection);
            listOut.Add(NotIsvalid1_Connection);
            listOut.Add(Isvalid2_OutConnection);
            listOut.Add(NotIsvalid2_Connection);
            listOut.Add(Isvalid3_OutConnection);
            listOut.Add(NotIsvalid3_Connection);
            listOut.Add(Valid_OutConnection);
            listOut.Add(NotValid_Connection);
            listOut.Add(Warn_OutConnection);
            listOut.Add(NotWarn_Connection);
            listOut.Add(Error_OutConnection);
            listOut.Add(NotError_Connection);
            listOut.Add(Y_OutConnection);

            listvar.Add(T1_InternVarDesc);
            listvar.Add(T2_InternVarDesc);
            listvar.Add(T3_InternVarDesc);

            // With the lists above this gives 1 numeric output (y), 5 numeric inputs (x1, x2, x3,
            // intervall, time), 12 digital outputs and 2 digital inputs. Any type other than
            // dig_type counts as numeric.
            NumericOutConnectionCount = listOut.Where(c => c.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = listIn.Where(c => c.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = listOut.Where(c => c.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = listIn.Where(c => c.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Parent links are set on input and output connections only, not on the internal
            // variable descriptors.
            foreach(umsrBlockConnection c in listIn)
            {
                c.parentblock = this;
            }

            foreach (umsrBlockConnection c in listOut)
            {
                c.parentblock = this;
            }

            InConnectionList = listIn.ToArray();
            OutConnectionList = listOut.ToArray();
            InternVariableList = listvar.ToArray();
        }

        ///////////////////////////////////////////////////////////
        /// virtual block in/out functions

        public override bool GetInConValue(int valsel, ref bool val)
        {
            // valsel is an input's InIndex, 0 to 6. Reset bits are read straight from DigiStateIn.
            // Numeric inputs count as true when nonzero, so x1 = 0.3 gives true. An unknown number
            // returns false and leaves val untouched.
            switch (valsel)
            {
                case 0:// Reset_Warn
                    val = (DigiStateIn & (1 << 0)) != 0;
                    return true;
                case 1:// Reset_Error
                    val = (DigiStateIn & (1 << 1)) != 0;
                    return true;
                case 2:
                    val = x1_var != 0;
                    return true;
                case 3:
                    val = x2_var != 0;
                    return true;
                case 4:
                    val = x3_var != 0;
                    return true;
                case 5:
                    val = intervall_var != 0;
                    return true;
                case 6:
                    val = time_var != 0;
                    return true;
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// Same valsel mapping with reset bits as 1 or 0. Floats are cast to int, truncating toward
        /// zero, so 2.9 gives 2 and -2.9 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:// Reset_Warn
                    val = (DigiStateIn & (1 << 0)) != 0 ? 1 : 0;
                    return true;
                case 1:// Reset_Error
                    val = (DigiStateIn & (1 << 1)) != 0 ? 1 : 0;
                    return true;
                case 2:
                    val = (int)x1_var;
                    return true;
                case 3:
                    val = (int)x2_var;
                    return true;
                case 4:
                    val = (int)x3_var;
                    return true;
                case 5:
                    val = (int)intervall_var;
                    return true;
                case 6:
                    val = (int)time_var;
                    return true;
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// Same mapping with reset bits as 1.0 or 0.0; time is widened from int to float.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:// Reset_Warn
                    val = (DigiStateIn & (1 << 0)) != 0 ? 1.0f : 0.0f;
                    return true;
                case 1:// Reset_Error
                    val = (DigiStateIn & (1 << 1)) != 0 ? 1.0f : 0.0f;
                    return true;
                case 2:
                    val = (float)x1_var;
                    return true;
                case 3:
                    val = (float)x2_var;
                    return true;
                case 4:
                    val = (float)x3_var;
                    return true;
                case 5:
                    val = (float)intervall_var;
                    return true;
                case 6:
                    val = (float)time_var;
                    return true;
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// Has no success flag, so an unknown valsel returns 0, the same result as a real zero
        /// input or a cleared reset bit.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:// Reset_Warn
                    return (DigiStateIn & (1 << 0)) != 0 ? 1.0d : 0.0d;
                case 1:// Reset_Error
                    return (DigiStateIn & (1 << 1)) != 0 ? 1.0d : 0.0d;
                case 2:
                    return (double)x1_var;
                case 3:
                    return (double)x2_var;
                case 4:
                    return (double)x3_var;
                case 5:
                    return (double)intervall_var;
                case 6:
                    return (double)time_var;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reset bits change only in the local DigiStateIn and raise no notification, unlike the
        /// digin_ properties. Numeric inputs go through their setters, which do write to an
        /// attached device. true becomes 1 and false 0, so intervall becomes 1 or 0. An unknown
        /// valsel returns with no change.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                default:
                    return;
                case 0:
                    if (val == true)
                        DigiStateIn |= (1 << 0);
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val == true)
                        DigiStateIn |= (1 << 1);
                    else
                        DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    x1_var = val == true ? 1 : 0;
                    break;
                case 3:
                    x2_var = val == true ? 1 : 0;
                    break;
                case 4:
                    x3_var = val == true ? 1 : 0;
                    break;
                case 5:
                    intervall_var = val == true ? 1 : 0;
                    break;
                case 6:
                    time_var = val == true ? 1 : 0;
                    break;
            }
        }

        /// <summary>
        /// Any nonzero int sets a reset bit. Numeric inputs take the int converted to float, which
        /// is exact only up to 2^24 (16777216); larger values can lose their lowest digits.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                default:
                    return;
                case 0:
                    if (val != 0)
                        DigiStateIn |= (1 << 0);
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val != 0)
                        DigiStateIn |= (1 << 1);
                    else
                        DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    x1_var = val;
                    break;
                case 3:
                    x2_var = val;
                    break;
                case 4:
                    x3_var = val;
                    break;
                case 5:
                    intervall_var = val;
                    break;
                case 6:
                    time_var = val;
                    break;
            }
        }

        /// <summary>
        /// Any nonzero float sets a reset bit, so 0.5f sets it. time is truncated, so 7.8f stores
        /// 7.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                default:
                    return;
                case 0:
                    if (val != 0.0f)
                        DigiStateIn |= (1 << 0);
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val != 0.0f)
                        DigiStateIn |= (1 << 1);
                    else
                        DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    x1_var = (float)val;
                    break;
                case 3:
                    x2_var = (float)val;
                    break;
                case 4:
                    x3_var = (float)val;
                    break;
                case 5:
                    intervall_var = (float)val;
                    break;
                case 6:
                    time_var = (int)val;
                    break;
            }
        }

        /// <summary>
        /// Sends one input's current local value to device memory at Id * 200 + offset. It waits up
        /// to 1000 ms for the shared static DataUpdateLock and returns without writing if the lock
        /// is not obtained. Example: Id 2 and valsel 5 write the 4 float bytes of intervall to
        /// address 480.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                return;
            }

            try
            {
                byte[] ba = null;
                int offset = 0;

                switch (valsel)
                {
                    default:
                        break;
                    // Both reset inputs live in one word, so valsel 0 and 1 both send the whole
                    // DigiStateIn at DigiStateInAddrOffset, carrying both bits at once.
                    case 0:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        offset = DigiStateInAddrOffset;
                        break;
                    case 1:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        offset = DigiStateInAddrOffset;
                        break;
                    case 2:
                        ba = BitConverter.GetBytes(x1_var);
                        offset = x1_var_memaddr;
                        break;
                    case 3:
                        ba = BitConverter.GetBytes(x2_var);
                        offset = x2_var_memaddr;
                        break;
                    case 4:
                        ba = BitConverter.GetBytes(x3_var);
                        offset = x3_var_memaddr;
                        break;
                    case 5:
                        ba = BitConverter.GetBytes(intervall_var);
                        offset = intervall_var_memaddr;
                        break;
                    case 6:
                        ba = BitConverter.GetBytes(time_var);
                        offset = time_var_memaddr;
                        break;
                }

                // An unknown valsel leaves ba null and nothing is sent.
                if (ba != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)offset, (uint)ba.Length, ba);
                }
            }
            finally
            {
                // Exit runs in finally, so the lock is released even when the command throws.
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        /// <summary>
        /// valsel follows the outputs' ConID. Numbers 0 to 5 read DigiStateOut bits 0 to 5, 16 to
        /// 21 read bit valsel - 16 and negate it, 36 is y, and 200 is Status. Example: with
        /// DigiStateOut 0x18, Valid (3) and Warn (4) are true and NotValid (19) is false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:// Isvalid1
                    val = (DigiStateOut & (1 << 0)) != 0;
                    return true;
                case 16:// NotIsvalid1
                    val = (DigiStateOut & (1 << 0)) == 0;
                    return true;
                case 1:// Isvalid2
                    val = (DigiStateOut & (1 << 1)) != 0;
                    return true;
                case 17:// NotIsvalid2
                    val = (DigiStateOut & (1 << 1)) == 0;
                    return true;
                case 2:// Isvalid3
                    val = (DigiStateOut & (1 << 2)) != 0;
                    return true;
                case 18:// NotIsvalid3
                    val = (DigiStateOut & (1 << 2)) == 0;
                    return true;
                case 3:// Valid
                    val = (DigiStateOut & (1 << 3)) != 0;
                    return true;
                case 19:// NotValid
                    val = (DigiStateOut & (1 << 3)) == 0;
                    return true;
                case 4:// Warn
                    val = (DigiStateOut & (1 << 4)) != 0;
                    return true;
                case 20:// NotWarn
                    val = (DigiStateOut & (1 << 4)) == 0;
                    return true;
                case 5:// Error
                    val = (DigiStateOut & (1 << 5)) != 0;
                    return true;
                case 21:// NotError
                    val = (DigiStateOut & (1 << 5)) == 0;
                    return true;
                case 36:
                    val = y_var != 0;
                    return true;
                default:
                    // Status is handled in default because 200 is not among the listed cases; any
                    // other number returns false with val unchanged.
                    if (valsel == 200)// Status
                    {
                        val = Status != 0;
                        return true;
                    }
                    break;
            }

            return false;
        }

        /// <summary>
        /// Same mapping as the bool overload, giving 1 or 0. y is truncated toward zero, and Status
        /// is returned as it is.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:// Isvalid1
                    val = (DigiStateOut & (1 << 0)) != 0 ? 1 : 0;
                    return true;
                case 16:// NotIsvalid1
                    val = (DigiStateOut & (1 << 0)) == 0 ? 1 : 0;
                    return true;
                case 1:// Isvalid2
                    val = (DigiStateOut & (1 << 1)) != 0 ? 1 : 0;
                    return true;
                case 17:// NotIsvalid2
                    val = (DigiStateOut & (1 << 1)) == 0 ? 1 : 0;
                    return true;
                case 2:// Isvalid3
                    val = (DigiStateOut & (1 << 2)) != 0 ? 1 : 0;
                    return true;
                case 18:// NotIsvalid3
                    val = (DigiStateOut & (1 << 2)) == 0 ? 1 : 0;
                    return true;
                case 3:// Valid
                    val = (DigiStateOut & (1 << 3)) != 0 ? 1 : 0;
                    return true;
                case 19:// NotValid
                    val = (DigiStateOut & (1 << 3)) == 0 ? 1 : 0;
                    return true;
                case 4:// Warn
                    val = (DigiStateOut & (1 << 4)) != 0 ? 1 : 0;
                    return true;
                case 20:// NotWarn
                    val = (DigiStateOut & (1 << 4)) == 0 ? 1 : 0;
                    return true;
                case 5:// Error
                    val = (DigiStateOut & (1 << 5)) != 0 ? 1 : 0;
                    return true;
                case 21:// NotError
                    val = (DigiStateOut & (1 << 5)) == 0 ? 1 : 0;
                    return true;
                case 36:
                    val = (int)y_var;
                    return true;
                default:
                    if (valsel == 200)// Status
                    {
                        val = Status;
                        return true;
                    }
                    break;
            }

            return false;
        }

        /// <summary>
        /// Inverted outputs return 0.0 when their bit is set and 1.0 when it is clear.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:// Isvalid1
                    val = (DigiStateOut & (1 << 0)) != 0 ? 1.0f : 0.0f;
                    return true;
                case 16:// NotIsvalid1
                    val = (DigiStateOut & (1 << 0)) != 0 ? 0.0f : 1.0f;
                    return true;
                case 1:// Isvalid2
                    val = (DigiStateOut & (1 << 1)) != 0 ? 1.0f : 0.0f;
                    return true;
                case 17:// NotIsvalid2
                    val = (DigiStateOut & (1 << 1)) != 0 ? 0.0f : 1.0f;
                    return true;
                case 2:// Isvalid3
                    val = (DigiStateOut & (1 << 2)) != 0 ? 1.0f : 0.0f;
                    return true;
                case 18:// NotIsvalid3
                    val = (DigiStateOut & (1 << 2)) != 0 ? 0.0f : 1.0f;
                    return true;
                case 3:// Valid
                    val = (DigiStateOut & (1 << 3)) != 0 ? 1.0f : 0.0f;
                    return true;
                case 19:// NotValid
                    val = (DigiStateOut & (1 << 3)) != 0 ? 0.0f : 1.0f;
                    return true;
                case 4:// Warn
                    val = (DigiStateOut & (1 << 4)) != 0 ? 1.0f : 0.0f;
                    return true;
                case 20:// NotWarn
                    val = (DigiStateOut & (1 << 4)) != 0 ? 0.0f : 1.0f;
                    return true;
                case 5:// Error
                    val = (DigiStateOut & (1 << 5)) != 0 ? 1.0f : 0.0f;
                    return true;
                case 21:// NotError
                    val = (DigiStateOut & (1 << 5)) != 0 ? 0.0f : 1.0f;
                    return true;
                case 36:
                    val = (float)y_var;
                    return true;
                default:
                    if (valsel == 200)// Status
                    {
                        val = Status;
                        return true;
                    }
                    break;
            }

            return false;
        }

        /// <summary>
        /// Gives the type of each output valsel: the twelve bit outputs are dig_type, y is
        /// float_type and Status is int_type. Any other number gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:// Isvalid1
                    return BlockConnectionDataTyp.dig_type;
                case 16:// NotIsvalid1
                    return BlockConnectionDataTyp.dig_type;
                case 1:// Isvalid2
                    return BlockConnectionDataTyp.dig_type;
                case 17:// NotIsvalid2
                    return BlockConnectionDataTyp.dig_type;
                case 2:// Isvalid3
                    return BlockConnectionDataTyp.dig_type;
                case 18:// NotIsvalid3
                    return BlockConnectionDataTyp.dig_type;
                case 3:// Valid
                    return BlockConnectionDataTyp.dig_type;
                case 19:// NotValid
                    return BlockConnectionDataTyp.dig_type;
                case 4:// Warn
                    return BlockConnectionDataTyp.dig_type;
                case 20:// NotWarn
                    return BlockConnectionDataTyp.dig_type;
                case 5:// Error
                    return BlockConnectionDataTyp.dig_type;
                case 21:// NotError
                    return BlockConnectionDataTyp.dig_type;
                case 36:
                    return BlockConnectionDataTyp.float_type;
                default:
                    if (valsel == 200)// Status
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                    break;
            }

            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Keyed by input InIndex 0 to 6, not by ConID, so the numeric inputs' ConIDs 32 to 40
        /// return No here.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:// Reset_Warn
                    return BlockConnectionDataTyp.dig_type;
                case 1:// Reset_Error
                    return BlockConnectionDataTyp.dig_type;
                case 2:
                    return BlockConnectionDataTyp.float_type;
                case 3:
                    return BlockConnectionDataTyp.float_type;
                case 4:
                    return BlockConnectionDataTyp.float_type;
                case 5:
                    return BlockConnectionDataTyp.float_type;
                case 6:
                    return BlockConnectionDataTyp.int_type;
                default:
                    break;
            }

            return BlockConnectionDataTyp.No;
        }

        public override string GetBlockValueText()
        {

            // Rounds y to MetaInfo.Format decimals and appends the unit. For example, y 12.34567
            // with Format 3 and an empty unit gives "12.346", with the decimal separator of the
            // current culture.
            return Math.Round(y_var, MetaInfo.Format) + MetaInfo.Unit;
        }

    }

}
