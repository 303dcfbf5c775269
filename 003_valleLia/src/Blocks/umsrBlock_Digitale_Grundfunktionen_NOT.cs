/*
 * Describes a device logic block filed under the NOT function code, with one digital input, IN_A,
 * kept as bit 0 of DigiStateIn. Its two digital outputs both read bit 0 of DigiStateOut, the one
 * at selector 16 inverted. It uses the same selector scheme as the NOR block: input 0, outputs 0
 * and 16. The detail section holds only A's BlockId and ValSel, written by GetBlockDetails and
 * read by InitBlockDetails in the same order. Input changes are stored in DigiStateIn and sent to
 * the device by WriteInValaue; the output bit is only read here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// There is no integer output, so unlike the NOR block this class has no bin_var and no numeric
    /// pins.
    /// </summary>
    public class umsrBlock_Digitale_Grundfunktionen_NOT : umsrBlock
    {
        //IO Connections
        public umsrBlockConnection IN_A_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Eingangswert",
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "IN_A_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "IN_A"
        };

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
        /// Selector 16 is the inverse of out, so the two outputs always report opposite values.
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

        //constructors
        public umsrBlock_Digitale_Grundfunktionen_NOT(umsrDevice dev) : base(dev)
        {
            // SetDefaults fills every descriptive field and builds the arrays for one input and
            // two outputs.
            SetDefaults();
        }

        public umsrBlock_Digitale_Grundfunktionen_NOT(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            // Id is set first because WriteInValaue addresses the device at Id * 0xC8 plus
            // DigiStateInAddrOffset.
            Id = id;

            SetDefaults();

            // Setting ExtCode after SetDefaults and then repeating InitByExtCode lets the caller's
            // code take effect instead of the defaults.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        //used by bit array constructor
        public umsrBlock_Digitale_Grundfunktionen_NOT(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;

            SetDefaults();
            // Defaults are applied before BlockInit, so nothing BlockInit reads from ba is
            // overwritten by them.
            BlockInit(id, ba);
            InitByExtCode();
        }

        //set defaults
        public void SetDefaults()
        {
            // DataLength is the 8 state bytes from record offset 60; the connection pair follows
            // them.
            DataLength = 8;

            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            BlockName = "Digitale Grundfunktionen";
            BlockLabel = "d";
            BlockDesc =
                "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";

            // BlockCode and the group texts are the same as the NOR block's; FunctionCode, Name,
            // Desc, Label and SymbolFile are what set this block apart.
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_NOT;
            Name = "NOT";
            Desc =
                "Negation einer UND- oder OR-Verknüpfung \nDas Ergebnis einer UND- oder einer ODER-Verknüpfung kann negiert werden. Der Eingang wird negiert als Ausgang, d.h. wenn 'IN_A' = 1 dann ist 'out' = 0.";


            Label = "NOT";
            SymbolFile = "block_image/dg_not.png";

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
            // The input starts low, so before any update every GetInConValue call for selector 0
            // reports false, 0 or 0.0.
            DigiStateIn = 0x00;

            // The arrays are built before InitByExtCode runs, so that call sees the pins already
            // attached to this block.
            InitConnektionLists();

            InitByExtCode();

        }


        /// <summary>
        /// The detail section is only two bytes, A's BlockId then ValSel, with no leading integer
        /// as in the NOR block. pos advances by exactly 2, matching GetBlockDetails.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {



            IN_A_Connection.BlockId = ba[pos];
            pos += 1;

            IN_A_Connection.ValSel = ba[pos];
            pos += 1;



        }

        /// <summary>
        /// There is no detail value to refresh, so nothing is read and pos stays where it was.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
        }

        /// <summary>
        /// Writes the same two bytes that InitBlockDetails reads, so a record written here and read
        /// back restores A's connection.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            ba[pos] = IN_A_Connection.BlockId;
            pos += 1;
            ba[pos] = IN_A_Connection.ValSel;
            pos += 1;
        }

        //update connection lists
        public void InitConnektionLists()
        {
            // The lists are rebuilt on each call and turned into arrays. The same connection
            // objects are reused, so their BlockId and ValSel values carry over.
            List<umsrBlockConnection> InConnectionList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> OutConnectionList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> InternVariableList = new List<umsrInternVarDesc>();

            //add connections
            InConnectionList.Add(IN_A_Connection);

            OutConnectionList.Add(Out_OutConnection);
            OutConnectionList.Add(NotOut_Connection);


            //get number of appropriate connection types
            NumericOutConnectionCount =
                OutConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            // The counts come out as 0 numeric inputs, 1 digital input, 2 digital outputs and 0
            // numeric outputs.
            NumericInConnectionCout = InConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = OutConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type)
                .Count();
            DigitalInConnectionCount = InConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();


            // add parents
            foreach (umsrBlockConnection cb in InConnectionList)
            {
                cb.parentblock = this;
            }

            foreach (umsrBlockConnection cb in OutConnectionList)
            {
                cb.parentblock = this;
            }

            // InternVariableList becomes an empty array, not null.
            this.InConnectionList = InConnectionList.ToArray();
            this.OutConnectionList = OutConnectionList.ToArray();
            this.InternVariableList = InternVariableList.ToArray();
        }

        //----------------- Get Values   ----------------------------
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Only selector 0 is known, and it tests bit 0 of DigiStateIn.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 0x01) != 0);
                    return true;
            }

            // Other selectors leave val unchanged and return false.
            return false;
        }

        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 0x01) != 0 ? 1 : 0);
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
            }

            return false;
        }

        /// <summary>
        /// Returns 0.0 both for a low input and for an unknown selector, so this overload cannot
        /// tell the two apart.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (((DigiStateIn & 0x01) != 0 ? 1.0d : 0.0d));
            }

            return 0.0d;
        }

        /// <summary>
        /// Labels exist for output selectors 0 and 16; any other selector gives an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "out";

                case 16:
                    return "!out";
            }

            return "";
        }

        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "IN_A";
            }

            return "";
        }

        // --------------------- Set Values     -----------------------------

        public override void SetInConValue(int valsel, bool val)
        {
            // Setting ORs in bit 0 and clearing ANDs with 0xFFFE, so any other bits in DigiStateIn
            // are kept; for example, 0x03 cleared becomes 0x02.
            switch (valsel)
            {
                case 0:
                    if (val)
                        DigiStateIn |= 0x01;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
            }
        }

        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    // Any nonzero int sets the bit, and 0 clears it.
                    if (val != 0)
                        DigiStateIn |= 0x01;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    // Any float not equal to zero, NaN included, sets the bit; 0.0f and -0.0f
                    // clear it.
                    if (val != 0)
                        DigiStateIn |= 0x01;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
            }
        }

        /// <summary>
        /// Sends DigiStateIn to the device while holding DataUpdateLock; if the lock is not free
        /// within 1000 ms, the call returns without sending.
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

                // Only selector 0 produces data: the whole DigiStateIn word goes to Id * 0xC8 +
                // DigiStateInAddrOffset, so for Id 2 the address is 400 plus that offset.
                switch (valsel)
                {
                    case 0:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        pos = (int)DigiStateInAddrOffset;
                        break;
                }

                // Any other selector leaves ba null, so nothing is sent.
                if (ba != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 0xc8 + pos), (uint)ba.Length, ba);
            }
            finally
            {
                // The lock is released in finally, even if the device call throws.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }

        //------------------  Out Connectoin Values    ------------------------

        public override bool GetConValue(int valsel, ref bool val)
        {
            // Both outputs read bit 0 of DigiStateOut.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateOut & 0x01) != 0);
                    return true;

                // This is the inverse of out: with DigiStateOut = 0x01, out is true and !out is
                // false.
                case 16:
                    val = ((DigiStateOut & 0x01) == 0);
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Gives 1 or 0 for out and the opposite for the inverse; unknown selectors return false
        /// and leave val untouched.
        /// </summary>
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

            }

            return false;
        }

        /// <summary>
        /// Uses the same mapping as the int overload, with 1.0f and 0.0f.
        /// </summary>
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

            }

            return false;
        }


        //------------ Connector Types -------------------------
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Unknown output selectors yield No.
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;

                case 16:
                    return BlockConnectionDataTyp.dig_type;

            }
            return BlockConnectionDataTyp.No;
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;

                // Selector 16 is also accepted as an input selector and reported as digital, like
                // 0; every other value gives No.
                case 16:
                    return BlockConnectionDataTyp.dig_type;
            }
            return BlockConnectionDataTyp.No;
        }
    }
}
