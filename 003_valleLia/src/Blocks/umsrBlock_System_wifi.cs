/*
 * Models the Wifi function of the system block group as a diagram block with two digital inputs
 * (connect, disconnect), six digital outputs (three state bits and their inversions) and four
 * 32-bit integer values, and routes reads and writes of them by selector number. Each constructor
 * calls SetDefaults, which fills in metadata, resets state and builds the connection arrays
 * through InitConnektionLists; the byte-array constructor then hands the raw block data to
 * BlockInit. InitBlockDetails and GetBlockDetails read and write the same 20-byte layout, and
 * BlockDataDetailsUpdate refreshes the four integers from live data. The integer property setters
 * and WriteInValaue push changes to the device at Id * 200 plus a fixed offset. The input bits
 * live in DigiStateIn and the output bits in DigiStateOut, both inherited and shared by every
 * accessor here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace valleLia.Blocks
{
    /// <summary>
    /// Subclass of umsrBlock; it overrides the base's serialization, connector-value and data-type
    /// hooks, and takes Id, Device, Status, DigiStateIn, DigiStateOut and the connection arrays
    /// from the base class.
    /// </summary>
    public class umsrBlock_System_Wifi : umsrBlock
    {
        // Value selectors are the connections' InIndex (inverted outputs at +16, the status output at 200).
        enum UMSR_BLOCKCONNECTION_SEL
        {
            /// <summary>
            /// Input and output selectors share numbers (0 is both din_CONNECT and dout_ISCONNECT),
            /// which C# allows in one enum. That is why input and output lookups stay in separate
            /// switches: two case labels with the same value in one switch do not compile.
            /// </summary>
            BLOCKCONNECTION_SEL_SYSTEM_WIFI_din_CONNECT = 0, BLOCKCONNECTION_SEL_SYSTEM_WIFI_din_DISCONNECT = 1,
            BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_ISCONNECT = 0, BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_ISCONNECTn = 16,
            BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_STA_MODE = 1, BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_STA_MODEn = 17,
            BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_AP_MODE = 2, BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_AP_MODEn = 18,
            BLOCKCONNECTION_SEL_SYSTEM_WIFI_int_rssi_var = 35, BLOCKCONNECTION_SEL_SYSTEM_WIFI_int_ip_add_var = 36,
            BLOCKCONNECTION_SEL_SYSTEM_WIFI_int_subnet_var = 37, BLOCKCONNECTION_SEL_SYSTEM_WIFI_int_getway_var = 38,
            /// <summary>
            /// Selector 200 is answered only by the output getters, which report the inherited
            /// Status instead of a pin.
            /// </summary>
            BLOCKCONNECTION_SEL_INTERN_CURSTATUS = 200
        }
        /// <summary>
        /// Block-specific init status code; GetInitStatusDescription maps 0x10 to its resource text
        /// and passes every other code to the base.
        /// </summary>
        enum UMSR_USERERROR_PARAMETER_WIFI_ECU { PARAMETER_WIFI_STATUS_FUNCTION_UNAVAILABLE = 0x10 }

        #region "Private"
        /// <summary>
        /// Backing fields for the four integer values. InitBlockDetails and BlockDataDetailsUpdate
        /// write these fields directly, so those paths never send anything to the device, while the
        /// public properties further down also push a new value out.
        /// </summary>
        private Int32 _rssi_var;
        private Int32 _ip_add_var;
        private Int32 _subnet_var;
        private Int32 _getway_var;
        #endregion

        /// <summary>
        /// For 0x10 the Wifi-specific message is returned; any other code, for example 0x11, goes
        /// to base.GetInitStatusDescription unchanged.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case (byte)UMSR_USERERROR_PARAMETER_WIFI_ECU.PARAMETER_WIFI_STATUS_FUNCTION_UNAVAILABLE: return valleLia.Resources.API_Strings.BF_system__WIFI__Status_FUNCTION_UNAVAILABLE;
                default: return base.GetInitStatusDescription(code);
            }
        }

        #region ConnectorsIns

        /// <summary>
        /// Inputs carry their selector in InIndex (0 and 1) and bind to bits 0 and 1 of
        /// DigiStateIn. Both share var_mem_offset_addr 60 but have separate
        /// conection_mem_offset_addr values, 96 and 98.
        /// </summary>
        public umsrBlockConnection Connect_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_system__WIFI__din__CONNECT_Desc, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Connect_Connection", InIndex = 0, IsIn = true, Label = "connect", conection_mem_offset_addr = 96, var_mem_offset_addr = 60, ConID = 0 };
        public umsrBlockConnection Disconnect_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_system__WIFI__din__DISCONNECT_Desc, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Disconnect_Connection", InIndex = 1, IsIn = true, Label = "disconnect", conection_mem_offset_addr = 98, var_mem_offset_addr = 60, ConID = 1 };

        #endregion


        #region ConnectorsOut
        /// <summary>
        /// Each state bit of DigiStateOut has a plain connector (InIndex 0, 1, 2) and an inverted
        /// twin with IsNot set at InIndex + 16 (16, 17, 18); GetConValue answers the twin by
        /// testing the same bit for zero.
        /// </summary>
        public umsrBlockConnection Isconnect_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_system__WIFI__dout__ISCONNECT_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "Isconnect_OutConnection", InIndex = 0, IsIn = false, Label = "IsConnect", var_mem_offset_addr = 60, ConID = 0 };
        public umsrBlockConnection NotIsconnect_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: "+valleLia.Resources.API_Strings.BF_system__WIFI__dout__ISCONNECT_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotIsconnect_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16 };
        public umsrBlockConnection STA_Mode_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_system__WIFI__dout__STA_MODE_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit1", BindingConnectionVar = "STA_Mode_OutConnection", InIndex = 1, IsIn = false, Label = "STA Mode", var_mem_offset_addr = 60, ConID = 1 };
        public umsrBlockConnection NotSTA_Mode_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: "+valleLia.Resources.API_Strings.BF_system__WIFI__dout__STA_MODE_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit17", BindingConnectionVar = "NotSTA_Mode_OutConnection", CanInSet = true, InIndex = 17, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 17 };
        public umsrBlockConnection AP_Mode_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_system__WIFI__dout__AP_MODE_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit2", BindingConnectionVar = "AP_Mode_OutConnection", InIndex = 2, IsIn = false, Label = "AP Mode", var_mem_offset_addr = 60, ConID = 2 };
        public umsrBlockConnection NotAP_Mode_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: "+valleLia.Resources.API_Strings.BF_system__WIFI__dout__AP_MODE_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit18", BindingConnectionVar = "NotAP_Mode_OutConnection", CanInSet = true, InIndex = 18, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 18 };
        /// <summary>
        /// Numeric connectors use selectors 35–38 and var_mem_offset_addr 80, 84, 88 and 92, which
        /// is 4 bytes apart for one Int32 each, in the same order InitBlockDetails reads the
        /// values.
        /// </summary>
        public umsrBlockConnection Rssi_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Rssi_OutConnection", Desc = valleLia.Resources.API_Strings.BF_system__WIFI__nout__RSSI__Desc, BindingVar = "rssi_var", InIndex = 35, IsIn = true, Label = "rssi", var_mem_offset_addr = 80, ConID = 35 };
        public umsrBlockConnection Ip_Add_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Ip_Add_OutConnection", Desc = valleLia.Resources.API_Strings.BF_system__WIFI__nout__IP_ADD__Desc, ShowDiagramLine = false, BindingVar = "ip_add_var", InIndex = 36, IsIn = true, Label = "ip add", var_mem_offset_addr = 84, ConID = 36 };
        public umsrBlockConnection Subnet_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Subnet_OutConnection", Desc = valleLia.Resources.API_Strings.BF_system__WIFI__nout__SUBNET__Desc, ShowDiagramLine = false, BindingVar = "subnet_var", InIndex = 37, IsIn = true, Label = "subnet", var_mem_offset_addr = 88, ConID = 37 };
        public umsrBlockConnection Getway_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Getway_OutConnection", Desc = valleLia.Resources.API_Strings.BF_system__WIFI__nout__GETWAY__Desc, ShowDiagramLine = false, BindingVar = "getway_var", InIndex = 38, IsIn = true, Label = "getway", var_mem_offset_addr = 92, ConID = 38 };

        #endregion


        #region InterVarMemAdresses
        /// <summary>
        /// These offsets equal the var_mem_offset_addr of the numeric connectors and the literals
        /// in the property setters. The setters use their own literals, so a change here must be
        /// repeated there.
        /// </summary>
        public int rssi_var_memaddr = 80;
        public int ip_add_var_memaddr = 84;
        public int subnet_var_memaddr = 88;
        public int getway_var_memaddr = 92;
        #endregion
        /// <summary>
        /// Creates a block with defaults only; Id is not set here.
        /// </summary>
        public umsrBlock_System_Wifi(valleLia.umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();

        }
        /// <summary>
        /// Id is set before SetDefaults. SetDefaults already calls InitByExtCode, but
        /// MetaInfo.ExtCode is only assigned afterwards, so InitByExtCode is called again to act on
        /// the supplied code.
        /// </summary>
        public umsrBlock_System_Wifi(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id=id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// SetDefaults runs before BlockInit because it resets the input connections' BlockId to
        /// 0xFF; whatever BlockInit then reads from ba is not overwritten by that reset.
        /// </summary>
        public umsrBlock_System_Wifi(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            this.Id=id;
            SetDefaults();
            BlockInit(id, ba);                      
            InitByExtCode();
        }
        /// <summary>
        /// Resets identity, metadata and state to those of a fresh Wifi block and rebuilds the
        /// connection arrays; every constructor runs it.
        /// </summary>
        public override void SetDefaults()
        {
            DataLength = 36;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SYSTEM;
            BlockName = valleLia.Resources.API_Strings.BFGroup__system__Name;
            BlockLabel = "Sys";
            BlockDesc = valleLia.Resources.API_Strings.BFGroup__system__Desc;

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SYSTEM_WIFI;
            Name = valleLia.Resources.API_Strings.BF_system__WIFI__Name;
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI__Desc;
            Label = "Wifi";
            SymbolFile = "block_image2/wifi.png";
            SymbolFileOrg = "block_image2/wifi.png";
            ValueVataTyp = 0;
            IsRealIO = true;            
            MetaInfo.Format = 3;
            MetaInfo.Name = valleLia.Resources.API_Strings.BF_system__WIFI__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
           
            MetaInfo.Setting = UInt16.MaxValue;

            this.Param=0;
            // The null-conditional call skips the notification when ParamBitField has not been
            // created.
            ParamBitField?.AllPropertychanged();

            DigiStateIn = 0;                
            DigiStateIn = 0;
            // These assignments go through the public properties. A current value that is not
            // already 0 is therefore also sent with umsr_BlockSetBlockConfig when Device and its
            // commands exist, while an unchanged 0 sends nothing.
            rssi_var = 0;
            ip_add_var = 0;
            subnet_var = 0;
            getway_var = 0;

            // InitConnektionLists comes after the state resets and unlinks both inputs;
            // InitByExtCode runs last.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads 16 bytes of integers (rssi, ip, subnet, getway, each an Int32 in BitConverter's
        /// platform byte order), then BlockId and ValSel for each input, 20 bytes in total, and
        /// advances pos past them. Example: with pos 10 on entry, the integers are read at 10, 14,
        /// 18 and 22, the connect link at 26–27 and the disconnect link at 28–29, leaving pos at
        /// 30. No PropertyChanged is raised and nothing is sent to the device. An array shorter
        /// than pos + 20 makes BitConverter or the indexer throw.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
 
            _rssi_var = BitConverter.ToInt32(ba, pos); pos += 4;

            _ip_add_var = BitConverter.ToInt32(ba, pos); pos += 4;

            _subnet_var = BitConverter.ToInt32(ba, pos); pos += 4;

            _getway_var = BitConverter.ToInt32(ba, pos); pos += 4;

            // UMSR_BLOCK_CONNECTION: Connection Connect_Connection ; Connection from Blocks...
            Connect_Connection.BlockId = (byte)(ba[pos]); pos += 1;
            Connect_Connection.ValSel = (byte)(ba[pos]); pos += 1;

            // UMSR_BLOCK_CONNECTION: Connection Disconnect_Connection ; Connection from Blocks...
            Disconnect_Connection.BlockId = (byte)(ba[pos]); pos += 1;
            Disconnect_Connection.ValSel = (byte)(ba[pos]); pos += 1;

        }
        #region ActualData
        /// <param name="ba">Blockdata</param>
        /// <param name="pos">Offset from Blockdata</param>     pos after last read Byte
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32 tmp = 0;
            // Only the 16 bytes of the four integers are read here, not the connection bytes that
            // InitBlockDetails also reads; pos ends 16 bytes further on.
            tmp = BitConverter.ToInt32(ba, pos); pos = pos + 4;
            // Each value is compared first, so PropertyChanged fires only for values that actually
            // changed. The backing field is written directly, which keeps the live value from
            // being sent back to the device as the property setter would.
            if (_rssi_var != tmp)
            {
                _rssi_var = tmp; OnPropertyChanged(new PropertyChangedEventArgs("rssi_var"));
            }   
            tmp = BitConverter.ToInt32(ba, pos); pos = pos + 4;
            if (_ip_add_var != tmp)
            {
                _ip_add_var = tmp; OnPropertyChanged(new PropertyChangedEventArgs("ip_add_var"));
            }   
            tmp = BitConverter.ToInt32(ba, pos); pos = pos + 4;
            if (_subnet_var != tmp)
            {
                _subnet_var = tmp; OnPropertyChanged(new PropertyChangedEventArgs("subnet_var"));
            }   
            tmp = BitConverter.ToInt32(ba, pos); pos = pos + 4;
            if (_getway_var != tmp)
            {
                _getway_var = tmp; OnPropertyChanged(new PropertyChangedEventArgs("getway_var"));
            }   
        }
        #endregion

        /// <summary>
        /// Writes the mirror image of InitBlockDetails: four Int32 values, then the two
        /// BlockId/ValSel pairs, 20 bytes from pos, leaving pos 20 further on. The caller must
        /// supply an array with room for them, since Buffer.BlockCopy and the indexer throw
        /// otherwise.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            Byte[] bytes;

            //rssi_var
            bytes = BitConverter.GetBytes(rssi_var);
            // pos advances by a fixed 4, which matches bytes.Length because GetBytes of an Int32
            // is always 4 bytes.
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length); pos += 4;

            //ip_add_var
            bytes = BitConverter.GetBytes(ip_add_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length); pos += 4;

            //subnet_var
            bytes = BitConverter.GetBytes(subnet_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length); pos += 4;

            //getway_var
            bytes = BitConverter.GetBytes(getway_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length); pos += 4;

            // UMSR_BLOCK_CONNECTION: Connection Connect_Connection ; Connection from Blocks...
            ba[pos] = Connect_Connection.BlockId; pos += 1;
            ba[pos] = Connect_Connection.ValSel; pos += 1;

            // UMSR_BLOCK_CONNECTION: Connection Disconnect_Connection ; Connection from Blocks...
            ba[pos] = Disconnect_Connection.BlockId; pos += 1;
            ba[pos] = Disconnect_Connection.ValSel; pos += 1;
        }

        #region Static QuickValues
        /// <summary>
        /// Bit 0 of DigiStateIn as a bool. The setter changes only that bit and raises
        /// PropertyChanged only when the bit really flips. It does not itself call
        /// umsr_BlockSetBlockConfig; writing the new state out is done by WriteInValaue.
        /// </summary>
        public bool digin_Connect
        {
            get
            {
                return ((DigiStateIn&1) != 0);
            }
            set
            {
                if (value != ((DigiStateIn & 1) != 0))
                {
                    if (value)
                    {
                        DigiStateIn |= 1;
                    }
                    else
                    {
                        // 0xFFFE clears bit 0 and keeps bits 1–15; for example, DigiStateIn 3
                        // becomes 2.
                        DigiStateIn &= 0xFFFE;
                    }
                    OnPropertyChanged("digin_Connect");
                }
            }
        }
        /// <summary>
        /// Same as digin_Connect for bit 1; the mask 0xFFFD clears bit 1, so 3 becomes 1.
        /// </summary>
        public bool digin_Disconnect
        {
            get
            {
                return ((DigiStateIn&2) != 0);
            }
            set
            {
                if (value != ((DigiStateIn & 2) != 0))
                {
                    if (value)
                    {
                        DigiStateIn |= 2;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFD;
                    }
                    OnPropertyChanged("digin_Disconnect");
                }
            }
        }
        /// <summary>
        /// Read-only views of DigiStateOut bits 0, 1 and 2. With DigiStateOut 5 (binary 101),
        /// IsConnect and AP_Mode are true and STA_Mode is false.
        /// </summary>
        public bool digout_Isconnect
        {
            get
            {
                return ((DigiStateOut & 1) !=0);
            }
        }
        public bool digout_STA_Mode
        {
            get
            {
                return ((DigiStateOut & 2) != 0);
            }
        }
        public bool digout_AP_Mode
        {
            get
            {
                return ((DigiStateOut & 4) != 0);
            }
        }
        /// <summary>
        /// Setting a different value first sends its 4 bytes to the device at Id * 200 + 80 when
        /// Device and Device.commands are present, then stores it and raises PropertyChanged; with
        /// Id 3 the address is 680. Without a device only the local value changes, and an equal
        /// value does nothing.
        /// </summary>
        public Int32 rssi_var
        {
            get
            {
                return this._rssi_var;
            }
            set
            {
                if (this._rssi_var != value)
                {
                    if (this.Device != null && this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 80), 4, BitConverter.GetBytes(value));
                    }
                    this._rssi_var = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("rssi_var"));
                }
            }
        }
        /// <summary>
        /// Same pattern as rssi_var at offset 84; with Id 3 the address is 684.
        /// </summary>
        public Int32 ip_add_var
        {
            get
            {
                return this._ip_add_var;
            }
            set
            {
                if (this._ip_add_var != value)
                {
                    if (this.Device != null && this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 84), 4, BitConverter.GetBytes(value));
                    }
                    this._ip_add_var = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("ip_add_var"));
                }
            }
        }
        /// <summary>
        /// Same pattern at offset 88; with Id 3 the address is 688.
        /// </summary>
        public Int32 subnet_var
        {
            get
            {
                return this._subnet_var;
            }
            set
            {
                if (this._subnet_var != value)
                {
                    if (this.Device != null && this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 88), 4, BitConverter.GetBytes(value));
                    }
                    this._subnet_var = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("subnet_var"));
                }
            }
        }
        /// <summary>
        /// Same pattern at offset 92; with Id 3 the address is 692.
        /// </summary>
        public Int32 getway_var
        {
            get
            {
                return this._getway_var;
            }
            set
            {
                if (this._getway_var != value)
                {
                    if (this.Device != null && this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 92), 4, BitConverter.GetBytes(value));
                    }
                    this._getway_var = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("getway_var"));
                }
            }
        }

        #endregion

        /// <summary>
        /// Builds the connector arrays from the connection properties. Both inputs are unlinked
        /// first (BlockId 0xFF, ValSel 0), so calling this again after links were loaded clears
        /// them. Outputs go in a fixed order: the six digital connectors, then the four numeric
        /// ones. The counts come from DataType and give 2 digital inputs, 0 numeric inputs, 6
        /// digital outputs and 4 numeric outputs. vl is never filled, so InternVariableList ends up
        /// as an empty array.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inl = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outl = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> vl = new List<umsrInternVarDesc>();

            #region analogInputs
            #endregion analogInputs

            #region analogOutputs
            #endregion analogOutputs

            #region digitalInputs
            Connect_Connection.BlockId = 0xFF; Connect_Connection.ValSel = 0; inl.Add(Connect_Connection);
            Disconnect_Connection.BlockId = 0xFF; Disconnect_Connection.ValSel = 0; inl.Add(Disconnect_Connection);
            #endregion digitalInputs

            #region digitalOutputs
            outl.Add(Isconnect_OutConnection);
            outl.Add(NotIsconnect_Connection);
            outl.Add(STA_Mode_OutConnection);
            outl.Add(NotSTA_Mode_Connection);
            outl.Add(AP_Mode_OutConnection);
            outl.Add(NotAP_Mode_Connection);
            #endregion digitalOutputs

            #region internVars

            outl.Add(Rssi_OutConnection);
            outl.Add(Ip_Add_OutConnection);
            outl.Add(Subnet_OutConnection);
            outl.Add(Getway_OutConnection);
            #endregion internVars

            NumericOutConnectionCount = outl.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inl.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outl.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inl.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Each connector is given a back-reference to this block.
            foreach (umsrBlockConnection bc in inl) { bc.parentblock = this; }
            foreach (umsrBlockConnection bc in outl) { bc.parentblock = this; }

            // New arrays replace the old ones on every call, but the connection objects in them
            // are the same instances each time.
            InConnectionList = inl.ToArray(); OutConnectionList = outl.ToArray();
            InternVariableList = vl.ToArray();
        }

        #region ConnectorMetohds

        /// <summary>
        /// Reads input selector 0 (bit 0) or 1 (bit 1) of DigiStateIn; any other selector returns
        /// false and leaves val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch ((UMSR_BLOCKCONNECTION_SEL)(valsel))
            {
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_din_CONNECT: val = (DigiStateIn >> 0 & 0x1) != 0; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_din_DISCONNECT: val = (DigiStateIn >> 1 & 0x1) != 0; return true;
                default: return false;
            }
        }
        /// <summary>
        /// Same lookup, yielding 1 or 0; for example, DigiStateIn 2 gives 0 for selector 0 and 1
        /// for selector 1.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch ((UMSR_BLOCKCONNECTION_SEL)(valsel))
            {
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_din_CONNECT: val = (DigiStateIn >> 0 & 0x1) != 0 ? 1 : 0; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_din_DISCONNECT: val = (DigiStateIn >> 1 & 0x1) != 0 ? 1 : 0; return true;
                default: return false;
            }
        }
        /// <summary>
        /// Same lookup, yielding 1f or 0f; unknown selectors return false and leave val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch ((UMSR_BLOCKCONNECTION_SEL)(valsel))
            {
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_din_CONNECT: val = (DigiStateIn >> 0 & 0x1) != 0 ? 1f : 0f; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_din_DISCONNECT: val = (DigiStateIn >> 1 & 0x1) != 0 ? 1f : 0f; return true;
                default: return false;
            }
        }
 
        /// <summary>
        /// Unlike the ref overloads, this one has no success flag: an unknown selector returns 0,
        /// the same as a low input.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch ((UMSR_BLOCKCONNECTION_SEL)(valsel))
            {
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_din_CONNECT:
                    return (((DigiStateIn >> 0) & 0x1) == 0) ? 0 : 1;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_din_DISCONNECT:
                    return (((DigiStateIn >> 1) & 0x1) == 0) ? 0 : 1;
                default: return 0;
            }
        }
        /// <summary>
        /// Sets or clears the chosen bit of DigiStateIn and ignores unknown selectors. No
        /// PropertyChanged is raised here, unlike the digin_ properties, and nothing reaches the
        /// device until WriteInValaue is called.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch ((UMSR_BLOCKCONNECTION_SEL)(valsel))
            {
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_din_CONNECT:
                    if (val)
                    {
                        DigiStateIn |= 1;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE;
                    }
                    return;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_din_DISCONNECT:
                    if (val)
                    {
                        DigiStateIn |= 2;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFD;
                    }
                    return;
            }
        }
        /// <summary>
        /// Any non-zero int counts as high; for example, -1 and 5 both set the bit.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch ((UMSR_BLOCKCONNECTION_SEL)(valsel))
            {
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_din_CONNECT:
                    if (val != 0)
                    {
                        DigiStateIn |= 1;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE;
                    }
                    return;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_din_DISCONNECT:
                    if (val != 0)
                    {
                        DigiStateIn |= 2;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFD;
                    }
                    return;
            }
        }
        /// <summary>
        /// Any value other than 0 sets the bit. -0f compares equal to 0 and clears it, while NaN
        /// compares unequal and sets it.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch ((UMSR_BLOCKCONNECTION_SEL)(valsel))
            {
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_din_CONNECT:
                    if (val != 0)
                    {
                        DigiStateIn |= 1;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE;
                    }
                    return;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_din_DISCONNECT:
                    if (val != 0)
                    {
                        DigiStateIn |= 2;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFD;
                    }
                    return;
            }
        }

        /// <summary>
        /// Sends the whole DigiStateIn word for either input selector, so both bits reach the
        /// device together at Id * 200 + DigiStateInAddrOffset. The shared umsrBlock.DataUpdateLock
        /// is awaited for at most 1000 ms; on timeout the method returns without sending anything.
        /// An unknown selector leaves by null and sends nothing, and once the lock is taken the
        /// finally block releases it on every path.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                return;
            }
            try
            {
                Byte[] by = null;
                int offset = 0;

                switch ((UMSR_BLOCKCONNECTION_SEL)(valsel))
                {
                    case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_din_CONNECT: by = BitConverter.GetBytes(DigiStateIn); offset = DigiStateInAddrOffset; break;
                    case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_din_DISCONNECT: by = BitConverter.GetBytes(DigiStateIn); offset = DigiStateInAddrOffset; break;
                }
                if (by != null)
                {
                    // The length comes from GetBytes, so it follows the declared type of
                    // DigiStateIn.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + offset), (uint)by.Length, by);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }
        /// <summary>
        /// Output lookup: 200 reports Status != 0, selectors 0–2 test DigiStateOut bits 0–2, 16–18
        /// test the same bits for zero, and 35–38 report whether the integer value is non-zero.
        /// Example: DigiStateOut 2 gives true for 1 (STA_Mode), 16 and 18, and false for 0, 2 and
        /// 17. Unknown selectors return false and leave val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch ((UMSR_BLOCKCONNECTION_SEL)(valsel))
            {
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_INTERN_CURSTATUS: val = Status != 0; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_ISCONNECT: val = (DigiStateOut >> 0 & 0x1) != 0; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_ISCONNECTn: val = (DigiStateOut >> 0 & 0x1) == 0; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_STA_MODE: val = (DigiStateOut >> 1 & 0x1) != 0; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_STA_MODEn: val = (DigiStateOut >> 1 & 0x1) == 0; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_AP_MODE: val = (DigiStateOut >> 2 & 0x1) != 0; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_AP_MODEn: val = (DigiStateOut >> 2 & 0x1) == 0; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_int_rssi_var: val = rssi_var != 0; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_int_ip_add_var: val = ip_add_var != 0; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_int_subnet_var: val = subnet_var != 0; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_int_getway_var: val = getway_var != 0; return true;

                default: return false;
            }
        }
        /// <summary>
        /// Integer form: the digital selectors give 1 or 0, selector 200 gives Status itself, and
        /// 35–38 give the raw Int32 values.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch ((UMSR_BLOCKCONNECTION_SEL)(valsel))
            {
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_INTERN_CURSTATUS: val = Status; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_ISCONNECT: val = (DigiStateOut >> 0 & 0x1) != 0 ? 1 : 0; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_ISCONNECTn: val = (DigiStateOut >> 0 & 0x1) == 0 ? 1 : 0; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_STA_MODE: val = (DigiStateOut >> 1 & 0x1) != 0 ? 1 : 0; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_STA_MODEn: val = (DigiStateOut >> 1 & 0x1) == 0 ? 1 : 0; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_AP_MODE: val = (DigiStateOut >> 2 & 0x1) != 0 ? 1 : 0; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_AP_MODEn: val = (DigiStateOut >> 2 & 0x1) == 0 ? 1 : 0; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_int_rssi_var: val = rssi_var; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_int_ip_add_var: val = ip_add_var; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_int_subnet_var: val = subnet_var; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_int_getway_var: val = getway_var; return true;

                default: return false;
            }
        }
        /// <summary>
        /// Float form: the inverted selectors swap the ternary arms instead of testing for zero,
        /// with the same result. The integer values are converted to float, which loses low bits
        /// for magnitudes above 2^24.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch ((UMSR_BLOCKCONNECTION_SEL)(valsel))
            {
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_INTERN_CURSTATUS: val = Status; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_ISCONNECT: val = (DigiStateOut >> 0 & 0x1) != 0 ? 1 : 0; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_ISCONNECTn: val = (DigiStateOut >> 0 & 0x1) != 0 ? 0 : 1; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_STA_MODE: val = (DigiStateOut >> 1 & 0x1) != 0 ? 1 : 0; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_STA_MODEn: val = (DigiStateOut >> 1 & 0x1) != 0 ? 0 : 1; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_AP_MODE: val = (DigiStateOut >> 2 & 0x1) != 0 ? 1 : 0; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_AP_MODEn: val = (DigiStateOut >> 2 & 0x1) != 0 ? 0 : 1; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_int_rssi_var: val = rssi_var; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_int_ip_add_var: val = ip_add_var; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_int_subnet_var: val = subnet_var; return true;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_int_getway_var: val = getway_var; return true;

                default: return false;
            }
        }
        /// <summary>
        /// Data type of each output selector: 200 and 35–38 are int_type, the six digital selectors
        /// are dig_type, and anything else is No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch ((UMSR_BLOCKCONNECTION_SEL)(valsel))
            {
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_INTERN_CURSTATUS: return BlockConnectionDataTyp.int_type;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_ISCONNECT: return BlockConnectionDataTyp.dig_type;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_ISCONNECTn: return BlockConnectionDataTyp.dig_type;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_STA_MODE: return BlockConnectionDataTyp.dig_type;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_STA_MODEn: return BlockConnectionDataTyp.dig_type;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_AP_MODE: return BlockConnectionDataTyp.dig_type;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_dout_AP_MODEn: return BlockConnectionDataTyp.dig_type;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_int_rssi_var: return BlockConnectionDataTyp.int_type;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_int_ip_add_var: return BlockConnectionDataTyp.int_type;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_int_subnet_var: return BlockConnectionDataTyp.int_type;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_int_getway_var: return BlockConnectionDataTyp.int_type;

                default: return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// Only selectors 0 and 1 are inputs, both digital; all others give No. Because 0 and 1 are
        /// also output selectors, callers must pick the In or the Out variant.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch ((UMSR_BLOCKCONNECTION_SEL)(valsel))
            {
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_din_CONNECT: return BlockConnectionDataTyp.dig_type;
                case UMSR_BLOCKCONNECTION_SEL.BLOCKCONNECTION_SEL_SYSTEM_WIFI_din_DISCONNECT: return BlockConnectionDataTyp.dig_type;

                default: return BlockConnectionDataTyp.No;
            }
        }
        #endregion ConnectorMetohds
    }
}
