/*
 * Models a digital-input speed-counter function block on a device, covering its connection
 * descriptors, its live values and their byte layout in the device's block memory. Data comes in
 * through InitBlockDetails (the full record) or BlockDataDetailsUpdate (a value refresh that
 * notifies only changed fields), and goes out through GetBlockDetails. Property setters and
 * WriteInValaue write single fields straight to device memory at Id * 200 plus a field offset. The
 * GetInConValue/SetInConValue overloads map input selectors 0 to 2 onto the enable and reset bits
 * of DigiStateIn and onto scale, while GetConValue serves output selectors 35 to 38 and 200. Every
 * constructor runs SetDefaults, which rebuilds the connection lists, before any record is parsed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Linq;
using System.Text;

namespace valleLia.Blocks
{
    /// <summary>
    /// Block-Klasse : {umsrBlock_DIN_Speed_Counter}.
    /// Die Klasse beschreibt einen D-IO-Block.
    /// </summary>
    public class umsrBlock_DIN_Speed_Counter : umsrBlock
    {
 
        /// <summary>
        /// Digital enable input, read from bit 0 of DigiStateIn. Its wiring bytes (BlockId, ValSel)
        /// sit at offset 108 and 109, right after the seven 4-byte values that run from 80 to 107,
        /// which is the order InitBlockDetails and GetBlockDetails use.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = Resources.API_Strings.BF_din__SPEED_COUNTER__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 108,
            var_mem_offset_addr = 60,
            ConID = 0,
        };


        /// <summary>
        /// Paired with IsEnableInSet below, which reports bit 0 of DigiStateIn.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;

        /// <summary>
        /// Digital reset input on bit 1 of DigiStateIn, flagged as rising-edge. Its wiring bytes
        /// sit at offsets 110 and 111.
        /// </summary>
        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = Resources.API_Strings.BF_din__SPEED_COUNTER__din__RESET_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Reset_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "reset",
            conection_mem_offset_addr = 110,
            var_mem_offset_addr = 60,
            ConID = 1,
        };

        /// <summary>
        /// Float scale input backed by scale_var at offset 96, with its wiring bytes at 112 and
        /// 113. InIndex 2 is the selector handled by the input accessors, while ConID 39 continues
        /// the numbering of the outputs 35 to 38.
        /// </summary>
        public umsrBlockConnection Scale_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "1",
            ShowDiagramLine = false,
            Desc = Resources.API_Strings.BF_din__SPEED_COUNTER__nin__SCALE__Desc,
            BindingVar = "scale_var",
            BindingConnectionVar = "Scale_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "scale",
            conection_mem_offset_addr = 112,
            var_mem_offset_addr = 96,
            ConID = 39,
        };

        /// <summary>
        /// Integer counter output stored at offset 80. Its InIndex and ConID of 35 equal the
        /// selector used in GetConValue and GetOutConnectionDataTyp, and no connection offset is
        /// set because outputs carry no wiring bytes.
        /// </summary>
        public umsrBlockConnection Counter_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",

            BindingConnectionVar = "Counter_OutConnection",
            Desc = Resources.API_Strings.BF_din__SPEED_COUNTER__nout__COUNTER__Desc,
            BindingVar = "counter_var",
            InIndex = 35,
            IsIn = true,
            Label = "counter",
            var_mem_offset_addr = 80,
            ConID = 35,
        };

        /// <summary>
        /// Float speed output at offset 84, served under selector 36.
        /// </summary>
        public umsrBlockConnection Speed_Per_S_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Speed_Per_S_OutConnection",
            Desc = Resources.API_Strings.BF_din__SPEED_COUNTER__nout__SPEED_PER_S__Desc,
            ShowDiagramLine = false,
            BindingVar = "speed_per_s_var",
            InIndex = 36,
            IsIn = true,
            Label = "speed per s",
            var_mem_offset_addr = 84,
            ConID = 36,
        };

        /// <summary>
        /// Float speed output at offset 88, served under selector 37.
        /// </summary>
        public umsrBlockConnection Speed_Per_Min_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Speed_Per_Min_OutConnection",
            Desc = Resources.API_Strings.BF_din__SPEED_COUNTER__nout__SPEED_PER_MIN__Desc,
            ShowDiagramLine = false,
            BindingVar = "speed_per_min_var",
            InIndex = 37,
            IsIn = true,
            Label = "speed per min",
            var_mem_offset_addr = 88,
            ConID = 37,
        };

        /// <summary>
        /// Float speed output at offset 92, served under selector 38.
        /// </summary>
        public umsrBlockConnection Speed_Per_H_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",

            BindingConnectionVar = "Speed_Per_H_OutConnection",
            Desc = Resources.API_Strings.BF_din__SPEED_COUNTER__nout__SPEED_PER_H__Desc,
            ShowDiagramLine = false,
            BindingVar = "speed_per_h_var",
            InIndex = 38,
            IsIn = true,
            Label = "speed per h",
            var_mem_offset_addr = 92,
            ConID = 38,
        };

        /// <summary>
        /// Internal, non-editable uint32 value stored at offset 100 (last_time_var_memaddr). It is
        /// listed in InternVariableList, not among the connections.
        /// </summary>
        public umsrInternVarDesc Last_Time_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.uint32_type,
            DefaultValue = "0",
            BindingConnectionVar = "Last_Time_InternVarDesc",
            Desc = "",
            BindingVar = "last_time_var",
            CanEdit = false,
            Label = "last time",
        };

        /// <summary>
        /// Internal, non-editable uint32 value stored at offset 104, the last 4-byte field before
        /// the wiring bytes.
        /// </summary>
        public umsrInternVarDesc Prev_Last_Time_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.uint32_type,
            DefaultValue = "0",
            BindingConnectionVar = "Prev_Last_Time_InternVarDesc",
            Desc = "",
            BindingVar = "prev_last_time_var",
            CanEdit = false,
            Label = "prev last time",
        };


        /// <summary>
        /// Backing fields mirror device memory. InitBlockDetails and BlockDataDetailsUpdate assign
        /// them directly, so values read from the device are never written back, unlike values set
        /// through the public properties.
        /// </summary>
        private int _counter_var;
        private float _speed_per_s_var;
        private float _speed_per_min_var;
        private float _speed_per_h_var;
        private uint _last_time_var;
        private uint _prev_last_time_var;


        /// <summary>
        /// Field offsets within this block's area, which starts at Id * 200; they follow the read
        /// order in InitBlockDetails. The property setters use the same numbers as literals, so
        /// moving a field means changing both places.
        /// </summary>
        public int counter_var_memaddr = 80;
        public int speed_per_s_var_memaddr = 84;
        public int speed_per_min_var_memaddr = 88;
        public int speed_per_h_var_memaddr = 92;
        /// <summary>
        /// Starts at 1 so that the scale_var = 1 in SetDefaults finds no change and sends nothing
        /// to the device.
        /// </summary>
        private float _scale_var = 1f;
        public int scale_var_memaddr = 96;
        public int last_time_var_memaddr = 100;
        public int prev_last_time_var_memaddr = 104;


        /// <summary>
        /// Builds the block from defaults alone; no record is parsed and no ExtCode is stored.
        /// </summary>
        public umsrBlock_DIN_Speed_Counter(valleLia.umsrSystem.umsrDevice dev) : base(dev)
        {
            // wenn der Block neu angelegt wird.
            SetDefaults();
        }

            /// <param name="ExtCode">Block-Funktion-Byte aus dem UMSR-Server</param>
        public umsrBlock_DIN_Speed_Counter(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            // Id is set before SetDefaults because any property setter that finds a changed value
            // writes to Id * 200 plus its offset.
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Defaults come first so that BlockInit(id, ba) can overwrite them with the device record;
        /// InitByExtCode then runs once more after the record is in place.
        /// </summary>
        public umsrBlock_DIN_Speed_Counter(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev) {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();

        }

        /// <summary>
        /// Resets identity, meta info, parameter bits, input state and all live values, then
        /// rebuilds the connection lists. On an existing block with a device attached, each value
        /// that differs from its default is also written to the device through its setter.
        /// </summary>
        public override void SetDefaults()
        {
            // Marks the block as needing a GPIO pin; the pin number and pull setting from
            // GPIO_Config appear in ToolTipHardwareDesc.
            UseGPIOPin = true;
            GPIOPinDesc = "GPIO-Nr für  den Impulse-Eingang";

          
            // DataLength is the live data from record offset 60 up to the connection bytes at 108:
            // 8 state bytes, 12 GPIO bytes and the values (80..107).
            DataLength = 48;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIN;
            BlockName = Resources.API_Strings.BFGroup__din__Name;
            BlockLabel = "dI";
            BlockDesc = Resources.API_Strings.BFGroup__din__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_SPEED_COUNTER;
            Name = Resources.API_Strings.BF_din__SPEED_COUNTER__Name;
            Desc = Resources.API_Strings.BF_din__SPEED_COUNTER__Desc;
            Label = "speed";

            SymbolFile = @"block_image2/speedcounter.png";
            SymbolFileOrg = @"block_image2/speedcounter.png";

            ValueVataTyp = 0xf0;
            IsRealIO = true;


            // Info Block
            MetaInfo.Format = 3;    // Zeichen Anzahl nach dem Dezimalpunkt
            MetaInfo.Name = Resources.API_Strings.BF_din__SPEED_COUNTER__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;

            // Clearing Param also clears its low three bits, which the parameter class reads as
            // the seconds time base. The null-conditional call refreshes any attached parameter
            // editor and does nothing when none exists yet.
            this.Param = 0;
            this.ParamBitField?.AllPropertychanged();

            // Clears both the enable bit (bit 0) and the reset bit (bit 1).
            DigiStateIn = 0;

            //  variable
            this.DigiStateIn = 0;
            // These go through the setters, so each sends a write only when the value changes and
            // Device.commands is available.
            counter_var = 0;
            speed_per_s_var = 0;
            speed_per_min_var = 0;
            speed_per_h_var = 0;
            scale_var = 1;
            last_time_var = 0;
            prev_last_time_var = 0;

            // The connection lists are rebuilt before InitByExtCode runs, and this also resets
            // every input's wiring.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads 34 bytes starting at pos: seven 4-byte values in the order 80 to 104, then
        /// BlockId/ValSel pairs for enable, reset and scale, and pos is advanced past all of them.
        /// The caller must place pos at the value area and supply at least pos + 34 bytes. Fields
        /// are set without change notices or device writes, and BitConverter decodes in the host's
        /// byte order.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _counter_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _speed_per_s_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _speed_per_min_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _speed_per_h_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _scale_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _last_time_var = BitConverter.ToUInt32(ba, pos); pos += 4;
            _prev_last_time_var = BitConverter.ToUInt32(ba, pos); pos += 4;
            // The wiring bytes follow the values directly and match conection_mem_offset_addr 108,
            // 110 and 112.
            Enable_Connection.BlockId = ba[pos]; pos++;
            Enable_Connection.ValSel = ba[pos]; pos++;
            Reset_Connection.BlockId = ba[pos]; pos++;
            Reset_Connection.ValSel = ba[pos]; pos++;
            Scale_Connection.BlockId = ba[pos]; pos++;
            Scale_Connection.ValSel = ba[pos]; pos++;
        }

        /// <summary>
        /// Refreshes only the seven values (28 bytes, pos advanced by 28) and not the wiring bytes.
        /// Each field is compared with its stored copy and a PropertyChanged is raised only on a
        /// difference, so an unchanged record produces no notices. The backing fields are assigned
        /// directly, so nothing is sent back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int tmp_counter_var;
            float tmp_speed_per_s_var;
            float tmp_speed_per_min_var;
            float tmp_speed_per_h_var;
            float fval;
            uint lval;

            tmp_counter_var = BitConverter.ToInt32(ba, pos); pos += 4;
            if (this._counter_var != tmp_counter_var)
            {
                this._counter_var = tmp_counter_var;
                this.OnPropertyChanged(new PropertyChangedEventArgs("counter_var"));
            }

            tmp_speed_per_s_var = BitConverter.ToSingle(ba, pos); pos += 4;
            if (this._speed_per_s_var != tmp_speed_per_s_var)
            {
                this._speed_per_s_var = tmp_speed_per_s_var;
                this.OnPropertyChanged(new PropertyChangedEventArgs("speed_per_s_var"));
            }

            tmp_speed_per_min_var = BitConverter.ToSingle(ba, pos); pos += 4;
            if (this._speed_per_min_var != tmp_speed_per_min_var)
            {
                this._speed_per_min_var = tmp_speed_per_min_var;
                this.OnPropertyChanged(new PropertyChangedEventArgs("speed_per_min_var"));
            }

            tmp_speed_per_h_var = BitConverter.ToSingle(ba, pos); pos += 4;
            if (this._speed_per_h_var != tmp_speed_per_h_var)
            {
                this._speed_per_h_var = tmp_speed_per_h_var;
                this.OnPropertyChanged(new PropertyChangedEventArgs("speed_per_h_var"));
            }

            fval = BitConverter.ToSingle(ba, pos); pos += 4;
            if (this._scale_var != fval)
            {
                this._scale_var = fval;
                this.OnPropertyChanged(new PropertyChangedEventArgs("scale_var"));
            }

            lval = BitConverter.ToUInt32(ba, pos); pos += 4;
            if (this._last_time_var != lval)
            {
                this._last_time_var = lval;
                this.OnPropertyChanged(new PropertyChangedEventArgs("last_time_var"));
            }

            lval = BitConverter.ToUInt32(ba, pos); pos += 4;
            if (this._prev_last_time_var != lval)
            {
                this._prev_last_time_var = lval;
                this.OnPropertyChanged(new PropertyChangedEventArgs("prev_last_time_var"));
            }


        }

        /// <summary>
        /// Mirror of InitBlockDetails with the same 34-byte layout and order, read through the
        /// public getters. The caller's array must have room up to pos + 34, or BlockCopy throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] BA;

            BA = BitConverter.GetBytes(counter_var); System.Buffer.BlockCopy(BA, 0, ba, pos, BA.Length); pos += 4;
            BA = BitConverter.GetBytes(speed_per_s_var); System.Buffer.BlockCopy(BA, 0, ba, pos, BA.Length); pos += 4;
            BA = BitConverter.GetBytes(speed_per_min_var); System.Buffer.BlockCopy(BA, 0, ba, pos, BA.Length); pos += 4;
            BA = BitConverter.GetBytes(speed_per_h_var); System.Buffer.BlockCopy(BA, 0, ba, pos, BA.Length); pos += 4;
            BA = BitConverter.GetBytes(scale_var); System.Buffer.BlockCopy(BA, 0, ba, pos, BA.Length); pos += 4;
            BA = BitConverter.GetBytes(last_time_var); System.Buffer.BlockCopy(BA, 0, ba, pos, BA.Length); pos += 4;
            BA = BitConverter.GetBytes(prev_last_time_var); System.Buffer.BlockCopy(BA, 0, ba, pos, BA.Length); pos += 4;
            ba[pos] = Enable_Connection.BlockId; pos++;
            ba[pos] = Enable_Connection.ValSel; pos++;
            ba[pos] = Reset_Connection.BlockId; pos++;
            ba[pos] = Reset_Connection.ValSel; pos++;
            ba[pos] = Scale_Connection.BlockId; pos++;
            ba[pos] = Scale_Connection.ValSel; pos++;
        }

        /// <summary>
        /// Reflects bit 0 of DigiStateIn. The setter changes only the local state and raises a
        /// notice; sending it to the device is done by WriteInValaue(0). Example: DigiStateIn
        /// 0x0003 set to false gives 0x0003 &amp; 0xFFFE = 0x0002.
        /// </summary>
        public bool digin_Enable
        {
            get
            {
                return (DigiStateIn & 1) != 0;
            }
            set
            {
                bool bOldvalue = (DigiStateIn & 1) != 0;
                if (value != bOldvalue)
                {
                    if (value)
                        DigiStateIn = (UInt16)(DigiStateIn | 1);
                    else
                        DigiStateIn = (UInt16)(DigiStateIn & 0xFFFE);

                    OnPropertyChanged("digin_Enable");
                }
            }
        }

        /// <summary>
        /// Reads DigiStateIn_Bit0, the binding variable of Enable_Connection. Assignments are
        /// ignored.
        /// </summary>
        public override bool IsEnableInSet
        {
            get
            {
                return DigiStateIn_Bit0 != 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// Same pattern as digin_Enable on bit 1: 0x0003 set to false gives 0x0003 &amp; 0xFFFD =
        /// 0x0001.
        /// </summary>
        public bool digin_Reset
        {
            get
            {
                return (DigiStateIn & 2) != 0;
            }
            set
            {
                bool bOldvalue = (DigiStateIn & 2) != 0;
                if (value != bOldvalue)
                {
                    if (value)
                        DigiStateIn = (UInt16)(DigiStateIn | 2);
                    else
                        DigiStateIn = (UInt16)(DigiStateIn & 0xFFFD);

                    OnPropertyChanged("digin_Reset");
                }
            }
        }


        /// <summary>
        /// Returns early when the value is unchanged. Otherwise it writes the 4 bytes to the device
        /// at Id * 200 + 80 (for example Id 3 gives 680) before updating the local copy and
        /// notifying. Without a device or command channel, only the local value changes.
        /// </summary>
        public int counter_var 
        { 
            get => _counter_var;
            set
            {
                if (_counter_var == value)
                {
                    return;
                }
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 80, 4, BitConverter.GetBytes(value));
                }
                _counter_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("counter_var"));
            }
        }
        /// <summary>
        /// Same pattern as counter_var at offset 84.
        /// </summary>
        public float speed_per_s_var 
        { 
            get => _speed_per_s_var;
            set
            {
                if (_speed_per_s_var == value)
                {
                    return;
                }
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 84, 4, BitConverter.GetBytes(value));
                }
                _speed_per_s_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("speed_per_s_var"));
            }
        }
        /// <summary>
        /// Same pattern at offset 88.
        /// </summary>
        public float speed_per_min_var 
        { 
            get => _speed_per_min_var;
            set
            {
                if (_speed_per_min_var == value)
                {
                    return;
                }
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 88, 4, BitConverter.GetBytes(value));
                }
                _speed_per_min_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("speed_per_min_var"));
            }
        }
        /// <summary>
        /// Same pattern at offset 92.
        /// </summary>
        public float speed_per_h_var 
        { 
            get => _speed_per_h_var;
            set
            {
                if (_speed_per_h_var == value)
                {
                    return;
                }
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 92, 4, BitConverter.GetBytes(value));
                }
                _speed_per_h_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("speed_per_h_var"));
            }
        }
        /// <summary>
        /// Same pattern at offset 96. This is the path used by SetInConValue for selector 2, so
        /// setting scale from a connection reaches the device immediately.
        /// </summary>
        public float scale_var 
        { 
            get => _scale_var;
            set
            {
                if (_scale_var == value)
                {
                    return;
                }
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 96, 4, BitConverter.GetBytes(value));
                }
                _scale_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("scale_var"));
            }
        }
        /// <summary>
        /// Same pattern at offset 100, written as 4 unsigned bytes.
        /// </summary>
        public uint last_time_var 
        { 
            get => _last_time_var;
            set
            {
                if (_last_time_var == value)
                {
                    return;
                }
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 100, 4, BitConverter.GetBytes(value));
                }
                _last_time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("last_time_var"));
            }
        }
        /// <summary>
        /// Same pattern at offset 104.
        /// </summary>
        public uint prev_last_time_var 
        { 
            get => _prev_last_time_var;
            set
            {
                if (_prev_last_time_var == value)
                {
                    return;
                }
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 104, 4, BitConverter.GetBytes(value));
                }
                _prev_last_time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("prev_last_time_var"));
            }
        }

        /// <summary>
        /// Die Bezeichnungen der Eingänge und Ausgänge
        /// </summary>
        public void InitConnektionLists()
        {
            // Fresh lists are built on every call, and each input's wiring is reset to BlockId 255
            // and ValSel 0, replacing any wiring loaded earlier.
            List<umsrBlockConnection> inCons = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outCons = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> IntVarDesc = new List<umsrInternVarDesc>();

            
            // Eingänge
            Enable_Connection.BlockId = 255;
            Enable_Connection.ValSel = 0;
            inCons.Add(this.Enable_Connection);
            Reset_Connection.BlockId = 255;
            Reset_Connection.ValSel = 0;
            inCons.Add(this.Reset_Connection);
            Scale_Connection.BlockId = 255;
            Scale_Connection.ValSel = 0;
            inCons.Add(this.Scale_Connection);


            // Ausgänge
            outCons.Add(Counter_OutConnection);
            outCons.Add(Speed_Per_S_OutConnection);
            outCons.Add(Speed_Per_Min_OutConnection);
            outCons.Add(Speed_Per_H_OutConnection);

            // interne nicht editierbare Variable
            IntVarDesc.Add(Last_Time_InternVarDesc);
            IntVarDesc.Add(Prev_Last_Time_InternVarDesc);

            // With these descriptors the counts are 4 numeric outputs, 1 numeric input (scale), 2
            // digital inputs and 0 digital outputs.
            NumericOutConnectionCount = outCons.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inCons.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = outCons.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inCons.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Only the in and out connections get their parentblock link; the internal variable
            // descriptors are left as they are.
            foreach (var c in inCons)
                c.parentblock = this;

            foreach (var c in outCons)
                c.parentblock = this;

            // The arrays replace the previous lists, so callers holding the old arrays keep stale
            // references.
            InConnectionList = inCons.ToArray();
            OutConnectionList = outCons.ToArray();
            InternVariableList = IntVarDesc.ToArray();
        }


        /// <summary>
        /// Selectors 0 and 1 give the enable and reset bits, and 2 gives true for any nonzero
        /// scale. Any other selector returns false and leaves val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: // enable-Eingang
                    val = ((this.DigiStateIn & 1) != 0);
                    return true;
                case 1: // Reset-Eingang
                    val = ((this.DigiStateIn & 2) != 0);
                    return true;
                case 2: // scale setzen Eingang
                    val = (this.scale_var != 0) ? true : false;
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Scale is cast to int, which truncates toward zero: 2.7 gives 2 and -2.7 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: // enable-Eingang
                    val = (this.DigiStateIn & 1) != 0 ? 1 : 0;
                    return true;
                case 1: // Reset-Eingang
                    val = (this.DigiStateIn & 2) != 0 ? 1 : 0;
                    return true;
                case 2:     // scale setzen
                    val = (int)this.scale_var;
                    return true;

                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// Bits become 1f or 0f, and scale is returned as stored.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: // enable-Eingang
                    val = (this.DigiStateIn & 1) != 0 ? 1f : 0f;
                    return true;
                case 1: // Reset-Eingang
                    val = (this.DigiStateIn & 2) != 0 ? 1f : 0f;
                    return true;
                case 2: // scale setzen
                    val = (float)this.scale_var;
                    return true;
                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// An unknown selector returns 0, which cannot be told apart from a cleared input or a zero
        /// scale.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: // enable-Eingang
                    return ((this.DigiStateIn & 1) != 0) ? 1 : 0;
                case 1: // reset-Eingang
                    return ((this.DigiStateIn & 2) != 0) ? 1 : 0;
                case 2: // scale setzen
                    return (double)this.scale_var;
                default:
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Bits change only in the local DigiStateIn, while scale goes through its setter and is
        /// written to the device when it changes: true gives 1 and false gives 0.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: // enable-Eingang
                    if (val == true)
                        this.DigiStateIn |= 1;
                    else
                        this.DigiStateIn &= 0xFFFE;
                    break;

                case 1: // reset-Eingang
                    if (val == true)
                        this.DigiStateIn |= 2;
                    else
                        this.DigiStateIn &= 0xFFFD;
                    break;
                case 2: // scale setzen
                    this.scale_var = (val == true) ? 1 : 0;
                    break;
                default:
                    break;
            }
            return;
        }
        /// <summary>
        /// Any nonzero int sets the bit. Scale receives the integer as a float, so 3 gives 3.0.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: // enable-Eingang
                    if (val != 0)
                        this.DigiStateIn |= 1;
                    else
                        this.DigiStateIn &= 0xFFFE;
                    break;
                case 1: // reset-Eingang
                    if (val != 0)
                        this.DigiStateIn |= 2;
                    else
                        this.DigiStateIn &= 0xFFFD;
                    break;
                case 2: // scale setzen
                    this.scale_var = (int)val;
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Any nonzero float sets the bit, including 0.5 or -1. Scale takes the value as it is.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: // enable-Eingang
                    if (val != 0)
                        this.DigiStateIn |= 1;
                    else
                        this.DigiStateIn &= 0xFFFE;
                    break;
                case 1: // reset-Eingang
                    if (val != 0)
                        this.DigiStateIn |= 2;
                    else
                        this.DigiStateIn &= 0xFFFD;
                    break;
                case 2: // scale setzen
                    this.scale_var = (float)val;
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Waits at most 1000 ms for DataUpdateLock and silently skips the write if the lock is not
        /// obtained. Selectors 0 and 1 both send the whole DigiStateIn to DigiStateInAddrOffset, so
        /// both bits always travel together. Selector 2 sends the 4-byte scale to Id * 200 + 96 (Id
        /// 2 gives 496). Any other selector sends nothing, and the lock is released in finally on
        /// every path.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
            {
                return;
            }
            try
            {
                byte[] ba = null;
                int addr = 0;

                switch (valsel)
                {
                    case 0: // enable-Eingang
                        ba = BitConverter.GetBytes(this.DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 1: // reset-Eingang
                        ba = BitConverter.GetBytes(this.DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 2: // set scale
                        ba = BitConverter.GetBytes(this.scale_var);
                        addr = scale_var_memaddr;
                        break;

                    default:
                        break;
                }
                if (ba != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + addr), (uint)ba.Length, ba);
            }
            finally { System.Threading.Monitor.Exit(DataUpdateLock); }
        }

        /// <summary>
        /// Output selectors 35 to 38 give true for a nonzero value, and 200 reports the block
        /// status. Other selectors return false with val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 35: // counter
                    val = this.counter_var != 0;
                    return true;

                case 36: // speed_per_s
                    val = this.speed_per_s_var != 0; ;
                    return true;

                case 37: // speed_per_min
                    val = this.speed_per_min_var != 0; ;
                    return true;

                case 38: // speed_per_h
                    val = this.speed_per_h_var != 0; ;
                    return true;

                case 200: // Block Status
                    val = this.Status != 0;
                    return true;


                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// Float speeds are truncated toward zero, so 59.9 per min gives 59.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 35: // counter
                    val = this.counter_var;
                    return true;

                case 36: // speed_per_s
                    val = (int)this.speed_per_s_var;
                    return true;

                case 37: // speed_per_min
                    val = (int)this.speed_per_min_var;
                    return true;

                case 38: // speed_per_h
                    val = (int)this.speed_per_h_var;
                    return true;

                case 200: // Block Status
                    val = this.Status;
                    return true;

                default:
                    break;
            }

            return false;
        }
        /// <summary>
        /// The int counter is widened to float, which stays exact only up to 16777216.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 35: // counter
                    val = this.counter_var;
                    return true;

                case 36: // speed_per_s
                    val = (float)this.speed_per_s_var;
                    return true;

                case 37: // speed_per_min
                    val = (float)this.speed_per_min_var;
                    return true;

                case 38: // speed_per_h
                    val = (float)this.speed_per_h_var;
                    return true;

                case 200: // Block Status
                    val = (float)this.Status;
                    return true;

                default:
                    break;
            }

            return false;
        }
        /// <summary>
        /// Types match the output descriptors above; unknown selectors get
        /// BlockConnectionDataTyp.No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 35: // counter
                    return BlockConnectionDataTyp.int_type;
                case 36: // speed_per_s
                    return BlockConnectionDataTyp.float_type;
                case 37: // speed_per_min
                    return BlockConnectionDataTyp.float_type;
                case 38: // speed_per_h
                    return BlockConnectionDataTyp.float_type;
                case 200: // Block Status
                    return BlockConnectionDataTyp.int_type;
                default:
                    break;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Matches the input descriptors: two digital inputs and one float input.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: // enable-Eingang
                    return BlockConnectionDataTyp.dig_type;
                case 1: // Reset-Eingang
                    return BlockConnectionDataTyp.dig_type;
                case 2: // scale-Eingang
                    return BlockConnectionDataTyp.float_type;
                default:
                    break;
            }
            return BlockConnectionDataTyp.No;
        }


        /// <summary>
        /// Two block-specific status codes get their own resource text, looked up in the current
        /// resource culture. Every other code falls back to the base text.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 16:
                    return Resources.API_Strings.ResourceManager.GetString("BF_din__SPEED_COUNTER__Status_FUNCTION_UNAVAILABLE", Resources.API_Strings.Culture);
                case 240:
                    return Resources.API_Strings.ResourceManager.GetString("BF_din__SPEED_COUNTER__Status_INPUT_GPIO_INIT_FAILED", Resources.API_Strings.Culture);
                default:
                    break;
            }
            return base.GetInitStatusDescription(code);
        }

        /// <summary>
        /// Produces two lines: the counter, then speed per second rounded to MetaInfo.Format
        /// decimals, each followed by the unit. With Format 3 and an empty unit, 42 and 1.23456
        /// give "42\n1.235". ToString uses the current culture, so the decimal separator can be a
        /// comma.
        /// </summary>
        public override string GetBlockValueText()
        {
            return counter_var.ToString() + MetaInfo.Unit + "\n" + Math.Round((double)speed_per_s_var, MetaInfo.Format).ToString() + MetaInfo.Unit;
        }

        /// <summary>
        /// Eintrag mit den Hardware-Pins
        /// </summary>
        public override string ToolTipHardwareDesc
        {
            get
            {
                // Shows the configured pin number and its pull setting from GPIO_Config.
                return string.Format("Am Pin {0}  ( {1} )", GPIO_Config.Pinnr, GPIO_Config.Pull.ToString());
            }
        }


    }
}
