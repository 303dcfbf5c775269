/*
 * Models a three-point controller block with hysteresis as a node in a block graph on a device. It
 * holds one digital enable input, four float inputs (actual value and three limits) and four
 * digital outputs: two output bits and their inversions. Byte arrays are parsed into the block
 * (InitBlockDetails, BlockDataDetailsUpdate) and serialised back out (GetBlockDetails) in the same
 * field order. Property setters and WriteInValaue push single values into the device's
 * configuration memory at Id * 200 plus a per-value offset. The
 * GetInConValue/SetInConValue/GetConValue families expose the values to the graph by selector
 * number.
 */
using System;
using valleLia.umsrSystem;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using static valleLia.Blocks.UMSR_BLOCKCODE;
using static valleLia.Blocks.UMSR_BLOCKFUNCTION_CODE;

namespace valleLia.Blocks
{
    /// <summary>
    /// Dreipunktregler mit Hysterese.
    /// 
    /// Ein Dreipunktregler ist ein unstetig arbeitender Regler mit drei Ausgangszuständen.
    /// 
    /// </summary>
    public class umsrBlock_Regler_Dreipunktregler : umsrBlock
    {
        /// <summary>
        /// Backing field for the actual value; device offset 68. InitBlockDetails and
        /// BlockDataDetailsUpdate write it directly, so device updates never echo back as a device
        /// write.
        /// </summary>
        private float _ist_var;

