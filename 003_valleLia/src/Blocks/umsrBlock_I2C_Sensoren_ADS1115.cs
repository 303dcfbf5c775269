/*
 * Describes one ADS1115 analog-to-digital converter block as the host sees it. It has eight
 * digital enable inputs packed into the low bits of DigiStateIn, eight float offset/gain inputs,
 * nine float outputs and seven internal settings, each tied to a byte offset in the block's device
 * memory window at Id * 200. InitBlockDetails and BlockDataDetailsUpdate read that window from a
 * byte array in one fixed order, and GetBlockDetails writes it back in the same order, so the
 * three must change together. Property setters push single values to the device through
 * Device.commands. The generic controller reads and writes inputs and outputs by valsel number
 * through the Get/Set/Write methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using valleLia.Resources;

using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Every device address used below is Id * 200 plus a fixed offset. Offsets 80 to 167 hold the
    /// variables and 168 to 199 hold the input connection byte pairs, so block 2, for example,
    /// writes its channel 0 offset to 2 * 200 + 116 = 516.
    /// </summary>
    public class umsrBlock_I2C_Sensoren_ADS1115 : umsrBlock
    {
        /// <summary>
        /// Maps the two block-specific init status codes, 0x01 and 0x10, to localized text; any
        /// other code, including 0, falls through to the base class description.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 0x01: return API_Strings.BF_i2c_sensoren__ADS1115__Status_I2C_BUS_INIT_FAILED;
                case 0x10: return API_Strings.BF_i2c_sensoren__ADS1115__Status_FUNCTION_UNAVAILABLE;
            }
            return base.GetInitStatusDescription(code);
        }

        /// <summary>
        /// Digital enable input for channel 0. All eight digital inputs share var_mem_offset_addr
        /// 60 because each is a single bit of the one DigiStateIn word; BindingVar and InIndex pick
        /// the bit, here bit 0. conection_mem_offset_addr is 168 + 2 * InIndex, the position of
        /// this input's BlockId/ValSel byte pair in device memory. This matches the order in which
        /// InitBlockDetails and GetBlockDetails handle the pairs.
        /// </summary>
        public umsrBlockConnection Ch0_Activ_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__din__CH0_ACTIV_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Ch0_Activ_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "ch0 activ",
            conection_mem_offset_addr = 168,
            var_mem_offset_addr = 60,
            ConID = 0
        };
        /// <summary>
        /// Same pattern as channel 0 with InIndex 1, DigiStateIn mask 0x0002 and its byte pair at
        /// 168 + 2 * 1 = 170.
        /// </summary>
        public umsrBlockConnection Ch1_Activ_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__din__CH1_ACTIV_Desc,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Ch1_Activ_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "ch1 activ",
            conection_mem_offset_addr = 170,
            var_mem_offset_addr = 60,
            ConID = 1
        };
        /// <summary>
        /// Channel 2 enable: InIndex 2, mask 0x0004, byte pair at 172.
        /// </summary>
        public umsrBlockConnection Ch2_Activ_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__din__CH2_ACTIV_Desc,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "Ch2_Activ_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "ch2 activ",
            conection_mem_offset_addr = 172,
            var_mem_offset_addr = 60,
            ConID = 2
        };
        /// <summary>
        /// From this input on, ShowDiagramLine is set false, while channels 0 to 2 keep whatever
        /// default umsrBlockConnection provides.
        /// </summary>
        public umsrBlockConnection Ch3_Activ_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__din__CH3_ACTIV_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "Ch3_Activ_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "ch3 activ",
            conection_mem_offset_addr = 174,
            var_mem_offset_addr = 60,
            ConID = 3
        };
        /// <summary>
        /// Enable input for the channel 0/1 difference output; InIndex 4 maps to DigiStateIn mask
        /// 0x0010 and to byte pair 176.
        /// </summary>
        public umsrBlockConnection Ch0_Ch1_Delta_Activ_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__din__CH0_CH1_DELTA_ACTIV_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit4",
            BindingConnectionVar = "Ch0_Ch1_Delta_Activ_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "ch0 ch1 delta activ",
            conection_mem_offset_addr = 176,
            var_mem_offset_addr = 60,
            ConID = 4
        };
        /// <summary>
        /// Channel 0/3 difference enable, bit 5 (0x0020), byte pair 178. The four difference pairs
        /// are 0/1, 0/3, 1/3 and 2/3, not consecutive channels, and the outputs at 96 to 108 follow
        /// the same order.
        /// </summary>
        public umsrBlockConnection Ch0_Ch3_Delta_Activ_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__din__CH0_CH3_DELTA_ACTIV_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit5",
            BindingConnectionVar = "Ch0_Ch3_Delta_Activ_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "ch0 ch3 delta activ",
            conection_mem_offset_addr = 178,
            var_mem_offset_addr = 60,
            ConID = 5
        };
        /// <summary>
        /// BindingConnectionVar holds the property name exactly as written, including Ch1ch3
        /// without the middle underscore, as every other descriptor does with its own property
        /// name; the two must keep matching.
        /// </summary>
        public umsrBlockConnection Ch1ch3_Delta_Activ_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__din__CH1CH3_DELTA_ACTIV_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit6",
            BindingConnectionVar = "Ch1ch3_Delta_Activ_Connection",
            InIndex = 6,
            IsIn = true,
            Label = "ch1ch3 delta activ",
            conection_mem_offset_addr = 180,
            var_mem_offset_addr = 60,
            ConID = 6
        };
        /// <summary>
        /// Last digital input, bit 7 (0x0080), byte pair 182; the float inputs continue directly at
        /// 184.
        /// </summary>
        public umsrBlockConnection Ch2_Ch3_Delta_Activ_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__din__CH2_CH3_DELTA_ACTIV_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit7",
            BindingConnectionVar = "Ch2_Ch3_Delta_Activ_Connection",
            InIndex = 7,
            IsIn = true,
            Label = "ch2 ch3 delta activ",
            conection_mem_offset_addr = 182,
            var_mem_offset_addr = 60,
            ConID = 7
        };
        /// <summary>
        /// Float input for the channel 0 offset. Unlike the digital inputs, ConID (44) differs from
        /// InIndex (8); InIndex is the valsel that GetInConValue, SetInConValue and WriteInValaue
        /// switch on. var_mem_offset_addr 116 equals ch0_offset_var_memaddr, and the byte pair sits
        /// at 168 + 2 * 8 = 184.
        /// </summary>
        public umsrBlockConnection Ch0_Offset_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__nin__CH0_OFFSET__Desc,
            BindingVar = "ch0_offset_var",
            BindingConnectionVar = "Ch0_Offset_Connection",
            InIndex = 8,
            IsIn = true,
            Label = "ch0 offset",
            conection_mem_offset_addr = 184,
            var_mem_offset_addr = 116,
            ConID = 44
        };
        /// <summary>
        /// Gain inputs default to "1" while offsets default to "0", matching the backing field
        /// initializers and SetDefaults, so an unconnected channel starts with offset 0 and gain 1.
        /// </summary>
        public umsrBlockConnection Ch0_Gain_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "1",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__nin__CH0_GAIN__Desc,
            BindingVar = "ch0_gain_var",
            BindingConnectionVar = "Ch0_Gain_Connection",
            InIndex = 9,
            IsIn = true,
            Label = "ch0 gain",
            conection_mem_offset_addr = 186,
            var_mem_offset_addr = 120,
            ConID = 45
        };
        /// <summary>
        /// Channel 1 offset: valsel 10, ConID 46, variable at 124, byte pair at 188.
        /// </summary>
        public umsrBlockConnection Ch1_Offset_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__nin__CH1_OFFSET__Desc,
            BindingVar = "ch1_offset_var",
            BindingConnectionVar = "Ch1_Offset_Connection",
            InIndex = 10,
            IsIn = true,
            Label = "ch1 offset",
            conection_mem_offset_addr = 188,
            var_mem_offset_addr = 124,
            ConID = 46
        };
        public umsrBlockConnection Ch1_Gain_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "1",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__nin__CH1_GAIN__Desc,
            BindingVar = "ch1_gain_var",
            BindingConnectionVar = "Ch1_Gain_Connection",
            InIndex = 11,
            IsIn = true,
            Label = "ch1 gain",
            conection_mem_offset_addr = 190,
            var_mem_offset_addr = 128,
            ConID = 47
        };
        public umsrBlockConnection Ch2_Offset_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__nin__CH2_OFFSET__Desc,
            BindingVar = "ch2_offset_var",
            BindingConnectionVar = "Ch2_Offset_Connection",
            InIndex = 12,
            IsIn = true,
            Label = "ch2 offset",
            conection_mem_offset_addr = 192,
            var_mem_offset_addr = 132,
            ConID = 48
        };
        /// <summary>
        /// Channel 2 gain: valsel 13, variable at 136, byte pair at 194. ConID runs from 44 to 51
        /// across the eight float inputs and is always InIndex + 36.
        /// </summary>
        public umsrBlockConnection Ch2_Gain_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "1",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__nin__CH2_GAIN__Desc,
            BindingVar = "ch2_gain_var",
            BindingConnectionVar = "Ch2_Gain_Connection",
            InIndex = 13,
            IsIn = true,
            Label = "ch2 gain",
            conection_mem_offset_addr = 194,
            var_mem_offset_addr = 136,
            ConID = 49
        };
        public umsrBlockConnection Ch3_Offset_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__nin__CH3_OFFSET__Desc,
            BindingVar = "ch3_offset_var",
            BindingConnectionVar = "Ch3_Offset_Connection",
            InIndex = 14,
            IsIn = true,
            Label = "ch3 offset",
            conection_mem_offset_addr = 196,
            var_mem_offset_addr = 140,
            ConID = 50
        };
        /// <summary>
        /// Last input: InIndex 15, ConID 51, variable at 144 and byte pair at 168 + 2 * 15 = 198,
        /// the highest connection offset the serialization methods touch.
        /// </summary>
        public umsrBlockConnection Ch3_Gain_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "1",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__nin__CH3_GAIN__Desc,
            BindingVar = "ch3_gain_var",
            BindingConnectionVar = "Ch3_Gain_Connection",
            InIndex = 15,
            IsIn = true,
            Label = "ch3 gain",
            conection_mem_offset_addr = 198,
            var_mem_offset_addr = 144,
            ConID = 51
        };

        /// <summary>
        /// Outputs use InIndex and ConID 35 to 43, the same numbers GetConValue and
        /// GetOutConnectionDataTyp switch on. They carry no conection_mem_offset_addr because only
        /// inputs have a BlockId/ValSel pair in the serialized data; var_mem_offset_addr 80 is
        /// where adc_ch0_var sits.
        /// </summary>
        public umsrBlockConnection Adc_Ch0_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Adc_Ch0_OutConnection",
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__nout__ADC_CH0__Desc,
            BindingVar = "adc_ch0_var",
            InIndex = 35,
            IsIn = true,
            Label = "adc ch0",
            var_mem_offset_addr = 80,
            ConID = 35
        };
        /// <summary>
        /// From channel 1 onward the outputs set ShowDiagramLine false; channel 0's output leaves
        /// it at the descriptor default.
        /// </summary>
        public umsrBlockConnection Adc_Ch1_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Adc_Ch1_OutConnection",
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__nout__ADC_CH1__Desc,
            ShowDiagramLine = false,
            BindingVar = "adc_ch1_var",
            InIndex = 36,
            IsIn = true,
            Label = "adc ch1",
            var_mem_offset_addr = 84,
            ConID = 36
        };
        public umsrBlockConnection Adc_Ch2_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Adc_Ch2_OutConnection",
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__nout__ADC_CH2__Desc,
            ShowDiagramLine = false,
            BindingVar = "adc_ch2_var",
            InIndex = 37,
            IsIn = true,
            Label = "adc ch2",
            var_mem_offset_addr = 88,
            ConID = 37
        };
        public umsrBlockConnection Adc_Ch3_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Adc_Ch3_OutConnection",
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__nout__ADC_CH3__Desc,
            ShowDiagramLine = false,
            BindingVar = "adc_ch3_var",
            InIndex = 38,
            IsIn = true,
            Label = "adc ch3",
            var_mem_offset_addr = 92,
            ConID = 38
        };
        /// <summary>
        /// Difference outputs sit at 96 to 108 and mirror the four difference enable bits 4 to 7 in
        /// the same pair order.
        /// </summary>
        public umsrBlockConnection Ch0_Ch1_Delta_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Ch0_Ch1_Delta_OutConnection",
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__nout__CH0_CH1_DELTA__Desc,
            ShowDiagramLine = false,
            BindingVar = "ch0_ch1_delta_var",
            InIndex = 39,
            IsIn = true,
            Label = "ch0 ch1 delta",
            var_mem_offset_addr = 96,
            ConID = 39
        };
        public umsrBlockConnection Ch0_Ch3_Delta_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Ch0_Ch3_Delta_OutConnection",
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__nout__CH0_CH3_DELTA__Desc,
            ShowDiagramLine = false,
            BindingVar = "ch0_ch3_delta_var",
            InIndex = 40,
            IsIn = true,
            Label = "ch0 ch3 delta",
            var_mem_offset_addr = 100,
            ConID = 40
        };
        public umsrBlockConnection Ch1_Ch3_Delta_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Ch1_Ch3_Delta_OutConnection",
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__nout__CH1_CH3_DELTA__Desc,
            ShowDiagramLine = false,
            BindingVar = "ch1_ch3_delta_var",
            InIndex = 41,
            IsIn = true,
            Label = "ch1 ch3 delta",
            var_mem_offset_addr = 104,
            ConID = 41
        };
        public umsrBlockConnection Ch2_Ch3_Delta_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Ch2_Ch3_Delta_OutConnection",
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__nout__CH2_CH3_DELTA__Desc,
            ShowDiagramLine = false,
            BindingVar = "ch2_ch3_delta_var",
            InIndex = 42,
            IsIn = true,
            Label = "ch2 ch3 delta",
            var_mem_offset_addr = 108,
            ConID = 42
        };
        /// <summary>
        /// Ninth and last output, at variable offset 112; after it the serialized layout continues
        /// with the offset/gain settings at 116.
        /// </summary>
        public umsrBlockConnection Ref_Voltage_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Ref_Voltage_OutConnection",
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__nout__REF_VOLTAGE__Desc,
            ShowDiagramLine = false,
            BindingVar = "ref_voltage_var",
            InIndex = 43,
            IsIn = true,
            Label = "ref voltage",
            var_mem_offset_addr = 112,
            ConID = 43
        };

        /// <summary>
        /// Internal settings are not connectable and are listed only in InternVariableList. The
        /// four with CanEdit true (both thresholds, the comparator channel number and the I2C
        /// address) are editable; the last three are not and have an empty Desc.
        /// </summary>
        public umsrInternVarDesc Lo_Thresh_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Lo_Thresh_InternVarDesc",
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__setting__LO_THRESH__Desc,
            BindingVar = "lo_thresh_var",
            CanEdit = true,
            Label = "Lo_Thresh"
        };
        public umsrInternVarDesc Hi_Thresh_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Hi_Thresh_InternVarDesc",
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__setting__HI_THRESH__Desc,
            BindingVar = "hi_thresh_var",
            CanEdit = true,
            Label = "Hi_Thresh"
        };
        /// <summary>
        /// The comparator channel number is int_type and is stored in four bytes at 156, the same
        /// slot size as the floats around it.
        /// </summary>
        public umsrInternVarDesc Comp_Ch_Nr_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Comp_Ch_Nr_InternVarDesc",
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__setting__COMP_CH_NR__Desc,
            BindingVar = "comp_ch_nr_var",
            CanEdit = true,
            Label = "comp ch nr"
        };
        /// <summary>
        /// int8 setting whose default "72" is the same value as the 0x48 assigned in SetDefaults
        /// and the _i2c_addr_var initializer.
        /// </summary>
        public umsrInternVarDesc I2c_Addr_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.int8_type,
            DefaultValue = "72",
            BindingConnectionVar = "I2c_Addr_InternVarDesc",
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__setting__I2C_ADDR__Desc,
            BindingVar = "i2c_addr_var",
            CanEdit = true,
            Label = "i2c addr"
        };
        /// <summary>
        /// state is read-only in its descriptor (CanEdit false); its value arrives from the device
        /// on every data update.
        /// </summary>
        public umsrInternVarDesc State_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.int8_type,
            DefaultValue = "0",
            BindingConnectionVar = "State_InternVarDesc",
            Desc = "",
            BindingVar = "state_var",
            CanEdit = false,
            Label = "state"
        };
        /// <summary>
        /// uint32 setting with default "100", matching the _waittime_var initializer and
        /// SetDefaults.
        /// </summary>
        public umsrInternVarDesc Waittime_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.uint32_type,
            DefaultValue = "100",
            BindingConnectionVar = "Waittime_InternVarDesc",
            Desc = "",
            BindingVar = "waittime_var",
            CanEdit = false,
            Label = "waittime"
        };
        /// <summary>
        /// adcparam is a uint16 held in two bytes at 166, the last variable before the connection
        /// pairs begin at 168.
        /// </summary>
        public umsrInternVarDesc Adcparam_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.uint16_type,
            DefaultValue = "0",
            BindingConnectionVar = "Adcparam_InternVarDesc",
            Desc = "",
            BindingVar = "adcparam_var",
            CanEdit = false,
            Label = "adcparam"
        };

        /// <summary>
        /// Backing fields for the nine outputs. BlockDataDetailsUpdate writes them directly so that
        /// device data does not pass through the property setters, which would send the value back
        /// to the device.
        /// </summary>
        float _adc_ch0_var;
        float _adc_ch1_var;
        float _adc_ch2_var;
        float _adc_ch3_var;
        float _ch0_ch1_delta_var;
        float _ch0_ch3_delta_var;
        float _ch1_ch3_delta_var;
        float _ch2_ch3_delta_var;
        float _ref_voltage_var;
        /// <summary>
        /// Device memory offsets within the block's window, relative to Id * 200; four-byte values
        /// sit 4 apart (80, 84 … 112). The property setters repeat these numbers as literals, and
        /// only WriteInValaue reads the offset/gain fields, so changing a number here alone does
        /// not move where a setter writes.
        /// </summary>
        public int adc_ch0_var_memaddr = 80;
        public int adc_ch1_var_memaddr = 84;
        public int adc_ch2_var_memaddr = 88;
        public int adc_ch3_var_memaddr = 92;
        public int ch0_ch1_delta_var_memaddr = 96;
        public int ch0_ch3_delta_var_memaddr = 100;
        public int ch1_ch3_delta_var_memaddr = 104;
        public int ch2_ch3_delta_var_memaddr = 108;
        public int ref_voltage_var_memaddr = 112;
        /// <summary>
        /// Gains start at 1 and offsets at 0, the same values SetDefaults assigns, so the object is
        /// consistent even before SetDefaults runs.
        /// </summary>
        float _ch0_offset_var;
        float _ch0_gain_var = 1;
        public int ch0_offset_var_memaddr = 116;
        public int ch0_gain_var_memaddr = 120;
        float _ch1_offset_var;
        float _ch1_gain_var = 1;
        public int ch1_offset_var_memaddr = 124;
        public int ch1_gain_var_memaddr = 128;
        float _ch2_offset_var;
        float _ch2_gain_var = 1;
        public int ch2_offset_var_memaddr = 132;
        public int ch2_gain_var_memaddr = 136;
        float _ch3_offset_var;
        float _ch3_gain_var = 1;
        public int ch3_offset_var_memaddr = 140;
        public int ch3_gain_var_memaddr = 144;
        /// <summary>
        /// Threshold and comparator-channel settings sit at 148, 152 and 156; 156 holds a four-byte
        /// Int32.
        /// </summary>
        float _lo_thresh_var;
        float _hi_thresh_var;
        int _comp_ch_nr_var;
        public int lo_thresh_var_memaddr = 148;
        public int hi_thresh_var_memaddr = 152;
        public int comp_ch_nr_var_memaddr = 156;
        /// <summary>
        /// One-byte settings sit at 160 and 161, then a four-byte uint at 162 to 165 and a two-byte
        /// ushort at 166 to 167. The variable area therefore ends just before the first connection
        /// pair at 168.
        /// </summary>
        sbyte _i2c_addr_var = 72;
        sbyte _state_var;
        uint _waittime_var = 100;
        ushort _adcparam_var;
        public int i2c_addr_var_memaddr = 160;
        public int state_var_memaddr = 161;
        public int waittime_var_memaddr = 162;
        public int adcparam_var_memaddr = 166;


        /// <summary>
        /// Minimal constructor: after the base class takes the device, SetDefaults fills every
        /// field, connection list and metadata value; no Id is assigned here.
        /// </summary>
        public umsrBlock_I2C_Sensoren_ADS1115(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Creates a new block with a given Id and initialization context. SetDefaults already runs
        /// InitByExtCode once with whatever ExtCode MetaInfo holds at that moment; it runs again
        /// after ExtCode is stored so the given context takes effect.
        /// </summary>
        public umsrBlock_I2C_Sensoren_ADS1115(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();

            MetaInfo.ExtCode = ExtCode;     // Kontext für Initialisierung        
            InitByExtCode();
        }

        /// <summary>
        /// Rebuilds a block from a serialized byte array. SetDefaults must come first because it
        /// calls InitConnektionLists, which resets every input's BlockId and ValSel; running it
        /// after BlockInit would discard the loaded connections.
        /// </summary>
        public umsrBlock_I2C_Sensoren_ADS1115(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();

            // BlockInit receives the same id and array; because it runs after SetDefaults, loaded
            // values and connections overwrite the defaults and not the reverse.
            BlockInit(id, ba);

            // InitByExtCode runs once more after the load, in addition to the call inside
            // SetDefaults.
            InitByExtCode();
        }

        /// <summary>
        /// Resets the block to its defaults. The static description (names, image, codes, unit) is
        /// set first, then the values. Output and setting values are assigned through their
        /// properties, so when Device and Device.commands are already non-null, each value that
        /// differs from the current one is also sent to the device. InitConnektionLists then
        /// rebuilds the connection arrays and counts, and InitByExtCode runs last.
        /// </summary>
        public override void SetDefaults()
        {
            HasDoc = true;
            DocFileName = "CL_ADS1115";
            DataLength = 108;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            BlockName = API_Strings.BFGroup__i2c_sensoren__Name;
            BlockLabel = "I2C";
            BlockDesc = API_Strings.BFGroup__i2c_sensoren__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_ADS1115;
            Name = API_Strings.BF_i2c_sensoren__ADS1115__Name;
            Desc = API_Strings.BF_i2c_sensoren__ADS1115__Desc;
            Label = "adc";
            SymbolFile = "block_image/cl_adc.png";
            SymbolFileOrg = "block_image/cl_adc.png";
            ValueVataTyp = 4194296u;
            IsRealIO = true;

            // Metadaten
            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_i2c_sensoren__ADS1115__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;                               // Default für berechneten Blockplot Y-Size                 
            MetaInfo.Unit = "V";
            MetaInfo.Setting = UInt16.MaxValue;                    // 16 bit Array of Bool mit Wertigkeit UMsrSettingBits  

            // Parameter Block
            if (ParamBitField == null)
                ParamBitField = new Param_I2C_Sensoren_ADS1115Class(this);
            // ParamBitField is created only when it is null, so repeated SetDefaults calls keep
            // the same instance; AllPropertychanged is invoked after Param is assigned.
            Param = 42;
            ParamBitField?.AllPropertychanged();

            // Digitale/Analoge Eingänge im Defalutzustand
            DigiStateIn = 0x0;

            // Digitale/Analoge Ausgänge im Defalutzustand
            DigiStateIn = 0x0;

            // Block spezifische Ausgangsvariable (Istwerte)
            adc_ch0_var = 0;
            // Each assignment goes through the property setter, which compares with the backing
            // field first. Values already equal, such as 0 on a freshly constructed object, send
            // nothing to the device and raise no notification.
            adc_ch1_var = 0;
            adc_ch2_var = 0;
            adc_ch3_var = 0;
            ch0_ch1_delta_var = 0;
            ch0_ch3_delta_var = 0;
            ch1_ch3_delta_var = 0;
            ch2_ch3_delta_var = 0;
            ref_voltage_var = 0;

            // Block spezifische Blockvariable (Einstellungen)
            ch0_offset_var = 0;
            ch0_gain_var = 1;
            ch1_offset_var = 0;
            ch1_gain_var = 1;
            ch2_offset_var = 0;
            ch2_gain_var = 1;
            ch3_offset_var = 0;
            ch3_gain_var = 1;
            lo_thresh_var = 0;
            hi_thresh_var = 0;
            comp_ch_nr_var = 0;
            // 0x48 is decimal 72, the same address as the field initializer and the I2c_Addr
            // descriptor default; its setter writes a single byte at offset 160.
            i2c_addr_var = 0x48;
            state_var = 0; // Zustand 
            waittime_var = 100;
            adcparam_var = 0;

            // Blockspezifische Verbindungsliste
            InitConnektionLists();

            // Because InitByExtCode runs inside SetDefaults, every constructor calls it at least
            // once; the Id/ExtCode and byte-array constructors call it a second time afterwards.
            InitByExtCode();



        }

        /// <summary>
        /// Loads the variable area and the input connection pairs from ba starting at pos,
        /// advancing pos by 120 bytes. The layout is 80 bytes of four-byte values (nine outputs,
        /// eight offset/gain inputs, two thresholds, the Int32 channel number), then 8 bytes for
        /// I2C address, state, wait time and adcparam, then 16 two-byte BlockId/ValSel pairs.
        /// Relative offsets equal the memaddr fields minus 80, so pos + 80 holds the address at
        /// device offset 160. Values go into backing fields, raising nothing and sending nothing.
        /// ba must hold at least pos + 120 bytes, or BitConverter and indexing throw.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Each float takes four bytes in the host's byte order, and pos is advanced by hand
            // after every read. Inserting a field therefore means adding both a read and a
            // matching pos step here and in the other two layout methods.
            _adc_ch0_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _adc_ch1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _adc_ch2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _adc_ch3_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _ch0_ch1_delta_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _ch0_ch3_delta_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _ch1_ch3_delta_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _ch2_ch3_delta_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _ref_voltage_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _ch0_offset_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _ch0_gain_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _ch1_offset_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _ch1_gain_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _ch2_offset_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _ch2_gain_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _ch3_offset_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _ch3_gain_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _lo_thresh_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _hi_thresh_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            // The comparator channel is read as Int32 from a four-byte slot, so it keeps the same
            // alignment as the floats before it.
            _comp_ch_nr_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            // The raw byte is reinterpreted as signed, so stored bytes 128 to 255 come back as
            // -128 to -1; GetBlockDetails casts back to byte, restoring the same bit pattern.
            _i2c_addr_var = (sbyte)ba[pos];
            pos += 1;

            _state_var = (sbyte)ba[pos];
            pos += 1;

            _waittime_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;

            _adcparam_var = BitConverter.ToUInt16(ba, pos);
            pos += 2;

            // Connection pairs follow in InIndex order 0 to 15, the same order in which
            // InitConnektionLists adds them and conection_mem_offset_addr numbers them (168, 170,
            // …).
            Ch0_Activ_Connection.BlockId = ba[pos];
            pos++;
            Ch0_Activ_Connection.ValSel = ba[pos];
            pos++;

            Ch1_Activ_Connection.BlockId = ba[pos];
            pos++;
            Ch1_Activ_Connection.ValSel = ba[pos];
            pos++;

            Ch2_Activ_Connection.BlockId = ba[pos];
            pos++;
            Ch2_Activ_Connection.ValSel = ba[pos];
            pos++;

            Ch3_Activ_Connection.BlockId = ba[pos];
            pos++;
            Ch3_Activ_Connection.ValSel = ba[pos];
            pos++;

            Ch0_Ch1_Delta_Activ_Connection.BlockId = ba[pos];
            pos++;
            Ch0_Ch1_Delta_Activ_Connection.ValSel = ba[pos];
            pos++;

            Ch0_Ch3_Delta_Activ_Connection.BlockId = ba[pos];
            pos++;
            Ch0_Ch3_Delta_Activ_Connection.ValSel = ba[pos];
            pos++;

            Ch1ch3_Delta_Activ_Connection.BlockId = ba[pos];
            pos++;
            Ch1ch3_Delta_Activ_Connection.ValSel = ba[pos];
            pos++;

            Ch2_Ch3_Delta_Activ_Connection.BlockId = ba[pos];
            pos++;
            Ch2_Ch3_Delta_Activ_Connection.ValSel = ba[pos];
            pos++;

            Ch0_Offset_Connection.BlockId = ba[pos];
            pos++;
            Ch0_Offset_Connection.ValSel = ba[pos];
            pos++;

            Ch0_Gain_Connection.BlockId = ba[pos];
            pos++;
            Ch0_Gain_Connection.ValSel = ba[pos];
            pos++;

            Ch1_Offset_Connection.BlockId = ba[pos];
            pos++;
            Ch1_Offset_Connection.ValSel = ba[pos];
            pos++;

            Ch1_Gain_Connection.BlockId = ba[pos];
            pos++;
            Ch1_Gain_Connection.ValSel = ba[pos];
            pos++;

            Ch2_Offset_Connection.BlockId = ba[pos];
            pos++;
            Ch2_Offset_Connection.ValSel = ba[pos];
            pos++;

            Ch2_Gain_Connection.BlockId = ba[pos];
            pos++;
            Ch2_Gain_Connection.ValSel = ba[pos];
            pos++;

            Ch3_Offset_Connection.BlockId = ba[pos];
            pos++;
            Ch3_Offset_Connection.ValSel = ba[pos];
            pos++;

            Ch3_Gain_Connection.BlockId = ba[pos];
            pos++;
            Ch3_Gain_Connection.ValSel = ba[pos];
            pos++;

        }

        // Update der Blockvariabelen, wird im Datenthread aufgerufen, somit NICHT den UI-Thread der Blockvariablen ändern
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Refreshes from a device data packet with the same 88-byte variable layout as
            // InitBlockDetails but without the 32 connection bytes, so pos advances by 88. Each
            // value is compared with its backing field, and PropertyChanged is raised only on a
            // change. The field is written directly, which skips the setter's device write.
            // Because != treats NaN as unequal to itself, a NaN value raises PropertyChanged on
            // every update.
            int _comp_ch_nr_var_new = 0;
            float _new = 0;
            sbyte i2c_addr_var_new = 0;
            sbyte state_var_new = 0;
            ushort adcparam_var_new = 0;
            uint waittime_var_new = 0;

            // Output values come first (offsets 80 to 112), then the settings; the single local
            // _new is reused for every float read.
            _new = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_adc_ch0_var != _new)
            {
                _adc_ch0_var = _new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(adc_ch0_var)));
            }

            _new = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_adc_ch1_var != _new)
            {
                _adc_ch1_var = _new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(adc_ch1_var)));
            }

            _new = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_adc_ch2_var != _new)
            {
                _adc_ch2_var = _new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(adc_ch2_var)));
            }

            _new = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_adc_ch3_var != _new)
            {
                _adc_ch3_var = _new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(adc_ch3_var)));
            }

            _new = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_ch0_ch1_delta_var != _new)
            {
                _ch0_ch1_delta_var = _new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ch0_ch1_delta_var)));
            }

            _new = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_ch0_ch3_delta_var != _new)
            {
                _ch0_ch3_delta_var = _new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ch0_ch3_delta_var)));
            }

            _new = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_ch1_ch3_delta_var != _new)
            {
                _ch1_ch3_delta_var = _new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ch1_ch3_delta_var)));
            }

            _new = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_ch2_ch3_delta_var != _new)
            {
                _ch2_ch3_delta_var = _new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ch2_ch3_delta_var)));
            }

            _new = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_ref_voltage_var != _new)
            {
                _ref_voltage_var = _new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ref_voltage_var)));
            }

            // Settings are refreshed from the packet too, so after an update the device's copy
            // always replaces the local field value.
            _new = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_ch0_offset_var != _new)
            {
                _ch0_offset_var = _new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ch0_offset_var)));
            }

            _new = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_ch0_gain_var != _new)
            {
                _ch0_gain_var = _new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ch0_gain_var)));
            }

            _new = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_ch1_offset_var != _new)
            {
                _ch1_offset_var = _new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ch1_offset_var)));
            }

            _new = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_ch1_gain_var != _new)
            {
                _ch1_gain_var = _new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ch1_gain_var)));
            }

            _new = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_ch2_offset_var != _new)
            {
                _ch2_offset_var = _new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ch2_offset_var)));
            }

            _new = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_ch2_gain_var != _new)
            {
                _ch2_gain_var = _new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ch2_gain_var)));
            }

            _new = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_ch3_offset_var != _new)
            {
                _ch3_offset_var = _new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ch3_offset_var)));
            }

            _new = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_ch3_gain_var != _new)
            {
                _ch3_gain_var = _new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ch3_gain_var)));
            }

            _new = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_lo_thresh_var != _new)
            {
                _lo_thresh_var = _new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(lo_thresh_var)));
            }

            _new = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_hi_thresh_var != _new)
            {
                _hi_thresh_var = _new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(hi_thresh_var)));
            }

           // Int32 read of the comparator channel number; any value is accepted without a range
           // check.
           _comp_ch_nr_var_new = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_comp_ch_nr_var != _comp_ch_nr_var_new)
            {
                _comp_ch_nr_var = _comp_ch_nr_var_new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(comp_ch_nr_var)));
            }

            // Same signed reinterpretation as in InitBlockDetails; the I2C address and state are
            // one byte each, at offsets 160 and 161.
            i2c_addr_var_new = (sbyte)ba[pos];
            pos += 1;
            if (_i2c_addr_var != i2c_addr_var_new)
            {
                _i2c_addr_var = i2c_addr_var_new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(i2c_addr_var)));
            }

            state_var_new = (sbyte)ba[pos];
            pos += 1;
            if (_state_var != state_var_new)
            {
                _state_var = state_var_new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(state_var)));
            }

            // waittime occupies four bytes at 162 and adcparam two bytes at 166, so pos ends
            // exactly 88 bytes after where it started.
            waittime_var_new = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            if (_waittime_var != waittime_var_new)
            {
                _waittime_var = waittime_var_new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(waittime_var)));
            }

            adcparam_var_new = BitConverter.ToUInt16(ba, pos);
            pos += 2;
            if (_adcparam_var != adcparam_var_new)
            {
                _adcparam_var = adcparam_var_new;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(adcparam_var)));
            }

        }

        /// <summary>
        /// Blockvariabelen  auslesen
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // komplette Blockvariable umsetzen auf ein Array

            Byte[] src = BitConverter.GetBytes(adc_ch0_var);
            // Serializes in exactly the order InitBlockDetails reads: 120 bytes from pos, values
            // in the host's byte order via BitConverter. ba must have room up to pos + 120. Values
            // are taken through the property getters, which return the current backing fields.
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;

            src = BitConverter.GetBytes(adc_ch1_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;

            src = BitConverter.GetBytes(adc_ch2_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;

            src = BitConverter.GetBytes(adc_ch3_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;

            src = BitConverter.GetBytes(ch0_ch1_delta_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;

            src = BitConverter.GetBytes(ch0_ch3_delta_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;

            src = BitConverter.GetBytes(ch1_ch3_delta_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;

            src = BitConverter.GetBytes(ch2_ch3_delta_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;

            src = BitConverter.GetBytes(ref_voltage_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;

            src = BitConverter.GetBytes(ch0_offset_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;

            src = BitConverter.GetBytes(ch0_gain_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;

            src = BitConverter.GetBytes(ch1_offset_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;

            src = BitConverter.GetBytes(ch1_gain_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;

            src = BitConverter.GetBytes(ch2_offset_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;

            src = BitConverter.GetBytes(ch2_gain_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;

            src = BitConverter.GetBytes(ch3_offset_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;

            src = BitConverter.GetBytes(ch3_gain_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;

            src = BitConverter.GetBytes(lo_thresh_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;

            src = BitConverter.GetBytes(hi_thresh_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;

            src = BitConverter.GetBytes(comp_ch_nr_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;

            // The sbyte is cast to byte, keeping the bit pattern, so -1 is stored as 255 and reads
            // back as -1.
            ba[pos] = (byte)i2c_addr_var;
            pos += 1;

            ba[pos] = (byte)state_var;
            pos += 1;

            src = BitConverter.GetBytes(waittime_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;

            src = BitConverter.GetBytes(adcparam_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 2;

            // Connection pairs are written from the descriptors in InIndex order, the inverse of
            // the reads in InitBlockDetails.
            ba[pos] = Ch0_Activ_Connection.BlockId;
            pos++;
            ba[pos] = Ch0_Activ_Connection.ValSel;
            pos++;

            ba[pos] = Ch1_Activ_Connection.BlockId;
            pos++;
            ba[pos] = Ch1_Activ_Connection.ValSel;
            pos++;

            ba[pos] = Ch2_Activ_Connection.BlockId;
            pos++;
            ba[pos] = Ch2_Activ_Connection.ValSel;
            pos++;

            ba[pos] = Ch3_Activ_Connection.BlockId;
            pos++;
            ba[pos] = Ch3_Activ_Connection.ValSel;
            pos++;

            ba[pos] = Ch0_Ch1_Delta_Activ_Connection.BlockId;
            pos++;
            ba[pos] = Ch0_Ch1_Delta_Activ_Connection.ValSel;
            pos++;

            ba[pos] = Ch0_Ch3_Delta_Activ_Connection.BlockId;
            pos++;
            ba[pos] = Ch0_Ch3_Delta_Activ_Connection.ValSel;
            pos++;

            ba[pos] = Ch1ch3_Delta_Activ_Connection.BlockId;
            pos++;
            ba[pos] = Ch1ch3_Delta_Activ_Connection.ValSel;
            pos++;

            ba[pos] = Ch2_Ch3_Delta_Activ_Connection.BlockId;
            pos++;
            ba[pos] = Ch2_Ch3_Delta_Activ_Connection.ValSel;
            pos++;

            ba[pos] = Ch0_Offset_Connection.BlockId;
            pos++;
            ba[pos] = Ch0_Offset_Connection.ValSel;
            pos++;

            ba[pos] = Ch0_Gain_Connection.BlockId;
            pos++;
            ba[pos] = Ch0_Gain_Connection.ValSel;
            pos++;

            ba[pos] = Ch1_Offset_Connection.BlockId;
            pos++;
            ba[pos] = Ch1_Offset_Connection.ValSel;
            pos++;

            ba[pos] = Ch1_Gain_Connection.BlockId;
            pos++;
            ba[pos] = Ch1_Gain_Connection.ValSel;
            pos++;

            ba[pos] = Ch2_Offset_Connection.BlockId;
            pos++;
            ba[pos] = Ch2_Offset_Connection.ValSel;
            pos++;

            ba[pos] = Ch2_Gain_Connection.BlockId;
            pos++;
            ba[pos] = Ch2_Gain_Connection.ValSel;
            pos++;

            ba[pos] = Ch3_Offset_Connection.BlockId;
            pos++;
            ba[pos] = Ch3_Offset_Connection.ValSel;
            pos++;

            ba[pos] = Ch3_Gain_Connection.BlockId;
            pos++;
            ba[pos] = Ch3_Gain_Connection.ValSel;
            pos++;

        }

        /// <summary>
        /// Digital enable inputs exposed as bools over bits 0 to 7 of DigiStateIn (masks 0x0001 to
        /// 0x0080). Each setter changes the word and notifies only when the bit actually changes.
        /// For example, with DigiStateIn 0x0005, setting digin_Ch1_Activ true gives 0x0007, while
        /// setting digin_Ch0_Activ true leaves it untouched and raises nothing. These setters make
        /// no device call of their own.
        /// </summary>
        public bool digin_Ch0_Activ
        {
            get { return (DigiStateIn & 0x0001) == 0 ? false : true; }
            set
            {
                bool Transfer = (DigiStateIn & 0x0001) == 0 ? false : true;
                if (value != Transfer)
                {
                    // The bitwise result is an int, so it is cast back to UInt16; clearing with
                    // ~0x0001 keeps every other bit of the word.
                    if (value == true) DigiStateIn = (UInt16)(DigiStateIn | 0x0001);
                    else DigiStateIn = (UInt16)(DigiStateIn & ~0x0001);
                    OnPropertyChanged("digin_Ch0_Activ");
                }
            }
        }
        public bool digin_Ch1_Activ
        {
            get { return (DigiStateIn & 0x0002) == 0 ? false : true; }
            set
            {
                bool Transfer = (DigiStateIn & 0x0002) == 0 ? false : true;
                if (value != Transfer)
                {
                    if (value == true) DigiStateIn = (UInt16)(DigiStateIn | 0x0002);
                    else DigiStateIn = (UInt16)(DigiStateIn & ~0x0002);
                    OnPropertyChanged("digin_Ch1_Activ");
                }
            }
        }
        public bool digin_Ch2_Activ
        {
            get { return (DigiStateIn & 0x0004) == 0 ? false : true; }
            set
            {
                bool Transfer = (DigiStateIn & 0x0004) == 0 ? false : true;
                if (value != Transfer)
                {
                    if (value == true) DigiStateIn = (UInt16)(DigiStateIn | 0x0004);
                    else DigiStateIn = (UInt16)(DigiStateIn & ~0x0004);
                    OnPropertyChanged("digin_Ch2_Activ");
                }
            }
        }
        public bool digin_Ch3_Activ
        {
            get { return (DigiStateIn & 0x0008) == 0 ? false : true; }
            set
            {
                bool Transfer = (DigiStateIn & 0x0008) == 0 ? false : true;
                if (value != Transfer)
                {
                    if (value == true) DigiStateIn = (UInt16)(DigiStateIn | 0x0008);
                    else DigiStateIn = (UInt16)(DigiStateIn & ~0x0008);
                    OnPropertyChanged("digin_Ch3_Activ");
                }
            }
        }
        /// <summary>
        /// Bit 4 (0x0010) enables the channel 0/1 difference; bits 5 to 7 follow for 0/3, 1/3 and
        /// 2/3.
        /// </summary>
        public bool digin_Ch0_Ch1_Delta_Activ
        {
            get { return (DigiStateIn & 0x0010) == 0 ? false : true; }
            set
            {
                bool Transfer = (DigiStateIn & 0x0010) == 0 ? false : true;
                if (value != Transfer)
                {
                    if (value == true) DigiStateIn = (UInt16)(DigiStateIn | 0x0010);
                    else DigiStateIn = (UInt16)(DigiStateIn & ~0x0010);
                    OnPropertyChanged("digin_Ch0_Ch1_Delta_Activ");
                }
            }
        }
        public bool digin_Ch0_Ch3_Delta_Activ
        {
            get { return (DigiStateIn & 0x0020) == 0 ? false : true; }
            set
            {
                bool Transfer = (DigiStateIn & 0x0020) == 0 ? false : true;
                if (value != Transfer)
                {
                    if (value == true) DigiStateIn = (UInt16)(DigiStateIn | 0x0020);
                    else DigiStateIn = (UInt16)(DigiStateIn & ~0x0020);
                    OnPropertyChanged("digin_Ch0_Ch3_Delta_Activ");
                }
            }
        }
        public bool digin_Ch1ch3_Delta_Activ
        {
            get { return (DigiStateIn & 0x0040) == 0 ? false : true; }
            set
            {
                bool Transfer = (DigiStateIn & 0x0040) == 0 ? false : true;
                if (value != Transfer)
                {
                    if (value == true) DigiStateIn = (UInt16)(DigiStateIn | 0x0040);
                    else DigiStateIn = (UInt16)(DigiStateIn & ~0x0040);
                    OnPropertyChanged("digin_Ch1ch3_Delta_Activ");
                }
            }
        }
        public bool digin_Ch2_Ch3_Delta_Activ
        {
            get { return (DigiStateIn & 0x0080) == 0 ? false : true; }
            set
            {
                bool Transfer = (DigiStateIn & 0x0080) == 0 ? false : true;
                if (value != Transfer)
                {
                    if (value == true) DigiStateIn = (UInt16)(DigiStateIn | 0x0080);
                    else DigiStateIn = (UInt16)(DigiStateIn & ~0x0080);
                    OnPropertyChanged("digin_Ch2_Ch3_Delta_Activ");
                }
            }
        }
        /// <summary>
        /// Output value properties share one pattern. On a real change the new value is first sent
        /// to the device as four bytes at Id * 200 + offset (here 80, so block 5 writes to 1080),
        /// then stored and announced. If Device or Device.commands is null, the value is only
        /// stored locally. Equal values skip both the write and the notification.
        /// </summary>
        public float adc_ch0_var
        {
            get { return _adc_ch0_var; }
            set
            {
                if (_adc_ch0_var != value)
                {
                    // The device write happens before the local field changes; the nested null
                    // checks let a block without a device or command channel still be edited
                    // locally.
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 80), 4, BitConverter.GetBytes(value));
                    _adc_ch0_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("adc_ch0_var"));
                }
            }
        }
        public float adc_ch1_var
        {
            get { return _adc_ch1_var; }
            set
            {
                if (_adc_ch1_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 84), 4, BitConverter.GetBytes(value));
                    _adc_ch1_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("adc_ch1_var"));
                }
            }
        }
        public float adc_ch2_var
        {
            get { return _adc_ch2_var; }
            set
            {
                if (_adc_ch2_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 88), 4, BitConverter.GetBytes(value));
                    _adc_ch2_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("adc_ch2_var"));
                }
            }
        }
        public float adc_ch3_var
        {
            get { return _adc_ch3_var; }
            set
            {
                if (_adc_ch3_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 92), 4, BitConverter.GetBytes(value));
                    _adc_ch3_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("adc_ch3_var"));
                }
            }
        }
        /// <summary>
        /// Difference outputs are written to 96, 100, 104 and 108. Assigning an output locally
        /// therefore also writes it to the device when a command channel exists, just like a
        /// setting.
        /// </summary>
        public float ch0_ch1_delta_var
        {
            get { return _ch0_ch1_delta_var; }
            set
            {
                if (_ch0_ch1_delta_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 96), 4, BitConverter.GetBytes(value));
                    _ch0_ch1_delta_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ch0_ch1_delta_var"));
                }
            }
        }
        public float ch0_ch3_delta_var
        {
            get { return _ch0_ch3_delta_var; }
            set
            {
                if (_ch0_ch3_delta_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 100), 4, BitConverter.GetBytes(value));
                    _ch0_ch3_delta_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ch0_ch3_delta_var"));
                }
            }
        }
        public float ch1_ch3_delta_var
        {
            get { return _ch1_ch3_delta_var; }
            set
            {
                if (_ch1_ch3_delta_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 104), 4, BitConverter.GetBytes(value));
                    _ch1_ch3_delta_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ch1_ch3_delta_var"));
                }
            }
        }
        public float ch2_ch3_delta_var
        {
            get { return _ch2_ch3_delta_var; }
            set
            {
                if (_ch2_ch3_delta_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 108), 4, BitConverter.GetBytes(value));
                    _ch2_ch3_delta_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ch2_ch3_delta_var"));
                }
            }
        }
        /// <summary>
        /// The reference voltage output is written to offset 112, the last of the output slots.
        /// </summary>
        public float ref_voltage_var
        {
            get { return _ref_voltage_var; }
            set
            {
                if (_ref_voltage_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 112), 4, BitConverter.GetBytes(value));
                    _ref_voltage_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ref_voltage_var"));
                }
            }
        }
        /// <summary>
        /// Offset/gain setters use the same literals as ch*_offset_var_memaddr and
        /// ch*_gain_var_memaddr (116 to 144). SetInConValue for valsel 8 to 15 goes through these
        /// setters, so an input value reaches the device immediately whenever a command channel
        /// exists.
        /// </summary>
        public float ch0_offset_var
        {
            get { return _ch0_offset_var; }
            set
            {
                if (_ch0_offset_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 116), 4, BitConverter.GetBytes(value));
                    _ch0_offset_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ch0_offset_var"));
                }
            }
        }
        /// <summary>
        /// Any float is accepted for a gain, including 0 or a negative value; no range check is
        /// made on offsets or gains.
        /// </summary>
        public float ch0_gain_var
        {
            get { return _ch0_gain_var; }
            set
            {
                if (_ch0_gain_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 120), 4, BitConverter.GetBytes(value));
                    _ch0_gain_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ch0_gain_var"));
                }
            }
        }
        public float ch1_offset_var
        {
            get { return _ch1_offset_var; }
            set
            {
                if (_ch1_offset_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 124), 4, BitConverter.GetBytes(value));
                    _ch1_offset_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ch1_offset_var"));
                }
            }
        }
        public float ch1_gain_var
        {
            get { return _ch1_gain_var; }
            set
            {
                if (_ch1_gain_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 128), 4, BitConverter.GetBytes(value));
                    _ch1_gain_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ch1_gain_var"));
                }
            }
        }
        public float ch2_offset_var
        {
            get { return _ch2_offset_var; }
            set
            {
                if (_ch2_offset_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 132), 4, BitConverter.GetBytes(value));
                    _ch2_offset_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ch2_offset_var"));
                }
            }
        }
        public float ch2_gain_var
        {
            get { return _ch2_gain_var; }
            set
            {
                if (_ch2_gain_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 136), 4, BitConverter.GetBytes(value));
                    _ch2_gain_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ch2_gain_var"));
                }
            }
        }
        public float ch3_offset_var
        {
            get { return _ch3_offset_var; }
            set
            {
                if (_ch3_offset_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 140), 4, BitConverter.GetBytes(value));
                    _ch3_offset_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ch3_offset_var"));
                }
            }
        }
        public float ch3_gain_var
        {
            get { return _ch3_gain_var; }
            set
            {
                if (_ch3_gain_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 144), 4, BitConverter.GetBytes(value));
                    _ch3_gain_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ch3_gain_var"));
                }
            }
        }
        /// <summary>
        /// Threshold setters write four-byte floats at 148 and 152; nothing here keeps the low
        /// threshold below the high one.
        /// </summary>
        public float lo_thresh_var
        {
            get { return _lo_thresh_var; }
            set
            {
                if (_lo_thresh_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 148), 4, BitConverter.GetBytes(value));
                    _lo_thresh_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("lo_thresh_var"));
                }
            }
        }
        public float hi_thresh_var
        {
            get { return _hi_thresh_var; }
            set
            {
                if (_hi_thresh_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 152), 4, BitConverter.GetBytes(value));
                    _hi_thresh_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("hi_thresh_var"));
                }
            }
        }
        /// <summary>
        /// The comparator channel number is written as a four-byte Int32 at 156 with no range
        /// limit.
        /// </summary>
        public Int32 comp_ch_nr_var
        {
            get { return _comp_ch_nr_var; }
            set
            {
                if (_comp_ch_nr_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 156), 4, BitConverter.GetBytes(value));
                    _comp_ch_nr_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("comp_ch_nr_var"));
                }
            }
        }
        /// <summary>
        /// The sbyte is widened to short, giving a two-byte array, while the command is given
        /// length 1 for offset 160.
        /// </summary>
        public sbyte i2c_addr_var
        {
            get { return _i2c_addr_var; }
            set
            {
                if (_i2c_addr_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 160), 1, BitConverter.GetBytes((short)value));
                    _i2c_addr_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("i2c_addr_var"));
                }
            }
        }
        /// <summary>
        /// Same one-byte write as i2c_addr_var, at offset 161. Its descriptor has CanEdit false,
        /// yet the setter still sends to the device when called.
        /// </summary>
        public sbyte state_var
        {
            get { return _state_var; }
            set
            {
                if (_state_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 161), 1, BitConverter.GetBytes((short)value));
                    _state_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("state_var"));
                }
            }
        }
        /// <summary>
        /// The wait time is sent as four bytes at 162, the full width of the uint.
        /// </summary>
        public UInt32 waittime_var
        {
            get { return _waittime_var; }
            set
            {
                if (_waittime_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 162), 4, BitConverter.GetBytes(value));
                    _waittime_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("waittime_var"));
                }
            }
        }
        /// <summary>
        /// adcparam is sent as the two bytes of the ushort at 166.
        /// </summary>
        public UInt16 adcparam_var
        {
            get { return _adcparam_var; }
            set
            {
                if (_adcparam_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null)
                            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 166), 2, BitConverter.GetBytes(value));
                    _adcparam_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("adcparam_var"));
                }
            }
        }
        /// <summary>
        /// Rebuilds InConnectionList, OutConnectionList and InternVariableList from the descriptor
        /// properties and recomputes the four connection counts. Every input's BlockId is reset to
        /// 0xFF and ValSel to 0, so calling this after a load drops the loaded connections. Input
        /// order here must stay InIndex 0 to 15, the order the serializers use.
        /// </summary>
        public void InitConnektionLists()
        {

            // Temporary lists collect the descriptors and are converted to arrays at the end, so
            // each call produces fresh arrays holding the same descriptor objects as the
            // properties.
            List<umsrBlockConnection> InConnectionCol = new List<umsrBlockConnection>();
            List<umsrBlockConnection> OutConnectionCol = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> InternVarDescList = new List<umsrInternVarDesc>();


            // Alle digitalen Eingänge aufnehmen
            Ch0_Activ_Connection.BlockId = 0xFF;
            Ch0_Activ_Connection.ValSel = 0;

            InConnectionCol.Add(Ch0_Activ_Connection);

            Ch1_Activ_Connection.BlockId = 0xFF;
            Ch1_Activ_Connection.ValSel = 0;

            InConnectionCol.Add(Ch1_Activ_Connection);

            Ch2_Activ_Connection.BlockId = 0xFF;
            Ch2_Activ_Connection.ValSel = 0;

            InConnectionCol.Add(Ch2_Activ_Connection);

            Ch3_Activ_Connection.BlockId = 0xFF;
            Ch3_Activ_Connection.ValSel = 0;

            InConnectionCol.Add(Ch3_Activ_Connection);

            Ch0_Ch1_Delta_Activ_Connection.BlockId = 0xFF;
            Ch0_Ch1_Delta_Activ_Connection.ValSel = 0;

            InConnectionCol.Add(Ch0_Ch1_Delta_Activ_Connection);

            Ch0_Ch3_Delta_Activ_Connection.BlockId = 0xFF;
            Ch0_Ch3_Delta_Activ_Connection.ValSel = 0;

            InConnectionCol.Add(Ch0_Ch3_Delta_Activ_Connection);

            Ch1ch3_Delta_Activ_Connection.BlockId = 0xFF;
            Ch1ch3_Delta_Activ_Connection.ValSel = 0;

            InConnectionCol.Add(Ch1ch3_Delta_Activ_Connection);

            Ch2_Ch3_Delta_Activ_Connection.BlockId = 0xFF;
            Ch2_Ch3_Delta_Activ_Connection.ValSel = 0;

            InConnectionCol.Add(Ch2_Ch3_Delta_Activ_Connection);

            // Alle numerischen Eingänge aufnehmen
            Ch0_Offset_Connection.BlockId = 0xFF;
            // Numeric inputs follow the digital ones and continue with InIndex 8 to 15.
            Ch0_Offset_Connection.ValSel = 0;

            InConnectionCol.Add(Ch0_Offset_Connection);

            Ch0_Gain_Connection.BlockId = 0xFF;
            Ch0_Gain_Connection.ValSel = 0;

            InConnectionCol.Add(Ch0_Gain_Connection);

            Ch1_Offset_Connection.BlockId = 0xFF;
            Ch1_Offset_Connection.ValSel = 0;

            InConnectionCol.Add(Ch1_Offset_Connection);

            Ch1_Gain_Connection.BlockId = 0xFF;
            Ch1_Gain_Connection.ValSel = 0;

            InConnectionCol.Add(Ch1_Gain_Connection);

            Ch2_Offset_Connection.BlockId = 0xFF;
            Ch2_Offset_Connection.ValSel = 0;

            InConnectionCol.Add(Ch2_Offset_Connection);

            Ch2_Gain_Connection.BlockId = 0xFF;
            Ch2_Gain_Connection.ValSel = 0;

            InConnectionCol.Add(Ch2_Gain_Connection);

            Ch3_Offset_Connection.BlockId = 0xFF;
            Ch3_Offset_Connection.ValSel = 0;

            InConnectionCol.Add(Ch3_Offset_Connection);

            Ch3_Gain_Connection.BlockId = 0xFF;
            Ch3_Gain_Connection.ValSel = 0;

            InConnectionCol.Add(Ch3_Gain_Connection);


            // Alle numerischen/digitalen Ausgänge aufnehmen
            OutConnectionCol.Add(Adc_Ch0_OutConnection);
            // Output descriptors keep their BlockId and ValSel untouched; only inputs are reset.
            OutConnectionCol.Add(Adc_Ch1_OutConnection);
            OutConnectionCol.Add(Adc_Ch2_OutConnection);
            OutConnectionCol.Add(Adc_Ch3_OutConnection);
            OutConnectionCol.Add(Ch0_Ch1_Delta_OutConnection);
            OutConnectionCol.Add(Ch0_Ch3_Delta_OutConnection);
            OutConnectionCol.Add(Ch1_Ch3_Delta_OutConnection);
            OutConnectionCol.Add(Ch2_Ch3_Delta_OutConnection);
            OutConnectionCol.Add(Ref_Voltage_OutConnection);


            // Interne Var Liste
            InternVarDescList.Add(Lo_Thresh_InternVarDesc);
            // Internal variable descriptors receive no parentblock reference, unlike the
            // connections below.
            InternVarDescList.Add(Hi_Thresh_InternVarDesc);
            InternVarDescList.Add(Comp_Ch_Nr_InternVarDesc);
            InternVarDescList.Add(I2c_Addr_InternVarDesc);
            InternVarDescList.Add(State_InternVarDesc);
            InternVarDescList.Add(Waittime_InternVarDesc);
            InternVarDescList.Add(Adcparam_InternVarDesc);

            // Die Anzahl in den entsprechenden Listen bilden
            NumericOutConnectionCount = (byte)OutConnectionCol.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            // With these descriptors the counts come out as 9 numeric outputs, 8 numeric inputs, 0
            // digital outputs and 8 digital inputs. Any type other than dig_type counts as
            // numeric, and the byte cast would wrap above 255.
            NumericInConnectionCout = (byte)InConnectionCol.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = (byte)OutConnectionCol.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = (byte)InConnectionCol.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Die Referenz des parentblocks setzen
            foreach (var item in InConnectionCol)
                item.parentblock = this;
            // Every input and output connection is given this block as its parentblock.
            foreach (var item in OutConnectionCol)
                item.parentblock = this;

            // Die Konversion in die Arrays machen
            InConnectionList = InConnectionCol.ToArray();
            // The new arrays replace any earlier ones; since they hold the same descriptor objects
            // as the properties, later edits through a property are visible through the lists.
            OutConnectionList = OutConnectionCol.ToArray();
            InternVariableList = InternVarDescList.ToArray();

        }



        // Input Wertübernahme und Sonstige Methoden für den Generischen Regler

        // bool
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Reads an input by valsel as bool. Valsel 0 to 7 test the matching DigiStateIn bit,
            // and 8 to 15 report true when the float setting is non-zero, so a default gain of 1
            // reads true and a default offset of 0 reads false. An unknown valsel returns false
            // and leaves val unchanged.
            switch (valsel)
            {
#pragma warning disable CS1522 // Um die Liste nachvollziehbar zu halten
                case   0: val = (DigiStateIn & 0x0001) != 0; return true;
                case   1: val = (DigiStateIn & 0x0002) != 0; return true;
                case   2: val = (DigiStateIn & 0x0004) != 0; return true;
                case   3: val = (DigiStateIn & 0x0008) != 0; return true;
                case   4: val = (DigiStateIn & 0x0010) != 0; return true;
                case   5: val = (DigiStateIn & 0x0020) != 0; return true;
                case   6: val = (DigiStateIn & 0x0040) != 0; return true;
                case   7: val = (DigiStateIn & 0x0080) != 0; return true;
                // The comparison with 0.0f makes -0.0f read false and NaN read true.
                case   8: val = !(ch0_offset_var == 0.0f); return true;
                case   9: val = !(ch0_gain_var == 0.0f); return true;
                case  10: val = !(ch1_offset_var == 0.0f); return true;
                case  11: val = !(ch1_gain_var == 0.0f); return true;
                case  12: val = !(ch2_offset_var == 0.0f); return true;
                case  13: val = !(ch2_gain_var == 0.0f); return true;
                case  14: val = !(ch3_offset_var == 0.0f); return true;
                case  15: val = !(ch3_gain_var == 0.0f); return true;
#pragma warning restore CS1522
                default: return false;
            }
        }
        // int
        public override bool GetInConValue(int valsel, ref int val)
        {
            // int view: bits give 0 or 1, and float settings are truncated toward zero, so a gain
            // of 1.9 reads 1 and an offset of -0.5 reads 0.
            switch (valsel)
            {
                case   0: val = (DigiStateIn & 0x0001) != 0 ? 1 : 0; return true;
                case   1: val = (DigiStateIn & 0x0002) != 0 ? 1 : 0; return true;
                case   2: val = (DigiStateIn & 0x0004) != 0 ? 1 : 0; return true;
                case   3: val = (DigiStateIn & 0x0008) != 0 ? 1 : 0; return true;
                case   4: val = (DigiStateIn & 0x0010) != 0 ? 1 : 0; return true;
                case   5: val = (DigiStateIn & 0x0020) != 0 ? 1 : 0; return true;
                case   6: val = (DigiStateIn & 0x0040) != 0 ? 1 : 0; return true;
                case   7: val = (DigiStateIn & 0x0080) != 0 ? 1 : 0; return true;
                case   8: val = (int)ch0_offset_var; return true;
                case   9: val = (int)ch0_gain_var; return true;
                case  10: val = (int)ch1_offset_var; return true;
                case  11: val = (int)ch1_gain_var; return true;
                case  12: val = (int)ch2_offset_var; return true;
                case  13: val = (int)ch2_gain_var; return true;
                case  14: val = (int)ch3_offset_var; return true;
                case  15: val = (int)ch3_gain_var; return true;
                default: return false;
            }
        }
        // float
        public override bool GetInConValue(int valsel, ref float val)
        {
            // float view: bits give 0 or 1, and settings are returned unchanged.
            switch (valsel)
            {
                case   0: val = (DigiStateIn & 0x0001) != 0 ? 1 : 0; return true;
                case   1: val = (DigiStateIn & 0x0002) != 0 ? 1 : 0; return true;
                case   2: val = (DigiStateIn & 0x0004) != 0 ? 1 : 0; return true;
                case   3: val = (DigiStateIn & 0x0008) != 0 ? 1 : 0; return true;
                case   4: val = (DigiStateIn & 0x0010) != 0 ? 1 : 0; return true;
                case   5: val = (DigiStateIn & 0x0020) != 0 ? 1 : 0; return true;
                case   6: val = (DigiStateIn & 0x0040) != 0 ? 1 : 0; return true;
                case   7: val = (DigiStateIn & 0x0080) != 0 ? 1 : 0; return true;
                case   8: val = (float)ch0_offset_var; return true;
                case   9: val = (float)ch0_gain_var; return true;
                case  10: val = (float)ch1_offset_var; return true;
                case  11: val = (float)ch1_gain_var; return true;
                case  12: val = (float)ch2_offset_var; return true;
                case  13: val = (float)ch2_gain_var; return true;
                case  14: val = (float)ch3_offset_var; return true;
                case  15: val = (float)ch3_gain_var; return true;
                default: return false;
            }
        }

        // universal
        public override double GetInConValue(int valsel)
        {
            // Universal double view without a success flag: an unknown valsel returns 0, which
            // cannot be told apart from a real 0 setting or a cleared bit.
            switch (valsel)
            {
                case   0: return (DigiStateIn & 0x0001) == 0 ? 0 : 1;
                case   1: return (DigiStateIn & 0x0002) == 0 ? 0 : 1;
                case   2: return (DigiStateIn & 0x0004) == 0 ? 0 : 1;
                case   3: return (DigiStateIn & 0x0008) == 0 ? 0 : 1;
                case   4: return (DigiStateIn & 0x0010) == 0 ? 0 : 1;
                case   5: return (DigiStateIn & 0x0020) == 0 ? 0 : 1;
                case   6: return (DigiStateIn & 0x0040) == 0 ? 0 : 1;
                case   7: return (DigiStateIn & 0x0080) == 0 ? 0 : 1;
                case   8: return ch0_offset_var;
                case   9: return ch0_gain_var;
                case  10: return ch1_offset_var;
                case  11: return ch1_gain_var;
                case  12: return ch2_offset_var;
                case  13: return ch2_gain_var;
                case  14: return ch3_offset_var;
                case  15: return ch3_gain_var;
                default: return 0;
            }
        }

        // bool
        public override void SetInConValue(int valsel, bool val)
        {
            // Writes an input by valsel. Bits 0 to 7 are set with OR, or cleared with an AND mask
            // that has only that bit zero; for example, 0xFFFD clears bit 1, turning 0x0007 into
            // 0x0005. Settings 8 to 15 become 1 or 0 through their property setters. An unknown
            // valsel does nothing.
            switch (valsel)
            {
                case   0: if (val == true) DigiStateIn |= 0x0001; else DigiStateIn &= 0xFFFE; break;
                case   1: if (val == true) DigiStateIn |= 0x0002; else DigiStateIn &= 0xFFFD; break;
                case   2: if (val == true) DigiStateIn |= 0x0004; else DigiStateIn &= 0xFFFB; break;
                case   3: if (val == true) DigiStateIn |= 0x0008; else DigiStateIn &= 0xFFF7; break;
                case   4: if (val == true) DigiStateIn |= 0x0010; else DigiStateIn &= 0xFFEF; break;
                case   5: if (val == true) DigiStateIn |= 0x0020; else DigiStateIn &= 0xFFDF; break;
                case   6: if (val == true) DigiStateIn |= 0x0040; else DigiStateIn &= 0xFFBF; break;
                case   7: if (val == true) DigiStateIn |= 0x0080; else DigiStateIn &= 0xFF7F; break;
                // A true bool becomes 1.0f and false becomes 0.0f, so setting a gain input false
                // zeroes that gain, and the setter sends it when a command channel exists.
                case   8: ch0_offset_var = val ? 1 : 0; break;
                case   9: ch0_gain_var = val ? 1 : 0; break;
                case  10: ch1_offset_var = val ? 1 : 0; break;
                case  11: ch1_gain_var = val ? 1 : 0; break;
                case  12: ch2_offset_var = val ? 1 : 0; break;
                case  13: ch2_gain_var = val ? 1 : 0; break;
                case  14: ch3_offset_var = val ? 1 : 0; break;
                case  15: ch3_gain_var = val ? 1 : 0; break;
                default: return;
            }
        }

        //int
        public override void SetInConValue(int valsel, int val)
        {
            // int overload: any non-zero value sets a bit. The implicit int-to-float conversion
            // can lose precision for magnitudes above 16777216.
            switch (valsel)
            {
                case   0: if (val != 0) DigiStateIn |= 0x0001; else DigiStateIn &= 0xFFFE; break;
                case   1: if (val != 0) DigiStateIn |= 0x0002; else DigiStateIn &= 0xFFFD; break;
                case   2: if (val != 0) DigiStateIn |= 0x0004; else DigiStateIn &= 0xFFFB; break;
                case   3: if (val != 0) DigiStateIn |= 0x0008; else DigiStateIn &= 0xFFF7; break;
                case   4: if (val != 0) DigiStateIn |= 0x0010; else DigiStateIn &= 0xFFEF; break;
                case   5: if (val != 0) DigiStateIn |= 0x0020; else DigiStateIn &= 0xFFDF; break;
                case   6: if (val != 0) DigiStateIn |= 0x0040; else DigiStateIn &= 0xFFBF; break;
                case   7: if (val != 0) DigiStateIn |= 0x0080; else DigiStateIn &= 0xFF7F; break;
                case   8: ch0_offset_var = val; break;
                case   9: ch0_gain_var = val; break;
                case  10: ch1_offset_var = val; break;
                case  11: ch1_gain_var = val; break;
                case  12: ch2_offset_var = val; break;
                case  13: ch2_gain_var = val; break;
                case  14: ch3_offset_var = val; break;
                case  15: ch3_gain_var = val; break;
                default: return;
            }
        }
        //float
        public override void SetInConValue(int valsel, float val)
        {
            // float overload: 0.0f and -0.0f both clear a bit because they compare equal to 0,
            // while NaN compares unequal and sets it.
            switch (valsel)
            {
                case   0: if (val != 0) DigiStateIn |= 0x0001; else DigiStateIn &= 0xFFFE; break;
                case   1: if (val != 0) DigiStateIn |= 0x0002; else DigiStateIn &= 0xFFFD; break;
                case   2: if (val != 0) DigiStateIn |= 0x0004; else DigiStateIn &= 0xFFFB; break;
                case   3: if (val != 0) DigiStateIn |= 0x0008; else DigiStateIn &= 0xFFF7; break;
                case   4: if (val != 0) DigiStateIn |= 0x0010; else DigiStateIn &= 0xFFEF; break;
                case   5: if (val != 0) DigiStateIn |= 0x0020; else DigiStateIn &= 0xFFDF; break;
                case   6: if (val != 0) DigiStateIn |= 0x0040; else DigiStateIn &= 0xFFBF; break;
                case   7: if (val != 0) DigiStateIn |= 0x0080; else DigiStateIn &= 0xFF7F; break;
                // The float cast is a no-op; the value goes straight through the property setter.
                case   8: ch0_offset_var = (float)val; break;
                case   9: ch0_gain_var = (float)val; break;
                case  10: ch1_offset_var = (float)val; break;
                case  11: ch1_gain_var = (float)val; break;
                case  12: ch2_offset_var = (float)val; break;
                case  13: ch2_gain_var = (float)val; break;
                case  14: ch3_offset_var = (float)val; break;
                case  15: ch3_gain_var = (float)val; break;
                default: return;
            }
        }
        /// <summary>
        /// Sendet ein Datenpaket an den Block um seinen Input zu ändern
        /// </summary>
        /// <param name="valsel"></param>
        public override void WriteInValaue(int valsel)
        {
            // Sends one input's current value to the device at Id * 200 + writeaddr. For the
            // digital inputs, the whole DigiStateIn word goes to DigiStateInAddrOffset, so all its
            // bits are written together. For valsel 8 to 15, the four float bytes go to the
            // matching memaddr field; valsel 11, for example, writes to 128.
            byte[] DataWriteArray = null;
            int writeaddr = 0;

            // If the lock is not obtained within 1000 ms, the method returns without sending
            // anything and without signalling an error.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))       // Wenn undefinierter Blockstatus, nicht überschreiben
                return;

            try
            {
                switch (valsel)
                {
                    // All eight digital valsels share one case because they all send the same
                    // DigiStateIn word.
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        DataWriteArray = BitConverter.GetBytes(DigiStateIn);
                        writeaddr = DigiStateInAddrOffset;
                        break;

                    // Values are read from the properties at send time. A SetInConValue followed
                    // by WriteInValaue therefore sends the new value; for valsel 8 to 15 the
                    // setter has already sent it once.
                    case 8: DataWriteArray = BitConverter.GetBytes(ch0_offset_var); writeaddr = ch0_offset_var_memaddr; break;
                    case 9: DataWriteArray = BitConverter.GetBytes(ch0_gain_var); writeaddr = ch0_gain_var_memaddr; break;
                    case 10: DataWriteArray = BitConverter.GetBytes(ch1_offset_var); writeaddr = ch1_offset_var_memaddr; break;
                    case 11: DataWriteArray = BitConverter.GetBytes(ch1_gain_var); writeaddr = ch1_gain_var_memaddr; break;
                    case 12: DataWriteArray = BitConverter.GetBytes(ch2_offset_var); writeaddr = ch2_offset_var_memaddr; break;
                    case 13: DataWriteArray = BitConverter.GetBytes(ch2_gain_var); writeaddr = ch2_gain_var_memaddr; break;
                    case 14: DataWriteArray = BitConverter.GetBytes(ch3_offset_var); writeaddr = ch3_offset_var_memaddr; break;
                    case 15: DataWriteArray = BitConverter.GetBytes(ch3_gain_var); writeaddr = ch3_gain_var_memaddr; break;
                    // Any other valsel leaves DataWriteArray null, so nothing is sent.
                    default: break;
                }

                // The write length comes from the byte array itself, four bytes for a float
                // setting.
                if (DataWriteArray != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + writeaddr), (uint)DataWriteArray.Length, DataWriteArray);
            }
            finally
            {
                // The lock is released in finally, so an exception from the command call does not
                // leave DataUpdateLock held, which would make later writes time out.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }
        // bool
        public override bool GetConValue(int valsel, ref bool val)
        {
            // Reads outputs by valsel 35 to 43 plus the block Status at 200; as bool, each is true
            // when non-zero. Other numbers, including the input range 0 to 15, return false and
            // leave val unchanged.
            switch (valsel)
            {
#pragma warning disable CS1522 // Um die Liste nachvollziehbar zu halten
                case  35: val = !(adc_ch0_var == 0.0f); return true;
                case  36: val = !(adc_ch1_var == 0.0f); return true;
                case  37: val = !(adc_ch2_var == 0.0f); return true;
                case  38: val = !(adc_ch3_var == 0.0f); return true;
                case  39: val = !(ch0_ch1_delta_var == 0.0f); return true;
                case  40: val = !(ch0_ch3_delta_var == 0.0f); return true;
                case  41: val = !(ch1_ch3_delta_var == 0.0f); return true;
                case  42: val = !(ch2_ch3_delta_var == 0.0f); return true;
                case  43: val = !(ref_voltage_var == 0.0f); return true;
#pragma warning restore CS1522
                // Status is reachable as valsel 200 in all three typed getters.
                case 200: val = (0 != Status) ? true : false; return true;
                default: return false;
            }
        }
        // int
        public override bool GetConValue(int valsel, ref int val)
        {
            // int view truncates the float outputs toward zero, so a 3.7 reading gives 3; Status
            // is returned as is.
            switch (valsel)
            {
                case  35: val = (int)adc_ch0_var; return true;
                case  36: val = (int)adc_ch1_var; return true;
                case  37: val = (int)adc_ch2_var; return true;
                case  38: val = (int)adc_ch3_var; return true;
                case  39: val = (int)ch0_ch1_delta_var; return true;
                case  40: val = (int)ch0_ch3_delta_var; return true;
                case  41: val = (int)ch1_ch3_delta_var; return true;
                case  42: val = (int)ch2_ch3_delta_var; return true;
                case  43: val = (int)ref_voltage_var; return true;
                case 200: val = Status; return true;
                default: return false;
            }
        }
        // float
        public override bool GetConValue(int valsel, ref float val)
        {
            // float view returns the outputs unchanged and Status converted to float.
            switch (valsel)
            {
                case  35: val = (float)adc_ch0_var; return true;
                case  36: val = (float)adc_ch1_var; return true;
                case  37: val = (float)adc_ch2_var; return true;
                case  38: val = (float)adc_ch3_var; return true;
                case  39: val = (float)ch0_ch1_delta_var; return true;
                case  40: val = (float)ch0_ch3_delta_var; return true;
                case  41: val = (float)ch1_ch3_delta_var; return true;
                case  42: val = (float)ch2_ch3_delta_var; return true;
                case  43: val = (float)ref_voltage_var; return true;
                case 200: val = (float)Status; return true;
                default: return false;
            }
        }

        /// <summary>
        /// Reports float for the nine outputs and int for Status at 200; any other valsel,
        /// including input numbers 0 to 15, gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
#pragma warning disable CS1522 // Um die Liste nachvollziehbar zu halten
                case  35: return BlockConnectionDataTyp.float_type;
                case  36: return BlockConnectionDataTyp.float_type;
                case  37: return BlockConnectionDataTyp.float_type;
                case  38: return BlockConnectionDataTyp.float_type;
                case  39: return BlockConnectionDataTyp.float_type;
                case  40: return BlockConnectionDataTyp.float_type;
                case  41: return BlockConnectionDataTyp.float_type;
                case  42: return BlockConnectionDataTyp.float_type;
                case  43: return BlockConnectionDataTyp.float_type;
#pragma warning restore CS1522
                case 200: return BlockConnectionDataTyp.int_type;
                default: break;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Input types mirror the descriptors: 0 to 7 are dig_type, 8 to 15 float_type, anything
        /// else No. Keep this in step with InConnectionCol and the GetInConValue switches when an
        /// input is added.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case   0: return BlockConnectionDataTyp.dig_type;
                case   1: return BlockConnectionDataTyp.dig_type;
                case   2: return BlockConnectionDataTyp.dig_type;
                case   3: return BlockConnectionDataTyp.dig_type;
                case   4: return BlockConnectionDataTyp.dig_type;
                case   5: return BlockConnectionDataTyp.dig_type;
                case   6: return BlockConnectionDataTyp.dig_type;
                case   7: return BlockConnectionDataTyp.dig_type;
                case   8: return BlockConnectionDataTyp.float_type;
                case   9: return BlockConnectionDataTyp.float_type;
                case  10: return BlockConnectionDataTyp.float_type;
                case  11: return BlockConnectionDataTyp.float_type;
                case  12: return BlockConnectionDataTyp.float_type;
                case  13: return BlockConnectionDataTyp.float_type;
                case  14: return BlockConnectionDataTyp.float_type;
                case  15: return BlockConnectionDataTyp.float_type;
                default: break;
            }
            return BlockConnectionDataTyp.No;
        }


    }
}
