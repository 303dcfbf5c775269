/*
 * Models one toggle block on a device, which has one edge-triggered digital input and one digital
 * output that can be read straight or inverted. The input is bit 0 of DigiStateIn and the output
 * is bit 0 of DigiStateOut. The block record carries only the source BlockId/ValSel of the input,
 * which InitBlockDetails and GetBlockDetails read and write as two bytes. The block has no
 * internal variables, so BlockDataDetailsUpdate has nothing to refresh. Input values are changed
 * locally and sent to the device at Id * 200 + DigiStateInAddrOffset by WriteInValaue.
 */
using valleLia.Resources;
using valleLia.umsrSystem;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace valleLia.Blocks
{
    /// <summary>
    /// Implementiert einen einfachen Block zur Digitalen Togelung. 
    /// </summary>
    public class umsrBlock_Digitale_Grundfunktionen_Toggeln : umsrBlock
    {
        /****************************************************************************************************************************/
        /// <summary>
        /// Die Funktion beschreibt generell die Initialisierung Status des Blocks mit Hilfe der 
        /// Funktion zur Übersetzung.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            // Code 16 gets a localized text specific to this block; every other code is described
            // by the base class.
            switch (code)
            {
                case 16: return API_Strings.ResourceManager.GetString("BF_digitale_grundfunktionen__TOGGELN__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
            }

            return base.GetInitStatusDescription(code);
        }

        /// <summary>
        /// The input is flagged as rising-edge. Offset 68 is where the source BlockId/ValSel pair
        /// sits that InitBlockDetails and GetBlockDetails handle.
        /// </summary>
        public umsrBlockConnection In_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_digitale_grundfunktionen__TOGGELN__din__IN_Desc, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "In_Connection", InIndex = 0, IsIn = true, Label = "in", conection_mem_offset_addr = 68, var_mem_offset_addr = 60, ConID = 0 };


        /// <summary>
        /// Like every output here, this has no connection offset, because no source pair is stored
        /// for outputs.
        /// </summary>
        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_digitale_grundfunktionen__TOGGELN__dout__OUT_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "Out_OutConnection", InIndex = 0, IsIn = false, Label = "out", var_mem_offset_addr = 60, ConID = 0 };

        /// <summary>
        /// ConID and InIndex 16 match valsel 16 in GetConValue, which returns the negation of
        /// output bit 0. The line is not drawn in the diagram.
        /// </summary>
        public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_digitale_grundfunktionen__TOGGELN__dout__OUT_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotOut_Connection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16 };


        public umsrBlock_Digitale_Grundfunktionen_Toggeln(umsrDevice dev)
            : base(dev)
        {
            // Id is not set here, so device writes from this instance use whatever Id the base
            // class leaves.
            SetDefaults();
        }

        public umsrBlock_Digitale_Grundfunktionen_Toggeln(umsrDevice dev, byte id, int ExtCode = 0)
            : base(dev)
        {
            // Id is assigned before SetDefaults so that the block's addresses are based on it from
            // the start.
            Id = id;
            SetDefaults();
            // SetDefaults has already run InitByExtCode with the old ExtCode. Only the following
            // call sees the value passed in.
            MetaInfo.ExtCode = ExtCode;

            InitByExtCode();
        }

        public umsrBlock_Digitale_Grundfunktionen_Toggeln(umsrDevice dev, byte id, byte[] ba)
            : base(dev)
        {
            this.Id = id;
            this.SetDefaults();
            // SetDefaults runs first so that the bytes given to BlockInit are applied on top of
            // the defaults and are not reset by them.
            this.BlockInit(id, ba);

            InitByExtCode();
        }

        public override void SetDefaults()
        {
            // DataLength is the 8 state bytes from record offset 60; the input connection pair
            // follows them.
            this.DataLength = 8;
            this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            this.BlockName = API_Strings.BFGroup__digitale_grundfunktionen__Name;
            this.BlockLabel = "d";
            this.BlockDesc = API_Strings.BFGroup__digitale_grundfunktionen__Desc;
            this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_TOGGELN;
            this.Name = API_Strings.BF_digitale_grundfunktionen__TOGGELN__Name;
            this.Desc = API_Strings.BF_digitale_grundfunktionen__TOGGELN__Desc;
            this.Label = "TG";
            this.SymbolFile = "block_image/dg_toggel.png";
            this.SymbolFileOrg = "block_image/dg_toggel.png";
            this.ValueVataTyp = 0;
            this.MetaInfo.Format = 3;
            this.MetaInfo.Name = API_Strings.BF_digitale_grundfunktionen__TOGGELN__DefaultName;
            this.MetaInfo.PosX = 0;
            this.MetaInfo.PosY = 0;
            this.MetaInfo.ImgAlt = 0;
            this.MetaInfo.SizeY = 100;
            this.MetaInfo.Unit = "";
            this.MetaInfo.Setting = 0xffFF;
            this.Param = 0;
            this.ParamBitField?.AllPropertychanged();
            this.DigiStateIn = 0;

            // Block Data init
            DigiStateIn = 0;

            // This resets the input source to BlockId 255 and ValSel 0, then applies the ExtCode
            // again over the rebuilt lists.
            this.InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// This reads exactly two bytes, the source BlockId and then the ValSel of the input, and
        /// advances pos by 2.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            In_Connection.BlockId = ba[pos];
            pos += 1;
            In_Connection.ValSel = ba[pos];
            pos += 1;

        }

        /// <summary>
        /// The block has no internal values to refresh, so pos is left unchanged.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
        }

        /// <summary>
        /// This writes the same two bytes in the same order that InitBlockDetails reads; ba must
        /// have room up to pos + 2.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            ba[pos] = In_Connection.BlockId;
            pos += 1;
            ba[pos] = In_Connection.ValSel;
            pos += 1;

        }


        /// <summary>
        /// This changes only the local copy of bit 0 and raises an event only on an actual change.
        /// Nothing is sent until WriteInValaue is called.
        /// </summary>
        public bool digin_In
        {
            get { return (this.DigiStateIn & 0x0001) != 0; }
            set
            {
                bool b = ((this.DigiStateIn & 0x0001) != 0);
                if (value != b)
                {
                    if (value)
                        this.DigiStateIn |= 0x0001;
                    else
                        this.DigiStateIn &= 0xfffe;

                    this.OnPropertyChanged("digin_In");
                }
            }
        }

        /// <summary>
        /// This has no setter because DigiStateOut comes from the device side.
        /// </summary>
        public bool digout_Out
        {
            get { return (this.DigiStateOut & 0x0001) != 0; }
        }

        /// <summary>
        /// This rebuilds the arrays each time and resets the input source. The counts come out as 1
        /// digital input, 2 digital outputs and none numeric, and InternVariableList ends up empty.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> connectionsIn = new List<umsrBlockConnection>();
            List<umsrBlockConnection> connectionsOut = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internVars = new List<umsrInternVarDesc>();

            In_Connection.BlockId = 255;
            In_Connection.ValSel = 0;
            connectionsIn.Add(In_Connection);

            connectionsOut.Add(Out_OutConnection);
            connectionsOut.Add(NotOut_Connection);

            this.NumericOutConnectionCount = connectionsOut.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = connectionsIn.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.DigitalOutConnectionCount = connectionsOut.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            this.DigitalInConnectionCount = connectionsIn.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();

            foreach (umsrBlockConnection c in connectionsIn)
            {
                c.parentblock = this;
            }

            foreach (umsrBlockConnection c in connectionsOut)
            {
                c.parentblock = this;
            }

            this.InConnectionList = connectionsIn.ToArray();
            this.OutConnectionList = connectionsOut.ToArray();
            this.InternVariableList = internVars.ToArray();
        }

        /// <summary>
        /// Fragt einen Eingang des Blocks als Bool ab. Der Wert wird als OUT-Parameter zurückgegeben.
        /// </summary>
        /// <returns>Wahr wenn der Wert abgefragt werden konnte.</returns>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Only valsel 0 is an input. Any other valsel returns false and leaves val unchanged.
            switch (valsel)
            {
                case 0:   // In
                    val = ((this.DigiStateIn & 0x0001) != 0);
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Fragt einen Eingang des Blocks als Bool ab. Der Wert wird als OUT-Parameter zurückgegeben.
        /// </summary>
        /// <returns>Wahr wenn der Wert abgefragt werden konnte.</returns>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:   // In
                    val = ((this.DigiStateIn & 0x0001) != 0) ? 1 : 0;
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Fragt einen Eingang des Blocks als Bool ab. Der Wert wird als OUT-Parameter zurückgegeben.
        /// </summary>
        /// <returns>Wahr wenn der Wert abgefragt werden konnte.</returns>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:   // In
                    val = ((this.DigiStateIn & 0x0001) != 0) ? (float)1.0 : (float)0.0;
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Fragt einen Eingang des Blocks ab. 
        /// </summary>
        /// <returns>Wahr wenn der Wert abgefragt werden konnte.</returns>
        override public double GetInConValue(int valsel)
        {
            // An unknown valsel returns 0, which cannot be told apart from an input that is off.
            switch (valsel)
            {
                case 0:   // In
                    return (((DigiStateIn & 0x0001) == 0) ? 0 : 1);
            }

            return 0;
        }

        /// <summary>
        /// This updates only the local bit; WriteInValaue sends it.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:   // In
                    if (val)
                        this.DigiStateIn |= 0x0001;
                    else
                        this.DigiStateIn &= 0xfffe;
                    break;
            }
        }

        public override void SetInConValue(int valsel, int val)
        {

            // Any nonzero value, including a negative one, sets the bit.
            switch (valsel)
            {
                case 0:   // In
                    if (val != 0)
                        this.DigiStateIn |= 0x0001;
                    else
                        this.DigiStateIn &= 0xfffe;
                    break;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {

            // Any value that compares unequal to 0, for example 0.5f, sets the bit.
            switch (valsel)
            {
                case 0:   // In
                    if (val != 0)
                        this.DigiStateIn |= 0x0001;
                    else
                        this.DigiStateIn &= 0xfffe;
                    break;
            }
        }
        /// <summary>
        /// Only valsel 0 leads to a write, and it sends the whole DigiStateIn to Id * 200 +
        /// DigiStateInAddrOffset.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // If the lock is not obtained within 1000 ms, the write is dropped without notice. The
            // early return keeps the finally block from releasing a lock that was not taken.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
                return;

            try
            {
                byte[] d = null;
                int addr_offset = 0;

                switch (valsel)
                {
                    case 0x00:   // In
                        d = BitConverter.GetBytes(DigiStateIn);
                        addr_offset = DigiStateInAddrOffset;
                        break;
                }

                if (d != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)addr_offset, (uint)d.Length, d);
                }

            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }

        }


        public override bool GetConValue(int valsel, ref bool val)
        {
            // Valsel 0 is the output bit and 16 is its inverse. At 200, any nonzero Status reads
            // as true.
            switch (valsel)
            {
                case 0:      // Real Value
                    val = ((this.DigiStateOut & 0x1) != 0);
                    return true;
                case 16:      //  Inverted Value
                    val = ((this.DigiStateOut & 0x1) == 0);
                    return true;
                case 200:      //  Return Code 
                    val = ((this.Status != 0));
                    return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            // At valsel 200 this overload returns the raw Status number.
            switch (valsel)
            {

                case 0:      // Real Value
                    val = ((this.DigiStateOut & 0x1) != 0) ? 1 : 0;
                    return true;
                case 16:      //  Inverted Value
                    val = ((this.DigiStateOut & 0x1) == 0) ? 1 : 0;
                    return true;
                case 200:      //  Return Code 
                    val = (this.Status);
                    return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            // Valsel 16 gives 0.0f when the output is set and 1.0f when it is clear.
            switch (valsel)
            {

                case 0:      // Real Value
                    val = ((this.DigiStateOut & 0x1) != 0) ? 1.0f : 0.0f;
                    return true;
                case 16:      //  Inverted Value
                    val = ((this.DigiStateOut & 0x1) != 0) ? 0.0f : 1.0f;
                    return true;
                case 200:      //  Return Code 
                    val = (this.Status);
                    return true;
            }
            return false;
        }



        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Both output variants are digital, and the Status output at 200 is an integer.
            // Unknown valsel values return No.
            switch (valsel)
            {
                case 0:      // Real Value 
                    return BlockConnectionDataTyp.dig_type;
                case 16:      // Invertet Value 
                    return BlockConnectionDataTyp.dig_type;

                case 200:  // Return code 
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;

        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Only valsel 0 is an input; any other value returns No.
            switch (valsel)
            {
                case 0:   // In
                    return BlockConnectionDataTyp.dig_type;
            }
            return BlockConnectionDataTyp.No;
        }
    }
}
