/*
 * Describes a device logic block filed under the NOR function code. Four digital inputs A–D are
 * kept as bits 0–3 of the shared DigiStateIn word. Its three outputs are out and its inverse, both
 * read from bit 0 of DigiStateOut, and the integer bin_var. Every get, set, label and type method
 * switches on the same selectors: 0–3 for inputs and 0, 16 and 32 for outputs. InitBlockDetails
 * and GetBlockDetails share one fixed detail layout, and BlockDataDetailsUpdate refreshes only
 * bin_var. SetInConValue changes DigiStateIn locally and WriteInValaue sends it to the device; the
 * result bit is only read, never computed here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// The InIndex of each public umsrBlockConnection pin equals the selector that the switch
    /// methods below handle for it, so an InIndex and those switch cases have to be changed
    /// together.
    /// </summary>
    public class umsrBlock_Digitale_Grundfunktionen_NOR : umsrBlock
    {
        //variables
        private int _bin_var;

        //IO Connections
        public umsrBlockConnection IN_A_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Eingangswerte",
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "IN_A_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "IN_A"
        };

        /// <summary>
        /// B is bit 1 of DigiStateIn (mask 0x02) and selector 1; C and D follow the same pattern as
        /// bits 2 and 3 with selectors 2 and 3.
        /// </summary>
        public umsrBlockConnection IN_B_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Eingangswert",
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "IN_B_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "IN_B"
        };

        public umsrBlockConnection IN_C_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Eingangswert",
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "IN_C_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "IN_C"
        };

        public umsrBlockConnection IN_D_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Eingangswert",
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "IN_D_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "IN_D"
        };

        /// <summary>
        /// The plain output uses selector 0, the same number as input A, so whether 0 means an
        /// input or an output depends on whether GetConValue or GetInConValue is called.
        /// </summary>
        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Ausgangswert",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Out_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "out"
        };

        /// <summary>
        /// Selector 16 reads the same bit 0 of DigiStateOut as out, but inverted in GetConValue, so
        /// the two outputs always report opposite values.
        /// </summary>
        public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Ausgangswert",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotOut_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "! out"
        };

        /// <summary>
        /// Selector 32 carries bin_var as an int, which makes it the only non-digital pin and the
        /// only one counted in NumericOutConnectionCount.
        /// </summary>
        public umsrBlockConnection Bin_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Bin_OutConnection",
            Desc = "Ausgangswert als Binärzahl",
            BindingVar = "bin_var",
            InIndex = 32,
            IsIn = true,
            Label = "bin"
        };

        //variable base addresses
        //0x0044
        public int bin_var_memaddr = 0x44;

        //constructors
        public umsrBlock_Digitale_Grundfunktionen_NOR(umsrDevice dev) : base(dev)
        {
            // SetDefaults fills every descriptive field and builds the connection arrays, so a
            // block created this way is usable before any device data arrives.
            SetDefaults();
        }

        public umsrBlock_Digitale_Grundfunktionen_NOR(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            // Device addresses are computed as Id * 0xC8 plus an offset, so Id must be set before
            // any device write; for example, Id 3 puts bin_var at 3 * 200 + 68 = 668.
            Id = id;

            SetDefaults();

            // ExtCode is assigned after SetDefaults and InitByExtCode runs a second time, so this
            // call sees the caller's code rather than the state SetDefaults left in MetaInfo.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        //used by bit array constructor
        public umsrBlock_Digitale_Grundfunktionen_NOR(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;

            SetDefaults();
            // Defaults are applied first so that nothing BlockInit takes from ba is overwritten by
            // them; InitByExtCode then runs last on the resulting state.
            BlockInit(id, ba);
            InitByExtCode();
        }

        //set defaults
        public void SetDefaults()
        {
            DataLength = 12;

            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            BlockName = "Digitale Grundfunktionen";
            BlockLabel = "d";
            BlockDesc =
                "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_NOR;
            Name = "NOR";
            Desc =
                "NOR-Verknüpfung \nBei der NOR-Verknüpfung wird das Ergebnis einer ODER-Verknüpfung umgedreht. Die Ausgangsvariable 'out' ist immer dann 0, wenn mindestens eine Eingangsvariable 'IN' den Wert 1 hat.";
            Label = "NOR";
            SymbolFile = "block_image/dg_nor.png";

            ValueVataTyp = 0;

            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;
            Param = 0x00000000;
            // All four inputs start low, so until SetInConValue or device data changes them every
            // GetInConValue selector reports false, 0 or 0.0.
            DigiStateIn = 0x00;

            // The connection arrays are built before InitByExtCode, so that call runs with all
            // pins already attached to this block.
            InitConnektionLists();

            InitByExtCode();

        }


        /// <summary>
        /// Reads the detail section in a fixed order: bin_var as a little-endian Int32, then the
        /// BlockId and ValSel pairs for A, B, C and D. This order must match GetBlockDetails, or
        /// every later field is read from the wrong offset.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // The backing field is assigned directly, so loading a record does not trigger the
            // setter's device write. BitConverter and the indexers throw if ba is shorter than pos
            // + 12, leaving pos partly advanced.
            _bin_var = BitConverter.ToInt32(ba, pos);
            pos += 4;



            // Each input takes two raw bytes, BlockId then ValSel, which are copied unchanged into
            // the connection; no range check is made, so any byte value is accepted.
            IN_A_Connection.BlockId = ba[pos];
            pos += 1;

            IN_A_Connection.ValSel = ba[pos];
            pos += 1;



            IN_B_Connection.BlockId = ba[pos];
            pos += 1;

            IN_B_Connection.ValSel = ba[pos];
            pos += 1;



            IN_C_Connection.BlockId = ba[pos];
            pos += 1;

            IN_C_Connection.ValSel = ba[pos];
            pos += 1;



            IN_D_Connection.BlockId = ba[pos];
            pos += 1;

            IN_D_Connection.ValSel = ba[pos];
            pos += 1;




        }

        /// <summary>
        /// Refreshes only bin_var from a device data buffer and consumes exactly 4 bytes at pos, so
        /// the caller's cursor ends up just past the integer.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int b = 0;
            b = BitConverter.ToInt32(ba, pos);
            pos += 4;


            // The field is written directly rather than through the bin_var setter, so a value
            // that came from the device is not sent back to it. PropertyChanged fires only when
            // the value actually differs.
            if (_bin_var != b)
            {
                _bin_var = b;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(
                    "bin_var"));
            }
        }



        /// <summary>
        /// Writes 4 bytes of bin_var, then BlockId and ValSel for A, B, C and D. pos ends 12 bytes
        /// past its start, and ba must have room for all 12.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {

            byte[] iarray;

            // BitConverter.GetBytes uses the host byte order, which matches the ToInt32 call that
            // reads the value back in InitBlockDetails on the same machine.
            iarray = BitConverter.GetBytes(bin_var);
            System.Buffer.BlockCopy(iarray, 0, ba, pos, iarray.Length);
            pos += 4;



            ba[pos] = IN_A_Connection.BlockId;
            pos += 1;
            ba[pos] = IN_A_Connection.ValSel;
            pos += 1;


            ba[pos] = IN_B_Connection.BlockId;
            pos += 1;
            ba[pos] = IN_B_Connection.ValSel;
            pos += 1;


            ba[pos] = IN_C_Connection.BlockId;
            pos += 1;
            ba[pos] = IN_C_Connection.ValSel;
            pos += 1;


            ba[pos] = IN_D_Connection.BlockId;
            pos += 1;
            ba[pos] = IN_D_Connection.ValSel;
            pos += 1;



        }

        /// <summary>
        /// Exposes the integer on output selector 32. A new value is first sent as four bytes to
        /// the device at Id * 0xC8 + 0x44, the same offset held in bin_var_memaddr. The local copy
        /// is then updated and PropertyChanged is raised; assigning an equal value does nothing.
        /// </summary>
        public int bin_var
        {
            get => _bin_var;
            set
            {
                if (_bin_var != value)
                {
                    // With no device or no command channel the write is skipped, but the local
                    // value still changes, so a block without a device still keeps the new number.
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 0xc8 + 0x44), 4, BitConverter.GetBytes(value));
                    //workaorund for LV_50 V3: update parameter in data struct of branotro after setting value
                    _bin_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(
                        "bin_var"));
                }
            }
        }


        //update connection lists
        public void InitConnektionLists()
        {
            // Fresh lists are built on each call and then replace the block's arrays. The
            // connection objects themselves are reused, so their BlockId and ValSel values carry
            // over a rebuild.
            List<umsrBlockConnection> InConnectionList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> OutConnectionList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> InternVariableList = new List<umsrInternVarDesc>();

            //add connections
            InConnectionList.Add(IN_A_Connection);
            // The list order A, B, C, D is the order the array exposes, matching selectors 0–3.
            InConnectionList.Add(IN_B_Connection);
            InConnectionList.Add(IN_C_Connection);
            InConnectionList.Add(IN_D_Connection);

            OutConnectionList.Add(Out_OutConnection);
            OutConnectionList.Add(NotOut_Connection);
            OutConnectionList.Add(Bin_OutConnection);


            //get number of appropriate connection types
            NumericOutConnectionCount =
                OutConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            // With the pins above, the counts come out as 0 numeric inputs, 4 digital inputs, 2
            // digital outputs and 1 numeric output (bin).
            NumericInConnectionCout = InConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = OutConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type)
                .Count();
            DigitalInConnectionCount = InConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();


            // add parents
            foreach (umsrBlockConnection cb in InConnectionList)
            {
                // Each pin gets this block as parentblock, so code that holds only a connection
                // can reach the block that owns it.
                cb.parentblock = this;
            }

            foreach (umsrBlockConnection cb in OutConnectionList)
            {
                cb.parentblock = this;
            }

            // InternVariableList ends up as an empty array rather than null.
            this.InConnectionList = InConnectionList.ToArray();
            this.OutConnectionList = OutConnectionList.ToArray();
            this.InternVariableList = InternVariableList.ToArray();
        }

        //----------------- Get Values   ----------------------------
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Selector n tests bit n of DigiStateIn (mask 1 << n); with DigiStateIn = 0x05,
            // selectors 0 and 2 give true and selectors 1 and 3 give false.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 0x01) != 0);
                    return true;
                case 1:
                    val = ((DigiStateIn & 0x02) != 0);
                    return true;
                case 2:
                    val = ((DigiStateIn & 0x04) != 0);
                    return true;
                case 3:
                    val = ((DigiStateIn & 0x08) != 0);
                    return true;
            }

            // Any other selector leaves val untouched and returns false, so the caller can tell an
            // unknown pin from a low one.
            return false;
        }

        /// <summary>
        /// Uses the same bit mapping as the bool overload, giving 1 for a set bit and 0 for a clear
        /// one.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 0x01) != 0 ? 1 : 0);
                    return true;
                case 1:
                    val = ((DigiStateIn & 0x02) != 0 ? 1 : 0);
                    return true;
                case 2:
                    val = ((DigiStateIn & 0x04) != 0 ? 1 : 0);
                    return true;
                case 3:
                    val = ((DigiStateIn & 0x08) != 0 ? 1 : 0);
                    return true;
            }

            return false;
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 0x01) != 0 ? 1.0f : 0.0f);
                    return true;
                case 1:
                    val = ((DigiStateIn & 0x02) != 0 ? 1.0f : 0.0f);
                    return true;
                case 2:
                    val = ((DigiStateIn & 0x04) != 0 ? 1.0f : 0.0f);
                    return true;
                case 3:
                    val = ((DigiStateIn & 0x08) != 0 ? 1.0f : 0.0f);
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Unlike the ref overloads, this one cannot signal an unknown selector: it returns 0.0,
        /// the same value as a low input.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (((DigiStateIn & 0x01) != 0 ? 1.0d : 0.0d));
                case 1:
                    return (((DigiStateIn & 0x02) != 0 ? 1.0d : 0.0d));
                case 2:
                    return (((DigiStateIn & 0x04) != 0 ? 1.0d : 0.0d));
                case 3:
                    return (((DigiStateIn & 0x08) != 0 ? 1.0d : 0.0d));
            }

            return 0.0d;
        }

        /// <summary>
        /// Labels are keyed by the output selectors 0, 16 and 32; any other selector yields an
        /// empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "out";

                case 16:
                    return "!out";

                case 32:
                    return "bin";
            }

            return "";
        }

        /// <summary>
        /// Input labels follow selectors 0–3; anything else gives an empty string.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "IN_A";

                case 1:
                    return "IN_B";

                case 2:
                    return "IN_C";

                case 3:
                    return "IN_D";
            }

            return "";
        }

        // --------------------- Set Values     -----------------------------

        public override void SetInConValue(int valsel, bool val)
        {
            // Setting ORs in the input's bit, and clearing ANDs with a mask that has only that bit
            // off, so the other inputs stay as they were; for example, 0x05 with selector 2
            // cleared becomes 0x05 & 0xFFFB = 0x01.
            switch (valsel)
            {
                case 0:
                    if (val)
                        DigiStateIn |= 0x01;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val)
                        DigiStateIn |= 0x02;
                    else
                        DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    if (val)
                        DigiStateIn |= 0x04;
                    else
                        DigiStateIn &= 0xFFFB;
                    break;
                case 3:
                    if (val)
                        DigiStateIn |= 0x08;
                    else
                        DigiStateIn &= 0xFFF7;
                    break;
            }
        }

        /// <summary>
        /// Any nonzero int counts as high, so 2 or -1 sets the bit just as 1 does.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                        DigiStateIn |= 0x01;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val != 0)
                        DigiStateIn |= 0x02;
                    else
                        DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    if (val != 0)
                        DigiStateIn |= 0x04;
                    else
                        DigiStateIn &= 0xFFFB;
                    break;
                case 3:
                    if (val != 0)
                        DigiStateIn |= 0x08;
                    else
                        DigiStateIn &= 0xFFF7;
                    break;
            }
        }

        /// <summary>
        /// Any value that does not compare equal to zero sets the bit, including NaN; both 0.0f and
        /// -0.0f clear it.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                        DigiStateIn |= 0x01;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val != 0)
                        DigiStateIn |= 0x02;
                    else
                        DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    if (val != 0)
                        DigiStateIn |= 0x04;
                    else
                        DigiStateIn &= 0xFFFB;
                    break;
                case 3:
                    if (val != 0)
                        DigiStateIn |= 0x08;
                    else
                        DigiStateIn &= 0xFFF7;
                    break;
            }
        }

        /// <summary>
        /// Sends the input word to the device while holding DataUpdateLock. If the lock cannot be
        /// taken within 1000 ms, the call returns without sending anything and the device keeps its
        /// previous inputs.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
            {
                //failed to enter sync section
                return;
            }

            try
            {
                //determine ba and pos
                byte[] ba = null;
                int pos = 0;

                // All four input bits share one word, so every selector 0–3 sends the whole
                // DigiStateIn to Id * 0xC8 + DigiStateInAddrOffset, and a change to one input also
                // resends the other three.
                switch (valsel)
                {
                    case 0:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        pos = (int)DigiStateInAddrOffset;
                        break;
                    case 1:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        pos = (int)DigiStateInAddrOffset;
                        break;
                    case 2:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        pos = (int)DigiStateInAddrOffset;
                        break;
                    case 3:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        pos = (int)DigiStateInAddrOffset;
                        break;
                }

                // Selectors outside 0–3 leave ba null and nothing is written; otherwise the length
                // sent is the byte size of DigiStateIn.
                if (ba != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 0xc8 + pos), (uint)ba.Length, ba);
            }
            finally
            {
                // Exit sits in finally, so the lock is released even when the device call throws.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }

        //------------------  Out Connectoin Values    ------------------------

        public override bool GetConValue(int valsel, ref bool val)
        {
            // Only bit 0 of DigiStateOut is consulted, and it serves both digital outputs.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateOut & 0x01) != 0);
                    return true;

                // The inverted output reports true when bit 0 is clear, so for DigiStateOut = 0x00
                // out is false and !out is true.
                case 16:
                    val = ((DigiStateOut & 0x01) == 0);
                    return true;

                // Read as a bool, the integer output is true for any nonzero bin_var.
                case 32:
                    val = (bin_var != 0);
                    return true;
            }

            return false;
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (((DigiStateOut & 0x01) != 0) ? 1 : 0);
                    return true;

                case 16:
                    val = (((DigiStateOut & 0x01) != 0) ? 0 : 1);
                    return true;

                // The int overload returns bin_var unchanged, so 37 stays 37, whereas the digital
                // selectors give only 0 or 1.
                case 32:
                    val = bin_var;
                    return true;
            }

            return false;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (((DigiStateOut & 0x01) != 0) ? 1.0f : 0.0f);
                    return true;

                case 16:
                    val = (((DigiStateOut & 0x01) != 0) ? 0.0f : 1.0f);
                    return true;

                // The int-to-float conversion is exact only up to a magnitude of 2^24; larger
                // bin_var values may be rounded.
                case 32:
                    val = bin_var;
                    return true;

            }

            return false;
        }


        //------------ Connector Types -------------------------
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Unknown output selectors give BlockConnectionDataTyp.No.
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;

                case 16:
                    return BlockConnectionDataTyp.dig_type;

                case 32:
                    return BlockConnectionDataTyp.int_type;


            }
            return BlockConnectionDataTyp.No;
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;

                // The input type lookup also accepts 16–19, that is 16 plus each input's selector,
                // and reports them as digital like 0–3; all other values give No.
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

                case 3:
                    return BlockConnectionDataTyp.dig_type;

                case 19:
                    return BlockConnectionDataTyp.dig_type;
            }
            return BlockConnectionDataTyp.No;
        }
    }
}
