/*
 * Models a four-input NAND logic block whose state sits on a device, and keeps a local copy of
 * that state. The four digital inputs are bits 0 to 3 of DigiStateIn, and the outputs are read
 * from bit 0 of DigiStateOut and from bin_var. The block is either built from defaults or loaded
 * from a byte record through InitBlockDetails, and GetBlockDetails writes the same 12 bytes back.
 * Later reads go through BlockDataDetailsUpdate, which changes only the local copy. Changes to
 * inputs and to bin_var go to the device with umsr_BlockSetBlockConfig at address Id * 200 plus an
 * offset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using norvavan;

namespace valleLia.Blocks
{
    /*
    Dieser C#-Code ist eine Klasse namens "umsrBlock_Digitale_Grundfunktionen_NAND", die eine Unterklasse von "umsrBlock" ist. Diese Klasse stellt eine digitale Logikfunktion namens "NAND" dar.

    Die Klasse enthält verschiedene Eigenschaften, wie Eingangsverbindungen, Ausgangsverbindungen, Speicheradressen, Metadaten und vieles mehr. Sie enthält auch Methoden zum Initialisieren, Aktualisieren und Abrufen von Daten aus den Eingangsverbindungen.
    */

    public class umsrBlock_Digitale_Grundfunktionen_NAND : umsrBlock
    {
        /// <summary>
        /// Backing value of bin_var. InitBlockDetails and BlockDataDetailsUpdate write it directly,
        /// so loading or refreshing it never sends a write back to the device; only the bin_var
        /// setter does that.
        /// </summary>
        private int _bin_var;
        /// <summary>
        /// digitaler Eingang
        /// </summary>
        public umsrBlockConnection IN_A_Connection { get; set; } = new umsrBlockConnection()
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
        /// digitaler Eingang
        /// </summary>
        public umsrBlockConnection IN_B_Connection { get; set; } = new umsrBlockConnection()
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

        /// <summary>
        /// digitaler Eingang
        /// </summary>
        public umsrBlockConnection IN_C_Connection { get; set; } = new umsrBlockConnection()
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

        /// <summary>
        /// digitaler Eingang
        /// </summary>
        public umsrBlockConnection IN_D_Connection { get; set; } = new umsrBlockConnection()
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
        /// digitaler Ausgang
        /// </summary>
        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection()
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
        /// digitaler Ausgang
        /// </summary>
        public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Ausgangswert",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotOut_Connection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "! out"
        };

        /// <summary>
        /// Numerischer Ausgang
        /// </summary>
        public umsrBlockConnection Bin_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Bin_OutConnection",
            Desc = "Das Eingangsmuster wird als Binärzahl betrachtet und als Zahl ausgegeben.",
            BindingVar = "bin_var",
            InIndex = 32,
            IsIn = false,
            Label = "bin"
        };

        /// <summary>
        /// Offset of bin_var within the block's address range. The bin_var setter writes to the
        /// literal 68 and does not read this field, so a new value here does not move that write.
        /// </summary>
        public int bin_var_memaddr = 68;

        /// <summary>
        /// Initialisiert eine neue Instanz der umsrBlock_Digitale_Grundfunktionen_NAND-Klasse.
        /// </summary>
        /// <param name="dev">Das Gerätehandle.</param>
        public umsrBlock_Digitale_Grundfunktionen_NAND(umsrSystem.umsrDevice dev) : base(dev)
        {
            // Id keeps its default here, so any address this instance later computes as Id * 200 +
            // offset starts at block 0 until Id is assigned.
            SetDefaults();
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der umsrBlock_Digitale_Grundfunktionen_NAND-Klasse mit den angegebenen Parametern.
        /// </summary>
        /// <param name="dev">Das Gerätehandle.</param>
        /// <param name="id">Die Block-ID.</param>
        /// <param name="ExtCode">Der externe Code.</param>
        public umsrBlock_Digitale_Grundfunktionen_NAND(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            // Id is set before SetDefaults so that everything SetDefaults triggers already sees
            // the final block id.
            Id = id;
            SetDefaults();
            // SetDefaults has already run InitByExtCode once with the previous ExtCode. Assigning
            // ExtCode afterwards and calling InitByExtCode again makes the second run use the
            // given code.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der umsrBlock_Digitale_Grundfunktionen_NAND-Klasse mit den angegebenen Parametern.
        /// </summary>
        /// <param name="dev">Das Gerätehandle.</param>
        /// <param name="id">Die Block-ID.</param>
        /// <param name="ba">Das Byte-Array mit den Block-Informationen.</param>
        public umsrBlock_Digitale_Grundfunktionen_NAND(umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;

            // Defaults come first so that whatever BlockInit takes from ba is applied on top of
            // them rather than being overwritten.
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Setzt die Standardwerte für die umsrBlock_Digitale_Grundfunktionen_NAND-Instanz.
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the 4-byte
            // bin_var (bytes 60..71). The connection bytes follow it.
            DataLength = 12;
            // Group-level identity shared by all digital basic functions; FunctionCode below is
            // what marks this block as NAND within that group.
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            BlockName = "Digitale Grundfunktionen";
            BlockLabel = "d";
            BlockDesc =
                "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_NAND;
            Name = "NAND";
            Desc =
                "NAND-Verknüpfung \nDurch die Negation wird bei der NAND-Verknüpfung das Ergebnis einer UND-Verknüpfung umgedreht. Die Ausgangsvariable 'out' hat nur dann den Wert 0, wenn alle Eingangsvariablen 'IN' den Wert 1 haben.";
            Label = "NAND";
            SymbolFile = "block_image/dg_nand.png";
            ValueVataTyp = 0;

            // MetaInfo fields are reset to fixed start values; position and category are left for
            // the editor or a loaded record to fill in.
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;
            Param = 0;

            // Clears all four input bits, so every input starts as 0 until SetInConValue or a
            // device read changes it.
            DigiStateIn = 0;

            // The connection arrays are built from the property instances that exist at this
            // moment. Replacing a connection property later leaves the arrays holding the old
            // object unless this is called again.
            InitConnektionLists();
            InitByExtCode();
        }


        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Layout of this block's detail section is fixed: 4 bytes bin_var, then one
            // BlockId/ValSel byte pair each for IN_A to IN_D, 12 bytes in all. GetBlockDetails
            // must write the same fields in the same order.
            _bin_var = BitConverter.ToInt32(ba, pos);
            // The four bytes are read with BitConverter, which uses machine byte order, and
            // GetBlockDetails writes them with the same byte order. Example: with pos = 60 the
            // BlockId/ValSel pairs start at 64 and pos ends at 72.
            pos += 4;

            // Only BlockId and ValSel of the inputs are stored in the record. The output
            // connections have no bytes here, so the three outputs take nothing from the record.
            IN_A_Connection.BlockId = ba[pos++];
            IN_A_Connection.ValSel = ba[pos++];
            IN_B_Connection.BlockId = ba[pos++];
            IN_B_Connection.ValSel = ba[pos++];
            IN_C_Connection.BlockId = ba[pos++];
            IN_C_Connection.ValSel = ba[pos++];
            IN_D_Connection.BlockId = ba[pos++];
            IN_D_Connection.ValSel = ba[pos++];
        }

        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Reads only the 4-byte bin_var and always advances pos by 4, even when the value is
            // unchanged, so the caller's position stays in step with the record.
            int ref_val = 0;
            ref_val = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // The event fires only on a real change. Assigning the backing field instead of the
            // property keeps a value that came from the device from being written back to it.
            if (_bin_var != ref_val)
            {
                _bin_var = ref_val;
                OnPropertyChanged(new PropertyChangedEventArgs("bin_var"));
            }
        }

        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // BitConverter.GetBytes on an int yields 4 bytes, matching the pos += 4 below. ba must
            // have at least 12 free bytes from pos onward, or the copy or the byte writes throw.
            var bin_var_Array = BitConverter.GetBytes(bin_var);
            Buffer.BlockCopy(bin_var_Array, 0, ba, pos, bin_var_Array.Length);
            pos += 4;

            ba[pos++] = IN_A_Connection.BlockId;
            ba[pos++] = IN_A_Connection.ValSel;
            ba[pos++] = IN_B_Connection.BlockId;
            ba[pos++] = IN_B_Connection.ValSel;
            ba[pos++] = IN_C_Connection.BlockId;
            ba[pos++] = IN_C_Connection.ValSel;
            ba[pos++] = IN_D_Connection.BlockId;
            ba[pos++] = IN_D_Connection.ValSel;
        }


        public int bin_var
        {
            get { return _bin_var; }
            set
            {
                // The early return on an equal value also suppresses the device write and the
                // PropertyChanged event.
                if (_bin_var == value) { return; }  // do not continue if no value to change

                // Without a device or command channel the new value is still stored locally and
                // announced. Example: Id = 3 gives address 3 * 200 + 68 = 668, with 4 bytes
                // written.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), (uint)4, BitConverter.GetBytes(value));
                _bin_var = value; OnPropertyChanged(new PropertyChangedEventArgs("bin_var"));
            }
        }

        public void InitConnektionLists()
        {
            // The order of adding sets the index of each connection in InConnectionList and
            // OutConnectionList. The internal variable list stays empty for this block.
            List<umsrBlockConnection> inConList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outConList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internVarList = new List<umsrInternVarDesc>();

            inConList.Add(IN_A_Connection);
            inConList.Add(IN_B_Connection);
            inConList.Add(IN_C_Connection);
            inConList.Add(IN_D_Connection);

            outConList.Add(Out_OutConnection);
            outConList.Add(NotOut_Connection);
            outConList.Add(Bin_OutConnection);

            // With the connections as defined these counts come to 1 numeric output (bin), 0
            // numeric inputs, 2 digital outputs and 4 digital inputs.
            NumericOutConnectionCount = outConList
                .Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inConList
                .Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outConList
                .Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inConList
                .Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Each connection gets a back reference to this block, so code that holds only a
            // connection can reach the block that owns it.
            foreach (umsrBlockConnection con in inConList)
            {
                con.parentblock = this;
            }

            foreach (umsrBlockConnection con in outConList)
            {
                con.parentblock = this;
            }

            InConnectionList = inConList.ToArray();
            OutConnectionList = outConList.ToArray();
            InternVariableList = internVarList.ToArray();
        }

        public override bool GetInConValue(int valsel, ref bool val)
        {
            // valsel 0 to 3 selects bits 0 to 3 of DigiStateIn, matching the InIndex of IN_A to
            // IN_D. Example: DigiStateIn = 0x05 gives true for 0 and 2 and false for 1 and 3.
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 0x01) > 0;
                    break;
                case 1:
                    val = (DigiStateIn & 0x02) > 0;
                    break;
                case 2:
                    val = (DigiStateIn & 0x04) > 0;
                    break;
                case 3:
                    val = (DigiStateIn & 0x08) > 0;
                    break;

                default:
                    // An unknown valsel returns false and leaves val as the caller passed it.
                    return false;
            }
            return true;
        }

        public override bool GetInConValue(int valsel, ref int val)
        {
            // Same bit mapping as the bool overload, reported as 1 or 0.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 0x01) > 0) ? 1 : 0;
                    break;
                case 1:
                    val = ((DigiStateIn & 0x02) > 0) ? 1 : 0;
                    break;
                case 2:
                    val = ((DigiStateIn & 0x04) > 0) ? 1 : 0;
                    break;
                case 3:
                    val = ((DigiStateIn & 0x08) > 0) ? 1 : 0;
                    break;

                default:
                    return false;
            }
            return true;
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            // Same bit mapping, reported as 1.0 or 0.0.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 0x01) > 0) ? 1 : 0;
                    break;
                case 1:
                    val = ((DigiStateIn & 0x02) > 0) ? 1 : 0;
                    break;
                case 2:
                    val = ((DigiStateIn & 0x04) > 0) ? 1 : 0;
                    break;
                case 3:
                    val = ((DigiStateIn & 0x08) > 0) ? 1 : 0;
                    break;

                default:
                    return false;
            }
            return true;
        }

        public override double GetInConValue(int valsel)
        {
            // Unlike the ref overloads there is no success flag here: an unknown valsel also
            // returns 0, which cannot be told apart from a cleared input bit.
            switch (valsel)
            {
                case 0:
                    return ((DigiStateIn & 0x01) > 0) ? 1 : 0; 
                case 1:
                    return ((DigiStateIn & 0x02) > 0) ? 1 : 0;
                case 2:
                    return ((DigiStateIn & 0x04) > 0) ? 1 : 0;
                case 3:
                    return ((DigiStateIn & 0x08) > 0) ? 1 : 0;
                default:
                    return 0;
            }
        }

        public override string GetOutLabel(int valsel)
        {
            // The accepted codes 0, 16 and 32 are the InIndex values of the three output
            // connections. Any other code yields an empty string.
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

        public override string GetInLabel(int valsel)
        {
            // Codes 0 to 3 match the InIndex values of the input connections. Any other code
            // yields an empty string.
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

        public override void SetInConValue(int valsel, bool val)
        {
            // Changes only the local bit and sends nothing to the device; WriteInValaue pushes the
            // state afterwards. Each clear mask removes one bit and keeps the other low 16 bits.
            // Example: DigiStateIn = 0x0B, valsel 1, false gives 0x0B & 0xFFFD = 0x09. An unknown
            // valsel changes nothing.
            switch (valsel)
            {
                case 0:
                    if (val) DigiStateIn |= 1;
                    else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val) DigiStateIn |= 2;
                    else DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    if (val) DigiStateIn |= 4;
                    else DigiStateIn &= 0xFFFB;
                    break;
                case 3:
                    if (val) DigiStateIn |= 8;
                    else DigiStateIn &= 0xFFF7;
                    break;
            }
        }

        public override void SetInConValue(int valsel, int val)
        {
            // Any nonzero value sets the bit and only 0 clears it. Example: val = -1 sets the bit.
            switch (valsel)
            {
                case 0:
                    if (val != 0) DigiStateIn |= 1;
                    else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val != 0) DigiStateIn |= 2;
                    else DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    if (val != 0) DigiStateIn |= 4;
                    else DigiStateIn &= 0xFFFB;
                    break;
                case 3:
                    if (val != 0) DigiStateIn |= 8;
                    else DigiStateIn &= 0xFFF7;
                    break;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {
            // Any value that does not compare equal to 0 sets the bit, so negative numbers and NaN
            // also set it, while 0.0 and -0.0 clear it.
            switch (valsel)
            {
                case 0:
                    if (val != 0) DigiStateIn |= 1;
                    else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val != 0) DigiStateIn |= 2;
                    else DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    if (val != 0) DigiStateIn |= 4;
                    else DigiStateIn &= 0xFFFB;
                    break;
                case 3:
                    if (val != 0) DigiStateIn |= 8;
                    else DigiStateIn &= 0xFFF7;
                    break;
            }
        }

        public override void WriteInValaue(int valsel)
        {
            // Waits at most 1000 ms for DataUpdateLock. On timeout it returns without writing
            // anything and without telling the caller. Because the return comes before the try,
            // the finally block never releases a lock that was not taken.
            if (!Monitor.TryEnter(DataUpdateLock, 1000)) { return; }
            try
            {
                byte[] bytes = null;
                int bytesOffset = 0;

                // All four inputs share one state word, so writing any input sends the full
                // DigiStateIn with the current bits of the other three inputs as well. The number
                // of bytes sent is the size BitConverter.GetBytes produces for the type of
                // DigiStateIn.
                switch (valsel)
                {
                    case 0:
                        bytes = BitConverter.GetBytes(DigiStateIn);
                        bytesOffset = DigiStateInAddrOffset;
                        break;
                    case 1:
                        bytes = BitConverter.GetBytes(DigiStateIn);
                        bytesOffset = DigiStateInAddrOffset;
                        break;
                    case 2:
                        bytes = BitConverter.GetBytes(DigiStateIn);
                        bytesOffset = DigiStateInAddrOffset;
                        break;
                    case 3:
                        bytes = BitConverter.GetBytes(DigiStateIn);
                        bytesOffset = DigiStateInAddrOffset;
                        break;
                    default:
                        break;
                }

                // An unknown valsel leaves bytes null, and no write is sent.
                if (bytes != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + bytesOffset), (uint)bytes.Length, bytes);
            }
            finally
            {
                Monitor.Exit(DataUpdateLock);
            }
        }

        public override bool GetConValue(int valsel, ref bool val)
        {
            // These report the stored DigiStateOut and bin_var; the NAND result is not computed
            // here from the input bits. Code 16 is the inverse of bit 0, and code 32 maps bin_var
            // to true when it is nonzero. Example: bin_var = 5 gives true.
            switch (valsel)
            {
                case 0:
                    val = (DigiStateOut & 0x01) > 0;
                    break;
                case 16:
                    val = (DigiStateOut & 0x01) == 0;
                    break;
                case 32:
                    val = bin_var != 0;
                    break;
                default:
                    return false;
            }
            return true;
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            // Code 16 gives 1 when bit 0 of DigiStateOut is clear and 0 when it is set. Code 32
            // returns bin_var unchanged.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateOut & 0x01) > 0) ? 1 : 0;
                    break;
                case 16:
                    val = ((DigiStateOut & 0x01) > 0) ? 0 : 1;
                    break;
                case 32:
                    val = bin_var;
                    break;
                default:
                    return false;
            }
            return true;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            // Same mapping as the int overload. Code 32 converts bin_var to float, which is exact
            // for values up to 2^24 in magnitude.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateOut & 0x01) > 0) ? 1 : 0;
                    break;
                case 16:
                    val = ((DigiStateOut & 0x01) > 0) ? 0 : 1;
                    break;
                case 32:
                    val = bin_var;
                    break;
                default:
                    return false;
            }
            return true;
        }

        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // The types returned here match the DataType of Out_OutConnection, NotOut_Connection
            // and Bin_OutConnection for codes 0, 16 and 32.
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 32:
                    return BlockConnectionDataTyp.int_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Codes 0 to 3 and 16 to 19 are all reported as digital, although the input
            // connections of this block use InIndex 0 to 3 only. Any other code returns No.
            switch (valsel)
            {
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

                case 3:
                    return BlockConnectionDataTyp.dig_type;

                case 19:
                    return BlockConnectionDataTyp.dig_type;

                default:
                    return BlockConnectionDataTyp.No;
            }
        }
    }
}
