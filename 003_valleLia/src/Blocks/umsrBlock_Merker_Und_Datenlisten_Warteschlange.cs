/*
 * Models one queue-type function block of a device and keeps a local copy of its memory: three
 * 32-bit integers (count value, threshold, queue length) plus a digital input word and a digital
 * output word. Values come in through InitBlockDetails on load and BlockDataDetailsUpdate on later
 * updates. They go out through the integer property setters, WriteInValaue and GetBlockDetails,
 * and every device write addresses Id * 200 plus a fixed offset. InitConnektionLists builds five
 * input and five output connections, and the GetInConValue, SetInConValue and GetConValue families
 * turn a valsel number into the matching bit or integer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using valleLia.umsrSystem;
using valleLia.Resources;


namespace valleLia.Blocks
    {
    /// <summary>
    /// Basic-Funktionsbaustein
    /// Merker und Datenlisten/Warteschlange
    /// </summary>
    public class umsrBlock_Merker_Und_Datenlisten_Warteschlange : umsrBlock
        {
        #region block-unique-ui-properties-data
        /// <summary>
        /// Backing fields mirroring device memory at offsets 0x44, 0x48 and 0x4C; InitBlockDetails
        /// and BlockDataDetailsUpdate write them directly, bypassing the property setters so that
        /// incoming data is not sent back to the device.
        /// </summary>
        int _cnt_value_var;
        /// <summary>
        /// Starts at 100 to match the DefaultValue of Cnt_Threshold__Connection and the value
        /// SetDefaults assigns, so on a fresh object that assignment finds no change and sends
        /// nothing.
        /// </summary>
        int _cnt_threshold__var = 100;
        /// <summary>
        /// Queue length as read from the device; it feeds the len output (valsel 34) and the text
        /// built by GetBlockValueText.
        /// </summary>
        int _len_var;

        #endregion

        #region block-object-data-statusinit
        /// <summary>
        /// Maps the block-specific init status codes 0x01 and 0x10 to their localized texts; every
        /// other code falls through to the base class description.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
            {
            switch (code)
                {
                case 0x01: return API_Strings.BF_merker_und_datenlisten__WARTESCHLANGE__Status_NO_MEMORY;
                case 0x10: return API_Strings.BF_merker_und_datenlisten__WARTESCHLANGE__Status_FUNCTION_UNAVAILABLE;
                }
            return base.GetInitStatusDescription(code);
            }
        #endregion

        #region block-object-data-connections

        /// <summary>
        /// Eingang: Reset Warteschlangenzähler; 
        /// </summary>
        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection
            {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_merker_und_datenlisten__WARTESCHLANGE__din__RESET_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Reset_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "reset",
            conection_mem_offset_addr = 0x50,
            var_mem_offset_addr = 0x3C,
            ConID = 0
            };

        /// <summary> 
        /// Eingang: Datenwert in Warteschlange stellen;
        /// </summary>
        public umsrBlockConnection Push_Connection { get; set; } = new umsrBlockConnection
            {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_merker_und_datenlisten__WARTESCHLANGE__din__PUSH_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Push_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "push",
            conection_mem_offset_addr = 0x52,
            var_mem_offset_addr = 0x3C,
            ConID = 1
            };
       
        /// <summary> 
        /// nur zum Datenwert hinzufügen 
        /// </summary>
        public umsrBlockConnection In_State_Connection { get; set; } = new umsrBlockConnection
            {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_merker_und_datenlisten__WARTESCHLANGE__din__IN_STATE_Desc,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "In_State_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "in_state",
            conection_mem_offset_addr = 0x54,
            var_mem_offset_addr = 0x3C,
            ConID = 2
            };


        /// <summary>
        ///  aktueller Zählwert im Merker
        /// </summary>
        public umsrBlockConnection Cnt_Value_Connection { get; set; } = new umsrBlockConnection
            {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_merker_und_datenlisten__WARTESCHLANGE__nin__CNT_VALUE__Desc,
            BindingVar = "cnt_value_var",
            BindingConnectionVar = "Cnt_Value_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "cnt value",
            conection_mem_offset_addr = 0x56,
            var_mem_offset_addr = 0x44,
            ConID = 32
            };

        /// <summary> 
        /// Vergleichswert
        /// </summary>
        public umsrBlockConnection Cnt_Threshold__Connection { get; set; } = new umsrBlockConnection
            {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "100",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_merker_und_datenlisten__WARTESCHLANGE__nin__CNT_THRESHOLD___Desc,
            BindingVar = "cnt_threshold__var",
            BindingConnectionVar = "Cnt_Threshold__Connection",
            InIndex = 4,
            IsIn = true,
            Label = "cnt threshold ",
            conection_mem_offset_addr = 0x58,
            var_mem_offset_addr = 0x48,
            ConID = 33
            };
       
        /// <summary> Datenwert regulaer abholen  </summary>
        public umsrBlockConnection Pop_OutConnection { get; set; } = new umsrBlockConnection
            {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_merker_und_datenlisten__WARTESCHLANGE__dout__POP_Desc,
            BindingVar = "DigiStateOut_Bit0",
            ImpulsOut = true,
            BindingConnectionVar = "Pop_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "pop",
            var_mem_offset_addr = 0x3C,
            ConID = 0
            };

        /// <summary> NICHT Datenwert regulaer abholen  </summary>
        public umsrBlockConnection NotPop_Connection { get; set; } = new umsrBlockConnection
            {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_merker_und_datenlisten__WARTESCHLANGE__dout__POP_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotPop_OutConnection",
            CanInSet = true,
            InIndex = 0x10,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 0x3C,
            ConID = 0x10
            };

       

        /// <summary> Datenausgang gültig </summary>
        public umsrBlockConnection Out_State_OutConnection { get; set; } = new umsrBlockConnection
            {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_merker_und_datenlisten__WARTESCHLANGE__dout__OUT_STATE_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "Out_State_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "out state",
            var_mem_offset_addr = 0x3C,
            ConID = 1
            };

        /// <summary> Datenausgang ungültig </summary>
        public umsrBlockConnection NotOut_State_Connection { get; set; } = new umsrBlockConnection
            {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_merker_und_datenlisten__WARTESCHLANGE__dout__OUT_STATE_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotOut_State_OutConnection",
            CanInSet = true,
            InIndex = 0x11,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 0x3C,
            ConID = 0x11
            };
     

        /// <summary>
        /// Länge der Warteschlange
        /// </summary>
        public umsrBlockConnection Len_OutConnection { get; set; } = new umsrBlockConnection
            {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Len_OutConnection",
            Desc = API_Strings.BF_merker_und_datenlisten__WARTESCHLANGE__nout__LEN__Desc,
            BindingVar = "len_var",
            InIndex = 34,
            IsIn = true,
            Label = "len",
            var_mem_offset_addr = 0x4C,
            ConID = 34
            };
        #endregion


        #region block-object-data-conversions

        #endregion

        #region block-object-data-mem-addresses
        /// <summary>
        /// Offsets of the three integers inside this block's memory; WriteInValaue adds them to Id
        /// * 200, and they must agree with the literal offsets in the property setters and with the
        /// var_mem_offset_addr of the count, threshold and len connections.
        /// </summary>
        public int cnt_value_var_memaddr = 0x44;
        public int cnt_threshold__var_memaddr = 0x48;
        public int len_var_memaddr = 0x4C;

        #endregion


        #region block-object-data-mc-functions


        //*********************** Constructors ***********************************************************

        public umsrBlock_Merker_Und_Datenlisten_Warteschlange(umsrDevice dev) : base(dev)
            {
            // Builds the default configuration and the connection lists; this constructor assigns
            // no Id.
            SetDefaults();   // reset all values
            }

        /// <summary>
        /// Creates a block with a known Id and extension code; ExtCode is stored after SetDefaults
        /// so the InitByExtCode call at the end sees it, whereas the call inside SetDefaults ran
        /// before ExtCode was assigned.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Warteschlange(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
            {
            Id = id;
            SetDefaults();   // reset/init all values
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
            }

        /// <summary>
        /// Creates a block from a device byte image: defaults first, so the connection lists exist
        /// and every field has a defined value, then the base BlockInit works on ba, then
        /// InitByExtCode runs again on the state after that.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Warteschlange(umsrDevice dev, byte id, byte[] ba) : base(dev)
            {
            Id = id;
            SetDefaults();
            base.BlockInit(id, ba);
            InitByExtCode();
            }

        //**************************** init data ********************************************************
        public override void SetDefaults()
            {
            DataLength = 20;
            // Block code and function code together identify this block type; names and
            // descriptions come from the localized resource strings.
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            BlockName = API_Strings.BFGroup__merker_und_datenlisten__Name;
            BlockLabel = "M";
            BlockDesc = API_Strings.BFGroup__merker_und_datenlisten__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WARTESCHLANGE;
            Name = API_Strings.BF_merker_und_datenlisten__WARTESCHLANGE__Name;
            Desc = API_Strings.BF_merker_und_datenlisten__WARTESCHLANGE__Desc;
            Label = "t-qu";
            SymbolFile = "block_image2/snake2.png";
            SymbolFileOrg = "block_image2/snake2.png"; // for restore
            ValueVataTyp = 0;
            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_merker_und_datenlisten__WARTESCHLANGE__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;

            // Param is cleared, and AllPropertychanged is called on ParamBitField afterwards; the
            // null-conditional skips that call when ParamBitField is null.
            Param = 0;
            ParamBitField?.AllPropertychanged();

            // Clears the digital inputs directly on the word, so the digin_* setters and their
            // change notifications are not used here.
            DigiStateIn = 0;
            DigiStateIn = 0;
            // These go through the property setters: on a fresh object they equal the field
            // initializers and return early, but when SetDefaults runs on a block whose values
            // differ and whose Device has commands, each changed value is also written to the
            // device.
            cnt_value_var = 0;
            cnt_threshold__var = 100;
            len_var = 0;

            // Connections/Variable lists
            InitConnektionLists();
            // Runs last, after the connection lists have been rebuilt.
            InitByExtCode();
            }



        //************ init the local data out of a byte[] received from device **************************
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
            {
            // readable/writable data unique for this block type
            _cnt_value_var = BitConverter.ToInt32(ba, pos); pos += 4;
            // Each integer takes 4 bytes and advances pos, so the three integers occupy pos to
            // pos+11; this order must match GetBlockDetails and the device layout.
            _cnt_threshold__var = BitConverter.ToInt32(ba, pos); pos += 4;
            _len_var = BitConverter.ToInt32(ba, pos); pos += 4;


            // Then one BlockId byte and one ValSel byte per input connection, in the same order as
            // the inlist in InitConnektionLists; no bytes are read for output connections. From a
            // start pos of 0 this reads bytes 12 through 21 and leaves pos at 22.
            Reset_Connection.BlockId = ba[pos]; pos++;
            Reset_Connection.ValSel = ba[pos]; pos++;
            Push_Connection.BlockId = ba[pos]; pos++;
            Push_Connection.ValSel = ba[pos]; pos++;
            In_State_Connection.BlockId = ba[pos]; pos++;
            In_State_Connection.ValSel = ba[pos]; pos++;
            Cnt_Value_Connection.BlockId = ba[pos]; pos++;
            Cnt_Value_Connection.ValSel = ba[pos]; pos++;
            Cnt_Threshold__Connection.BlockId = ba[pos]; pos++;
            Cnt_Threshold__Connection.ValSel = ba[pos]; pos++;

            }

        /// <summary>
        /// Update Datavalues from device
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
            {
            // Reads the same three integers as InitBlockDetails but not the connection bytes, and
            // raises PropertyChanged only for values that differ from the local copy, so an
            // unchanged update produces no events; pos still advances by 12.
            int v;

            v = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_cnt_value_var != v)
                {
                _cnt_value_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("cnt_value_var"));
                }

            v = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_cnt_threshold__var != v)
                {
                _cnt_threshold__var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("cnt_threshold__var"));
                }

            v = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_len_var != v)
                {
                _len_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("len_var"));
                }
            }

        //************ create a byte[] from the local data to send to a device ***************************
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
            {
            // Writes the exact mirror of InitBlockDetails: 12 bytes of integers, then 10 bytes of
            // BlockId/ValSel pairs, so ba needs room for 22 bytes from pos.
            byte[] v;

            // readable/writable data unique for this block type --- 
            v = BitConverter.GetBytes(cnt_value_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length); pos += 4;
            v = BitConverter.GetBytes(cnt_threshold__var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length); pos += 4;
            v = BitConverter.GetBytes(len_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length); pos += 4;


            // Source references of the five inputs, in inlist order; after InitConnektionLists and
            // without a later load these are 0xff and 0 for each.
            ba[pos] = Reset_Connection.BlockId; pos++;
            ba[pos] = Reset_Connection.ValSel; pos++;
            ba[pos] = Push_Connection.BlockId; pos++;
            ba[pos] = Push_Connection.ValSel; pos++;
            ba[pos] = In_State_Connection.BlockId; pos++;
            ba[pos] = In_State_Connection.ValSel; pos++;
            ba[pos] = Cnt_Value_Connection.BlockId; pos++;
            ba[pos] = Cnt_Value_Connection.ValSel; pos++;
            ba[pos] = Cnt_Threshold__Connection.BlockId; pos++;
            ba[pos] = Cnt_Threshold__Connection.ValSel; pos++;

            }



        //*************************** input data 
        public bool digin_Reset
            {
            // Bit 0 of DigiStateIn is the reset input, valsel 0, bound as DigiStateIn_Bit0.
            get
                {
                return (DigiStateIn & 0x0001) != 0;
                }
            set
                {
                // The setter compares first, so writing the same state again raises no
                // PropertyChanged; it changes only the local word, and sending it to the device is
                // left to WriteInValaue.
                bool old = (DigiStateIn & 0x0001) != 0;
                if (value == old)
                    return;

                // Clearing uses 0xfffe, which keeps bits 1 to 15 unchanged; for example 0x0007
                // becomes 0x0006.
                if (value)
                    DigiStateIn |= 0x0001;
                else
                    DigiStateIn &= 0xfffe;

                OnPropertyChanged();
                }
            }

        /// <summary>
        /// Bit 1 (mask 0x0002, clear mask 0xfffd) is the push input, valsel 1; setting it on a word
        /// of 0x0001 gives 0x0003.
        /// </summary>
        public bool digin_Push
            {
            get
                {
                return (DigiStateIn & 0x0002) != 0;
                }
            set
                {
                bool old = (DigiStateIn & 0x0002) != 0;
                if (value == old)
                    return;

                if (value)
                    DigiStateIn |= 0x0002;
                else
                    DigiStateIn &= 0xfffd;

                OnPropertyChanged();
                }
            }

        /// <summary>
        /// Bit 2 (mask 0x0004, clear mask 0xfffb) is the in_state input, valsel 2; unlike reset and
        /// push, its connection has no RisingEdgeIn flag.
        /// </summary>
        public bool digin_In_State
            {
            get
                {
                return (DigiStateIn & 0x0004) != 0;
                }
            set
                {
                bool old = (DigiStateIn & 0x0004) != 0;
                if (value == old)
                    return;

                if (value)
                    DigiStateIn |= 0x0004;
                else
                    DigiStateIn &= 0xfffb;

                OnPropertyChanged();
                }
            }



        //*************************** output data 
        public bool digout_Pop
            {
            // Bit 0 of DigiStateOut is the pop output; the inverted pop connection (valsel 16)
            // reads the same bit negated in GetConValue, so no separate bit is stored.
            get { return (DigiStateOut & 1) != 0; }

            }

        public bool digout_Out_State
            {
            // Bit 1 is out state; valsel 17 is its negation, again computed on read.
            get { return (DigiStateOut & 2) != 0; }

            }

        //***************************** analog data ********************************************************************************

        /// <summary>
        /// aktueller Zählwert im Merker
        /// </summary>
        public int cnt_value_var
            {
            get
                {
                return _cnt_value_var;
                }
            set
                {
                // Equal values return before any device traffic. Otherwise the new value goes to
                // the device at Id * 200 + 0x44 first (Id 3 gives 600 + 68 = 668), and only then
                // is it stored and announced; without a Device or its commands the change stays
                // local.
                if (_cnt_value_var==value)
                    return;

                if (Device!= null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x44, 4, BitConverter.GetBytes(value));
     
                this._cnt_value_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("cnt_value_var"));
                }
            }

        

        /// <summary>
        /// Vergleichswert
        /// </summary>
        public int cnt_threshold__var
            {
            get
                {
                return _cnt_threshold__var;
                }
            set
                {
                // Same sequence as cnt_value_var at offset 0x48; for Id 3 the address is 600 + 72
                // = 672.
                if (_cnt_threshold__var == value)
                    return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x48, 4, BitConverter.GetBytes(value));

                this._cnt_threshold__var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("cnt_threshold__var"));
                }
            }


        /// <summary>
        /// Länge der Warteschlange
        /// </summary>
        public int len_var
            {
            get
                {
                return _len_var;
                }
            set
                {
                // Same sequence at offset 0x4C (Id 3 gives 676); len_var backs the len output
                // connection, yet this setter still writes to device memory when it is called.
                if (_len_var == value)
                    return;

                if (Device!= null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x4C, 4, BitConverter.GetBytes(value));

                this._len_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("len_var"));
                }
            }
      

        //************************ Connections initialisation ****************************************************

        public void InitConnektionLists()
            {
            // in -------------
            List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
            // Rebuilds all connection arrays from the connection objects held in the properties.
            // Every input source is reset to BlockId 0xff and ValSel 0, which drops any source
            // loaded earlier; that is why the byte-array constructor calls SetDefaults before
            // BlockInit.
            List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
            // InternVariableList ends up empty, because nothing is added to ivarlist.
            List<umsrInternVarDesc> ivarlist = new List<umsrInternVarDesc>();
            // --------------------------------------------------------

            Reset_Connection.BlockId = 0xff;
            // The order of adding sets each input's position in InConnectionList and matches the
            // InIndex values 0 to 4 that GetInConValue and SetInConValue use as valsel.
            Reset_Connection.ValSel = 0;
            inlist.Add(Reset_Connection);

            Push_Connection.BlockId = 0xff;
            Push_Connection.ValSel = 0;
            inlist.Add(Push_Connection);

            In_State_Connection.BlockId = 0xff;
            In_State_Connection.ValSel = 0;
            inlist.Add(In_State_Connection);

            Cnt_Value_Connection.BlockId = 0xff;
            Cnt_Value_Connection.ValSel = 0;
            inlist.Add(Cnt_Value_Connection);

            Cnt_Threshold__Connection.BlockId = 0xff;
            Cnt_Threshold__Connection.ValSel = 0;
            inlist.Add(Cnt_Threshold__Connection);

            // -----
            outlist.Add(Pop_OutConnection);
            // Output order is pop, inverted pop, out state, inverted out state, len; their valsel
            // numbers are the ConIDs 0, 16, 1, 17 and 34, not positions in this list.
            outlist.Add(NotPop_Connection);
            outlist.Add(Out_State_OutConnection);
            outlist.Add(NotOut_State_Connection);
            outlist.Add(Len_OutConnection);

            // The counts split by DataType: the inputs give 3 digital and 2 numeric, the outputs 4
            // digital and 1 numeric (len).
            NumericOutConnectionCount = outlist.Where((b) => { return b.DataType != BlockConnectionDataTyp.dig_type; }).Count(); ;
            NumericInConnectionCout = inlist.Where((b) => { return b.DataType != BlockConnectionDataTyp.dig_type; }).Count(); ;
            DigitalOutConnectionCount = outlist.Where((b) => { return b.DataType == BlockConnectionDataTyp.dig_type; }).Count(); ;
            DigitalInConnectionCount = inlist.Where((b) => { return b.DataType == BlockConnectionDataTyp.dig_type; }).Count(); ;


            foreach (var b in inlist) b.parentblock = this; // required for the on property changed event, so that the parentblock is the changed one !!!!!
            foreach (var b in outlist) b.parentblock = this; // required for the on property changed event, so that the parentblock is the changed one !!!!!
            //---------

            InConnectionList = inlist.ToArray();
            OutConnectionList = outlist.ToArray();
            InternVariableList = ivarlist.ToArray();
            }



        //*******************************************************************************************************

        //
        // for incoming jobs
        // set the variable to the connection identified by valsel (valsel=index in InConnectionList, see above)
        //
        public override bool GetInConValue(int valsel, ref bool val)
            {
            // valsel 0 to 2 read the input bits, and 3 and 4 give true when the integer is
            // nonzero, so a threshold of 100 gives true and 0 gives false. Any other valsel leaves
            // val untouched and returns false.
            switch (valsel)
                {
                case 0: val = (DigiStateIn & 0x00001) != 0; return true;
                case 1: val = (DigiStateIn & 0x00002) != 0; return true;
                case 2: val = (DigiStateIn & 0x00004) != 0; return true;

                case 3: val = cnt_value_var != 0; return true;
                case 4: val = cnt_threshold__var != 0; return true;
                }

            return false;
            }

        //
        // for incoming jobs
        // set the variable to the connection identified by valsel (valsel=index in InConnectionList, see above)
        //
        public override bool GetInConValue(int valsel, ref int val)
            {
            // Digital inputs come back as 1 or 0 and the integers unchanged; the false return for
            // other valsel values lets the caller tell an unknown selector from a real 0.
            switch (valsel)
                {
                case 0: val = (DigiStateIn & 0x00001) != 0 ? 1 : 0; return true;
                case 1: val = (DigiStateIn & 0x00002) != 0 ? 1 : 0; return true;
                case 2: val = (DigiStateIn & 0x00004) != 0 ? 1 : 0; return true;

                case 3: val = cnt_value_var; return true;
                case 4: val = cnt_threshold__var; return true;


                }

            return false;
            }

        //
        // for incoming jobs
        // set the variable to the connection identified by valsel (valsel=index in InConnectionList, see above)
        //
        public override bool GetInConValue(int valsel, ref float val)
            {
            // Same mapping as the int overload; converting an int to float is exact only up to
            // 16777216 in magnitude, so larger counts lose precision here.
            switch (valsel)
                {
                case 0: val = (DigiStateIn & 0x00001) != 0 ? 1 : 0; return true;
                case 1: val = (DigiStateIn & 0x00002) != 0 ? 1 : 0; return true;
                case 2: val = (DigiStateIn & 0x00004) != 0 ? 1 : 0; return true;

                case 3: val = cnt_value_var; return true;
                case 4: val = cnt_threshold__var; return true;

                }

            return false;
            }

        //
        // for incoming jobs
        // set the variable to the connection identified by valsel (valsel=index in InConnectionList, see above)
        //
        public override double GetInConValue(int valsel)
            {
            // Returns 0 both for an unknown valsel and for a real zero, so callers of this
            // overload cannot tell the two apart.
            switch (valsel)
                {
                case 0: return (DigiStateIn & 0x00001) != 0 ? 1 : 0;
                case 1: return (DigiStateIn & 0x00002) != 0 ? 1 : 0;
                case 2: return (DigiStateIn & 0x00004) != 0 ? 1 : 0;


                case 3: return cnt_value_var;
                case 4: return cnt_threshold__var;

                }

            return 0;
            }

        //
        // if this block receives connections as input jobs
        // they are provided here for setting, 
        // value should be the value directly (no memory read/write)
        //
        public override void SetInConValue(int valsel, bool val)
            {
            // Digital inputs update only the local word; 3 and 4 map true to 1 and false to 0 and
            // go through the property setters, which also send changed values to the device when
            // one is attached.
            switch (valsel)
                {
                case 0: if (val) DigiStateIn |= 0x01; else DigiStateIn &= 0xfffe; return;
                case 1: if (val) DigiStateIn |= 0x02; else DigiStateIn &= 0xfffd; return;
                case 2: if (val) DigiStateIn |= 0x04; else DigiStateIn &= 0xfffb; return;

                case 3: cnt_value_var = val ? 1 : 0; return;
                case 4: cnt_threshold__var = val ? 1 : 0; return;

                }
            }

        //
        // if this block receives connections as input jobs
        // they are provided here for setting, 
        // value should be the value directly (no memory read/write)
        //
        public override void SetInConValue(int valsel, int val)
            {
            // Any nonzero int sets the bit, so 5 and -1 both set bit 0 for valsel 0; unknown
            // valsel values are ignored without any signal.
            switch (valsel)
                {
                case 0: if (val != 0) DigiStateIn |= 0x01; else DigiStateIn &= 0xfffe; return;
                case 1: if (val != 0) DigiStateIn |= 0x02; else  DigiStateIn &= 0xfffd; return;
                case 2: if (val != 0) DigiStateIn |= 0x04; else  DigiStateIn &= 0xfffb; return;

                case 3: cnt_value_var = val; return;
                case 4: cnt_threshold__var = val; return;
                }
            }

        //
        // if this block receives connections as input jobs
        // they are provided here for setting, 
        // value should be the value directly (no memory read/write)
        //
        public override void SetInConValue(int valsel, float val)
            {
            // The cast truncates toward zero, so 2.9 stores 2 and -2.9 stores -2; for the bits
            // only exactly 0 clears, so 0.1 sets the bit.
            switch (valsel)
                {
                case 0: if (val != 0) DigiStateIn |= 0x01; else  DigiStateIn &= 0xfffe; return;
                case 1: if (val != 0) DigiStateIn |= 0x02; else  DigiStateIn &= 0xfffd; return;
                case 2: if (val != 0) DigiStateIn |= 0x04; else  DigiStateIn &= 0xfffb; return;

                case 3: cnt_value_var = (int)val; return;
                case 4: cnt_threshold__var = (int)val; return;

                }
            }


        //
        // Write back values to the device
        //
        public override void WriteInValaue(int valsel)
            {
            // Waits at most 1000 ms for DataUpdateLock and drops the write on timeout, so the
            // caller gets no sign that nothing was sent.
            if (!Monitor.TryEnter(DataUpdateLock, 1000))
                return;
            try
                {
                byte[] ba = null;
                int addr_offset = 0;

                // Each digital input sends the whole DigiStateIn word to DigiStateInAddrOffset, so
                // writing one bit also pushes the current state of the other two; the integers go
                // to their own offsets.
                switch (valsel)
                    {
                    case 0: ba = BitConverter.GetBytes(DigiStateIn); addr_offset = DigiStateInAddrOffset; break;
                    case 1: ba = BitConverter.GetBytes(DigiStateIn); addr_offset = DigiStateInAddrOffset; break;
                    case 2: ba = BitConverter.GetBytes(DigiStateIn); addr_offset = DigiStateInAddrOffset; break;

                    case 3: ba = BitConverter.GetBytes(cnt_value_var); addr_offset = cnt_value_var_memaddr; break;
                    case 4: ba = BitConverter.GetBytes(cnt_threshold__var); addr_offset = cnt_threshold__var_memaddr; break;

                    }

                // An unknown valsel leaves ba null and nothing is sent; the length passed is the
                // byte count of the serialized value.
                if (ba != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)addr_offset, (uint)ba.Length, ba);

                }
            finally
                {
                // Exit sits in finally, so the lock is released even if the send throws.
                Monitor.Exit(DataUpdateLock);
                }
            }

        //
        // for OUT connection
        //
        public override bool GetConValue(int valsel, ref bool val)
            {


            // valsel 200 reports the block Status as a boolean; 16 and 17 are the inverted
            // outputs, computed by negating bits 0 and 1; 34 is true when the queue length is
            // nonzero.
            switch (valsel)
                {
                case 200: val = Status != 0; return true;

                case 0: val = (DigiStateOut & 0x00001) != 0; return true;
                case 16: val = (DigiStateOut & 0x00001) == 0; return true;

                case 1: val = (DigiStateOut & 0x00002) != 0; return true;
                case 17: val = (DigiStateOut & 0x00002) == 0; return true;

                case 34: val = len_var != 0; return true;

                }

            return false;
            }

        //
        // for OUT connection
        //
        public override bool GetConValue(int valsel, ref int val)
            {
            // Inverted outputs give 1 when the bit is clear; for DigiStateOut 0x0001, valsel 0
            // gives 1 and valsel 16 gives 0.
            switch (valsel)
                {
                case 200: val = Status; return true;

                case 0: val = (DigiStateOut & 0x00001) != 0 ? 1 : 0; return true;
                case 16: val = (DigiStateOut & 0x00001) == 0 ? 1 : 0; return true;

                case 1: val = (DigiStateOut & 0x00002) != 0 ? 1 : 0; return true;
                case 17: val = (DigiStateOut & 0x00002) == 0 ? 1 : 0; return true;


                case 34: val = len_var; return true;

                }

            return false;
            }

        //
        // for OUT connection
        //
        public override bool GetConValue(int valsel, ref float val)
            {
            // Same results as the int overload, with the inversion written as a swapped
            // conditional.
            switch (valsel)
                {
                case 200: val = Status; return true;

                case 0: val = (DigiStateOut & 0x00001) != 0 ? 1 : 0; return true;
                case 16: val = (DigiStateOut & 0x00001) != 0  ? 0 : 1; return true;

                case 1: val = (DigiStateOut & 0x00002) != 0 ? 1 : 0; return true;
                case 17: val = (DigiStateOut & 0x00002) != 0 ? 0 : 1; return true;


                case 34: val = len_var; return true;

                }

            return false;
            }



        /// <summary>
        /// Types for the output selectors handled by GetConValue; any other valsel reports No,
        /// matching the false those methods return.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
            {
            switch (valsel)
                {
                case 200: return BlockConnectionDataTyp.int_type;

                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;

                case 1: return BlockConnectionDataTyp.dig_type;
                case 17: return BlockConnectionDataTyp.dig_type;

                case 34: return BlockConnectionDataTyp.int_type;

                }

            return BlockConnectionDataTyp.No;
            }

        /// <summary>
        /// Input types follow the inlist order, three digital then two integer, and No for anything
        /// else.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
            {
            switch (valsel)
                {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.dig_type;
                case 2: return BlockConnectionDataTyp.dig_type;

                case 3: return BlockConnectionDataTyp.int_type;
                case 4: return BlockConnectionDataTyp.int_type;
                }

            return BlockConnectionDataTyp.No;
            }


        /// <summary>
        /// Shows the queue length followed by the unit; with the empty default unit, a length of 7
        /// displays as "7".
        /// </summary>
        public override string GetBlockValueText()
            {
            return "" +  len_var.ToString() + MetaInfo.Unit;
            }
    

        #endregion

        }
    }
