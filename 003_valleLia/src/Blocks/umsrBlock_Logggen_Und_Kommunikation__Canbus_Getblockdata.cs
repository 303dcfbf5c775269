/*
 * Describes, for the host program, one device function block with three digital inputs (enable,
 * update, autoupdate), four integer settings, three status outputs with inverted twins, a float
 * output, a count output and one read-only internal value. Each value is mirrored from a per-block
 * record on the device whose addresses are Id * 200 plus a fixed offset. InitBlockDetails and
 * GetBlockDetails read and write the same 42-byte layout: seven 4-byte values followed by seven
 * BlockId/ValSel pairs. BlockDataDetailsUpdate refreshes only the seven values and raises change
 * notifications. Numeric setters push each change to the device at once, while digital input bits
 * change only in DigiStateIn until WriteInValaue sends them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace valleLia.Blocks
{
    using System.ComponentModel;
    using norvavan;
    using valleLia.umsrSystem;
    using valleLia.Resources;
    using System.Threading;
    using System.Text.Json.Serialization;

    /// <summary>
    /// Device addresses are Id * 200 plus a record offset, so for Id 3 the cl_id_var setter writes
    /// to 600 + 68 = 668 and data_var to 692.
    /// </summary>
    public class umsrBlock_Logggen_Und_Kommunikation__Canbus_Getblockdata : umsrBlock
    {
        /// <summary>
        /// Backing fields for the numeric values. InitBlockDetails and BlockDataDetailsUpdate
        /// assign these directly, so loading from a device byte array never triggers the device
        /// writes that the public setters perform.
        /// </summary>
        private int _cl_id_var;
        private int _block_id_var;
        private int _value_id_var;
        private float _out_var;
        private int _cnt_var;
        private int _data_var;

        // init status codes, the values the other CAN blocks use (Canbus_Send, Canbus_Send_Command)
        enum UMSR_BLOCKSTATUS_CODE : byte { BLOCKSTATUS_CAN_BUS_INIT_FAILED = 1, BLOCKSTATUS_FUNCTION_UNAVAILABLE = 16 }

        /// <summary>
        /// Maps the two block-specific init status codes, 1 and 16, to localized texts. Any other
        /// code, including 0, falls through to the base class description.
        /// </summary>
        override protected string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case (byte)UMSR_BLOCKSTATUS_CODE.BLOCKSTATUS_CAN_BUS_INIT_FAILED:
                    return API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__Status_CAN_BUS_INIT_FAILED;
                case (byte)UMSR_BLOCKSTATUS_CODE.BLOCKSTATUS_FUNCTION_UNAVAILABLE:
                    return API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__Status_FUNCTION_UNAVAILABLE;
                default:
                    return base.GetInitStatusDescription(code);
            }
        }

        /// <summary>
        /// conection_mem_offset_addr 96 is where this input's BlockId/ValSel byte pair sits in the
        /// record. Each following input is 2 bytes further on, up to 108, which matches the read
        /// and write order in InitBlockDetails and GetBlockDetails. All digital inputs share
        /// var_mem_offset_addr 60 and differ only in their bit.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 96,
            var_mem_offset_addr = 60,
            ConID = 0
        };
        /// <summary>
        /// Marks bit 0 of DigiStateIn as this block's enable input, the one IsEnableInSet reports.
        /// </summary>
        override public bool HasEnableFunctionIn { get; set; } = true;
        /// <summary>
        /// RisingEdgeIn is set only on this input, so only the update input is flagged to react to
        /// a 0-to-1 change rather than to a level.
        /// </summary>
        public umsrBlockConnection Update_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__din__UPDATE_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Update_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "update",
            conection_mem_offset_addr = 98,
            var_mem_offset_addr = 60,
            ConID = 1
        };
        /// <summary>
        /// Unlike update, this input has no RisingEdgeIn flag, so it is handled as a level input in
        /// bit 2 of DigiStateIn.
        /// </summary>
        public umsrBlockConnection Autoupdate_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__din__AUTOUPDATE_Desc,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "Autoupdate_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "autoupdate",
            conection_mem_offset_addr = 100,
            var_mem_offset_addr = 60,
            ConID = 2
        };
        /// <summary>
        /// Numeric inputs use ConID 32 to 35 but InIndex 3 to 6. InIndex is the selector that
        /// GetInConValue, SetInConValue and WriteInValaue switch on, and var_mem_offset_addr 68
        /// equals cl_id_var_memaddr.
        /// </summary>
        public umsrBlockConnection CL_Id_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__nin__CL_ID__Desc,
            BindingVar = "cl_id_var",
            BindingConnectionVar = "CL_Id_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "CL Id",
            conection_mem_offset_addr = 102,
            var_mem_offset_addr = 68,
            ConID = 32
        };
        public umsrBlockConnection Block_Id_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__nin__BLOCK_ID__Desc,
            BindingVar = "block_id_var",
            BindingConnectionVar = "Block_Id_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "Block Id",
            conection_mem_offset_addr = 104,
            var_mem_offset_addr = 72,
            ConID = 33
        };
        public umsrBlockConnection Value_ID_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__nin__VALUE_ID__Desc,
            BindingVar = "value_id_var",
            BindingConnectionVar = "Value_ID_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "Value ID",
            conection_mem_offset_addr = 106,
            var_mem_offset_addr = 76,
            ConID = 34
        };
        /// <summary>
        /// The "1000" default matches the initial _interval_var and the value SetDefaults assigns,
        /// so all three must be changed together.
        /// </summary>
        public umsrBlockConnection Interval_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "1000",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__nin__INTERVAL__Desc,
            BindingVar = "interval_var",
            BindingConnectionVar = "Interval_Connection",
            InIndex = 6,
            IsIn = true,
            Label = "interval",
            conection_mem_offset_addr = 108,
            var_mem_offset_addr = 80,
            ConID = 35
        };
        /// <summary>
        /// Output bit 0 of DigiStateOut, marked ImpulsOut. The same ConID 0 is reused by
        /// Enable_Connection because inputs and outputs are looked up through separate methods.
        /// </summary>
        public umsrBlockConnection New_Value_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__dout__NEW_VALUE_Desc,
            BindingVar = "DigiStateOut_Bit0",
            ImpulsOut = true,
            BindingConnectionVar = "New_Value_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "new Value",
            var_mem_offset_addr = 60,
            ConID = 0
        };
        /// <summary>
        /// ConID and InIndex 16 are the bit number plus 16. GetConValue does not read a bit 16; it
        /// returns the inverse of bit 0, so this output is always the complement of
        /// New_Value_OutConnection.
        /// </summary>
        public umsrBlockConnection NotNew_Value_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__dout__NEW_VALUE_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotNew_Value_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 16
        };
        /// <summary>
        /// Output bit 1 of DigiStateOut. GetConValue answers selector 1 from it, and selector 17
        /// answers with its inverse.
        /// </summary>
        public umsrBlockConnection Recive_Error_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__dout__RECIVE_ERROR_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "Recive_Error_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "recive_error",
            var_mem_offset_addr = 60,
            ConID = 1
        };
        public umsrBlockConnection NotRecive_Error_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__dout__RECIVE_ERROR_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotRecive_Error_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 17
        };
        /// <summary>
        /// Output bit 2 of DigiStateOut. Its inverted twin is selector 18.
        /// </summary>
        public umsrBlockConnection Send_Error_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__dout__SEND_ERROR_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit2",
            BindingConnectionVar = "Send_Error_OutConnection",
            InIndex = 2,
            IsIn = false,
            Label = "send_error",
            var_mem_offset_addr = 60,
            ConID = 2
        };
        public umsrBlockConnection NotSend_Error_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__dout__SEND_ERROR_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit18",
            BindingConnectionVar = "NotSend_Error_OutConnection",
            CanInSet = true,
            InIndex = 18,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 18
        };
        /// <summary>
        /// Float output at record offset 84 with ConID 36, the selector GetConValue uses for
        /// out_var. This is also the value that GetBlockValueText shows.
        /// </summary>
        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Out_OutConnection",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__nout__OUT__Desc,
            BindingVar = "out_var",
            InIndex = 36,
            IsIn = true,
            Label = "Out",
            var_mem_offset_addr = 84,
            ConID = 36
        };
        /// <summary>
        /// Integer output at record offset 88 with ConID 37, read through cnt_var.
        /// </summary>
        public umsrBlockConnection Cnt_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Cnt_OutConnection",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__nout__CNT__Desc,
            ShowDiagramLine = false,
            BindingVar = "cnt_var",
            InIndex = 37,
            IsIn = true,
            Label = "Cnt",
            var_mem_offset_addr = 88,
            ConID = 37
        };

        /// <summary>
        /// Internal value at offset 92. It has no connection and cannot be edited, but it is still
        /// part of the 42-byte layout and of BlockDataDetailsUpdate.
        /// </summary>
        public umsrInternVarDesc Data_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Data_InternVarDesc",
            Desc = "",
            CanEdit = false,
            Label = "data",
            BindingVar = "data_var"
        };
        /// <summary>
        /// WriteInValaue takes its addresses from these fields, while the property setters use the
        /// same numbers as literals. Changing an offset here alone would make the two paths write
        /// to different places.
        /// </summary>
        public int cl_id_var_memaddr = 68;
        public int block_id_var_memaddr = 72;
        public int value_id_var_memaddr = 76;
        /// <summary>
        /// Starts at 1000 so that the interval_var = 1000 assignment in SetDefaults finds an equal
        /// value and returns without writing to the device.
        /// </summary>
        private int _interval_var = 1000;
        public int interval_var_memaddr = 80;
        public int out_var_memaddr = 84;
        public int cnt_var_memaddr = 88;
        public int data_var_memaddr = 92;

        /// <summary>
        /// Id is not set here, so SetDefaults runs with whatever Id the base class starts with.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Canbus_Getblockdata(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// Id is set before SetDefaults. ExtCode is stored in MetaInfo before InitByExtCode runs,
        /// so InitByExtCode sees the passed code.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Canbus_Getblockdata(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// SetDefaults runs first, so nothing it resets can overwrite what BlockInit takes from ba
        /// afterwards.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Canbus_Getblockdata(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Restores display metadata, the record size and all values. It then rebuilds the
        /// connection arrays, which also resets every input's BlockId/ValSel pair.
        /// </summary>
        public override void SetDefaults()
        {
            HasDoc = true;
            DocFileName = "CANGetBlockData";
            // DataLength is the live data from record offset 60 up to the connection bytes at 96:
            // 8 state bytes and the values (68..95).
            DataLength = 36;
            BlockCode = (UMSR_BLOCKCODE)UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            BlockName = API_Strings.BFGroup__logggen_und_kommunikation___Name;
            BlockLabel = "dat";
            BlockDesc = API_Strings.BFGroup__logggen_und_kommunikation___Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_GETBLOCKDATA;
            Name = API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__Name;
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__Desc;
            Label = "CAN GD";
            SymbolFile = "block_image2/can_getdata.png";
            SymbolFileOrg = "block_image2/can_getdata.png";
            ValueVataTyp = 16;
            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;
            Param = 0;
            ParamBitField?.AllPropertychanged();
            DigiStateIn = 0;
            DigiStateIn = 0;
            // These go through the property setters. On a fresh instance each equals the backing
            // field already (0, or 1000 for interval), so no device write happens. Called later on
            // a changed block, each differing value is written to the device.
            cl_id_var = 0;
            block_id_var = 0;
            value_id_var = 0;
            interval_var = 1000;
            out_var = 0.0f;
            cnt_var = 0;
            data_var = 0;
            // InitConnektionLists must run before InitByExtCode so that the connection arrays
            // exist when InitByExtCode is reached.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads 42 bytes starting at pos and advances pos past them: seven 4-byte values in record
        /// order from offset 68, then the BlockId and ValSel of each of the seven inputs.
        /// BitConverter throws if fewer than 4 bytes remain for a value. Fields are set without
        /// notifications or device writes.
        /// </summary>
        override public void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _cl_id_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _block_id_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _value_id_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _interval_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _out_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _cnt_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _data_var = BitConverter.ToInt32(ba, pos); pos += 4;
            // The pair order (enable, update, autoupdate, CL Id, Block Id, Value ID, interval)
            // must stay identical to GetBlockDetails and to the 96..108 connection offsets.
            Enable_Connection.BlockId = ba[pos]; pos += 1;
            Enable_Connection.ValSel = ba[pos]; pos += 1;
            Update_Connection.BlockId = ba[pos]; pos += 1;
            Update_Connection.ValSel = ba[pos]; pos += 1;
            Autoupdate_Connection.BlockId = ba[pos]; pos += 1;
            Autoupdate_Connection.ValSel = ba[pos]; pos += 1;
            CL_Id_Connection.BlockId = ba[pos]; pos += 1;
            CL_Id_Connection.ValSel = ba[pos]; pos += 1;
            Block_Id_Connection.BlockId = ba[pos]; pos += 1;
            Block_Id_Connection.ValSel = ba[pos]; pos += 1;
            Value_ID_Connection.BlockId = ba[pos]; pos += 1;
            Value_ID_Connection.ValSel = ba[pos]; pos += 1;
            Interval_Connection.BlockId = ba[pos]; pos += 1;
            Interval_Connection.ValSel = ba[pos]; pos += 1;
        }
        /// <summary>
        /// Reads only the 28 value bytes, not the connection pairs, and notifies a property only
        /// when its value differs from the stored one. For example, if only cnt_var changed from 4
        /// to 5, only "cnt_var" is raised.
        /// </summary>
        override public void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int a1 = 0; float a2 = 0.0f;
            a1 = BitConverter.ToInt32(ba, pos); pos += 4; if (_cl_id_var != a1) { _cl_id_var = a1; OnPropertyChanged(new PropertyChangedEventArgs("cl_id_var")); };
            a1 = BitConverter.ToInt32(ba, pos); pos += 4; if (_block_id_var != a1) { _block_id_var = a1; OnPropertyChanged(new PropertyChangedEventArgs("block_id_var")); };
            a1 = BitConverter.ToInt32(ba, pos); pos += 4; if (_value_id_var != a1) { _value_id_var = a1; OnPropertyChanged(new PropertyChangedEventArgs("value_id_var")); };
            a1 = BitConverter.ToInt32(ba, pos); pos += 4; if (_interval_var != a1) { _interval_var = a1; OnPropertyChanged(new PropertyChangedEventArgs("interval_var")); };
            // Float comparison with !=: a NaN read from the device never equals the stored NaN, so
            // it raises "out_var" on every update.
            a2 = BitConverter.ToSingle(ba, pos); pos += 4; if (_out_var != a2) { _out_var = a2; OnPropertyChanged(new PropertyChangedEventArgs("out_var")); };
            a1 = BitConverter.ToInt32(ba, pos); pos += 4; if (_cnt_var != a1) { _cnt_var = a1; OnPropertyChanged(new PropertyChangedEventArgs("cnt_var")); };
            a1 = BitConverter.ToInt32(ba, pos); pos += 4; if (_data_var != a1) { _data_var = a1; OnPropertyChanged(new PropertyChangedEventArgs("data_var")); };

        }
        /// <summary>
        /// Writes the exact 42-byte layout that InitBlockDetails reads, with values in host byte
        /// order as BitConverter produces them. The caller must provide at least 42 bytes from pos,
        /// or BlockCopy and the indexed writes throw.
        /// </summary>
        override public void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            var d = BitConverter.GetBytes(cl_id_var); Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(block_id_var); Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(value_id_var); Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(interval_var); Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(out_var); Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(cnt_var); Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(data_var); Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            ba[pos] = Enable_Connection.BlockId; pos++;
            ba[pos] = Enable_Connection.ValSel; pos++;
            ba[pos] = Update_Connection.BlockId; pos++;
            ba[pos] = Update_Connection.ValSel; pos++;
            ba[pos] = Autoupdate_Connection.BlockId; pos++;
            ba[pos] = Autoupdate_Connection.ValSel; pos++;
            ba[pos] = CL_Id_Connection.BlockId; pos++;
            ba[pos] = CL_Id_Connection.ValSel; pos++;
            ba[pos] = Block_Id_Connection.BlockId; pos++;
            ba[pos] = Block_Id_Connection.ValSel; pos++;
            ba[pos] = Value_ID_Connection.BlockId; pos++;
            ba[pos] = Value_ID_Connection.ValSel; pos++;
            ba[pos] = Interval_Connection.BlockId; pos++;
            ba[pos] = Interval_Connection.ValSel; pos++;
        }

        /// <summary>
        /// Setting this changes only the local DigiStateIn and raises a notification. Nothing
        /// reaches the device until WriteInValaue is called for selector 0.
        /// </summary>
        public bool digin_Enable
        {
            get { return (DigiStateIn & 1 << 0) != 0; }
            set
            {
                var v = (DigiStateIn & 1 << 0) != 0;
                if (value != v)
                {
                    // The mask 0xFFFE clears bit 0 and keeps bits 1 to 15. The other inputs use
                    // 0xFFFD for bit 1 and 0xFFFB for bit 2.
                    if (value)
                        DigiStateIn |= (1 << 0);
                    else
                        DigiStateIn &= 0xFFFE;
                    OnPropertyChanged("digin_Enable");
                }
            }
        }
        /// <summary>
        /// Reports the enable bit through DigiStateIn_Bit0. Assigning this property has no effect;
        /// use digin_Enable or SetInConValue(0, ...) to change the bit.
        /// </summary>
        public override bool IsEnableInSet
        {
            get
            {
                return (DigiStateIn_Bit0 != 0);
            }
            set
            {
            }
        }
        /// <summary>
        /// Bit 1 of DigiStateIn. Like digin_Enable, it updates only the local copy.
        /// </summary>
        public bool digin_Update
        {
            get { return (DigiStateIn & 1 << 1) != 0; }
            set
            {
                var v = (DigiStateIn & 1 << 1) != 0;
                if (value != v)
                {
                    if (value)
                        DigiStateIn |= (1 << 1);
                    else
                        DigiStateIn &= 0xFFFD;
                    OnPropertyChanged("digin_Update");
                }
            }
        }
        /// <summary>
        /// Bit 2 of DigiStateIn, with the same local-only behaviour as the other digital inputs.
        /// </summary>
        public bool digin_Autoupdate
        {
            get { return (DigiStateIn & 1 << 2) != 0; }
            set
            {
                var v = (DigiStateIn & 1 << 2) != 0;
                if (value != v)
                {
                    if (value)
                        DigiStateIn |= (1 << 2);
                    else
                        DigiStateIn &= 0xFFFB;
                    OnPropertyChanged("digin_Autoupdate");
                }
            }
        }
        /// <summary>
        /// The three output bits are read-only here because the device sets them. They change only
        /// when DigiStateOut is refreshed.
        /// </summary>
        public bool digout_New_Value
        {
            get { return (DigiStateOut & 1 << 0) != 0; }
        }
        public bool digout_Recive_Error
        {
            get { return (DigiStateOut & 1 << 1) != 0; }
        }
        public bool digout_Send_Error
        {
            get { return (DigiStateOut & 1 << 2) != 0; }
        }
        /// <summary>
        /// Each numeric setter follows the same pattern: return on an equal value, send the 4 bytes
        /// to the device if a command channel exists, then store the value and notify.
        /// </summary>
        public int cl_id_var
        {
            get { return _cl_id_var; }
            set
            {
                if (_cl_id_var == value)
                    return;
                // The device write comes before the field update, so if the write throws, the old
                // value and the old UI state remain.
                if (Device != null)
                    if (Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + 68), 4, BitConverter.GetBytes(value));
                _cl_id_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("cl_id_var"));
            }
        }
        public int block_id_var
        {
            get { return _block_id_var; }
            set
            {
                if (_block_id_var == value)
                    return;
                if (Device != null)
                    if (Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + 72), 4, BitConverter.GetBytes(value));
                _block_id_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("block_id_var"));
            }
        }
        public int value_id_var
        {
            get { return _value_id_var; }
            set
            {
                if (_value_id_var == value)
                    return;
                if (Device != null)
                    if (Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + 76), 4, BitConverter.GetBytes(value));
                _value_id_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("value_id_var"));
            }
        }
        public int interval_var
        {
            get { return _interval_var; }
            set
            {
                if (_interval_var == value)
                    return;
                if (Device != null)
                    if (Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + 80), 4, BitConverter.GetBytes(value));
                _interval_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("interval_var"));
            }
        }
        /// <summary>
        /// An equal float returns early, but NaN is never equal to itself, so assigning NaN
        /// repeatedly sends it to the device each time.
        /// </summary>
        public float out_var
        {
            get { return _out_var; }
            set
            {
                if (_out_var == value)
                    return;
                if (Device != null)
                    if (Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + 84), 4, BitConverter.GetBytes(value));
                _out_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("out_var"));
            }
        }
        public int cnt_var
        {
            get { return _cnt_var; }
            set
            {
                if (_cnt_var == value)
                    return;
                if (Device != null)
                    if (Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + 88), 4, BitConverter.GetBytes(value));
                _cnt_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("cnt_var"));
            }
        }
        /// <summary>
        /// data_var is also writable through this setter, even though its internal variable
        /// descriptor has CanEdit set to false.
        /// </summary>
        public int data_var
        {
            get { return _data_var; }
            set
            {
                if (_data_var == value)
                    return;
                if (Device != null)
                    if (Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + 92), 4, BitConverter.GetBytes(value));
                _data_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("data_var"));
            }
        }
        /// <summary>
        /// Builds the input, output and internal-variable arrays that the base class uses. Their
        /// order follows InIndex for inputs and must match the selector switches below.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> tmp_i = new List<umsrBlockConnection>();
            List<umsrBlockConnection> tmp_o = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> tmp_iv = new List<umsrInternVarDesc>();
            // Only input connections are reset here, to BlockId 255 and ValSel 0. Output
            // connections keep whatever they hold.
            Enable_Connection.BlockId = 255;
            Enable_Connection.ValSel = 0;
            tmp_i.Add(Enable_Connection);
            Update_Connection.BlockId = 255;
            Update_Connection.ValSel = 0;
            tmp_i.Add(Update_Connection);
            Autoupdate_Connection.BlockId = 255;
            Autoupdate_Connection.ValSel = 0;
            tmp_i.Add(Autoupdate_Connection);
            CL_Id_Connection.BlockId = 255;
            CL_Id_Connection.ValSel = 0;
            tmp_i.Add(CL_Id_Connection);
            Block_Id_Connection.BlockId = 255;
            Block_Id_Connection.ValSel = 0;
            tmp_i.Add(Block_Id_Connection);
            Value_ID_Connection.BlockId = 255;
            Value_ID_Connection.ValSel = 0;
            tmp_i.Add(Value_ID_Connection);
            Interval_Connection.BlockId = 255;
            Interval_Connection.ValSel = 0;
            tmp_i.Add(Interval_Connection);
            // Each plain output is followed by its inverted twin, then the two numeric outputs.
            tmp_o.Add(New_Value_OutConnection);
            tmp_o.Add(NotNew_Value_Connection);
            tmp_o.Add(Recive_Error_OutConnection);
            tmp_o.Add(NotRecive_Error_Connection);
            tmp_o.Add(Send_Error_OutConnection);
            tmp_o.Add(NotSend_Error_Connection);
            tmp_o.Add(Out_OutConnection);
            tmp_o.Add(Cnt_OutConnection);
            tmp_iv.Add(Data_InternVarDesc);
            // With the lists above, this gives 2 numeric outputs, 4 numeric inputs, 6 digital
            // outputs and 3 digital inputs.
            NumericOutConnectionCount = tmp_o.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = tmp_i.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = tmp_o.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = tmp_i.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            // The internal variable is not given a parentblock; only connections are.
            foreach (var p in tmp_i) p.parentblock = this;
            foreach (var p in tmp_o) p.parentblock = this;
            InConnectionList = tmp_i.ToArray();
            OutConnectionList = tmp_o.ToArray();
            InternVariableList = tmp_iv.ToArray();
        }
        /// <summary>
        /// Selectors 0 to 6 are the InIndex values. Numeric inputs read as true when nonzero, for
        /// example an interval of 1000 gives true. Any other selector returns false and leaves val
        /// unchanged.
        /// </summary>
        override public bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 1 << 0) != 0;
                    return true;
                case 1:
                    val = (DigiStateIn & 1 << 1) != 0;
                    return true;
                case 2:
                    val = (DigiStateIn & 1 << 2) != 0;
                    return true;
                case 3:
                    val = cl_id_var != 0;
                    return true;
                case 4:
                    val = block_id_var != 0;
                    return true;
                case 5:
                    val = value_id_var != 0;
                    return true;
                case 6:
                    val = interval_var != 0;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Digital inputs become 1 or 0, and numeric inputs are returned as stored.
        /// </summary>
        override public bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 1 << 0) != 0 ? 1 : 0;
                    return true;
                case 1:
                    val = (DigiStateIn & 1 << 1) != 0 ? 1 : 0;
                    return true;
                case 2:
                    val = (DigiStateIn & 1 << 2) != 0 ? 1 : 0;
                    return true;
                case 3:
                    val = cl_id_var;
                    return true;
                case 4:
                    val = block_id_var;
                    return true;
                case 5:
                    val = value_id_var;
                    return true;
                case 6:
                    val = interval_var;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Integers convert to float implicitly, which loses precision above 2^24. For example, a
        /// cl_id_var of 16777217 reads back as 16777216.0f.
        /// </summary>
        override public bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 1 << 0) != 0 ? 1.0f : 0.0f;
                    return true;
                case 1:
                    val = (DigiStateIn & 1 << 1) != 0 ? 1.0f : 0.0f;
                    return true;
                case 2:
                    val = (DigiStateIn & 1 << 2) != 0 ? 1.0f : 0.0f;
                    return true;
                case 3:
                    val = cl_id_var;
                    return true;
                case 4:
                    val = block_id_var;
                    return true;
                case 5:
                    val = value_id_var;
                    return true;
                case 6:
                    val = interval_var;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Unlike the ref overloads, an unknown selector is indistinguishable from a real 0 here,
        /// since both return 0.
        /// </summary>
        override public double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (DigiStateIn & 1 << 0) != 0 ? 1.0 : 0.0;
                case 1:
                    return (DigiStateIn & 1 << 1) != 0 ? 1.0 : 0.0;
                case 2:
                    return (DigiStateIn & 1 << 2) != 0 ? 1.0 : 0.0;
                case 3:
                    return cl_id_var;
                case 4:
                    return block_id_var;
                case 5:
                    return value_id_var;
                case 6:
                    return interval_var;
            }
            return 0;
        }
        /// <summary>
        /// Digital selectors change only the local bit, but numeric selectors go through the
        /// property setters and therefore write to the device immediately. A bool stores 1 or 0, so
        /// true sets an interval of 1.
        /// </summary>
        override public void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val)
                        DigiStateIn |= (1 << 0);
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val)
                        DigiStateIn |= (1 << 1);
                    else
                        DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    if (val)
                        DigiStateIn |= (1 << 2);
                    else
                        DigiStateIn &= 0xFFFB;
                    break;
                case 3:
                    cl_id_var = val ? 1 : 0;
                    break;
                case 4:
                    block_id_var = val ? 1 : 0;
                    break;
                case 5:
                    value_id_var = val ? 1 : 0;
                    break;
                case 6:
                    interval_var = val ? 1 : 0;
                    break;
            }
        }
        /// <summary>
        /// Any nonzero integer sets a digital bit, for example 5 sets it and 0 clears it. Unknown
        /// selectors are ignored without error.
        /// </summary>
        override public void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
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
                    if (val != 0)
                        DigiStateIn |= (1 << 2);
                    else
                        DigiStateIn &= 0xFFFB;
                    break;
                case 3:
                    cl_id_var = val;
                    break;
                case 4:
                    block_id_var = val;
                    break;
                case 5:
                    value_id_var = val;
                    break;
                case 6:
                    interval_var = val;
                    break;
            }
        }
        /// <summary>
        /// The numeric cases cast by truncation toward zero, so 2.9f gives 2 and -1.5f gives -1. A
        /// digital bit is set for any nonzero value, including 0.1f.
        /// </summary>
        override public void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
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
                    if (val != 0)
                        DigiStateIn |= (1 << 2);
                    else
                        DigiStateIn &= 0xFFFB;
                    break;
                case 3:
                    cl_id_var = (int)val;
                    break;
                case 4:
                    block_id_var = (int)val;
                    break;
                case 5:
                    value_id_var = (int)val;
                    break;
                case 6:
                    interval_var = (int)val;
                    break;
            }
        }
        /// <summary>
        /// Sends the current value of one input to its device address. If DataUpdateLock cannot be
        /// taken within 1000 ms, it returns without writing and without any error.
        /// </summary>
        override public void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(DataUpdateLock, /*LockTime*/1000)) return;
            try
            {
                byte[] d = null;
                int ad = 0;
                switch (valsel)
                {
                    // Selectors 0, 1 and 2 all send the whole DigiStateIn word, so writing one
                    // digital input also sends the current state of the other two.
                    case 0://Enable / din
                        d = BitConverter.GetBytes(DigiStateIn);
                        ad = DigiStateInAddrOffset;
                        break;
                    case 1://Update / din
                        d = BitConverter.GetBytes(DigiStateIn);
                        ad = DigiStateInAddrOffset;
                        break;
                    case 2://Autoupdate / din
                        d = BitConverter.GetBytes(DigiStateIn);
                        ad = DigiStateInAddrOffset;
                        break;
                    case 3://CL Id / nin
                        d = BitConverter.GetBytes(cl_id_var);
                        ad = cl_id_var_memaddr;
                        break;
                    case 4://Block Id / nin
                        d = BitConverter.GetBytes(block_id_var);
                        ad = block_id_var_memaddr;
                        break;
                    case 5://Value ID / nin
                        d = BitConverter.GetBytes(value_id_var);
                        ad = value_id_var_memaddr;
                        break;
                    case 6://Interval / nin
                        d = BitConverter.GetBytes(interval_var);
                        ad = interval_var_memaddr;
                        break;
                }
                // An unknown selector leaves d null, so nothing is sent. The length comes from the
                // converted value's size.
                if (d != null)
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + ad), (UInt32)d.Length, d);
            }
            finally
            {
                Monitor.Exit(DataUpdateLock);
            }
        }
        /// <summary>
        /// Output selectors are the ConIDs, plus 200 for the block status. Selectors 16 to 18
        /// return the inverse of bits 0 to 2, and numeric outputs read as true when nonzero.
        /// </summary>
        override public bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                // Selector 200 is not in OutConnectionList but is answered by every GetConValue
                // overload and by GetOutConnectionDataTyp.
                case 200:
                    val = Status != 0;
                    return true;
                case 0:
                    val = (DigiStateOut & 1 << 0) != 0;
                    return true;
                case 16:
                    val = (DigiStateOut & 1 << 0) == 0;
                    return true;
                case 1:
                    val = (DigiStateOut & 1 << 1) != 0;
                    return true;
                case 17:
                    val = (DigiStateOut & 1 << 1) == 0;
                    return true;
                case 2:
                    val = (DigiStateOut & 1 << 2) != 0;
                    return true;
                case 18:
                    val = (DigiStateOut & 1 << 2) == 0;
                    return true;
                case 36:
                    val = out_var != 0.0f;
                    return true;
                case 37:
                    val = cnt_var != 0;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// The float output is truncated here, so an out_var of 3.7 reads as 3 and -0.9 reads as 0.
        /// </summary>
        override public bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 200:
                    val = Status;
                    return true;
                case 0:
                    val = (DigiStateOut & 1 << 0) != 0 ? 1 : 0;
                    return true;
                case 16:
                    val = (DigiStateOut & 1 << 0) == 0 ? 1 : 0;
                    return true;
                case 1:
                    val = (DigiStateOut & 1 << 1) != 0 ? 1 : 0;
                    return true;
                case 17:
                    val = (DigiStateOut & 1 << 1) == 0 ? 1 : 0;
                    return true;
                case 2:
                    val = (DigiStateOut & 1 << 2) != 0 ? 1 : 0;
                    return true;
                case 18:
                    val = (DigiStateOut & 1 << 2) == 0 ? 1 : 0;
                    return true;
                case 36:
                    val = (int)out_var;
                    return true;
                case 37:
                    val = cnt_var;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// The inverted selectors are written as the reverse ternary (0 when the bit is set), which
        /// gives the same result as the == 0 test in the other overloads.
        /// </summary>
        override public bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200:
                    val = Status;
                    return true;
                case 0:
                    val = (DigiStateOut & 1 << 0) != 0 ? 1.0f : 0.0f;
                    return true;
                case 16:
                    val = (DigiStateOut & 1 << 0) != 0 ? 0.0f : 1.0f;
                    return true;
                case 1:
                    val = (DigiStateOut & 1 << 1) != 0 ? 1.0f : 0.0f;
                    return true;
                case 17:
                    val = (DigiStateOut & 1 << 1) != 0 ? 0.0f : 1.0f;
                    return true;
                case 2:
                    val = (DigiStateOut & 1 << 2) != 0 ? 1.0f : 0.0f;
                    return true;
                case 18:
                    val = (DigiStateOut & 1 << 2) != 0 ? 0.0f : 1.0f;
                    return true;
                case 36:
                    val = (float)out_var;
                    return true;
                case 37:
                    val = cnt_var;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Must list the same selectors as GetConValue. Any selector it does not know yields No.
        /// </summary>
        override public BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 200:
                    return BlockConnectionDataTyp.int_type;
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                    return BlockConnectionDataTyp.dig_type;
                case 17:
                    return BlockConnectionDataTyp.dig_type;
                case 2:
                    return BlockConnectionDataTyp.dig_type;
                case 18:
                    return BlockConnectionDataTyp.dig_type;
                case 36:
                    return BlockConnectionDataTyp.float_type;
                case 37:
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Covers input selectors 0 to 6 only. These match GetInConValue and SetInConValue.
        /// </summary>
        override public BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                    return BlockConnectionDataTyp.dig_type;
                case 2:
                    return BlockConnectionDataTyp.dig_type;
                case 3:
                    return BlockConnectionDataTyp.int_type;
                case 4:
                    return BlockConnectionDataTyp.int_type;
                case 5:
                    return BlockConnectionDataTyp.int_type;
                case 6:
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Rounds to MetaInfo.Format decimals (3 by default) and formats in the current culture.
        /// For example, 12.34567 gives "12.346" with the default empty unit. Math.Round throws if
        /// Format is outside 0 to 15.
        /// </summary>
        override public string GetBlockValueText()
        {
            return Math.Round(out_var, MetaInfo.Format).ToString() + MetaInfo.Unit;
        }

        /// <summary>
        /// Assigning this public field directly skips the InfoTxt notification.
        /// </summary>
        public string _infoTxt = "";

        /// <summary>
        /// Raises "InfoTxt" only on an actual change, so assigning the same text again does
        /// nothing.
        /// </summary>
        public string InfoTxt
        {
            get { return _infoTxt; }
            set
            {
                if (_infoTxt == value)
                    return;
                _infoTxt = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InfoTxt"));
            }
        }
    }
}
