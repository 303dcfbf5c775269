/*
 * Mirrors one sensor-baseline block of the analog-processing group as it sits in a device's
 * memory: eleven inputs (two digital bits in DigiStateIn, nine numeric values), ten outputs and
 * one internal counter. Each numeric value has a backing field, a fixed 4-byte slot between
 * offsets 68 and 128, and a property whose setter sends a changed value to address Id * 200 +
 * offset through Device.commands before updating the field and notifying listeners. Block data
 * comes in through InitBlockDetails (values plus input sources, no notifications) or
 * BlockDataDetailsUpdate (values only, with notifications), and goes out through GetBlockDetails
 * in the same byte order. Constructors call SetDefaults before applying received data, because
 * SetDefaults rebuilds the connection arrays and resets every input source. The valsel-indexed
 * Get/Set and type methods map the InIndex and ConID numbers of the connection definitions onto
 * these members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;

namespace valleLia.Blocks
{
    /// <summary>
    /// Block class for Sensor_Baseline
    /// <para>This includes all members the block has</para>
    /// </summary>
    public class umsrBlock_Analogwertverarbeitung_Sensor_Baseline : umsrBlock
    {
        // InitStatusDescription - Beginn
        protected override string GetInitStatusDescription(byte code)
        {
            // Only status code 16 has a text specific to this function. Every other code,
            // including 0, goes to the base implementation unchanged, so adding a case here
            // overrides the shared text for that code on this block only.
            switch (code)
            {
                // The text is looked up by key in the API_Strings resources with
                // API_Strings.Culture, so the language follows that culture setting. If the key is
                // missing, ResourceManager.GetString returns null, and that null is returned to
                // the caller as is.
                case 16: return Resources.API_Strings.ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__Status_FUNCTION_UNAVAILABLE", Resources.API_Strings.Culture);


                default: return base.GetInitStatusDescription(code);

            }
        }
        // InitStatusDescription - Ende

        // Connections


        // x_Enable_Connection - Beginn

        /// <summary>
        /// Connection attributes for enable
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; }
            = new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.dig_type,
                DefaultValue = "0",
                Desc = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__din__ENABLE_Desc,
                BindingVar = "DigiStateIn_Bit0",
                BindingConnectionVar = "Enable_Connection",
                InIndex = 0,
                IsIn = true,
                Label = "enable",
                conection_mem_offset_addr = 132,
                var_mem_offset_addr = 60,
                ConID = 0
            };
        // x_Enable_Connection - Ende

        // Enable - Beginn
        public override bool HasEnableFunctionIn { get; set; } = true;
        // Enable - Ende


        // x_Reset_Connection - Beginn

        /// <summary>
        /// Connection attributes for reset
        /// </summary>
        public umsrBlockConnection Reset_Connection { get; set; }
            = new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.dig_type,
                DefaultValue = "0",
                Desc = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__din__RESET_Desc,
                RisingEdgeIn = true,
                BindingVar = "DigiStateIn_Bit1",
                BindingConnectionVar = "Reset_Connection",
                InIndex = 1,
                IsIn = true,
                Label = "reset",
                conection_mem_offset_addr = 134,
                var_mem_offset_addr = 60,
                ConID = 1
            };
        // x_Reset_Connection - Ende


        // x_X_Connection - Beginn

        /// <summary>
        /// Connection attributes for x
        /// </summary>
        public umsrBlockConnection X_Connection { get; set; }
            = new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.float_type,
                DefaultValue = "0",
                ShowDiagramLine = false,
                Desc = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__nin__X__Desc,
                BindingVar = "x_var",
                BindingConnectionVar = "X_Connection",
                InIndex = 2,
                IsIn = true,
                Label = "x",
                conection_mem_offset_addr = 136,
                var_mem_offset_addr = 68,
                ConID = 32
            };
        /// <summary>
        /// Backing field for the x input. Its initial 0 matches X_Connection's DefaultValue and the
        /// reset in SetDefaults. On the device it takes the 4 bytes at offset 68, and x_var_memaddr
        /// and var_mem_offset_addr agree on that. The connection's own offset is 136, and the next
        /// input starts at 138, which leaves the two bytes for the BlockId and ValSel pair that
        /// InitBlockDetails reads for each input. InitBlockDetails and BlockDataDetailsUpdate write
        /// this field directly, so reading from the device never echoes a write back to it.
        /// </summary>
        private float _x_var = 0;

        /// <summary>
        /// Memory offset address for variable x_var
        /// </summary>
        public int x_var_memaddr = 68;
        // x_X_Connection - Ende


        // x_Time_Connection - Beginn

        /// <summary>
        /// Connection attributes for time
        /// </summary>
        public umsrBlockConnection Time_Connection { get; set; }
            = new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.int_type,
                DefaultValue = "1000",
                ShowDiagramLine = false,
                Desc = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__nin__TIME__Desc,
                BindingVar = "time_var",
                BindingConnectionVar = "Time_Connection",
                InIndex = 3,
                IsIn = true,
                Label = "time",
                conection_mem_offset_addr = 138,
                var_mem_offset_addr = 72,
                ConID = 33
            };
        /// <summary>
        /// The only integer input. It is stored as Int32 at offset 72, so every read and write of
        /// it uses ToInt32 or GetBytes(Int32) rather than the float forms used for its neighbours.
        /// The initial 1000 matches Time_Connection's DefaultValue "1000" and the reset in
        /// SetDefaults. Keep these three in step when changing the default. GetInConnectionDataTyp
        /// reports int_type for its valsel 3.
        /// </summary>
        private int _time_var = 1000;

        /// <summary>
        /// Memory offset address for variable time_var
        /// </summary>
        public int time_var_memaddr = 72;
        // x_Time_Connection - Ende


        // x_Param1_Connection - Beginn

        /// <summary>
        /// Connection attributes for param1
        /// </summary>
        public umsrBlockConnection Param1_Connection { get; set; }
            = new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.float_type,
                DefaultValue = "10",
                ShowDiagramLine = false,
                Desc = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__nin__PARAM1__Desc,
                BindingVar = "param1_var",
                BindingConnectionVar = "Param1_Connection",
                InIndex = 4,
                IsIn = true,
                Label = "param1",
                conection_mem_offset_addr = 140,
                var_mem_offset_addr = 76,
                ConID = 34
            };
        /// <summary>
        /// Backing field for param1, a float at offset 76 with default 10. GetInConValue and
        /// SetInConValue reach it with valsel 4, its InIndex. Its connection pair sits at offsets
        /// 140 and 141.
        /// </summary>
        private float _param1_var = 10;

        /// <summary>
        /// Memory offset address for variable param1_var
        /// </summary>
        public int param1_var_memaddr = 76;
        // x_Param1_Connection - Ende


        // x_Param2_Connection - Beginn

        /// <summary>
        /// Connection attributes for param2
        /// </summary>
        public umsrBlockConnection Param2_Connection { get; set; }
            = new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.float_type,
                DefaultValue = "10",
                ShowDiagramLine = false,
                Desc = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__nin__PARAM2__Desc,
                BindingVar = "param2_var",
                BindingConnectionVar = "Param2_Connection",
                InIndex = 5,
                IsIn = true,
                Label = "param2",
                conection_mem_offset_addr = 142,
                var_mem_offset_addr = 80,
                ConID = 35
            };
        /// <summary>
        /// Backing field for param2, a float at offset 80 with default 10, reached with valsel 5.
        /// It is the last input before the output values take the slots from 84 to 104.
        /// </summary>
        private float _param2_var = 10;

        /// <summary>
        /// Memory offset address for variable param2_var
        /// </summary>
        public int param2_var_memaddr = 80;
        // x_Param2_Connection - Ende


        // x_Alpha_H_Connection - Beginn

        /// <summary>
        /// Connection attributes for alpha_H
        /// </summary>
        public umsrBlockConnection Alpha_H_Connection { get; set; }
            = new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.float_type,
                DefaultValue = "0.07",
                ShowDiagramLine = false,
                Desc = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__nin__ALPHA_H__Desc,
                BindingVar = "alpha_h_var",
                BindingConnectionVar = "Alpha_H_Connection",
                InIndex = 6,
                IsIn = true,
                Label = "alpha_H",
                conection_mem_offset_addr = 144,
                var_mem_offset_addr = 108,
                ConID = 42
            };
        /// <summary>
        /// The inputs resume here at offset 108, after the six output values that fill 84 to 104.
        /// Offsets therefore follow the device layout rather than input or output grouping. The
        /// literal 0.07f must equal DefaultValue "0.07" and the reset in SetDefaults. In the
        /// integer view of GetInConValue this default truncates to 0, while the bool view reports
        /// true because it is non-zero.
        /// </summary>
        private float _alpha_h_var = 0.07f;

        /// <summary>
        /// Memory offset address for variable alpha_h_var
        /// </summary>
        public int alpha_h_var_memaddr = 108;
        // x_Alpha_H_Connection - Ende


        // x_Alpha_D_Connection - Beginn

        /// <summary>
        /// Connection attributes for alpha_D
        /// </summary>
        public umsrBlockConnection Alpha_D_Connection { get; set; }
            = new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.float_type,
                DefaultValue = "0.03",
                ShowDiagramLine = false,
                Desc = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__nin__ALPHA_D__Desc,
                BindingVar = "alpha_d_var",
                BindingConnectionVar = "Alpha_D_Connection",
                InIndex = 7,
                IsIn = true,
                Label = "alpha_D",
                conection_mem_offset_addr = 146,
                var_mem_offset_addr = 112,
                ConID = 43
            };
        /// <summary>
        /// Backing field for alpha_D, a float at offset 112 with default 0.03, reached with valsel
        /// 7. Like alpha_H, its integer view truncates to 0 while its bool view is true.
        /// </summary>
        private float _alpha_d_var = 0.03f;

        /// <summary>
        /// Memory offset address for variable alpha_d_var
        /// </summary>
        public int alpha_d_var_memaddr = 112;
        // x_Alpha_D_Connection - Ende


        // x_Alpha_M_Connection - Beginn

        /// <summary>
        /// Connection attributes for alpha_M
        /// </summary>
        public umsrBlockConnection Alpha_M_Connection { get; set; }
            = new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.float_type,
                DefaultValue = "0.01",
                ShowDiagramLine = false,
                Desc = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__nin__ALPHA_M__Desc,
                BindingVar = "alpha_m_var",
                BindingConnectionVar = "Alpha_M_Connection",
                InIndex = 8,
                IsIn = true,
                Label = "alpha_M",
                conection_mem_offset_addr = 148,
                var_mem_offset_addr = 116,
                ConID = 44
            };
        /// <summary>
        /// Backing field for alpha_M, a float at offset 116 with default 0.01, reached with valsel
        /// 8. Its connection pair is at offsets 148 and 149.
        /// </summary>
        private float _alpha_m_var = 0.01f;

        /// <summary>
        /// Memory offset address for variable alpha_m_var
        /// </summary>
        public int alpha_m_var_memaddr = 116;
        // x_Alpha_M_Connection - Ende


        // x_Param_3_Connection - Beginn

        /// <summary>
        /// Connection attributes for param_3
        /// </summary>
        public umsrBlockConnection Param_3_Connection { get; set; }
            = new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.float_type,
                DefaultValue = "0",
                ShowDiagramLine = false,
                Desc = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__nin__PARAM_3__Desc,
                BindingVar = "param_3_var",
                BindingConnectionVar = "Param_3_Connection",
                InIndex = 9,
                IsIn = true,
                Label = "param 3",
                conection_mem_offset_addr = 150,
                var_mem_offset_addr = 120,
                ConID = 45
            };
        /// <summary>
        /// Backing field for the input labelled "param 3", a float at offset 120 with default 0,
        /// reached with valsel 9. With the default 0, the bool view of GetInConValue reports false.
        /// </summary>
        private float _param_3_var = 0;

        /// <summary>
        /// Memory offset address for variable param_3_var
        /// </summary>
        public int param_3_var_memaddr = 120;
        // x_Param_3_Connection - Ende


        // x_Param_4_Connection - Beginn

        /// <summary>
        /// Connection attributes for param_4
        /// </summary>
        public umsrBlockConnection Param_4_Connection { get; set; }
            = new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.float_type,
                DefaultValue = "0",
                ShowDiagramLine = false,
                Desc = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__nin__PARAM_4__Desc,
                BindingVar = "param_4_var",
                BindingConnectionVar = "Param_4_Connection",
                InIndex = 10,
                IsIn = true,
                Label = "param 4",
                conection_mem_offset_addr = 152,
                var_mem_offset_addr = 124,
                ConID = 46
            };
        /// <summary>
        /// Backing field for the last numeric input, at offset 124, reached with valsel 10.
        /// update_cnt follows at 128, so the value area runs from 68 to 131: sixteen 4-byte slots,
        /// or 64 bytes. InitBlockDetails, BlockDataDetailsUpdate and GetBlockDetails walk exactly
        /// this area before any connection bytes.
        /// </summary>
        private float _param_4_var = 0;

        /// <summary>
        /// Memory offset address for variable param_4_var
        /// </summary>
        public int param_4_var_memaddr = 124;
        // x_Param_4_Connection - Ende


        // x_Mean_Valid_OutConnection - Beginn

        /// <summary>
        /// Connection attributes for mean valid
        /// </summary>
        public umsrBlockConnection Mean_Valid_OutConnection { get; set; }
            = new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.dig_type,
                DefaultValue = "0",
                Desc = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__dout__MEAN_VALID_Desc,
                BindingVar = "DigiStateOut_Bit0",
                BindingConnectionVar = "Mean_Valid_OutConnection",
                InIndex = 0,
                IsIn = false,
                Label = "mean valid",
                var_mem_offset_addr = 60,
                ConID = 0
            };
        // x_Mean_Valid_OutConnection - Ende


        // x_Mean_Valid_Connection - Beginn

        /// <summary>
        /// Connection attributes for invert mean valid
        /// </summary>
        public umsrBlockConnection NotMean_Valid_Connection { get; set; }
            = new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.dig_type,
                DefaultValue = "0",
                Desc = "Inverted: " + Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__dout__MEAN_VALID_Desc,
                ShowDiagramLine = false,
                IsNot = true, // Connection is binary and inverted
                
                BindingVar = "DigiStateOut_Bit16",
                BindingConnectionVar = "NotMean_Valid_OutConnection",
                CanInSet = true,
                InIndex = 16,
                IsIn = false,
                Label = "",
                var_mem_offset_addr = 60,
                ConID = 16
            };
        // x_Mean_Valid_Connection - Ende


        // x_Mean_Long_Valid_OutConnection - Beginn

        /// <summary>
        /// Connection attributes for  mean long valid
        /// </summary>
        public umsrBlockConnection Mean_Long_Valid_OutConnection { get; set; }
            = new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.dig_type,
                DefaultValue = "0",
                Desc = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__dout__MEAN_LONG_VALID_Desc,
                ShowDiagramLine = false,
                BindingVar = "DigiStateOut_Bit1",
                BindingConnectionVar = "Mean_Long_Valid_OutConnection",
                InIndex = 1,
                IsIn = false,
                Label = "mean long valid",
                var_mem_offset_addr = 60,
                ConID = 1
            };
        // x_Mean_Long_Valid_OutConnection - Ende


        // x_Mean_Long_Valid_Connection - Beginn

        /// <summary>
        /// Connection attributes for invert mean long valid
        /// </summary>
        public umsrBlockConnection NotMean_Long_Valid_Connection { get; set; }
            = new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.dig_type,
                DefaultValue = "0",
                Desc = "Inverted: " + Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__dout__MEAN_LONG_VALID_Desc,
                ShowDiagramLine = false,
                IsNot = true, // Connection is binary and inverted
                
                BindingVar = "DigiStateOut_Bit17",
                BindingConnectionVar = "NotMean_Long_Valid_OutConnection",
                CanInSet = true,
                InIndex = 17,
                IsIn = false,
                Label = "",
                var_mem_offset_addr = 60,
                ConID = 17
            };
        // x_Mean_Long_Valid_Connection - Ende


        // x_X_Mean_OutConnection - Beginn

        /// <summary>
        /// Connection attributes for x mean
        /// </summary>
        public umsrBlockConnection X_Mean_OutConnection { get; set; }
            = new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.float_type,
                DefaultValue = "0",
                BindingConnectionVar = "X_Mean_OutConnection",
                Desc = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__nout__X_MEAN__Desc,
                BindingVar = "x_mean_var",
                InIndex = 36,
                IsIn = true,
                Label = "x mean",
                var_mem_offset_addr = 84,
                ConID = 36
            };
        /// <summary>
        /// Backing field for the x mean output, a float at offset 84. GetConValue answers for it
        /// under ConID 36. Although it is an output, its property setter writes to the device like
        /// the inputs do, and BlockDataDetailsUpdate refreshes it from received data with a change
        /// notification.
        /// </summary>
        private float _x_mean_var = 0;

        /// <summary>
        /// Memory offset address for variable x_mean_var
        /// </summary>
        public int x_mean_var_memaddr = 84;
        // x_X_Mean_OutConnection - Ende


        // x_X_Mean_Long_OutConnection - Beginn

        /// <summary>
        /// Connection attributes for x mean long
        /// </summary>
        public umsrBlockConnection X_Mean_Long_OutConnection { get; set; }
            = new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.float_type,
                DefaultValue = "0",
                BindingConnectionVar = "X_Mean_Long_OutConnection",
                Desc = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__nout__X_MEAN_LONG__Desc,
                ShowDiagramLine = false,
                BindingVar = "x_mean_long_var",
                InIndex = 37,
                IsIn = true,
                Label = "x mean long",
                var_mem_offset_addr = 88,
                ConID = 37
            };
        /// <summary>
        /// Backing field for the x mean long output at offset 88, answered under ConID 37. It is
        /// read from block data at the sixth 4-byte position, right after x mean.
        /// </summary>
        private float _x_mean_long_var = 0;

        /// <summary>
        /// Memory offset address for variable x_mean_long_var
        /// </summary>
        public int x_mean_long_var_memaddr = 88;
        // x_X_Mean_Long_OutConnection - Ende


        // x_Maxbaseline_OutConnection - Beginn

        /// <summary>
        /// Connection attributes for MaxBaseLine
        /// </summary>
        public umsrBlockConnection Maxbaseline_OutConnection { get; set; }
            = new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.float_type,
                DefaultValue = "0",
                BindingConnectionVar = "Maxbaseline_OutConnection",
                Desc = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__nout__MAXBASELINE__Desc,
                ShowDiagramLine = false,
                BindingVar = "maxbaseline_var",
                InIndex = 38,
                IsIn = true,
                Label = "MaxBaseLine",
                var_mem_offset_addr = 92,
                ConID = 38
            };
        /// <summary>
        /// Backing field for the MaxBaseLine output at offset 92, answered under ConID 38. Like all
        /// six numeric outputs, it is reset to 0 by SetDefaults.
        /// </summary>
        private float _maxbaseline_var = 0;

        /// <summary>
        /// Memory offset address for variable maxbaseline_var
        /// </summary>
        public int maxbaseline_var_memaddr = 92;
        // x_Maxbaseline_OutConnection - Ende


        // x_Baselineh_OutConnection - Beginn

        /// <summary>
        /// Connection attributes for BaselineH
        /// </summary>
        public umsrBlockConnection Baselineh_OutConnection { get; set; }
            = new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.float_type,
                DefaultValue = "0",
                BindingConnectionVar = "Baselineh_OutConnection",
                Desc = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__nout__BASELINEH__Desc,
                ShowDiagramLine = false,
                BindingVar = "baselineh_var",
                InIndex = 39,
                IsIn = true,
                Label = "BaselineH",
                var_mem_offset_addr = 96,
                ConID = 39
            };
        /// <summary>
        /// Backing field for the BaselineH output at offset 96, answered under ConID 39.
        /// </summary>
        private float _baselineh_var = 0;

        /// <summary>
        /// Memory offset address for variable baselineh_var
        /// </summary>
        public int baselineh_var_memaddr = 96;
        // x_Baselineh_OutConnection - Ende


        // x_Baselined_OutConnection - Beginn

        /// <summary>
        /// Connection attributes for BaselineD
        /// </summary>
        public umsrBlockConnection Baselined_OutConnection { get; set; }
            = new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.float_type,
                DefaultValue = "0",
                BindingConnectionVar = "Baselined_OutConnection",
                Desc = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__nout__BASELINED__Desc,
                ShowDiagramLine = false,
                BindingVar = "baselined_var",
                InIndex = 40,
                IsIn = true,
                Label = "BaselineD",
                var_mem_offset_addr = 100,
                ConID = 40
            };
        /// <summary>
        /// Backing field for the BaselineD output at offset 100, answered under ConID 40.
        /// </summary>
        private float _baselined_var = 0;

        /// <summary>
        /// Memory offset address for variable baselined_var
        /// </summary>
        public int baselined_var_memaddr = 100;
        // x_Baselined_OutConnection - Ende


        // x_Baselinem_OutConnection - Beginn

        /// <summary>
        /// Connection attributes for BaselineM
        /// </summary>
        public umsrBlockConnection Baselinem_OutConnection { get; set; }
            = new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.float_type,
                DefaultValue = "0",
                BindingConnectionVar = "Baselinem_OutConnection",
                Desc = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__nout__BASELINEM__Desc,
                ShowDiagramLine = false,
                BindingVar = "baselinem_var",
                InIndex = 41,
                IsIn = true,
                Label = "BaselineM",
                var_mem_offset_addr = 104,
                ConID = 41
            };
        /// <summary>
        /// Backing field for the BaselineM output at offset 104, answered under ConID 41. It is the
        /// last output slot, and alpha_H follows it at 108.
        /// </summary>
        private float _baselinem_var = 0;

        /// <summary>
        /// Memory offset address for variable baselinem_var
        /// </summary>
        public int baselinem_var_memaddr = 104;
        // x_Baselinem_OutConnection - Ende


        // BlockVariablen
        // Variable Beschreibung - Beginn

        /// <summary>
        /// Variable desciption for update_cnt_var
        /// </summary>
        public umsrInternVarDesc Update_Cnt_InternVarDesc { get; set; }
            = new umsrInternVarDesc
            {
                DataType = BlockConnectionDataTyp.int_type,
                DefaultValue = "0",
                BindingConnectionVar = "Update_Cnt_InternVarDesc",
                Desc = "",
                BindingVar = "update_cnt_var",
                CanEdit = false,
                Label = "update cnt"
            };
        // Variable Beschreibung - Ende


        // DataBinding - Beginn
        private int _update_cnt_var = 0;

        /// <summary>
        /// Memory offset address for variable update_cnt_var
        /// </summary>
        public int update_cnt_var_memaddr = 128;
        // DataBinding - Ende


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dev">
        /// umsrDevice - Device object
        /// </param>
        public umsrBlock_Analogwertverarbeitung_Sensor_Baseline(valleLia.umsrSystem.umsrDevice dev) : base(dev)
        {
            // Id is not assigned here, so the addresses Id * 200 + offset that the setters would
            // use depend on whatever Id the base constructor leaves. SetDefaults fills every
            // value, rebuilds the connection arrays and runs InitByExtCode once.
            SetDefaults(); // Init
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dev">
        /// umsrDevice - Device object
        /// </param>
        /// <param name="id">
        /// Byte - Block id
        /// </param>
        /// <param name="ExtCode">
        /// Int32 - Extended Blockfunction Code
        /// </param>
        public umsrBlock_Analogwertverarbeitung_Sensor_Baseline(valleLia.umsrSystem.umsrDevice dev, Byte id, int ExtCode = 0) : base(dev)
        {
            // Id is set before SetDefaults because every property setter and WriteInValaue address
            // the device at Id * 200 + offset. For example, with Id 4 the param2 slot is 4 * 200 +
            // 80 = 880.
            Id = id;
            SetDefaults(); // Init
            // SetDefaults ends with its own InitByExtCode, which ran before this ExtCode was
            // stored. That is why InitByExtCode is called again on the next line.
            MetaInfo.ExtCode = ExtCode; // Set Extended Code
            // The second InitByExtCode now sees the ExtCode passed in, which is 0 when the
            // argument is omitted.
            InitByExtCode(); // Init MetaInfo and HW Defaults
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dev">
        /// umsrDevice - Device object
        /// </param>
        /// <param name="id">
        /// Block id
        /// </param>
        /// <param name="ba">
        /// Byte[] - Block data
        /// </param>  
        public umsrBlock_Analogwertverarbeitung_Sensor_Baseline(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            // As in the other constructor, Id comes first so that any device address built during
            // SetDefaults uses the right block slot.
            Id = id;
            // Defaults run before the block data is applied. SetDefaults resets all values and
            // sets every input connection to BlockId 0xff and ValSel 0, so running it after
            // BlockInit would discard what ba supplied.
            SetDefaults(); // Init
            // Passes id and the received block bytes to the base class.
            BlockInit(id, ba); // Update Hardware details and MetaInfo         
            // InitByExtCode runs again after BlockInit, so MetaInfo is built from whatever ExtCode
            // MetaInfo holds once ba has been applied. The call inside SetDefaults ran before
            // that.
            InitByExtCode(); // Rebuild MetaInfo from Xml
        }


        /// <summary>
        /// Sets default valus for all members
        /// </summary>
        public override void SetDefaults()
        {

            // Setup block defaults
            DataLength = 72; // Data length
            // The Block* members describe the group this block belongs to (code, name, label "av",
            // description). FunctionCode selects the sensor-baseline function within it, and Name,
            // Desc and Label below describe that function.
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG; // Blockcode
            BlockName = Resources.API_Strings.BFGroup__analogwertverarbeitung__Name; // Blockname
            BlockLabel = "av"; // Blocklabel
            BlockDesc = Resources.API_Strings.BFGroup__analogwertverarbeitung__Desc; // Blockdesc
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SENSOR_BASELINE; // Functioncode

            // Setup MetaData defaults
            Name = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__Name; // MetaInfo Name
            Desc = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__Desc; // MetaInfo Desc
            Label = "base"; // MetaInfo Label
            // SymbolFile and SymbolFileOrg start on the same image path, so an unchanged block
            // shows the same symbol whichever of the two is used.
            SymbolFile = "block_image2/an_baseline.png"; // MetaInfo SymbolFile            
            SymbolFileOrg = "block_image2/an_baseline.png"; // MetaInfo SymbolFileOrg
            ValueVataTyp = 32765; // MetaInfo register functions value type

            // Setup sender defaults
            MetaInfo.Format = 3; // Format av-file
            MetaInfo.Name = Resources.API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__DefaultName; // Name is set by sender
            MetaInfo.PosX = 0; // Position in draw space is set by sender
            MetaInfo.PosY = 0; // Position in draw space is set by sender
            MetaInfo.ImgAlt = 0; // Posible variants of symbol. 0 = use MetaInfo.SymbolFile
            MetaInfo.SizeY = 100; // Height of block in draw space
            MetaInfo.Unit = ""; // Unit is set senser side has no meaning device side. Only storage.
            // UInt16.MaxValue is 65535, which sets every bit of the 16-bit Setting field.
            MetaInfo.Setting = UInt16.MaxValue; // Setting is set senser side has no meaning device side. Only storage.

            // Setup Parameter defaults
            Param = 0;

            // notify property change
            ParamBitField?.AllPropertychanged();

            // Set digital inputs defaults
            DigiStateIn = 0;

            // Set digital outputs defaults
            DigiStateIn = 0;
            // These assignments go through the property setters, not the backing fields. On a
            // fresh object each field already holds the same value, so every setter returns at its
            // equality check and nothing is sent. When SetDefaults is called later on a changed
            // block, each value that differs is written to Id * 200 + its offset, provided Device
            // and Device.commands are set. After the comparison, each field is updated and a
            // PropertyChanged notification is raised.
            x_var = 0;
            time_var = 1000;
            param1_var = 10;
            param2_var = 10;
            // Outputs are reset too, through the same setters. A later SetDefaults on a block
            // whose outputs were non-zero therefore sends zeros to offsets 84 through 104.
            x_mean_var = 0;
            x_mean_long_var = 0;
            maxbaseline_var = 0;
            baselineh_var = 0;
            baselined_var = 0;
            baselinem_var = 0;
            // The three alpha defaults use float literals so that the equality checks in the
            // setters compare exactly against the initializers 0.07f, 0.03f and 0.01f.
            alpha_h_var = 0.07f;
            alpha_d_var = 0.03f;
            alpha_m_var = 0.01f;
            param_3_var = 0;
            param_4_var = 0;
            // The internal counter is reset through its setter as well. If it differs from 0 and a
            // device is attached, a 4-byte write goes to offset 128, even though its description
            // marks it CanEdit = false.
            update_cnt_var = 0;

            // Init Connection lists depending on Block definition
            InitConnektionLists();

            // Init MetaInfo and HW Defaults
            // Important! Needs to be at the end!
            InitByExtCode();
        }


        /// <summary>
        /// Sets all member values by Block data from device
        /// </summary>
        /// <param name="id">
        /// Byte - Blockid Desc
        /// </param>
        /// <param name="ba">
        /// Byte[] - Blockdata Desc
        /// </param>
        /// <param name="pos">
        /// Int32 - Block details position Desc
        /// </param>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Reads the block's values in ascending offset order, 68 to 128, four bytes each, and
            // then the input sources. Nothing is compared and no notification is raised. ba must
            // hold at least 86 bytes from pos on: 64 bytes of values and 22 connection bytes.
            // Otherwise BitConverter or the indexer throws partway through, leaving some fields
            // already overwritten. Bytes are interpreted in the host's BitConverter byte order.
            _x_var = BitConverter.ToSingle(ba, pos); pos += 4;
            // time is the one Int32 in the value area. Reading it as a float would turn its bit
            // pattern into an unrelated number.
            _time_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _param1_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _param2_var = BitConverter.ToSingle(ba, pos); pos += 4;
            // The outputs appear in the stream between param2 and alpha_H, matching their offsets
            // 84 to 104. Reordering these lines shifts every later field.
            _x_mean_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _x_mean_long_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _maxbaseline_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _baselineh_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _baselined_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _baselinem_var = BitConverter.ToSingle(ba, pos); pos += 4;
            // alpha_H starts the second input run at offset 108, directly after BaselineM.
            _alpha_h_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _alpha_d_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _alpha_m_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _param_3_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _param_4_var = BitConverter.ToSingle(ba, pos); pos += 4;
            // The counter at offset 128 is the last value. pos has now advanced by 64 from where
            // it started.
            _update_cnt_var = BitConverter.ToInt32(ba, pos); pos += 4;

            // Input connection sources
            Enable_Connection.BlockId = ba[pos]; pos += 1;
            // Each input contributes a BlockId byte and then a ValSel byte, in InIndex order 0 to
            // 10, for 22 bytes. Outputs have no source bytes. A call starting at pos 10 ends at 10
            // + 64 + 22 = 96.
            Enable_Connection.ValSel = ba[pos]; pos += 1;
            Reset_Connection.BlockId = ba[pos]; pos += 1;
            Reset_Connection.ValSel = ba[pos]; pos += 1;
            // Source of the x value input. The numeric inputs follow the two digital ones in the
            // same order as InConnectionList.
            X_Connection.BlockId = ba[pos]; pos += 1;
            X_Connection.ValSel = ba[pos]; pos += 1;
            Time_Connection.BlockId = ba[pos]; pos += 1;
            Time_Connection.ValSel = ba[pos]; pos += 1;
            Param1_Connection.BlockId = ba[pos]; pos += 1;
            Param1_Connection.ValSel = ba[pos]; pos += 1;
            Param2_Connection.BlockId = ba[pos]; pos += 1;
            Param2_Connection.ValSel = ba[pos]; pos += 1;
            // The alpha sources come after param2 here, even though their values sit after the
            // outputs. The connection bytes follow InIndex order, not value offset.
            Alpha_H_Connection.BlockId = ba[pos]; pos += 1;
            Alpha_H_Connection.ValSel = ba[pos]; pos += 1;
            Alpha_D_Connection.BlockId = ba[pos]; pos += 1;
            Alpha_D_Connection.ValSel = ba[pos]; pos += 1;
            Alpha_M_Connection.BlockId = ba[pos]; pos += 1;
            Alpha_M_Connection.ValSel = ba[pos]; pos += 1;
            Param_3_Connection.BlockId = ba[pos]; pos += 1;
            Param_3_Connection.ValSel = ba[pos]; pos += 1;
            Param_4_Connection.BlockId = ba[pos]; pos += 1;
            // Last byte of the block details. The caller continues from pos, which now points just
            // past Param_4's ValSel.
            Param_4_Connection.ValSel = ba[pos]; pos += 1;
        }


        /// <summary>
        /// Updates all member values by Block data from device
        /// </summary>
        /// <param name="ba">
        /// Byte[] - Blockdata Desc
        /// </param>  
        /// <param name="pos">
        /// Int32 - Block details position Desc
        /// </param>      
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {

            // Refreshes the sixteen values from ba in the same order as InitBlockDetails. It
            // consumes only 64 bytes and leaves the connection sources alone, so pos advances by
            // 64, not 86. Backing fields are written directly, which keeps incoming device data
            // from being sent straight back through the setters. A notification is raised only for
            // values that actually changed.
            int val_i = 0;
            float val_f = 0;

            // Update changed values and notify property change
            // BlockDetailsUpdate - Beginn
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            // Exact float comparison. A value that changed in its last bit counts as a change and
            // is reported.
            if (_x_var != val_f)
            {
                _x_var = val_f;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
            }
            // The time slot is decoded as Int32, using the integer local instead of the float one.
            val_i = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_time_var != val_i)
            {
                _time_var = val_i;
                OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
            }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_param1_var != val_f)
            {
                _param1_var = val_f;
                OnPropertyChanged(new PropertyChangedEventArgs("param1_var"));
            }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_param2_var != val_f)
            {
                _param2_var = val_f;
                OnPropertyChanged(new PropertyChangedEventArgs("param2_var"));
            }
            // From here to BaselineM, the received values are the block's computed outputs. They
            // raise PropertyChanged like the inputs, so bound views update when the device
            // delivers new results.
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_x_mean_var != val_f)
            {
                _x_mean_var = val_f;
                OnPropertyChanged(new PropertyChangedEventArgs("x_mean_var"));
            }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_x_mean_long_var != val_f)
            {
                _x_mean_long_var = val_f;
                OnPropertyChanged(new PropertyChangedEventArgs("x_mean_long_var"));
            }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_maxbaseline_var != val_f)
            {
                _maxbaseline_var = val_f;
                OnPropertyChanged(new PropertyChangedEventArgs("maxbaseline_var"));
            }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_baselineh_var != val_f)
            {
                _baselineh_var = val_f;
                OnPropertyChanged(new PropertyChangedEventArgs("baselineh_var"));
            }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_baselined_var != val_f)
            {
                _baselined_var = val_f;
                OnPropertyChanged(new PropertyChangedEventArgs("baselined_var"));
            }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_baselinem_var != val_f)
            {
                _baselinem_var = val_f;
                OnPropertyChanged(new PropertyChangedEventArgs("baselinem_var"));
            }
            // The alpha parameters follow the outputs in the stream because their offsets are 108
            // to 116.
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_alpha_h_var != val_f)
            {
                _alpha_h_var = val_f;
                OnPropertyChanged(new PropertyChangedEventArgs("alpha_h_var"));
            }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_alpha_d_var != val_f)
            {
                _alpha_d_var = val_f;
                OnPropertyChanged(new PropertyChangedEventArgs("alpha_d_var"));
            }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_alpha_m_var != val_f)
            {
                _alpha_m_var = val_f;
                OnPropertyChanged(new PropertyChangedEventArgs("alpha_m_var"));
            }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_param_3_var != val_f)
            {
                _param_3_var = val_f;
                OnPropertyChanged(new PropertyChangedEventArgs("param_3_var"));
            }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_param_4_var != val_f)
            {
                _param_4_var = val_f;
                OnPropertyChanged(new PropertyChangedEventArgs("param_4_var"));
            }
            // The counter at offset 128 is again an Int32. A changing value raises a notification
            // on every refresh in which it differs.
            val_i = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_update_cnt_var != val_i)
            {
                _update_cnt_var = val_i;
                OnPropertyChanged(new PropertyChangedEventArgs("update_cnt_var"));
            }
            // BlockDetailsUpdate - Ende
        }


        /// <summary>
        /// Put all values to data array for changed values in block details
        /// </summary>
        /// <param name="id">
        /// Byte - Block id Desc
        /// </param>
        /// <param name="ba">
        /// Byte[] - Block data Desc
        /// </param>
        /// <param name="pos">
        /// Int32 - Position Desc
        /// </param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Serializes the block in the exact layout InitBlockDetails reads: sixteen 4-byte
            // values from offset 68 upward, then one BlockId and ValSel pair per input. ba needs
            // 86 free bytes from pos on, or Buffer.BlockCopy or the indexer throws partway
            // through. Values are read through the property getters, so what is written is the
            // current local state.
            byte[] dataBytes;

            // BitConverter.GetBytes on a float gives 4 bytes in host byte order. That is why pos
            // can advance by a fixed 4.
            dataBytes = BitConverter.GetBytes(x_var);
            Buffer.BlockCopy(dataBytes, 0, ba, pos, dataBytes.Length);
            pos += 4;
            // time goes out as a 4-byte Int32, matching the ToInt32 read on the inbound side.
            dataBytes = BitConverter.GetBytes(time_var);
            Buffer.BlockCopy(dataBytes, 0, ba, pos, dataBytes.Length);
            pos += 4;
            dataBytes = BitConverter.GetBytes(param1_var);
            Buffer.BlockCopy(dataBytes, 0, ba, pos, dataBytes.Length);
            pos += 4;
            dataBytes = BitConverter.GetBytes(param2_var);
            Buffer.BlockCopy(dataBytes, 0, ba, pos, dataBytes.Length);
            pos += 4;
            // Outputs are written back in their slots as well, so the stream keeps its fixed
            // positions even for values the device computes.
            dataBytes = BitConverter.GetBytes(x_mean_var);
            Buffer.BlockCopy(dataBytes, 0, ba, pos, dataBytes.Length);
            pos += 4;
            dataBytes = BitConverter.GetBytes(x_mean_long_var);
            Buffer.BlockCopy(dataBytes, 0, ba, pos, dataBytes.Length);
            pos += 4;
            dataBytes = BitConverter.GetBytes(maxbaseline_var);
            Buffer.BlockCopy(dataBytes, 0, ba, pos, dataBytes.Length);
            pos += 4;
            dataBytes = BitConverter.GetBytes(baselineh_var);
            Buffer.BlockCopy(dataBytes, 0, ba, pos, dataBytes.Length);
            pos += 4;
            dataBytes = BitConverter.GetBytes(baselined_var);
            Buffer.BlockCopy(dataBytes, 0, ba, pos, dataBytes.Length);
            pos += 4;
            dataBytes = BitConverter.GetBytes(baselinem_var);
            Buffer.BlockCopy(dataBytes, 0, ba, pos, dataBytes.Length);
            pos += 4;
            dataBytes = BitConverter.GetBytes(alpha_h_var);
            Buffer.BlockCopy(dataBytes, 0, ba, pos, dataBytes.Length);
            pos += 4;
            dataBytes = BitConverter.GetBytes(alpha_d_var);
            Buffer.BlockCopy(dataBytes, 0, ba, pos, dataBytes.Length);
            pos += 4;
            dataBytes = BitConverter.GetBytes(alpha_m_var);
            Buffer.BlockCopy(dataBytes, 0, ba, pos, dataBytes.Length);
            pos += 4;
            dataBytes = BitConverter.GetBytes(param_3_var);
            Buffer.BlockCopy(dataBytes, 0, ba, pos, dataBytes.Length);
            pos += 4;
            dataBytes = BitConverter.GetBytes(param_4_var);
            Buffer.BlockCopy(dataBytes, 0, ba, pos, dataBytes.Length);
            pos += 4;
            // After the counter, pos has moved 64 bytes past its starting value.
            dataBytes = BitConverter.GetBytes(update_cnt_var);
            Buffer.BlockCopy(dataBytes, 0, ba, pos, dataBytes.Length);
            pos += 4;

            // Input connection sources
            ba[pos] = Enable_Connection.BlockId; pos += 1;
            // The connection pairs follow in InIndex order, two bytes per input and 22 bytes in
            // all, mirroring InitBlockDetails.
            ba[pos] = Enable_Connection.ValSel; pos += 1;
            ba[pos] = Reset_Connection.BlockId; pos += 1;
            ba[pos] = Reset_Connection.ValSel; pos += 1;
            ba[pos] = X_Connection.BlockId; pos += 1;
            ba[pos] = X_Connection.ValSel; pos += 1;
            ba[pos] = Time_Connection.BlockId; pos += 1;
            ba[pos] = Time_Connection.ValSel; pos += 1;
            ba[pos] = Param1_Connection.BlockId; pos += 1;
            ba[pos] = Param1_Connection.ValSel; pos += 1;
            ba[pos] = Param2_Connection.BlockId; pos += 1;
            ba[pos] = Param2_Connection.ValSel; pos += 1;
            ba[pos] = Alpha_H_Connection.BlockId; pos += 1;
            ba[pos] = Alpha_H_Connection.ValSel; pos += 1;
            ba[pos] = Alpha_D_Connection.BlockId; pos += 1;
            ba[pos] = Alpha_D_Connection.ValSel; pos += 1;
            ba[pos] = Alpha_M_Connection.BlockId; pos += 1;
            ba[pos] = Alpha_M_Connection.ValSel; pos += 1;
            ba[pos] = Param_3_Connection.BlockId; pos += 1;
            ba[pos] = Param_3_Connection.ValSel; pos += 1;
            ba[pos] = Param_4_Connection.BlockId; pos += 1;
            // The last byte written is Param_4's ValSel, so pos ends 86 bytes after where the
            // method began.
            ba[pos] = Param_4_Connection.ValSel; pos += 1;
        }


        /// <summary>
        /// Bit array for digin
        /// </summary>
        public bool digin_Enable
        {
            // Enable is bit 0 of DigiStateIn. Any other set bits, such as Reset in bit 1, do not
            // affect the result.
            get
            {
                return (DigiStateIn & 0x0001u) == 0 ? false : true;
            }
            set
            {
                // The current bit is compared first, so assigning the value it already has changes
                // nothing and raises no notification.
                bool st = ((DigiStateIn & 0x0001u) == 0 ? false : true);
                if (value != st)
                {
                    // OR sets bit 0, and the 0xFFFE mask clears only bit 0. For example, 0x0003
                    // becomes 0x0002, so the Reset bit survives.
                    if (value) DigiStateIn |= (UInt16)0x0001u;
                    else DigiStateIn &= 0xFFFE;

                    // This only changes the local DigiStateIn word; nothing is sent from here.
                    // WriteInValaue with valsel 0 or 1 is what transmits the whole word.
                    OnPropertyChanged("digin_Enable");

                }
            }
        }

        /// <summary>
        /// Reports the enable input through DigiStateIn_Bit0, which is also Enable_Connection's
        /// BindingVar. A non-zero value counts as set.
        /// </summary>
        public override bool IsEnableInSet
        {
            get { return DigiStateIn_Bit0 != 0; }
            // The setter ignores its value, so assigning IsEnableInSet has no effect. Change the
            // enable input through digin_Enable or SetInConValue with valsel 0.
            set {  }
        }
        // Bit array for digin - Ende


        /// <summary>
        /// Bit array for digin
        /// </summary>
        public bool digin_Reset
        {
            get
            {
                // Reset is bit 1, mask 0x0002. With DigiStateIn 0x0002 this returns true, and
                // digin_Enable returns false.
                return (DigiStateIn & 0x0002u) == 0 ? false : true;
            }
            set
            {
                bool st = ((DigiStateIn & 0x0002u) == 0 ? false : true);
                if (value != st)
                {
                    // The 0xFFFD mask clears only bit 1. For example, 0x0003 becomes 0x0001,
                    // keeping Enable set.
                    if (value) DigiStateIn |= (UInt16)0x0002u;
                    else DigiStateIn &= 0xFFFD;

                    // As with Enable, only the local word changes here and listeners are notified.
                    // Transmission goes through WriteInValaue.
                    OnPropertyChanged("digin_Reset");

                }
            }
        }

        // Bit array for digin - Ende

        /// <summary>
        /// Bit array for digout
        /// </summary>
        public bool digout_Mean_Valid
        {
            get
            {
                // Read-only view of bit 0 of DigiStateOut, the same bit GetConValue reports under
                // ConID 0 and, inverted, under ConID 16.
                return (DigiStateOut & 0x0001u) == 0 ? false : true;
            }
        }
        // Bit array for digout - Ende


        /// <summary>
        /// Bit array for digout
        /// </summary>
        public bool digout_Mean_Long_Valid
        {
            get
            {
                // Read-only view of bit 1 of DigiStateOut, which GetConValue reports under ConID 1
                // and, inverted, under ConID 17.
                return (DigiStateOut & 0x0002u) == 0 ? false : true;
            }
        }
        // Bit array for digout - Ende



        // Data

        /// <summary>
        /// Float var x
        /// </summary>
        public float x_var
        {
            get
            {
                return _x_var;
            }
            set
            {
                // Assigning the current value returns before anything is sent or raised. Repeated
                // assignments of the same number therefore cost no device traffic.
                if (_x_var == value) return;
                // Without a device or a command channel the value is still stored locally and
                // announced, which lets a block be edited while detached.
                if ((Device != null) && (Device.commands != null))
                {
                    // The write goes out before the local field changes. The address is the
                    // block's 200-byte slot plus the offset: with Id 2 this is 400 + 68 = 468,
                    // with 4 bytes of float data.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4, BitConverter.GetBytes((Single)value));
                }
                // The local field is updated whether or not a device write happened, and then
                // listeners are notified.
                _x_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
            }
        }


        /// <summary>
        /// Int var time
        /// </summary>
        public int time_var
        {
            get
            {
                return _time_var;
            }
            set
            {
                // Integer comparison. The value is sent only when it differs from the stored one.
                if (_time_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // time goes out as 4 Int32 bytes at Id * 200 + 72. For Id 5 that is 1072.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4, BitConverter.GetBytes((Int32)value));
                }
                _time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
            }
        }


        /// <summary>
        /// Float var param1
        /// </summary>
        public float param1_var
        {
            get
            {
                return _param1_var;
            }
            set
            {
                // Same pattern as the other setters: return on an equal value, otherwise write to
                // the device if attached, store, then notify.
                if (_param1_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // param1 lands at Id * 200 + 76. For Id 1 that is 276.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76u, 4, BitConverter.GetBytes((Single)value));
                }
                _param1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("param1_var"));
            }
        }


        /// <summary>
        /// Float var param2
        /// </summary>
        public float param2_var
        {
            get
            {
                return _param2_var;
            }
            set
            {
                if (_param2_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // param2 lands at Id * 200 + 80. For Id 0 that is simply 80.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80u, 4, BitConverter.GetBytes((Single)value));
                }
                _param2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("param2_var"));
            }
        }


        /// <summary>
        /// Float var x_m
        /// </summary>
        public float x_mean_var
        {
            get
            {
                return _x_mean_var;
            }
            set
            {
                // Although x mean is an output, this setter sends a changed value to the device
                // just like an input does.
                if (_x_mean_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // x mean lands at Id * 200 + 84. For Id 3 that is 684.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84u, 4, BitConverter.GetBytes((Single)value));
                }
                _x_mean_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x_mean_var"));
            }
        }


        /// <summary>
        /// Float var x_m_long
        /// </summary>
        public float x_mean_long_var
        {
            get
            {
                return _x_mean_long_var;
            }
            set
            {
                if (_x_mean_long_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // x mean long lands at Id * 200 + 88.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 88u, 4, BitConverter.GetBytes((Single)value));
                }
                _x_mean_long_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x_mean_long_var"));
            }
        }


        /// <summary>
        /// Float var Maxbaseline
        /// </summary>
        public float maxbaseline_var
        {
            get
            {
                return _maxbaseline_var;
            }
            set
            {
                if (_maxbaseline_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // MaxBaseLine lands at Id * 200 + 92. For Id 10 that is 2092.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 92u, 4, BitConverter.GetBytes((Single)value));
                }
                _maxbaseline_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("maxbaseline_var"));
            }
        }


        /// <summary>
        /// Float var baselineH
        /// </summary>
        public float baselineh_var
        {
            get
            {
                return _baselineh_var;
            }
            set
            {
                if (_baselineh_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // BaselineH lands at Id * 200 + 96.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 96u, 4, BitConverter.GetBytes((Single)value));
                }
                _baselineh_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("baselineh_var"));
            }
        }


        /// <summary>
        /// Float var baselineD
        /// </summary>
        public float baselined_var
        {
            get
            {
                return _baselined_var;
            }
            set
            {
                if (_baselined_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // BaselineD lands at Id * 200 + 100.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 100u, 4, BitConverter.GetBytes((Single)value));
                }
                _baselined_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("baselined_var"));
            }
        }


        /// <summary>
        /// Float var baselineM
        /// </summary>
        public float baselinem_var
        {
            get
            {
                return _baselinem_var;
            }
            set
            {
                if (_baselinem_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // BaselineM lands at Id * 200 + 104, the last output slot.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 104u, 4, BitConverter.GetBytes((Single)value));
                }
                _baselinem_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("baselinem_var"));
            }
        }


        /// <summary>
        /// Float var alpha_h
        /// </summary>
        public float alpha_h_var
        {
            get
            {
                return _alpha_h_var;
            }
            set
            {
                if (_alpha_h_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // alpha_H lands at Id * 200 + 108. For Id 1 that is 308. The cast to Single
                    // keeps GetBytes at 4 bytes.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 108u, 4, BitConverter.GetBytes((Single)value));
                }
                _alpha_h_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("alpha_h_var"));
            }
        }


        /// <summary>
        /// Float var alpha_d
        /// </summary>
        public float alpha_d_var
        {
            get
            {
                return _alpha_d_var;
            }
            set
            {
                if (_alpha_d_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // alpha_D lands at Id * 200 + 112.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 112u, 4, BitConverter.GetBytes((Single)value));
                }
                _alpha_d_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("alpha_d_var"));
            }
        }


        /// <summary>
        /// Float var alpha_m
        /// </summary>
        public float alpha_m_var
        {
            get
            {
                return _alpha_m_var;
            }
            set
            {
                if (_alpha_m_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // alpha_M lands at Id * 200 + 116.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 116u, 4, BitConverter.GetBytes((Single)value));
                }
                _alpha_m_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("alpha_m_var"));
            }
        }


        /// <summary>
        /// Float var param_3
        /// </summary>
        public float param_3_var
        {
            get
            {
                return _param_3_var;
            }
            set
            {
                if (_param_3_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // param 3 lands at Id * 200 + 120.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 120u, 4, BitConverter.GetBytes((Single)value));
                }
                _param_3_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("param_3_var"));
            }
        }


        /// <summary>
        /// Float var param_4
        /// </summary>
        public float param_4_var
        {
            get
            {
                return _param_4_var;
            }
            set
            {
                if (_param_4_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // param 4 lands at Id * 200 + 124.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 124u, 4, BitConverter.GetBytes((Single)value));
                }
                _param_4_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("param_4_var"));
            }
        }


        /// <summary>
        /// Int var update_cnt
        /// </summary>
        public int update_cnt_var
        {
            get
            {
                return _update_cnt_var;
            }
            set
            {
                // The internal counter uses an integer comparison, so only a different count
                // triggers a write.
                if (_update_cnt_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // The counter goes out as 4 Int32 bytes at Id * 200 + 128. For Id 255 that is
                    // 51128, the highest address this class computes for a value.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 128u, 4, BitConverter.GetBytes((Int32)value));
                }
                _update_cnt_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("update_cnt_var"));
            }
        }


        /// <summary>
        /// Init block connection lists. This method is called at the end of SetDefaults
        /// </summary>
        public void InitConnektionLists()
        {
            // Fresh lists are built on every call. A repeated SetDefaults therefore replaces the
            // connection arrays rather than appending to them.
            List<umsrBlockConnection> allInputConnectionList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> allOutputConnectionList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> allVariableList = new List<umsrInternVarDesc>();

            // Every input source is reset to BlockId 0xff and ValSel 0. InitBlockDetails
            // overwrites this same pair from device data, and this reset is why SetDefaults must
            // run before block data is applied.
            Enable_Connection.BlockId = 0xff;
            Enable_Connection.ValSel = 0;
            // Inputs are added in InIndex order 0 to 10. This order matches the valsel numbers in
            // GetInConValue, SetInConValue and WriteInValaue, and the byte order of the connection
            // pairs.
            allInputConnectionList.Add(Enable_Connection);
            Reset_Connection.BlockId = 0xff;
            Reset_Connection.ValSel = 0;
            allInputConnectionList.Add(Reset_Connection);
            X_Connection.BlockId = 0xff;
            X_Connection.ValSel = 0;
            allInputConnectionList.Add(X_Connection);
            Time_Connection.BlockId = 0xff;
            Time_Connection.ValSel = 0;
            allInputConnectionList.Add(Time_Connection);
            Param1_Connection.BlockId = 0xff;
            Param1_Connection.ValSel = 0;
            allInputConnectionList.Add(Param1_Connection);
            Param2_Connection.BlockId = 0xff;
            Param2_Connection.ValSel = 0;
            allInputConnectionList.Add(Param2_Connection);
            Alpha_H_Connection.BlockId = 0xff;
            Alpha_H_Connection.ValSel = 0;
            allInputConnectionList.Add(Alpha_H_Connection);
            Alpha_D_Connection.BlockId = 0xff;
            Alpha_D_Connection.ValSel = 0;
            allInputConnectionList.Add(Alpha_D_Connection);
            Alpha_M_Connection.BlockId = 0xff;
            Alpha_M_Connection.ValSel = 0;
            allInputConnectionList.Add(Alpha_M_Connection);
            Param_3_Connection.BlockId = 0xff;
            Param_3_Connection.ValSel = 0;
            allInputConnectionList.Add(Param_3_Connection);
            Param_4_Connection.BlockId = 0xff;
            Param_4_Connection.ValSel = 0;
            allInputConnectionList.Add(Param_4_Connection);


            // Outputs keep their sources untouched. Each digital output is followed by its
            // inverted twin, ConID 0 with 16 and ConID 1 with 17.
            allOutputConnectionList.Add(Mean_Valid_OutConnection);
            allOutputConnectionList.Add(NotMean_Valid_Connection);
            allOutputConnectionList.Add(Mean_Long_Valid_OutConnection);
            allOutputConnectionList.Add(NotMean_Long_Valid_Connection);
            allOutputConnectionList.Add(X_Mean_OutConnection);
            allOutputConnectionList.Add(X_Mean_Long_OutConnection);
            allOutputConnectionList.Add(Maxbaseline_OutConnection);
            allOutputConnectionList.Add(Baselineh_OutConnection);
            allOutputConnectionList.Add(Baselined_OutConnection);
            allOutputConnectionList.Add(Baselinem_OutConnection);


            // The update counter is the only internal variable, exposed through its description
            // object.
            allVariableList.Add(Update_Cnt_InternVarDesc);


            // Count float connections
            NumericOutConnectionCount = allOutputConnectionList.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            // Numeric means anything that is not dig_type, so the int time input counts here. That
            // gives 9 numeric inputs and 6 numeric outputs.
            NumericInConnectionCout = allInputConnectionList.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();

            // Count binary connections
            DigitalOutConnectionCount = allOutputConnectionList.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            // Digital counts are 2 inputs (enable and reset) and 4 outputs, because the two
            // inverted outputs count as connections of their own.
            DigitalInConnectionCount = allInputConnectionList.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();

            // Set parent
            foreach (umsrBlockConnection c in allInputConnectionList) c.parentblock = this;
            // Only connections get a parentblock. Update_Cnt_InternVarDesc is not assigned one
            // here.
            foreach (umsrBlockConnection c in allOutputConnectionList) c.parentblock = this;

            // The arrays are snapshots of the lists, so the properties hold exactly the
            // connections added above, in that order.
            InConnectionList = allInputConnectionList.ToArray();
            OutConnectionList = allOutputConnectionList.ToArray();
            InternVariableList = allVariableList.ToArray();

        }

        #region GetInConValue

        /// <summary>
        /// Get bool input current value for valsel
        /// </summary>
        /// <param name="valsel">
        /// Int32 - Desc
        /// </param>
        /// <param name="val">
        /// Boolean output - current input value
        /// </param>
        /// <returns>
        /// Boolean - true if function succesfull
        /// </returns>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // valsel is the input's InIndex: 0 and 1 are the digital bits, and 2 to 10 the numeric
            // inputs in the order of InConnectionList.
            switch (valsel)
            {

                // Digital inputs are read from the local DigiStateIn word, not from the device.
                case 0: val = (DigiStateIn & 0x0001) == 0 ? false : true; return true;
                case 1: val = (DigiStateIn & 0x0002) == 0 ? false : true; return true;
                // Numeric inputs map to bool by testing for non-zero. alpha_H's default 0.07 gives
                // true, and param 3's default 0 gives false.
                case 2: val = this.x_var != 0 ? true : false; return true;
                case 3: val = this.time_var != 0 ? true : false; return true;
                case 4: val = this.param1_var != 0 ? true : false; return true;
                case 5: val = this.param2_var != 0 ? true : false; return true;
                case 6: val = this.alpha_h_var != 0 ? true : false; return true;
                case 7: val = this.alpha_d_var != 0 ? true : false; return true;
                case 8: val = this.alpha_m_var != 0 ? true : false; return true;
                case 9: val = this.param_3_var != 0 ? true : false; return true;
                case 10: val = this.param_4_var != 0 ? true : false; return true;
                // For any other valsel, val is left unchanged and false tells the caller nothing
                // was read.
                default: return false;
            }
        }


        /// <summary>
        /// Get int input current value for valsel
        /// </summary>
        /// <param name="valsel">
        /// Int32 - Desc
        /// </param>
        /// <param name="val">
        /// Int32 output - current input value
        /// </param>
        /// <returns>
        /// Boolean - true if function succesfull
        /// </returns>
        public override bool GetInConValue(int valsel, ref int val)
        {
            // Integer view of the same eleven inputs. Digital bits become 0 or 1.
            switch (valsel)
            {

                case 0: val = (DigiStateIn & 0x0001) == 0 ? 0 : 1; return true;
                case 1: val = (DigiStateIn & 0x0002) == 0 ? 0 : 1; return true;
                // The cast truncates toward zero: 10.9 gives 10, -2.7 gives -2, and the alpha
                // defaults 0.07, 0.03 and 0.01 all give 0.
                case 2: val = (int)this.x_var; return true;
                // time is already an int, so the cast does not change it.
                case 3: val = (int)this.time_var; return true;
                case 4: val = (int)this.param1_var; return true;
                case 5: val = (int)this.param2_var; return true;
                case 6: val = (int)this.alpha_h_var; return true;
                case 7: val = (int)this.alpha_d_var; return true;
                case 8: val = (int)this.alpha_m_var; return true;
                case 9: val = (int)this.param_3_var; return true;
                case 10: val = (int)this.param_4_var; return true;
                // An unknown valsel leaves val unchanged and returns false.
                default: return false;
            }
        }


        /// <summary>
        /// Get float input current value for valsel
        /// </summary>
        /// <param name="valsel">
        /// Int32 - Desc
        /// </param>
        /// <param name="val">
        /// Single output - current input value
        /// </param>
        /// <returns>
        /// Boolean - true if function succesfull
        /// </returns>
        public override bool GetInConValue(int valsel, ref Single val)
        {
            // Float view of the inputs. Digital bits become 0 or 1.
            switch (valsel)
            {

                case 0: val = (DigiStateIn & 0x0001) == 0 ? 0 : 1; return true;
                case 1: val = (DigiStateIn & 0x0002) == 0 ? 0 : 1; return true;
                case 2: val = (Single)this.x_var; return true;
                // time converts from int to float exactly up to 16777216 (2^24). Larger values are
                // rounded to the nearest representable float.
                case 3: val = (Single)this.time_var; return true;
                case 4: val = (Single)this.param1_var; return true;
                case 5: val = (Single)this.param2_var; return true;
                case 6: val = (Single)this.alpha_h_var; return true;
                case 7: val = (Single)this.alpha_d_var; return true;
                case 8: val = (Single)this.alpha_m_var; return true;
                case 9: val = (Single)this.param_3_var; return true;
                case 10: val = (Single)this.param_4_var; return true;
                default: return false;
            }
        }


        /// <summary>
        /// Get double input current value for valsel
        /// </summary>
        /// <param name="valsel">
        /// Int32 - Desc
        /// </param>
        /// <returns>
        /// Double - current input value
        /// </returns>
        public override Double GetInConValue(int valsel)
        {
            // Double view without a success flag. An unknown valsel returns 0, which cannot be
            // told apart from an input whose value is 0.
            switch (valsel)
            {

                // The digital bits are returned as 0 or 1.
                case 0: return (DigiStateIn & 0x0001) == 0 ? 0 : 1; 
                case 1: return (DigiStateIn & 0x0002) == 0 ? 0 : 1; 
                // Widening float to double keeps the float's exact value. 0.07f, for instance,
                // appears as 0.0700000002980232 rather than 0.07.
                case 2: return (Double)this.x_var; 
                case 3: return (Double)this.time_var; 
                case 4: return (Double)this.param1_var; 
                case 5: return (Double)this.param2_var; 
                case 6: return (Double)this.alpha_h_var; 
                case 7: return (Double)this.alpha_d_var; 
                case 8: return (Double)this.alpha_m_var; 
                case 9: return (Double)this.param_3_var; 
                case 10: return (Double)this.param_4_var; 
                default: return 0;
            }
        }


        #endregion GetInConValue

        #region SetInConValue
        /// <summary>
        /// Set bool input current value for valsel
        /// Input is added to an list for transmission with SendingBatchedinput
        /// </summary>
        /// <param name="valsel">
        /// Int32 - Desc
        /// </param>
        /// <param name="val">
        /// Boolean - input value
        /// </param>
        public override void SetInConValue(int valsel, bool val)
        {
            // valsel follows InIndex as in GetInConValue. Numeric cases go through the property
            // setters, so each changed value is sent to the device at once when one is attached.
            // Digital cases only change the local DigiStateIn word.
            switch (valsel)
            {

                // The same masks as digin_Enable, but without its change notification.
                case 0: if (val) DigiStateIn |= 0x0001; else DigiStateIn &= 0xFFFE; break;
                case 1: if (val) DigiStateIn |= 0x0002; else DigiStateIn &= 0xFFFD; break;
                // true stores 1 and false stores 0. For example, valsel 6 with true turns alpha_H
                // from 0.07 into 1.0.
                case 2: this.x_var = val ? 1 : 0; break;
                // For time, true becomes 1, not the default 1000.
                case 3: this.time_var = val ? 1 : 0; break;
                case 4: this.param1_var = val ? 1 : 0; break;
                case 5: this.param2_var = val ? 1 : 0; break;
                case 6: this.alpha_h_var = val ? 1 : 0; break;
                case 7: this.alpha_d_var = val ? 1 : 0; break;
                case 8: this.alpha_m_var = val ? 1 : 0; break;
                case 9: this.param_3_var = val ? 1 : 0; break;
                case 10: this.param_4_var = val ? 1 : 0; break;
            }

        }


        /// <summary>
        /// Set int input current value for valsel
        /// Input is added to an list for transmission with SendingBatchedinput
        /// </summary>
        /// <param name="valsel">
        /// Int32 - Desc
        /// </param>
        /// <param name="val">
        /// Int32 - input value
        /// </param>
        public override void SetInConValue(int valsel, int val)
        {
            // Integer variant. Any non-zero value sets a digital bit, so 5 and -1 both count as
            // on.
            switch (valsel)
            {

                case 0: if (val != 0) DigiStateIn |= 0x0001; else DigiStateIn &= 0xFFFE; break;
                case 1: if (val != 0) DigiStateIn |= 0x0002; else DigiStateIn &= 0xFFFD; break;
                // The int converts to float implicitly. Values beyond 2^24 can lose precision:
                // 16777217 is stored as 16777216.
                case 2: this.x_var = val; break;
                // time takes the int unchanged.
                case 3: this.time_var = val; break;
                case 4: this.param1_var = val; break;
                case 5: this.param2_var = val; break;
                case 6: this.alpha_h_var = val; break;
                case 7: this.alpha_d_var = val; break;
                case 8: this.alpha_m_var = val; break;
                case 9: this.param_3_var = val; break;
                case 10: this.param_4_var = val; break;
            }

        }


        /// <summary>
        /// Set float input current value for valsel
        /// Input is added to an list for transmission with SendingBatchedinput
        /// </summary>
        /// <param name="valsel">
        /// Int32 - Desc
        /// </param>
        /// <param name="val">
        /// Single - input value
        /// </param>
        public override void SetInConValue(int valsel, Single val)
        {
            // Float variant. Any non-zero value sets a digital bit, so 0.5 counts as on.
            switch (valsel)
            {

                case 0: if (val != 0) DigiStateIn |= 0x0001; else DigiStateIn &= 0xFFFE; break;
                case 1: if (val != 0) DigiStateIn |= 0x0002; else DigiStateIn &= 0xFFFD; break;
                case 2: this.x_var = (float)val; break;
                // time is truncated toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
                case 3: this.time_var = (int)val; break;
                case 4: this.param1_var = (float)val; break;
                case 5: this.param2_var = (float)val; break;
                case 6: this.alpha_h_var = (float)val; break;
                case 7: this.alpha_d_var = (float)val; break;
                case 8: this.alpha_m_var = (float)val; break;
                case 9: this.param_3_var = (float)val; break;
                case 10: this.param_4_var = (float)val; break;
            }

        }

        #endregion SetInConValue



        /// <summary>
        /// Write input value for valsel directly to device.
        /// </summary>
        /// <param name="valsel">
        /// Int32 - Desc
        /// </param>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for DataUpdateLock, which it shares with other holders of that
            // object. On timeout it returns without sending anything and without telling the
            // caller. The return comes before try, so finally never releases a lock this call did
            // not take.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) return;
            try
            {
                // null marks "nothing to send". It stays null for any valsel not listed below.
                byte[] dataBytes = null;
                int memAddr = 0;

                switch (valsel)
                {

                    // Both digital inputs send the whole DigiStateIn word to
                    // DigiStateInAddrOffset. Writing valsel 0 also transmits the current Reset
                    // bit, and the reverse holds for valsel 1.
                    case 0: dataBytes = BitConverter.GetBytes(DigiStateIn); memAddr = DigiStateInAddrOffset; break;
                    case 1: dataBytes = BitConverter.GetBytes(DigiStateIn); memAddr = DigiStateInAddrOffset; break;
                    // Numeric inputs use the public *_memaddr fields, not literals. Each send goes
                    // to whatever offset those fields hold, 68 for x by default.
                    case 2: dataBytes = BitConverter.GetBytes(this.x_var); memAddr = x_var_memaddr; break;
                    // time is sent as 4 Int32 bytes.
                    case 3: dataBytes = BitConverter.GetBytes(this.time_var); memAddr = time_var_memaddr; break;
                    case 4: dataBytes = BitConverter.GetBytes(this.param1_var); memAddr = param1_var_memaddr; break;
                    case 5: dataBytes = BitConverter.GetBytes(this.param2_var); memAddr = param2_var_memaddr; break;
                    case 6: dataBytes = BitConverter.GetBytes(this.alpha_h_var); memAddr = alpha_h_var_memaddr; break;
                    case 7: dataBytes = BitConverter.GetBytes(this.alpha_d_var); memAddr = alpha_d_var_memaddr; break;
                    case 8: dataBytes = BitConverter.GetBytes(this.alpha_m_var); memAddr = alpha_m_var_memaddr; break;
                    case 9: dataBytes = BitConverter.GetBytes(this.param_3_var); memAddr = param_3_var_memaddr; break;
                    case 10: dataBytes = BitConverter.GetBytes(this.param_4_var); memAddr = param_4_var_memaddr; break;
                }

                // The length comes from dataBytes: 4 for each numeric input, and for the digital
                // word the size of DigiStateIn's type. For example, param1 on block Id 2 goes to 2
                // * 200 + 76 = 476.
                if (dataBytes != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (UInt32)memAddr, (UInt32)dataBytes.Length, dataBytes);
            }
            finally
            {
                // Releases the lock taken above, even if the send throws.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }




        #region GetConValue

        /// <summary>
        /// Get bool connection value (output) for valsel
        /// </summary>
        /// <param name="valsel">
        /// Int32 - Desc
        /// </param>
        /// <param name="val">
        /// Boolean output - current connection value
        /// </param>
        /// <returns>
        /// Boolean Desc - true if function succesfull
        /// </returns>
        public override bool GetConValue(int valsel, ref bool val)
        {
            // valsel here is the output's ConID. 200 is the block Status, 0 and 1 are the digital
            // outputs, 16 and 17 their inverses, and 36 to 41 the numeric outputs.
            switch (valsel)
            {

                case 200:
                    // Any non-zero Status reads as true.
                    val = Status == 0 ? false : true;
                    return true;

                case 0:
                    val = (DigiStateOut & 0x0001) == 0 ? false : true;
                    return true;

                // ConID 16 is the inverse of ConID 0. With DigiStateOut 0x0001 it gives false, and
                // with 0x0000 it gives true.
                case 16:
                    val = (DigiStateOut & 0x0001) == 0 ? true : false;
                    return true;

                case 1:
                    val = (DigiStateOut & 0x0002) == 0 ? false : true;
                    return true;

                // ConID 17 is the inverse of ConID 1, testing bit 1 with 0x0002.
                case 17:
                    val = (DigiStateOut & 0x0002) == 0 ? true : false;
                    return true;

                // Numeric outputs map to bool by testing for non-zero.
                case 36:
                    val = this.x_mean_var != 0 ? true : false;
                    return true;

                case 37:
                    val = this.x_mean_long_var != 0 ? true : false;
                    return true;

                case 38:
                    val = this.maxbaseline_var != 0 ? true : false;
                    return true;

                case 39:
                    val = this.baselineh_var != 0 ? true : false;
                    return true;

                case 40:
                    val = this.baselined_var != 0 ? true : false;
                    return true;

                case 41:
                    val = this.baselinem_var != 0 ? true : false;
                    return true;


                // Any other ConID leaves val unchanged and returns false.
                default:
                    return false;
            }
        }


        /// <summary>
        /// Get int connection value (output) for valsel
        /// </summary>
        /// <param name="valsel">
        /// Int32 - Desc
        /// </param>
        /// <param name="val">
        /// Int32 output - current connection value
        /// </param>
        /// <returns>
        /// Boolean Desc - true if function succesfull
        /// </returns>
        public override bool GetConValue(int valsel, ref int val)
        {
            // Integer view of the outputs, using the same ConID numbering as the bool version.
            switch (valsel)
            {

                case 200:
                    // Status is returned as its integer value without translation.
                    val = Status;
                    return true;

                case 0:
                    val = (DigiStateOut & 0x0001) == 0 ? 0 : 1;
                    return true;

                case 16:
                    // The inverted output is 1 when bit 0 is clear. With DigiStateOut 0x0002 this
                    // gives 1, because only bit 1 is set.
                    val = (DigiStateOut & 0x0001) != 0 ? 0 : 1;
                    return true;

                case 1:
                    val = (DigiStateOut & 0x0002) == 0 ? 0 : 1;
                    return true;

                case 17:
                    // The inverted output is 1 when bit 1 is clear.
                    val = (DigiStateOut & 0x0002) != 0 ? 0 : 1;
                    return true;

                // The cast truncates toward zero, so an x mean of 3.99 gives 3.
                case 36:
                    val = (int)this.x_mean_var;
                    return true;

                case 37:
                    val = (int)this.x_mean_long_var;
                    return true;

                case 38:
                    val = (int)this.maxbaseline_var;
                    return true;

                case 39:
                    val = (int)this.baselineh_var;
                    return true;

                case 40:
                    val = (int)this.baselined_var;
                    return true;

                case 41:
                    val = (int)this.baselinem_var;
                    return true;


                // An unknown ConID leaves val unchanged and returns false.
                default:
                    return false;
            }
        }


        /// <summary>
        /// Get float connection value (output) for valsel
        /// </summary>
        /// <param name="valsel">
        /// Int32 - Desc
        /// </param>
        /// <param name="val">
        /// Single output - current connection value
        /// </param>
        /// <returns>
        /// Boolean Desc - true if function succesfull
        /// </returns>
        public override bool GetConValue(int valsel, ref Single val)
        {
            // Float view of the outputs, using the same ConID numbering.
            switch (valsel)
            {

                case 200:
                    // Status converts to float exactly as a number.
                    val = Status;
                    return true;

                case 0:
                    val = (DigiStateOut & 0x0001) == 0 ? 0 : 1;
                    return true;

                case 16:
                    // Inverted outputs give 1 when their bit is clear and 0 when it is set.
                    val = (DigiStateOut & 0x0001) != 0 ? 0 : 1;
                    return true;

                case 1:
                    val = (DigiStateOut & 0x0002) == 0 ? 0 : 1;
                    return true;

                case 17:
                    val = (DigiStateOut & 0x0002) != 0 ? 0 : 1;
                    return true;

                // Numeric outputs are returned without conversion, since they are already floats.
                case 36:
                    val = (Single)this.x_mean_var;
                    return true;

                case 37:
                    val = (Single)this.x_mean_long_var;
                    return true;

                case 38:
                    val = (Single)this.maxbaseline_var;
                    return true;

                case 39:
                    val = (Single)this.baselineh_var;
                    return true;

                case 40:
                    val = (Single)this.baselined_var;
                    return true;

                case 41:
                    val = (Single)this.baselinem_var;
                    return true;


                // An unknown ConID leaves val unchanged and returns false.
                default:
                    return false;
            }
        }
        #endregion GetConValue

        #region GetOutConnectionDataTyp

        /// <summary>
        /// Get output value type for valsel
        /// </summary>
        /// <param name="valsel">
        /// Int32 - Desc
        /// </param>
        /// <returns>
        /// BlockConnectionDataTyp - Desc
        /// </returns>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Types per output ConID. These must match the cases of GetConValue: 200 for Status,
            // 0, 1, 16 and 17 digital, and 36 to 41 float.
            switch (valsel)
            {

                // Status is reported as int_type, in line with GetConValue returning it through
                // the int and float overloads.
                case 200: return BlockConnectionDataTyp.int_type;

                case 0: return BlockConnectionDataTyp.dig_type;

                // The inverted outputs are digital like their originals, matching
                // NotMean_Valid_Connection and NotMean_Long_Valid_Connection.
                case 16: return BlockConnectionDataTyp.dig_type;

                case 1: return BlockConnectionDataTyp.dig_type;

                case 17: return BlockConnectionDataTyp.dig_type;

                case 36: return BlockConnectionDataTyp.float_type;

                case 37: return BlockConnectionDataTyp.float_type;

                case 38: return BlockConnectionDataTyp.float_type;

                case 39: return BlockConnectionDataTyp.float_type;

                case 40: return BlockConnectionDataTyp.float_type;

                case 41: return BlockConnectionDataTyp.float_type;

                // No tells the caller there is no output with this ConID.
                default:
                    return BlockConnectionDataTyp.No;
            }
        }
        #endregion GetOutConnectionDataTyp




        #region GetInConnectionDataTyp
        /// <summary>
        /// Get input value type for valsel
        /// </summary>
        /// <param name="valsel">
        /// Int32 - Desc
        /// </param>
        /// <returns>
        /// BlockConnectionDataTyp - Desc
        /// </returns>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Types per input InIndex. These must match the DataType of the connection definitions
            // and the byte width used for each slot.
            switch (valsel)
            {

                case 0: return BlockConnectionDataTyp.dig_type;

                case 1: return BlockConnectionDataTyp.dig_type;

                case 2: return BlockConnectionDataTyp.float_type;

                // Index 3 is the time input, the only int_type input. This agrees with
                // Time_Connection and with its Int32 storage at offset 72.
                case 3: return BlockConnectionDataTyp.int_type;

                case 4: return BlockConnectionDataTyp.float_type;

                case 5: return BlockConnectionDataTyp.float_type;

                case 6: return BlockConnectionDataTyp.float_type;

                case 7: return BlockConnectionDataTyp.float_type;

                case 8: return BlockConnectionDataTyp.float_type;

                case 9: return BlockConnectionDataTyp.float_type;

                case 10: return BlockConnectionDataTyp.float_type;

                // No is returned for any index outside 0 to 10.
                default:
                    return BlockConnectionDataTyp.No;
            }
        }
        #endregion GetInConnectionDataTyp



    }

}
