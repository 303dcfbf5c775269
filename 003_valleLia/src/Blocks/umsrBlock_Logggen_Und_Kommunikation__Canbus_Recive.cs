/*
 * Mirrors, on the host side, one function block held in a device's block memory: nine 4-byte
 * values plus the source bindings of its five inputs, shown as connection descriptors and bindable
 * properties. The constructors call SetDefaults, which builds the connection lists. When a byte
 * array is given, BlockInit then fills the values and bindings through InitBlockDetails, and
 * GetBlockDetails writes them back in the same layout. Later refreshes go through
 * BlockDataDetailsUpdate, which sets only the backing fields and raises PropertyChanged. Property
 * setters and WriteInValaue send single values to the device at Id*200 plus the value's offset.
 * The Get/Set*Value methods turn a numeric valsel into those values for the diagram.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using valleLia.Resources;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    public class umsrBlock_Logggen_Und_Kommunikation__Canbus_Recive : umsrBlock
    {
        /// <summary>
        /// Backing fields for the nine block values. InitBlockDetails and BlockDataDetailsUpdate
        /// write them directly, so device data loaded into them is not sent back through the
        /// property setters.
        /// </summary>
        private int _can_id_var;
        private int _counter_var;
        private int _int_value_var;
        private float _float_value_var;
        private int _prev_counter_var;
        private int _default_int_value_var;
        private float _default_float_value_var;
        private int _max_time_intervall_var;
        private UInt32 _last_read_time_var;

        /// <summary>
        /// Status code 16 gets its own localized text from the resource manager under the current
        /// API_Strings.Culture. Every other code falls through to the base class description.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            if (code == (byte)16)
            {
                return API_Strings.ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
            }
            return base.GetInitStatusDescription(code);
        }

        /// <summary>
        /// Uses bit 0 of DigiStateIn, the same bit that digin_Enable, IsEnableInSet and
        /// SetInConValue case 0 read or change. Its conection_mem_offset_addr 104 is the first of
        /// five input offsets spaced 2 apart (104, 106, 108, 110, 112), one per BlockId/ValSel byte
        /// pair.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 104,
            var_mem_offset_addr = 60,
            ConID = 0
        };

        /// <summary>
        /// Reports that this block has an enable input, which is the digital input at InIndex 0
        /// above.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;

        /// <summary>
        /// InIndex 1 is the valsel that GetInConValue, SetInConValue and WriteInValaue use for this
        /// input; ConID 32 is a separate number and does not appear in those switches.
        /// var_mem_offset_addr 68 matches can_id_var_memaddr and the literal offset in the
        /// can_id_var setter.
        /// </summary>
        public umsrBlockConnection CAN_ID_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE__nin__CAN_ID__Desc,
            BindingVar = "can_id_var",
            BindingConnectionVar = "CAN_ID_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "CAN ID",
            conection_mem_offset_addr = 106,
            var_mem_offset_addr = 68,
            ConID = 32
        };

        /// <summary>
        /// Input valsel 2. Its offset 88 matches default_int_value_var_memaddr.
        /// </summary>
        public umsrBlockConnection Default_Int_Value_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE__nin__DEFAULT_INT_VALUE__Desc,
            BindingVar = "default_int_value_var",
            BindingConnectionVar = "Default_Int_Value_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "default int Value",
            conection_mem_offset_addr = 108,
            var_mem_offset_addr = 88,
            ConID = 37
        };

        /// <summary>
        /// Input valsel 3 and the only float input. Its offset 92 matches
        /// default_float_value_var_memaddr.
        /// </summary>
        public umsrBlockConnection Default_Float_Value_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE__nin__DEFAULT_FLOAT_VALUE__Desc,
            BindingVar = "default_float_value_var",
            BindingConnectionVar = "Default_Float_Value_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "default float Value",
            conection_mem_offset_addr = 110,
            var_mem_offset_addr = 92,
            ConID = 38
        };

        /// <summary>
        /// Input valsel 4, at offset 96, the same as max_time_intervall_var_memaddr.
        /// </summary>
        public umsrBlockConnection Max_Time_Intervall_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE__nin__MAX_TIME_INTERVALL__Desc,
            BindingVar = "max_time_intervall_var",
            BindingConnectionVar = "Max_Time_Intervall_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "max time intervall",
            conection_mem_offset_addr = 112,
            var_mem_offset_addr = 96,
            ConID = 39
        };

        /// <summary>
        /// Reads bit 0 of DigiStateOut (mask 1). GetConValue answers for it under valsel 0.
        /// </summary>
        public umsrBlockConnection New_Value_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE__dout__NEW_VALUE_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "New_Value_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "new value",
            var_mem_offset_addr = 60,
            ConID = 0
        };

        /// <summary>
        /// Has no state of its own: with IsNot set it stands for the inverse of DigiStateOut bit 0,
        /// and GetConValue returns that inverse under valsel 16.
        /// </summary>
        public umsrBlockConnection NotNew_Value_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = $"Inverted: {API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE__dout__NEW_VALUE_Desc}",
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
        /// Reads bit 1 of DigiStateOut (mask 2), so digout_Bus_Ready and GetConValue valsel 1 test
        /// DigiStateOut &amp; 2.
        /// </summary>
        public umsrBlockConnection Bus_Ready_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE__dout__BUS_READY_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "Bus_Ready_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "bus ready",
            var_mem_offset_addr = 60,
            ConID = 1
        };

        /// <summary>
        /// Inverse of DigiStateOut bit 1, answered by GetConValue under valsel 17.
        /// </summary>
        public umsrBlockConnection NotBus_Ready_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = $"Inverted: {API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE__dout__BUS_READY_Desc}",
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotBus_Ready_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 17
        };

        /// <summary>
        /// ConID and InIndex 33 match GetConValue case 33, which returns counter_var. Offset 72 is
        /// counter_var_memaddr.
        /// </summary>
        public umsrBlockConnection Counter_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Counter_OutConnection",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE__nout__COUNTER__Desc,
            BindingVar = "counter_var",
            InIndex = 33,
            IsIn = true,
            Label = "counter",
            var_mem_offset_addr = 72,
            ConID = 33
        };

        /// <summary>
        /// Valsel 34 returns int_value_var from offset 76.
        /// </summary>
        public umsrBlockConnection Int_Value_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Int_Value_OutConnection",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE__nout__INT_VALUE__Desc,
            ShowDiagramLine = false,
            BindingVar = "int_value_var",
            InIndex = 34,
            IsIn = true,
            Label = "int Value",
            var_mem_offset_addr = 76,
            ConID = 34
        };

        /// <summary>
        /// Valsel 35 returns float_value_var from offset 80. The int form of GetConValue truncates
        /// it toward zero.
        /// </summary>
        public umsrBlockConnection Float_Value_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Float_Value_OutConnection",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE__nout__FLOAT_VALUE__Desc,
            ShowDiagramLine = false,
            BindingVar = "float_value_var",
            InIndex = 35,
            IsIn = true,
            Label = "float Value",
            var_mem_offset_addr = 80,
            ConID = 35
        };

        /// <summary>
        /// Internal value at offset 84 with no connection. It is listed only in InternVariableList,
        /// and CanEdit is false.
        /// </summary>
        public umsrInternVarDesc Prev_Counter_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Prev_Counter_InternVarDesc",
            Desc = "",
            BindingVar = "prev_counter_var",
            CanEdit = false,
            Label = "prev counter"
        };

        /// <summary>
        /// The only uint32 value, at offset 100, the last 4-byte slot before the connection offsets
        /// that start at 104.
        /// </summary>
        public umsrInternVarDesc Last_Read_Time_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.uint32_type,
            DefaultValue = "0",
            BindingConnectionVar = "Last_Read_Time_InternVarDesc",
            Desc = "",
            BindingVar = "last_read_time_var",
            CanEdit = false,
            Label = "last read time"
        };

        /// <summary>
        /// Offsets of the nine values inside the block's memory, in 4-byte steps from 68 to 100, in
        /// the same order as the byte layout of InitBlockDetails. WriteInValaue reads these fields,
        /// but the property setters repeat the same numbers as literals, so any change has to be
        /// made in both places.
        /// </summary>
        public int can_id_var_memaddr = 68;
        public int counter_var_memaddr = 72;
        public int int_value_var_memaddr = 76;
        public int float_value_var_memaddr = 80;
        public int prev_counter_var_memaddr = 84;
        public int default_int_value_var_memaddr = 88;
        public int default_float_value_var_memaddr = 92;
        public int max_time_intervall_var_memaddr = 96;
        public int last_read_time_var_memaddr = 100;

        /// <summary>
        /// Keeps whatever Id the base constructor left, and only applies defaults.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Canbus_Recive(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is set before SetDefaults. SetDefaults already calls InitByExtCode once, and it runs
        /// again here after MetaInfo.ExtCode has been set, so the extension code can take effect.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Canbus_Recive(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// SetDefaults must come before BlockInit, because it rebuilds the connection lists and
        /// resets the input bindings that the parsed byte array then overwrites. InitByExtCode runs
        /// last so it sees the loaded data.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Canbus_Recive(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets identity, metadata and all values, then rebuilds the connection lists. The order
        /// matters because InitConnektionLists resets each input's BlockId and ValSel, which
        /// InitBlockDetails fills in later.
        /// </summary>
        public override void SetDefaults()
        {
            DataLength = 44;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            BlockName = API_Strings.BFGroup__logggen_und_kommunikation___Name;
            BlockLabel = "dat";
            BlockDesc = API_Strings.BFGroup__logggen_und_kommunikation___Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_RECIVE;
            Name = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE__Name;
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE__Desc;
            Label = "CANR";
            SymbolFile = "block_image2/il_canbus_receive.png";
            SymbolFileOrg = "block_image2/il_canbus_receive.png";

            ValueVataTyp = 72U;

            // Format 3 is the number of decimals GetBlockValueText rounds float_value_var to.
            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE__DefaultName;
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

            // These assignments go through the property setters, which return early when the value
            // is unchanged. On a new object the fields are already 0, so nothing is sent. Calling
            // SetDefaults later on a block with nonzero values and a connected Device sends one
            // write per changed value.
            can_id_var = 0;
            counter_var = 0;
            int_value_var = 0;
            float_value_var = 0F;
            prev_counter_var = 0;
            default_int_value_var = 0;
            default_float_value_var = 0F;
            max_time_intervall_var = 0;
            last_read_time_var = 0U;

            // InitByExtCode runs after the connection lists exist, so it can work on the new
            // connection objects.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads 46 bytes starting at pos and moves pos past them: nine 4-byte values in offset
        /// order (can_id through last_read_time, 36 bytes), then five BlockId/ValSel byte pairs (10
        /// bytes). BitConverter uses the host's byte order. A buffer too short for this reads out
        /// of range, and BitConverter throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _can_id_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _counter_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _int_value_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _float_value_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _prev_counter_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _default_int_value_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _default_float_value_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _max_time_intervall_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _last_read_time_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;

            // The binding pairs come in input order (enable, CAN ID, default int, default float,
            // max time interval), the same order GetBlockDetails writes them.
            Enable_Connection.BlockId = ba[pos];
            pos += 1;
            Enable_Connection.ValSel = ba[pos];
            pos += 1;
            CAN_ID_Connection.BlockId = ba[pos];
            pos += 1;
            CAN_ID_Connection.ValSel = ba[pos];
            pos += 1;
            Default_Int_Value_Connection.BlockId = ba[pos];
            pos += 1;
            Default_Int_Value_Connection.ValSel = ba[pos];
            pos += 1;
            Default_Float_Value_Connection.BlockId = ba[pos];
            pos += 1;
            Default_Float_Value_Connection.ValSel = ba[pos];
            pos += 1;
            Max_Time_Intervall_Connection.BlockId = ba[pos];
            pos += 1;
            Max_Time_Intervall_Connection.ValSel = ba[pos];
            pos += 1;
        }

        /// <summary>
        /// Reads only the nine 4-byte values (36 bytes) and not the connection bytes. Each value is
        /// written to its backing field, not its property, so refreshed device data is not sent
        /// back, and PropertyChanged fires only for values that actually changed.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int tint = 0;
            float tsingle = 0f;
            uint tUInt32 = 0U;

            tint = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_can_id_var != tint)
            {
                _can_id_var = tint;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(can_id_var)));
            }
            tint = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_counter_var != tint)
            {
                _counter_var = tint;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(counter_var)));
            }
            tint = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_int_value_var != tint)
            {
                _int_value_var = tint;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(int_value_var)));
            }
            tsingle = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // Float values are compared with !=. A NaN in the buffer never equals the stored
            // value, so it raises the notification on every refresh.
            if (_float_value_var != tsingle)
            {
                _float_value_var = tsingle;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(float_value_var)));
            }
            tint = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_prev_counter_var != tint)
            {
                _prev_counter_var = tint;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(prev_counter_var)));
            }
            tint = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_default_int_value_var != tint)
            {
                _default_int_value_var = tint;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(default_int_value_var)));
            }
            tsingle = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_default_float_value_var != tsingle)
            {
                _default_float_value_var = tsingle;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(default_float_value_var)));
            }
            tint = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_max_time_intervall_var != tint)
            {
                _max_time_intervall_var = tint;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(max_time_intervall_var)));
            }
            tUInt32 = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            if (_last_read_time_var != tUInt32)
            {
                _last_read_time_var = tUInt32;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(last_read_time_var)));
            }
        }

        /// <summary>
        /// Writes the same 46-byte layout that InitBlockDetails reads, using the property values.
        /// Every BitConverter.GetBytes result here is 4 bytes, so each `pos += 4` matches b.Length.
        /// The caller's array must have room from pos onward.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] b;

            b = BitConverter.GetBytes(can_id_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(counter_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(int_value_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(float_value_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(prev_counter_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(default_int_value_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(default_float_value_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(max_time_intervall_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(last_read_time_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            // The binding pairs are written in the same input order as they are read in
            // InitBlockDetails.
            ba[pos] = Enable_Connection.BlockId;
            pos += 1;
            ba[pos] = Enable_Connection.ValSel;
            pos += 1;
            ba[pos] = CAN_ID_Connection.BlockId;
            pos += 1;
            ba[pos] = CAN_ID_Connection.ValSel;
            pos += 1;
            ba[pos] = Default_Int_Value_Connection.BlockId;
            pos += 1;
            ba[pos] = Default_Int_Value_Connection.ValSel;
            pos += 1;
            ba[pos] = Default_Float_Value_Connection.BlockId;
            pos += 1;
            ba[pos] = Default_Float_Value_Connection.ValSel;
            pos += 1;
            ba[pos] = Max_Time_Intervall_Connection.BlockId;
            pos += 1;
            ba[pos] = Max_Time_Intervall_Connection.ValSel;
            pos += 1;
        }

        /// <summary>
        /// Reads and sets bit 0 of DigiStateIn. It changes only the local state and sends nothing
        /// to the device.
        /// </summary>
        public bool digin_Enable
        {
            get
            {
                return (DigiStateIn & 1) != 0;
            }
            set
            {
                // Only a real change is applied. Clearing masks with 65534, which clears bit 0 and
                // keeps bits 1 through 15, and only then is PropertyChanged raised.
                var value1 = (DigiStateIn & 1) != 0;
                if (value != value1)
                {
                    if (value)
                        DigiStateIn |= 1;
                    else
                        DigiStateIn &= 65534;
                    OnPropertyChanged(nameof(digin_Enable));
                }
            }
        }

        /// <summary>
        /// Reads the base DigiStateIn_Bit0. The setter ignores its value, so the enable state can
        /// only be changed through DigiStateIn.
        /// </summary>
        public override bool IsEnableInSet
        {
            get => DigiStateIn_Bit0 != 0;
            set { }
        }

        /// <summary>
        /// Read-only, because DigiStateOut comes from the device. It tests bit 0 (mask 1).
        /// </summary>
        public bool digout_New_Value
        {
            get
            {
                return (DigiStateOut & 1) != 0;
            }
        }

        /// <summary>
        /// Tests bit 1 (mask 2) of DigiStateOut.
        /// </summary>
        public bool digout_Bus_Ready
        {
            get
            {
                return (DigiStateOut & 2) != 0;
            }
        }

        /// <summary>
        /// All nine setters work the same way: return on an equal value, send 4 bytes to the device
        /// when Device and its commands object exist, then store the value and notify. Example:
        /// with Id 3 the address is 3*200+68 = 668. Without a Device the value changes only
        /// locally.
        /// </summary>
        public int can_id_var
        {
            get => _can_id_var;
            set
            {
                if (_can_id_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4u, BitConverter.GetBytes(value));
                }
                _can_id_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(can_id_var)));
            }
        }

        public int counter_var
        {
            get => _counter_var;
            set
            {
                if (_counter_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4u, BitConverter.GetBytes(value));
                }
                _counter_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(counter_var)));
            }
        }

        public int int_value_var
        {
            get => _int_value_var;
            set
            {
                if (_int_value_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76u, 4u, BitConverter.GetBytes(value));
                }
                _int_value_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(int_value_var)));
            }
        }

        /// <summary>
        /// Because the check uses ==, assigning NaN never matches the stored value, so it is always
        /// sent and always notified.
        /// </summary>
        public float float_value_var
        {
            get => _float_value_var;
            set
            {
                if (_float_value_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80u, 4u, BitConverter.GetBytes(value));
                }
                _float_value_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(float_value_var)));
            }
        }

        public int prev_counter_var
        {
            get => _prev_counter_var;
            set
            {
                if (_prev_counter_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84u, 4u, BitConverter.GetBytes(value));
                }
                _prev_counter_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(prev_counter_var)));
            }
        }

        public int default_int_value_var
        {
            get => _default_int_value_var;
            set
            {
                if (_default_int_value_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 88u, 4u, BitConverter.GetBytes(value));
                }
                _default_int_value_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(default_int_value_var)));
            }
        }

        public float default_float_value_var
        {
            get => _default_float_value_var;
            set
            {
                if (_default_float_value_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 92u, 4u, BitConverter.GetBytes(value));
                }
                _default_float_value_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(default_float_value_var)));
            }
        }

        public int max_time_intervall_var
        {
            get => _max_time_intervall_var;
            set
            {
                if (_max_time_intervall_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 96u, 4u, BitConverter.GetBytes(value));
                }
                _max_time_intervall_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(max_time_intervall_var)));
            }
        }

        /// <summary>
        /// The value is a UInt32, and BitConverter.GetBytes gives 4 bytes for it, the same length
        /// as the other eight values.
        /// </summary>
        public UInt32 last_read_time_var
        {
            get => _last_read_time_var;
            set
            {
                if (_last_read_time_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 100u, 4u, BitConverter.GetBytes(value));
                }
                _last_read_time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(last_read_time_var)));
            }
        }

        /// <summary>
        /// Builds the five inputs, seven outputs and two internal values. Each input is reset to
        /// BlockId 255 and ValSel 0 before it is listed. The resulting counts are 4 numeric inputs,
        /// 1 digital input, 3 numeric outputs and 4 digital outputs.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> t_InConlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> t_OutConlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> InvarList = new List<umsrInternVarDesc>();

            Enable_Connection.BlockId = 255;
            Enable_Connection.ValSel = 0;
            t_InConlist.Add(Enable_Connection);
            CAN_ID_Connection.BlockId = 255;
            CAN_ID_Connection.ValSel = 0;
            t_InConlist.Add(CAN_ID_Connection);
            Default_Int_Value_Connection.BlockId = 255;
            Default_Int_Value_Connection.ValSel = 0;
            t_InConlist.Add(Default_Int_Value_Connection);
            Default_Float_Value_Connection.BlockId = 255;
            Default_Float_Value_Connection.ValSel = 0;
            t_InConlist.Add(Default_Float_Value_Connection);
            Max_Time_Intervall_Connection.BlockId = 255;
            Max_Time_Intervall_Connection.ValSel = 0;
            t_InConlist.Add(Max_Time_Intervall_Connection);

            // Output order is the four digital outputs (direct and inverted New_Value and
            // Bus_Ready) followed by the three numeric ones.
            t_OutConlist.Add(New_Value_OutConnection);
            t_OutConlist.Add(NotNew_Value_Connection);
            t_OutConlist.Add(Bus_Ready_OutConnection);
            t_OutConlist.Add(NotBus_Ready_Connection);
            t_OutConlist.Add(Counter_OutConnection);
            t_OutConlist.Add(Int_Value_OutConnection);
            t_OutConlist.Add(Float_Value_OutConnection);

            InvarList.Add(Prev_Counter_InternVarDesc);
            InvarList.Add(Last_Read_Time_InternVarDesc);


            // Counts are split by DataType alone. Every non-digital type, int or float, counts as
            // numeric, which gives 3 numeric and 4 digital outputs.
            NumericOutConnectionCount = t_OutConlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = t_InConlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = t_OutConlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = t_InConlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Only the connection objects get parentblock. The two internal value descriptors are
            // not linked back to this block.
            foreach (var cb in t_InConlist) { cb.parentblock = this; }
            foreach (var cb in t_OutConlist) { cb.parentblock = this; }

            InConnectionList = t_InConlist.ToArray();
            OutConnectionList = t_OutConlist.ToArray();
            // The three arrays are replaced as a whole, so anything holding the old arrays keeps
            // the earlier connection objects.
            InternVariableList = InvarList.ToArray();
        }

        /// <summary>
        /// The valsel cases follow each input's InIndex (0 to 4). Numeric inputs turn into a
        /// boolean as nonzero → true. An unknown valsel returns false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: //enable
                    val = (DigiStateIn & 1) == 0 ? false : true;
                    return true;
                case 1: //CAN ID
                    val = can_id_var == 0 ? false : true;
                    return true;
                case 2: //default int Value
                    val = default_int_value_var == 0 ? false : true;
                    return true;
                case 3: //default float Value
                    val = default_float_value_var == 0 ? false : true;
                    return true;
                case 4: //max time intervall
                    val = max_time_intervall_var == 0 ? false : true;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Enable gives 0 or 1. An unknown valsel returns false and leaves val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: //enable
                    val = (DigiStateIn & 1) == 0 ? 0 : 1;
                    return true;
                case 1: //CAN ID
                    val = can_id_var;
                    return true;
                case 2: //default int Value
                    val = default_int_value_var;
                    return true;
                case 3: //default float Value
                    // The cast truncates toward zero, so 2.7 gives 2 and -2.7 gives -2.
                    val = (int)default_float_value_var;
                    return true;
                case 4: //max time intervall
                    val = max_time_intervall_var;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The int inputs widen to float. Values above 16777216 (2^24) can lose precision; for
        /// example 16777217 reads back as 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: //enable
                    val = (DigiStateIn & 1) == 0 ? 0 : 1;
                    return true;
                case 1: //CAN ID
                    val = can_id_var;
                    return true;
                case 2: //default int Value
                    val = default_int_value_var;
                    return true;
                case 3: //default float Value
                    val = (float)default_float_value_var;
                    return true;
                case 4: //max time intervall
                    val = max_time_intervall_var;
                    return true;
                default:
                    return false;
            }
        }

        
        /// <summary>
        /// Unlike the ref overloads, this form has no failure flag. An unknown valsel returns 0,
        /// which the caller cannot tell apart from a real 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (DigiStateIn & 1) == 0 ? 0 : 1;
                case 1:
                    return can_id_var;
                case 2:
                    return default_int_value_var;
                case 3:
                    return default_float_value_var;
                case 4:
                    return max_time_intervall_var;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Case 0 changes only the local DigiStateIn and sends nothing. In this file,
        /// WriteInValaue(0) is what sends it. Cases 1 to 4 go through the property setters, which
        /// send immediately when a Device is present; true becomes 1 and false becomes 0.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: //enable
                    if (val)
                        DigiStateIn |= 1;
                    else
                        DigiStateIn &= 65534;
                    break;
                case 1: //CAN ID
                    can_id_var = val == false ? 0 : 1;
                    break;
                case 2: //default int Value
                    default_int_value_var = val == false ? 0 : 1;
                    break;
                case 3: //default float Value
                    default_float_value_var = val == false ? 0f : 1f;
                    break;
                case 4: //max time intervall
                    max_time_intervall_var = val == false ? 0 : 1;
                    break;
            }
        }

        /// <summary>
        /// Any nonzero val sets the enable bit, so 5 or -1 both set it.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: //enable
                    if(val != 0 )
                        DigiStateIn |= 1;
                    else
                        DigiStateIn &= 65534;
                    break;
                case 1: //CAN ID
                    can_id_var = val;
                    break;
                case 2: //default int Value
                    default_int_value_var = val;
                    break;
                case 3: //default float Value
                    // Converting int to float rounds large values: 16777217 is stored as 16777216.
                    default_float_value_var = val;
                    break;
                case 4: //max time intervall
                    max_time_intervall_var = val;
                    break;
            }
        }

        /// <summary>
        /// The float is tested against 0 for enable. Both 0.0 and -0.0 clear the bit, and NaN sets
        /// it because NaN != 0 is true.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: //enable
                    if(val != 0 )
                        DigiStateIn |= 1;
                    else
                        DigiStateIn &= 65534;
                    break;
                case 1: //CAN ID
                    // The (int) casts truncate toward zero, so 3.9 gives CAN ID 3.
                    can_id_var = (int) val;
                    break;
                case 2: //default int Value
                    default_int_value_var = (int)val;
                    break;
                case 3: //default float Value
                    default_float_value_var = (float)val;
                    break;
                case 4: //max time intervall
                    max_time_intervall_var = (int)val;
                    break;
            }
        }
        

        /// <summary>
        /// Sends the current value of one input to the device. It shares umsrBlock.DataUpdateLock
        /// with other users of that lock and waits at most 1000 ms for it. On timeout it returns
        /// without writing. The return comes before try, so the finally block only releases a lock
        /// that was taken.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return;
            try
            {
                byte[] b = null;
                int addr = 0;
                switch (valsel)
                {
                    case 0: //digin_Enable
                        // The enable state is sent as the whole DigiStateIn value, at the base
                        // class's DigiStateInAddrOffset rather than one of the memaddr fields.
                        b = BitConverter.GetBytes(DigiStateIn);
                        addr = base.DigiStateInAddrOffset;
                        break;
                    case 1: //CAN ID
                        b = BitConverter.GetBytes(can_id_var);
                        addr = can_id_var_memaddr;
                        break;
                    case 2: //default int Value
                        b = BitConverter.GetBytes(default_int_value_var);
                        addr = default_int_value_var_memaddr;
                        break;
                    case 3: //default float Value
                        b = BitConverter.GetBytes(default_float_value_var);
                        addr = default_float_value_var_memaddr;
                        break;
                    case 4: //max time intervall
                        b = BitConverter.GetBytes(max_time_intervall_var);
                        addr = max_time_intervall_var_memaddr;
                        break;
                    default:
                        break;
                }
                // An unknown valsel leaves b null, so nothing is sent. Example: Id 2 and valsel 3
                // write 4 bytes to 2*200+92 = 492.
                if (b != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)addr, (uint)b.Length, b);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);

            }
        }

        /// <summary>
        /// Output valsel numbers follow each output's ConID: 0 and 1 are the two DigiStateOut bits,
        /// 16 and 17 their inverses, 33 to 35 the numeric values. Valsel 200 gives the block
        /// Status, nonzero → true. An unknown valsel returns false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 200:
                    val = Status == 0 ? false : true;
                    return true;
                case 0: //New_Value
                    val = (DigiStateOut & 1) == 0 ? false : true;
                    return true;
                case 16: //!New_Value
                    val = (DigiStateOut & 1) == 0 ? true : false;
                    return true;
                case 1: //Bus_Ready
                    val = (DigiStateOut & 2) == 0 ? false : true;
                    return true;
                case 17: //!Bus_Ready
                    val = (DigiStateOut & 2) == 0 ? true : false;
                    return true;
                case 33: //counter
                    val = counter_var == 0 ? false : true;
                    return true;
                case 34: //int Value
                    val = int_value_var == 0 ? false : true;
                    return true;
                case 35: //float Value
                    val = float_value_var == 0 ? false : true;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// In this form, valsel 200 returns the raw Status, and case 35 truncates float_value_var
        /// toward zero.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 200:
                    val = Status;
                    return true;
                case 0: //New_Value
                    val = (DigiStateOut & 1) == 0 ? 0 : 1;
                    return true;
                case 16: //!New_Value
                    val = (DigiStateOut & 1) == 0 ? 1 : 0;
                    return true;
                case 1: //Bus_Ready
                    val = (DigiStateOut & 2) == 0 ? 0 : 1;
                    return true;
                case 17: //!Bus_Ready
                    val = (DigiStateOut & 2) == 0 ? 1 : 0;
                    return true;
                case 33: //counter
                    val = counter_var;
                    return true;
                case 34: //int Value
                    val = int_value_var;
                    return true;
                case 35: //float Value
                    val = (int)float_value_var;
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// The inverted cases compare with != and swap the results. This gives the same values as
        /// the == forms in the other overloads.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200:
                    val = Status;
                    return true;
                case 0: //New_Value
                    val = (DigiStateOut & 1) == 0 ? 0 : 1;
                    return true;
                case 16: //!New_Value
                    val = (DigiStateOut & 1) != 0 ? 0 : 1;
                    return true;
                case 1: //Bus_Ready
                    val = (DigiStateOut & 2) == 0 ? 0 : 1;
                    return true;
                case 17: //!Bus_Ready
                    val = (DigiStateOut & 2) != 0 ? 0 : 1;
                    return true;
                case 33: //counter
                    val = counter_var;
                    return true;
                case 34: //int Value
                    val = int_value_var;
                    return true;
                case 35: //float Value
                    val = (float)float_value_var;
                    return true;

                default:
                    return false;
            }
        }
        /// <summary>
        /// The output types match the ConID-based valsel numbers of GetConValue, including int for
        /// the status valsel 200. Any other valsel gives BlockConnectionDataTyp.No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 200:
                    return BlockConnectionDataTyp.int_type;
                case 0: //New_Value
                    return BlockConnectionDataTyp.dig_type;
                case 16: //!New_Value
                    return BlockConnectionDataTyp.dig_type;
                case 1: //Bus_Ready
                    return BlockConnectionDataTyp.dig_type;
                case 17: //!Bus_Ready
                    return BlockConnectionDataTyp.dig_type;
                case 33: //counter
                    return BlockConnectionDataTyp.int_type;
                case 34: //int Value
                    return BlockConnectionDataTyp.int_type;
                case 35: //float Value
                    return BlockConnectionDataTyp.float_type;

                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Input types follow the InIndex valsel numbers 0 to 4 used by GetInConValue and
        /// SetInConValue.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: //enable
                    return BlockConnectionDataTyp.dig_type;
                case 1: //CAN ID
                    return BlockConnectionDataTyp.int_type;
                case 2: //default int Value
                    return BlockConnectionDataTyp.int_type;
                case 3: //default float Value
                    return BlockConnectionDataTyp.float_type;
                case 4: //max time intervall
                    return BlockConnectionDataTyp.int_type;

                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Two lines: the int value, then the float value rounded to MetaInfo.Format decimals, each
        /// followed by the unit. Example: with Format 3, an empty unit, 12 and 1.23456, the text is
        /// "12\n1.235". Math.Round throws when Format is below 0 or above 15.
        /// </summary>
        public override string GetBlockValueText()
        {
            return $"{int_value_var}{MetaInfo.Unit}\n{Math.Round(float_value_var,MetaInfo.Format)}{MetaInfo.Unit}";
        }
        /// <summary>
        /// Shows the current CAN ID value under a fixed label, e.g. "CAN ID\n256".
        /// </summary>
        public override string GetBlockParamText()
        {
            return $"CAN ID\n{can_id_var}";
        }

    }
}
