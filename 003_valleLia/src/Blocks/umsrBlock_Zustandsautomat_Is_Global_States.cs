/*
 * Models one state-machine query block of a device program on the host side. It keeps the block's
 * three inputs (an enable bit, an active state mask and a delay in milliseconds), six digital
 * outputs and one read-only internal value, and moves them between the device record and the UI.
 * Each constructor runs SetDefaults, which also builds the connection lists; when a byte record is
 * given, BlockInit applies it afterwards. InitBlockDetails and GetBlockDetails read and write the
 * same 18-byte layout, while BlockDataDetailsUpdate refreshes only the three Int32 values from
 * live data. Property setters and WriteInValaue push single values to device memory at Id * 200
 * plus a fixed offset, and graph code reaches every connection by value selector through the
 * GetInConValue, SetInConValue and GetConValue overloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using valleLia.Resources;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Builds on umsrBlock, whose DigiStateIn, DigiStateOut, Status, Device and Id this class reads
    /// and writes. The state held here is the three Int32 values and the connection objects.
    /// </summary>
    public class umsrBlock_Zustandsautomat_Is_Global_States : umsrBlock
    {
        // Value selectors are the connections' InIndex (inverted outputs at +16, the status output at 200).
        enum UMSR_BLOCK_VALUE
        {
            /// <summary>
            /// Input selectors 0 to 2 and output selectors 0 to 2 share numbers. Which meaning
            /// applies depends only on whether a GetInCon/SetInCon method or a GetConValue method
            /// receives the selector.
            /// </summary>
            UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__ENABLE = 0,
            UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__STATEMASK = 1,
            UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__TIME_DELAY = 2,
            UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATESET = 0,
            UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATE = 1,
            UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATEDELAY = 2,
            /// <summary>
            /// Selector 200 reports the block's Status rather than an output bit. It is the only
            /// output that GetOutConnectionDataTyp reports as int_type.
            /// </summary>
            UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__COMPLETE_STATUS = 200
        }
        /// <summary>
        /// IN_ENABLE is a mask on DigiStateIn, while OUT_ONE, OUT_TWO and OUT_THREE (1, 2, 4) are
        /// masks on DigiStateOut. So IN_ENABLE and OUT_ONE can both be 1 without clashing.
        /// </summary>
        enum UMSR_DATA_FLAGS { UMSR_DATA_FLAGS_IN_ENABLE = 1, UMSR_DATA_FLAGS_OUT_ONE = 1, UMSR_DATA_FLAGS_OUT_TWO = 2, UMSR_DATA_FLAGS_OUT_THREE = 4 }
        /// <summary>
        /// 0xFF in a connection's BlockId marks an input with no source block. InitConnektionLists
        /// writes it into every input.
        /// </summary>
        enum UMSR_BLOCK_ID { UMSR_BLOCK_ID_FREE = 0xFF }

        #region live view
        /// <summary>
        /// Backing fields that InitBlockDetails and BlockDataDetailsUpdate write straight from
        /// device bytes. Doing so bypasses the setters and therefore sends nothing back to the
        /// device.
        /// </summary>
        int _active_statemask_var;
        int _prestate_var;

        protected override string GetInitStatusDescription(byte code)
        {
            // Only code 0x10 gets text from this block's own resources; every other code falls
            // back to the base description.
            if (code == 0x10)//UMSR_RETURNCODE_FUNCTION_UNAVAILABLE
                return API_Strings.ResourceManager.GetString("BF_zustandsautomat__IS_GLOBAL_STATES__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
            return base.GetInitStatusDescription(code);
        }
        #endregion
        #region connection properties

        /// <summary>
        /// Input connections sit at conection_mem_offset_addr 80, 82 and 84, two bytes apart,
        /// because each input takes a block id byte and a value selector byte. GetBlockDetails
        /// writes them in this order.
        /// </summary>
        public umsrBlockConnection Enable_Connection
        { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = API_Strings.BF_zustandsautomat__IS_GLOBAL_STATES__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 80,
            var_mem_offset_addr = 60,
            ConID = 0
        };
        /// <summary>
        /// Tells the base class this block has an enable input; its state is bit 0 of DigiStateIn.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;

        /// <summary>
        /// DataType is intBin_type, which InitConnektionLists counts as numeric because it is not
        /// dig_type.
        /// </summary>
        public umsrBlockConnection Active_Statemask_Connection
        { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.intBin_type,
            DefaultValue = "0",
            ShowDiagramLine =false,
            Desc = API_Strings.BF_zustandsautomat__IS_GLOBAL_STATES__nin__ACTIVE_STATEMASK__Desc,
            BindingVar = "active_statemask_var",
            BindingConnectionVar = "Active_Statemask_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "active statemask",
            conection_mem_offset_addr = 82,
            var_mem_offset_addr = 68,
            ConID = 32
        };
        public umsrBlockConnection Time_Delay_Ms_Connection
        { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "1000",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_zustandsautomat__IS_GLOBAL_STATES__nin__TIME_DELAY_MS__Desc,
            BindingVar = "time_delay_ms_var",
            BindingConnectionVar = "Time_Delay_Ms_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "time delay ms",
            conection_mem_offset_addr = 84,
            var_mem_offset_addr = 72,
            ConID = 33
        };
        /// <summary>
        /// All six outputs bind to the state bytes at offset 60. Each plain output uses
        /// DigiStateOut bit 0, 1 or 2 and has an inverted twin whose InIndex and ConID are 16
        /// higher.
        /// </summary>
        public umsrBlockConnection Isstateset_OutConnection
        { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zustandsautomat__IS_GLOBAL_STATES__dout__ISSTATESET_Desc,
            BindingVar = "DigiStateOut_Bit0",
            ImpulsOut = true,
            BindingConnectionVar = "Isstateset_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "isStateSet",
            var_mem_offset_addr = 60,
            ConID = (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATESET
        };
        /// <summary>
        /// Inverted twin of isStateSet: GetConValue answers its selector 16 with the negation of
        /// DigiStateOut bit 0. The label is empty and the diagram line is hidden.
        /// </summary>
        public umsrBlockConnection NotIsstateset_Connection
        { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_zustandsautomat__IS_GLOBAL_STATES__dout__ISSTATESET_Desc,
            ShowDiagramLine = false,
            IsNot =true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotIsstateset_OutConnection",
            CanInSet = true,
            InIndex = 0+16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATESET+16
        };
        public umsrBlockConnection Isstate_OutConnection
        { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zustandsautomat__IS_GLOBAL_STATES__dout__ISSTATE_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "Isstate_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "isState",
            var_mem_offset_addr = 60,
            ConID = (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATE
        };
        /// <summary>
        /// Inverted twin of isState, answered at selector 17 from DigiStateOut bit 1.
        /// </summary>
        public umsrBlockConnection NotIsstate_Connection
        { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_zustandsautomat__IS_GLOBAL_STATES__dout__ISSTATE_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotIsstate_OutConnection",
            CanInSet = true,
            InIndex = 1+16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATE+16
        };
        public umsrBlockConnection Isstatedelay_OutConnection
        { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zustandsautomat__IS_GLOBAL_STATES__dout__ISSTATEDELAY_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit2",
            BindingConnectionVar = "Isstatedelay_OutConnection",
            InIndex = 2,
            IsIn = false,
            Label = "isStateDelay",
            var_mem_offset_addr = 60,
            ConID = (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATEDELAY
        };
        /// <summary>
        /// Inverted twin of isStateDelay, answered at selector 18 from DigiStateOut bit 2.
        /// </summary>
        public umsrBlockConnection NotIsstatedelay_Connection
        { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_zustandsautomat__IS_GLOBAL_STATES__dout__ISSTATEDELAY_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit18",
            BindingConnectionVar = "NotIsstatedelay_OutConnection",
            CanInSet = true,
            InIndex = 2+16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATEDELAY + 16
        };
        /// <summary>
        /// Read-only internal value (CanEdit false) bound to prestate_var at memory offset 76. It
        /// goes into InternVariableList, not among the connections.
        /// </summary>
        public umsrInternVarDesc Prestate_InternVarDesc
        { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Prestate_InternVarDesc",
            Desc = "",
            BindingVar = "prestate_var",
            CanEdit = false,
            Label = "prestate"
        };
        #endregion

        #region referenz to memory

        /// <summary>
        /// Offsets inside the block's device memory window. The property setters use the same 68,
        /// 72 and 76 as literals, so a change here must be mirrored there, or a setter and
        /// WriteInValaue would write different addresses.
        /// </summary>
        public int active_statemask_var_memaddr = 68;
        /// <summary>
        /// Starts at 1000 to match the default that SetDefaults assigns. Because the setter returns
        /// early on an equal value, construction sends no delay write to the device.
        /// </summary>
        int _time_delay_ms_var = 1000;
        public int time_delay_ms_var_memaddr = 72;
        public int prestate_var_memaddr = 76;

        #endregion

        /// <summary>
        /// Id keeps the base default here. SetDefaults also runs InitConnektionLists and
        /// InitByExtCode.
        /// </summary>
        public umsrBlock_Zustandsautomat_Is_Global_States(umsrDevice dev):base(dev)
        {
            SetDefaults();
        }
        public umsrBlock_Zustandsautomat_Is_Global_States(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            // SetDefaults has already run InitByExtCode with the previous ExtCode, so it is called
            // again once the given code is stored.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        public umsrBlock_Zustandsautomat_Is_Global_States(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            // SetDefaults runs first because its InitConnektionLists resets every input connection
            // to 0xFF and selector 0. Anything read from ba before that call would be overwritten.
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }
        public override void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the three
            // Int32 values (bytes 60..79). The connection bytes follow it.
            DataLength = 20;

            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZUSTANDSAUTOMAT;
            BlockName = API_Strings.BFGroup__zustandsautomat__Name;
            BlockLabel = "St";
            BlockDesc = API_Strings.BFGroup__zustandsautomat__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES;
            Name = API_Strings.BF_zustandsautomat__IS_GLOBAL_STATES__Name;
            Desc = API_Strings.BF_zustandsautomat__IS_GLOBAL_STATES__Desc;
            Label = "IsGSM";
            SymbolFile = "block_image/isgsmstate.png";
            SymbolFileOrg = "block_image/isgsmstate.png";
            ValueVataTyp = 0;

            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_zustandsautomat__IS_GLOBAL_STATES__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;

            Param = 0;
            // Null-conditional: if the base has no ParamBitField, nothing is notified.
            ParamBitField?.AllPropertychanged();

            // Enable defaults to on: DigiStateIn ends as 1, so digin_Enable reads true.
            DigiStateIn = 0;
            DigiStateIn = 0;
            DigiStateIn |= 1;
            // These go through the setters. On a fresh object the values equal the field defaults,
            // so nothing is sent. On a block whose values differ, each differing value is written
            // to the device.
            active_statemask_var = 0;
            time_delay_ms_var = 1000;
            prestate_var = 0;

            // Builds the connection arrays and resets every input source to free.
            InitConnektionLists();
            InitByExtCode();
        }
        /// <summary>
        /// Reads 18 bytes from pos: the statemask, delay and prestate as Int32 in host byte order
        /// (BitConverter), then the block id and selector for the enable, statemask and delay
        /// inputs. For pos 0, the values sit at 0, 4 and 8, the connection bytes at 12 to 17, and
        /// pos ends at 18. Backing fields are written, so there are no device writes and no
        /// PropertyChanged events. It throws if ba holds fewer than 18 bytes from pos.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            this._active_statemask_var = System.BitConverter.ToInt32(ba, pos);
            pos += sizeof(Int32);
            this._time_delay_ms_var = System.BitConverter.ToInt32(ba, pos);
            pos += sizeof(Int32);
            this._prestate_var = System.BitConverter.ToInt32(ba, pos);
            pos += sizeof(Int32);
            Enable_Connection.BlockId = ba[pos];
            pos += 1;
            Enable_Connection.ValSel = ba[pos];
            pos += 1;
            Active_Statemask_Connection.BlockId = ba[pos];
            pos += 1;
            Active_Statemask_Connection.ValSel = ba[pos];
            pos += 1;
            Time_Delay_Ms_Connection.BlockId = ba[pos];
            pos += 1;
            Time_Delay_Ms_Connection.ValSel = ba[pos];
            pos += 1;
        }
        /// <summary>
        /// Live refresh: reads only the three Int32 values (12 bytes) in InitBlockDetails order and
        /// leaves connections untouched. A value raises PropertyChanged only when it differs:
        /// prestate 2 followed by 2 stays silent, while 2 followed by 3 notifies once.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32 val32 = 0;
            val32 = System.BitConverter.ToInt32(ba, pos);
            pos += sizeof(Int32);
            if (this._active_statemask_var != val32)
            {
                this._active_statemask_var = val32;
                OnPropertyChanged(new PropertyChangedEventArgs("active_statemask_var"));
            }
            val32 = System.BitConverter.ToInt32(ba, pos);
            pos += sizeof(Int32);
            if (this._time_delay_ms_var != val32)
            {
                this._time_delay_ms_var = val32;
                OnPropertyChanged(new PropertyChangedEventArgs("time_delay_ms_var"));
            }
            val32 = System.BitConverter.ToInt32(ba, pos);
            pos += sizeof(Int32);
            if (this._prestate_var != val32)
            {
                this._prestate_var = val32;
                OnPropertyChanged(new PropertyChangedEventArgs("prestate_var"));
            }
        }
        /// <summary>
        /// Writes the same 18-byte layout that InitBlockDetails reads, so a written record reads
        /// back unchanged. ba needs room for 18 bytes from pos.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Values are taken through the getters, which return the backing fields as they are.
            byte[] temp_ba = System.BitConverter.GetBytes(this.active_statemask_var);
            System.Buffer.BlockCopy(temp_ba, 0, ba, pos, temp_ba.Length);
            pos += sizeof(Int32);
            temp_ba = System.BitConverter.GetBytes(this.time_delay_ms_var);
            System.Buffer.BlockCopy(temp_ba, 0, ba, pos, temp_ba.Length);
            pos += sizeof(Int32);
            temp_ba = System.BitConverter.GetBytes(this.prestate_var);
            System.Buffer.BlockCopy(temp_ba, 0, ba, pos, temp_ba.Length);
            pos += sizeof(Int32);
            ba[pos] = Enable_Connection.BlockId;
            pos += 1;
            ba[pos] = Enable_Connection.ValSel;
            pos += 1;
            ba[pos] = Active_Statemask_Connection.BlockId;
            pos += 1;
            ba[pos] = Active_Statemask_Connection.ValSel;
            pos += 1;
            ba[pos] = Time_Delay_Ms_Connection.BlockId;
            pos += 1;
            ba[pos] = Time_Delay_Ms_Connection.ValSel;
            pos += 1;
        }

        #region properties

        /// <summary>
        /// Sets or clears bit 0 of DigiStateIn locally and notifies only on a real change. Unlike
        /// the value setters, it sends nothing to the device; WriteInValaue with selector 0 does
        /// that.
        /// </summary>
        public bool digin_Enable
        {
            get => (DigiStateIn & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_IN_ENABLE)!=0;
            set
            {
                bool sollValue = (DigiStateIn & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_IN_ENABLE)!=0;
                if (value != sollValue)
                {
                    // unchecked is needed because ~ on a ushort promotes to int (mask 1 gives -2);
                    // the cast back yields 0xFFFE, which clears only bit 0.
                    if (value)
                        DigiStateIn |= (ushort)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_IN_ENABLE;
                    else
                        DigiStateIn &= unchecked((ushort)~(ushort)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_IN_ENABLE);
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// The getter follows DigiStateIn_Bit0, and assignments leave the state unchanged. Enable
        /// is changed through digin_Enable or SetInConValue.
        /// </summary>
        public override bool IsEnableInSet
        {
            get => (this.DigiStateIn_Bit0!=0);
            set
            {
            }
        }
        /// <summary>
        /// isStateSet is DigiStateOut bit 0, isState is bit 1 and isStateDelay is bit 2. For
        /// example, DigiStateOut 5 (binary 101) gives true, false, true.
        /// </summary>
        public bool digout_Isstateset => (DigiStateOut & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_OUT_ONE) != 0;
        public bool digout_Isstate => (DigiStateOut & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_OUT_TWO) != 0;
        public bool digout_Isstatedelay => (DigiStateOut & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_OUT_THREE) != 0;
        /// <summary>
        /// Setter order: return on an equal value, send four bytes to device address Id * 200 + 68
        /// (Id 3 gives 668) when a device with commands exists, then store and notify. Without a
        /// device, the value changes only locally.
        /// </summary>
        public int active_statemask_var
        {
            get => this._active_statemask_var;
            set
            {
                if (this._active_statemask_var == value)
                    return;
                if (this.Device != null && this.Device.commands != null)
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 68, sizeof(Int32), BitConverter.GetBytes(value));
                this._active_statemask_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("active_statemask_var"));
            }
        }
        /// <summary>
        /// Same pattern at offset 72: for Id 5 the four bytes go to 1072.
        /// </summary>
        public int time_delay_ms_var
        {
            get => this._time_delay_ms_var;
            set
            {
                if (this._time_delay_ms_var == value)
                    return;
                if (this.Device != null && this.Device.commands != null)
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 72, sizeof(Int32), BitConverter.GetBytes(value));
                this._time_delay_ms_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("time_delay_ms_var"));
            }
        }
        /// <summary>
        /// Same pattern at offset 76, although the UI descriptor marks this value as not editable.
        /// </summary>
        public int prestate_var
        {
            get => this._prestate_var;
            set
            {
                if (this._prestate_var == value)
                    return;
                if (this.Device != null && this.Device.commands != null)
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 76, sizeof(Int32), BitConverter.GetBytes(value));
                this._prestate_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("prestate_var"));
            }
        }

        #endregion

        #region connection interfaces
        /// <summary>
        /// Builds the connection arrays. Each input gets BlockId 0xFF and ValSel 0, so calling this
        /// drops existing input links, while outputs are added as they are.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inCons = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outCons = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> intVars = new List<umsrInternVarDesc>();
            Enable_Connection.BlockId = (byte)UMSR_BLOCK_ID.UMSR_BLOCK_ID_FREE;
            Enable_Connection.ValSel = 0;
            inCons.Add(Enable_Connection);
            Active_Statemask_Connection.BlockId = (byte)UMSR_BLOCK_ID.UMSR_BLOCK_ID_FREE;
            Active_Statemask_Connection.ValSel = 0;
            inCons.Add(Active_Statemask_Connection);
            Time_Delay_Ms_Connection.BlockId = (byte)UMSR_BLOCK_ID.UMSR_BLOCK_ID_FREE;
            Time_Delay_Ms_Connection.ValSel = 0;
            inCons.Add(Time_Delay_Ms_Connection);

            outCons.Add(Isstateset_OutConnection);
            outCons.Add(NotIsstateset_Connection);
            outCons.Add(Isstate_OutConnection);
            outCons.Add(NotIsstate_Connection);
            outCons.Add(Isstatedelay_OutConnection);
            outCons.Add(NotIsstatedelay_Connection);

            intVars.Add(Prestate_InternVarDesc);

            // With the current data types this gives 0 numeric outputs, 2 numeric inputs
            // (statemask and delay), 6 digital outputs and 1 digital input.
            NumericOutConnectionCount = outCons.Where((b) => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inCons.Where((b) => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outCons.Where((b) => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inCons.Where((b) => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // parentblock links each input and output connection back to this block.
            foreach (var con in inCons)
            {
                con.parentblock = this;
            }
            foreach (var con in outCons)
            {
                con.parentblock = this;
            }
            // New arrays replace any lists from an earlier call.
            InConnectionList = inCons.ToArray();
            OutConnectionList = outCons.ToArray();
            InternVariableList = intVars.ToArray();
        }

        /// <summary>
        /// Bool view of the inputs: a numeric input reads true when non-zero, so a delay of 1000
        /// gives true. An unknown selector returns false and leaves val as passed in.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__ENABLE:
                    val = ((DigiStateIn & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_IN_ENABLE) != 0);
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__STATEMASK:
                    val = (active_statemask_var != 0);
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__TIME_DELAY:
                    val = (time_delay_ms_var != 0);
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Int view: enable maps to 1 or 0, and the statemask and delay pass through unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__ENABLE:
                    val = ((DigiStateIn & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_IN_ENABLE) != 0)?1:0;
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__STATEMASK:
                    val = active_statemask_var ;
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__TIME_DELAY:
                    val = time_delay_ms_var;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Float view: int-to-float is exact only up to 2^24 in magnitude, so a mask of 16777217
        /// reads as 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__ENABLE:
                    val = ((DigiStateIn & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_IN_ENABLE) != 0) ? 1.0f : 0.0f;
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__STATEMASK:
                    val = active_statemask_var;
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__TIME_DELAY:
                    val = time_delay_ms_var;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Double view: an unknown selector returns 0, which a caller cannot tell apart from a real
        /// zero input.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__ENABLE:
                    return (((DigiStateIn & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_IN_ENABLE) == 0) ? 0.0 : 1.0);
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__STATEMASK:
                    return active_statemask_var;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__TIME_DELAY:
                    return time_delay_ms_var;
            }
            return 0;
        }
        /// <summary>
        /// Bool writes: a numeric input becomes 1 or 0 through its setter, which also writes to the
        /// device. Enable changes only DigiStateIn locally. Unknown selectors are ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__ENABLE:
                    if (val)
                        DigiStateIn |= (ushort)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_IN_ENABLE;
                    else
                        DigiStateIn &= unchecked((ushort)~(ushort)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_IN_ENABLE);
                    return;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__STATEMASK:
                    active_statemask_var = val ? 1 : 0;
                    return;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__TIME_DELAY:
                    time_delay_ms_var = val ? 1 : 0;
                    return;
            }
        }
        /// <summary>
        /// Int writes: any non-zero value sets enable. Values go through the setters, so an
        /// unchanged value causes no device write.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__ENABLE:
                    if (val != 0)
                        DigiStateIn |= (ushort)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_IN_ENABLE;
                    else
                        DigiStateIn &= unchecked((ushort)~(ushort)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_IN_ENABLE);
                    return;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__STATEMASK:
                    active_statemask_var = val;
                    return;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__TIME_DELAY:
                    time_delay_ms_var = val;
                    return;
            }
        }
        /// <summary>
        /// Float writes: the cast truncates toward zero, so 2.9f gives 2 and -0.5f gives 0. Enable
        /// is set by any non-zero float, including 0.1f.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__ENABLE:
                    if (val != 0)
                        DigiStateIn |= (ushort)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_IN_ENABLE;
                    else
                        DigiStateIn &= unchecked((ushort)~(ushort)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_IN_ENABLE);
                    return;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__STATEMASK:
                    active_statemask_var = (int)val;
                    return;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__TIME_DELAY:
                    time_delay_ms_var = (int)val;
                    return;
            }
        }
        /// <summary>
        /// Pushes the current value of one input to device memory at Id * 200 plus its offset;
        /// enable sends the whole DigiStateIn at DigiStateInAddrOffset. If DataUpdateLock cannot be
        /// taken within 1000 ms, it returns without writing and without notice.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
                return;
            try
            {
                byte[] temp_ba = null;
                int memaddr = 0;

                switch (valsel)
                {
                    case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__ENABLE:
                        temp_ba = System.BitConverter.GetBytes(DigiStateIn);
                        memaddr = DigiStateInAddrOffset;
                        break;
                    case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__STATEMASK:
                        temp_ba = System.BitConverter.GetBytes(active_statemask_var);
                        memaddr = active_statemask_var_memaddr;
                        break;
                    case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__TIME_DELAY:
                        temp_ba = System.BitConverter.GetBytes(time_delay_ms_var);
                        memaddr = time_delay_ms_var_memaddr;
                        break;
                }
                // An unknown selector leaves temp_ba null, so nothing is sent; the finally block
                // still releases the lock.
                if (temp_ba != null)
                {
                    // The length comes from BitConverter: 4 bytes for the Int32 values, and the
                    // size of DigiStateIn's type for enable.
                    Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + (uint)memaddr, (uint)temp_ba.Length, temp_ba);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }

        }


        /// <summary>
        /// Output bool view: selectors 0 to 2 read bits 0 to 2 of DigiStateOut, 16 to 18 read the
        /// same bits negated, and 200 reads whether Status is non-zero. With DigiStateOut 2:
        /// selector 0 is false, 16 true, 1 true, 17 false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATESET:
                    val = ((DigiStateOut & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_OUT_ONE) != 0);
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATESET+16:
                    val = ((DigiStateOut & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_OUT_ONE) == 0);
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATE:
                    val = ((DigiStateOut & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_OUT_TWO) != 0);
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATE + 16:
                    val = ((DigiStateOut & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_OUT_TWO) == 0);
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATEDELAY:
                    val = ((DigiStateOut & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_OUT_THREE) != 0);
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATEDELAY + 16:
                    val = ((DigiStateOut & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_OUT_THREE) == 0);
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__COMPLETE_STATUS:
                    val = (Status!=0);
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Int view: bits come back as 1 or 0, and selector 200 returns Status itself.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATESET:
                    val = ((DigiStateOut & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_OUT_ONE) != 0) ?1:0;
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATESET + 16:
                    val = ((DigiStateOut & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_OUT_ONE) == 0) ? 1 : 0;
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATE:
                    val = ((DigiStateOut & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_OUT_TWO) != 0)?1:0;
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATE + 16:
                    val = ((DigiStateOut & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_OUT_TWO) == 0)?1:0;
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATEDELAY:
                    val = ((DigiStateOut & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_OUT_THREE) != 0)?1:0;
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATEDELAY + 16:
                    val = ((DigiStateOut & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_OUT_THREE) == 0)?1:0;
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__COMPLETE_STATUS:
                    val = Status;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Float view: the inverted selectors return 0.0 when the bit is set and 1.0 otherwise,
        /// matching the bool negation.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATESET:
                    val = ((DigiStateOut & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_OUT_ONE) != 0)?1.0f:0.0f;
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATESET + 16:
                    val = ((DigiStateOut & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_OUT_ONE) != 0) ? 0.0f : 1.0f;
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATE:
                    val = ((DigiStateOut & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_OUT_TWO) != 0)?1.0f:0.0f;
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATE + 16:
                    val = ((DigiStateOut & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_OUT_TWO) != 0) ? 0.0f : 1.0f;
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATEDELAY:
                    val = ((DigiStateOut & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_OUT_THREE) != 0)?1.0f:0.0f;
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATEDELAY + 16:
                    val = ((DigiStateOut & (uint)UMSR_DATA_FLAGS.UMSR_DATA_FLAGS_OUT_THREE) != 0) ? 0.0f : 1.0f;
                    return true;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__COMPLETE_STATUS:
                    val = Status;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Every output selector is digital except 200 (int_type); unknown selectors report No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATESET:
                    return BlockConnectionDataTyp.dig_type;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATESET + 16:
                    return BlockConnectionDataTyp.dig_type;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATE:
                    return BlockConnectionDataTyp.dig_type;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATE + 16:
                    return BlockConnectionDataTyp.dig_type;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATEDELAY:
                    return BlockConnectionDataTyp.dig_type;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__CONNECTION_ISSTATEDELAY + 16:
                    return BlockConnectionDataTyp.dig_type;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAOUT_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__COMPLETE_STATUS:
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Enable is digital, while the statemask and delay report int_type; unknown selectors
        /// report No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__ENABLE:
                    return BlockConnectionDataTyp.dig_type;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__STATEMASK:
                    return BlockConnectionDataTyp.int_type;
                case (int)UMSR_BLOCK_VALUE.UMSR_BLOCK_VALUE_DATAIN_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES__TIME_DELAY:
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
        #endregion
    }
}
