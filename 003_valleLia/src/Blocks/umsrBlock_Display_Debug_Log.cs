using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    public class umsrBlock_Display_Debug_Log : umsrBlock
    {
        protected override string GetInitStatusDescription(byte code)
        {
            //! Return the status description
            switch (code)
            {
                // Each status code maps to a localized string in the current resource culture.
                case 0x10: return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_display__DEBUG_LOG__Status_FUNCTION_UNAVAILABLE", valleLia.Resources.API_Strings.Culture);
                case 0xF0: return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_display__DEBUG_LOG__Status_NO_MEMORY", valleLia.Resources.API_Strings.Culture);
                case 0xF1: return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_display__DEBUG_LOG__Status_DISPLAY_NOT_READY", valleLia.Resources.API_Strings.Culture);
                case 0xF3: return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_display__DEBUG_LOG__Status_GUI_LOCK_TIMEOUT", valleLia.Resources.API_Strings.Culture);
                case 0xF4: return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_display__DEBUG_LOG__Status_DISPLAY_CONTROL_CONFLICT", valleLia.Resources.API_Strings.Culture);
                case 0xF5: return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_display__DEBUG_LOG__Status_ROW_MEMORY_MISSING", valleLia.Resources.API_Strings.Culture);
                case 0xF6: return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_display__DEBUG_LOG__Status_PLATFORM_NOT_SUPPORTED", valleLia.Resources.API_Strings.Culture);
            }
            // Codes not specific to this block function fall back to the common descriptions in
            // the base class.
            return base.GetInitStatusDescription(code);
        }

        /// <summary>
        /// Digital-input connection 'visible'
        /// </summary>
        /// <remarks>
        ///  Comment='visible'; DefaultValue='0'; Desc='Selects whether the log is displayed (0) or not (1).'
        /// </remarks>
        public umsrBlockConnection Visible_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_display__DEBUG_LOG__din__VISIBLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Visible_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "visible",
            conection_mem_offset_addr = 68,
            var_mem_offset_addr = 60,
            ConID = 0
        };

        /// <summary>
        /// Digital-input connection 'pause'
        /// </summary>
        /// <remarks>
        ///  Comment='pause'; DefaultValue='0'; Desc='Selects wheather the displayed data is frozen (1) or not (0).'
        /// </remarks>
        public umsrBlockConnection Pause_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_display__DEBUG_LOG__din__PAUSE_Desc,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Pause_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "pause",
            conection_mem_offset_addr = 70,
            var_mem_offset_addr = 60,
            ConID = 1
        };

        /// <summary>
        /// Digital-output connection 'is visible'
        /// </summary>
        /// <remarks>
        ///  DefaultValue='0'; Desc='TRUE if logbuch is displayed.'
        /// </remarks>
        public umsrBlockConnection Is_Visible_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_display__DEBUG_LOG__dout__IS_VISIBLE_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Is_Visible_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "is visible",
            var_mem_offset_addr = 60,
            ConID = 0
        };

        /// <summary>
        /// Digital-output connection 'NotIs_Visible_Connection'
        /// </summary>
        /// <remarks>
        ///  Comment=''; DefaultValue='0'; Desc='Inverted: TRUE if logbuch is displayed.'; CanInSet='true'; ShowDiagramLine='false'; IsNot='true'
        /// </remarks>
        public umsrBlockConnection NotIs_Visible_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_display__DEBUG_LOG__dout__IS_VISIBLE_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotIs_Visible_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 16
        };

        /// <summary>
        /// This constructor only applies defaults; Id and wiring stay unset until loaded.
        /// </summary>
        public umsrBlock_Display_Debug_Log(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        public umsrBlock_Display_Debug_Log(umsrDevice dev, byte id, Int32 ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            // The ExtCode is set after SetDefaults, so InitByExtCode here sees the caller's value
            // and not the default.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        public umsrBlock_Display_Debug_Log(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            // SetDefaults resets the wiring to unconnected, so it must run before BlockInit.
            // Otherwise the wiring loaded from ba would be overwritten.
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Initialize members with default values.
        /// </summary>
        public override void SetDefaults()
        {
            //# Define data length needed for this block function
            DataLength = 8;

            //# Define block code
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            // BlockName, BlockLabel and BlockDesc describe the display group. Name, Desc and Label
            // further down describe this particular function.
            BlockName = valleLia.Resources.API_Strings.BFGroup__display__Name;
            BlockLabel = "disp";
            BlockDesc = valleLia.Resources.API_Strings.BFGroup__display__Desc;

            //# Define block function code
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DEBUG_LOG;
            Name = valleLia.Resources.API_Strings.BF_display__DEBUG_LOG__Name;
            Desc = valleLia.Resources.API_Strings.BF_display__DEBUG_LOG__Desc;
            Label = "log";

            // The same image is used as the current symbol and as the initial one.
            SymbolFile = "block_image/display_log.png";
            SymbolFileOrg = "block_image/display_log.png";

            // This block provides no numeric value. Its only outputs are digital, plus the status.
            ValueVataTyp = 0;

            //# Define configuration data parameter(C)
            MetaInfo.Format = 3;
            MetaInfo.Name = valleLia.Resources.API_Strings.BF_display__DEBUG_LOG__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            // 65535 sets all 16 bits of Setting.
            MetaInfo.Setting = 65535;

            //# Define block parameter(R)
            Param = 0;
            // ParamBitField can still be null when SetDefaults runs from the constructor, so the
            // notification is skipped in that case.
            if (ParamBitField != null)
                ParamBitField.AllPropertychanged();

            //# Define block parameter01(R)
            DigiStateIn = 0x0;

            //# Define block parameter02(R)
            DigiStateIn = 0x0;


            InitConnektionLists();

            // This runs with whatever ExtCode MetaInfo holds at this point. The constructors that
            // take an id call InitByExtCode again once their own data is in place.
            InitByExtCode();

        }

        /// <summary>
        /// Initialze block members given by the block byte array ba.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            ////! Initialize block function parameter from data array
            Visible_Connection.BlockId = ba[pos++];
            Visible_Connection.ValSel = ba[pos++];
            Pause_Connection.BlockId = ba[pos++];
            Pause_Connection.ValSel = ba[pos++];
        }

        /// <summary>
        /// Update partial block data data in the block byte array ba, referenced by pos
        /// for a given value.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
        }

        /// <summary>
        /// Returns partial block data in the block byte array ba, referenced by pos.
        /// for the given block id.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            //! Return block function parameter for specified block

            ba[pos++] = Visible_Connection.BlockId;
            ba[pos++] = Visible_Connection.ValSel;
            ba[pos++] = Pause_Connection.BlockId;
            ba[pos++] = Pause_Connection.ValSel;
        }

        //# Properity definition for [digi_in]Bits[0..1]='DigiStateIn'
        //# Properity definition for [digi_in]All='DigiStateIn'
        public bool digin_Visible
        {
            get { return (DigiStateIn & 0x01) != 0; }
            set
            {
                // PropertyChanged is raised only when the bit really changes, so setting the same
                // value again stays silent.
                bool old = (DigiStateIn & 0x01) != 0;
                if (value != old)
                {
                    if (value)
                        DigiStateIn |= 0x01;
                    else
                        DigiStateIn &= 0xFFFE;
                    OnPropertyChanged("digin_Visible");
                }
            }
        }
        public bool digin_Pause
        {
            get { return (DigiStateIn & 0x02) != 0; }
            set
            {
                // Same pattern as digin_Visible, for bit 1.
                bool old = (DigiStateIn & 0x02) != 0;
                if (value != old)
                {
                    if (value)
                        DigiStateIn |= 0x02;
                    else
                        DigiStateIn &= 0xFFFD;
                    OnPropertyChanged("digin_Pause");
                }
            }
        }

        //# Properity definition for [digi_out]Bits[0..31]='DigiStateOut'
        //# Properity definition for [digi_out]All='DigiStateOut'
        public bool digout_Is_Visible
        {
            // This property is read-only because DigiStateOut holds state reported by the block
            // and is not set through this class.
            get { return (DigiStateOut & 0x01) != 0; }
        }

        #region connektion definition list
        /// <summary>
        /// This rebuilds the in/out connection arrays from the connection properties. It also
        /// resets the input wiring to unconnected.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> lstConnectionsIn = new List<umsrBlockConnection>();
            List<umsrBlockConnection> lstConnectionsOut = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> lstInternVariable = new List<umsrInternVarDesc>();

            // Digital in connection 'visible'
            Visible_Connection.BlockId = 0xFF;
            Visible_Connection.ValSel = 0;
            lstConnectionsIn.Add(Visible_Connection);

            // Digital in connection 'pause'
            Pause_Connection.BlockId = 0xFF;
            Pause_Connection.ValSel = 0;
            lstConnectionsIn.Add(Pause_Connection);

            // Digital out connections 'is visible' and its inversion
            lstConnectionsOut.Add(Is_Visible_OutConnection);
            lstConnectionsOut.Add(NotIs_Visible_Connection);

            // These counts are taken from the lists just built. Here that gives 0 numeric
            // connections and 2 digital connections in each direction. They have to be recomputed
            // whenever a connection is added or removed.
            NumericOutConnectionCount = lstConnectionsOut.Where((b) => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = lstConnectionsIn.Where((b) => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = lstConnectionsOut.Where((b) => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = lstConnectionsIn.Where((b) => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Each connection needs a back reference to this block so that it can resolve its own
            // values.
            foreach (umsrBlockConnection con in lstConnectionsIn)
            {
                con.parentblock = this;
            }
            foreach (umsrBlockConnection con in lstConnectionsOut)
            {
                con.parentblock = this;
            }
            // The lists are frozen into arrays only after every connection has its parentblock
            // set. Code reading these arrays never sees an entry without a parent.
            InConnectionList = lstConnectionsIn.ToArray();
            OutConnectionList = lstConnectionsOut.ToArray();
            InternVariableList = lstInternVariable.ToArray();
        }
        #endregion


        #region connection set/get value methodes
        //* Set/Get connections value by valsel
        /// <summary>
        /// Returns the value from IN connection, determined by valsel. Returns true if valsel is a 
        /// valid connection and false if not.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                // valsel 0 is bit 0 ('visible') and valsel 1 is bit 1 ('pause') of DigiStateIn,
                // the same bits that digin_Visible and digin_Pause use.
                case 0x00:
                    val = ((DigiStateIn & 0x0001) != 0) ? true : false;
                    return true;
                case 0x01:
                    val = ((DigiStateIn & 0x0002) != 0) ? true : false;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the value from IN connection, determined by valsel. Returns true if valsel is a 
        /// valid connection and false if not.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0x00:
                    val = ((DigiStateIn & 0x0001) != 0) ? 1 : 0;
                    return true;
                case 0x01:
                    val = ((DigiStateIn & 0x0002) != 0) ? 1 : 0;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the value from IN connection, determined by valsel. Returns true if valsel is a 
        /// valid connection and false if not.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0x00:
                    val = ((DigiStateIn & 0x0001) != 0) ? 1.0f : 0.0f;
                    return true;
                case 0x01:
                    val = ((DigiStateIn & 0x0002) != 0) ? 1.0f : 0.0f;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Unlike the ref overloads, an unknown valsel here gives 0.0, which cannot be told apart
        /// from an input that is off.
        /// </summary>
        public override Double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0x00:
                    return ((DigiStateIn & 0x0001) != 0) ? 1.0 : 0.0;
                case 0x01:
                    return ((DigiStateIn & 0x0002) != 0) ? 1.0 : 0.0;
            }
            return 0.0;
        }

        /// <summary>
        /// Sets the value of an IN connection i.e. BLOCK INPUT VALUE, determined by valsel.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                // Only the addressed bit changes, and only locally. Sending it to the device needs
                // WriteInValaue.
                case 0x00:
                    if (val)
                        DigiStateIn |= (Int32)(0x0001);
                    else
                        DigiStateIn &= (Int32)(0xFFFE);
                    break;

                case 0x01:
                    if (val)
                        DigiStateIn |= (Int32)(0x0002);
                    else
                        DigiStateIn &= (Int32)(0xFFFD);
                    break;

            }
        }

        /// <summary>
        /// Sets the value of an IN connection i.e. BLOCK INPUT VALUE, determined by valsel.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0x00:
                    // Any non-zero int sets the bit. For example, both 5 and -1 count as on.
                    if (val != 0)
                        DigiStateIn |= (Int32)(0x0001);
                    else
                        DigiStateIn &= (Int32)(0xFFFE);
                    break;

                case 0x01:
                    if (val != 0)
                        DigiStateIn |= (Int32)(0x0002);
                    else
                        DigiStateIn &= (Int32)(0xFFFD);
                    break;

            }
        }

        /// <summary>
        /// Sets the value of an IN connection i.e. BLOCK INPUT VALUE, determined by valsel.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0x00:
                    // Any non-zero float, including negative values, sets the bit.
                    if (val != 0.0f)
                        DigiStateIn |= (Int32)(0x0001);
                    else
                        DigiStateIn &= (Int32)(0xFFFE);
                    break;

                case 0x01:
                    if (val != 0.0f)
                        DigiStateIn |= (Int32)(0x0002);
                    else
                        DigiStateIn &= (Int32)(0xFFFD);
                    break;

            }
        }

        /// <summary>
        /// This methode writes the IN-value from BLOCK INPUT VALUE, determined by valsel
        /// into the tarket board.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // If the lock is not obtained within 1000 ms, the write is skipped without any error,
            // and the device keeps its previous input state.
            if (System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
            {
                try
                {
                    byte[] arr = null;
                    int offset = 0;
                    // Both inputs are bits of the same DigiStateIn word, so either valsel sends
                    // the whole word. Any other valsel leaves arr null, and nothing is sent.
                    switch (valsel)
                    {
                        case 0x00:
                            arr = BitConverter.GetBytes(DigiStateIn);
                            offset = DigiStateInAddrOffset;
                            break;

                        case 0x01:
                            arr = BitConverter.GetBytes(DigiStateIn);
                            offset = DigiStateInAddrOffset;
                            break;
                    }
                    if (arr != null)
                    {
                        // The device address is the block Id times 200 plus the field offset. For
                        // example, block 3 with an offset of 60 is written at 660.
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)offset, (uint)arr.Length, (byte[])arr);
                    }
                }
                finally
                {
                    Monitor.Exit(DataUpdateLock);
                }
            }
        }


        /// <summary>
        /// Returns the value from OUT connection, determined by valsel. Returns true if valsel is a 
        /// valid connection and false if not.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0x00:
                    val = (DigiStateOut & 0x00000001) != 0; 
                    return true;
                case 0x10:
                    // valsel 0x10 is the inverted 'is visible' output (ConID 16). It reads the
                    // same bit 0 and negates it, so it needs no state bit of its own.
                    val = ((DigiStateOut & 0x00000001) != 0) ? false : true;
                    return true;
                // valsel 0xC8 (200) reports the block status rather than a wired output. It is
                // typed int_type in GetOutConnectionDataTyp, so the bool form only says whether
                // the status is non-zero.
                case 0xC8:
                    val = (Status != 0);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the value from OUT connection, determined by valsel. Returns true if valsel is a 
        /// valid connection and false if not.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0x00:
                    val = ((DigiStateOut & 0x00000001) != 0) ? 1 : 0; 
                    return true;
                case 0x10:
                    val = ((DigiStateOut & 0x00000001) != 0) ? 0 : 1;
                    return true;
                case 0xC8:
                    val = Status;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the value from OUT connection, determined by valsel. Returns true if valsel is a 
        /// valid connection and false if not.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0x00:
                    val = ((DigiStateOut & 0x00000001) != 0) ? 1 : 0;
                    return true;
                case 0x10:
                    val = ((DigiStateOut & 0x00000001) != 0) ? 0 : 1;
                    return true;
                case 0xC8:
                    val = Status;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns connection datatype for a OUTconnection determined by valsel.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // These valsels must match the cases handled in GetConValue. Anything else is reported
            // as No.
            switch (valsel)
            {
                case 0x00: return BlockConnectionDataTyp.dig_type;
                case 0x10: return BlockConnectionDataTyp.dig_type;
                case 0xC8: return BlockConnectionDataTyp.int_type;
                default: return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Returns connection datatype for a INconnection determined by valsel.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Only the two digital inputs exist, with valsel 0 and valsel 1.
            switch (valsel)
            {
                case 0x00: return BlockConnectionDataTyp.dig_type;
                case 0x01: return BlockConnectionDataTyp.dig_type;
                default: return BlockConnectionDataTyp.No;
            }
        }

        #endregion
    }
}
