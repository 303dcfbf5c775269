/*
 * Represents a Wi-Fi diagnostic function block. It has two digital inputs (enable and a
 * rising-edge reset), seven digital outputs that each have an inverted twin, and eighteen numeric
 * outputs: seventeen Int32 and one float. Every constructor runs SetDefaults, which zeroes the
 * values and builds the connection arrays; wiring loaded from bytes must come afterwards because
 * that step resets it. InitBlockDetails and GetBlockDetails share one 76-byte layout,
 * BlockDataDetailsUpdate refreshes only its 72 value bytes, and each value setter also writes four
 * bytes to the device at Id*200 plus an offset. Selector-based getters and setters map connections
 * onto DigiStateIn, DigiStateOut, the values and Status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.Json;

using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Every device address for an instance is computed as Id*200 plus an offset. The numeric
    /// values sit at offsets 80 to 148 in four-byte steps. The enable and reset wiring bytes are
    /// recorded at 152 and 154, so all of these stay below the next instance's start at (Id+1)*200.
    /// </summary>
    public class umsrBlock_System_Wifi_Diagnose : umsrBlock
    {
        /// <summary>
        /// Backing store for the eighteen values exposed by the public properties below.
        /// InitBlockDetails and BlockDataDetailsUpdate assign these fields directly, so loading or
        /// refreshing from device bytes never triggers the device write that the property setters
        /// perform. Their declaration order is also the byte order of every layout in this class.
        /// </summary>
        private Int32 _rssi_var;
        private Int32 _channel_var;
        private Int32 _second_channel_var;
        private Int32 _phy_mode_var;
        /// <summary>
        /// The only float among the values. It still occupies four bytes in every layout, so the
        /// values after it keep their four-byte spacing: 96 for this one, then 100 for rx_rssi.
        /// </summary>
        private float _tx_power_var;
        private Int32 _rx_rssi_var;
        private Int32 _rx_noise_floor_var;
        private Int32 _rx_rate_var;
        private Int32 _rx_mcs_var;
        private Int32 _rx_ampdu_count_var;
        private Int32 _rx_state_var;
        private Int32 _rx_antenna_var;
        private Int32 _rx_length_var;
        private Int32 _rx_sig_mode_var;
        private Int32 _disconnect_count_var;
        private Int32 _reconnect_count_var;
        private Int32 _disconnect_reason_var;
        private Int32 _disconnect_rssi_var;

        /// <summary>
        /// Turns an initialization status code into a localized message. Only codes 1, 2, 3 and 16
        /// have block-specific text here. Any other code, including 0, is passed to the base
        /// implementation, so codes shared by all blocks keep a single wording.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 1:
                    return valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__Status_PLATFORM_NOT_SUPPORTED;
                case 2:
                    return valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__Status_BANDWIDTH_INVALID;
                case 3:
                    return valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__Status_TX_POWER_INVALID;
                // Code 16 is handled alongside 1 to 3, while codes 4 to 15 have no case and fall
                // through to the base class.
                case 16:
                    return valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__Status_FUNCTION_UNAVAILABLE;

            }
            return base.GetInitStatusDescription(code);
        }


        /// <summary>
        /// Digital enable input, bound to bit 0 of DigiStateIn. Its ConID of 0 is the selector that
        /// GetInConValue, SetInConValue and WriteInValaue use for it. Its wiring bytes (source
        /// BlockId, then ValSel) are recorded at offset 152, exactly where the last numeric value
        /// ends (148 + 4 = 152).
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 152,
            var_mem_offset_addr = 60,
            ConID = 0,
        };

        /// <summary>
        /// Declares that this block has an enable input; IsEnableInSet below reports its live state
        /// from DigiStateIn bit 0.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;


        /// <summary>
        /// Digital reset input on bit 1 of DigiStateIn, selector 1. It is the only connection here
        /// flagged RisingEdgeIn. Its wiring offset of 154 is two bytes after the enable input's
        /// 152, which matches the BlockId and ValSel byte pair that InitBlockDetails reads for each
        /// input.
        /// </summary>
        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__din__RESET_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Reset_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "reset",
            conection_mem_offset_addr = 154,
            var_mem_offset_addr = 60,
            ConID = 1,
        };
        /// <summary>
        /// First digital output: bit 0 of DigiStateOut, with ConID 0, read back through GetConValue
        /// selector 0. Together with RSSI_OutConnection it is one of the two outputs that leave
        /// ShowDiagramLine at its default instead of setting it to false.
        /// </summary>
        public umsrBlockConnection LINK_BANDWIDTH_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__dout__LINK_BANDWIDTH_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "LINK_BANDWIDTH_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "LINK_BANDWIDTH",
            var_mem_offset_addr = 60,
            ConID= 0,
        };

        /// <summary>
        /// Inverted twin of the bit-0 output. Its ConID is the bit number plus 16 (0 + 16 = 16),
        /// and GetConValue answers selector 16 by testing that bit 0 is clear, not by reading a
        /// separate bit. The same +16 rule gives selectors 17 through 22 for the other six twins.
        /// </summary>
        public umsrBlockConnection NotLINK_BANDWIDTH_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__dout__LINK_BANDWIDTH_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotLINK_BANDWIDTH_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 16,
        };
        /// <summary>
        /// Digital output on bit 1 of DigiStateOut, read by GetConValue selector 1 and by
        /// digout_LINK_VALID.
        /// </summary>
        public umsrBlockConnection LINK_VALID_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__dout__LINK_VALID_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "LINK_VALID_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "LINK_VALID",
            var_mem_offset_addr = 60,
            ConID = 1,
        };

        /// <summary>
        /// Inverted bit-1 output. Selector 17 (1 + 16) yields true while bit 1 is clear.
        /// </summary>
        public umsrBlockConnection NotLINK_VALID_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__dout__LINK_VALID_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotLINK_VALID_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 17,
        };
        /// <summary>
        /// Digital output on bit 2, selector 2; digout_RX_BANDWIDTH reads the same bit.
        /// </summary>
        public umsrBlockConnection RX_BANDWIDTH_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__dout__RX_BANDWIDTH_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit2",
            BindingConnectionVar = "RX_BANDWIDTH_OutConnection",
            InIndex = 2,
            IsIn = false,
            Label = "RX_BANDWIDTH",
            var_mem_offset_addr = 60,
            ConID = 2,
        };

        /// <summary>
        /// Inverted bit-2 output, selector 18 (2 + 16).
        /// </summary>
        public umsrBlockConnection NotRX_BANDWIDTH_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__dout__RX_BANDWIDTH_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit18",
            BindingConnectionVar = "NotRX_BANDWIDTH_OutConnection",
            CanInSet = true,
            InIndex = 18,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 18,
        };
        /// <summary>
        /// Digital output on bit 3, selector 3, mirrored by digout_RX_SGI.
        /// </summary>
        public umsrBlockConnection RX_SGI_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__dout__RX_SGI_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit3",
            BindingConnectionVar = "RX_SGI_OutConnection",
            InIndex = 3,
            IsIn = false,
            Label = "RX_SGI",
            var_mem_offset_addr = 60,
            ConID = 3,
        };

        /// <summary>
        /// Inverted bit-3 output, selector 19 (3 + 16).
        /// </summary>
        public umsrBlockConnection NotRX_SGI_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__dout__RX_SGI_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit19",
            BindingConnectionVar = "NotRX_SGI_OutConnection",
            CanInSet = true,
            InIndex = 19,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 19,
        };
        /// <summary>
        /// Digital output on bit 4, selector 4, mirrored by digout_RX_STBC.
        /// </summary>
        public umsrBlockConnection RX_STBC_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__dout__RX_STBC_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit4",
            BindingConnectionVar = "RX_STBC_OutConnection",
            InIndex = 4,
            IsIn = false,
            Label = "RX_STBC",
            var_mem_offset_addr = 60,
            ConID = 4,
        };

        /// <summary>
        /// Inverted bit-4 output, selector 20 (4 + 16).
        /// </summary>
        public umsrBlockConnection NotRX_STBC_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__dout__RX_STBC_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit20",
            BindingConnectionVar = "NotRX_STBC_OutConnection",
            CanInSet = true,
            InIndex = 20,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 20,
        };
        /// <summary>
        /// Digital output on bit 5, selector 5, mirrored by digout_RX_LDPC.
        /// </summary>
        public umsrBlockConnection RX_LDPC_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__dout__RX_LDPC_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit5",
            BindingConnectionVar = "RX_LDPC_OutConnection",
            InIndex = 5,
            IsIn = false,
            Label = "RX_LDPC",
            var_mem_offset_addr = 60,
            ConID = 5,
        };

        /// <summary>
        /// Inverted bit-5 output, selector 21 (5 + 16).
        /// </summary>
        public umsrBlockConnection NotRX_LDPC_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__dout__RX_LDPC_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit21",
            BindingConnectionVar = "NotRX_LDPC_OutConnection",
            CanInSet = true,
            InIndex = 21,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 21,
        };
        /// <summary>
        /// Digital output on bit 6, the highest DigiStateOut bit this block maps, selector 6.
        /// </summary>
        public umsrBlockConnection RX_AGGREGATION_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__dout__RX_AGGREGATION_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit6",
            BindingConnectionVar = "RX_AGGREGATION_OutConnection",
            InIndex = 6,
            IsIn = false,
            Label = "RX_AGGREGATION",
            var_mem_offset_addr = 60,
            ConID = 6,
        };

        /// <summary>
        /// Inverted bit-6 output, selector 22 (6 + 16), the last digital selector before the
        /// numeric range starting at 35.
        /// </summary>
        public umsrBlockConnection NotRX_AGGREGATION_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__dout__RX_AGGREGATION_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit22",
            BindingConnectionVar = "NotRX_AGGREGATION_OutConnection",
            CanInSet = true,
            InIndex = 22,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 22,
        };
        /// <summary>
        /// First of the eighteen numeric outputs, which use selectors 35 to 52 in the same order as
        /// the backing fields. Its var_mem_offset_addr of 80 equals the offset the rssi_var setter
        /// writes to, so for a block with Id 2 the value is at 2*200 + 80 = 480.
        /// </summary>
        public umsrBlockConnection RSSI_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "RSSI_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__nout__RSSI__Desc,
            BindingVar = "rssi_var",
            InIndex = 35,
            IsIn = true,
            Label = "RSSI",
            var_mem_offset_addr = 80,
            ConID = 35,
        };

        /// <summary>
        /// Selector 36 at offset 84. Each following numeric output adds 1 to the selector and 4 to
        /// the offset, so selector n maps to offset 80 + 4*(n - 35); for example, selector 52 maps
        /// to 148.
        /// </summary>
        public umsrBlockConnection CHANNEL_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "CHANNEL_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__nout__CHANNEL__Desc,
            ShowDiagramLine = false,
            BindingVar = "channel_var",
            InIndex = 36,
            IsIn = true,
            Label = "CHANNEL",
            var_mem_offset_addr = 84,
            ConID = 36,
        };

        /// <summary>
        /// Selector 37, offset 88 (80 + 4*2).
        /// </summary>
        public umsrBlockConnection SECOND_CHANNEL_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "SECOND_CHANNEL_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__nout__SECOND_CHANNEL__Desc,
            ShowDiagramLine = false,
            BindingVar = "second_channel_var",
            InIndex = 37,
            IsIn = true,
            Label = "SECOND_CHANNEL",
            var_mem_offset_addr = 88,
            ConID = 37,
        };

        /// <summary>
        /// Selector 38, offset 92 (80 + 4*3).
        /// </summary>
        public umsrBlockConnection PHY_MODE_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "PHY_MODE_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__nout__PHY_MODE__Desc,
            ShowDiagramLine = false,
            BindingVar = "phy_mode_var",
            InIndex = 38,
            IsIn = true,
            Label = "PHY_MODE",
            var_mem_offset_addr = 92,
            ConID = 38,
        };

        /// <summary>
        /// The single float_type output, selector 39 at offset 96. GetOutConnectionDataTyp reports
        /// float only for this selector, and the Int32 overload of GetConValue truncates it.
        /// </summary>
        public umsrBlockConnection TX_POWER_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "TX_POWER_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__nout__TX_POWER__Desc,
            ShowDiagramLine = false,
            BindingVar = "tx_power_var",
            InIndex = 39,
            IsIn = true,
            Label = "TX_POWER",
            var_mem_offset_addr = 96,
            ConID = 39,
        };

        /// <summary>
        /// Selector 40, offset 100 (80 + 4*5).
        /// </summary>
        public umsrBlockConnection RX_RSSI_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "RX_RSSI_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__nout__RX_RSSI__Desc,
            ShowDiagramLine = false,
            BindingVar = "rx_rssi_var",
            InIndex = 40,
            IsIn = true,
            Label = "RX_RSSI",
            var_mem_offset_addr = 100,
            ConID = 40,
        };

        /// <summary>
        /// Selector 41, offset 104.
        /// </summary>
        public umsrBlockConnection RX_NOISE_FLOOR_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "RX_NOISE_FLOOR_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__nout__RX_NOISE_FLOOR__Desc,
            ShowDiagramLine = false,
            BindingVar = "rx_noise_floor_var",
            InIndex = 41,
            IsIn = true,
            Label = "RX_NOISE_FLOOR",
            var_mem_offset_addr = 104,
            ConID = 41,
        };

        /// <summary>
        /// Selector 42, offset 108.
        /// </summary>
        public umsrBlockConnection RX_RATE_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "RX_RATE_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__nout__RX_RATE__Desc,
            ShowDiagramLine = false,
            BindingVar = "rx_rate_var",
            InIndex = 42,
            IsIn = true,
            Label = "RX_RATE",
            var_mem_offset_addr = 108,
            ConID = 42,
        };

        /// <summary>
        /// Selector 43, offset 112.
        /// </summary>
        public umsrBlockConnection RX_MCS_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "RX_MCS_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__nout__RX_MCS__Desc,
            ShowDiagramLine = false,
            BindingVar = "rx_mcs_var",
            InIndex = 43,
            IsIn = true,
            Label = "RX_MCS",
            var_mem_offset_addr = 112,
            ConID = 43,
        };

        /// <summary>
        /// Selector 44, offset 116.
        /// </summary>
        public umsrBlockConnection RX_AMPDU_COUNT_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "RX_AMPDU_COUNT_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__nout__RX_AMPDU_COUNT__Desc,
            ShowDiagramLine = false,
            BindingVar = "rx_ampdu_count_var",
            InIndex = 44,
            IsIn = true,
            Label = "RX_AMPDU_COUNT",
            var_mem_offset_addr = 116,
            ConID = 44,
        };

        /// <summary>
        /// Selector 45, offset 120.
        /// </summary>
        public umsrBlockConnection RX_STATE_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "RX_STATE_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__nout__RX_STATE__Desc,
            ShowDiagramLine = false,
            BindingVar = "rx_state_var",
            InIndex = 45,
            IsIn = true,
            Label = "RX_STATE",
            var_mem_offset_addr = 120,
            ConID = 45,
        };

        /// <summary>
        /// Selector 46, offset 124.
        /// </summary>
        public umsrBlockConnection RX_ANTENNA_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "RX_ANTENNA_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__nout__RX_ANTENNA__Desc,
            ShowDiagramLine = false,
            BindingVar = "rx_antenna_var",
            InIndex = 46,
            IsIn = true,
            Label = "RX_ANTENNA",
            var_mem_offset_addr = 124,
            ConID = 46,
        };

        /// <summary>
        /// Selector 47, offset 128.
        /// </summary>
        public umsrBlockConnection RX_LENGTH_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "RX_LENGTH_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__nout__RX_LENGTH__Desc,
            ShowDiagramLine = false,
            BindingVar = "rx_length_var",
            InIndex = 47,
            IsIn = true,
            Label = "RX_LENGTH",
            var_mem_offset_addr = 128,
            ConID = 47,
        };

        /// <summary>
        /// Selector 48, offset 132.
        /// </summary>
        public umsrBlockConnection RX_SIG_MODE_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "RX_SIG_MODE_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__nout__RX_SIG_MODE__Desc,
            ShowDiagramLine = false,
            BindingVar = "rx_sig_mode_var",
            InIndex = 48,
            IsIn = true,
            Label = "RX_SIG_MODE",
            var_mem_offset_addr = 132,
            ConID = 48,
        };

        /// <summary>
        /// Selector 49, offset 136.
        /// </summary>
        public umsrBlockConnection DISCONNECT_COUNT_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "DISCONNECT_COUNT_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__nout__DISCONNECT_COUNT__Desc,
            ShowDiagramLine = false,
            BindingVar = "disconnect_count_var",
            InIndex = 49,
            IsIn = true,
            Label = "DISCONNECT_COUNT",
            var_mem_offset_addr = 136,
            ConID = 49,
        };

        /// <summary>
        /// Selector 50, offset 140.
        /// </summary>
        public umsrBlockConnection RECONNECT_COUNT_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "RECONNECT_COUNT_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__nout__RECONNECT_COUNT__Desc,
            ShowDiagramLine = false,
            BindingVar = "reconnect_count_var",
            InIndex = 50,
            IsIn = true,
            Label = "RECONNECT_COUNT",
            var_mem_offset_addr = 140,
            ConID = 50,
        };

        /// <summary>
        /// Selector 51, offset 144.
        /// </summary>
        public umsrBlockConnection DISCONNECT_REASON_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "DISCONNECT_REASON_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__nout__DISCONNECT_REASON__Desc,
            ShowDiagramLine = false,
            BindingVar = "disconnect_reason_var",
            InIndex = 51,
            IsIn = true,
            Label = "DISCONNECT_REASON",
            var_mem_offset_addr = 144,
            ConID = 51,
        };

        /// <summary>
        /// Last numeric output, selector 52 at offset 148. Its four bytes end at 152, where the
        /// enable input's wiring bytes begin.
        /// </summary>
        public umsrBlockConnection DISCONNECT_RSSI_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "DISCONNECT_RSSI_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__nout__DISCONNECT_RSSI__Desc,
            ShowDiagramLine = false,
            BindingVar = "disconnect_rssi_var",
            InIndex = 52,
            IsIn = true,
            Label = "DISCONNECT_RSSI",
            var_mem_offset_addr = 148,
            ConID = 52,
        };
        /// <summary>
        /// Offsets of each value inside the block's configuration memory, identical to the
        /// var_mem_offset_addr values on the numeric connections. The property setters use their
        /// own literal offsets rather than these fields, so changing a number here alone does not
        /// change where a setter writes.
        /// </summary>
        public int rssi_var_memaddr = 80;
        public int channel_var_memaddr = 84;
        public int second_channel_var_memaddr = 88;
        public int phy_mode_var_memaddr = 92;
        /// <summary>
        /// Offset of the float value, in the same four-byte step as its Int32 neighbours.
        /// </summary>
        public int tx_power_var_memaddr = 96;
        public int rx_rssi_var_memaddr = 100;
        public int rx_noise_floor_var_memaddr = 104;
        public int rx_rate_var_memaddr = 108;
        public int rx_mcs_var_memaddr = 112;
        public int rx_ampdu_count_var_memaddr = 116;
        public int rx_state_var_memaddr = 120;
        public int rx_antenna_var_memaddr = 124;
        public int rx_length_var_memaddr = 128;
        public int rx_sig_mode_var_memaddr = 132;
        public int disconnect_count_var_memaddr = 136;
        public int reconnect_count_var_memaddr = 140;
        public int disconnect_reason_var_memaddr = 144;
        public int disconnect_rssi_var_memaddr = 148;

        /// <summary>
        /// Creates a block with default settings only; this constructor does not assign Id or
        /// MetaInfo.ExtCode.
        /// </summary>
        public umsrBlock_System_Wifi_Diagnose(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Creates a block for a given Id and ext code. SetDefaults already runs InitByExtCode
        /// once, before MetaInfo.ExtCode is assigned. The second call after the assignment makes it
        /// run with the requested code rather than the value SetDefaults saw.
        /// </summary>
        public umsrBlock_System_Wifi_Diagnose(umsrDevice dev, byte id, Int32 ExtCode = 0) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Creates a block and loads it from a byte image. SetDefaults must run before BlockInit,
        /// because SetDefaults rebuilds the connection lists and resets both inputs' wiring to
        /// BlockId 255. In this order, whatever BlockInit loads afterwards is not overwritten by
        /// those defaults.
        /// </summary>
        public umsrBlock_System_Wifi_Diagnose(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            this.Id = id;
            this.SetDefaults();
            this.BlockInit(id, ba);
            // Repeated after loading so that InitByExtCode runs against the state BlockInit left
            // behind.
            InitByExtCode();
        }

        /// <summary>
        /// Restores default descriptive data, zero values and fresh connection lists. Every
        /// constructor calls it before anything is loaded, so it must not rely on state read from
        /// bytes.
        /// </summary>
        public override void SetDefaults()
        {
            this.DataLength = 92;
            this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SYSTEM;
            this.BlockName = valleLia.Resources.API_Strings.BFGroup__system__Name;
            this.BlockLabel = "Sys";
            this.BlockDesc = valleLia.Resources.API_Strings.BFGroup__system__Desc;
            this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SYSTEM_WIFI_DIAGNOSE;
            this.Name = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__Name;
            this.Desc = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__Desc;
            this.Label = "Wifi";
            this.SymbolFile = "block_image2/wifi.png";
            this.SymbolFileOrg = "block_image2/wifi.png";
            this.ValueVataTyp = 128;
            this.IsRealIO = true;
            this.MetaInfo.Format = (Int16)0;
            this.MetaInfo.Name = valleLia.Resources.API_Strings.BF_system__WIFI_DIAGNOSE__DefaultName;
            this.MetaInfo.PosX = (UInt16)0;
            this.MetaInfo.PosY = (UInt16)0;
            this.MetaInfo.ImgAlt = 0;
            this.MetaInfo.SizeY = (UInt16)100;
            this.MetaInfo.Unit = "";
            this.MetaInfo.Setting = (UInt16)65535;
            // ParamBitField is created only on the first call. Later calls to SetDefaults keep the
            // same instance; they only reset Param and raise change notifications for all of its
            // properties.
            if (ParamBitField == null)
            {
                this.ParamBitField = new Param_System_Wifi_DiagnoseClass(this);
            }
            this.Param = (byte)0;
            this.ParamBitField?.AllPropertychanged();
            this.DigiStateIn = (UInt16)0;
            this.DigiStateIn = (UInt16)0;
            // The values are reset through the public setters, not the backing fields. On a new
            // instance the fields are already zero, so each setter returns at once. On a block
            // with non-zero values and a non-null Device.commands, each changed value also sends a
            // four-byte zero to the device.
            this.rssi_var = 0;
            this.channel_var = 0;
            this.second_channel_var = 0;
            this.phy_mode_var = 0;
            this.tx_power_var = 0F;
            this.rx_rssi_var = 0;
            this.rx_noise_floor_var = 0;
            this.rx_rate_var = 0;
            this.rx_mcs_var = 0;
            this.rx_ampdu_count_var = 0;
            this.rx_state_var = 0;
            this.rx_antenna_var = 0;
            this.rx_length_var = 0;
            this.rx_sig_mode_var = 0;
            this.disconnect_count_var = 0;
            this.reconnect_count_var = 0;
            this.disconnect_reason_var = 0;
            this.disconnect_rssi_var = 0;

            // Rebuilds the connection arrays and counts, and also resets both input wirings to
            // BlockId 255, ValSel 0.
            this.InitConnektionLists();

            // Runs InitByExtCode with whatever MetaInfo.ExtCode holds at this point. The
            // constructors that take an ext code or a byte image call it again afterwards.
            InitByExtCode();
        }

        /// <summary>
        /// Reads the block-specific part of a byte image starting at pos and advances pos past it.
        /// The layout is 18 four-byte values in declaration order (72 bytes), then one BlockId and
        /// one ValSel byte for each input, 76 bytes in all. Starting at pos 10, the values fill
        /// 10..81, the wiring fills 82..85, and pos ends at 86. The order must stay identical to
        /// GetBlockDetails.
        /// </summary>
        public override void InitBlockDetails(Byte id, byte[] ba, ref int pos)
        {
            // Fields are assigned without the setters, so no device write and no PropertyChanged
            // happen here. BitConverter uses the host's byte order and throws if fewer than four
            // bytes remain at pos.
            this._rssi_var = (Int32)BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._channel_var = (Int32)BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._second_channel_var = (Int32)BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._phy_mode_var = (Int32)BitConverter.ToInt32(ba, pos);
            pos += 4;
            // Read as a four-byte single-precision float; pos still advances by 4, like the Int32
            // values.
            this._tx_power_var = (float)BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._rx_rssi_var = (Int32)BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._rx_noise_floor_var = (Int32)BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._rx_rate_var = (Int32)BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._rx_mcs_var = (Int32)BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._rx_ampdu_count_var = (Int32)BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._rx_state_var = (Int32)BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._rx_antenna_var = (Int32)BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._rx_length_var = (Int32)BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._rx_sig_mode_var = (Int32)BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._disconnect_count_var = (Int32)BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._reconnect_count_var = (Int32)BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._disconnect_reason_var = (Int32)BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._disconnect_rssi_var = (Int32)BitConverter.ToInt32(ba, pos);
            pos += 4;

            // Input wiring follows the values: two bytes per input, BlockId first then ValSel,
            // enable before reset. These replace the 255/0 defaults set by InitConnektionLists.
            this.Enable_Connection.BlockId = ba[pos];
            pos += 1;
            this.Enable_Connection.ValSel = ba[pos];
            pos += 1;
            this.Reset_Connection.BlockId = ba[pos];
            pos += 1;
            this.Reset_Connection.ValSel = ba[pos];
            pos += 1;

        }

        /// <summary>
        /// Refreshes the 18 values from a data image without touching the wiring bytes, so pos
        /// advances by exactly 72. A field is replaced, and PropertyChanged raised, only when the
        /// incoming value differs, so unchanged values produce no notification. Like
        /// InitBlockDetails, it never writes back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Two reusable locals: val_4 for the Int32 values and val_f for the single float.
            Int32 val_4 = 0;
            float val_f = 0;
            val_4 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // Example: a stored -60 and an incoming -60 leave the field alone, while an incoming
            // -58 replaces it and raises one notification for rssi_var.
            if (_rssi_var != val_4)
            {
                _rssi_var = val_4;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rssi_var)));
            }
            val_4 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_channel_var != val_4)
            {
                _channel_var = val_4;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(channel_var)));
            }
            val_4 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_second_channel_var != val_4)
            {
                _second_channel_var = val_4;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(second_channel_var)));
            }
            val_4 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_phy_mode_var != val_4)
            {
                _phy_mode_var = val_4;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(phy_mode_var)));
            }
            // Float comparison: a NaN read here compares unequal even to a stored NaN, so such a
            // value raises the notification on every update.
            val_f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_tx_power_var != val_f)
            {
                _tx_power_var = val_f;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(tx_power_var)));
            }
            val_4 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_rx_rssi_var != val_4)
            {
                _rx_rssi_var = val_4;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rx_rssi_var)));
            }
            val_4 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_rx_noise_floor_var != val_4)
            {
                _rx_noise_floor_var = val_4;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rx_noise_floor_var)));
            }
            val_4 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_rx_rate_var != val_4)
            {
                _rx_rate_var = val_4;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rx_rate_var)));
            }
            val_4 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_rx_mcs_var != val_4)
            {
                _rx_mcs_var = val_4;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rx_mcs_var)));
            }
            val_4 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_rx_ampdu_count_var != val_4)
            {
                _rx_ampdu_count_var = val_4;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rx_ampdu_count_var)));
            }
            val_4 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_rx_state_var != val_4)
            {
                _rx_state_var = val_4;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rx_state_var)));
            }
            val_4 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_rx_antenna_var != val_4)
            {
                _rx_antenna_var = val_4;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rx_antenna_var)));
            }
            val_4 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_rx_length_var != val_4)
            {
                _rx_length_var = val_4;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rx_length_var)));
            }
            val_4 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_rx_sig_mode_var != val_4)
            {
                _rx_sig_mode_var = val_4;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rx_sig_mode_var)));
            }
            val_4 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_disconnect_count_var != val_4)
            {
                _disconnect_count_var = val_4;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(disconnect_count_var)));
            }
            val_4 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_reconnect_count_var != val_4)
            {
                _reconnect_count_var = val_4;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(reconnect_count_var)));
            }
            val_4 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_disconnect_reason_var != val_4)
            {
                _disconnect_reason_var = val_4;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(disconnect_reason_var)));
            }
            val_4 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_disconnect_rssi_var != val_4)
            {
                _disconnect_rssi_var = val_4;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(disconnect_rssi_var)));
            }
        }

        /// <summary>
        /// Writes the same 76-byte layout that InitBlockDetails reads, starting at pos and
        /// advancing it: 18 four-byte values, then BlockId and ValSel for enable and reset. The
        /// caller must supply ba with at least 76 bytes free from pos, otherwise the copy or the
        /// byte assignments throw.
        /// </summary>
        public override void GetBlockDetails(Byte id, byte[] ba, ref int pos)
        {
            // Values are read through the properties, whose getters return the backing fields
            // directly. GetBytes emits host byte order, matching what BitConverter.ToInt32 expects
            // in InitBlockDetails on the same machine.
            Byte[] LValue = BitConverter.GetBytes(this.rssi_var);
            Buffer.BlockCopy(LValue, 0, ba, pos, LValue.Length);
            pos += 4;
            LValue = BitConverter.GetBytes(this.channel_var);
            Buffer.BlockCopy(LValue, 0, ba, pos, LValue.Length);
            pos += 4;
            LValue = BitConverter.GetBytes(this.second_channel_var);
            Buffer.BlockCopy(LValue, 0, ba, pos, LValue.Length);
            pos += 4;
            LValue = BitConverter.GetBytes(this.phy_mode_var);
            Buffer.BlockCopy(LValue, 0, ba, pos, LValue.Length);
            pos += 4;
            // GetBytes on a float yields four IEEE 754 bytes, the same count as the Int32 values,
            // so pos += 4 stays aligned with the copied length.
            LValue = BitConverter.GetBytes(this.tx_power_var);
            Buffer.BlockCopy(LValue, 0, ba, pos, LValue.Length);
            pos += 4;
            LValue = BitConverter.GetBytes(this.rx_rssi_var);
            Buffer.BlockCopy(LValue, 0, ba, pos, LValue.Length);
            pos += 4;
            LValue = BitConverter.GetBytes(this.rx_noise_floor_var);
            Buffer.BlockCopy(LValue, 0, ba, pos, LValue.Length);
            pos += 4;
            LValue = BitConverter.GetBytes(this.rx_rate_var);
            Buffer.BlockCopy(LValue, 0, ba, pos, LValue.Length);
            pos += 4;
            LValue = BitConverter.GetBytes(this.rx_mcs_var);
            Buffer.BlockCopy(LValue, 0, ba, pos, LValue.Length);
            pos += 4;
            LValue = BitConverter.GetBytes(this.rx_ampdu_count_var);
            Buffer.BlockCopy(LValue, 0, ba, pos, LValue.Length);
            pos += 4;
            LValue = BitConverter.GetBytes(this.rx_state_var);
            Buffer.BlockCopy(LValue, 0, ba, pos, LValue.Length);
            pos += 4;
            LValue = BitConverter.GetBytes(this.rx_antenna_var);
            Buffer.BlockCopy(LValue, 0, ba, pos, LValue.Length);
            pos += 4;
            LValue = BitConverter.GetBytes(this.rx_length_var);
            Buffer.BlockCopy(LValue, 0, ba, pos, LValue.Length);
            pos += 4;
            LValue = BitConverter.GetBytes(this.rx_sig_mode_var);
            Buffer.BlockCopy(LValue, 0, ba, pos, LValue.Length);
            pos += 4;
            LValue = BitConverter.GetBytes(this.disconnect_count_var);
            Buffer.BlockCopy(LValue, 0, ba, pos, LValue.Length);
            pos += 4;
            LValue = BitConverter.GetBytes(this.reconnect_count_var);
            Buffer.BlockCopy(LValue, 0, ba, pos, LValue.Length);
            pos += 4;
            LValue = BitConverter.GetBytes(this.disconnect_reason_var);
            Buffer.BlockCopy(LValue, 0, ba, pos, LValue.Length);
            pos += 4;
            LValue = BitConverter.GetBytes(this.disconnect_rssi_var);
            Buffer.BlockCopy(LValue, 0, ba, pos, LValue.Length);
            pos += 4;

            // Wiring bytes for the two inputs, in the order InitBlockDetails expects.
            ba[pos] = this.Enable_Connection.BlockId;
            pos += 1;
            ba[pos] = this.Enable_Connection.ValSel;
            pos += 1;
            ba[pos] = this.Reset_Connection.BlockId;
            pos += 1;
            ba[pos] = this.Reset_Connection.ValSel;
            pos += 1;

        }




        /// <summary>
        /// Bit 0 of DigiStateIn as a bool. The setter changes only that bit and raises digin_Enable
        /// only on an actual change. It updates local state only; WriteInValaue is what sends
        /// DigiStateIn to the device.
        /// </summary>
        public bool digin_Enable
        {
            get => (DigiStateIn & ((UInt16)1 << 0)) != 0;
            set
            {
                // Example: with DigiStateIn = 2 (reset set), setting true gives 2 | 1 = 3, and
                // setting false on 3 gives 3 & ~1 = 2.
                var varval = ((DigiStateIn & ((UInt16)1 << 0)) != 0);
                if (value != varval)
                {
                    // The unchecked cast is required because ~ applied to the shifted value
                    // produces a negative int constant. Converting a negative constant to UInt16
                    // is a compile-time error in a checked context.
                    if (value)
                        DigiStateIn |= (UInt16)((UInt16)1 << 0);
                    else
                        DigiStateIn &= unchecked((UInt16)(~((UInt16)1 << 0)));
                    OnPropertyChanged("digin_Enable");
                }
            }
        }

        /// <summary>
        /// Reports whether the enable input is currently on, taken from DigiStateIn_Bit0.
        /// Assignments are discarded, so the result can only change when the input bit changes.
        /// </summary>
        public override bool IsEnableInSet
        {
            get
            {
                return this.DigiStateIn_Bit0 != 0;
            }
            set
            {
                // will be ignored
            }
        }



        /// <summary>
        /// Bit 1 of DigiStateIn, the reset input, with the same set-or-clear and notify-on-change
        /// pattern as digin_Enable. For example, 1 becomes 3 when set, and 3 becomes 1 when
        /// cleared.
        /// </summary>
        public bool digin_Reset
        {
            get => (DigiStateIn & ((UInt16)1 << 1)) != 0;
            set
            {
                var varval = ((DigiStateIn & ((UInt16)1 << 1)) != 0);
                if (value != varval)
                {
                    if (value)
                        DigiStateIn |= (UInt16)((UInt16)1 << 1);
                    else
                        DigiStateIn &= unchecked((UInt16)(~((UInt16)1 << 1)));
                    OnPropertyChanged("digin_Reset");
                }
            }
        }

        /// <summary>
        /// Read-only views of DigiStateOut bits 0 to 6, in the same order as the digital output
        /// connections. These properties raise no PropertyChanged themselves.
        /// </summary>
        public bool digout_LINK_BANDWIDTH => (DigiStateOut & ((UInt16)1 << 0)) != 0;
        public bool digout_LINK_VALID => (DigiStateOut & ((UInt16)1 << 1)) != 0;
        public bool digout_RX_BANDWIDTH => (DigiStateOut & ((UInt16)1 << 2)) != 0;
        public bool digout_RX_SGI => (DigiStateOut & ((UInt16)1 << 3)) != 0;
        public bool digout_RX_STBC => (DigiStateOut & ((UInt16)1 << 4)) != 0;
        public bool digout_RX_LDPC => (DigiStateOut & ((UInt16)1 << 5)) != 0;
        public bool digout_RX_AGGREGATION => (DigiStateOut & ((UInt16)1 << 6)) != 0;
        /// <summary>
        /// Public value with write-through. Setting an equal value does nothing. Otherwise, when
        /// Device and Device.commands exist, four bytes go to address Id*200 + 80 before the field
        /// changes; with no device, only the field and the notification change. If the send throws,
        /// the field keeps its old value.
        /// </summary>
        public Int32 rssi_var
        {
            get => _rssi_var;
            set
            {
                if ((_rssi_var == value))
                    return;
                if (Device != null && Device.commands != null)
                {
                    // Example: for Id 4 and value -65, the write targets 4*200 + 80 = 880 and
                    // carries the four host-order bytes of -65.
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * (uint)200) + 80), (uint)4, BitConverter.GetBytes(value));
                }

                _rssi_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rssi_var)));
            }
        }

        /// <summary>
        /// Same write-through pattern at offset 84; for Id 1 the target is 200 + 84 = 284.
        /// </summary>
        public Int32 channel_var
        {
            get => _channel_var;
            set
            {
                if ((_channel_var == value))
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * (uint)200) + 84), (uint)4, BitConverter.GetBytes(value));
                }

                _channel_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(channel_var)));
            }
        }

        /// <summary>
        /// Offset 88; a block with Id 0 writes this value to address 88 itself.
        /// </summary>
        public Int32 second_channel_var
        {
            get => _second_channel_var;
            set
            {
                if ((_second_channel_var == value))
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * (uint)200) + 88), (uint)4, BitConverter.GetBytes(value));
                }

                _second_channel_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(second_channel_var)));
            }
        }

        /// <summary>
        /// Write-through at offset 92.
        /// </summary>
        public Int32 phy_mode_var
        {
            get => _phy_mode_var;
            set
            {
                if ((_phy_mode_var == value))
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * (uint)200) + 92), (uint)4, BitConverter.GetBytes(value));
                }

                _phy_mode_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(phy_mode_var)));
            }
        }

        /// <summary>
        /// Float variant at offset 96. The equality test is exact float comparison, and the four
        /// bytes sent are the single-precision bit pattern, so 20.5 is sent as 20.5 rather than as
        /// the integer 20.
        /// </summary>
        public float tx_power_var
        {
            get => _tx_power_var;
            set
            {
                if ((_tx_power_var == value))
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * (uint)200) + 96), (uint)4, BitConverter.GetBytes(value));
                }

                _tx_power_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(tx_power_var)));
            }
        }

        /// <summary>
        /// Write-through at offset 100.
        /// </summary>
        public Int32 rx_rssi_var
        {
            get => _rx_rssi_var;
            set
            {
                if ((_rx_rssi_var == value))
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * (uint)200) + 100), (uint)4, BitConverter.GetBytes(value));
                }

                _rx_rssi_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rx_rssi_var)));
            }
        }

        /// <summary>
        /// Write-through at offset 104.
        /// </summary>
        public Int32 rx_noise_floor_var
        {
            get => _rx_noise_floor_var;
            set
            {
                if ((_rx_noise_floor_var == value))
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * (uint)200) + 104), (uint)4, BitConverter.GetBytes(value));
                }

                _rx_noise_floor_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rx_noise_floor_var)));
            }
        }

        /// <summary>
        /// Write-through at offset 108.
        /// </summary>
        public Int32 rx_rate_var
        {
            get => _rx_rate_var;
            set
            {
                if ((_rx_rate_var == value))
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * (uint)200) + 108), (uint)4, BitConverter.GetBytes(value));
                }

                _rx_rate_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rx_rate_var)));
            }
        }

        /// <summary>
        /// Write-through at offset 112.
        /// </summary>
        public Int32 rx_mcs_var
        {
            get => _rx_mcs_var;
            set
            {
                if ((_rx_mcs_var == value))
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * (uint)200) + 112), (uint)4, BitConverter.GetBytes(value));
                }

                _rx_mcs_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rx_mcs_var)));
            }
        }

        /// <summary>
        /// Write-through at offset 116.
        /// </summary>
        public Int32 rx_ampdu_count_var
        {
            get => _rx_ampdu_count_var;
            set
            {
                if ((_rx_ampdu_count_var == value))
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * (uint)200) + 116), (uint)4, BitConverter.GetBytes(value));
                }

                _rx_ampdu_count_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rx_ampdu_count_var)));
            }
        }

        /// <summary>
        /// Write-through at offset 120.
        /// </summary>
        public Int32 rx_state_var
        {
            get => _rx_state_var;
            set
            {
                if ((_rx_state_var == value))
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * (uint)200) + 120), (uint)4, BitConverter.GetBytes(value));
                }

                _rx_state_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rx_state_var)));
            }
        }

        /// <summary>
        /// Write-through at offset 124.
        /// </summary>
        public Int32 rx_antenna_var
        {
            get => _rx_antenna_var;
            set
            {
                if ((_rx_antenna_var == value))
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * (uint)200) + 124), (uint)4, BitConverter.GetBytes(value));
                }

                _rx_antenna_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rx_antenna_var)));
            }
        }

        /// <summary>
        /// Write-through at offset 128.
        /// </summary>
        public Int32 rx_length_var
        {
            get => _rx_length_var;
            set
            {
                if ((_rx_length_var == value))
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * (uint)200) + 128), (uint)4, BitConverter.GetBytes(value));
                }

                _rx_length_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rx_length_var)));
            }
        }

        /// <summary>
        /// Write-through at offset 132.
        /// </summary>
        public Int32 rx_sig_mode_var
        {
            get => _rx_sig_mode_var;
            set
            {
                if ((_rx_sig_mode_var == value))
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * (uint)200) + 132), (uint)4, BitConverter.GetBytes(value));
                }

                _rx_sig_mode_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rx_sig_mode_var)));
            }
        }

        /// <summary>
        /// Write-through at offset 136.
        /// </summary>
        public Int32 disconnect_count_var
        {
            get => _disconnect_count_var;
            set
            {
                if ((_disconnect_count_var == value))
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * (uint)200) + 136), (uint)4, BitConverter.GetBytes(value));
                }

                _disconnect_count_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(disconnect_count_var)));
            }
        }

        /// <summary>
        /// Write-through at offset 140.
        /// </summary>
        public Int32 reconnect_count_var
        {
            get => _reconnect_count_var;
            set
            {
                if ((_reconnect_count_var == value))
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * (uint)200) + 140), (uint)4, BitConverter.GetBytes(value));
                }

                _reconnect_count_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(reconnect_count_var)));
            }
        }

        /// <summary>
        /// Write-through at offset 144.
        /// </summary>
        public Int32 disconnect_reason_var
        {
            get => _disconnect_reason_var;
            set
            {
                if ((_disconnect_reason_var == value))
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * (uint)200) + 144), (uint)4, BitConverter.GetBytes(value));
                }

                _disconnect_reason_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(disconnect_reason_var)));
            }
        }

        /// <summary>
        /// Last value, at offset 148; with Id 3 the write covers addresses 748 to 751.
        /// </summary>
        public Int32 disconnect_rssi_var
        {
            get => _disconnect_rssi_var;
            set
            {
                if ((_disconnect_rssi_var == value))
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * (uint)200) + 148), (uint)4, BitConverter.GetBytes(value));
                }

                _disconnect_rssi_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(disconnect_rssi_var)));
            }
        }
        /// <summary>
        /// Assembles InConnectionList and OutConnectionList, points every connection's parentblock
        /// at this instance, and derives the per-kind counts. Because it also resets the input
        /// wiring, it must run before any wiring is loaded from bytes.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
            // intern_var stays empty, so InternVariableList becomes a zero-length array, not null.
            List<umsrInternVarDesc> intern_var = new List<umsrInternVarDesc>();
            // BlockId 255 with ValSel 0 is the default wiring for both inputs; InitBlockDetails
            // replaces it when a byte image is loaded.
            this.Enable_Connection.BlockId = 255;
            this.Enable_Connection.ValSel = (byte)0;
            inlist.Add(Enable_Connection);
            this.Reset_Connection.BlockId = 255;
            this.Reset_Connection.ValSel = (byte)0;
            inlist.Add(Reset_Connection);
            // Outputs are added as pairs, each bit output followed by its inverted twin, then the
            // eighteen numeric outputs in selector order 35 to 52. The array follows this list
            // order, not ConID order.
            outlist.Add(this.LINK_BANDWIDTH_OutConnection);
            outlist.Add(this.NotLINK_BANDWIDTH_Connection);
            outlist.Add(this.LINK_VALID_OutConnection);
            outlist.Add(this.NotLINK_VALID_Connection);
            outlist.Add(this.RX_BANDWIDTH_OutConnection);
            outlist.Add(this.NotRX_BANDWIDTH_Connection);
            outlist.Add(this.RX_SGI_OutConnection);
            outlist.Add(this.NotRX_SGI_Connection);
            outlist.Add(this.RX_STBC_OutConnection);
            outlist.Add(this.NotRX_STBC_Connection);
            outlist.Add(this.RX_LDPC_OutConnection);
            outlist.Add(this.NotRX_LDPC_Connection);
            outlist.Add(this.RX_AGGREGATION_OutConnection);
            outlist.Add(this.NotRX_AGGREGATION_Connection);
            outlist.Add(this.RSSI_OutConnection);
            outlist.Add(this.CHANNEL_OutConnection);
            outlist.Add(this.SECOND_CHANNEL_OutConnection);
            outlist.Add(this.PHY_MODE_OutConnection);
            outlist.Add(this.TX_POWER_OutConnection);
            outlist.Add(this.RX_RSSI_OutConnection);
            outlist.Add(this.RX_NOISE_FLOOR_OutConnection);
            outlist.Add(this.RX_RATE_OutConnection);
            outlist.Add(this.RX_MCS_OutConnection);
            outlist.Add(this.RX_AMPDU_COUNT_OutConnection);
            outlist.Add(this.RX_STATE_OutConnection);
            outlist.Add(this.RX_ANTENNA_OutConnection);
            outlist.Add(this.RX_LENGTH_OutConnection);
            outlist.Add(this.RX_SIG_MODE_OutConnection);
            outlist.Add(this.DISCONNECT_COUNT_OutConnection);
            outlist.Add(this.RECONNECT_COUNT_OutConnection);
            outlist.Add(this.DISCONNECT_REASON_OutConnection);
            outlist.Add(this.DISCONNECT_RSSI_OutConnection);
            // The counts follow from DataType: 18 numeric outputs (17 int_type plus the float), 14
            // digital outputs (7 plus 7 inverted), 2 digital inputs and 0 numeric inputs.
            this.NumericOutConnectionCount = outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.DigitalOutConnectionCount = outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            this.DigitalInConnectionCount = inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            // Each connection receives a back-reference to this block, for both inputs and
            // outputs.
            foreach(var con in inlist)
            {
                con.parentblock = this;
            }
            foreach (var con in outlist)
            {
                con.parentblock = this;
            }
            // ToArray creates new arrays on each call, replacing the previous ones, while the
            // connection objects inside stay the same instances.
            this.InConnectionList = inlist.ToArray();
            this.OutConnectionList = outlist.ToArray();
            this.InternVariableList = intern_var.ToArray();
        }

        /// <summary>
        /// Reads an input as bool: selector 0 is the enable bit and selector 1 the reset bit of
        /// DigiStateIn. Any other selector returns false and leaves val as the caller passed it.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & ((UInt16)1 << 0)) != 0;
                    return true;

                case 1:
                    val = (DigiStateIn & ((UInt16)1 << 1)) != 0;
                    return true;

            }
            return false;
        }
        /// <summary>
        /// Int32 form of the same inputs: a set bit gives 1 and a clear bit gives 0. For example,
        /// DigiStateIn = 2 gives 0 for selector 0 and 1 for selector 1.
        /// </summary>
        public override bool GetInConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & ((UInt16)1 << 0)) != 0) ? 1 : 0;
                    return true;

                case 1:
                    val = ((DigiStateIn & ((UInt16)1 << 1)) != 0) ? 1 : 0;
                    return true;

            }
            return false;
        }
        /// <summary>
        /// Float form, yielding exactly 1 or 0 for the two input bits.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & ((UInt16)1 << 0)) != 0) ? (float)1 : (float)0;
                    return true;

                case 1:
                    val = ((DigiStateIn & ((UInt16)1 << 1)) != 0) ? (float)1 : (float)0;
                    return true;

            }
            return false;
        }
        /// <summary>
        /// Double form. Unlike the ref overloads, it cannot report an unknown selector, so anything
        /// other than 0 or 1 returns 0, which looks the same as a clear bit.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return ((DigiStateIn & ((UInt16)1 << 0)) != 0) ? (double)1 : (double)0;

                case 1:
                    return ((DigiStateIn & ((UInt16)1 << 1)) != 0) ? (double)1 : (double)0;

            }
            return (double)0;
        }
        /// <summary>
        /// Sets or clears an input bit in local state only. Nothing is sent to the device and no
        /// PropertyChanged is raised; WriteInValaue is the method that sends DigiStateIn. Unknown
        /// selectors are ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val)
                        DigiStateIn |= (UInt16)((UInt16)1 << 0);
                    else
                        DigiStateIn &= unchecked((UInt16)(~((UInt16)1 << 0)));
                    break;

                case 1:
                    if (val)
                        DigiStateIn |= (UInt16)((UInt16)1 << 1);
                    else
                        DigiStateIn &= unchecked((UInt16)(~((UInt16)1 << 1)));
                    break;

            }
        }
        /// <summary>
        /// Any non-zero Int32 sets the bit: 5 or -1 sets it, and only 0 clears it.
        /// </summary>
        public override void SetInConValue(int valsel, Int32 val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                        DigiStateIn |= (UInt16)((UInt16)1 << 0);
                    else
                        DigiStateIn &= unchecked((UInt16)(~((UInt16)1 << 0)));
                    break;

                case 1:
                    if (val != 0)
                        DigiStateIn |= (UInt16)((UInt16)1 << 1);
                    else
                        DigiStateIn &= unchecked((UInt16)(~((UInt16)1 << 1)));
                    break;

            }
        }
        /// <summary>
        /// Float compared with zero: 0.5 sets the bit, both 0 and -0 clear it, and NaN sets it
        /// because NaN != 0 is true.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != (float)0)
                        DigiStateIn |= (UInt16)((UInt16)1 << 0);
                    else
                        DigiStateIn &= unchecked((UInt16)(~((UInt16)1 << 0)));
                    break;

                case 1:
                    if (val != (float)0)
                        DigiStateIn |= (UInt16)((UInt16)1 << 1);
                    else
                        DigiStateIn &= unchecked((UInt16)(~((UInt16)1 << 1)));
                    break;

            }
        }
        /// <summary>
        /// Sends the whole DigiStateIn word to the device at Id*200 + DigiStateInAddrOffset. It
        /// waits up to 1000 ms for the shared umsrBlock.DataUpdateLock and returns without writing
        /// if the lock is not obtained.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;
            try
            {
                byte[] dat_b = null;
                int pos = 0;
                switch (valsel)
                {
                    // Both inputs live in the same word, so selectors 0 and 1 send identical data.
                    // With DigiStateIn = 3, either selector sends both bits at once.
                    case 0:
                        dat_b = BitConverter.GetBytes(DigiStateIn);
                        pos = DigiStateInAddrOffset;
                        break;

                    case 1:
                        dat_b = BitConverter.GetBytes(DigiStateIn);
                        pos = DigiStateInAddrOffset;
                        break;

                }
                // An unknown selector leaves dat_b null, so nothing is sent.
                if (dat_b != null)
                {
                    // The byte count comes from the encoded DigiStateIn value rather than a
                    // constant.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * (uint)200) + ((uint)pos), (uint)dat_b.Length, dat_b);
                }
            }
            finally
            {
                // Released in finally so an exception from the send cannot leave the shared lock
                // held. This line is reached only after TryEnter succeeded, because the failed
                // case returns before the try.
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }
        /// <summary>
        /// Reads any output as bool. Selectors 0–6 test DigiStateOut bits 0–6, and 16–22 give their
        /// negations. Numeric selectors 35–52 are true when the value is non-zero, and 200 is true
        /// when Status is non-zero. Any other selector returns false and leaves val untouched.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateOut & ((UInt16)1 << 0)) != 0;
                    return true;

                // Inverted outputs are computed from the same bit: DigiStateOut = 1 gives true for
                // selector 0 and false for selector 16.
                case 16:
                    val = (DigiStateOut & ((UInt16)1 << 0)) == 0;
                    return true;

                case 1:
                    val = (DigiStateOut & ((UInt16)1 << 1)) != 0;
                    return true;

                case 17:
                    val = (DigiStateOut & ((UInt16)1 << 1)) == 0;
                    return true;

                case 2:
                    val = (DigiStateOut & ((UInt16)1 << 2)) != 0;
                    return true;

                case 18:
                    val = (DigiStateOut & ((UInt16)1 << 2)) == 0;
                    return true;

                case 3:
                    val = (DigiStateOut & ((UInt16)1 << 3)) != 0;
                    return true;

                case 19:
                    val = (DigiStateOut & ((UInt16)1 << 3)) == 0;
                    return true;

                case 4:
                    val = (DigiStateOut & ((UInt16)1 << 4)) != 0;
                    return true;

                case 20:
                    val = (DigiStateOut & ((UInt16)1 << 4)) == 0;
                    return true;

                case 5:
                    val = (DigiStateOut & ((UInt16)1 << 5)) != 0;
                    return true;

                case 21:
                    val = (DigiStateOut & ((UInt16)1 << 5)) == 0;
                    return true;

                case 6:
                    val = (DigiStateOut & ((UInt16)1 << 6)) != 0;
                    return true;

                case 22:
                    val = (DigiStateOut & ((UInt16)1 << 6)) == 0;
                    return true;

                // Numeric values collapse to a bool by testing for non-zero, so an RSSI of -70
                // reads as true and only exactly 0 reads as false.
                case 35:
                    val = (rssi_var != 0);
                    return true;

                case 36:
                    val = (channel_var != 0);
                    return true;

                case 37:
                    val = (second_channel_var != 0);
                    return true;

                case 38:
                    val = (phy_mode_var != 0);
                    return true;

                // Float test: any non-zero tx power, even 0.01, is true, and so is NaN.
                case 39:
                    val = (tx_power_var != (float)0);
                    return true;

                case 40:
                    val = (rx_rssi_var != 0);
                    return true;

                case 41:
                    val = (rx_noise_floor_var != 0);
                    return true;

                case 42:
                    val = (rx_rate_var != 0);
                    return true;

                case 43:
                    val = (rx_mcs_var != 0);
                    return true;

                case 44:
                    val = (rx_ampdu_count_var != 0);
                    return true;

                case 45:
                    val = (rx_state_var != 0);
                    return true;

                case 46:
                    val = (rx_antenna_var != 0);
                    return true;

                case 47:
                    val = (rx_length_var != 0);
                    return true;

                case 48:
                    val = (rx_sig_mode_var != 0);
                    return true;

                case 49:
                    val = (disconnect_count_var != 0);
                    return true;

                case 50:
                    val = (reconnect_count_var != 0);
                    return true;

                case 51:
                    val = (disconnect_reason_var != 0);
                    return true;

                case 52:
                    val = (disconnect_rssi_var != 0);
                    return true;

                // Selector 200 exposes the block's Status rather than one of its listed
                // connections.
                case 200 :
                    val = Status != 0;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Int32 view of the outputs: digital selectors give 1 or 0 (reversed for the inverted
        /// ones), numeric selectors give the value itself, and 200 gives Status. Unknown selectors
        /// return false and leave val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateOut & ((UInt16)1 << 0)) != 0) ? 1 : 0;
                    return true;

                case 16:
                    val = ((DigiStateOut & ((UInt16)1 << 0)) == 0) ? 1 : 0;
                    return true;

                case 1:
                    val = ((DigiStateOut & ((UInt16)1 << 1)) != 0) ? 1 : 0;
                    return true;

                case 17:
                    val = ((DigiStateOut & ((UInt16)1 << 1)) == 0) ? 1 : 0;
                    return true;

                case 2:
                    val = ((DigiStateOut & ((UInt16)1 << 2)) != 0) ? 1 : 0;
                    return true;

                case 18:
                    val = ((DigiStateOut & ((UInt16)1 << 2)) == 0) ? 1 : 0;
                    return true;

                case 3:
                    val = ((DigiStateOut & ((UInt16)1 << 3)) != 0) ? 1 : 0;
                    return true;

                case 19:
                    val = ((DigiStateOut & ((UInt16)1 << 3)) == 0) ? 1 : 0;
                    return true;

                case 4:
                    val = ((DigiStateOut & ((UInt16)1 << 4)) != 0) ? 1 : 0;
                    return true;

                case 20:
                    val = ((DigiStateOut & ((UInt16)1 << 4)) == 0) ? 1 : 0;
                    return true;

                case 5:
                    val = ((DigiStateOut & ((UInt16)1 << 5)) != 0) ? 1 : 0;
                    return true;

                case 21:
                    val = ((DigiStateOut & ((UInt16)1 << 5)) == 0) ? 1 : 0;
                    return true;

                case 6:
                    val = ((DigiStateOut & ((UInt16)1 << 6)) != 0) ? 1 : 0;
                    return true;

                case 22:
                    val = ((DigiStateOut & ((UInt16)1 << 6)) == 0) ? 1 : 0;
                    return true;

                case 35:
                    val = rssi_var;
                    return true;

                case 36:
                    val = channel_var;
                    return true;

                case 37:
                    val = second_channel_var;
                    return true;

                case 38:
                    val = phy_mode_var;
                    return true;

                // The float tx power is cast to Int32, which truncates toward zero: 17.9 becomes
                // 17 and -2.5 becomes -2. NaN or values outside the Int32 range give an
                // unspecified result in an unchecked context and throw in a checked one.
                case 39:
                    val = (Int32)tx_power_var;
                    return true;

                case 40:
                    val = rx_rssi_var;
                    return true;

                case 41:
                    val = rx_noise_floor_var;
                    return true;

                case 42:
                    val = rx_rate_var;
                    return true;

                case 43:
                    val = rx_mcs_var;
                    return true;

                case 44:
                    val = rx_ampdu_count_var;
                    return true;

                case 45:
                    val = rx_state_var;
                    return true;

                case 46:
                    val = rx_antenna_var;
                    return true;

                case 47:
                    val = rx_length_var;
                    return true;

                case 48:
                    val = rx_sig_mode_var;
                    return true;

                case 49:
                    val = disconnect_count_var;
                    return true;

                case 50:
                    val = reconnect_count_var;
                    return true;

                case 51:
                    val = disconnect_reason_var;
                    return true;

                case 52:
                    val = disconnect_rssi_var;
                    return true;

                case 200 :
                    val = Status;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Float view of the outputs. Digital selectors give 1 or 0, with the inverted ones written
        /// as ? 0 : 1, and unknown selectors return false.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateOut & ((UInt16)1 << 0)) != 0) ? (float)1 : (float)0;
                    return true;

                case 16:
                    val = ((DigiStateOut & ((UInt16)1 << 0)) != 0) ? (float)0 : (float)1;
                    return true;

                case 1:
                    val = ((DigiStateOut & ((UInt16)1 << 1)) != 0) ? (float)1 : (float)0;
                    return true;

                case 17:
                    val = ((DigiStateOut & ((UInt16)1 << 1)) != 0) ? (float)0 : (float)1;
                    return true;

                case 2:
                    val = ((DigiStateOut & ((UInt16)1 << 2)) != 0) ? (float)1 : (float)0;
                    return true;

                case 18:
                    val = ((DigiStateOut & ((UInt16)1 << 2)) != 0) ? (float)0 : (float)1;
                    return true;

                case 3:
                    val = ((DigiStateOut & ((UInt16)1 << 3)) != 0) ? (float)1 : (float)0;
                    return true;

                case 19:
                    val = ((DigiStateOut & ((UInt16)1 << 3)) != 0) ? (float)0 : (float)1;
                    return true;

                case 4:
                    val = ((DigiStateOut & ((UInt16)1 << 4)) != 0) ? (float)1 : (float)0;
                    return true;

                case 20:
                    val = ((DigiStateOut & ((UInt16)1 << 4)) != 0) ? (float)0 : (float)1;
                    return true;

                case 5:
                    val = ((DigiStateOut & ((UInt16)1 << 5)) != 0) ? (float)1 : (float)0;
                    return true;

                case 21:
                    val = ((DigiStateOut & ((UInt16)1 << 5)) != 0) ? (float)0 : (float)1;
                    return true;

                case 6:
                    val = ((DigiStateOut & ((UInt16)1 << 6)) != 0) ? (float)1 : (float)0;
                    return true;

                case 22:
                    val = ((DigiStateOut & ((UInt16)1 << 6)) != 0) ? (float)0 : (float)1;
                    return true;

                // Int32 values convert implicitly to float, which is exact only up to 2^24 in
                // magnitude: 16,777,217 reads back as 16,777,216.
                case 35:
                    val = rssi_var;
                    return true;

                case 36:
                    val = channel_var;
                    return true;

                case 37:
                    val = second_channel_var;
                    return true;

                case 38:
                    val = phy_mode_var;
                    return true;

                // tx_power_var is already a float, so the cast leaves the value unchanged.
                case 39:
                    val = (float)tx_power_var;
                    return true;

                case 40:
                    val = rx_rssi_var;
                    return true;

                case 41:
                    val = rx_noise_floor_var;
                    return true;

                case 42:
                    val = rx_rate_var;
                    return true;

                case 43:
                    val = rx_mcs_var;
                    return true;

                case 44:
                    val = rx_ampdu_count_var;
                    return true;

                case 45:
                    val = rx_state_var;
                    return true;

                case 46:
                    val = rx_antenna_var;
                    return true;

                case 47:
                    val = rx_length_var;
                    return true;

                case 48:
                    val = rx_sig_mode_var;
                    return true;

                case 49:
                    val = disconnect_count_var;
                    return true;

                case 50:
                    val = reconnect_count_var;
                    return true;

                case 51:
                    val = disconnect_reason_var;
                    return true;

                case 52:
                    val = disconnect_rssi_var;
                    return true;

                case 200 :
                    val = Status;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Declares the data type behind each output selector: digital for 0–6 and 16–22, int for
        /// 35–52 except float for 39, and int for Status at 200.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;

                case 16:
                    return BlockConnectionDataTyp.dig_type;

                case 1:
                    return BlockConnectionDataTyp.dig_type;

                case 17:
                    return BlockConnectionDataTyp.dig_type;

                case 2:
                    return BlockConnectionDataTyp.dig_type;

                case 18:
                    return BlockConnectionDataTyp.dig_type;

                case 3:
                    return BlockConnectionDataTyp.dig_type;

                case 19:
                    return BlockConnectionDataTyp.dig_type;

                case 4:
                    return BlockConnectionDataTyp.dig_type;

                case 20:
                    return BlockConnectionDataTyp.dig_type;

                case 5:
                    return BlockConnectionDataTyp.dig_type;

                case 21:
                    return BlockConnectionDataTyp.dig_type;

                case 6:
                    return BlockConnectionDataTyp.dig_type;

                case 22:
                    return BlockConnectionDataTyp.dig_type;

                case 35:
                    return BlockConnectionDataTyp.int_type;

                case 36:
                    return BlockConnectionDataTyp.int_type;

                case 37:
                    return BlockConnectionDataTyp.int_type;

                case 38:
                    return BlockConnectionDataTyp.int_type;

                case 39:
                    return BlockConnectionDataTyp.float_type;

                case 40:
                    return BlockConnectionDataTyp.int_type;

                case 41:
                    return BlockConnectionDataTyp.int_type;

                case 42:
                    return BlockConnectionDataTyp.int_type;

                case 43:
                    return BlockConnectionDataTyp.int_type;

                case 44:
                    return BlockConnectionDataTyp.int_type;

                case 45:
                    return BlockConnectionDataTyp.int_type;

                case 46:
                    return BlockConnectionDataTyp.int_type;

                case 47:
                    return BlockConnectionDataTyp.int_type;

                case 48:
                    return BlockConnectionDataTyp.int_type;

                case 49:
                    return BlockConnectionDataTyp.int_type;

                case 50:
                    return BlockConnectionDataTyp.int_type;

                case 51:
                    return BlockConnectionDataTyp.int_type;

                case 52:
                    return BlockConnectionDataTyp.int_type;

                case 200 :
                    return BlockConnectionDataTyp.int_type;
            }
            // Returned for any selector not listed above, including the gaps 7–15 and 23–34.
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Only selectors 0 (enable) and 1 (reset) are inputs, both digital. Every other selector
        /// returns No, which matches GetInConValue returning false for them.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;

                case 1:
                    return BlockConnectionDataTyp.dig_type;

            }
            return BlockConnectionDataTyp.No;
        }


    }
}
