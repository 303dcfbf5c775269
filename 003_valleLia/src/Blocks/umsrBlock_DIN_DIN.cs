/*
 * Models a digital input block that has no inputs and two digital outputs, both read from bit 0 of
 * DigiStateOut: one plain and one inverted. Every constructor runs SetDefaults, which fills the
 * descriptive fields and MetaInfo and rebuilds the connection arrays. The byte-array constructor
 * then passes its data to BlockInit. Reads go through GetConValue with selector 0 or 16, matching
 * the InIndex of the two output connections. The detail serialization hooks are empty, and the
 * input-side accessors answer false, 0, "" or No for every selector.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using valleLia.umsrSystem;
using System.Linq;

namespace valleLia.Blocks
{
    /// <summary>
    /// Eingangspin DIN
    /// </summary>
    public  class umsrBlock_DIN_DIN : umsrBlock
    {
        #region blockConnectionProps
        /// <summary>
        /// Plain output with selector 0. GetConValue reports it as set whenever bit 0 of
        /// DigiStateOut is 1.
        /// </summary>
        public umsrBlockConnection Out_OutConnection { get; set; }= new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Ausgnangswert",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = nameof(Out_OutConnection),
            InIndex = 0,
            IsIn = false,
            Label = "out"
        };
        /// <summary>
        /// Inverted output with selector 16, flagged by IsNot. GetConValue returns the complement
        /// of bit 0 for this selector, so DigiStateOut 1 reads false here and true on the plain
        /// output.
        /// </summary>
        public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Ausgnangswert",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotOut_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "! out"
        };
        #endregion
        #region  Konstruktoren

        /// <summary>
        /// Builds the block with default settings only; Id is not assigned here.
        /// </summary>
        public umsrBlock_DIN_DIN(umsrDevice dev) : base(dev)
        {
            //Default Config
            SetDefaults();
        }

        /// <summary>
        /// The InitByExtCode call inside SetDefaults ran before ExtCode was stored. It is therefore
        /// called again, so it sees the passed code.
        /// </summary>
        public umsrBlock_DIN_DIN(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        public umsrBlock_DIN_DIN(umsrDevice dev,
                                byte id,
                                byte[] ba) : base(dev)
        {
            Id = id;
            //Default Config
            SetDefaults();
            // SetDefaults has already run, so whatever BlockInit takes from ba is not overwritten
            // by defaults afterwards. InitByExtCode then runs on the resulting state.
            BlockInit(id, ba);
            InitByExtCode();
        }
        /// <summary>
        /// Puts every descriptive field and MetaInfo back to fixed values and rebuilds the
        /// connection arrays. Calling it again discards earlier settings of these fields, but the
        /// two connection objects themselves are reused.
        /// </summary>
        public void SetDefaults()
        {
            UseGPIOPin = true;
            GPIOPinDesc = "GPIO-Nr für den digitalen Eingang";
            DataLength = 20;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIN;
            BlockName = "Digitale Eingänge";
            BlockLabel = "dI";
            BlockDesc = "Funktionsgruppe der realen digitalen Eingängen. Über die Blockfunktionen können reelle digitale Eingänge zugewiesen werden.";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_DIN;
            Name = "DIN";
            Desc = "Digitaler Eingang";
            Label = "di";
            SymbolFile = "block_image/remote_din.png";
            ValueVataTyp = 0;

            // is_hardware
            IsRealIO = true;

            MetaInfo.Format = 3;
            MetaInfo.Name = ""; ;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;
            Param = 0;
            // The connection arrays are rebuilt from the two output properties each time
            // SetDefaults runs.
            InitConnektionLists();
            InitByExtCode();
        }
        #endregion
        #region blockConnectionOverrid

        /// <summary>
        /// The block carries no detail bytes, so pos is left unchanged and the caller's read
        /// position stays where it was.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
        }
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
        }

        /// <summary>
        /// Writes nothing and leaves pos as is, so the serialized details of this block are empty
        /// on both the read and the write side.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
        }
        #endregion
        #region us
        /// <summary>
        /// Collects the connections, derives counts by data type, gives each connection this block
        /// as parent and publishes the arrays. With no inputs and two dig_type outputs, the result
        /// is digital out 2 and every other count 0.
        /// </summary>
        public void InitConnektionLists()
        {
            var InConList = new List<umsrBlockConnection>();
            var OutConList = new List<umsrBlockConnection>();
            var InternVarList = new List<umsrInternVarDesc>();

            OutConList.Add(Out_OutConnection);
            OutConList.Add(NotOut_Connection);

            // Connectionlist Statistik
            this.NumericOutConnectionCount = OutConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = InConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.DigitalOutConnectionCount = OutConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            this.DigitalInConnectionCount = InConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Parent block für jede verbundung
            foreach (var bc in InConList)
            {
                // InConList is empty for this block, so this loop never runs.
                bc.parentblock = this;
            }
            foreach (var bc in OutConList)
            {
                bc.parentblock = this;
            }
            // The arrays keep the order of adding: out at index 0 and ! out at index 1. The array
            // index of the inverted output therefore differs from its selector 16.
            InConnectionList = InConList.ToArray();
            OutConnectionList = OutConList.ToArray();
            InternVariableList = InternVarList.ToArray();
        }

        #endregion
        #region IOAccess
        /// <summary>
        /// There are no inputs, so every selector falls to default and the method reports false
        /// without touching val.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                default:
                    break;
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                default:
                    break;
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// Returns 0 for any selector because the block has no inputs.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                default:
                    break;
            }

            return 0;
        }
        /// <summary>
        /// Labels follow the two output selectors; any other selector yields an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "out";
                case 16:
                    return "!out";
                default:
                    return "";
            }
        }
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                default:
                    break;
            }
            return "";
        }


        /// <summary>
        /// Without inputs there is nothing to store, so writes are ignored for every selector.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                default:
                    break;
            }
        }


        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                default:
                    break;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                default:
                    break;
            }
        }

        public override void WriteInValaue(int valsel)
        {
            // Waits at most 1000 ms for DataUpdateLock and returns quietly if the lock is not
            // taken. The return sits before try, so the Exit in finally runs only after a
            // successful entry.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) return;
            try
            {
                byte[] ba = null;
                int offs = 0;

                if (ba != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)offs, (uint)ba.Length, ba);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }

        /// <summary>
        /// Only bit 0 is tested, so higher bits don't matter. For example, DigiStateOut 6 (binary
        /// 110) gives out false and !out true. Unknown selectors return false and leave val
        /// unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (this.DigiStateOut & (1 << 0)) != 0;
                    return true;
                case 16:
                    val = (this.DigiStateOut & (1 << 0)) == 0;
                    return true;
                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// Same bit test mapped to 1 or 0: DigiStateOut 3 gives 1 for selector 0 and 0 for selector
        /// 16.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((this.DigiStateOut & (1 << 0)) == 0) ? 0 : 1;
                    return true;
                case 16:
                    val = ((this.DigiStateOut & (1 << 0)) != 0) ? 0 : 1;
                    return true;
                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// Float form of the same test. A set bit yields 1.0 on selector 0 and 0.0 on selector 16.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((this.DigiStateOut & (1 << 0)) != 0) ? 1 : 0;
                    return true;
                case 16:
                    val = ((this.DigiStateOut & (1 << 0)) != 0) ? 0 : 1;
                    return true;
                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// Both outputs are digital; any other selector reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                default:
                    break;
            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// No input selector exists, so the answer is No for every value.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                default:
                    break;
            }


            return BlockConnectionDataTyp.No;
        }
        #endregion
    }
}
