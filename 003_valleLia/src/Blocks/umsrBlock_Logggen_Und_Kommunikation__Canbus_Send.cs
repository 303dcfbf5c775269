/*
 * Models one CAN-send function block of a device. It has six inputs (Enable, Send and four numeric
 * values), three outputs plus a status value, and five 4-byte parameters kept in private fields.
 * On load, InitBlockDetails parses a byte array from the device. On refresh,
 * BlockDataDetailsUpdate parses the same parameter layout, and GetBlockDetails writes that layout
 * back in the same order. Setting a parameter through its public property first sends four bytes
 * to the device at Id * 200 plus the parameter's offset, then updates the field and raises
 * PropertyChanged. Other blocks read and write values by selector number through the
 * GetInConValue, SetInConValue and GetConValue overloads.
 */
using System;
using System.Collections.Generic;
using valleLia.Resources;
using valleLia.umsrSystem;
using System.Linq;
using System.Threading;

namespace valleLia.Blocks
{
    /// <summary>
    /// Input selectors 0 to 5 follow the InIndex of the six input connections. Output selectors are
    /// 0, 16, 36 and 200. Adding a connection means extending every selector switch below with the
    /// same number.
    /// </summary>
    public class umsrBlock_Logggen_Und_Kommunikation__Canbus_Send : umsrBlock
    {
        /// <summary>
        /// Enable is bit 0 of the digital input word. Every digital connection in this class shares
        /// a var_mem_offset_addr of 60 and is told apart only by its bit. Its two-byte connection
        /// record sits at 88, the first slot after the parameter area, which runs from 68 to 87.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
                            Desc          = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND__din__ENABLE_Desc,
                            BindingVar    = "DigiStateIn_Bit0",
            //--regenerated---
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 88,
            var_mem_offset_addr =60,
            ConID=0,
            //--regenerated end---
        };

        //--custom enable
        public override bool HasEnableFunctionIn { get; set; } = true;

        /// <summary>
        /// Send is bit 1 of the same input word, set with mask 0x0002 and cleared with 0xFFFD. Its
        /// connection record follows Enable's at 90, two bytes on, because each record holds one
        /// BlockId byte and one ValSel byte.
        /// </summary>
        public umsrBlockConnection Send_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
                            Desc          = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND__din__SEND_Desc,

