/*
 * Describes a memory-logger block that is mirrored to a device. It has seven inputs and no
 * outputs: a digital save trigger, an int time value and five float values, held in backing
 * fields. Values arrive in three ways. InitBlockDetails parses a full byte image that includes the
 * input links. BlockDataDetailsUpdate refreshes only the values from a later image. The property
 * setters and SetInConValue change one value and push it to the device at address Id * 200 plus
 * that value's offset. GetBlockDetails writes the same layout InitBlockDetails reads, so the two
 * must stay in step, and valsel 0..6 matches the InIndex of each connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using valleLia.umsrSystem;
namespace valleLia.Blocks
{
    /// <summary>
    /// Every constructor calls SetDefaults before anything else, because that call sets the block
    /// and function codes and builds InConnectionList from the connection properties declared
    /// below.
    /// </summary>
    public class umsrBlock_Logggen_Und_Kommunikation__Memory_Logger : umsrBlock
    {
        /// <summary>
        /// Backing fields for the six device values. InitBlockDetails and BlockDataDetailsUpdate
        /// write these fields directly rather than through the properties, so values read from the
        /// device are not sent back to it.
        /// </summary>
        int _time_var;
        /// <summary>
        /// The first of the five float inputs In1..In5 (valsel 2..6), each stored as a 4-byte
        /// single in the byte image.
        /// </summary>
        float _in1_var;
        float _in2_var;
        float _in3_var;
        float _in4_var;
        float _in5_var;

        // Eingänge
        public umsrBlockConnection Save_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Daten werden bei einer steigenden Flanke gespeichert",
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Save_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "save",
        };

        /// <summary>
        /// The time input is valsel 1 and InIndex 1 and is int-typed, so a float arriving through
        /// SetInConValue is truncated before it is stored.
        /// </summary>
        public umsrBlockConnection Time_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            Desc = "Eine Schaltzeit nach der gespeichert werden soll. ",
            BindingVar = "time_var",
            BindingConnectionVar = "Time_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "time",
        };

        /// <summary>
        /// The five value connections differ only in index, label and binding name; InIndex 2..6
        /// must equal the valsel cases that read and write in1_var..in5_var.
        /// </summary>
        public umsrBlockConnection In1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Wert1 (nur verbundene Eingänge werden gespeichert)",
            BindingVar = "in1_var",
            BindingConnectionVar = "In1_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "In1",
        };

        /// <summary>
        /// In2 binds to in2_var at InIndex 3, and its device offset is 0x4C.
        /// </summary>
        public umsrBlockConnection In2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Wert2 (nur verbundene Eingänge werden gespeichert)",
            BindingVar = "in2_var",
            BindingConnectionVar = "In2_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "In2",
        };

        /// <summary>
        /// In3 binds to in3_var at InIndex 4, with device offset 0x50.
        /// </summary>
        public umsrBlockConnection In3_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Wert3 (nur verbundene Eingänge werden gespeichert)",
            BindingVar = "in3_var",
            BindingConnectionVar = "In3_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "In3",
        };

        /// <summary>
        /// In4 binds to in4_var at InIndex 5, with device offset 0x54.
        /// </summary>
        public umsrBlockConnection In4_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Wert4 (nur verbundene Eingänge werden gespeichert)",
            BindingVar = "in4_var",
            BindingConnectionVar = "In4_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "In4",
        };

        /// <summary>
        /// In5 binds to in5_var at InIndex 6, with device offset 0x58, the last 4-byte slot of the
        /// value section.
        /// </summary>
        public umsrBlockConnection In5_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Wert5 (nur verbundene Eingänge werden gespeichert)",
            BindingVar = "in5_var",
            BindingConnectionVar = "In5_Connection",
            InIndex = 6,
            IsIn = true,
            Label = "In5",
        };

        // Adressen der Parameter
        public int time_var_memaddr = 0x44;
        /// <summary>
        /// The offsets are 4 bytes apart because each value is a 4-byte int or float. WriteInValaue
        /// reads these fields, but the property setters repeat the same offsets as literals, so any
        /// change must be made in both places.
        /// </summary>
        public int in1_var_memaddr = 0x48;
        public int in2_var_memaddr = 0x4C;
        public int in3_var_memaddr = 0x50;
        public int in4_var_memaddr = 0x54;
        public int in5_var_memaddr = 0x58;

        /// <summary>
        /// Builds a block with default settings only; no Id or ExtCode is assigned here.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Memory_Logger(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// ExtCode is stored after SetDefaults has already run InitByExtCode once, so InitByExtCode
        /// is called a second time to act on the given code.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Memory_Logger(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Builds the block from a byte image. SetDefaults runs first so the connection lists and
        /// metadata exist before BlockInit applies the image.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Memory_Logger(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets identity, metadata and state, then rebuilds the connection arrays. Calling it
        /// again also sets Param and DigiStateIn back to zero, which clears the save bit.
        /// </summary>
        public void SetDefaults()
        {
            DataLength = 32;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            BlockName = "Loggen / Kommunikation ";
            BlockLabel = "dat";
            BlockDesc = "Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MEMORY_LOGGER;
            Name = "Memory Logger";
            Desc = "Daten im Speicher des µControllers speichern\nNur verbundene Eingänge werden gespeichert.  \n(In dieser Version nicht vorhanden!)";
            Label = "memLog";
            SymbolFile = "block_image2/il_mem.png";
            ValueVataTyp = 62;

            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = UInt16.MaxValue;

            // Param and the digital input word start at zero, so the save input reads false until
            // it is set.
            Param = 0;
            DigiStateIn = 0;

            // The connection arrays are created here, and every constructor depends on SetDefaults
            // to create them.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads 38 bytes at pos and advances pos by that amount. The first 24 are six 4-byte
        /// values: time as int, then In1..In5 as singles. The last 14 are seven BlockId/ValSel byte
        /// pairs in the order save, time, In1..In5. For pos 10 the values fill bytes 10..33 and the
        /// pairs fill 34..47, leaving pos at 48. BitConverter uses the machine's byte order, and a
        /// buffer shorter than pos + 38 throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _time_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _in1_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in2_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in3_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in4_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in5_var = BitConverter.ToSingle(ba, pos); pos += 4;

            // Each pair records which block, and which of its values, feeds this input. The pair
            // order must match GetBlockDetails.
            Save_Connection.BlockId = ba[pos]; pos++;
            Save_Connection.ValSel = ba[pos]; pos++;
            Time_Connection.BlockId = ba[pos]; pos++;
            Time_Connection.ValSel = ba[pos]; pos++;
            In1_Connection.BlockId = ba[pos]; pos++;
            In1_Connection.ValSel = ba[pos]; pos++;
            In2_Connection.BlockId = ba[pos]; pos++;
            In2_Connection.ValSel = ba[pos]; pos++;
            In3_Connection.BlockId = ba[pos]; pos++;
            In3_Connection.ValSel = ba[pos]; pos++;
            In4_Connection.BlockId = ba[pos]; pos++;
            In4_Connection.ValSel = ba[pos]; pos++;
            In5_Connection.BlockId = ba[pos]; pos++;
            In5_Connection.ValSel = ba[pos]; pos++;
        }

        /// <summary>
        /// Refreshes only the 24 value bytes, skipping the link pairs, and advances pos by 24. A
        /// property change is raised only for a value that differs, so listeners get no event for
        /// unchanged data and nothing is written back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int a = 0;
            Single b = 0;

            a = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_time_var != a) { _time_var = a; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time_var")); }

            b = BitConverter.ToSingle(ba, pos); pos += 4;
            // Float comparison is exact and treats 0.0 and -0.0 as equal, so switching between
            // them raises no event.
            if (_in1_var != b) { _in1_var = b; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in1_var")); }

            b = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_in2_var != b) { _in2_var = b; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in2_var")); }

            b = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_in3_var != b) { _in3_var = b; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in3_var")); }

            b = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_in4_var != b) { _in4_var = b; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in4_var")); }

            b = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_in5_var != b) { _in5_var = b; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in5_var")); }
        }

        /// <summary>
        /// Writes the same 38-byte layout that InitBlockDetails reads, starting at pos. Values come
        /// through the property getters, which only return the fields, and the caller must supply a
        /// buffer with room for pos + 38 bytes.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] tmp = null;

            // Each GetBytes result is 4 bytes, so the fixed pos += 4 matches tmp.Length.
            tmp = BitConverter.GetBytes(time_var); Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;
            tmp = BitConverter.GetBytes(in1_var); Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;
            tmp = BitConverter.GetBytes(in2_var); Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;
            tmp = BitConverter.GetBytes(in3_var); Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;
            tmp = BitConverter.GetBytes(in4_var); Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;
            tmp = BitConverter.GetBytes(in5_var); Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;

            ba[pos] = Save_Connection.BlockId; pos++;
            ba[pos] = Save_Connection.ValSel; pos++;
            ba[pos] = Time_Connection.BlockId; pos++;
            ba[pos] = Time_Connection.ValSel; pos++;
            ba[pos] = In1_Connection.BlockId; pos++;
            ba[pos] = In1_Connection.ValSel; pos++;
            ba[pos] = In2_Connection.BlockId; pos++;
            ba[pos] = In2_Connection.ValSel; pos++;
            ba[pos] = In3_Connection.BlockId; pos++;
            ba[pos] = In3_Connection.ValSel; pos++;
            ba[pos] = In4_Connection.BlockId; pos++;
            ba[pos] = In4_Connection.ValSel; pos++;
            ba[pos] = In5_Connection.BlockId; pos++;
            ba[pos] = In5_Connection.ValSel; pos++;
        }

        /// <summary>
        /// The setter acts only when the value differs. It sends the new value to the device first,
        /// then updates the field and notifies. If Device or its command object is null, only the
        /// local value changes. For Id 3 the device address is 3 * 200 + 0x44 = 668.
        /// </summary>
        public int time_var
        {
            get
            {
                return _time_var;
            }

            set
            {
                if (_time_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 0x44, 4, BitConverter.GetBytes(value));
                    _time_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time_var"));
                }
            }        
        }

        /// <summary>
        /// Same pattern as time_var at offset 0x48; with Id 0 the address is simply 0x48.
        /// </summary>
        public float in1_var
        {
            get
            {
                return _in1_var;
            }

            set
            {
                if (_in1_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 0x48, 4, BitConverter.GetBytes(value));
                    _in1_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in1_var"));
                }
            }        
        }

        /// <summary>
        /// Same pattern at offset 0x4C; for Id 1 the address is 200 + 76 = 276.
        /// </summary>
        public float in2_var
        {
            get
            {
                return _in2_var;
            }

            set
            {
                if (_in2_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 0x4C, 4, BitConverter.GetBytes(value));
                    _in2_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in2_var"));
                }
            }        
        }

        /// <summary>
        /// Same pattern at offset 0x50.
        /// </summary>
        public float in3_var
        {
            get
            {
                return _in3_var;
            }

            set
            {
                if (_in3_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 0x50, 4, BitConverter.GetBytes(value));
                    _in3_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in3_var"));
                }
            }        
        }

        /// <summary>
        /// Same pattern at offset 0x54.
        /// </summary>
        public float in4_var
        {
            get
            {
                return _in4_var;
            }

            set
            {
                if (_in4_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 0x54, 4, BitConverter.GetBytes(value));
                    _in4_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in4_var"));
                }
            }        
        }

        /// <summary>
        /// Same pattern at offset 0x58, the highest value offset of this block.
        /// </summary>
        public float in5_var
        {
            get
            {
                return _in5_var;
            }

            set
            {
                if (_in5_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 0x58, 4, BitConverter.GetBytes(value));
                    _in5_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in5_var"));
                }
            }        
        }

        /// <summary>
        /// Only inputs exist. outList stays empty, so both output counts are 0; the numeric input
        /// count is 6 (time plus In1..In5) and the digital input count is 1 (save). The order of
        /// the list becomes the order of the array.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> interList = new List<umsrInternVarDesc>();

            inList.Add(Save_Connection);
            inList.Add(Time_Connection);
            inList.Add(In1_Connection);
            inList.Add(In2_Connection);
            inList.Add(In3_Connection);
            inList.Add(In4_Connection);
            inList.Add(In5_Connection);

            NumericOutConnectionCount = outList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // parentblock lets each connection refer back to this block.
            foreach (var c in inList)
                c.parentblock = this;

            foreach (var c in outList)
                c.parentblock = this;

            InConnectionList = inList.ToArray();
            OutConnectionList = outList.ToArray();
            // There are no internal variables, so this is an empty array rather than null.
            InternVariableList = interList.ToArray();
        }

        /// <summary>
        /// An unknown valsel returns false and leaves val unchanged. Values map to true when
        /// nonzero, so in1_var 0.25 gives true and -0.0 gives false.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    // Only bit 0 of DigiStateIn is the save input; the other bits are ignored
                    // here.
                    val = (DigiStateIn & 0x1) != 0;
                    return true;
                case 1:
                    val = time_var != 0;
                    return true;
                case 2:
                    val = in1_var != 0;
                    return true;
                case 3:
                    val = in2_var != 0;
                    return true;
                case 4:
                    val = in3_var != 0;
                    return true;
                case 5:
                    val = in4_var != 0;
                    return true;
                case 6:
                    val = in5_var != 0;
                    return true;
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// Floats are cast to int, which truncates toward zero: 3.7 gives 3 and -3.7 gives -3.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 0x1) != 0 ? 1 : 0;
                    return true;
                case 1:
                    val = time_var;
                    return true;
                case 2:
                    val = (int)in1_var;
                    return true;
                case 3:
                    val = (int)in2_var;
                    return true;
                case 4:
                    val = (int)in3_var;
                    return true;
                case 5:
                    val = (int)in4_var;
                    return true;
                case 6:
                    val = (int)in5_var;
                    return true;
                default:
                    break;
            }

            return false;
            
        }

        /// <summary>
        /// The int time value becomes a float, which is exact only up to 2^24 in magnitude; save
        /// reads as 1.0 or 0.0.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 0x1) != 0 ? 1.0f : 0.0f;
                    return true;
                case 1:
                    val = time_var;
                    return true;
                case 2:
                    val = in1_var;
                    return true;
                case 3:
                    val = in2_var;
                    return true;
                case 4:
                    val = in3_var;
                    return true;
                case 5:
                    val = in4_var;
                    return true;
                case 6:
                    val = in5_var;
                    return true;
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// Unlike the ref overloads, an unknown valsel returns 0 here, which cannot be told apart
        /// from a real zero input.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (DigiStateIn & 0x1) != 0 ? 1.0 : 0.0;
                case 1:
                    return time_var;
                case 2:
                    return in1_var;
                case 3:
                    return in2_var;
                case 4:
                    return in3_var;
                case 5:
                    return in4_var;
                case 6:
                    return in5_var;
                default:
                    break;
            }

            return 0;
        }

        /// <summary>
        /// The block has no outputs, so every output label is empty.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            return "";
        }
        /// <summary>
        /// Each label equals the Label of the connection with the same InIndex; any other valsel
        /// gives an empty string.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "save";
                case 1: return "time";
                case 2: return "In1";
                case 3: return "In2";
                case 4: return "In3";
                case 5: return "In4";
                case 6: return "In5";
            }

            return "";
        }
        /// <summary>
        /// Case 0 changes only the local DigiStateIn bit and sends nothing to the device. Cases
        /// 1..6 go through the property setters, so a changed value is sent at once, with true
        /// becoming 1 and false 0.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    // 0xFFFE clears bit 0 and keeps bits 1..15, so 0x0003 becomes 0x0002.
                    if (val) DigiStateIn |= 0x1;
                    else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    time_var = val ? 1 : 0;
                    break;
                case 2:
                    in1_var = val ? 1 : 0;
                    break;
                case 3:
                    in2_var = val ? 1 : 0;
                    break;
                case 4:
                    in3_var = val ? 1 : 0;
                    break;
                case 5:
                    in4_var = val ? 1 : 0;
                    break;
                case 6:
                    in5_var = val ? 1 : 0;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Any nonzero int sets the save bit. For In1..In5 the int is converted to float, which is
        /// exact up to 2^24.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0) DigiStateIn |= 0x1;
                    else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    time_var = val;
                    break;
                case 2:
                    in1_var = val;
                    break;
                case 3:
                    in2_var = val;
                    break;
                case 4:
                    in3_var = val;
                    break;
                case 5:
                    in4_var = val;
                    break;
                case 6:
                    in5_var = val;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Time is truncated, so 2.9 sets time_var to 2. Any nonzero float for save, including 0.5,
        /// sets the bit.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0.0f) DigiStateIn |= 0x1;
                    else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    time_var = (int)val;
                    break;
                case 2:
                    in1_var = (float)val;
                    break;
                case 3:
                    in2_var = (float)val;
                    break;
                case 4:
                    in3_var = (float)val;
                    break;
                case 5:
                    in4_var = (float)val;
                    break;
                case 6:
                    in5_var = (float)val;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sends the current value of one input to the device, whether or not it changed, while
        /// holding the shared static DataUpdateLock. If the lock is not free within 1000 ms, the
        /// call returns without writing. The address is Id * 200 plus the input's offset, so In2 on
        /// block 2 gives 400 + 0x4C = 476; the length is the buffer's size.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                return;
            }

            try
            {
                byte[] buffer = null;
                int addr = 0;

                switch (valsel)
                {
                    case 0:
                        // The save input sends the whole DigiStateIn word at the base block's
                        // offset, not just bit 0.
                        buffer = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 1:
                        buffer = BitConverter.GetBytes(time_var);
                        addr = time_var_memaddr;
                        break;
                    case 2:
                        buffer = BitConverter.GetBytes(in1_var);
                        addr = in1_var_memaddr;
                        break;
                    case 3:
                        buffer = BitConverter.GetBytes(in2_var);
                        addr = in2_var_memaddr;
                        break;
                    case 4:
                        buffer = BitConverter.GetBytes(in3_var);
                        addr = in3_var_memaddr;
                        break;
                    case 5:
                        buffer = BitConverter.GetBytes(in4_var);
                        addr = in4_var_memaddr;
                        break;
                    case 6:
                        buffer = BitConverter.GetBytes(in5_var);
                        addr = in5_var_memaddr;
                        break;
                    default:
                        break;
                }
                // An unknown valsel leaves buffer null, so nothing is sent.
                if (buffer != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)addr, (uint)buffer.Length, buffer);
                }
            }
            finally
            {
                // Exit is reached only after a successful TryEnter, because the early return sits
                // outside the try.
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        // Dummy
        public override bool GetConValue(int valsel, ref bool val)
        {
            // With no outputs, every output value query returns false and leaves val untouched.
            return false;
        }

        // Dummy
        public override bool GetConValue(int valsel, ref int val)
        {
            return false;
        }

        // Dummy
        public override bool GetConValue(int valsel, ref float val)
        {
            return false;
        }

        // Dummy
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // With no outputs, every valsel reports No.
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// The save input is reported as digital, time (1) as int and the inputs 2..6 as float;
        /// every other valsel falls through to No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // valsel 0x10 also reports digital, alongside 0. For inputs 1..6 the type matches the
            // DataType of the connection with that InIndex.
            switch (valsel)
            {
                case 0x00: return BlockConnectionDataTyp.dig_type;
                case 0x10: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.int_type;
                case 2: case 3: case 4: case 5: case 6: return BlockConnectionDataTyp.float_type;
                default:
                    break;
            }

            return BlockConnectionDataTyp.No;
        }

        public override string GetBlockParamText()
        {
            // Shows only In1. float.ToString uses the current culture, so 2.5 appears as In1, a
            // line break and then 2.5, or 2,5 under a German culture.
            return "In1" + "\n" + in1_var.ToString();
        }
    }
}
