/*
 * Models a digital marker block that holds one bit: its single input selects a source block and
 * value, and its two outputs give the device's output bit plain and inverted. Every constructor
 * runs SetDefaults, which fixes the metadata and builds the connection arrays; the byte-array
 * constructor then hands the data to BlockInit and runs InitByExtCode again. InitBlockDetails and
 * GetBlockDetails read and write the same two bytes in the same order. Input values live in bit 0
 * of DigiStateIn and reach the device only through WriteInValaue. Outputs are read from bit 0 of
 * DigiStateOut.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valleLia.umsrSystem;
using System.Windows;
using System.Threading;




namespace valleLia.Blocks
{
    public class umsrBlock_Merker_Und_Datenlisten_Digital : umsrBlock
    {
        /// <summary>
        /// InIndex 0 matches valsel 0, the only value handled by the GetInConValue and
        /// SetInConValue overloads.
        /// </summary>
        public umsrBlockConnection In_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Eingangswert",
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "In_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "in",
        };

        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Ausgangswert",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Out_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "out",
        };

        /// <summary>
        /// Shares its BindingVar with Out_OutConnection; IsNot and InIndex 16 line up with case 16
        /// in GetConValue, which returns the negated bit.
        /// </summary>
        public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection()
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
            Label = "! out",
        };

        public umsrBlock_Merker_Und_Datenlisten_Digital(umsrDevice dev) : base(dev) { SetDefaults(); }

        /// <summary>
        /// SetDefaults has already run InitByExtCode with the earlier ExtCode, so the new code is
        /// stored and InitByExtCode is called again for it to take effect.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Digital(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Defaults are set first so that BlockInit works on a fully built block, and InitByExtCode
        /// is run last on whatever the data left behind.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Digital(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        public void SetDefaults()
        {
            DataLength = 8;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;

            BlockName = "Merker und Datenlisten";
            BlockLabel = "M";
            BlockDesc = "Funktionsgruppe der Merker und Datenlisten\n Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben.\n In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden .\n";

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_DIGITAL;
            Name = "Digital";
            Desc = "Digitaler Merker zum Abfragen oder Setzen eines digitalen Zustands.";
            Label = "d";
            SymbolFile = "block_image/boolmerker.png";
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

            Param = 0;


            DigiStateIn = 0;

            // InitConnektionLists can run here because the connection properties are set by their
            // initializers before any constructor body runs.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads the source block id and then its value selector, advancing pos by 2. This order
        /// must match GetBlockDetails, and ba needs at least pos + 2 bytes or indexing throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            In_Connection.BlockId = ba[pos];
            pos++;
            In_Connection.ValSel = ba[pos];
            pos++;      
        }

        /// <summary>
        /// The block carries no extra runtime data, so pos is left unchanged.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            //nothing
        }

        /// <summary>
        /// Writes the two bytes in the order InitBlockDetails reads them, so a block written here
        /// is read back the same way.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            ba[pos] = In_Connection.BlockId;
            pos++;
            ba[pos] = In_Connection.ValSel;
            pos++;
        }

        public void InitConnektionLists()
        {
            var inlist = new List<umsrBlockConnection>();
            var outlist = new List<umsrBlockConnection>();
            var varlist = new List<umsrInternVarDesc>();

            inlist.Add(In_Connection);

            outlist.Add(Out_OutConnection);
            outlist.Add(NotOut_Connection);

            //Zählen
            NumericOutConnectionCount = outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            //Parentblock initialisieren
            foreach (var con in inlist)    con.parentblock = this;
            // Every connection gets this block as its parentblock. InternVariableList ends up an
            // empty array because no internal variables are added.
            foreach (var con in outlist)   con.parentblock = this;

            InConnectionList = inlist.ToArray();
            OutConnectionList = outlist.ToArray();
            InternVariableList = varlist.ToArray();

        }
        //Specific inquiries
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Only valsel 0 is known. Any other value returns false and leaves val as the caller
            // passed it.
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 0b1) != 0; return true;
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 0b1) == 0 ? 0 : 1; return true;
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 0b1) == 0 ? 0f : 1f; return true;
            }
            return false;
        }

        /// <summary>
        /// An unknown valsel returns 0.0, the same value as a cleared bit, so callers can't tell
        /// the two cases apart.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return (DigiStateIn & 0b1) == 0 ? 0f : 1f;
            }
            return 0.0;
        }


        /// <summary>
        /// The labels match the Label and InIndex of the two output connections, 0 for "out" and 16
        /// for "!out".
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "out";
                case 16: return "!out";
                default: return "";
            }
        }

        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "in";
                default: return "";
            }
        }


        public override void SetInConValue(int valsel, Boolean val)
        {
            switch (valsel)
            {
                // Only bit 0 changes and the other bits of DigiStateIn are kept: 0b110 becomes
                // 0b111 for true and stays 0b110 for false. The device is not updated until
                // WriteInValaue runs.
                case 0:
                    if (val)
                        DigiStateIn = (ushort)(DigiStateIn | 0b1);
                    else
                        DigiStateIn = (ushort)(DigiStateIn & ~0b1);
                    break;

            }
        }
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    // Any nonzero int sets the bit, so 1, -1 and 5 all give 1.
                    if (val != 0)
                        DigiStateIn = (ushort)(DigiStateIn | 0b1);
                    else
                        DigiStateIn = (ushort)(DigiStateIn & ~0b1);
                    break;

            }
        }
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    // The float is compared exactly with 0, so 0.0001 sets the bit and NaN sets it
                    // as well, because NaN != 0f is true.
                    if (val != 0f)
                        DigiStateIn = (ushort)(DigiStateIn | 0b1);
                    else
                        DigiStateIn = (ushort)(DigiStateIn & ~0b1);
                    break;
            }
        }

        public override void WriteInValaue(int valsel)
        {
            Byte[] data = null;
            Int32 offset = 0;

            // Waits up to 1000 ms for the lock shared by all blocks. On a timeout it returns
            // without writing anything.
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;

            try
            {
                switch (valsel)
                {
                    case 0:
                        // The payload is the whole DigiStateIn word as BitConverter bytes, so its
                        // length follows the type of DigiStateIn.
                        data = BitConverter.GetBytes(DigiStateIn);
                        offset = this.DigiStateInAddrOffset;
                        break;

                }

                // The target address is Id * 200 + offset; for Id 3 and offset 10 this gives 610.
                // For any valsel other than 0, data stays null and nothing is sent.
                if (data != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (UInt32)offset, (UInt32)data.Length, data);
            }
            finally { Monitor.Exit(umsrBlock.DataUpdateLock); }
        }


        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                // Case 16 returns the inverse of bit 0, so a DigiStateOut of 0b1 gives true for
                // valsel 0 and false for valsel 16.
                case 0:  val = (DigiStateOut & 0b1) != 0; return true;
                case 16:  val = (DigiStateOut & 0b1) == 0; return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & 0b1) == 0 ? 0 : 1; return true;
                // The int form of the inverted output is 1 when the bit is clear and 0 when it is
                // set.
                case 16: val = (DigiStateOut & 0b1) == 0 ? 1 : 0; return true;
            }
            return false;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & 0b1) == 0 ? 0f : 1f; return true;
                case 16: val = (DigiStateOut & 0b1) == 0 ? 1f : 0f; return true;
            }
            return false;
        }


        /// <summary>
        /// Both output selectors are digital, and any other selector returns
        /// BlockConnectionDataTyp.No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type; 
            }
            return BlockConnectionDataTyp.No;
        }



        /// <summary>
        /// Selectors 0 and 16 are both reported as digital here, and any other value returns No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type; 
            }
            return BlockConnectionDataTyp.No;
        }

    }
}