                            RisingEdgeIn = true,
                            BindingVar   = "DigiStateIn_Bit1",
            //--regenerated---
            BindingConnectionVar = "Send_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "send",
            conection_mem_offset_addr = 90,
            var_mem_offset_addr =60,
            ConID=1,
            //--regenerated end---
        };

        /// <summary>
        /// CAN ID is the first numeric input. Its value lives at offset 68, matching
        /// can_id_var_memaddr and the literal in the can_id_var setter. Its ConID of 32 differs
        /// from selector 2, which GetInConValue and SetInConValue use for it.
        /// </summary>
        public umsrBlockConnection CAN_ID_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
                            ShowDiagramLine = false,
                            Desc            = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND__nin__CAN_ID__Desc,
                            BindingVar      = "can_id_var",
            //--regenerated---
            BindingConnectionVar = "CAN_ID_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "CAN ID",
            conection_mem_offset_addr = 92,
            var_mem_offset_addr =68,
            ConID=32,
            //--regenerated end---
        };

        /// <summary>
        /// The DefaultValue of 500 agrees with the initial value of _interval_ms_var and with the
        /// value SetDefaults assigns, so all three have to change together.
        /// </summary>
        public umsrBlockConnection Interval_Ms_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "500",
                            ShowDiagramLine = false,
                            Desc            = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND__nin__INTERVAL_MS__Desc,
                            BindingVar      = "interval_ms_var",
            //--regenerated---
            BindingConnectionVar = "Interval_Ms_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "interval ms",
            conection_mem_offset_addr = 94,
            var_mem_offset_addr =72,
            ConID=33,
            //--regenerated end---
        };

        /// <summary>
        /// Stored four bytes after the interval, at offset 76, and reached through selector 4 in
        /// the value accessors.
        /// </summary>
        public umsrBlockConnection Int32_Value_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
                            ShowDiagramLine = false,
                            Desc            = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND__nin__INT32_VALUE__Desc,
                            BindingVar      = "int32_value_var",
            //--regenerated---
            BindingConnectionVar = "Int32_Value_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "int32 Value",
            conection_mem_offset_addr = 96,
            var_mem_offset_addr =76,
            ConID=34,
            //--regenerated end---
        };

        /// <summary>
        /// The only float input, stored at offset 80 as the raw bytes from
        /// BitConverter.GetBytes(float). The int overload of GetInConValue truncates it, so 2.7
        /// reads back as 2 and -2.7 as -2.
        /// </summary>
        public umsrBlockConnection Float_Value_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
                            ShowDiagramLine = false,
                            Desc            = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND__nin__FLOAT_VALUE__Desc,
                            BindingVar      = "float_value_var",
            //--regenerated---
            BindingConnectionVar = "Float_Value_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "float Value",
            conection_mem_offset_addr = 98,
            var_mem_offset_addr =80,
            ConID=35,
            //--regenerated end---
        };

        /// <summary>
        /// Exposed under output selector 0 as bit 0 of DigiStateOut. It has no connection memory
        /// offset, because GetBlockDetails and InitBlockDetails carry BlockId/ValSel pairs only for
        /// the six inputs.
        /// </summary>
        public umsrBlockConnection Send_Error_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
                            Desc          = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND__dout__SEND_ERROR_Desc,
                            BindingVar    = "DigiStateOut_Bit0",
            //--regenerated---
            BindingConnectionVar = "Send_Error_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "Send Error",
            var_mem_offset_addr =60,
            ConID=0,
            //--regenerated end---
        };

        /// <summary>
        /// Inverted view of the same bit 0 of DigiStateOut, offered under selector 16. GetConValue
        /// returns true here exactly when Send Error is false.
        /// </summary>
        public umsrBlockConnection NotSend_Error_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
                            Desc            = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND__dout__SEND_ERROR_Desc,
                            ShowDiagramLine = false,
                            IsNot           = true,
                            BindingVar      = "DigiStateOut_Bit16",
            //--regenerated---
            BindingConnectionVar = "NotSend_Error_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr =60,
            ConID=16,
            //--regenerated end---
        };

        /// <summary>
        /// Counter output at offset 84, the last 4-byte parameter. Its InIndex and ConID of 36
        /// equal the selector that GetConValue and GetOutConnectionDataTyp use, and
        /// GetBlockValueText shows its value.
        /// </summary>
        public umsrBlockConnection Counter_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Counter_OutConnection",
                            Desc            = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND__nout__COUNTER__Desc,
                            BindingVar      = "counter_var",
            InIndex = 36,
            IsIn = false,
            Label = "counter",
            var_mem_offset_addr =84,
            ConID=36,
        };
        //--regenerated parameters---
        public int can_id_var_memaddr = 68;
        /// <summary>
        /// Backing fields for the five parameters. The public properties below write through to the
        /// device, while InitBlockDetails and BlockDataDetailsUpdate assign these fields directly,
        /// so values read from the device are not sent back to it.
        /// </summary>
        int _can_id_var;

        /// <summary>
        /// Starts at 500, so the interval_ms_var = 500 in SetDefaults finds an equal value and
        /// returns before any device write.
        /// </summary>
        int _interval_ms_var = 500;
        /// <summary>
        /// Each *_memaddr field must equal the literal offset in the matching property setter:
        /// WriteInValaue uses the field, while the setter uses its own constant.
        /// </summary>
        public int interval_ms_var_memaddr = 72;

        int _int32_value_var;
        public int int32_value_var_memaddr = 76;

        float _float_value_var;
        public int float_value_var_memaddr = 80;

        int _counter_var;
        /// <summary>
        /// Offsets step by four from 68 to 84, the same order in which the parameters appear in the
        /// byte arrays read and written below.
        /// </summary>
        public int counter_var_memaddr = 84;

        //--regenerated parameters - end---


        public umsrBlock_Logggen_Und_Kommunikation__Canbus_Send(umsrDevice dev) : base(dev)
        {

            // Id is not assigned here, so device addresses computed as Id * 200 use whatever value
            // the base class leaves in it.
            SetDefaults();
        }

        public umsrBlock_Logggen_Und_Kommunikation__Canbus_Send(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            // Id must be set before SetDefaults, because the property setters it calls build the
            // device address from Id * 200.
            Id = id;
            SetDefaults();
            // SetDefaults has already run InitByExtCode with the previous code. ExtCode is stored
            // afterwards, so InitByExtCode runs a second time to apply the new one.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        public umsrBlock_Logggen_Und_Kommunikation__Canbus_Send(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            // SetDefaults first resets the parameters and the input connection lists, so whatever
            // BlockInit takes from ba is applied on top of the defaults rather than overwritten by
            // them.
            SetDefaults();

            BlockInit(id, ba);
            // Repeated after BlockInit so it works on the loaded state rather than on the
            // defaults.
            InitByExtCode();
        }

        public override void SetDefaults()
        {
            DataLength = 28;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            BlockName = API_Strings.BFGroup__logggen_und_kommunikation___Name;
            BlockLabel = "dat";
            BlockDesc = API_Strings.BFGroup__logggen_und_kommunikation___Desc;

            // FunctionCode picks the CAN send function inside the BlockCode group set above. Both
            // values identify this block type to the rest of the program.
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_SEND;
            Name = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND__Name;
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND__Desc;
            Label = "CANS";
            SymbolFile = "block_image2/il_canbus_send.png";
            SymbolFileOrg = "block_image2/il_canbus_send.png";

            ValueVataTyp = 8;
            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;
            Param = 0;
            // ParamBitField may be null at this point, hence the null-conditional call. When it
            // exists, it is told that every property changed after Param was reset to 0.
            ParamBitField?.AllPropertychanged();
            // Clearing DigiStateIn makes both digital inputs, Enable and Send, start false.
            DigiStateIn = 0;

            DigiStateIn = 0;
            //-- Regenerated Param  init
            can_id_var = 0;
            // These parameter assignments go through the property setters, and each setter returns
            // early when the field already holds the value. On a fresh object no device write
            // happens, but a later SetDefaults call on a changed block sends each differing value
            // to the device.
            interval_ms_var = 500;
            int32_value_var = 0;
            float_value_var = (float)0;
            counter_var = 0;
            //-- Regenerated Param  init  - End

            InitConnektionLists();
            InitByExtCode();

        }

        /// <summary>
        /// Reads this block's detail section starting at pos and leaves pos just past it. First
        /// come five 4-byte values in the order CAN ID, interval, int32 value, float value, counter
        /// (20 bytes). Then come a BlockId byte and a ValSel byte for each of the six inputs (12
        /// bytes), 32 bytes in all. ba must hold those bytes from pos, or BitConverter or the array
        /// index throws. Fields are set directly, so no PropertyChanged event and no device write
        /// occur.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            //-- Regenerated Param  reading
            _can_id_var = (int)BitConverter.ToInt32(ba, pos); pos += 4;
            _interval_ms_var = (int)BitConverter.ToInt32(ba, pos); pos += 4;
            _int32_value_var = (int)BitConverter.ToInt32(ba, pos); pos += 4;
            // Read as raw single-precision bytes, not converted from an integer, matching how
            // GetBlockDetails writes it.
            _float_value_var = (float)BitConverter.ToSingle(ba, pos); pos += 4;
            _counter_var = (int)BitConverter.ToInt32(ba, pos); pos += 4;

            //-- Regenerated Param  reading - End


            //-- Regenerated IN Connection reading
            Enable_Connection.BlockId = ba[pos++];
            // Each input contributes its BlockId and then its ValSel, in InIndex order 0 to 5, the
            // same order InConnectionList uses.
            Enable_Connection.ValSel = ba[pos++];
            Send_Connection.BlockId = ba[pos++];
            Send_Connection.ValSel = ba[pos++];
            CAN_ID_Connection.BlockId = ba[pos++];
            CAN_ID_Connection.ValSel = ba[pos++];
            Interval_Ms_Connection.BlockId = ba[pos++];
            Interval_Ms_Connection.ValSel = ba[pos++];
            Int32_Value_Connection.BlockId = ba[pos++];
            Int32_Value_Connection.ValSel = ba[pos++];
            Float_Value_Connection.BlockId = ba[pos++];
            Float_Value_Connection.ValSel = ba[pos++];

            //-- Regenerated IN Connection reading - End

        }

        /// <summary>
        /// Refresh path: reads the same five 4-byte values as InitBlockDetails but not the
        /// connection bytes, so pos advances by 20. Each value is compared with its field, and
        /// PropertyChanged is raised only for values that differ. If only the counter moved from 4
        /// to 5, a single event for counter_var fires.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int tmpint = 0;
            float tmpfloat = 0;
            tmpint = (int)BitConverter.ToInt32(ba, pos); pos += 4;
            // The field is written directly rather than through can_id_var, so a value coming from
            // the device is not echoed back with umsr_BlockSetBlockConfig.
            if (_can_id_var != tmpint) { _can_id_var = tmpint; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("can_id_var")); }
            tmpint = (int)BitConverter.ToInt32(ba, pos); pos += 4;
            if (_interval_ms_var != tmpint) { _interval_ms_var = tmpint; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("interval_ms_var")); }
            tmpint = (int)BitConverter.ToInt32(ba, pos); pos += 4;
            if (_int32_value_var != tmpint) { _int32_value_var = tmpint; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("int32_value_var")); }
            tmpfloat = (float)BitConverter.ToSingle(ba, pos); pos += 4;
            if (_float_value_var != tmpfloat) { _float_value_var = tmpfloat; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("float_value_var")); }
            tmpint = (int)BitConverter.ToInt32(ba, pos); pos += 4;
            if (_counter_var != tmpint) { _counter_var = tmpint; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("counter_var")); }
        }
        /// <summary>
        /// Serialises in the exact layout InitBlockDetails reads: 20 bytes of parameters, then 12
        /// connection bytes, advancing pos by 32. The caller has to size ba so those bytes fit from
        /// pos.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            //-- Regenerated Param  Writing
            var tmpbytes = BitConverter.GetBytes(can_id_var);
            // GetBytes on an int or a float yields 4 bytes, so copying tmpbytes.Length bytes and
            // then adding 4 to pos stay in step.
            System.Buffer.BlockCopy(tmpbytes, 0, ba, pos, tmpbytes.Length);
            pos += 4;

            tmpbytes = BitConverter.GetBytes(interval_ms_var);
            System.Buffer.BlockCopy(tmpbytes, 0, ba, pos, tmpbytes.Length);
            pos += 4;

            tmpbytes = BitConverter.GetBytes(int32_value_var);
            System.Buffer.BlockCopy(tmpbytes, 0, ba, pos, tmpbytes.Length);
            pos += 4;

            // Written as the float's own bit pattern, matching ToSingle on the read side.
            tmpbytes = BitConverter.GetBytes(float_value_var);
            System.Buffer.BlockCopy(tmpbytes, 0, ba, pos, tmpbytes.Length);
            pos += 4;

            tmpbytes = BitConverter.GetBytes(counter_var);
            System.Buffer.BlockCopy(tmpbytes, 0, ba, pos, tmpbytes.Length);
            pos += 4;

            //-- Regenerated Param  Writing - End

            //--Regenerated IN Connection Writing
            ba[pos++] = Enable_Connection.BlockId;
            // Input pairs are written BlockId first, then ValSel, in the same order they are read
            // back.
            ba[pos++] = Enable_Connection.ValSel;
            ba[pos++] = Send_Connection.BlockId;
            ba[pos++] = Send_Connection.ValSel;
            ba[pos++] = CAN_ID_Connection.BlockId;
            ba[pos++] = CAN_ID_Connection.ValSel;
            ba[pos++] = Interval_Ms_Connection.BlockId;
            ba[pos++] = Interval_Ms_Connection.ValSel;
            ba[pos++] = Int32_Value_Connection.BlockId;
            ba[pos++] = Int32_Value_Connection.ValSel;
            ba[pos++] = Float_Value_Connection.BlockId;
            ba[pos++] = Float_Value_Connection.ValSel;
            //-- Regenerated IN Connection Writing -End

        }
        //User Properties


        public bool digin_Enable
        {
            // Bit 0 of DigiStateIn. The setter changes only that bit and raises PropertyChanged
            // only on an actual change. It does not write to the device; WriteInValaue with
            // selector 0 or 1 sends the whole word.
            get => (DigiStateIn & 0x0001) != 0;
            set
            {
                bool oldvalue = (DigiStateIn & 0x0001) != 0;
                if (value != oldvalue)
                {
                    if (value) DigiStateIn |= 0x0001;
                    else DigiStateIn &= 0xFFFE;
                    OnPropertyChanged("digin_Enable");
                }
            }

        }

        //--custom enable
        public override bool IsEnableInSet
        {
            // The getter reports DigiStateIn_Bit0, and the empty setter ignores every assignment
            // to IsEnableInSet.
            get { return DigiStateIn_Bit0 != 0; }
            set { }
        }

        /// <summary>
        /// Bit 1 of DigiStateIn, handled like digin_Enable but with mask 0x0002 to test and set and
        /// 0xFFFD to clear.
        /// </summary>
        public bool digin_Send
        {
            get => (DigiStateIn & 0x0002) != 0;
            set
            {
                bool oldvalue = (DigiStateIn & 0x0002) != 0;
                if (value != oldvalue)
                {
                    if (value) DigiStateIn |= 0x0002;
                    else DigiStateIn &= 0xFFFD;
                    OnPropertyChanged("digin_Send");
                }
            }

        }
        /// <summary>
        /// Read-only view of bit 0 of DigiStateOut, the same bit that output selectors 0 and 16
        /// report.
        /// </summary>
        public bool digout_Send_Error => (DigiStateOut & 0x0001) != 0;

        //--regenerated User Parameters---

        public int can_id_var
        {
            get => _can_id_var;
            set
            {
                // An equal value returns before anything is sent, which avoids redundant device
                // writes and change events.
                if (_can_id_var == value) return;
                // The device write happens before the field changes and is skipped when there is
                // no device or command interface; in that case only the local value is updated.
                // The address is Id * 200 + 68, so block 3 writes four bytes at 668.
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4u, BitConverter.GetBytes(value));
                _can_id_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("can_id_var"));
            }

        }
        public int interval_ms_var
        {
            get => _interval_ms_var;
            set
            {
                if (_interval_ms_var == value) return;
                // Same pattern at offset 72: block 3 writes the interval to 672.
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4u, BitConverter.GetBytes(value));
                _interval_ms_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("interval_ms_var"));
            }

        }
        public int int32_value_var
        {
            get => _int32_value_var;
            set
            {
                if (_int32_value_var == value) return;
                // Same pattern at offset 76: block 3 writes the int32 value to 676.
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76u, 4u, BitConverter.GetBytes(value));
                _int32_value_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("int32_value_var"));
            }

        }
        public float float_value_var
        {
            get => _float_value_var;
            set
            {
                if (_float_value_var == value) return;
                // Float equality decides whether to write. The four bytes sent are the float's bit
                // pattern, not an integer conversion, at Id * 200 + 80.
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80u, 4u, BitConverter.GetBytes(value));
                _float_value_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("float_value_var"));
            }

        }
        public int counter_var
        {
            get => _counter_var;
            set
            {
                if (_counter_var == value) return;
                // Same write-through at offset 84. BlockDataDetailsUpdate bypasses this setter
                // when the device reports a new count.
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84u, 4u, BitConverter.GetBytes(value));
                _counter_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("counter_var"));
            }

        }
        //--regenerated User Parameters - End


        public void InitConnektionLists()
        {
            // Rebuilds the input and output arrays from scratch and resets each input's BlockId to
            // 255 and ValSel to 0, so any connection assignment read earlier is lost. SetDefaults
            // calls this method, which is why loading from a byte array has to follow SetDefaults.
            var Inlist = new List<umsrBlockConnection>();
            var Outlist = new List<umsrBlockConnection>();
            var intvarlist = new List<umsrInternVarDesc>();

            Enable_Connection.BlockId = 255;
            Enable_Connection.ValSel = 0;
            Inlist.Add(Enable_Connection);
            Send_Connection.BlockId = 255;
            Send_Connection.ValSel = 0;
            Inlist.Add(Send_Connection);
            CAN_ID_Connection.BlockId = 255;
            CAN_ID_Connection.ValSel = 0;
            Inlist.Add(CAN_ID_Connection);
            Interval_Ms_Connection.BlockId = 255;
            Interval_Ms_Connection.ValSel = 0;
            Inlist.Add(Interval_Ms_Connection);
            Int32_Value_Connection.BlockId = 255;
            Int32_Value_Connection.ValSel = 0;
            Inlist.Add(Int32_Value_Connection);
            Float_Value_Connection.BlockId = 255;
            Float_Value_Connection.ValSel = 0;
            Inlist.Add(Float_Value_Connection);




            // OutConnectionList holds Send Error, then its inverted copy, then the counter. A list
            // index is not the selector, which stays 0, 16 and 36.
            Outlist.Add(Send_Error_OutConnection);
            Outlist.Add(NotSend_Error_Connection);
            Outlist.Add(Counter_OutConnection);




            // Counts are derived from DataType. Here that gives 1 numeric and 2 digital outputs,
            // and 4 numeric and 2 digital inputs.
            NumericOutConnectionCount = Outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = Inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = Outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = Inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Each connection gets a reference back to this block before the arrays are published.
            foreach (var ch in Inlist) ch.parentblock = this;
            foreach (var ch in Outlist) ch.parentblock = this;
            InConnectionList = Inlist.ToArray();
            OutConnectionList = Outlist.ToArray();
            // No internal variables are declared, so InternVariableList becomes an empty array
            // rather than null.
            InternVariableList = intvarlist.ToArray();
        }


        // Eingang: Verbindungen holen von verbundenden blöcken
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Reads an input by selector as a bool. Numeric inputs count as true when non-zero, so
            // a float of 0.4 reads true. Unknown selectors return false and leave val unchanged,
            // so callers have to check the result.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 0x0001) != 0);
                    break;
                case 1:
                    val = ((DigiStateIn & 0x0002) != 0);
                    break;
                case 2:
                    val = can_id_var != 0;
                    break;
                case 3:
                    val = interval_ms_var != 0;
                    break;
                case 4:
                    val = int32_value_var != 0;
                    break;
                case 5:
                    val = float_value_var != 0;
                    break;

                default:
                    return false;
            }
            return true;
        }
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    // In the int view, digital inputs read as 1 or 0.
                    val = ((DigiStateIn & 0x0001) != 0) ? 1 : 0;
                    break;
                case 1:
                    val = ((DigiStateIn & 0x0002) != 0) ? 1 : 0;
                    break;
                case 2:
                    val = can_id_var;
                    break;
                case 3:
                    val = interval_ms_var;
                    break;
                case 4:
                    val = int32_value_var;
                    break;
                case 5:
                    // The cast truncates toward zero: 2.9 gives 2 and -2.9 gives -2.
                    val = (int)float_value_var;
                    break;

                default:
                    return false;
            }
            return true;
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 0x0001) != 0) ? 1 : 0;
                    break;
                case 1:
                    val = ((DigiStateIn & 0x0002) != 0) ? 1 : 0;
                    break;
                case 2:
                    // Converting int to float loses precision above 2^24, for example 16777217
                    // becomes 16777216.
                    val = (float)can_id_var;
                    break;
                case 3:
                    val = (float)interval_ms_var;
                    break;
                case 4:
                    val = (float)int32_value_var;
                    break;
                case 5:
                    val = (float)float_value_var;
                    break;

                default:
                    return false;
            }
            return true;
        }


        /// <summary>
        /// Double view of the same inputs. An unknown selector returns 0, which cannot be told
        /// apart from an input that really holds 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (DigiStateIn & 0x0001) == 0 ? 0 : 1;
                case 1:
                    return (DigiStateIn & 0x0002) == 0 ? 0 : 1;
                case 2:
                    return can_id_var;
                case 3:
                    return interval_ms_var;
                case 4:
                    return int32_value_var;
                case 5:
                    return float_value_var;

                default:
                    return 0;
            }
        }
        /// <summary>
        /// Writes an input by selector from a bool. Selectors 0 and 1 change only the local
        /// DigiStateIn word. Selectors 2 to 5 go through the property setters, storing 1 or 0 and
        /// reaching the device at once. Unknown selectors are ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val) DigiStateIn |= 0x0001; else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val) DigiStateIn |= 0x0002; else DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    can_id_var = val ? 1 : 0;
                    break;
                case 3:
                    interval_ms_var = val ? 1 : 0;
                    break;
                case 4:
                    int32_value_var = val ? 1 : 0;
                    break;
                case 5:
                    float_value_var = val ? 1 : 0;
                    break;


                default:
                    return;
            }
        }

        /// <summary>
        /// Any non-zero int sets a digital bit; for example, 5 with selector 0 sets bit 0. Selector
        /// 5 stores the int converted to float.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0) DigiStateIn |= 0x0001; else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val != 0) DigiStateIn |= 0x0002; else DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    can_id_var = val;
                    break;
                case 3:
                    interval_ms_var = val;
                    break;
                case 4:
                    int32_value_var = val;
                    break;
                case 5:
                    float_value_var = val;
                    break;


                default:
                    return;
            }
        }

        /// <summary>
        /// Float writes to the int inputs truncate, so 12.9 with selector 2 stores 12. Only
        /// selector 5 keeps the fraction.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0) DigiStateIn |= 0x0001; else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val != 0) DigiStateIn |= 0x0002; else DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    can_id_var = (int)val;
                    break;
                case 3:
                    interval_ms_var = (int)val;
                    break;
                case 4:
                    int32_value_var = (int)val;
                    break;
                case 5:
                    float_value_var = val;
                    break;


                default:
                    return;
            }
        }

        /// <summary>
        /// Pushes one input's current value to the device at Id * 200 plus that input's offset.
        /// Selectors 0 and 1 both send the whole DigiStateIn word, so writing one digital bit also
        /// sends the other bit's current state.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to one second for DataUpdateLock. If another thread still holds it, the
            // value is not sent and no error is reported.
            if (!Monitor.TryEnter(DataUpdateLock, 1000))
            {
                return;
            }

            try
            {
                // barr stays null for unknown selectors, so nothing is sent, yet the lock is still
                // released in finally.
                byte[] barr = null;
                int addr = 0;
                switch (valsel)
                {
                    case 0:
                        barr = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 1:
                        barr = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 2:
                        barr = BitConverter.GetBytes(can_id_var);
                        addr = can_id_var_memaddr;
                        break;
                    case 3:
                        barr = BitConverter.GetBytes(interval_ms_var);
                        addr = interval_ms_var_memaddr;
                        break;
                    case 4:
                        barr = BitConverter.GetBytes(int32_value_var);
                        addr = int32_value_var_memaddr;
                        break;
                    case 5:
                        barr = BitConverter.GetBytes(float_value_var);
                        addr = float_value_var_memaddr;
                        break;


                }
                if (barr != null)
                {
                    // For example, block Id 3 with selector 3 sends four bytes to 600 + 72 = 672,
                    // the same address the interval_ms_var setter uses.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + addr), (uint)barr.Length, barr);
                }
            }
            finally
            {
                // Exit is reached only after a successful TryEnter, because the failure path
                // returns before the try block.
                Monitor.Exit(DataUpdateLock);
            }
        }
        // Ausgang: Verbindungen bereitstellen für verbundenden blöcken
        public override bool GetConValue(int valsel, ref bool val)
        {
            // Output values by selector: 200 reports the block's Status, 0 the Send Error bit, 16
            // its inverse and 36 the counter. Unknown selectors return false and leave val as it
            // was.
            switch (valsel)
            {

                case 200:
                    val = Status != 0;
                    break;

                case 0:
                    val = ((DigiStateOut & 0x0001) != 0);
                    break;
                case 16:
                    // Inverted output: true exactly when the Send Error bit is clear.
                    val = ((DigiStateOut & 0x0001) == 0);
                    break;
                case 36:
                    val = counter_var != 0;
                    break;

                default:
                    return false;
            }
            return true;
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {

                case 200:
                    val = Status;
                    break;

                case 0:
                    val = ((DigiStateOut & 0x0001) != 0) ? 1 : 0;
                    break;
                case 16:
                    val = ((DigiStateOut & 0x0001) == 0) ? 1 : 0;
                    break;
                case 36:
                    val = counter_var;
                    break;

                default:
                    return false;
            }
            return true;
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {

                case 200:
                    val = Status;
                    break;

                case 0:
                    val = ((DigiStateOut & 0x0001) != 0) ? 1 : 0;
                    break;
                case 16:
                    // Written as != 0 ? 0 : 1, which gives the same result as == 0 ? 1 : 0 in the
                    // int overload.
                    val = ((DigiStateOut & 0x0001) != 0) ? 0 : 1;
                    break;
                case 36:
                    val = (float)counter_var;
                    break;

                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Type table for the output selectors, consistent with GetConValue; any other selector
        /// gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 200:
                    return BlockConnectionDataTyp.int_type;

                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 36:
                    return BlockConnectionDataTyp.int_type;

                default:
                    return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// Input types match the DataType of the six connections: two digital, three int and one
        /// float.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {

                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                    return BlockConnectionDataTyp.dig_type;
                case 2:
                    return BlockConnectionDataTyp.int_type;
                case 3:
                    return BlockConnectionDataTyp.int_type;
                case 4:
                    return BlockConnectionDataTyp.int_type;
                case 5:
                    return BlockConnectionDataTyp.float_type;

                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        public override string GetBlockValueText()
        {
            // MetaInfo.Unit is empty after SetDefaults, so a counter of 42 displays as 42 with
            // nothing appended.
            return counter_var.ToString() + MetaInfo.Unit;
        }

        public override string GetBlockParamText()
        {

            // Only the CAN ID appears in the parameter text: the label, a newline, then the value,
            // for example CAN ID above 291.
            string str = ""
            + "CAN ID" + "\n" + can_id_var.ToString()
            ;
            return str;
        }

        protected override string GetInitStatusDescription(byte code)
        {
            // The block-specific status codes 0x01 and 0x10 map to their own texts. Every other
            // code falls back to the base class descriptions.
            switch (code)
            {
                case 0x01:
                    return valleLia.Resources.API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND__Status_CAN_BUS_INIT_FAILED;
                case 0x10:
                    return valleLia.Resources.API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND__Status_FUNCTION_UNAVAILABLE;
                default:
                    return base.GetInitStatusDescription(code);
            }
        }
    }
}