        /// <summary>
        /// InIndex is the selector the In-accessors use: 0 maps to bit 0 of DigiStateIn, which is
        /// why BindingVar names Bit0.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.dig_type
            , DefaultValue = "0"
            , Desc = "Ein- und Ausschalten der Dreipunktreglung"
            , BindingVar = "DigiStateIn_Bit0"
            , BindingConnectionVar = "Enable_Connection"
            , InIndex = 0
            , IsIn = true
            , Label = "enable"
        };
        /// <summary>
        /// Selector 1, a float input; its string DefaultValue "0" matches the field's zero initial
        /// value.
        /// </summary>
        public umsrBlockConnection Ist_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.float_type
            , DefaultValue = "0"
            , Desc = "Ist-Wert"
            , BindingVar = "ist_var"
            , BindingConnectionVar = "Ist_Connection"
            , InIndex = 1
            , IsIn = true
            , Label = "ist"
        };
        /// <summary>
        /// Selector 2; DefaultValue "1" matches the 1.0F initialiser of _line3_var.
        /// </summary>
        public umsrBlockConnection Line3_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.float_type
            , DefaultValue = "1"
            , Desc = "Oberer Grenzwert"
            , BindingVar = "line3_var"
            , BindingConnectionVar = "Line3_Connection"
            , InIndex = 2
            , IsIn = true
            , Label = "line3"
        };
        /// <summary>
        /// Selector 3; default 0 places the middle limit between the upper (1) and lower (-1)
        /// defaults.
        /// </summary>
        public umsrBlockConnection Line2_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.float_type
            , DefaultValue = "0"
            , Desc = "Mittlere Genze"
            , BindingVar = "line2_var"
            , BindingConnectionVar = "Line2_Connection"
            , InIndex = 3
            , IsIn = true
            , Label = "line2"
        };
        /// <summary>
        /// Selector 4; DefaultValue "-1" matches the -1.0F initialiser of _line1_var.
        /// </summary>
        public umsrBlockConnection Line1_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.float_type
            , DefaultValue = "-1"
            , Desc = "Untere Grenze"
            , BindingVar = "line1_var"
            , BindingConnectionVar = "Line1_Connection"
            , InIndex = 4
            , IsIn = true
            , Label = "line1"
        };

        /// <summary>
        /// Output selector 0, read by GetConValue as bit 0 of DigiStateOut.
        /// </summary>
        public umsrBlockConnection Out_Top_OutConnection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.dig_type
            , DefaultValue = "0"
            , Desc = "höchster Ausgangswert"
            , BindingVar = "DigiStateIOut"
            , BindingConnectionVar = "Out_Top_OutConnection"
            , InIndex = 0
            , IsIn = false
            , Label = "out top"
        };
        /// <summary>
        /// Selector 16 is the inverted view of selector 0: IsNot is set and GetConValue returns
        /// true when bit 0 is clear.
        /// </summary>
        public umsrBlockConnection NotOut_Top_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.dig_type
            , DefaultValue = "0"
            , Desc = "NICHT  höchster Ausgangswert"
            , IsNot = true
            , BindingVar = "DigiStateIOut"
            , BindingConnectionVar = "NotOut_Top_OutConnection"
            , CanInSet = true
            , InIndex = 16
            , IsIn = false
            , Label = "! out top"
        };
        /// <summary>
        /// Output selector 1, read as bit 1 (0x02) of DigiStateOut.
        /// </summary>
        public umsrBlockConnection Out_Down_OutConnection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.dig_type
            , DefaultValue = "0"
            , Desc = "niedrigster Ausgangswert"
            , BindingVar = "DigiStateIOut"
            , BindingConnectionVar = "Out_Down_OutConnection"
            , InIndex = 1
            , IsIn = false
            , Label = "out down"
        };
        /// <summary>
        /// Selector 17 is the inverted view of selector 1 (bit 1 clear gives true).
        /// </summary>
        public umsrBlockConnection NotOut_Down_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.dig_type
            , DefaultValue = "0"
            , Desc = "NICHT  niedrigster Ausgangswert"
            , IsNot = true
            , BindingVar = "DigiStateIOut"
            , BindingConnectionVar = "NotOut_Down_OutConnection"
            , CanInSet = true
            , InIndex = 17
            , IsIn = false
            , Label = "! out down"
        };

        /// <summary>
        /// Initial limits mirror the connections' DefaultValue strings, so a block built without a
        /// byte array starts at upper 1, middle 0, lower -1.
        /// </summary>
        private float _line3_var = 1.0F;
        private float _line2_var;
        private float _line1_var = -1.0F;

        /// <summary>
        /// Byte offsets inside the block's configuration area; the absolute address is Id * 200 +
        /// offset. With Id 3, line3 lands at 3 * 200 + 72 = 672. WriteInValaue reads these fields,
        /// while the property setters use the same numbers as literals.
        /// </summary>
        public int ist_var_memaddr = 68;
        public int line3_var_memaddr = 72;
        public int line2_var_memaddr = 76;
        public int line1_var_memaddr = 80;

        /// <summary>
        /// Builds a block with default metadata and limits only; Id keeps whatever value the base
        /// class gives it.
        /// </summary>
        public umsrBlock_Regler_Dreipunktregler(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is assigned before SetDefaults so that anything derived during setup sees the right
        /// id.
        /// </summary>
        public umsrBlock_Regler_Dreipunktregler(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            // SetDefaults already ran InitByExtCode once with the old ExtCode, so the call below
            // repeats it for the value just stored.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Builds the block from a serialised image. SetDefaults runs first so that the base
        /// BlockInit overwrites defaults rather than the reverse.
        /// </summary>
        public umsrBlock_Regler_Dreipunktregler(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        public void SetDefaults()
        {
            // Resets identity, description and metadata; the public constructors and any external
            // caller can run it.
            DataLength = 24;
            BlockCode = UMSR_BLOCKCODE_REGLER;
            BlockName = "Regler";
            BlockLabel = "r";
            BlockDesc = "Funktionsgruppe der verfügbaren Regler.";

            // BlockCode selects the group (controllers), FunctionCode selects this three-point
            // variant within it.
            FunctionCode = UMSR_BLOCKFUNCTION_CODE_REGLER_DREIPUNKTREGLER;
            Name = "Dreipunktregler";
            Desc = "Dreipunktregler mit Hysterese. \n" +
                "Ein Dreipunktregler ist ein unstetig arbeitender Regler mit drei Ausgangszuständen.";
            Label = "3PRe";
            SymbolFile = "block_image2/regler3.png";

            ValueVataTyp = 0x0F;

            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";

            MetaInfo.Setting = 0xFFFF;

            // Clears the parameter word and all enable bits, so a fresh block starts disabled.
            Param = 0;
            DigiStateIn = 0;

            // Connection lists are built after the property initialisers have created the
            // connection objects, and before InitByExtCode, which may depend on them.
            InitConnektionLists();
            InitByExtCode();
        }

        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Layout consumed: four little-endian-or-native floats (ist, line3, line2, line1, 16
            // bytes), then five BlockId/ValSel byte pairs (10 bytes), so pos advances by 26.
            // Fields are set directly, so no device write or PropertyChanged happens here.
            _ist_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _line3_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _line2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _line1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            // Each input stores which source block feeds it (BlockId) and which selector on that
            // block (ValSel), in the order of the InIndex values 0 to 4.
            Enable_Connection.BlockId = ba[pos]; pos++;
            Enable_Connection.ValSel = ba[pos]; pos++;

            Ist_Connection.BlockId = ba[pos]; pos++;
            Ist_Connection.ValSel = ba[pos]; pos++;

            Line3_Connection.BlockId = ba[pos]; pos++;
            Line3_Connection.ValSel = ba[pos]; pos++;

            Line2_Connection.BlockId = ba[pos]; pos++;
            Line2_Connection.ValSel = ba[pos]; pos++;

            Line1_Connection.BlockId = ba[pos]; pos++;
            Line1_Connection.ValSel = ba[pos]; pos++;
        }

        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Reads only the four floats (pos advances 16) and leaves the connection bytes
            // untouched. Each value raises PropertyChanged only when it differs, so unchanged data
            // stays quiet. A NaN compares unequal to itself and therefore raises the event on
            // every update.
            float val = 0;
            val = BitConverter.ToSingle(ba, pos);
            pos += 4;

            if (_ist_var != val)
            {
                _ist_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ist_var"));
            }

            val = BitConverter.ToSingle(ba, pos);
            pos += 4;

            if (_line3_var != val)
            {
                _line3_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("line3_var"));
            }

            val = BitConverter.ToSingle(ba, pos);
            pos += 4;

            if (_line2_var != val)
            {
                _line2_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("line2_var"));
            }

            val = BitConverter.ToSingle(ba, pos);
            pos += 4;

            if (_line1_var != val)
            {
                _line1_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("line1_var"));
            }
        }

        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Writes exactly the 26-byte layout InitBlockDetails reads, in the same order; ba must
            // have room from pos onward. BitConverter uses the machine's byte order.
            byte[] bc = BitConverter.GetBytes(ist_var);

            Buffer.BlockCopy(bc, 0, ba, pos, bc.Length);
            pos += 4;

            bc = BitConverter.GetBytes(line3_var);

            Buffer.BlockCopy(bc, 0, ba, pos, bc.Length);
            pos += 4;

            bc = BitConverter.GetBytes(line2_var);

            Buffer.BlockCopy(bc, 0, ba, pos, bc.Length);
            pos += 4;

            bc = BitConverter.GetBytes(line1_var);

            Buffer.BlockCopy(bc, 0, ba, pos, bc.Length);
            pos += 4;

            // Connection pairs follow the floats in selector order 0 to 4, matching the reader.
            ba[pos] = Enable_Connection.BlockId; pos++;
            ba[pos] = Enable_Connection.ValSel; pos++;

            ba[pos] = Ist_Connection.BlockId; pos++;
            ba[pos] = Ist_Connection.ValSel; pos++;

            ba[pos] = Line3_Connection.BlockId; pos++;
            ba[pos] = Line3_Connection.ValSel; pos++;

            ba[pos] = Line2_Connection.BlockId; pos++;
            ba[pos] = Line2_Connection.ValSel; pos++;

            ba[pos] = Line1_Connection.BlockId; pos++;
            ba[pos] = Line1_Connection.ValSel; pos++;
        }

        /// <summary>
        /// Setting a new value first writes 4 bytes to Id * 200 + 68 on the device, then updates
        /// the field and raises PropertyChanged. An equal value does nothing.
        /// </summary>
        public float ist_var
        {
            get { return _ist_var; }
            set
            {
                if (_ist_var != value)
                {
                    // Without a device or command object the change stays local, yet
                    // PropertyChanged still fires.
                    if ((Device != null) && (Device.commands != null))
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 68, 4, BitConverter.GetBytes(value));
                    }
                    _ist_var = value;

                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ist_var"));
                }

            }
        }

        public float line3_var
        {
            get { return _line3_var; }
            set
            {
                if (_line3_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Same pattern as ist_var, at offset 72.
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 72, 4, BitConverter.GetBytes(value));
                    }
                    _line3_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("line3_var"));
                }

            }
        }

        public float line2_var
        {
            get { return _line2_var; }
            set
            {
                if (_line2_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Same pattern, at offset 76.
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 76, 4, BitConverter.GetBytes(value));
                    }
                    _line2_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("line2_var"));
                }

            }
        }

        public float line1_var
        {
            get { return _line1_var; }
            set
            {
                if (_line1_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Same pattern, at offset 80.
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 80, 4, BitConverter.GetBytes(value));
                    }
                    _line1_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("line1_var"));
                }

            }
        }

        /// <summary>
        /// Registers the connection objects in selector order and derives the per-type counts the
        /// base class uses.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> InConLst = new List<umsrBlockConnection>();
            List<umsrBlockConnection> OutConLst = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> VarLst = new List<umsrInternVarDesc>();

            InConLst.Add(Enable_Connection);
            InConLst.Add(Ist_Connection);
            InConLst.Add(Line3_Connection);
            InConLst.Add(Line2_Connection);
            InConLst.Add(Line1_Connection);

            OutConLst.Add(Out_Top_OutConnection);
            OutConLst.Add(NotOut_Top_Connection);
            OutConLst.Add(Out_Down_OutConnection);
            OutConLst.Add(NotOut_Down_Connection);

            // With the current lists this gives 0 numeric outputs, 4 numeric inputs (ist and the
            // three limits), 4 digital outputs and 1 digital input.
            NumericOutConnectionCount = OutConLst.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = InConLst.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = OutConLst.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = InConLst.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            foreach (var lst in InConLst)
            {
                // Back-references let each connection reach its owning block.
                lst.parentblock = this;
            }
            foreach (var lst in OutConLst)
            {
                lst.parentblock = this;
            }

            InConnectionList = InConLst.ToArray();
            OutConnectionList = OutConLst.ToArray();
            // This block exposes no internal variables, so the list is empty but not null.
            InternVariableList = VarLst.ToArray();
        }

        #region InternalLogIn-/OutItrerfaces

        /// <summary>
        /// Returns false for unknown selectors and leaves val unchanged; float inputs count as true
        /// when non-zero.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                default:
                    return false;
                case 0:
                    val = (DigiStateIn & 0x1) != 0;
                    return true;
                case 1:
                    val = ist_var != 0;
                    return true;
                case 2:
                    val = line3_var != 0;
                    return true;
                case 3:
                    val = line2_var != 0;
                    return true;
                case 4:
                    val = line1_var != 0;
                    return true;
            }
        }

        /// <summary>
        /// The cast truncates toward zero: 2.7 gives 2 and -1.5 gives -1.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                default:
                    return false;
                case 0:
                    val = (DigiStateIn & 0x1) != 0 ? 1 : 0;
                    return true;
                case 1:
                    val = (int)(ist_var);
                    return true;
                case 2:
                    val = (int)(line3_var);
                    return true;
                case 3:
                    val = (int)(line2_var);
                    return true;
                case 4:
                    val = (int)(line1_var);
                    return true;
            }
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                default:
                    return false;
                case 0:
                    val = (DigiStateIn & 0x1) != 0 ? 1 : 0;
                    return true;
                case 1:
                    val = (float)(ist_var);
                    return true;
                case 2:
                    val = (float)(line3_var);
                    return true;
                case 3:
                    val = (float)(line2_var);
                    return true;
                case 4:
                    val = (float)(line1_var);
                    return true;
            }
        }

        /// <summary>
        /// Unknown selectors return 0, which cannot be told apart from a real zero input.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                default:
                    return 0;
                case 0:
                    return ((DigiStateIn & 0x1) != 0 ? 1 : 0);
                case 1:
                    return ist_var;
                case 2:
                    return line3_var;
                case 3:
                    return line2_var;
                case 4:
                    return line1_var;
            }
        }

        /// <summary>
        /// Selectors here match the output InIndex values 0, 1, 16 and 17.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                default:
                    return "";
                case 0:
                    return "out top";
                case 16:
                    return "!out top";
                case 1:
                    return "out down";
                case 17:
                    return "!out down";
            }
        }

        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                default:
                    return "";
                case 0:
                    return "enable";
                case 1:
                    return "ist";
                case 2:
                    return "line3";
                case 3:
                    return "line2";
                case 4:
                    return "line1";
            }
        }

        /// <summary>
        /// Selectors 1 to 4 go through the property setters, so a changed value is pushed to the
        /// device at once. true becomes 1.0 and false 0.0.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                default:
                    break;
                case 0:
                    // Only bit 0 is set or cleared; the mask 0xFFFE clears bit 0 and keeps bits 1
                    // to 15.
                    if (val)
                        DigiStateIn |= 0x1;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    ist_var = val ? 1 : 0;
                    break;
                case 2:
                    line3_var = val ? 1 : 0;
                    break;
                case 3:
                    line2_var = val ? 1 : 0;
                    break;
                case 4:
                    line1_var = val ? 1 : 0;
                    break;
            }
        }

        /// <summary>
        /// An int input is widened to float; large magnitudes above 2^24 can lose precision in the
        /// conversion.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                default:
                    break;
                case 0:
                    if (val != 0)
                        DigiStateIn |= 0x1;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    ist_var = val;
                    break;
                case 2:
                    line3_var = val;
                    break;
                case 3:
                    line2_var = val;
                    break;
                case 4:
                    line1_var = val;
                    break;
            }
        }
        /// <summary>
        /// The cast is a no-op here because val is already float. Selector 0 treats any non-zero
        /// value, including negatives, as enabled.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                default:
                    break;
                case 0:
                    if (val != 0)
                        DigiStateIn |= 0x1;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    ist_var = (float)val;
                    break;
                case 2:
                    line3_var = (float)val;
                    break;
                case 3:
                    line2_var = (float)val;
                    break;
                case 4:
                    line1_var = (float)val;
                    break;
            }
        }

        /// <summary>
        /// Writes the current local value of one input to the device without comparing it to the
        /// old value. It serialises with other updates through the shared static DataUpdateLock.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // If the lock is not obtained within 1000 ms, the method returns without writing and
            // without signalling failure.
            if (System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                try
                {
                    byte[] bytes = null;
                    int offs = 0;
                    switch (valsel)
                    {
                        case 0:
                            bytes = BitConverter.GetBytes(DigiStateIn);
                            // The enable bits go to the base class's DigiStateIn offset; the write
                            // length follows the size of DigiStateIn's type.
                            offs = DigiStateInAddrOffset;
                            break;
                        case 1:
                            bytes = BitConverter.GetBytes(ist_var);
                            offs = ist_var_memaddr;
                            break;
                        case 2:
                            bytes = BitConverter.GetBytes(line3_var);
                            offs = line3_var_memaddr;
                            break;
                        case 3:
                            bytes = BitConverter.GetBytes(line2_var);
                            offs = line2_var_memaddr;
                            break;
                        case 4:
                            bytes = BitConverter.GetBytes(line1_var);
                            offs = line1_var_memaddr;
                            break;
                    }

                    // Unknown selectors leave bytes null, so nothing is sent.
                    if (bytes != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200 + (uint)offs, (uint)bytes.Length, bytes);
                    }
                }
                finally
                {
                    // Exit runs only when TryEnter succeeded, which keeps the monitor balanced
                    // even if the command throws.
                    System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
                }
            }
        }

        /// <summary>
        /// Outputs come from DigiStateOut: bit 0 is "top", bit 1 is "down", and 16/17 invert them.
        /// Example: with DigiStateOut = 0x02, selector 0 gives false, 16 true, 1 true and 17 false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                default:
                    return false;
                case 0:
                    val = (DigiStateOut & 0x01) != 0;
                    return true;
                case 16:
                    val = (DigiStateOut & 0x01) == 0;
                    return true;
                case 1:
                    val = (DigiStateOut & 0x02) != 0;
                    return true;
                case 17:
                    val = (DigiStateOut & 0x02) == 0;
                    return true;
            }
        }

        /// <summary>
        /// Same mapping as the bool overload, returning 1 or 0.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                default:
                    return false;
                case 0:
                    val = (DigiStateOut & 0x01) != 0 ? 1 : 0;
                    return true;
                case 16:
                    val = (DigiStateOut & 0x01) != 0 ? 0 : 1;
                    return true;
                case 1:
                    val = (DigiStateOut & 0x02) != 0 ? 1 : 0;
                    return true;
                case 17:
                    val = (DigiStateOut & 0x02) != 0 ? 0 : 1;
                    return true;
            }
        }

        /// <summary>
        /// Same mapping, returning 1.0 or 0.0.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                default:
                    return false;
                case 0:
                    val = (DigiStateOut & 0x01) != 0 ? 1 : 0;
                    return true;
                case 16:
                    val = (DigiStateOut & 0x01) != 0 ? 0 : 1;
                    return true;
                case 1:
                    val = (DigiStateOut & 0x02) != 0 ? 1 : 0;
                    return true;
                case 17:
                    val = (DigiStateOut & 0x02) != 0 ? 0 : 1;
                    return true;
            }
        }

        /// <summary>
        /// All four outputs are digital; any other selector returns No, meaning no such output.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                default:
                    return BlockConnectionDataTyp.No;
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                    return BlockConnectionDataTyp.dig_type;
                case 17:
                    return BlockConnectionDataTyp.dig_type;
            }
        }
        /// <summary>
        /// Selector 0 is the digital enable and 1 to 4 are the float inputs, consistent with the
        /// InIndex values and the counts from InitConnektionLists.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                default:
                    return BlockConnectionDataTyp.No;
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                case 2:
                case 3:
                case 4:
                    return BlockConnectionDataTyp.float_type;
            }
        }

        #endregion InternalLogIn-/OutItrerfaces
    }
}
