/*
 * Describes one device-side function block that has two digital inputs (start, repeat), two
 * numeric inputs (x, sel) and two outputs (sel, pwm), plus four read-only internal values. It
 * performs no computation locally. It keeps a mirror of the block's seven 4-byte values, describes
 * its connections, and converts between that mirror and the device's byte layout. Construction
 * runs SetDefaults, which resets the values, rebuilds the connection lists with every input
 * unbound and calls InitByExtCode. InitBlockDetails and GetBlockDetails read and write the same
 * 36-byte layout, while BlockDataDetailsUpdate refreshes only the values. Property setters and
 * WriteInValaue send single values to the device at block Id times 200 plus the value's offset.
 * The connection accessors use input indices 0 to 3 and output ids 36, 37 and 200.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valleLia.Resources;
using valleLia.umsrSystem;
using System.ComponentModel;


namespace valleLia.Blocks
{

    /// <summary>
    /// Values live in private backing fields so that device data can refresh them without the
    /// property setters sending the same values back to the device.
    /// </summary>
    public class umsrBlock_Analog_Ios_Song : umsrBlock
    {


        /// <summary>
        /// Local mirror of the block's values at device offsets 80 to 104. Assign them directly
        /// only when the device already holds the value; otherwise use the properties, which write
        /// through.
        /// </summary>
        private float _x_var;
        private float _pwm_var;
        private Int32 _pre_freq_var;
        private Int32 _pre_duty_var;
        private Int32 _cur_pos_var;
        /// <summary>
        /// The only unsigned value; its 4 bytes are read and written as UInt32 in every serializer.
        /// </summary>
        private UInt32 _next_t_var;




        /// <summary>
        /// Maps init status code 16 to this block's own message; every other code falls back to the
        /// base description.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {

                case 16:
                    return (API_Strings.BF_analog_ios__SONG__Status_FUNCTION_UNAVAILABLE);

                default:
                    return base.GetInitStatusDescription(code);

            }
        }//GetInitStatusDescription




        //Init default linkList
        public umsrBlockConnection Start_Connection { set; get; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_analog_ios__SONG__din__START_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Start_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "start",
            conection_mem_offset_addr = 108,
            var_mem_offset_addr = 60,
            ConID = 0
        };


        /// <summary>
        /// Bound to bit 1 of the same DigiStateIn word (offset 60) that Start uses for bit 0;
        /// unlike Start, it is not flagged RisingEdgeIn.
        /// </summary>
        public umsrBlockConnection Repeat_Connection { set; get; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_analog_ios__SONG__din__REPEAT_Desc,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Repeat_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "repeat",
            conection_mem_offset_addr = 110,
            var_mem_offset_addr = 60,
            ConID = 1
        };


        /// <summary>
        /// ConID 35 and var offset 80 match x_var_memaddr. The conection_mem_offset_addr values
        /// 108, 110, 112 and 114 step by 2 because each input stores a BlockId byte and a ValSel
        /// byte. They start right after next_t at 104, which is the same order InitBlockDetails
        /// reads them in.
        /// </summary>
        public umsrBlockConnection X_Connection { set; get; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_analog_ios__SONG__nin__X__Desc,
            BindingVar = "x_var",
            BindingConnectionVar = "X_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "x",
            conection_mem_offset_addr = 112,
            var_mem_offset_addr = 80,
            ConID = 35
        };



        /// <summary>
        /// Default 100 matches the initial _sel_var and the value SetDefaults assigns, so a fresh
        /// block and its descriptor agree.
        /// </summary>
        public umsrBlockConnection Sel_Connection { set; get; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "100",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_analog_ios__SONG__nin__SEL__Desc,
            BindingVar = "sel_var",
            BindingConnectionVar = "Sel_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "sel",
            conection_mem_offset_addr = 114,
            var_mem_offset_addr = 84,
            ConID = 36
        };



        /// <summary>
        /// Shares sel_var and offset 84 with the Sel input, so one value is both input 3 and output
        /// 36. InIndex 36 equals the id GetConValue answers for it.
        /// </summary>
        public umsrBlockConnection Sel_OutConnection { set; get; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "100",
            BindingConnectionVar = "Sel_OutConnection",
            Desc = API_Strings.BF_analog_ios__SONG__nout__SEL__Desc,
            BindingVar = "sel_var",
            InIndex = 36,
            IsIn = true,
            Label = "sel",
            var_mem_offset_addr = 84,
            ConID = 36
        };


        /// <summary>
        /// Output 37 reads pwm_var through GetConValue; no SetInConValue case writes it.
        /// </summary>
        public umsrBlockConnection Pwm_OutConnection { set; get; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Pwm_OutConnection",
            Desc = API_Strings.BF_analog_ios__SONG__nout__PWM__Desc,
            ShowDiagramLine = false,
            BindingVar = "pwm_var",
            InIndex = 37,
            IsIn = true,
            Label = "pwm",
            var_mem_offset_addr = 88,
            ConID = 37
        };



        //Init default variables
        public umsrInternVarDesc Pre_Freq_InternVarDesc { set; get; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Pre_Freq_InternVarDesc",
            Desc = "",
            BindingVar = "pre_freq_var",
            CanEdit = false,
            Label = "pre_freq"
        };

        /// <summary>
        /// The internal variable descriptors are display-only (CanEdit false) and carry no
        /// connection id or offsets. Their device offsets are the matching *_memaddr fields 92 to
        /// 104.
        /// </summary>
        public umsrInternVarDesc Pre_Duty_InternVarDesc { set; get; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Pre_Duty_InternVarDesc",
            Desc = "",
            BindingVar = "pre_duty_var",
            CanEdit = false,
            Label = "pre_duty"
        };

        public umsrInternVarDesc Cur_Pos_InternVarDesc { set; get; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Cur_Pos_InternVarDesc",
            Desc = "",
            BindingVar = "cur_pos_var",
            CanEdit = false,
            Label = "cur_pos"
        };

        /// <summary>
        /// Typed uint32_type to match the UInt32 next_t_var property, unlike the three int_type
        /// internal values.
        /// </summary>
        public umsrInternVarDesc Next_T_InternVarDesc { set; get; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.uint32_type,
            DefaultValue = "0",
            BindingConnectionVar = "Next_T_InternVarDesc",
            Desc = "",
            BindingVar = "next_t_var",
            CanEdit = false,
            Label = "next_t"
        };


        /// <summary>
        /// Byte offsets of each value inside the block's device memory, 4 apart in serialization
        /// order: x 80, sel 84, pwm 88, pre_freq 92, pre_duty 96, cur_pos 100, next_t 104. The
        /// setters and WriteInValaue add them to Id * 200.
        /// </summary>
        public int x_var_memaddr = 80;
        /// <summary>
        /// Starts at 100 rather than 0, so the sel_var assignment in SetDefaults finds an equal
        /// value, returns early and sends nothing.
        /// </summary>
        private int _sel_var = 100;
        public int sel_var_memaddr = 84;
        public int pwm_var_memaddr = 88;
        public int pre_freq_var_memaddr = 92;
        public int pre_duty_var_memaddr = 96;
        public int cur_pos_var_memaddr = 100;
        public int next_t_var_memaddr = 104;



        /// <summary>
        /// Defaults-only construction; this constructor does not assign Id.
        /// </summary>
        public umsrBlock_Analog_Ios_Song(umsrDevice dev) : base(dev) { SetDefaults(); }

        /// <summary>
        /// Id is set before SetDefaults so any device writes it causes use the right base address.
        /// ExtCode is stored only after SetDefaults, so InitByExtCode runs a second time to see the
        /// given code instead of the one present during SetDefaults.
        /// </summary>
        public umsrBlock_Analog_Ios_Song(umsrDevice dev, byte id, Int32 ExtCode = 0) : base(dev) { Id = id; SetDefaults(); MetaInfo.ExtCode = ExtCode; InitByExtCode(); }

        /// <summary>
        /// SetDefaults must run before BlockInit because it resets every input to unbound (BlockId
        /// 0xFF). In the reverse order, any bindings BlockInit set from ba would be discarded.
        /// </summary>
        public umsrBlock_Analog_Ios_Song(umsrDevice dev, byte id, byte[] ba) : base(dev) { Id = id; SetDefaults(); BlockInit(id, ba); InitByExtCode(); }


        /// <summary>
        /// Resets identity, display metadata and values, then relinks the connection descriptors.
        /// It runs from every constructor, and any later call also resets existing input bindings.
        /// </summary>
        override public void SetDefaults()
        {
            UseGPIOPin = true;
            GPIOPinDesc = "GPIO für den Ausgang, an dem ein Buzzer angeschlossen werden kann.";
            DataLength = 48;

            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOG_IOS;
            BlockName = API_Strings.BFGroup__analog_ios__Name;
            BlockLabel = "a";
            BlockDesc = API_Strings.BFGroup__analog_ios__Desc;


            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_SONG;
            Name = API_Strings.BF_analog_ios__SONG__Name;
            Desc = API_Strings.BF_analog_ios__SONG__Desc;
            Label = "song";

            SymbolFile = "block_image2/pwm_gen.png";
            SymbolFileOrg = "block_image2/pwm_gen.png";

            ValueVataTyp = 40u;
            IsRealIO = true;



            // Format is the number of decimals GetBlockValueText rounds pwm to.
            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_analog_ios__SONG__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            // An empty Unit makes GetBlockValueText show the bare number.
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF; //All Block Params Enabled
            Param = 0;
            // ParamBitField may be null at this point, hence the conditional call.
            ParamBitField?.AllPropertychanged();

            DigiStateIn = 0;
            DigiStateIn = 0;
            // These go through the setters. On a fresh object they equal the backing fields and
            // return early; on a block with a connected device, any value that differs is written
            // to the device.
            x_var = 0;
            sel_var = 100;
            pwm_var = 0;
            pre_freq_var = 0;
            pre_duty_var = 0;
            cur_pos_var = 0;
            next_t_var = 0;

            // Connection lists are rebuilt after the values so every descriptor is relinked to
            // this block, and InitByExtCode runs last on the finished defaults.
            InitConnektionLists();
            InitByExtCode();
        }//SetDefaults

        /// <summary>
        /// Decodes 36 bytes from pos and advances pos past them: seven 4-byte values in memaddr
        /// order, then BlockId and ValSel for Start, Repeat, X and Sel. Values go straight into the
        /// backing fields, so nothing is sent and no change event fires. Example: with pos 10, x
        /// comes from bytes 10-13, next_t from 34-37, the pairs from 38-45, and pos ends at 46.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {

            // BitConverter uses the host's byte order, so this layout relies on host and device
            // agreeing on it. An array shorter than pos + 36 throws partway through, after pos has
            // already moved.
            _x_var = BitConverter.ToSingle(ba, pos); pos = pos + 4;
            _sel_var = BitConverter.ToInt32(ba, pos); pos = pos + 4;
            _pwm_var = BitConverter.ToSingle(ba, pos); pos = pos + 4;
            _pre_freq_var = BitConverter.ToInt32(ba, pos); pos = pos + 4;
            _pre_duty_var = BitConverter.ToInt32(ba, pos); pos = pos + 4;
            _cur_pos_var = BitConverter.ToInt32(ba, pos); pos = pos + 4;
            _next_t_var = BitConverter.ToUInt32(ba, pos); pos = pos + 4;


            // Connection pairs follow the seven values, in Start, Repeat, X, Sel order, matching
            // GetBlockDetails.
            Start_Connection.BlockId = ba[pos]; pos++;
            Start_Connection.ValSel = ba[pos]; pos++;

            Repeat_Connection.BlockId = ba[pos]; pos++;
            Repeat_Connection.ValSel = ba[pos]; pos++;

            X_Connection.BlockId = ba[pos]; pos++;
            X_Connection.ValSel = ba[pos]; pos++;

            Sel_Connection.BlockId = ba[pos]; pos++;
            Sel_Connection.ValSel = ba[pos]; pos++;



        }

        /// <summary>
        /// Refreshes only the seven values (28 bytes from pos), never the connection pairs. It
        /// writes backing fields so the update is not echoed to the device, and raises
        /// PropertyChanged only for values that actually differ.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {

            float fval;
            Int32 ival;
            UInt32 uval;


            fval = BitConverter.ToSingle(ba, pos); pos = pos + 4;
            // Float comparison is exact, and a NaN never equals itself, so a NaN x or pwm is
            // reported as changed on every update.
            if (_x_var != fval)
            {
                _x_var = fval;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
            }
            ival = BitConverter.ToInt32(ba, pos); pos = pos + 4;
            if (_sel_var != ival)
            {
                _sel_var = ival;
                OnPropertyChanged(new PropertyChangedEventArgs("sel_var"));
            }
            fval = BitConverter.ToSingle(ba, pos); pos = pos + 4;
            if (_pwm_var != fval)
            {
                _pwm_var = fval;
                OnPropertyChanged(new PropertyChangedEventArgs("pwm_var"));
            }
            ival = BitConverter.ToInt32(ba, pos); pos = pos + 4;
            if (_pre_freq_var != ival)
            {
                _pre_freq_var = ival;
                OnPropertyChanged(new PropertyChangedEventArgs("pre_freq_var"));
            }
            ival = BitConverter.ToInt32(ba, pos); pos = pos + 4;
            if (_pre_duty_var != ival)
            {
                _pre_duty_var = ival;
                OnPropertyChanged(new PropertyChangedEventArgs("pre_duty_var"));
            }
            ival = BitConverter.ToInt32(ba, pos); pos = pos + 4;
            if (_cur_pos_var != ival)
            {
                _cur_pos_var = ival;
                OnPropertyChanged(new PropertyChangedEventArgs("cur_pos_var"));
            }
            uval = BitConverter.ToUInt32(ba, pos); pos = pos + 4;
            if (_next_t_var != uval)
            {
                _next_t_var = uval;
                OnPropertyChanged(new PropertyChangedEventArgs("next_t_var"));
            }

        }

        /// <summary>
        /// Inverse of InitBlockDetails: it writes the same 36-byte layout at pos through the
        /// getters and advances pos. The caller must size ba for pos + 36 bytes.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            Byte[] data;

            // GetBytes of an int, float or UInt32 always yields 4 bytes, so the fixed step of 4
            // stays in line with data.Length.
            data = BitConverter.GetBytes(x_var);
            System.Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos = pos + 4;
            data = BitConverter.GetBytes(sel_var);
            System.Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos = pos + 4;
            data = BitConverter.GetBytes(pwm_var);
            System.Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos = pos + 4;
            data = BitConverter.GetBytes(pre_freq_var);
            System.Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos = pos + 4;
            data = BitConverter.GetBytes(pre_duty_var);
            System.Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos = pos + 4;
            data = BitConverter.GetBytes(cur_pos_var);
            System.Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos = pos + 4;
            data = BitConverter.GetBytes(next_t_var);
            System.Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos = pos + 4;

            // Writes the pairs in the same order InitBlockDetails reads them; changing one order
            // requires changing the other.
            ba[pos] = Start_Connection.BlockId; pos++;
            ba[pos] = Start_Connection.ValSel; pos++;

            ba[pos] = Repeat_Connection.BlockId; pos++;
            ba[pos] = Repeat_Connection.ValSel; pos++;

            ba[pos] = X_Connection.BlockId; pos++;
            ba[pos] = X_Connection.ValSel; pos++;

            ba[pos] = Sel_Connection.BlockId; pos++;
            ba[pos] = Sel_Connection.ValSel; pos++;


        }//GetBlockDetails






        /// <summary>
        /// Presents bit 0 of DigiStateIn as a bool. The setter changes the bit and notifies only on
        /// a real change, and it makes no device call itself, unlike the value setters below.
        /// </summary>
        public bool digin_Start
        {
            get { return (this.DigiStateIn & (1 << 0)) != 0; }
            set
            {
                var bitval = (this.DigiStateIn & (1 << 0)) != 0;
                if (value != bitval)
                {
                    if (value)
                        this.DigiStateIn = (ushort)(this.DigiStateIn | (1 << 0));
                    else
                        this.DigiStateIn = (ushort)(this.DigiStateIn & ~(1 << 0));

                    OnPropertyChanged("digin_Start");
                }
            }
        }
        /// <summary>
        /// Same pattern for bit 1; the masks leave bit 0 untouched.
        /// </summary>
        public bool digin_Repeat
        {
            get { return (this.DigiStateIn & (1 << 1)) != 0; }
            set
            {
                var bitval = (this.DigiStateIn & (1 << 1)) != 0;
                if (value != bitval)
                {
                    if (value)
                        this.DigiStateIn = (ushort)(this.DigiStateIn | (1 << 1));
                    else
                        this.DigiStateIn = (ushort)(this.DigiStateIn & ~(1 << 1));

                    OnPropertyChanged("digin_Repeat");
                }
            }
        }

        /// <summary>
        /// Sends the new value to device address Id * 200 + 80 (Id 3 gives 680) before storing it
        /// locally. Without a device or commands object, only the local value and the event change.
        /// An equal value returns early, so repeated assignments cause no traffic.
        /// </summary>
        public float x_var
        {
            get { return _x_var; }
            set
            {
                if (_x_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)x_var_memaddr, 4, BitConverter.GetBytes(value));
                }
                _x_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
            }
        }

        /// <summary>
        /// Same write-through at offset 84. SetInConValue index 3 lands here, so wiring a value
        /// into sel also writes it to the device.
        /// </summary>
        public int sel_var
        {
            get { return _sel_var; }
            set
            {
                if (_sel_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)sel_var_memaddr, 4, BitConverter.GetBytes(value));
                }
                _sel_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("sel_var"));
            }
        }

        /// <summary>
        /// Write-through at offset 88; the stored value is what output 37 and GetBlockValueText
        /// report.
        /// </summary>
        public float pwm_var
        {
            get { return _pwm_var; }
            set
            {
                if (_pwm_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)pwm_var_memaddr, 4, BitConverter.GetBytes(value));
                }
                _pwm_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("pwm_var"));
            }
        }

        /// <summary>
        /// pre_freq, pre_duty, cur_pos and next_t follow the same write-through pattern at offsets
        /// 92, 96, 100 and 104.
        /// </summary>
        public int pre_freq_var
        {
            get { return _pre_freq_var; }
            set
            {
                if (_pre_freq_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)pre_freq_var_memaddr, 4, BitConverter.GetBytes(value));
                }
                _pre_freq_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("pre_freq_var"));
            }
        }

        public int pre_duty_var
        {
            get { return _pre_duty_var; }
            set
            {
                if (_pre_duty_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)pre_duty_var_memaddr, 4, BitConverter.GetBytes(value));
                }
                _pre_duty_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("pre_duty_var"));
            }
        }

        public int cur_pos_var
        {
            get { return _cur_pos_var; }
            set
            {
                if (_cur_pos_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)cur_pos_var_memaddr, 4, BitConverter.GetBytes(value));
                }
                _cur_pos_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("cur_pos_var"));
            }
        }

        public UInt32 next_t_var
        {
            get { return _next_t_var; }
            set
            {
                if (_next_t_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    // GetBytes of a UInt32 gives 4 bytes, matching the fixed length 4 passed here.
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)next_t_var_memaddr, 4, BitConverter.GetBytes(value));
                }
                _next_t_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("next_t_var"));
            }
        }



        //Declarations for connection handling

        public void InitConnektionLists()
        {
            // Lists are filled in index order (inputs 0 to 3, then outputs 36 and 37), which
            // becomes the order of the exposed arrays.
            List<umsrBlockConnection> InConList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> OutConList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> VarList = new List<umsrInternVarDesc>();


            // BlockId 0xFF with ValSel 0 marks an input as unbound. Every input is reset this way,
            // so each call discards existing bindings.
            Start_Connection.BlockId = 0xFF;
            Start_Connection.ValSel = 0x00;
            InConList.Add(Start_Connection);

            Repeat_Connection.BlockId = 0xFF;
            Repeat_Connection.ValSel = 0x00;
            InConList.Add(Repeat_Connection);

            X_Connection.BlockId = 0xFF;
            X_Connection.ValSel = 0x00;
            InConList.Add(X_Connection);

            Sel_Connection.BlockId = 0xFF;
            Sel_Connection.ValSel = 0x00;
            InConList.Add(Sel_Connection);



            OutConList.Add(Sel_OutConnection);
            OutConList.Add(Pwm_OutConnection);


            VarList.Add(Pre_Freq_InternVarDesc);
            VarList.Add(Pre_Duty_InternVarDesc);
            VarList.Add(Cur_Pos_InternVarDesc);
            VarList.Add(Next_T_InternVarDesc);


            // Counts are split by data type. With these descriptors that gives 2 numeric outputs
            // (sel, pwm), 2 numeric inputs (x, sel), 0 digital outputs and 2 digital inputs
            // (start, repeat).
            NumericOutConnectionCount = OutConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = InConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = OutConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = InConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Only connection descriptors get parentblock; the internal variable descriptors are
            // not linked to the block.
            foreach (var c in InConList)
            {
                c.parentblock = this;
            }

            foreach (var c in OutConList)
            {
                c.parentblock = this;
            }


            //Fill Lists
            InConnectionList = InConList.ToArray();
            OutConnectionList = OutConList.ToArray();
            InternVariableList = VarList.ToArray();

        }


        //get Connection Value
        public override bool GetInConValue(int valsel, ref Boolean val)
        {
            // Indices 0 and 1 read the DigiStateIn bits, while 2 and 3 test x and sel against
            // zero. An unknown index returns false and leaves val unchanged.
            switch (valsel)
            {
                case 0:
                    val = ((this.DigiStateIn & (1 << 0)) != 0);
                    break;
                case 1:
                    val = ((this.DigiStateIn & (1 << 1)) != 0);
                    break;
                case 2:
                    val = (this.x_var != 0);
                    break;
                case 3:
                    val = (this.sel_var != 0);
                    break;
                default:
                    return false;
            }
            return true;
        }
        public override bool GetInConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((this.DigiStateIn & (1 << 0)) != 0) ? 1 : 0;
                    break;
                case 1:
                    val = ((this.DigiStateIn & (1 << 1)) != 0) ? 1 : 0;
                    break;
                case 2:
                    // The cast truncates toward zero: x 2.7 gives 2 and x -2.7 gives -2.
                    val = (int)this.x_var;
                    break;
                case 3:
                    val = (this.sel_var);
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
                    val = ((this.DigiStateIn & (1 << 0)) != 0) ? 1f : 0f;
                    break;
                case 1:
                    val = ((this.DigiStateIn & (1 << 1)) != 0) ? 1f : 0f;
                    break;
                case 2:
                    val = (float)this.x_var;
                    break;
                case 3:
                    // sel converts implicitly to float, so integers beyond 16777216 can lose
                    // precision.
                    val = (this.sel_var);
                    break;
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Unlike the ref overloads, this one cannot report an unknown index; it returns 0, which
        /// is indistinguishable from a real zero.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return ((this.DigiStateIn & (1 << 0)) != 0) ? 1.0 : 0.0;
                case 1:
                    return ((this.DigiStateIn & (1 << 1)) != 0) ? 1.0 : 0.0;
                case 2:
                    // x is widened to double and keeps its float precision, so 0.1f reads as about
                    // 0.100000001.
                    return (float)this.x_var;
                case 3:
                    return (this.sel_var);
                default:
                    return 0;
            }
        }//end GetSetConValue

        //Set Connection Value
        public override void SetInConValue(int valsel, Boolean val)
        {
            // Indices 0 and 1 set or clear a DigiStateIn bit directly rather than through
            // digin_Start/digin_Repeat, so those names are not notified from here; WriteInValaue
            // sends the word. Indices 2 and 3 go through the setters and write through, with a
            // bool becoming 1 or 0.
            switch (valsel)
            {
                case 0:
                    if (val) { this.DigiStateIn = (ushort)(this.DigiStateIn | (1 << 0)); }
                    else { this.DigiStateIn = (ushort)(this.DigiStateIn & ~(1 << 0)); }
                    break;
                case 1:
                    if (val) { this.DigiStateIn = (ushort)(this.DigiStateIn | (1 << 1)); }
                    else { this.DigiStateIn = (ushort)(this.DigiStateIn & ~(1 << 1)); }
                    break;
                case 2:
                    x_var = val ? 1 : 0;
                    break;
                case 3:
                    sel_var = val ? 1 : 0;
                    break;
                default:
                    return;
            }
            return;
        }
        /// <summary>
        /// Any nonzero integer sets the bit (5 sets it, 0 clears it); for x, the int converts
        /// implicitly to float.
        /// </summary>
        public override void SetInConValue(int valsel, Int32 val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0) { this.DigiStateIn = (ushort)(this.DigiStateIn | (1 << 0)); }
                    else { this.DigiStateIn = (ushort)(this.DigiStateIn & ~(1 << 0)); }
                    break;
                case 1:
                    if (val != 0) { this.DigiStateIn = (ushort)(this.DigiStateIn | (1 << 1)); }
                    else { this.DigiStateIn = (ushort)(this.DigiStateIn & ~(1 << 1)); }
                    break;
                case 2:
                    x_var = val;
                    break;
                case 3:
                    sel_var = val;
                    break;
                default:
                    return;
            }
            return;
        }
        /// <summary>
        /// For sel, the cast truncates toward zero, so 3.9 becomes 3 and -0.5 becomes 0. For the
        /// bits, -0.0 equals 0 and therefore clears.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0f) { this.DigiStateIn = (ushort)(this.DigiStateIn | (1 << 0)); }
                    else { this.DigiStateIn = (ushort)(this.DigiStateIn & ~(1 << 0)); }
                    break;
                case 1:
                    if (val != 0) { this.DigiStateIn = (ushort)(this.DigiStateIn | (1 << 1)); }
                    else { this.DigiStateIn = (ushort)(this.DigiStateIn & ~(1 << 1)); }
                    break;
                case 2:
                    x_var = (float)val;
                    break;
                case 3:
                    sel_var = (int)val;
                    break;
                default:
                    return;
            }
            return;
        }
        //end GetSetConValue


        public override void WriteInValaue(int valsel)
        {
            // Waits at most 1000 ms for DataUpdateLock; on timeout it returns silently with
            // nothing sent. The finally block releases the lock even if the device call throws.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) { return; }

            try
            {
                byte[] data = null;
                int addroffset = 0;
                switch (valsel)
                {
                    // Indices 0 and 1 both send the whole DigiStateIn word at its offset, because
                    // both bits live in it. The length sent follows data.Length rather than a
                    // fixed 4.
                    case 0:
                        {
                            data = BitConverter.GetBytes(DigiStateIn);
                            addroffset = DigiStateInAddrOffset;
                            break;
                        }
                    case 1:
                        {
                            data = BitConverter.GetBytes(DigiStateIn);
                            addroffset = DigiStateInAddrOffset;
                            break;
                        }
                    case 2:
                        {
                            data = BitConverter.GetBytes(x_var);
                            addroffset = x_var_memaddr;
                            break;
                        }
                    case 3:
                        {
                            data = BitConverter.GetBytes(sel_var);
                            addroffset = sel_var_memaddr;
                            break;
                        }
                    default:
                        break;
                }


                // An unknown index leaves data null, so nothing is sent.
                if (data != null)
                {
                    // Same addressing as the setters: Id 2 writing sel gives 2 * 200 + 84 = 484.
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)addroffset, (uint)data.Length, data);
                }


            }
            finally { System.Threading.Monitor.Exit(DataUpdateLock); }
        }



        /// <summary>
        /// Output ids 36 (sel) and 37 (pwm) match the ConIDs of the out descriptors, and 200
        /// reports Status. Unknown ids return false and leave val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref Boolean val)
        {
            switch (valsel)
            {
                case 36:
                    val = sel_var != 0;
                    return true;
                case 37:
                    val = pwm_var != 0f;
                    return true;
                case 200:
                    val = (Status != 0);
                    return true;
                default:
                    return false;
            }
        }
        public override bool GetConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                case 36:
                    val = sel_var;
                    return true;
                case 37:
                    // The cast truncates, so a pwm of 0.75 reads as 0 here even though the bool
                    // overload reports it as true.
                    val = (int)pwm_var;
                    return true;
                case 200:
                    val = (int)Status;
                    return true;
                default:
                    return false;
            }
        }


        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 36:
                    val = (float)sel_var;
                    return true;
                case 37:
                    val = (float)pwm_var;
                    return true;
                case 200:
                    val = (float)Status;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Must stay consistent with the out descriptors and GetConValue: 36 is int, 37 is float,
        /// 200 is int, and any other id is No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 36:
                    return BlockConnectionDataTyp.int_type;
                case 37:
                    return BlockConnectionDataTyp.float_type;
                case 200:
                    return BlockConnectionDataTyp.int_type;

                default:
                    return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// Mirrors the DataType of the four input descriptors by their InIndex.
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
                    return BlockConnectionDataTyp.float_type;
                case 3:
                    return BlockConnectionDataTyp.int_type;

                default:
                    return BlockConnectionDataTyp.No;
            }
        }


        /// <summary>
        /// Shows pwm rounded to MetaInfo.Format decimals, followed by the unit; with Format 3,
        /// 0.123456 becomes 0.123. Math.Round accepts only 0 to 15 decimals and throws otherwise,
        /// and ToString uses the current culture's decimal separator.
        /// </summary>
        public override string GetBlockValueText()
        {
            return Math.Round((double)pwm_var, MetaInfo.Format).ToString() + MetaInfo.Unit;
        }



    }//end umsrBlock_Analog_Ios_Song


}//end namespace valleLia.Blocks
