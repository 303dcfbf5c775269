/*
 * Holds the host-side model of a value-change function block: integer, decimal and delta inputs,
 * enable and counter-reset bits, impulse and toggle outputs, and a change count and last-change
 * timecode. SetDefaults builds the connection lists. InitBlockDetails and GetBlockDetails read and
 * write the block's byte record in one fixed order. BlockDataDetailsUpdate refreshes only the
 * seven 4-byte values from live data. Property setters and WriteInValaue push single values into
 * device memory at Id * 200 plus a per-value offset. The GetInConValue, SetInConValue and
 * GetConValue overloads answer wiring queries by valsel number, converting between bool, int,
 * float and double.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using valleLia.Resources;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    using _Resource = Resources.API_Strings;

    /// <summary>
    /// A umsrBlock subclass whose record keeps a state word at offset 60, seven 4-byte values at
    /// 68..92, and a BlockId/ValSel byte pair for each of the five inputs at 96..105. The valsel
    /// numbers used in the Get/Set methods match the InIndex or ConID of the connection descriptors
    /// below.
    /// </summary>
    public class umsrBlock_Analogwertverarbeitung_Value_Change : umsrBlock
    {
        //Block Erweiterung / Block Extension
        #region vars + props
        private int _integer_var;
        /// <summary>
        /// Together with _integer_var, these backing fields mirror the 4-byte values at offsets 68,
        /// 72, 76, 80, 84, 88 and 92 in declaration order. The byte parsers write them directly, so
        /// filling them from a record never triggers the device writes done by the public setters.
        /// </summary>
        private float _decimal_var;
        private float _delta_var;
        private int _change_count_var;
        private int _last_change_timecode_var;
        private int _last_integer_var;
        private float _last_decimal_var;

        #endregion

        #region umsrBlock Overrides
        /// <summary>
        /// Maps init status code 16 to this block's own text; every other code falls through to the
        /// base class description.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 16: return _Resource.BF_analogwertverarbeitung__VALUE_CHANGE__Status_FUNCTION_UNAVAILABLE;
            }
            return base.GetInitStatusDescription(code);
        }
        #endregion

        #region Connections + Get/Set Methoden

        /// <summary>
        /// Input descriptor for bit 0 of the state word at offset 60. Its source pair (BlockId,
        /// ValSel) sits at record offset 96; the later inputs follow two bytes apart at 98, 100,
        /// 102 and 104, in the same order that InitBlockDetails reads them.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = _Resource.BF_analogwertverarbeitung__VALUE_CHANGE__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 96,
            var_mem_offset_addr = 60,
            ConID = 0, // C0h
        };
        /// <summary>
        /// Marks the block as having an enable input; IsEnableInSet below reports it from bit 0 of
        /// DigiStateIn.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;
        /// <summary>
        /// Second digital input, bit 1 of the same state word as enable. It is flagged
        /// RisingEdgeIn, and its source pair sits at offset 98.
        /// </summary>
        public umsrBlockConnection Cnt_Reset_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = _Resource.BF_analogwertverarbeitung__VALUE_CHANGE__din__CNT_RESET_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Cnt_Reset_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "cnt reset",
            conection_mem_offset_addr = 98,
            var_mem_offset_addr = 60,
            ConID = 1, // C1h
        };
        /// <summary>
        /// Numeric integer input; InIndex 2 is the valsel used for it in the GetInConValue and
        /// SetInConValue overloads, and its value lives at offset 68.
        /// </summary>
        public umsrBlockConnection Integer_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = _Resource.BF_analogwertverarbeitung__VALUE_CHANGE__nin__INTEGER__Desc,
            BindingVar = "integer_var",
            BindingConnectionVar = "Integer_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "integer",
            conection_mem_offset_addr = 100,
            var_mem_offset_addr = 68,
            ConID = 32, // E0h
        };
        /// <summary>
        /// Float input at value offset 72, answered as valsel 3.
        /// </summary>
        public umsrBlockConnection Decimal_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = _Resource.BF_analogwertverarbeitung__VALUE_CHANGE__nin__DECIMAL__Desc,
            BindingVar = "decimal_var",
            BindingConnectionVar = "Decimal_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "decimal",
            conection_mem_offset_addr = 102,
            var_mem_offset_addr = 72,
            ConID = 33, // E1h
        };
        /// <summary>
        /// Float delta input at value offset 76, answered as valsel 4.
        /// </summary>
        public umsrBlockConnection Delta_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = _Resource.BF_analogwertverarbeitung__VALUE_CHANGE__nin__DELTA__Desc,
            BindingVar = "delta_var",
            BindingConnectionVar = "Delta_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "delta",
            conection_mem_offset_addr = 104,
            var_mem_offset_addr = 76,
            ConID = 34, // E2h
        };
        /// <summary>
        /// Digital output taken from bit 0 of DigiStateOut and read through digout_Impuls. Outputs
        /// carry no conection_mem_offset_addr because the record stores source pairs only for
        /// inputs.
        /// </summary>
        public umsrBlockConnection Impuls_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = _Resource.BF_analogwertverarbeitung__VALUE_CHANGE__dout__IMPULS_Desc,
            BindingVar = "DigiStateOut_Bit0",
            ImpulsOut = true,
            BindingConnectionVar = "Impuls_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "impuls",
            var_mem_offset_addr = 60,
            ConID = 0, // C0h
        };
        /// <summary>
        /// Inverted twin of the impulse output. Valsel 16 in GetConValue returns the negation of
        /// digout_Impuls, so this connection reads the same bit and needs no storage of its own.
        /// </summary>
        public umsrBlockConnection NotImpuls_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + _Resource.BF_analogwertverarbeitung__VALUE_CHANGE__dout__IMPULS_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotImpuls_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 16, // D0h
        };
        /// <summary>
        /// Digital output from bit 1 of DigiStateOut, read through digout_Toggle; valsel 1 in
        /// GetConValue.
        /// </summary>
        public umsrBlockConnection Toggle_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = _Resource.BF_analogwertverarbeitung__VALUE_CHANGE__dout__TOGGLE_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "Toggle_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "toggle",
            var_mem_offset_addr = 60,
            ConID = 1, // C1h
        };
        /// <summary>
        /// Inverted twin of the toggle output; valsel 17 returns the negation of digout_Toggle.
        /// </summary>
        public umsrBlockConnection NotToggle_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + _Resource.BF_analogwertverarbeitung__VALUE_CHANGE__dout__TOGGLE_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotToggle_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 17, // D1h
        };
        /// <summary>
        /// Numeric output bound to change_count_var at value offset 80; GetConValue answers it as
        /// valsel 35, and it is also the value shown by GetBlockValueText.
        /// </summary>
        public umsrBlockConnection Change_Count_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Change_Count_OutConnection",
            Desc = _Resource.BF_analogwertverarbeitung__VALUE_CHANGE__nout__CHANGE_COUNT__Desc,
            BindingVar = "change_count_var",
            InIndex = 35,
            IsIn = true,
            Label = "change count",
            var_mem_offset_addr = 80,
            ConID = 35, // E3h
        };
        /// <summary>
        /// Numeric output bound to last_change_timecode_var at value offset 84, answered as valsel
        /// 36.
        /// </summary>
        public umsrBlockConnection Last_Change_Timecode_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Last_Change_Timecode_OutConnection",
            Desc = _Resource.BF_analogwertverarbeitung__VALUE_CHANGE__nout__LAST_CHANGE_TIMECODE__Desc,
            ShowDiagramLine = false,
            BindingVar = "last_change_timecode_var",
            InIndex = 36,
            IsIn = true,
            Label = "last change TimeCode",
            var_mem_offset_addr = 84,
            ConID = 36, // E4h
        };
        /// <summary>
        /// Internal, non-editable variable for the value at offset 88. Internal variables go into
        /// InternVariableList only, so they count toward none of the connection counts and get no
        /// parentblock.
        /// </summary>
        public umsrInternVarDesc Last_Integer_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Last_Integer_InternVarDesc",
            Desc = "",
            BindingVar = "last_integer_var",
            CanEdit = false,
            Label = "last_integer",
        };
        /// <summary>
        /// Internal float at offset 92; like the integer one it is kept out of the connection
        /// lists.
        /// </summary>
        public umsrInternVarDesc Last_Decimal_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Last_Decimal_InternVarDesc",
            Desc = "",
            BindingVar = "last_decimal_var",
            CanEdit = false,
            Label = "last_decimal",
        };
        #region memory mapping
        /// <summary>
        /// Per-value offsets within the block's record. WriteInValaue adds them to Id * 200; the
        /// property setters use the same numbers as literals, so a layout change must update both
        /// places.
        /// </summary>
        public int integer_var_memaddr = 68;
        public int decimal_var_memaddr = 72;
        public int delta_var_memaddr = 76;
        public int change_count_var_memaddr = 80;
        public int last_change_timecode_var_memaddr = 84;
        public int last_integer_var_memaddr = 88;
        public int last_decimal_var_memaddr = 92;
        #endregion
        /// <summary>
        /// Creates a block with default values and connection lists only; Id is left to the base
        /// class.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Value_Change(umsrDevice dev) : base(dev)
        {
            this.SetDefaults();
        }
        /// <summary>
        /// SetDefaults runs InitByExtCode with whatever ExtCode MetaInfo holds at that point. The
        /// call is repeated after the passed ExtCode is stored so that the requested code takes
        /// effect.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Value_Change(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            this.SetDefaults();
            this.MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// SetDefaults runs before BlockInit, so whatever BlockInit loads from ba is not reset
        /// afterward; InitByExtCode runs last with the loaded state.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Value_Change(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            this.Id = id;
            this.SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }
        public override void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the seven
            // 4-byte values (bytes 60..95). The connection bytes follow it.
            this.DataLength = 36;
            // BlockCode selects the analog-value group, and FunctionCode selects the value-change
            // function within it.
            this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            this.BlockName = _Resource.BFGroup__analogwertverarbeitung__Name;
            this.BlockLabel = "av";
            this.BlockDesc = _Resource.BFGroup__analogwertverarbeitung__Desc;
            this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_VALUE_CHANGE;
            this.Name = _Resource.BF_analogwertverarbeitung__VALUE_CHANGE__Name;
            this.Desc = _Resource.BF_analogwertverarbeitung__VALUE_CHANGE__Desc;
            this.Label = "vc";
            this.SymbolFile = "block_image/valuechange.png";
            this.SymbolFileOrg = "block_image/valuechange.png";
            this.ValueVataTyp = 0x46;

            // MetaInfo holds layout and display defaults: name, position, symbol height, an empty
            // unit and a setting word. The empty Unit makes GetBlockValueText show the bare count.
            this.MetaInfo.Format = 3;
            this.MetaInfo.Name = _Resource.BF_analogwertverarbeitung__VALUE_CHANGE__DefaultName;
            this.MetaInfo.PosX = 0;
            this.MetaInfo.PosY = 0;
            this.MetaInfo.ImgAlt = 0;
            this.MetaInfo.SizeY = 100;
            this.MetaInfo.Unit = "";
            this.MetaInfo.Setting = 0xFFFF;


            // ParamBitField may be null at this point, hence the null-conditional call that tells
            // bound views every parameter changed.
            this.Param = 0;
            ParamBitField?.AllPropertychanged();



            this.DigiStateIn = 0;
            this.DigiStateIn = 0;
            // These go through the property setters. On a fresh instance the backing fields are
            // already zero, so each setter returns early and nothing is sent to the device. On a
            // later call with non-zero values, each reset value is written to the device if Device
            // and its commands exist.
            this.integer_var = 0;
            this.decimal_var = 0.0f;
            this.delta_var = 0.0f;
            this.change_count_var = 0;
            this.last_change_timecode_var = 0;
            this.last_integer_var = 0;
            this.last_decimal_var = 0.0f;

            // Rebuilds the connection lists, which also resets every input source to BlockId 0xFF
            // and ValSel 0.
            this.InitConnektionLists();
            this.InitByExtCode();
        }
        /// <summary>
        /// Parses the block-specific part of a record starting at pos. It reads the seven 4-byte
        /// values (28 bytes) in field order, then the five inputs' BlockId/ValSel pairs (10 bytes),
        /// leaving pos 38 bytes further on. Fields are assigned directly, so no PropertyChanged is
        /// raised and nothing is written back to the device. BitConverter uses the host's byte
        /// order, and ba must hold all 38 bytes or an exception is thrown. The order must stay
        /// identical to GetBlockDetails.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            this._integer_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            this._decimal_var = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            this._delta_var = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            this._change_count_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            this._last_change_timecode_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            this._last_integer_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            this._last_decimal_var = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;

            // Source pairs follow the values, one BlockId byte then one ValSel byte per input, in
            // the order enable, cnt reset, integer, decimal, delta.
            this.Enable_Connection.BlockId = ba[pos];
            pos = pos + 1;
            this.Enable_Connection.ValSel = ba[pos];
            pos = pos + 1;
            this.Cnt_Reset_Connection.BlockId = ba[pos];
            pos = pos + 1;
            this.Cnt_Reset_Connection.ValSel = ba[pos];
            pos = pos + 1;
            this.Integer_Connection.BlockId = ba[pos];
            pos = pos + 1;
            this.Integer_Connection.ValSel = ba[pos];
            pos = pos + 1;
            this.Decimal_Connection.BlockId = ba[pos];
            pos = pos + 1;
            this.Decimal_Connection.ValSel = ba[pos];
            pos = pos + 1;
            this.Delta_Connection.BlockId = ba[pos];
            pos = pos + 1;
            this.Delta_Connection.ValSel = ba[pos];
            pos = pos + 1;
        }
        /// <summary>
        /// Refreshes the seven live values from a data snapshot at pos (28 bytes, no connection
        /// bytes). It writes backing fields instead of the setters, so polled data is never echoed
        /// to the device. PropertyChanged is raised only for values that differ: if only the change
        /// count moved from 4 to 5, one event for change_count_var is raised.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32 v1 = 0;
            float v2 = 0.0f;

            v1 = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            // Compared before assignment so that unchanged values cause no UI notification; the
            // float fields use plain equality the same way.
            if (this._integer_var != v1)
            {
                this._integer_var = v1;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.integer_var)));
            }
            v2 = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            if (this._decimal_var != v2)
            {
                this._decimal_var = v2;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.decimal_var)));
            }
            v2 = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            if (this._delta_var != v2)
            {
                this._delta_var = v2;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.delta_var)));
            }
            v1 = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (this._change_count_var != v1)
            {
                this._change_count_var = v1;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.change_count_var)));
            }
            v1 = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (this._last_change_timecode_var != v1)
            {
                this._last_change_timecode_var = v1;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.last_change_timecode_var)));
            }
            v1 = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (this._last_integer_var != v1)
            {
                this._last_integer_var = v1;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.last_integer_var)));
            }
            v2 = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            if (this._last_decimal_var != v2)
            {
                this._last_decimal_var = v2;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.last_decimal_var)));
            }
        }
        /// <summary>
        /// Serializes in exactly the order InitBlockDetails reads. It writes seven 4-byte values
        /// through the public getters, then ten source bytes, advancing pos by 38. The caller must
        /// provide a ba with at least pos + 38 bytes, or Buffer.BlockCopy or the indexer throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] val_ba = null;
            val_ba = BitConverter.GetBytes(this.integer_var);
            Buffer.BlockCopy(val_ba, 0, ba, pos, val_ba.Length);
            pos = pos + 4;
            val_ba = BitConverter.GetBytes(this.decimal_var);
            Buffer.BlockCopy(val_ba, 0, ba, pos, val_ba.Length);
            pos = pos + 4;
            val_ba = BitConverter.GetBytes(this.delta_var);
            Buffer.BlockCopy(val_ba, 0, ba, pos, val_ba.Length);
            pos = pos + 4;
            val_ba = BitConverter.GetBytes(this.change_count_var);
            Buffer.BlockCopy(val_ba, 0, ba, pos, val_ba.Length);
            pos = pos + 4;
            val_ba = BitConverter.GetBytes(this.last_change_timecode_var);
            Buffer.BlockCopy(val_ba, 0, ba, pos, val_ba.Length);
            pos = pos + 4;
            val_ba = BitConverter.GetBytes(this.last_integer_var);
            Buffer.BlockCopy(val_ba, 0, ba, pos, val_ba.Length);
            pos = pos + 4;
            val_ba = BitConverter.GetBytes(this.last_decimal_var);
            Buffer.BlockCopy(val_ba, 0, ba, pos, val_ba.Length);
            pos = pos + 4;


            // Input sources are stored as the connection's BlockId and ValSel, matching the pairs
            // at offsets 96..105.
            ba[pos] = this.Enable_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = this.Enable_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = this.Cnt_Reset_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = this.Cnt_Reset_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = this.Integer_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = this.Integer_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = this.Decimal_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = this.Decimal_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = this.Delta_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = this.Delta_Connection.ValSel;
            pos = pos + 1;
        }
        #region props

        /// <summary>
        /// Bit 0 of DigiStateIn. The setter sets the bit with OR and clears it by masking with
        /// 0xFFFE. It raises PropertyChanged only when the bit actually flips, and it changes only
        /// the local state word, while WriteInValaue sends it to the device.
        /// </summary>
        public bool digin_Enable
        {
            get
            {
                int var_val = 0;
                bool eq = false;
                var_val = this.DigiStateIn;
                eq = ((var_val) & 1) != 0;
                return eq;
            }
            set
            {
                bool eq = false;
                eq = ((this.DigiStateIn) & 1) != 0;
                if (value != eq)
                {
                    if (value == true)
                    {
                        this.DigiStateIn |= 1;
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFE;
                    }
                    this.OnPropertyChanged(nameof(this.digin_Enable));
                }
            }
        }

        /// <summary>
        /// Reports the enable bit through DigiStateIn_Bit0; the setter discards its value, so the
        /// flag can only change through the state word.
        /// </summary>
        public override bool IsEnableInSet { get { return DigiStateIn_Bit0 != 0 ? true : false; } set { } }
        /// <summary>
        /// Bit 1 of DigiStateIn, set with OR 2 and cleared with mask 0xFFFD. Like digin_Enable, it
        /// notifies only on a real change and does not write to the device itself.
        /// </summary>
        public bool digin_Cnt_Reset
        {
            get
            {
                int var_val = 0;
                bool eq = false;
                var_val = this.DigiStateIn;
                eq = ((var_val) & 2) != 0;
                return eq;
            }
            set
            {
                bool eq = false;
                eq = ((this.DigiStateIn) & 2) != 0;
                if (value != eq)
                {
                    if (value == true)
                    {
                        this.DigiStateIn |= 2;
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFD;
                    }
                    this.OnPropertyChanged(nameof(this.digin_Cnt_Reset));
                }
            }
        }
        /// <summary>
        /// Read-only view of bit 0 of DigiStateOut; there is no setter because output bits come
        /// from the device data.
        /// </summary>
        public bool digout_Impuls
        {
            get
            {
                int var_val = 0;
                bool eq = false;
                var_val = this.DigiStateOut;
                eq = ((var_val) & 1) != 0;
                return eq;
            }
        }
        /// <summary>
        /// Read-only view of bit 1 of DigiStateOut, backing the toggle output and its inverted
        /// twin.
        /// </summary>
        public bool digout_Toggle
        {
            get
            {
                int var_val = 0;
                bool eq = false;
                var_val = this.DigiStateOut;
                eq = ((var_val) & 2) != 0;
                return eq;
            }
        }
        /// <summary>
        /// Setting a different value first writes 4 bytes to device address Id * 200 + 68, when a
        /// device and its command object exist, then updates the field and notifies. For block Id 3
        /// the address is 3 * 200 + 68 = 668. Without a device the change stays local, and an equal
        /// value returns before any write or event.
        /// </summary>
        public Int32 integer_var
        {
            get
            {
                return this._integer_var;
            }
            set
            {
                if (this._integer_var == value)
                {
                    return; //Kein Update nötig
                }
                if (this.Device != null && this.Device.commands != null)
                {
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(((uint)this.Id) * ((uint)200) + ((uint)68)), 4, BitConverter.GetBytes(value));
                }
                this._integer_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.integer_var)));
            }
        }
        /// <summary>
        /// Same write-through pattern as integer_var, at offset 72; for Id 5 the address is 1000 +
        /// 72 = 1072. The value is sent as the 4 bytes of a float.
        /// </summary>
        public float decimal_var
        {
            get
            {
                return this._decimal_var;
            }
            set
            {
                if (this._decimal_var == value)
                {
                    return; //Kein Update nötig
                }
                if (this.Device != null && this.Device.commands != null)
                {
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(((uint)this.Id) * ((uint)200) + ((uint)72)), 4, BitConverter.GetBytes(value));
                }
                this._decimal_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.decimal_var)));
            }
        }
        /// <summary>
        /// Write-through setter for the delta at offset 76, with the same early return on an equal
        /// value.
        /// </summary>
        public float delta_var
        {
            get
            {
                return this._delta_var;
            }
            set
            {
                if (this._delta_var == value)
                {
                    return; //Kein Update nötig
                }
                if (this.Device != null && this.Device.commands != null)
                {
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(((uint)this.Id) * ((uint)200) + ((uint)76)), 4, BitConverter.GetBytes(value));
                }
                this._delta_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.delta_var)));
            }
        }
        /// <summary>
        /// Write-through setter for offset 80, so the count can also be set from the host, for
        /// example back to 0; BlockDataDetailsUpdate later overwrites it with whatever the device
        /// reports.
        /// </summary>
        public Int32 change_count_var
        {
            get
            {
                return this._change_count_var;
            }
            set
            {
                if (this._change_count_var == value)
                {
                    return; //Kein Update nötig
                }
                if (this.Device != null && this.Device.commands != null)
                {
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(((uint)this.Id) * ((uint)200) + ((uint)80)), 4, BitConverter.GetBytes(value));
                }
                this._change_count_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.change_count_var)));
            }
        }
        /// <summary>
        /// Write-through setter for offset 84, following the same pattern.
        /// </summary>
        public Int32 last_change_timecode_var
        {
            get
            {
                return this._last_change_timecode_var;
            }
            set
            {
                if (this._last_change_timecode_var == value)
                {
                    return; //Kein Update nötig
                }
                if (this.Device != null && this.Device.commands != null)
                {
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(((uint)this.Id) * ((uint)200) + ((uint)84)), 4, BitConverter.GetBytes(value));
                }
                this._last_change_timecode_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.last_change_timecode_var)));
            }
        }
        /// <summary>
        /// Write-through setter for offset 88, which is the internal variable rather than a
        /// connection.
        /// </summary>
        public Int32 last_integer_var
        {
            get
            {
                return this._last_integer_var;
            }
            set
            {
                if (this._last_integer_var == value)
                {
                    return; //Kein Update nötig
                }
                if (this.Device != null && this.Device.commands != null)
                {
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(((uint)this.Id) * ((uint)200) + ((uint)88)), 4, BitConverter.GetBytes(value));
                }
                this._last_integer_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.last_integer_var)));
            }
        }
        /// <summary>
        /// Write-through setter for the internal float at offset 92.
        /// </summary>
        public float last_decimal_var
        {
            get
            {
                return this._last_decimal_var;
            }
            set
            {
                if (this._last_decimal_var == value)
                {
                    return; //Kein Update nötig
                }
                if (this.Device != null && this.Device.commands != null)
                {
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(((uint)this.Id) * ((uint)200) + ((uint)92)), 4, BitConverter.GetBytes(value));
                }
                this._last_decimal_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.last_decimal_var)));
            }
        }
        #endregion

        /// <summary>
        /// Builds the arrays the base class uses for wiring. Each input is reset to BlockId 0xFF
        /// and ValSel 0 before being listed; outputs keep their descriptors unchanged. The four
        /// counts come from the data types: 3 numeric and 2 digital inputs, and 2 numeric and 4
        /// digital outputs, the inverted twins included. Every connection gets this block as
        /// parentblock; the two internal variables only go into InternVariableList.
        /// </summary>
        public void InitConnektionLists()
        {

            List<umsrBlockConnection> inconlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outconlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internvarlist = new List<umsrInternVarDesc>();

            this.Enable_Connection.BlockId = 0xFF;
            this.Enable_Connection.ValSel = 0; //default speist block mit sich selbst
            inconlist.Add(this.Enable_Connection);
            this.Cnt_Reset_Connection.BlockId = 0xFF;
            this.Cnt_Reset_Connection.ValSel = 0; //default speist block mit sich selbst
            inconlist.Add(this.Cnt_Reset_Connection);
            this.Integer_Connection.BlockId = 0xFF;
            this.Integer_Connection.ValSel = 0; //default speist block mit sich selbst
            inconlist.Add(this.Integer_Connection);
            this.Decimal_Connection.BlockId = 0xFF;
            this.Decimal_Connection.ValSel = 0; //default speist block mit sich selbst
            inconlist.Add(this.Decimal_Connection);
            this.Delta_Connection.BlockId = 0xFF;
            this.Delta_Connection.ValSel = 0; //default speist block mit sich selbst
            inconlist.Add(this.Delta_Connection);
            outconlist.Add(this.Impuls_OutConnection);
            outconlist.Add(this.NotImpuls_Connection);
            outconlist.Add(this.Toggle_OutConnection);
            outconlist.Add(this.NotToggle_Connection);
            outconlist.Add(this.Change_Count_OutConnection);
            outconlist.Add(this.Last_Change_Timecode_OutConnection);

            internvarlist.Add(this.Last_Integer_InternVarDesc);
            internvarlist.Add(this.Last_Decimal_InternVarDesc);

            // Counts split on dig_type alone, so any non-digital type, int or float, counts as
            // numeric.
            this.NumericOutConnectionCount = outconlist.Where(b => { return b.DataType != BlockConnectionDataTyp.dig_type; }).Count();
            this.NumericInConnectionCout = inconlist.Where(b => { return b.DataType != BlockConnectionDataTyp.dig_type; }).Count();
            this.DigitalOutConnectionCount = outconlist.Where(b => { return b.DataType == BlockConnectionDataTyp.dig_type; }).Count();
            this.DigitalInConnectionCount = inconlist.Where(b => { return b.DataType == BlockConnectionDataTyp.dig_type; }).Count();

            foreach (var con in inconlist)
            {
                con.parentblock = this;
            }
            foreach (var con in outconlist)
            {
                con.parentblock = this;
            }

            this.InConnectionList = inconlist.ToArray();
            this.OutConnectionList = outconlist.ToArray();
            this.InternVariableList = internvarlist.ToArray();
        }
        /// <summary>
        /// Reads an input as bool by valsel (0..4, matching InIndex). Numeric inputs are true when
        /// non-zero, so a decimal of 0.01 gives true. Any other valsel leaves val untouched and
        /// returns false.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            bool ret = false;
            switch (valsel)
            {
                case 0:
                    val = this.digin_Enable;
                    ret = true; break;
                case 1:
                    val = this.digin_Cnt_Reset;
                    ret = true; break;
                case 2:
                    val = this.integer_var != 0;
                    ret = true; break;
                case 3:
                    val = this.decimal_var != 0;
                    ret = true; break;
                case 4:
                    val = this.delta_var != 0;
                    ret = true; break;
                default: break;
            }
            return ret;
        }
        /// <summary>
        /// Int view of the inputs. Bits become 1 or 0, and floats are cast, which truncates toward
        /// zero: 2.9 becomes 2 and -2.9 becomes -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            bool ret = false;
            switch (valsel)
            {
                case 0:
                    val = this.digin_Enable ? 1 : 0;
                    ret = true; break;
                case 1:
                    val = this.digin_Cnt_Reset ? 1 : 0;
                    ret = true; break;
                case 2:
                    val = this.integer_var;
                    ret = true; break;
                case 3:
                    val = (int)this.decimal_var;
                    ret = true; break;
                case 4:
                    val = (int)this.delta_var;
                    ret = true; break;
                default: break;
            }
            return ret;
        }
        /// <summary>
        /// Float view of the inputs; bits become 1 or 0, and the integer converts to float.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            bool ret = false;
            switch (valsel)
            {
                case 0:
                    val = this.digin_Enable ? 1 : 0;
                    ret = true; break;
                case 1:
                    val = this.digin_Cnt_Reset ? 1 : 0;
                    ret = true; break;
                case 2:
                    val = this.integer_var;
                    ret = true; break;
                case 3:
                    val = (float)this.decimal_var;
                    ret = true; break;
                case 4:
                    val = (float)this.delta_var;
                    ret = true; break;
                default: break;
            }
            return ret;
        }
        /// <summary>
        /// Double view used where no success flag is needed. An unknown valsel returns 0, which
        /// cannot be told apart from a real zero.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    if (this.digin_Enable == false)
                        return 0;
                    return 1;
                case 1:
                    if (this.digin_Cnt_Reset == false)
                        return 0;
                    return 1;
                case 2:
                    return (double)this.integer_var;
                case 3:
                    return (double)this.decimal_var;
                case 4:
                    return (double)this.delta_var;
                default: return 0;
            }
        }
        /// <summary>
        /// Writes an input from a bool. Valsel 0 and 1 only change the local state word. Valsel
        /// 2..4 go through the setters, which also write the value to the device, with true
        /// becoming 1 and false 0.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val == true)
                        this.DigiStateIn |= 1;
                    else
                        this.DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val == true)
                        this.DigiStateIn |= 2;
                    else
                        this.DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    this.integer_var = val == true ? 1 : 0;
                    break;
                case 3:
                    this.decimal_var = val == true ? 1 : 0;
                    break;
                case 4:
                    this.delta_var = val == true ? 1.0f : 0.0f;
                    break;
                default: break;
            }
        }
        /// <summary>
        /// Int overload. Any non-zero value sets the bit for valsel 0 and 1, and numeric inputs are
        /// stored through the write-through setters, converted to float for decimal and delta.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                        this.DigiStateIn |= 1;
                    else
                        this.DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val != 0)
                        this.DigiStateIn |= 2;
                    else
                        this.DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    this.integer_var = val;
                    break;
                case 3:
                    this.decimal_var = val;
                    break;
                case 4:
                    this.delta_var = val;
                    break;
                default: break;
            }
        }
        /// <summary>
        /// Float overload. For valsel 2 the value is truncated by the cast, so 7.8 stores 7; bits
        /// are set for any non-zero value, so 0.5 sets the enable bit.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                        this.DigiStateIn |= 1;
                    else
                        this.DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val != 0)
                        this.DigiStateIn |= 2;
                    else
                        this.DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    this.integer_var = (int)val;
                    break;
                case 3:
                    this.decimal_var = val;
                    break;
                case 4:
                    this.delta_var = val;
                    break;
                default: break;
            }
        }
        /// <summary>
        /// Pushes one input's current local value to the device. Valsel 0 and 1 both send the whole
        /// DigiStateIn word, so writing one bit also sends the other. Valsel 2..4 send 4 bytes at
        /// Id * 200 plus the matching memaddr field. An unknown valsel leaves ba null and sends
        /// nothing. The shared DataUpdateLock is awaited for up to 1000 ms; if it can't be taken,
        /// the call returns without writing.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                try
                {
                    byte[] ba = null;
                    int memaddr = 0;
                    switch (valsel)
                    {
                        case 0:
                            ba = BitConverter.GetBytes(this.DigiStateIn);
                            memaddr = this.DigiStateInAddrOffset;
                            break;
                        case 1:
                            ba = BitConverter.GetBytes(this.DigiStateIn);
                            memaddr = this.DigiStateInAddrOffset;
                            break;
                        case 2:
                            ba = BitConverter.GetBytes(this.integer_var);
                            memaddr = this.integer_var_memaddr;
                            break;
                        case 3:
                            ba = BitConverter.GetBytes(this.decimal_var);
                            memaddr = this.decimal_var_memaddr;
                            break;
                        case 4:
                            ba = BitConverter.GetBytes(this.delta_var);
                            memaddr = this.delta_var_memaddr;
                            break;
                    }
                    if (ba != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig((uint)(((uint)this.Id) * ((uint)200) + ((uint)memaddr)), (uint)ba.Length, ba);
                    }
                }
                finally
                {
                    // Released in finally so an exception from the device command cannot leave the
                    // shared lock held.
                    System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
                }
            }
        }

        /// <summary>
        /// Reads an output as bool. Valsel 200 is the block Status (true when non-zero), 0/1 are
        /// the impulse and toggle bits, 16/17 their negations, and 35/36 are true when the count or
        /// timecode is non-zero. Unknown valsels return false and leave val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            bool ret = false;
            switch (valsel)
            {
                case 200:
                    { val = this.Status != 0 ? true : false; ret = true; } break;
                case 0:
                    { val = this.digout_Impuls; ret = true; } break;
                case 16:
                    { val = this.digout_Impuls == false; ret = true; } break;
                case 1:
                    { val = this.digout_Toggle; ret = true; } break;
                case 17:
                    { val = this.digout_Toggle == false; ret = true; } break;
                case 35:
                    { val = this.change_count_var != 0; ret = true; } break;
                case 36:
                    { val = this.last_change_timecode_var != 0; ret = true ; } break;
                default: break;
            }
            return ret;
        }
        /// <summary>
        /// Int view of the outputs. Bits map to 1 or 0, the inverted ones reversed, and valsel 200
        /// gives Status cast to int.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            bool ret = false;
            switch (valsel)
            {
                case 200:
                    { val = (int)this.Status; ret = true; } break;
                case 0:
                    { val = this.digout_Impuls ? 1 : 0; ret = true; } break;
                case 16:
                    { val = this.digout_Impuls == false ? 1 : 0; ret = true; } break;
                case 1:
                    { val = this.digout_Toggle ? 1 : 0; ret = true; } break;
                case 17:
                    { val = this.digout_Toggle == false ? 1 : 0; ret = true; } break;
                case 35:
                    { val = this.change_count_var; ret = true; } break;
                case 36:
                    {
                        val = this.last_change_timecode_var; ret = true;
                    }
                    break;
                default: break;
            }
            return ret;
        }
        /// <summary>
        /// Float view of the same outputs; the inverted bits use the reversed ternary, giving 0
        /// when the bit is set and 1 when it is clear.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            bool ret = false;
            switch (valsel)
            {
                case 200:
                    { val = (float)this.Status; ret = true; } break;
                case 0:
                    { val = this.digout_Impuls ? 1 : 0; ret = true; } break;
                case 16:
                    { val = this.digout_Impuls ? 0 : 1; ret = true; } break;
                case 1:
                    { val = this.digout_Toggle ? 1 : 0; ret = true; } break;
                case 17:
                    { val = this.digout_Toggle ? 0 : 1; ret = true; } break;
                case 35:
                    { val = this.change_count_var; ret = true; } break;
                case 36:
                    { val = this.last_change_timecode_var; ret = true; } break;
                default: break;
            }
            return ret;
        }
        /// <summary>
        /// Types the outputs by the same valsel numbers as GetConValue, with Status (200) treated
        /// as an integer. Anything else returns No.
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
                case 35: return BlockConnectionDataTyp.int_type;
                case 36: return BlockConnectionDataTyp.int_type;
                default: break;
            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Types the five inputs by valsel, consistent with the connection descriptors; unknown
        /// numbers return No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.dig_type;
                case 2: return BlockConnectionDataTyp.int_type;
                case 3: return BlockConnectionDataTyp.float_type;
                case 4: return BlockConnectionDataTyp.float_type;
                default: break;
            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Shows the change count followed by MetaInfo.Unit; with the default empty unit a count of
        /// 7 displays as "7".
        /// </summary>
        public override string GetBlockValueText()
        {
            return change_count_var.ToString() + MetaInfo.Unit;
        }
        #endregion
    }
}
