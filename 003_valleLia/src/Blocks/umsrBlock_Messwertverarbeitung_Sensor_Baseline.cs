/*
 * Mirrors one sensor-baseline processing block of a device in memory. It holds sixteen four-byte
 * values (input x, time, four parameters, three alpha factors, two means, a maximum and three
 * baselines, and an update counter), two digital inputs, two digital outputs with their
 * inversions, and the wiring of eleven inputs to other blocks. InitBlockDetails and
 * GetBlockDetails read and write a byte image with one fixed layout. BlockDataDetailsUpdate
 * refreshes only the sixteen values and raises PropertyChanged for those that changed. Property
 * setters send each changed value to the device at Id * 200 plus the value's offset, and
 * WriteInValaue resends a single input on request under the shared DataUpdateLock. The
 * GetInConValue, SetInConValue and GetConValue families map numeric selectors to these values,
 * converting between bool, int, float and double.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using valleLia.umsrSystem;

namespace valleLia.Blocks {
    /// <seealso cref="valleLia.Blocks.umsrBlock" />
    public class umsrBlock_Messwertverarbeitung_Sensor_Baseline : umsrBlock {
        /// <summary>
        /// Backing fields for the block's values. This field and the others without an initializer
        /// start at zero. _time_var, _param1_var, _param2_var and the alpha fields further down
        /// start at the same numbers SetDefaults assigns. InitBlockDetails and
        /// BlockDataDetailsUpdate write these fields directly and bypass the setters, so loading
        /// values from a device image never sends them back to the device.
        /// </summary>
        private float _x_var;

        private float _x_mean_var;

        private float _x_mean_long_var;

        private float _maxbaseline_var;

        /// <summary>
        /// The three baseline fields are stored one after another at 0x60, 0x64 and 0x68, in the
        /// order H, D, M. Both the byte image and every switch below keep that order.
        /// </summary>
        private float _baselineh_var;

        private float _baselined_var;

        private float _baselinem_var;

        private float _param_3_var;

        private float _param_4_var;

        /// <summary>
        /// Integer counter stored last among the values, at offset 0x80. Its descriptor
        /// Update_Cnt_InternVarDesc is flagged non-editable, but its setter still writes to the
        /// device like every other value setter.
        /// </summary>
        private int _update_cnt_var;


        #region statusbeschreibung
        /// <summary>
        /// Status code 16 gets a localized text from the resource strings, looked up with the
        /// resource culture. Every other code falls through to the base description, so any further
        /// block-specific code has to be handled before the base call.
        /// </summary>
        protected override string GetInitStatusDescription(byte code) {
            if (code == 16) {
                return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_messwertverarbeitung__SENSOR_BASELINE__Status_FUNCTION_UNAVAILABLE", valleLia.Resources.API_Strings.Culture);
            }

            return base.GetInitStatusDescription(code);
        }

        #endregion statusbeschreibung

        #region ParanConnections

        /// <summary>
        /// Digital input 0, bit 0 of DigiStateIn (mask 0x01, the bit digin_Enable and case 0 of the
        /// In-value switches use). Each input carries two addresses. var_mem_offset_addr is where
        /// its value lives in block memory; both digital inputs share 0x3c because they are bits of
        /// one state value. conection_mem_offset_addr is where its two wiring bytes (BlockId,
        /// ValSel) live. These run 0x84, 0x86, … 0x98, in the same order InitBlockDetails reads
        /// them.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable", conection_mem_offset_addr = 0x84, var_mem_offset_addr = 0x3c, ConID = 0 };
        /// <summary>
        /// Declares to the base class that this block has an enable input. IsEnableInSet below
        /// reports that input's state from bit 0.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;
        /// <summary>
        /// Digital input 1, bit 1 of the same state value (mask 0x02). It is the only input flagged
        /// RisingEdgeIn. InIndex 1 is the valsel the switches below use for it.
        /// </summary>
        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__din__RESET_Desc, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Reset_Connection", InIndex = 1, IsIn = true, Label = "reset", conection_mem_offset_addr = 0x86, var_mem_offset_addr = 0x3c, ConID = 1 };
        /// <summary>
        /// Numeric inputs start here. InIndex 2–10 is the valsel used by GetInConValue,
        /// SetInConValue, WriteInValaue and GetInConnectionDataTyp. ConID (32–35, then 42–46) is a
        /// separate number. Renumbering either one means changing every switch that relies on it.
        /// Offset 0x44 equals x_var_memaddr and the literal 68 in the x_var setter.
        /// </summary>
        public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__nin__X__Desc, BindingVar = "x_var", BindingConnectionVar = "X_Connection", InIndex = 2, IsIn = true, Label = "x", conection_mem_offset_addr = 0x88, var_mem_offset_addr = 0x44, ConID = 32 };
        /// <summary>
        /// The only integer input. Its default "1000" matches the initializer of _time_var and the
        /// value SetDefaults assigns, so all three must change together. Offset 0x48 = 72, as used
        /// in the time_var setter.
        /// </summary>
        public umsrBlockConnection Time_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "1000", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__nin__TIME__Desc, BindingVar = "time_var", BindingConnectionVar = "Time_Connection", InIndex = 3, IsIn = true, Label = "time", conection_mem_offset_addr = 0x8a, var_mem_offset_addr = 0x48, ConID = 33 };
        /// <summary>
        /// param1 and param2 default to 10 in three places: here, in their field initializers and
        /// in SetDefaults. If these disagree, a fresh block would show one value while its
        /// connection default reports another.
        /// </summary>
        public umsrBlockConnection Param1_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "10", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__nin__PARAM1__Desc, BindingVar = "param1_var", BindingConnectionVar = "Param1_Connection", InIndex = 4, IsIn = true, Label = "param1", conection_mem_offset_addr = 0x8c, var_mem_offset_addr = 0x4c, ConID = 34 };
        public umsrBlockConnection Param2_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "10", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__nin__PARAM2__Desc, BindingVar = "param2_var", BindingConnectionVar = "Param2_Connection", InIndex = 5, IsIn = true, Label = "param2", conection_mem_offset_addr = 0x8e, var_mem_offset_addr = 0x50, ConID = 35 };
        /// <summary>
        /// ConIDs jump from 35 to 42 here because 36–41 belong to the six numeric outputs. Memory
        /// offsets likewise jump from 0x50 to 0x6c, past the output values stored at 0x54–0x68. The
        /// three alpha inputs default to 0.07, 0.03 and 0.01, the same numbers used by the field
        /// initializers and SetDefaults.
        /// </summary>
        public umsrBlockConnection Alpha_H_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0.07", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__nin__ALPHA_H__Desc, BindingVar = "alpha_h_var", BindingConnectionVar = "Alpha_H_Connection", InIndex = 6, IsIn = true, Label = "alpha_H", conection_mem_offset_addr = 0x90, var_mem_offset_addr = 0x6c, ConID = 42 };
        public umsrBlockConnection Alpha_D_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0.03", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__nin__ALPHA_D__Desc, BindingVar = "alpha_d_var", BindingConnectionVar = "Alpha_D_Connection", InIndex = 7, IsIn = true, Label = "alpha_D", conection_mem_offset_addr = 0x92, var_mem_offset_addr = 0x70, ConID = 43 };
        public umsrBlockConnection Alpha_M_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0.01", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__nin__ALPHA_M__Desc, BindingVar = "alpha_m_var", BindingConnectionVar = "Alpha_M_Connection", InIndex = 8, IsIn = true, Label = "alpha_M", conection_mem_offset_addr = 0x94, var_mem_offset_addr = 0x74, ConID = 44 };
        /// <summary>
        /// param 3 and param 4 default to 0, and their backing fields carry no initializer, so they
        /// agree without extra code. They occupy 0x78 and 0x7c, the last inputs before update_cnt.
        /// </summary>
        public umsrBlockConnection Param_3_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__nin__PARAM_3__Desc, BindingVar = "param_3_var", BindingConnectionVar = "Param_3_Connection", InIndex = 9, IsIn = true, Label = "param 3", conection_mem_offset_addr = 0x96, var_mem_offset_addr = 0x78, ConID = 45 };
        public umsrBlockConnection Param_4_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__nin__PARAM_4__Desc, BindingVar = "param_4_var", BindingConnectionVar = "Param_4_Connection", InIndex = 10, IsIn = true, Label = "param 4", conection_mem_offset_addr = 0x98, var_mem_offset_addr = 0x7c, ConID = 46 };

        #endregion ParanConnections

        #region ResultConnections

        /// <summary>
        /// Digital outputs expose bits of DigiStateOut. Mean valid is bit 0 with ConID 0, which
        /// matches case 0 of GetConValue. Outputs set no conection_mem_offset_addr; only inputs
        /// have wiring bytes in the serialized image.
        /// </summary>
        public umsrBlockConnection Mean_Valid_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__dout__MEAN_VALID_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "Mean_Valid_OutConnection", InIndex = 0, IsIn = false, Label = "mean valid", var_mem_offset_addr = 0x3c, ConID = 0 };
        /// <summary>
        /// Inverted form of mean valid, with ConID 16. GetConValue computes it as bit 0 of
        /// DigiStateOut being clear. IsNot marks it inverted, and its description is the mean-valid
        /// text with a fixed prefix.
        /// </summary>
        public umsrBlockConnection NotMean_Valid_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: "+valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__dout__MEAN_VALID_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotMean_Valid_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 0x3c, ConID = 16 };
        /// <summary>
        /// Mean long valid is bit 1 of DigiStateOut with ConID 1. Its inverted partner below uses
        /// ConID 17 and the same bit.
        /// </summary>
        public umsrBlockConnection Mean_Long_Valid_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__dout__MEAN_LONG_VALID_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit1", BindingConnectionVar = "Mean_Long_Valid_OutConnection", InIndex = 1, IsIn = false, Label = "mean long valid", var_mem_offset_addr = 0x3c, ConID = 1 };
        public umsrBlockConnection NotMean_Long_Valid_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0" , Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__dout__MEAN_LONG_VALID_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit17", BindingConnectionVar = "NotMean_Long_Valid_OutConnection", CanInSet = true, InIndex = 17, IsIn = false, Label = "", var_mem_offset_addr = 0x3c, ConID = 17 };
        /// <summary>
        /// Numeric outputs use ConID 36–41, the numbers GetConValue and GetOutConnectionDataTyp
        /// switch on. Their memory offsets 0x54–0x68 lie between param2 and alpha_H and match the
        /// *_memaddr fields and setter offsets 84–104.
        /// </summary>
        public umsrBlockConnection X_Mean_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "X_Mean_OutConnection", Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__nout__X_MEAN__Desc, BindingVar = "x_mean_var", InIndex = 36, IsIn = true, Label = "x mean", var_mem_offset_addr = 0x54, ConID = 36 };
        public umsrBlockConnection X_Mean_Long_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "X_Mean_Long_OutConnection", Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__nout__X_MEAN_LONG__Desc, ShowDiagramLine = false, BindingVar = "x_mean_long_var", InIndex = 37, IsIn = true, Label = "x mean long", var_mem_offset_addr = 0x58, ConID = 37 };
        public umsrBlockConnection Maxbaseline_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Maxbaseline_OutConnection", Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__nout__MAXBASELINE__Desc, ShowDiagramLine = false, BindingVar = "maxbaseline_var", InIndex = 38, IsIn = true, Label = "MaxBaseLine", var_mem_offset_addr = 0x5c, ConID = 38 };
        public umsrBlockConnection Baselineh_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Baselineh_OutConnection", Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__nout__BASELINEH__Desc, ShowDiagramLine = false, BindingVar = "baselineh_var", InIndex = 39, IsIn = true, Label = "BaselineH", var_mem_offset_addr = 0x60, ConID = 39 };
        public umsrBlockConnection Baselined_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Baselined_OutConnection", Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__nout__BASELINED__Desc, ShowDiagramLine = false, BindingVar = "baselined_var", InIndex = 40, IsIn = true, Label = "BaselineD", var_mem_offset_addr = 0x64, ConID = 40 };
        public umsrBlockConnection Baselinem_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Baselinem_OutConnection", Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__nout__BASELINEM__Desc, ShowDiagramLine = false, BindingVar = "baselinem_var", InIndex = 41, IsIn = true, Label = "BaselineM", var_mem_offset_addr = 0x68, ConID = 41 };

        #endregion ResultConnections

        #region InternalVariables
  
        /// <summary>
        /// Describes update_cnt as an internal variable rather than a connection.
        /// InitConnektionLists puts it in InternVariableList and does not give it a parentblock,
        /// unlike the connections.
        /// </summary>
        public umsrInternVarDesc Update_Cnt_InternVarDesc { get; set; } = new umsrInternVarDesc { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Update_Cnt_InternVarDesc", Desc = "", BindingVar = "update_cnt_var", CanEdit =false, Label = "update cnt"};
        /// <summary>
        /// Offsets of each value inside the block's region at Id * 200, used by WriteInValaue to
        /// build a device address. They repeat the connections' var_mem_offset_addr values and the
        /// decimal offsets in the setters (0x44 = 68, 0x48 = 72, … 0x80 = 128), so all three places
        /// must move together.
        /// </summary>
        public int x_var_memaddr = 0x44;
        /// <summary>
        /// These initialized backing fields start at the block defaults. As a result, the setter
        /// calls in the first SetDefaults find no change and send nothing to the device.
        /// </summary>
        int _time_var = 1000;
        public int time_var_memaddr = 0x48;
        float _param1_var = 10;
        public int param1_var_memaddr = 0x4c;
        float _param2_var = 10;
        public int param2_var_memaddr = 0x50;
        public int x_mean_var_memaddr = 0x54;
        public int x_mean_long_var_memaddr = 0x58;
        public int maxbaseline_var_memaddr = 0x5c;
        public int baselineh_var_memaddr = 0x60;
        public int baselined_var_memaddr = 0x64;
        public int baselinem_var_memaddr = 0x68;
        float _alpha_h_var = 0.07f;
        public int alpha_h_var_memaddr = 0x6c;
        float _alpha_d_var = 0.03f;
        public int alpha_d_var_memaddr = 0x70;
        float _alpha_m_var = 0.01f;
        public int alpha_m_var_memaddr = 0x74;
        public int param_3_var_memaddr = 0x78;
        public int param_4_var_memaddr = 0x7c;
        public int update_cnt_var_memaddr = 0x80;
        #endregion InternalVariables

        #region Konstruktors
        /// <summary>
        /// Creates a block with default values only. Id is not assigned here, and MetaInfo.ExtCode
        /// keeps whatever value it already has.
        /// </summary>
        public umsrBlock_Messwertverarbeitung_Sensor_Baseline(umsrDevice dev) : base(dev) {
            SetDefaults();

        }

        /// <summary>
        /// Creates a block with a given Id and extension code. SetDefaults has already run
        /// InitByExtCode once with the previous MetaInfo.ExtCode; it runs again after the new code
        /// is stored so it sees the requested one.
        /// </summary>
        public umsrBlock_Messwertverarbeitung_Sensor_Baseline(umsrDevice dev, byte id, int ExtCode = 0) : base(dev) {
            // Id is set before SetDefaults, so any device write made by the setters inside it
            // targets this block's own address, Id * 200 + offset.
            Id = id;
            SetDefaults();

            MetaInfo.ExtCode = ExtCode;

            InitByExtCode();

        }
        /// <summary>
        /// Creates a block from a byte image of its device memory, after first applying the
        /// defaults.
        /// </summary>
        public umsrBlock_Messwertverarbeitung_Sensor_Baseline(umsrDevice dev, byte id, byte[] ba) : base(dev) {
            Id = id;
            SetDefaults();


            // BlockInit runs after SetDefaults. By then InitConnektionLists has reset all inputs
            // to BlockId 0xff, so the values and wiring supplied by the image are kept rather than
            // overwritten by defaults.
            BlockInit(id, ba);

            // InitByExtCode runs once more after the image is loaded, so it sees whatever state
            // BlockInit established.
            InitByExtCode();
        }
        #endregion Konstruktors

        #region BlockMethoden
        /// <summary>
        /// Restores the block's identity, metadata and every value to its defaults, then rebuilds
        /// the connection lists and reapplies the extension code. Values are assigned through the
        /// public setters. On a block whose values were changed, each differing value is therefore
        /// sent to the device when Device and its commands are present, and PropertyChanged is
        /// raised for it.
        /// </summary>
        public override  void SetDefaults() {
            DataLength = 72;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MESSWERTVERARBEITUNG;
            BlockName = valleLia.Resources.API_Strings.BFGroup__messwertverarbeitung__Name;
            BlockLabel = "MW";
            BlockDesc = valleLia.Resources.API_Strings.BFGroup__messwertverarbeitung__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MESSWERTVERARBEITUNG_SENSOR_BASELINE;
            Name = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__Name;
            Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__Desc;
            Label = "base";
            SymbolFile = "block_image2/an_baseline.png";
			SymbolFileOrg="block_image2/an_baseline.png";
			ValueVataTyp=0x7ffd;
			MetaInfo.Format = 3;
            MetaInfo.Name = valleLia.Resources.API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__DefaultName;
            MetaInfo.PosX = 0 ;
            MetaInfo.PosY =  0;
            MetaInfo.ImgAlt = 0 ;
            MetaInfo.SizeY = 100 ;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff ;
            // Param is cleared, then ParamBitField?.AllPropertychanged is called. The
            // null-conditional skips that call when no bit field object exists.
            Param  = 0;
               ParamBitField?.AllPropertychanged();


                // Clearing DigiStateIn resets both digital inputs, enable (bit 0) and reset (bit
                // 1). This direct assignment raises no digin_Enable or digin_Reset notification.
                DigiStateIn  = 0;
            
            
                DigiStateIn  = 0;
            
            // Values are set in byte-layout order, x first and update_cnt last. Only a value that
            // differs from its current field triggers a device write and PropertyChanged, so
            // repeating SetDefaults on an untouched block is silent.
            x_var  = 0;
            time_var  = 1000;
            param1_var  = 10;
            param2_var  = 10;
            x_mean_var  = 0;
            x_mean_long_var  = 0;
            maxbaseline_var  = 0;
            baselineh_var  = 0;
            baselined_var  = 0;
            baselinem_var  = 0;
            alpha_h_var  = 0.07f;
            alpha_d_var  = 0.03f;
            alpha_m_var  = 0.01f;
            param_3_var  = 0;
            param_4_var  = 0;
            update_cnt_var  = 0;
            // Rebuilds the connection arrays and disconnects every input. InitByExtCode then runs
            // last with the current MetaInfo.ExtCode.
            InitConnektionLists();


            InitByExtCode();
        }

        /// <summary>
        /// Parses the block-specific part of a device image starting at pos. It reads sixteen
        /// 4-byte values (64 bytes) in memory order from offset 0x44, then eleven BlockId/ValSel
        /// byte pairs (22 bytes) for the inputs in InIndex order, leaving pos 86 bytes further on.
        /// Example: pos 10 on entry becomes 96. Fields are written directly, so no PropertyChanged
        /// is raised and nothing is sent back. A buffer shorter than pos + 86 makes BitConverter or
        /// the array indexer throw.
        /// </summary>
        public override  void InitBlockDetails(byte id, byte[] ba, ref int pos) {
            _x_var = BitConverter.ToSingle(ba, pos); pos += 4;
            // time is read as Int32 and all other values as Single. Both are 4 bytes, so this
            // choice affects only how the bits are read, not the position of the next value.
            _time_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _param1_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _param2_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _x_mean_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _x_mean_long_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _maxbaseline_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _baselineh_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _baselined_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _baselinem_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _alpha_h_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _alpha_d_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _alpha_m_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _param_3_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _param_4_var = BitConverter.ToSingle(ba, pos); pos += 4;
            // update_cnt is the second and last Int32 in the layout. Its 4 bytes end exactly where
            // the wiring pairs begin.
            _update_cnt_var = BitConverter.ToInt32(ba, pos); pos += 4;
            // Wiring bytes follow the values in InIndex order 0–10, matching the
            // conection_mem_offset_addr sequence 0x84, 0x86, …. GetBlockDetails writes the same
            // order, and the two methods must stay in step.
            Enable_Connection.BlockId = ba[pos]; pos++;
            Enable_Connection.ValSel=ba[pos]; pos++;

            Reset_Connection.BlockId = ba[pos]; pos++;
            Reset_Connection.ValSel=ba[pos]; pos++;

            X_Connection.BlockId = ba[pos]; pos++;
            X_Connection.ValSel=ba[pos]; pos++;

            Time_Connection.BlockId = ba[pos]; pos++;
            Time_Connection.ValSel=ba[pos]; pos++;

            Param1_Connection.BlockId = ba[pos]; pos++;
            Param1_Connection.ValSel=ba[pos]; pos++;

            Param2_Connection.BlockId = ba[pos]; pos++;
            Param2_Connection.ValSel=ba[pos]; pos++;

            Alpha_H_Connection.BlockId = ba[pos]; pos++;
            Alpha_H_Connection.ValSel=ba[pos]; pos++;

            Alpha_D_Connection.BlockId = ba[pos]; pos++;
            Alpha_D_Connection.ValSel=ba[pos]; pos++;

            Alpha_M_Connection.BlockId = ba[pos]; pos++;
            Alpha_M_Connection.ValSel=ba[pos]; pos++;

            Param_3_Connection.BlockId = ba[pos]; pos++;
            Param_3_Connection.ValSel=ba[pos]; pos++;

            Param_4_Connection.BlockId = ba[pos]; pos++;
            Param_4_Connection.ValSel=ba[pos]; pos++;

        }

        /// <summary>
        /// Refreshes the sixteen values from a device image using the same 64-byte layout as
        /// InitBlockDetails. It stops before the wiring bytes, so pos advances by 64 only. Each
        /// value is compared with its backing field, and only a change raises PropertyChanged.
        /// Writing the field instead of the property keeps the value from being sent back to the
        /// device. A NaN float compares unequal to itself, so a NaN value raises the event on every
        /// update.
        /// </summary>
        public override  void BlockDataDetailsUpdate(byte[] ba, ref int pos) {
            int ivar = 0;
            float fvar = 0;
            
            fvar = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_x_var != fvar) {
                _x_var = fvar;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
            }

            // The second slot is the integer time, so it goes through ivar and ToInt32. Reading it
            // through the float path would misread its bits.
            ivar = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_time_var != ivar) {
                _time_var = ivar;
                OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
            }

            fvar = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_param1_var != fvar) {
                _param1_var = fvar;
                OnPropertyChanged(new PropertyChangedEventArgs("param1_var"));
            }

            fvar = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_param2_var != fvar) {
                _param2_var = fvar;
                OnPropertyChanged(new PropertyChangedEventArgs("param2_var"));
            }

            // From here the six output values (x_mean through baselinem) are read. This is how
            // computed results reach the UI, since no other code in this class assigns them from
            // the device.
            fvar = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_x_mean_var != fvar) {
                _x_mean_var = fvar;
                OnPropertyChanged(new PropertyChangedEventArgs("x_mean_var"));
            }

            fvar = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_x_mean_long_var != fvar) {
                _x_mean_long_var = fvar;
                OnPropertyChanged(new PropertyChangedEventArgs("x_mean_long_var"));
            }

            fvar = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_maxbaseline_var != fvar) {
                _maxbaseline_var = fvar;
                OnPropertyChanged(new PropertyChangedEventArgs("maxbaseline_var"));
            }

            fvar = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_baselineh_var != fvar) {
                _baselineh_var = fvar;
                OnPropertyChanged(new PropertyChangedEventArgs("baselineh_var"));
            }

            fvar = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_baselined_var != fvar) {
                _baselined_var = fvar;
                OnPropertyChanged(new PropertyChangedEventArgs("baselined_var"));
            }

            fvar = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_baselinem_var != fvar) {
                _baselinem_var = fvar;
                OnPropertyChanged(new PropertyChangedEventArgs("baselinem_var"));
            }

            // The alphas follow the outputs, matching their memory offsets 0x6c–0x74 after the
            // baselines at 0x60–0x68.
            fvar = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_alpha_h_var != fvar) {
                _alpha_h_var = fvar;
                OnPropertyChanged(new PropertyChangedEventArgs("alpha_h_var"));
            }

            fvar = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_alpha_d_var != fvar) {
                _alpha_d_var = fvar;
                OnPropertyChanged(new PropertyChangedEventArgs("alpha_d_var"));
            }

            fvar = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_alpha_m_var != fvar) {
                _alpha_m_var = fvar;
                OnPropertyChanged(new PropertyChangedEventArgs("alpha_m_var"));
            }

            fvar = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_param_3_var != fvar) {
                _param_3_var = fvar;
                OnPropertyChanged(new PropertyChangedEventArgs("param_3_var"));
            }

            fvar = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_param_4_var != fvar) {
                _param_4_var = fvar;
                OnPropertyChanged(new PropertyChangedEventArgs("param_4_var"));
            }

            // update_cnt is the final integer slot. After it, pos points at the first wiring byte,
            // which this method does not read.
            ivar = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_update_cnt_var != ivar) {
                _update_cnt_var = ivar;
                OnPropertyChanged(new PropertyChangedEventArgs("update_cnt_var"));
            }

        }

        /// <summary>
        /// Writes the counterpart of InitBlockDetails: the sixteen values through their getters,
        /// then the eleven wiring pairs, 86 bytes from pos, leaving pos past them. The caller owns
        /// ba and must size it for at least pos + 86. BitConverter uses the machine byte order, the
        /// same order InitBlockDetails reads with.
        /// </summary>
        public override  void GetBlockDetails(byte id, byte[] ba, ref int pos) {
            // GetBytes of a float or an int yields 4 bytes, so tmp.Length and the fixed pos += 4
            // agree. A value widened to double would copy 8 bytes while pos still moves 4.
            byte[] tmp = BitConverter.GetBytes(x_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;

            // time_var is an int, so the Int32 overload of GetBytes is chosen. This keeps its slot
            // readable by the ToInt32 call in InitBlockDetails.
            tmp = BitConverter.GetBytes(time_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;

            tmp = BitConverter.GetBytes(param1_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;

            tmp = BitConverter.GetBytes(param2_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;

            tmp = BitConverter.GetBytes(x_mean_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;

            tmp = BitConverter.GetBytes(x_mean_long_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;

            tmp = BitConverter.GetBytes(maxbaseline_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;

            tmp = BitConverter.GetBytes(baselineh_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;

            tmp = BitConverter.GetBytes(baselined_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;

            tmp = BitConverter.GetBytes(baselinem_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;

            tmp = BitConverter.GetBytes(alpha_h_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;

            tmp = BitConverter.GetBytes(alpha_d_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;

            tmp = BitConverter.GetBytes(alpha_m_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;

            tmp = BitConverter.GetBytes(param_3_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;

            tmp = BitConverter.GetBytes(param_4_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;

            tmp = BitConverter.GetBytes(update_cnt_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;

            // Wiring pairs are written in the same InIndex order InitBlockDetails reads. An
            // unconnected input produces BlockId 0xff and ValSel 0, the values set by
            // InitConnektionLists.
            ba[pos] = Enable_Connection.BlockId; pos++;
            ba[pos] = Enable_Connection.ValSel; pos++;

            ba[pos] = Reset_Connection.BlockId; pos++;
            ba[pos] = Reset_Connection.ValSel; pos++;

            ba[pos] = X_Connection.BlockId; pos++;
            ba[pos] = X_Connection.ValSel; pos++;

            ba[pos] = Time_Connection.BlockId; pos++;
            ba[pos] = Time_Connection.ValSel; pos++;

            ba[pos] = Param1_Connection.BlockId; pos++;
            ba[pos] = Param1_Connection.ValSel; pos++;

            ba[pos] = Param2_Connection.BlockId; pos++;
            ba[pos] = Param2_Connection.ValSel; pos++;

            ba[pos] = Alpha_H_Connection.BlockId; pos++;
            ba[pos] = Alpha_H_Connection.ValSel; pos++;

            ba[pos] = Alpha_D_Connection.BlockId; pos++;
            ba[pos] = Alpha_D_Connection.ValSel; pos++;

            ba[pos] = Alpha_M_Connection.BlockId; pos++;
            ba[pos] = Alpha_M_Connection.ValSel; pos++;

            ba[pos] = Param_3_Connection.BlockId; pos++;
            ba[pos] = Param_3_Connection.ValSel; pos++;

            ba[pos] = Param_4_Connection.BlockId; pos++;
            ba[pos] = Param_4_Connection.ValSel; pos++;

        }

        #endregion BlockMethoden

        #region DigitalMethoden
        /// <summary>
        /// Reads and sets bit 0 of DigiStateIn. The setter changes local state and raises
        /// PropertyChanged only when the bit actually changes. Unlike the value setters, it sends
        /// nothing to the device; WriteInValaue(0) does that.
        /// </summary>
        public bool digin_Enable {
            get {
                if ((DigiStateIn & 0x01) != 0) {
                    return true;
                }
                return false;
            }
            set {
                bool CurrentState = ((DigiStateIn & 0x01) != 0);
                if (value != CurrentState) {
                    if ((value == true)) {
                        DigiStateIn |= (ushort)(0x01);
                    } else {
                        // The unchecked cast turns ~0x01, which is -2 as an int, into the ushort
                        // mask 0xFFFE. ANDing with it clears only bit 0 and keeps the reset bit
                        // and any higher bits.
                        DigiStateIn &= unchecked((ushort)(~(0x01)));
                    }
                     OnPropertyChanged("digin_Enable");
                }
            }
        }
        /// <summary>
        /// Reports the enable input from the base property DigiStateIn_Bit0. The setter ignores
        /// assignments, so enable changes only through DigiStateIn, via digin_Enable or
        /// SetInConValue with valsel 0.
        /// </summary>
        public override bool IsEnableInSet {
            get {
                return DigiStateIn_Bit0==0?false:true;
            }
            set {
            }
        }

        /// <summary>
        /// Same pattern as digin_Enable for bit 1 (mask 0x02), the reset input. Here too,
        /// WriteInValaue(1) is needed to send the change.
        /// </summary>
        public bool digin_Reset {
            get {
                if ((DigiStateIn & 0x02) != 0) {
                    return true;
                }
                return false;
            }
            set {
                bool CurrentState = ((DigiStateIn & 0x02) != 0);
                if (value != CurrentState) {
                    if ((value == true)) {
                        DigiStateIn |= (ushort)(0x02);
                    } else {
                        // ~0x02 is -3 as an int, and the unchecked cast gives the ushort mask
                        // 0xFFFD, which clears only bit 1.
                        DigiStateIn &= unchecked((ushort)(~(0x02)));
                    }
                     OnPropertyChanged("digin_Reset");
                }
            }
        }




        /// <summary>
        /// Read-only views of DigiStateOut bits 0 and 1, the mean-valid and mean-long-valid
        /// outputs. DigiStateOut is not assigned anywhere in this class, so these properties raise
        /// no change notification of their own.
        /// </summary>
        public bool digout_Mean_Valid {
            get {
                if ((DigiStateOut & 0x01) != 0) {
                    return true;
                }
                return false;
            }
        }

        public bool digout_Mean_Long_Valid {
            get {
                if ((DigiStateOut & 0x02) != 0) {
                    return true;
                }
                return false;
            }
        }






        #endregion DigitalMethoden

        #region VarMethoden

        /// <summary>
        /// Every value property follows one pattern. On a change it first writes the 4 new bytes to
        /// device memory at Id * 200 + offset (here 68 = 0x44), if Device and its commands exist.
        /// It then updates the field and raises PropertyChanged. An equal value does nothing.
        /// Example: block Id 3 writes x to address 668.
        /// </summary>
        public float x_var {
            get {
                return _x_var;
            }
            set {
                if (_x_var != value) {
                    if ((Device != null) && (Device.commands != null)) {
                         Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200+68, 4, BitConverter.GetBytes(value));
                    }
                    _x_var = value;
                     OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
                }
            }
        }

        /// <summary>
        /// Offset 72 = 0x48. The int overload of GetBytes also gives 4 bytes, so the length
        /// argument stays 4.
        /// </summary>
        public int time_var {
            get {
                return _time_var;
            }
            set {
                if (_time_var != value) {
                    if ((Device != null) && (Device.commands != null)) {
                         Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200+72, 4, BitConverter.GetBytes(value));
                    }
                    _time_var = value;
                     OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
                }
            }
        }

        public float param1_var {
            get {
                return _param1_var;
            }
            set {
                if (_param1_var != value) {
                    if ((Device != null) && (Device.commands != null)) {
                         Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200+76, 4, BitConverter.GetBytes(value));
                    }
                    _param1_var = value;
                     OnPropertyChanged(new PropertyChangedEventArgs("param1_var"));
                }
            }
        }

        public float param2_var {
            get {
                return _param2_var;
            }
            set {
                if (_param2_var != value) {
                    if ((Device != null) && (Device.commands != null)) {
                         Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200+80, 4, BitConverter.GetBytes(value));
                    }
                    _param2_var = value;
                     OnPropertyChanged(new PropertyChangedEventArgs("param2_var"));
                }
            }
        }

        /// <summary>
        /// Output values such as x_mean also have setters that write to the device (offset 84 =
        /// 0x54). The periodic refresh in BlockDataDetailsUpdate fills them without coming through
        /// here.
        /// </summary>
        public float x_mean_var {
            get {
                return _x_mean_var;
            }
            set {
                if (_x_mean_var != value) {
                    if ((Device != null) && (Device.commands != null)) {
                         Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200+84, 4, BitConverter.GetBytes(value));
                    }
                    _x_mean_var = value;
                     OnPropertyChanged(new PropertyChangedEventArgs("x_mean_var"));
                }
            }
        }

        public float x_mean_long_var {
            get {
                return _x_mean_long_var;
            }
            set {
                if (_x_mean_long_var != value) {
                    if ((Device != null) && (Device.commands != null)) {
                         Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200+88, 4, BitConverter.GetBytes(value));
                    }
                    _x_mean_long_var = value;
                     OnPropertyChanged(new PropertyChangedEventArgs("x_mean_long_var"));
                }
            }
        }

        /// <summary>
        /// Offset 92 = 0x5c, matching maxbaseline_var_memaddr and the connection with ConID 38.
        /// </summary>
        public float maxbaseline_var {
            get {
                return _maxbaseline_var;
            }
            set {
                if (_maxbaseline_var != value) {
                    if ((Device != null) && (Device.commands != null)) {
                         Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200+92, 4, BitConverter.GetBytes(value));
                    }
                    _maxbaseline_var = value;
                     OnPropertyChanged(new PropertyChangedEventArgs("maxbaseline_var"));
                }
            }
        }

        /// <summary>
        /// The baselines use offsets 96, 100 and 104 (0x60, 0x64, 0x68) for H, D and M, directly
        /// after maxbaseline at 92.
        /// </summary>
        public float baselineh_var {
            get {
                return _baselineh_var;
            }
            set {
                if (_baselineh_var != value) {
                    if ((Device != null) && (Device.commands != null)) {
                         Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200+96, 4, BitConverter.GetBytes(value));
                    }
                    _baselineh_var = value;
                     OnPropertyChanged(new PropertyChangedEventArgs("baselineh_var"));
                }
            }
        }

        public float baselined_var {
            get {
                return _baselined_var;
            }
            set {
                if (_baselined_var != value) {
                    if ((Device != null) && (Device.commands != null)) {
                         Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200+100, 4, BitConverter.GetBytes(value));
                    }
                    _baselined_var = value;
                     OnPropertyChanged(new PropertyChangedEventArgs("baselined_var"));
                }
            }
        }

        public float baselinem_var {
            get {
                return _baselinem_var;
            }
            set {
                if (_baselinem_var != value) {
                    if ((Device != null) && (Device.commands != null)) {
                         Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200+104, 4, BitConverter.GetBytes(value));
                    }
                    _baselinem_var = value;
                     OnPropertyChanged(new PropertyChangedEventArgs("baselinem_var"));
                }
            }
        }

        /// <summary>
        /// The alphas use offsets 108, 112 and 116 (0x6c–0x74). Example: block Id 0 writes alpha_h
        /// to address 108, and block Id 1 writes it to 308.
        /// </summary>
        public float alpha_h_var {
            get {
                return _alpha_h_var;
            }
            set {
                if (_alpha_h_var != value) {
                    if ((Device != null) && (Device.commands != null)) {
                         Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200+108, 4, BitConverter.GetBytes(value));
                    }
                    _alpha_h_var = value;
                     OnPropertyChanged(new PropertyChangedEventArgs("alpha_h_var"));
                }
            }
        }

        public float alpha_d_var {
            get {
                return _alpha_d_var;
            }
            set {
                if (_alpha_d_var != value) {
                    if ((Device != null) && (Device.commands != null)) {
                         Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200+112, 4, BitConverter.GetBytes(value));
                    }
                    _alpha_d_var = value;
                     OnPropertyChanged(new PropertyChangedEventArgs("alpha_d_var"));
                }
            }
        }

        public float alpha_m_var {
            get {
                return _alpha_m_var;
            }
            set {
                if (_alpha_m_var != value) {
                    if ((Device != null) && (Device.commands != null)) {
                         Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200+116, 4, BitConverter.GetBytes(value));
                    }
                    _alpha_m_var = value;
                     OnPropertyChanged(new PropertyChangedEventArgs("alpha_m_var"));
                }
            }
        }

        /// <summary>
        /// param_3 and param_4 use offsets 120 and 124 (0x78, 0x7c), the last writable inputs.
        /// </summary>
        public float param_3_var {
            get {
                return _param_3_var;
            }
            set {
                if (_param_3_var != value) {
                    if ((Device != null) && (Device.commands != null)) {
                         Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200+120, 4, BitConverter.GetBytes(value));
                    }
                    _param_3_var = value;
                     OnPropertyChanged(new PropertyChangedEventArgs("param_3_var"));
                }
            }
        }

        public float param_4_var {
            get {
                return _param_4_var;
            }
            set {
                if (_param_4_var != value) {
                    if ((Device != null) && (Device.commands != null)) {
                         Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200+124, 4, BitConverter.GetBytes(value));
                    }
                    _param_4_var = value;
                     OnPropertyChanged(new PropertyChangedEventArgs("param_4_var"));
                }
            }
        }


        /// <summary>
        /// Offset 128 = 0x80 holds the last value. The input wiring bytes start right after it, at
        /// 0x84.
        /// </summary>
        public int update_cnt_var {
            get {
                return _update_cnt_var;
            }
            set {
                if (_update_cnt_var != value) {
                    if ((Device != null) && (Device.commands != null)) {
                         Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200+128, 4, BitConverter.GetBytes(value));
                    }
                    _update_cnt_var = value;
                     OnPropertyChanged(new PropertyChangedEventArgs("update_cnt_var"));
                }
            }
        }







        #endregion VarMethoden

        #region ConnectionMethoden


        /// <summary>
        /// Rebuilds the input, output and internal-variable arrays from the connection properties.
        /// Each input is disconnected (BlockId 0xff, ValSel 0) and added in InIndex order 0–10, so
        /// an input's array position equals the valsel the switches below use. The same connection
        /// objects are reused, so existing references to them stay valid while their wiring is
        /// reset.
        /// </summary>
        public void InitConnektionLists() {
            List<umsrBlockConnection> tmpInCon = new List<umsrBlockConnection>();
            List<umsrBlockConnection> tmpOutCon = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> tmpInternVariableList = new List<umsrInternVarDesc>();
            

            // Every input gets BlockId 0xff and ValSel 0 here. InitBlockDetails later replaces
            // these bytes when a device image is loaded.
            Enable_Connection.BlockId = 0xff;
            Enable_Connection.ValSel = 0;
            tmpInCon.Add(Enable_Connection);

            Reset_Connection.BlockId = 0xff;
            Reset_Connection.ValSel = 0;
            tmpInCon.Add(Reset_Connection);

            X_Connection.BlockId = 0xff;
            X_Connection.ValSel = 0;
            tmpInCon.Add(X_Connection);

            Time_Connection.BlockId = 0xff;
            Time_Connection.ValSel = 0;
            tmpInCon.Add(Time_Connection);

            Param1_Connection.BlockId = 0xff;
            Param1_Connection.ValSel = 0;
            tmpInCon.Add(Param1_Connection);

            Param2_Connection.BlockId = 0xff;
            Param2_Connection.ValSel = 0;
            tmpInCon.Add(Param2_Connection);

            Alpha_H_Connection.BlockId = 0xff;
            Alpha_H_Connection.ValSel = 0;
            tmpInCon.Add(Alpha_H_Connection);

            Alpha_D_Connection.BlockId = 0xff;
            Alpha_D_Connection.ValSel = 0;
            tmpInCon.Add(Alpha_D_Connection);

            Alpha_M_Connection.BlockId = 0xff;
            Alpha_M_Connection.ValSel = 0;
            tmpInCon.Add(Alpha_M_Connection);

            Param_3_Connection.BlockId = 0xff;
            Param_3_Connection.ValSel = 0;
            tmpInCon.Add(Param_3_Connection);

            Param_4_Connection.BlockId = 0xff;
            Param_4_Connection.ValSel = 0;
            tmpInCon.Add(Param_4_Connection);


            // Each inverted output follows its plain output, then the six numeric outputs come in
            // ConID order 36–41.
            tmpOutCon.Add(Mean_Valid_OutConnection);
            tmpOutCon.Add(NotMean_Valid_Connection);
            tmpOutCon.Add(Mean_Long_Valid_OutConnection);
            tmpOutCon.Add(NotMean_Long_Valid_Connection);
            tmpOutCon.Add(X_Mean_OutConnection);
            tmpOutCon.Add(X_Mean_Long_OutConnection);
            tmpOutCon.Add(Maxbaseline_OutConnection);
            tmpOutCon.Add(Baselineh_OutConnection);
            tmpOutCon.Add(Baselined_OutConnection);
            tmpOutCon.Add(Baselinem_OutConnection);


            // update_cnt goes only into the internal-variable list, not into either connection
            // list, so it is excluded from the connection counts below.
            tmpInternVariableList.Add(Update_Cnt_InternVarDesc);
    
            
            
            // The counts follow from the data types: 6 numeric and 4 digital outputs, and 9
            // numeric and 2 digital inputs. The int-typed time input counts as numeric, because
            // only dig_type is treated as digital.
            NumericOutConnectionCount = tmpOutCon.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = tmpInCon.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = tmpOutCon.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = tmpInCon.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Each connection gets a reference back to this block. Outputs are included, but the
            // internal-variable descriptor is not.
            foreach (var con in tmpInCon) {
                con.parentblock = this;
            }

            foreach (var con in tmpOutCon) {
                con.parentblock = this;
            }
            




            // The arrays are replaced on each call, so code holding an old array keeps the
            // previous list object, while the connection objects inside it are the same ones.
            InConnectionList = tmpInCon.ToArray();
            OutConnectionList = tmpOutCon.ToArray();
            InternVariableList = tmpInternVariableList.ToArray();


        }




     






        /// <summary>
        /// Returns an input, selected by valsel 0–10, as a bool. The two digital inputs come from
        /// DigiStateIn bits 0 and 1, and numeric inputs become nonzero tests; the default alpha_h
        /// of 0.07 gives true. An unknown selector leaves val untouched and returns false.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                
                case 0:
                    
                    val = ((DigiStateIn & 0x01) != 0);//Enable
                    return true;
                
                case 1:
                    
                    val = ((DigiStateIn & 0x02) != 0);//Reset
                    return true;
                
                case 2:
                    
                    val = (x_var != 0);//x
                    return true;
                
                case 3:
                    val = (time_var != 0);//time
                    return true;
                
                case 4:
                    val = (param1_var != 0);//param1
                    return true;
                
                case 5:
                    val = (param2_var != 0);//param2
                    return true;
                
                case 6:
                    
                    val = (alpha_h_var != 0);//alpha_h
                    return true;
                
                case 7:
                    
                    val = (alpha_d_var != 0);//alpha_d
                    return true;
                
                case 8:
                    
                    val = (alpha_m_var != 0);//alpha_m
                    return true;
                
                case 9:
                    
                    val = (param_3_var != 0);//param_3
                    return true;
                
                case 10:
                    
                    val = (param_4_var != 0);//param_4
                    return true;

                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Returns an input as an int. The float-to-int casts truncate toward zero, so the default
        /// alphas 0.07, 0.03 and 0.01 all read as 0, and an x of -2.7 reads as -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                
                case 0:
                    val = ((DigiStateIn & 0x01) != 0)?1:0;//Enable
                    return true;
                
                case 1:
                    val = ((DigiStateIn & 0x02) != 0)?1:0;//Reset
                    return true;
                
                case 2:
                    
                    val = (int)x_var;//x
                    return true;
                
                case 3:
                    
                    val = (int)time_var;//time
                    return true;
                
                case 4:
                    
                    val = (int)param1_var;//param1
                    return true;
                
                case 5:
                    
                    val = (int)param2_var;//param2
                    return true;
                
                case 6:
                    val = (int)alpha_h_var;//alpha_h
                    return true;
                
                case 7:
                    val = (int)alpha_d_var;//alpha_d
                    return true;
                
                case 8:
                    val = (int)alpha_m_var;//alpha_m
                    return true;
                
                case 9:
                    
                    val = (int)param_3_var;//param_3
                    return true;
                
                case 10:
                    
                    val = (int)param_4_var;//param_4
                    return true;

                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Returns an input as a float. Case 3's (int) cast is a no-op on the int time, which then
        /// widens to float. That conversion is exact up to 16,777,216; larger times may round.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                
                case 0:
                    
                    val = ((DigiStateIn & 0x01) != 0)?1:0;//Enable
                    return true;
                
                case 1:
                    
                    val = ((DigiStateIn & 0x02) != 0)?1:0;//Reset
                    return true;
                
                case 2:
                    
                    val = (float)x_var;//x
                    return true;
                
                case 3:
                    val = (int)time_var;//time
                    return true;
                
                case 4:
                    
                    val = (float)param1_var;//param1
                    return true;
                
                case 5:
                    val = (float)param2_var;//param2
                    return true;
                
                case 6:
                    val = (float)alpha_h_var;//alpha_h
                    return true;
                
                case 7:
                    
                    val = (float)alpha_d_var;//alpha_d
                    return true;
                
                case 8:
                    val = (float)alpha_m_var;//alpha_m
                    return true;
                
                case 9:
                    
                    val = (float)param_3_var;//param_3
                    return true;
                
                case 10:
                    
                    val = (float)param_4_var;//param_4
                    return true;

                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Returns an input as a double; float-to-double widening is exact. An unknown selector
        /// yields 0, which looks the same as a real zero value. The bool-returning overloads report
        /// unknown selectors explicitly.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                
                case 0:
                    return (((DigiStateIn & 0x01) != 0)?1:0);//Enable
                
                case 1:
                    return (((DigiStateIn & 0x02) != 0)?1:0);//Reset
                
                case 2:
                    return (x_var);//x
                
                case 3:
                    return (time_var);//time
                
                case 4:
                    return (param1_var);//param1
                
                case 5:
                    return (param2_var);//param2
                
                case 6:
                    return (alpha_h_var);//alpha_h
                
                case 7:
                    return (alpha_d_var);//alpha_d
                
                case 8:
                    return (alpha_m_var);//alpha_m
                
                case 9:
                    return (param_3_var);//param_3
                
                case 10:
                    return (param_4_var);//param_4

                default:
                    break;
            }
            return 0;
        }
        /// <summary>
        /// Bits 0 and 1 change only the local DigiStateIn and raise no PropertyChanged, unlike
        /// digin_Enable and digin_Reset. Numeric inputs receive 1 or 0 through their setters, which
        /// write to the device at once whenever the value changes.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                
                case 0:
                   
                    if ((val == true)) {
                        DigiStateIn |= (ushort)(0x01);
                    } else {
                        DigiStateIn &= unchecked((ushort)(~(0x01)));
                    }
                    break;
                
                case 1:
                   
                    if ((val == true)) {
                        DigiStateIn |= (ushort)(0x02);
                    } else {
                        DigiStateIn &= unchecked((ushort)(~(0x02)));
                    }
                    break;
                
                case 2:
                    
                    x_var =((val==true)?1:0);
                    break;
                
                case 3:
                    time_var =((val==true)?1:0);
                    break;
                
                case 4:
                    
                    param1_var =((val==true)?1:0);
                    break;
                
                case 5:
                    param2_var =((val==true)?1:0);
                    break;
                
                case 6:
                    
                    alpha_h_var =((val==true)?1:0);
                    break;
                
                case 7:
                    
                    alpha_d_var =((val==true)?1:0);
                    break;
                
                case 8:
                    
                    alpha_m_var =((val==true)?1:0);
                    break;
                
                case 9:
                    
                    param_3_var =((val==true)?1:0);
                    break;
                
                case 10:
                    
                    param_4_var =((val==true)?1:0);
                    break;
                
                default:
                    break;
            }
        }
        /// <summary>
        /// Setting a numeric input from an int converts implicitly to float. Ints beyond 16,777,216
        /// may round; for example, 16,777,217 becomes 16,777,216. For the two digital inputs, any
        /// nonzero int sets the bit.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                
                case 0:
                   
                    if (val != 0) {
                        DigiStateIn |= (ushort)(0x01);
                    } else {
                        DigiStateIn &= unchecked((ushort)(~(0x01)));
                    }
                    break;
                
                case 1:
                   
                    if (val != 0) {
                        DigiStateIn |= (ushort)(0x02);
                    } else {
                        DigiStateIn &= unchecked((ushort)(~(0x02)));
                    }
                    break;
                
                case 2:
                    
                    x_var = val;
                    break;
                
                case 3:
                    time_var = val;
                    break;
                
                case 4:
                    
                    param1_var = val;
                    break;
                
                case 5:
                    param2_var = val;
                    break;
                
                case 6:
                    
                    alpha_h_var = val;
                    break;
                
                case 7:
                    
                    alpha_d_var = val;
                    break;
                
                case 8:
                    
                    alpha_m_var = val;
                    break;
                
                case 9:
                    
                    param_3_var = val;
                    break;
                
                case 10:
                    
                    param_4_var = val;
                    break;
                
                default:
                    break;
            }
        }
        /// <summary>
        /// time is truncated by the (int) cast, so 2.9 gives 2 and -2.9 gives -2. For the digital
        /// inputs, any nonzero float sets the bit, including NaN, because NaN != 0 is true. The
        /// (float) casts on the other cases change nothing.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                
                case 0:
                   
                    if (val != 0) {
                        DigiStateIn |= (ushort)(0x01);
                    } else {
                        DigiStateIn &= unchecked((ushort)(~(0x01)));
                    }
                    break;
                
                case 1:
                   
                    if (val != 0) {
                        DigiStateIn |= (ushort)(0x02);
                    } else {
                        DigiStateIn &= unchecked((ushort)(~(0x02)));
                    }
                    break;
                
                case 2:
                    
                    x_var = (float)val;
                    break;
                
                case 3:
                    time_var = (int)val;
                    break;
                
                case 4:
                    
                    param1_var = (float)val;
                    break;
                
                case 5:
                    param2_var = (float)val;
                    break;
                
                case 6:
                    
                    alpha_h_var = (float)val;
                    break;
                
                case 7:
                    
                    alpha_d_var = (float)val;
                    break;
                
                case 8:
                    
                    alpha_m_var = (float)val;
                    break;
                
                case 9:
                    
                    param_3_var = (float)val;
                    break;
                
                case 10:
                    
                    param_4_var = (float)val;
                    break;
                
                default:
                    break;
            }
        }
        

        /// <summary>
        /// Sends the current value of one input to device memory at Id * 200 + offset. It waits up
        /// to 1000 ms for the shared static umsrBlock.DataUpdateLock and returns without sending if
        /// it cannot get it. The early return sits outside the try, so the finally releases only a
        /// lock that was acquired. Example: Id 2, valsel 4 sends param1 to 400 + 0x4c = 476.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) {
                        return;
            }
            try {
                byte[] tmpb = null;
                int mem_offset = 0;

                switch (valsel)
                {
                    // Both digital inputs send the whole DigiStateIn value to
                    // DigiStateInAddrOffset. Writing either one therefore also writes the other
                    // input's current bit.
                    case 0:
                        
                        
                        tmpb = BitConverter.GetBytes(DigiStateIn);
                        mem_offset = DigiStateInAddrOffset;
                        break;
                    case 1:
                        
                        
                        tmpb = BitConverter.GetBytes(DigiStateIn);
                        mem_offset = DigiStateInAddrOffset;
                        break;
                    case 2:
                        
                        
                        tmpb = BitConverter.GetBytes(x_var);
                        mem_offset = x_var_memaddr;
                        break;
                    case 3:
                        
                        
                        tmpb = BitConverter.GetBytes(time_var);
                        mem_offset = time_var_memaddr;
                        break;
                    case 4:
                        
                        
                        tmpb = BitConverter.GetBytes(param1_var);
                        mem_offset = param1_var_memaddr;
                        break;
                    case 5:
                        
                        
                        tmpb = BitConverter.GetBytes(param2_var);
                        mem_offset = param2_var_memaddr;
                        break;
                    case 6:
                        
                        
                        tmpb = BitConverter.GetBytes(alpha_h_var);
                        mem_offset = alpha_h_var_memaddr;
                        break;
                    case 7:
                        
                        
                        tmpb = BitConverter.GetBytes(alpha_d_var);
                        mem_offset = alpha_d_var_memaddr;
                        break;
                    case 8:
                        
                        
                        tmpb = BitConverter.GetBytes(alpha_m_var);
                        mem_offset = alpha_m_var_memaddr;
                        break;
                    case 9:
                        
                        
                        tmpb = BitConverter.GetBytes(param_3_var);
                        mem_offset = param_3_var_memaddr;
                        break;
                    case 10:
                        
                        
                        tmpb = BitConverter.GetBytes(param_4_var);
                        mem_offset = param_4_var_memaddr;
                        break;
                }
                // An unknown valsel leaves tmpb null, so nothing is sent. The length comes from
                // tmpb itself, so each case sends exactly the size of its value.
                if (tmpb != null) {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id*200)+ mem_offset), (uint)tmpb.Length, tmpb);
                }

            } finally {
                        System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }






        /// <summary>
        /// Output selectors are ConIDs: 200 for the block status, 0 and 1 for the output bits, 16
        /// and 17 for their inversions, and 36–41 for the numeric outputs. Numeric outputs become
        /// nonzero tests. An unknown selector returns false and leaves val as it was.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {

            switch (valsel) {
                
                case 200: //StatusOut
                    
                    val=(Status!=0);
                    return true;

                
                case 0: //mean_valid
                    
                    val = ((DigiStateOut & 0x01) != 0);
                    return true;

                
                // The inverted outputs are derived here from the same bit with == 0, so the pair
                // always reads as opposites, whatever DigiStateOut holds.
                case 16: //NOT mean_valid
                   
                    val = ((DigiStateOut & 0x01) == 0);
                    
                    return true;
                
                case 1: //mean_long_valid
                    
                    val = ((DigiStateOut & 0x02) != 0);
                    return true;

                
                case 17: //NOT mean_long_valid
                   
                    val = ((DigiStateOut & 0x02) == 0);
                    
                    return true;
                
                case 36: //x_mean
                    
                    val=(x_mean_var!=0);
                    return true;
                
                case 37: //x_mean_long
                    
                    val=(x_mean_long_var!=0);
                    return true;
                
                case 38: //maxbaseline
                    
                    val=(maxbaseline_var!=0);
                    return true;
                
                case 39: //baselineh
                    
                    val=(baselineh_var!=0);
                    return true;
                
                case 40: //baselined
                    
                    val=(baselined_var!=0);
                    return true;
                
                case 41: //baselinem
                    
                    val=(baselinem_var!=0);
                    return true;

                      default:
                      break;
            }

            return false;
        }

        /// <summary>
        /// Status is returned as is, digital outputs as 1 or 0, and numeric outputs truncated
        /// toward zero; for example, a baseline of 12.8 gives 12 and -0.5 gives 0.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {

            switch (valsel) {
                
                case 200: //StatusOut

                    val = Status;

                    return true;
                
                case 0: //mean_valid
                    
                    val = (((DigiStateOut & 0x01) != 0)?1:0);
                    return true;

                case 16: //NOT mean_valid
                   
                    val = (((DigiStateOut & 0x01) == 0)?1:0);
                    
                    return true;
                
                case 1: //mean_long_valid
                    
                    val = (((DigiStateOut & 0x02) != 0)?1:0);
                    return true;

                case 17: //NOT mean_long_valid
                   
                    val = (((DigiStateOut & 0x02) == 0)?1:0);
                    
                    return true;
                
                case 36: //x_mean
                    
                    val=((int)x_mean_var);
                    return true;
                
                case 37: //x_mean_long
                    
                    val=((int)x_mean_long_var);
                    return true;
                
                case 38: //maxbaseline
                    
                    val=((int)maxbaseline_var);
                    return true;
                
                case 39: //baselineh
                    
                    val=((int)baselineh_var);
                    return true;
                
                case 40: //baselined
                    
                    val=((int)baselined_var);
                    return true;
                
                case 41: //baselinem
                    
                    val=((int)baselinem_var);
                    return true;

                default:
                      break;
            }

            return false;
        }

        /// <summary>
        /// Returns outputs as floats. Status converts from its integer type, bits map to 1.0 and
        /// 0.0, and numeric outputs pass through unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel) {
                
                case 200: //StatusOut

                    val = Status;

                    return true;
                
                case 0: //mean_valid
                    
                    val = (((DigiStateOut & 0x01) != 0)?1.0f:0.0f);
                    return true;

                case 16: //NOT mean_valid
                   
                    val = (((DigiStateOut & 0x01) == 0)?1.0f:0.0f);
                    return true;
                
                case 1: //mean_long_valid
                    
                    val = (((DigiStateOut & 0x02) != 0)?1.0f:0.0f);
                    return true;

                case 17: //NOT mean_long_valid
                   
                    val = (((DigiStateOut & 0x02) == 0)?1.0f:0.0f);
                    return true;
                
                case 36: //x_mean
                    
                    val=((float)x_mean_var);
                    return true;
                
                case 37: //x_mean_long
                    
                    val=((float)x_mean_long_var);
                    return true;
                
                case 38: //maxbaseline
                    
                    val=((float)maxbaseline_var);
                    return true;
                
                case 39: //baselineh
                    
                    val=((float)baselineh_var);
                    return true;
                
                case 40: //baselined
                    
                    val=((float)baselined_var);
                    return true;
                
                case 41: //baselinem
                    
                    val=((float)baselinem_var);
                    return true;

                default:
                      break;
            }

            return false;
        }

        /// <summary>
        /// Data type of each output selector, with 200 (status) typed as int. Any selector not
        /// listed returns BlockConnectionDataTyp.No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel) {
            switch (valsel) {
                case 200:return BlockConnectionDataTyp.int_type;//StatusOut 
                case 0:return BlockConnectionDataTyp.dig_type;//mean_valid 
                case 16:return BlockConnectionDataTyp.dig_type;//NOT mean_valid 
                case 1:return BlockConnectionDataTyp.dig_type;//mean_long_valid 
                case 17:return BlockConnectionDataTyp.dig_type;//NOT mean_long_valid 
                case 36:return BlockConnectionDataTyp.float_type;//x_mean 
                case 37:return BlockConnectionDataTyp.float_type;//x_mean_long 
                case 38:return BlockConnectionDataTyp.float_type;//maxbaseline 
                case 39:return BlockConnectionDataTyp.float_type;//baselineh 
                case 40:return BlockConnectionDataTyp.float_type;//baselined 
                case 41:return BlockConnectionDataTyp.float_type;//baselinem 
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Data type of each input selector. time is the only int input, consistent with
        /// Time_Connection and its Int32 slot in the byte image; an unlisted selector returns
        /// BlockConnectionDataTyp.No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel) {
            switch (valsel) {
                case 0:return BlockConnectionDataTyp.dig_type;//Enable 
                case 1:return BlockConnectionDataTyp.dig_type;//Reset 
                case 2:return BlockConnectionDataTyp.float_type;//x 
                case 3:return BlockConnectionDataTyp.int_type;//time 
                case 4:return BlockConnectionDataTyp.float_type;//param1 
                case 5:return BlockConnectionDataTyp.float_type;//param2 
                case 6:return BlockConnectionDataTyp.float_type;//alpha_h 
                case 7:return BlockConnectionDataTyp.float_type;//alpha_d 
                case 8:return BlockConnectionDataTyp.float_type;//alpha_m 
                case 9:return BlockConnectionDataTyp.float_type;//param_3 
                case 10:return BlockConnectionDataTyp.float_type;//param_4 
            }
            return BlockConnectionDataTyp.No;
        }

        #endregion ConnectionMethoden
    }
}
