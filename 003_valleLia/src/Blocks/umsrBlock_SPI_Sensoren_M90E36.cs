/*
 * Models one M90E36 SPI energy-sensor function block. It has four digital inputs kept as bits 0–3
 * of DigiStateIn and five digital outputs read from bits 0–4 of DigiStateOut, each output with an
 * inverted twin. It also has 24 numeric outputs and four internal variables, all laid out in a
 * fixed byte record. InitBlockDetails and GetBlockDetails read and write the whole record (values
 * first, then the input wiring bytes) in exactly the same order. BlockDataDetailsUpdate refreshes
 * only the values from device buffers and raises PropertyChanged for those that changed, while
 * each property setter pushes one value to the device at Id*200 plus its offset. Wiring code reads
 * ports by ConID through GetConValue and GetInConValue, changes inputs locally with SetInConValue,
 * and sends the input word with WriteInValaue under the shared DataUpdateLock.
 */
using valleLia.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using valleLia.umsrSystem;


namespace valleLia.Blocks
{
    //Aussendienst SPI Sensoren, M90E36
    //Endnung von Eigenschaften mit 'IC' steht fuer Input Connection, 'OC' fuer OutputConnection, 'V' fuer interne Variable
    public class umsrBlock_SPI_Sensoren_M90E36 : umsrBlock
    {
        /// <summary>
        /// Private to this class and used only in SetDefaults, where all five flags are ORed
        /// together and stored as a uint in ValueVataTyp.
        /// </summary>
        [Flags] enum umsrBlockValueDataTyp : uint { AnalogerWert = 1, Statuswert = 2, R_Wert = 4, S_Wert = 8, T_Wert = 16 } // one bit each, in list order

        #region protected member

        /// <summary>
        /// Backing fields for the value properties. InitBlockDetails and BlockDataDetailsUpdate
        /// write these fields directly, so values taken from a byte record or a device buffer never
        /// go through the device write in the property setters. Each field's C# type decides how
        /// its four bytes are decoded, so changing a type changes the wire format.
        /// </summary>
        int _em1_total_kwh__var;
        /// <summary>
        /// The EM1 counters are Int32 on the wire, unlike the EM2 pair below, which is Single.
        /// </summary>
        int _em1_forward_kwh_var;
        /// <summary>
        /// The EM2 totals are stored and transferred as 4-byte floats, so GetConValue(ref int)
        /// truncates them toward zero, for example 1234.9 becomes 1234.
        /// </summary>
        float _em2_total_kwh__var;
        float _em2_forward_kwh_var;
        /// <summary>
        /// The remaining float fields up to _current_n_calc_var follow record offsets 96 to 164,
        /// four bytes apart, in declaration order.
        /// </summary>
        float _total_power_factor_var;
        float _total_power_kw_var;
        float _active_power_a_var;
        float _active_power_b_var;
        float _active_power_c_var;
        float _phase_angle_a_var;
        float _phase_angle_b_var;
        float _phase_angle_c_var;
        float _frequency_var;
        float _temperature_var;
        float _voltage_a_var;
        float _voltage_b_var;
        float _voltage_c_var;
        float _current_a_var;
        float _current_b_var;
        float _current_c_var;
        float _current_n_meas_var;
        float _current_n_calc_var;
        /// <summary>
        /// Both timecodes are Int32 again after the run of floats; decoding them as Single would
        /// give the wrong value, so the order of types must match the record exactly.
        /// </summary>
        int _em1_timecode_var;
        int _em2_timecode_var;
        /// <summary>
        /// From here on the fields back internal variables only; they are described by
        /// umsrInternVarDesc entries and have no output connection, so GetConValue does not expose
        /// them.
        /// </summary>
        float _ct_in_kw_var;
        float _tempfloat__var;
        /// <summary>
        /// The only one-byte value in the record. Because it is signed, a stored byte 0xFE reads
        /// back as -2, and GetBlockDetails writes -2 back as 0xFE.
        /// </summary>
        sbyte _scale_i_var;
        /// <summary>
        /// Starts at record offset 185, one byte after scale_i, so it is the only 4-byte value at
        /// an odd offset.
        /// </summary>
        float _tempfloat2_var;


        /// <summary>
        /// Turns a block init status code into a localized text. Only codes 0x01–0x07, 0x10 and
        /// 0xF2 are handled here.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                // The CS pin is the GPIO number that SetDefaults turns on through UseGPIOPin and
                // describes in GPIOPinDesc.
                case 0x01:
                    return API_Strings.BF_spi_sensoren__M90E36__Status_CS_PIN_INVALID;
                case 0x2:
                    return API_Strings.BF_spi_sensoren__M90E36__Status_DRIVER_INIT_FAILED;
                case 0x3:
                    return API_Strings.BF_spi_sensoren__M90E36__Status_SPI_SPEED_INVALID;
                case 0x4:
                    return API_Strings.BF_spi_sensoren__M90E36__Status_SPI_BUS_INIT_FAILED;
                case 0x5:
                    return API_Strings.BF_spi_sensoren__M90E36__Status_SPI_DEVICE_INIT_FAILED;
                case 0x6:
                    return API_Strings.BF_spi_sensoren__M90E36__Status_SENSOR_INIT_FAILED;
                case 0x07:
                    return API_Strings.BF_spi_sensoren__M90E36__Status_PLATFORM_NOT_SUPPORTED;
                // The codes are not contiguous: 0x08–0x0F and 0x11–0xF1 are not matched here and
                // go to the default branch.
                case 0x10:
                    return API_Strings.BF_spi_sensoren__M90E36__Status_FUNCTION_UNAVAILABLE;
                case 0xF2:
                    return API_Strings.BF_spi_sensoren__M90E36__Status_CALIBRATION_INVALID;
                // Every other code, including 0, is resolved by the base class, so codes shared by
                // all blocks need no entry here.
                default:
                    return base.GetInitStatusDescription(code);
            }
        }


        /// <summary>
        /// Digital input 0, carried in bit 0 of DigiStateIn; digin_Enable and GetInConValue(0) read
        /// that bit. Its wiring pair (BlockId, ValSel) sits at record offsets 189 and 190, in that
        /// order, and is the first pair that InitBlockDetails and GetBlockDetails handle after the
        /// values.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_spi_sensoren__M90E36__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 189,
            var_mem_offset_addr = 60,
            ConID = 0 //0x00
        };
        /// <summary>
        /// true, wenn Funktionsblock einen Eingang hat, der als Freigabe dient
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;




        /// <summary>
        /// Digital input 1, bit 1 of DigiStateIn; its wiring bytes sit at offsets 191/192.
        /// RisingEdgeIn is set here as it is on the other two inputs that follow, but not on
        /// Enable.
        /// </summary>
        public umsrBlockConnection Reset_EM1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_spi_sensoren__M90E36__din__RESET_EM1_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Reset_EM1_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "reset EM1",
            conection_mem_offset_addr = 191,
            var_mem_offset_addr = 60,
            ConID = 1 //0x01
        };


        /// <summary>
        /// Digital input 2, bit 2 of DigiStateIn, with wiring bytes at offsets 193/194; it is the
        /// EM2 counterpart of Reset_EM1_Connection with the same edge setting.
        /// </summary>
        public umsrBlockConnection Reset_EM2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_spi_sensoren__M90E36__din__RESET_EM2_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "Reset_EM2_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "reset EM2",
            conection_mem_offset_addr = 193,
            var_mem_offset_addr = 60,
            ConID = 2 //0x02
        };


        /// <summary>
        /// Digital input 3, bit 3 of DigiStateIn. Its wiring bytes at offsets 195/196 are the last
        /// two bytes of the record, which ends at offset 196. It is the only input with
        /// ShowDiagramLine set to false.
        /// </summary>
        public umsrBlockConnection Save_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_spi_sensoren__M90E36__din__SAVE_Desc,
            ShowDiagramLine = false,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "Save_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "save",
            conection_mem_offset_addr = 195,
            var_mem_offset_addr = 60,
            ConID = 3 //0x03
        };


        /// <summary>
        /// Digital output 0, read from bit 0 of DigiStateOut. Outputs carry no
        /// conection_mem_offset_addr because only the four inputs store wiring bytes in the record.
        /// All digital connections share var_mem_offset_addr 60 and are told apart by bit.
        /// </summary>
        public umsrBlockConnection Fault_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_spi_sensoren__M90E36__dout__FAULT_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Fault_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "fault",
            var_mem_offset_addr = 60,
            ConID = 0 //0x00
        };//verfuegbar

        /// <summary>
        /// Inverted twin of Fault_OutConnection. Its ConID 0x10 is the source bit 0 plus 16, and
        /// GetConValue answers true for port 16 exactly when bit 0 of DigiStateOut is clear. The
        /// same bit+16 scheme gives ports 17–20 below.
        /// </summary>
        public umsrBlockConnection NotFault_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_spi_sensoren__M90E36__dout__FAULT_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotFault_OutConnection",
            CanInSet = true,
            InIndex = 0x10,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 0x10 //0x10 = 16
        };//verfuegbar


        /// <summary>
        /// Digital output 1 (bit 1 of DigiStateOut); GetConValue port 1 returns the bit and port 17
        /// returns its inverse.
        /// </summary>
        public umsrBlockConnection Urevwn_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_spi_sensoren__M90E36__dout__UREVWN_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "Urevwn_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "URevWn",
            var_mem_offset_addr = 60,
            ConID = 1 //0x01
        };//verfuegbar

        /// <summary>
        /// Inverted twin of bit 1: ConID 0x11 = 1 + 16, with the matching BindingVar
        /// DigiStateOut_Bit17.
        /// </summary>
        public umsrBlockConnection NotUrevwn_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_spi_sensoren__M90E36__dout__UREVWN_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotUrevwn_OutConnection",
            CanInSet = true,
            InIndex = 0x11,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 0x11 //0x11 = 17
        };//verfuegbar

        /// <summary>
        /// Digital output 2 (bit 2 of DigiStateOut); it is paired with port 18 below in every
        /// GetConValue overload.
        /// </summary>
        public umsrBlockConnection Irevwn_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_spi_sensoren__M90E36__dout__IREVWN_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit2",
            BindingConnectionVar = "Irevwn_OutConnection",
            InIndex = 2,
            IsIn = false,
            Label = "IRevWn",
            var_mem_offset_addr = 60,
            ConID = 2 //0x02
        };//verfuegbar

        /// <summary>
        /// Inverted twin of bit 2, port 18. In the float overload it yields 1.0 when the bit is
        /// clear and 0.0 when it is set.
        /// </summary>
        public umsrBlockConnection NotIrevwn_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_spi_sensoren__M90E36__dout__IREVWN_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit18",
            BindingConnectionVar = "NotIrevwn_OutConnection",
            CanInSet = true,
            InIndex = 0x12,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 0x12 //0x12 = 18
        };//verfuegbar

        /// <summary>
        /// Digital output 3 (bit 3 of DigiStateOut), read only through digout_Is_Min_Power and
        /// GetConValue port 3.
        /// </summary>
        public umsrBlockConnection Is_Min_Power_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_spi_sensoren__M90E36__dout__IS_MIN_POWER_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit3",
            BindingConnectionVar = "Is_Min_Power_OutConnection",
            InIndex = 3,
            IsIn = false,
            Label = "Is min Power",
            var_mem_offset_addr = 60,
            ConID = 3 //0x03
        };//verfuegbar

        /// <summary>
        /// Inverted twin of bit 3, port 19; like the other inverted outputs it has an empty Label.
        /// </summary>
        public umsrBlockConnection NotIs_Min_Power_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_spi_sensoren__M90E36__dout__IS_MIN_POWER_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit19",
            BindingConnectionVar = "NotIs_Min_Power_OutConnection",
            CanInSet = true,
            InIndex = 0x13,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 0x13 //0x13 = 19
        };//verfuegbar

        /// <summary>
        /// Digital output 4 (bit 4 of DigiStateOut), the highest output bit this block reads.
        /// </summary>
        public umsrBlockConnection Phaselosewn_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_spi_sensoren__M90E36__dout__PHASELOSEWN_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit4",
            BindingConnectionVar = "Phaselosewn_OutConnection",
            InIndex = 4,
            IsIn = false,
            Label = "PhaseLoseWn",
            var_mem_offset_addr = 60,
            ConID = 4 //0x04
        };//verfuegbar

        /// <summary>
        /// Inverted twin of bit 4, port 20. It is the last digital output, so the digital outputs
        /// total ten: five plain bits and five inverted twins.
        /// </summary>
        public umsrBlockConnection NotPhaselosewn_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_spi_sensoren__M90E36__dout__PHASELOSEWN_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit20",
            BindingConnectionVar = "NotPhaselosewn_OutConnection",
            CanInSet = true,
            InIndex = 0x14,//0X14 = 20
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 0x14 //0x14 = 20
        };//verfuegbar


        /// <summary>
        /// First numeric output. Numeric ConIDs run from 35 to 58 without gaps while
        /// var_mem_offset_addr rises by 4 from 80 to 172, so ConID n maps to offset 80 + 4*(n-35);
        /// for example ConID 40 maps to 100. These offsets must match the literals in the property
        /// setters and the _memaddr fields.
        /// </summary>
        public umsrBlockConnection EM1_Total_Kwh__OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "EM1_Total_Kwh__OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__EM1_TOTAL_KWH___Desc,
            BindingVar = "em1_total_kwh__var",
            InIndex = 35,//0X23
            IsIn = true,
            Label = "EM1 total kWh ",
            var_mem_offset_addr = 80,
            ConID = 0x23 //35
        };//verfuegbar

        /// <summary>
        /// Int32 at offset 84, port 36; GetConValue(ref float) converts it to float.
        /// </summary>
        public umsrBlockConnection EM1_Forward_Kwh_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "EM1_Forward_Kwh_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__EM1_FORWARD_KWH__Desc,
            ShowDiagramLine = false,
            BindingVar = "em1_forward_kwh_var",
            InIndex = 36,//0X24
            IsIn = true,
            Label = "EM1 forward kWh",
            var_mem_offset_addr = 84,
            ConID = 0x24 //36
        };//verfuegbar

        /// <summary>
        /// The first float-typed numeric output, at offset 88, port 37. GetOutConnectionDataTyp
        /// must return float_type for 37 to agree with this DataType.
        /// </summary>
        public umsrBlockConnection EM2_Total_Kwh__OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "EM2_Total_Kwh__OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__EM2_TOTAL_KWH___Desc,
            ShowDiagramLine = false,
            BindingVar = "em2_total_kwh__var",
            InIndex = 37,//0X25
            IsIn = true,
            Label = "EM2 total kWh ",
            var_mem_offset_addr = 88,
            ConID = 0x25 //37
        };//verfuegbar

        /// <summary>
        /// Float at offset 92, port 38.
        /// </summary>
        public umsrBlockConnection EM2_Forward_Kwh_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "EM2_Forward_Kwh_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__EM2_FORWARD_KWH__Desc,
            ShowDiagramLine = false,
            BindingVar = "em2_forward_kwh_var",
            InIndex = 38,//0X26
            IsIn = true,
            Label = "EM2 forward kWh",
            var_mem_offset_addr = 92,
            ConID = 0x26 //38
        };//verfuegbar

        /// <summary>
        /// Float at offset 96, port 39. Read as int, any value strictly between -1 and 1 truncates
        /// to 0; for example 0.98 gives 0.
        /// </summary>
        public umsrBlockConnection Total_Power_Factor_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Total_Power_Factor_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__TOTAL_POWER_FACTOR__Desc,
            ShowDiagramLine = false,
            BindingVar = "total_power_factor_var",
            InIndex = 39,//0X27
            IsIn = true,
            Label = "total power factor",
            var_mem_offset_addr = 96,
            ConID = 0x27 //39
        };//verfuegbar

        /// <summary>
        /// Float at offset 100, port 40.
        /// </summary>
        public umsrBlockConnection Total_Power_Kw_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Total_Power_Kw_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__TOTAL_POWER_KW__Desc,
            ShowDiagramLine = false,
            BindingVar = "total_power_kw_var",
            InIndex = 40,//0X28
            IsIn = true,
            Label = "total power kW",
            var_mem_offset_addr = 100,
            ConID = 0x28 //40
        };//verfuegbar

        /// <summary>
        /// Per-phase float block: A, B and C take offsets 104, 108 and 112 and ports 41–43.
        /// </summary>
        public umsrBlockConnection Active_Power_A_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Active_Power_A_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__ACTIVE_POWER_A__Desc,
            ShowDiagramLine = false,
            BindingVar = "active_power_a_var",
            InIndex = 41,//0X29
            IsIn = true,
            Label = "active power A",
            var_mem_offset_addr = 104,
            ConID = 0x29 //41
        };//verfuegbar

        /// <summary>
        /// Port 42 (0x2A) at offset 108.
        /// </summary>
        public umsrBlockConnection Active_Power_B_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Active_Power_B_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__ACTIVE_POWER_B__Desc,
            ShowDiagramLine = false,
            BindingVar = "active_power_b_var",
            InIndex = 42,//0x2A
            IsIn = true,
            Label = "active power B",
            var_mem_offset_addr = 108,
            ConID = 0x2A //42
        };//verfuegbar

        /// <summary>
        /// Port 43 (0x2B) at offset 112.
        /// </summary>
        public umsrBlockConnection Active_Power_C_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Active_Power_C_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__ACTIVE_POWER_C__Desc,
            ShowDiagramLine = false,
            BindingVar = "active_power_c_var",
            InIndex = 43,//0x2b
            IsIn = true,
            Label = "active power C",
            var_mem_offset_addr = 112,
            ConID = 0x2b //43
        };//verfuegbar

        /// <summary>
        /// Per-phase float block: A, B and C take offsets 116, 120 and 124 and ports 44–46.
        /// </summary>
        public umsrBlockConnection Phase_Angle_A_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Phase_Angle_A_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__PHASE_ANGLE_A__Desc,
            ShowDiagramLine = false,
            BindingVar = "phase_angle_a_var",
            InIndex = 44,//0x2c
            IsIn = true,
            Label = "phase angle A",
            var_mem_offset_addr = 116,
            ConID = 0x2c //44
        };//verfuegbar

        /// <summary>
        /// Port 45 at offset 120.
        /// </summary>
        public umsrBlockConnection Phase_Angle_B_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Phase_Angle_B_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__PHASE_ANGLE_B__Desc,
            ShowDiagramLine = false,
            BindingVar = "phase_angle_b_var",
            InIndex = 45,//0x2d
            IsIn = true,
            Label = "phase angle B",
            var_mem_offset_addr = 120,
            ConID = 0x2d //45
        };//verfuegbar

        /// <summary>
        /// Port 46 at offset 124.
        /// </summary>
        public umsrBlockConnection Phase_Angle_C_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Phase_Angle_C_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__PHASE_ANGLE_C__Desc,
            ShowDiagramLine = false,
            BindingVar = "phase_angle_c_var",
            InIndex = 46,//0x2e
            IsIn = true,
            Label = "phase angle C",
            var_mem_offset_addr = 124,
            ConID = 0x2e //46
        };//verfuegbar

        /// <summary>
        /// Float at offset 128, port 47.
        /// </summary>
        public umsrBlockConnection Frequency_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Frequency_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__FREQUENCY__Desc,
            ShowDiagramLine = false,
            BindingVar = "frequency_var",
            InIndex = 47, //0X2f
            IsIn = true,
            Label = "frequency",
            var_mem_offset_addr = 128,
            ConID = 0x2f //47
        };//verfuegbar

        /// <summary>
        /// Float at offset 132, port 48.
        /// </summary>
        public umsrBlockConnection Temperature_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Temperature_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__TEMPERATURE__Desc,
            ShowDiagramLine = false,
            BindingVar = "temperature_var",
            InIndex = 48,//0X30
            IsIn = true,
            Label = "temperature",
            var_mem_offset_addr = 132,
            ConID = 0x30 //48
        };//verfuegbar

        /// <summary>
        /// Per-phase float block: A, B and C take offsets 136, 140 and 144 and ports 49–51.
        /// </summary>
        public umsrBlockConnection Voltage_A_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Voltage_A_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__VOLTAGE_A__Desc,
            ShowDiagramLine = false,
            BindingVar = "voltage_a_var",
            InIndex = 49,//0X31
            IsIn = true,
            Label = "voltage A",
            var_mem_offset_addr = 136,
            ConID = 0x31 //49
        };//verfuegbar

        /// <summary>
        /// Port 50 at offset 140.
        /// </summary>
        public umsrBlockConnection Voltage_B_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Voltage_B_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__VOLTAGE_B__Desc,
            ShowDiagramLine = false,
            BindingVar = "voltage_b_var",
            InIndex = 50,//0X32
            IsIn = true,
            Label = "voltage B",
            var_mem_offset_addr = 140,
            ConID = 0x32 //50
        };//verfuegbar

        /// <summary>
        /// Port 51 at offset 144.
        /// </summary>
        public umsrBlockConnection Voltage_C_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Voltage_C_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__VOLTAGE_C__Desc,
            ShowDiagramLine = false,
            BindingVar = "voltage_c_var",
            InIndex = 51,//0X33
            IsIn = true,
            Label = "voltage C",
            var_mem_offset_addr = 144,
            ConID = 0x33 //51
        };//verfuegbar

        /// <summary>
        /// Per-phase float block: A, B and C take offsets 148, 152 and 156 and ports 52–54.
        /// </summary>
        public umsrBlockConnection Current_A_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Current_A_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__CURRENT_A__Desc,
            ShowDiagramLine = false,
            BindingVar = "current_a_var",
            InIndex = 52,//0X34
            IsIn = true,
            Label = "current A",
            var_mem_offset_addr = 148,
            ConID = 0x34 //52
        };//verfuegbar

        /// <summary>
        /// Port 53 at offset 152.
        /// </summary>
        public umsrBlockConnection Current_B_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Current_B_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__CURRENT_B__Desc,
            ShowDiagramLine = false,
            BindingVar = "current_b_var",
            InIndex = 53,//0X35
            IsIn = true,
            Label = "current B",
            var_mem_offset_addr = 152,
            ConID = 0x35 //53
        };//verfuegbar

        /// <summary>
        /// Port 54 at offset 156.
        /// </summary>
        public umsrBlockConnection Current_C_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Current_C_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__CURRENT_C__Desc,
            ShowDiagramLine = false,
            BindingVar = "current_c_var",
            InIndex = 54,//0X36
            IsIn = true,
            Label = "current C",
            var_mem_offset_addr = 156,
            ConID = 0x36 //54
        };//verfuegbar

        /// <summary>
        /// Float at offset 160, port 55.
        /// </summary>
        public umsrBlockConnection Current_N_Meas_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Current_N_Meas_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__CURRENT_N_MEAS__Desc,
            ShowDiagramLine = false,
            BindingVar = "current_n_meas_var",
            InIndex = 55,//0X37
            IsIn = true,
            Label = "current N meas",
            var_mem_offset_addr = 160,
            ConID = 0x37 //55
        };//verfuegbar

        /// <summary>
        /// Float at offset 164, port 56.
        /// </summary>
        public umsrBlockConnection Current_N_Calc_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Current_N_Calc_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__CURRENT_N_CALC__Desc,
            ShowDiagramLine = false,
            BindingVar = "current_n_calc_var",
            InIndex = 56,//0X38
            IsIn = true,
            Label = "current N calc",
            var_mem_offset_addr = 164,
            ConID = 0x38 //56
        };//verfuegbar

        /// <summary>
        /// Int32 at offset 168, port 57; the trailing comma after ConID is allowed in an object
        /// initializer.
        /// </summary>
        public umsrBlockConnection EM1_Timecode_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "EM1_Timecode_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__EM1_TIMECODE__Desc,
            ShowDiagramLine = false,
            BindingVar = "em1_timecode_var",
            InIndex = 57, //0X39
            IsIn = true,
            Label = "EM1 TimeCode",
            var_mem_offset_addr = 168,
            ConID = 0x39, //57
        };//verfuegbar

        /// <summary>
        /// Last numeric output: Int32 at offset 172, port 58. The values after it (offsets 176–188)
        /// are internal variables only.
        /// </summary>
        public umsrBlockConnection EM2_Timecode_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "EM2_Timecode_OutConnection",
            Desc = API_Strings.BF_spi_sensoren__M90E36__nout__EM2_TIMECODE__Desc,
            ShowDiagramLine = false,
            BindingVar = "em2_timecode_var",
            InIndex = 58, //0X3A
            IsIn = true,
            Label = "EM2 TimeCode",
            var_mem_offset_addr = 172,
            ConID = 0x3A, //58
        };//verfuegbar

        /// <summary>
        /// Internal variable at offset 176 (see ct_in_kw_var_memaddr). CanEdit is false, and
        /// InitConnektionLists puts it only into InternVariableList, so it is never wired as a
        /// port.
        /// </summary>
        public umsrInternVarDesc Ct_In_Kw_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Ct_In_Kw_InternVarDesc",
            Desc = "",
            BindingVar = "ct_in_kw_var",
            CanEdit = false,
            Label = "ct_in_kw"
        };//verfuegbar

        /// <summary>
        /// Internal float at offset 180, listed only in InternVariableList.
        /// </summary>
        public umsrInternVarDesc Tempfloat__InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Tempfloat__InternVarDesc",
            Desc = "",
            BindingVar = "tempfloat__var",
            CanEdit = false,
            Label = "tempfloat "
        };//verfuegbar

        /// <summary>
        /// The only int8_type description. Its one byte at offset 184 is why the next value starts
        /// at 185 rather than 188.
        /// </summary>
        public umsrInternVarDesc Scale_I_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int8_type,
            DefaultValue = "0",
            BindingConnectionVar = "Scale_I_InternVarDesc",
            Desc = "",
            BindingVar = "scale_i_var",
            CanEdit = false,
            Label = "scale_i"
        };//verfuegbar

        /// <summary>
        /// Internal float at offset 185, whose four bytes end at 188, just before the first wiring
        /// byte at 189.
        /// </summary>
        public umsrInternVarDesc Tempfloat2_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Tempfloat2_InternVarDesc",
            Desc = "",
            BindingVar = "tempfloat2_var",
            CanEdit = false,
            Label = "tempfloat2"
        };//verfuegbar


        /// <summary>
        /// Record offsets of each value, 4 bytes apart except the 1-byte scale_i. The property
        /// setters use their own literal offsets rather than these fields, and the connection
        /// descriptors carry their own copies too, so moving a value means changing all three
        /// places.
        /// </summary>
        public int em1_total_kwh__var_memaddr = 80;
        public int em1_forward_kwh_var_memaddr = 84;
        public int em2_total_kwh__var_memaddr = 88;
        public int em2_forward_kwh_var_memaddr = 92;
        public int total_power_factor_var_memaddr = 96;
        public int total_power_kw_var_memaddr = 100;
        public int active_power_a_var_memaddr = 104;
        public int active_power_b_var_memaddr = 108;
        public int active_power_c_var_memaddr = 112;
        public int phase_angle_a_var_memaddr = 116;
        public int phase_angle_b_var_memaddr = 120;
        public int phase_angle_c_var_memaddr = 124;
        public int frequency_var_memaddr = 128;
        public int temperature_var_memaddr = 132;
        public int voltage_a_var_memaddr = 136;
        public int voltage_b_var_memaddr = 140;
        public int voltage_c_var_memaddr = 144;
        public int current_a_var_memaddr = 148;
        public int current_b_var_memaddr = 152;
        public int current_c_var_memaddr = 156;
        public int current_n_meas_var_memaddr = 160;
        public int current_n_calc_var_memaddr = 164;
        public int em1_timecode_var_memaddr = 168;
        public int em2_timecode_var_memaddr = 172;
        public int ct_in_kw_var_memaddr = 176;
        public int tempfloat__var_memaddr = 180;
        /// <summary>
        /// One byte wide, so the next address is 185, not 188.
        /// </summary>
        public int scale_i_var_memaddr = 184;
        public int tempfloat2_var_memaddr = 185;



        //@meta:startvarblock

        #endregion

        #region Constructor
        /// <summary>
        /// Initialisiert ein Objekt von <see cref="umsrBlock_SPI_Sensoren_M90E36"/> mit einem <see cref="id"/>.
        /// </summary>
        /// <param name="id">Instanznummerdes Funktionsblockes.</param>
        public umsrBlock_SPI_Sensoren_M90E36(umsrDevice dev) : base(dev)
        {
            // Id is left at whatever the base class gives it; only the other two constructors
            // assign it.
            SetDefaults();
        }

        /// <summary>
        /// Initialisiert ein Objekt von <see cref="umsrBlock_SPI_Sensoren_M90E36"/> mit einem <see cref="id"/>.
        /// </summary>
        /// <param name="id">Instanznummerdes Funktionsblockes.</param>
        public umsrBlock_SPI_Sensoren_M90E36(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            // Id is assigned before SetDefaults, so any device write that a property setter makes
            // during SetDefaults is addressed with this block's Id.
            Id = id;
            SetDefaults();
            // Stored after SetDefaults because SetDefaults does not reset MetaInfo.ExtCode.
            // InitByExtCode, which reads the value, is empty in this class.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Initialisiert ein Objekt von <see cref="umsrBlock_SPI_Sensoren_M90E36"/> mit einem <see cref="id"/>.
        /// </summary>
        /// <param name="id">Instanznummerdes Funktionsblockes.</param>
        public umsrBlock_SPI_Sensoren_M90E36(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            // Runs after SetDefaults, so anything BlockInit takes from ba replaces the defaults
            // instead of being overwritten by them; InitByExtCode then runs again on the loaded
            // state.
            BlockInit(id, ba);
            InitByExtCode();
        }



        /// <summary>
        ///  Setzt alle Eigenschaften eines Objektes von <see cref="umsrBlock_SPI_Sensoren_M90E36"/> auf den Defaultwert.
        /// </summary>
        public override void SetDefaults()
        {

            // The documentation file name refers to a stored resource, as the trailing note says.
            HasDoc = true;  
            DocFileName = "ATM90E36"; //Datei ist in Resource gespeichert
            // The GPIO number set for this block is used as the sensor's chip-select line, which
            // the init status code 0x01 refers to.
            UseGPIOPin = true;
            GPIOPinDesc = "GPIO-Nr. an dem das CS-Signal des Sensors angeschlossen ist.";

            // DataLength is the live data from record offset 60 up to the connection bytes at 189:
            // 8 state bytes, 12 GPIO bytes and the values (80..188).
            DataLength = 129;

            // Block code and function code together identify this block type. The code works with
            // the group names (BFGroup) and this block's own names (BF_spi_sensoren__M90E36).
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SPI_SENSOREN;
            BlockName = API_Strings.BFGroup__spi_sensoren__Name;
            BlockLabel = "SPI";
            BlockDesc = API_Strings.BFGroup__spi_sensoren__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_M90E36;
            Name = API_Strings.BF_spi_sensoren__M90E36__Name;
            Desc = API_Strings.BF_spi_sensoren__M90E36__Desc;
            Label = "EM";

            // The working symbol and the original symbol start out with the same image path.
            SymbolFile = "block_image/atm90.png";
            SymbolFileOrg = "block_image/atm90.png";

            // The five flags OR to 1|2|4|8|16 = 31, so every value kind is flagged for this block.
            ValueVataTyp = (uint)(umsrBlockValueDataTyp.AnalogerWert | umsrBlockValueDataTyp.Statuswert | umsrBlockValueDataTyp.R_Wert |
                          umsrBlockValueDataTyp.S_Wert | umsrBlockValueDataTyp.T_Wert);

            IsRealIO = true;
            HasExtendedSettings = true;

            // Default layout metadata for a new block. MetaInfo.Setting is given 0xffff as it
            // stands.
            MetaInfo.Format = 2;
            MetaInfo.Name = API_Strings.BF_spi_sensoren__M90E36__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;

            // ParamBitField may be null here, hence the null-conditional call.
            Param = 0;
            ParamBitField?.AllPropertychanged();
            // Clears all four input bits (enable, two resets, save) at once; the assignment
            // appears twice with the same value.
            DigiStateIn = 0;
            DigiStateIn = 0;


            // These resets go through the public properties, not the backing fields. Each setter
            // returns early when the value is already 0; otherwise, when Device and
            // Device.commands are set, it writes the zero to the device at Id*200 plus the offset.
            // Calling SetDefaults on a connected block with live values therefore pushes 28 zero
            // writes.
            em1_total_kwh__var = 0;
            em1_forward_kwh_var = 0;
            em2_total_kwh__var = 0f;
            em2_forward_kwh_var = 0f;
            total_power_factor_var = 0f;
            total_power_kw_var = 0f;
            active_power_a_var = 0f;
            active_power_b_var = 0f;
            active_power_c_var = 0f;
            phase_angle_a_var = 0f;
            phase_angle_b_var = 0f;
            phase_angle_c_var = 0f;
            frequency_var = 0f;
            temperature_var = 0f;
            voltage_a_var = 0f;
            voltage_b_var = 0f;
            voltage_c_var = 0f;
            current_a_var = 0f;
            current_b_var = 0f;
            current_c_var = 0f;
            current_n_meas_var = 0f;
            current_n_calc_var = 0f;
            em1_timecode_var = 0;
            em2_timecode_var = 0;
            ct_in_kw_var = 0f;
            tempfloat__var = 0f;
            // Zero is assigned as an int literal and converts implicitly to sbyte.
            scale_i_var = 0;
            tempfloat2_var = 0f;

            // Rebuilds the connection arrays, which also resets the four inputs' wiring to BlockId
            // 255 and ValSel 0. InitByExtCode is empty here, so it only matters in a subclass.
            InitConnektionLists();
            InitByExtCode();
        }
        #endregion
        #region initvalues
        /// <summary>
        /// Initialisiert alle Eigenschaften eines Objektes von <see cref="umsrBlock_SPI_Sensoren_M90E36"/>
        /// mit den Werten in  <see cref="ba"/> ab Position <see cref="pos"/>.
        /// </summary>
        /// <param name="block"></param>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Reads the whole detail record from ba starting at pos: 26 four-byte values (104
            // bytes), the one-byte scale_i, the float tempfloat2, then four BlockId/ValSel pairs,
            // 117 bytes in all, and advances pos by the same amount. For example, entering at 80
            // puts scale_i at 184 and the wiring at 189–196, matching the offsets declared above.
            // Fields are set directly, so no PropertyChanged is raised. It throws if fewer than
            // 117 bytes remain.
            _em1_total_kwh__var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _em1_forward_kwh_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // From here the values are decoded as Single; BitConverter uses the machine's byte
            // order, the same order GetBlockDetails writes with.
            _em2_total_kwh__var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _em2_forward_kwh_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _total_power_factor_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _total_power_kw_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _active_power_a_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _active_power_b_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _active_power_c_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _phase_angle_a_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _phase_angle_b_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _phase_angle_c_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _frequency_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _temperature_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _voltage_a_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _voltage_b_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _voltage_c_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _current_a_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _current_b_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _current_c_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _current_n_meas_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _current_n_calc_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // The timecodes switch back to Int32; this order must stay identical in
            // BlockDataDetailsUpdate and GetBlockDetails.
            _em1_timecode_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _em2_timecode_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _ct_in_kw_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _tempfloat__var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // The signed cast maps bytes 0x80–0xFF to -128..-1.
            _scale_i_var = (sbyte)ba[pos];
            pos += 1;
            // BitConverter reads from any index, so the odd offset here needs no alignment.
            _tempfloat2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // Wiring pairs follow in input order (Enable, Reset EM1, Reset EM2, Save), each
            // BlockId before ValSel, matching conection_mem_offset_addr 189, 191, 193 and 195.
            Enable_Connection.BlockId = ba[pos];
            pos += 1;
            Enable_Connection.ValSel = ba[pos];
            pos += 1;
            Reset_EM1_Connection.BlockId = ba[pos];
            pos += 1;
            Reset_EM1_Connection.ValSel = ba[pos];
            pos += 1;
            Reset_EM2_Connection.BlockId = ba[pos];
            pos += 1;
            Reset_EM2_Connection.ValSel = ba[pos];
            pos += 1;
            Save_Connection.BlockId = ba[pos];
            pos += 1;
            Save_Connection.ValSel = ba[pos];
            pos += 1;


        }
        /// <summary>
        /// Aktualisiert die Update-Variablen eines Objektes von <see cref="umsrBlock_SPI_Sensoren_M90E36"/>
        /// anhand der von der Hardware empfangenen Buffers <see cref="ba"/>.
        /// </summary>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            {
                // Decodes the same 109 value bytes as InitBlockDetails, in the same order, but
                // stops before the wiring bytes, so live updates never change input wiring and pos
                // advances by 109. Each value is compared with its backing field, which is then
                // written directly; PropertyChanged fires only for values that changed, and the
                // device write in the setters is skipped.
                int internv_em1_total_kwh__var;
                internv_em1_total_kwh__var = BitConverter.ToInt32(ba, pos);
                pos += 4;
                // Only a real change raises PropertyChanged, so repeated identical buffers produce
                // no notifications.
                if (_em1_total_kwh__var != internv_em1_total_kwh__var)
                {
                    _em1_total_kwh__var = internv_em1_total_kwh__var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(em1_total_kwh__var)));
                }
                int internv_em1_forward_kwh_var;
                internv_em1_forward_kwh_var = BitConverter.ToInt32(ba, pos);
                pos += 4;
                if (_em1_forward_kwh_var != internv_em1_forward_kwh_var)
                {
                    _em1_forward_kwh_var = internv_em1_forward_kwh_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(em1_forward_kwh_var)));
                }
                float internv_em2_total_kwh__var;
                internv_em2_total_kwh__var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                // Float comparison is exact: a change of one unit in the last place still counts
                // as a change. A NaN never equals itself, so a NaN value raises PropertyChanged on
                // every update.
                if (_em2_total_kwh__var != internv_em2_total_kwh__var)
                {
                    _em2_total_kwh__var = internv_em2_total_kwh__var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(em2_total_kwh__var)));
                }
                float internv_em2_forward_kwh_var;
                internv_em2_forward_kwh_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_em2_forward_kwh_var != internv_em2_forward_kwh_var)
                {
                    _em2_forward_kwh_var = internv_em2_forward_kwh_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(em2_forward_kwh_var)));
                }
                float internv_total_power_factor_var;
                internv_total_power_factor_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_total_power_factor_var != internv_total_power_factor_var)
                {
                    _total_power_factor_var = internv_total_power_factor_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(total_power_factor_var)));
                }
                float internv_total_power_kw_var;
                internv_total_power_kw_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_total_power_kw_var != internv_total_power_kw_var)
                {
                    _total_power_kw_var = internv_total_power_kw_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(total_power_kw_var)));
                }
                float internv_active_power_a_var;
                internv_active_power_a_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_active_power_a_var != internv_active_power_a_var)
                {
                    _active_power_a_var = internv_active_power_a_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(active_power_a_var)));
                }
                float internv_active_power_b_var;
                internv_active_power_b_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_active_power_b_var != internv_active_power_b_var)
                {
                    _active_power_b_var = internv_active_power_b_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(active_power_b_var)));
                }
                float internv_active_power_c_var;
                internv_active_power_c_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_active_power_c_var != internv_active_power_c_var)
                {
                    _active_power_c_var = internv_active_power_c_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(active_power_c_var)));
                }
                float internv_phase_angle_a_var;
                internv_phase_angle_a_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_phase_angle_a_var != internv_phase_angle_a_var)
                {
                    _phase_angle_a_var = internv_phase_angle_a_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(phase_angle_a_var)));
                }
                float internv_phase_angle_b_var;
                internv_phase_angle_b_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_phase_angle_b_var != internv_phase_angle_b_var)
                {
                    _phase_angle_b_var = internv_phase_angle_b_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(phase_angle_b_var)));
                }
                float internv_phase_angle_c_var;
                internv_phase_angle_c_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_phase_angle_c_var != internv_phase_angle_c_var)
                {
                    _phase_angle_c_var = internv_phase_angle_c_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(phase_angle_c_var)));
                }
                float internv_frequency_var;
                internv_frequency_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_frequency_var != internv_frequency_var)
                {
                    _frequency_var = internv_frequency_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(frequency_var)));
                }
                float internv_temperature_var;
                internv_temperature_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_temperature_var != internv_temperature_var)
                {
                    _temperature_var = internv_temperature_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(temperature_var)));
                }
                float internv_voltage_a_var;
                internv_voltage_a_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_voltage_a_var != internv_voltage_a_var)
                {
                    _voltage_a_var = internv_voltage_a_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(voltage_a_var)));
                }
                float internv_voltage_b_var;
                internv_voltage_b_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_voltage_b_var != internv_voltage_b_var)
                {
                    _voltage_b_var = internv_voltage_b_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(voltage_b_var)));
                }
                float internv_voltage_c_var;
                internv_voltage_c_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_voltage_c_var != internv_voltage_c_var)
                {
                    _voltage_c_var = internv_voltage_c_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(voltage_c_var)));
                }
                float internv_current_a_var;
                internv_current_a_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_current_a_var != internv_current_a_var)
                {
                    _current_a_var = internv_current_a_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(current_a_var)));
                }
                float internv_current_b_var;
                internv_current_b_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_current_b_var != internv_current_b_var)
                {
                    _current_b_var = internv_current_b_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(current_b_var)));
                }
                float internv_current_c_var;
                internv_current_c_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_current_c_var != internv_current_c_var)
                {
                    _current_c_var = internv_current_c_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(current_c_var)));
                }
                float internv_current_n_meas_var;
                internv_current_n_meas_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_current_n_meas_var != internv_current_n_meas_var)
                {
                    _current_n_meas_var = internv_current_n_meas_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(current_n_meas_var)));
                }
                float internv_current_n_calc_var;
                internv_current_n_calc_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_current_n_calc_var != internv_current_n_calc_var)
                {
                    _current_n_calc_var = internv_current_n_calc_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(current_n_calc_var)));
                }
                // The two timecodes are decoded as Int32, just as in InitBlockDetails.
                int internv_em1_timecode_var;
                internv_em1_timecode_var = BitConverter.ToInt32(ba, pos);
                pos += 4;
                if (_em1_timecode_var != internv_em1_timecode_var)
                {
                    _em1_timecode_var = internv_em1_timecode_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(em1_timecode_var)));
                }
                int internv_em2_timecode_var;
                internv_em2_timecode_var = BitConverter.ToInt32(ba, pos);
                pos += 4;
                if (_em2_timecode_var != internv_em2_timecode_var)
                {
                    _em2_timecode_var = internv_em2_timecode_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(em2_timecode_var)));
                }
                // The internal variables are refreshed here too, although they are not output
                // ports.
                float internv_ct_in_kw_var;
                internv_ct_in_kw_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_ct_in_kw_var != internv_ct_in_kw_var)
                {
                    _ct_in_kw_var = internv_ct_in_kw_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ct_in_kw_var)));
                }
                float internv_tempfloat__var;
                internv_tempfloat__var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_tempfloat__var != internv_tempfloat__var)
                {
                    _tempfloat__var = internv_tempfloat__var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(tempfloat__var)));
                }
                // A single byte; pos moves by 1, so the following float is read from the odd
                // offset.
                sbyte internv_scale_i_var;
                internv_scale_i_var = (sbyte)ba[pos];
                pos += 1;
                if (_scale_i_var != internv_scale_i_var)
                {
                    _scale_i_var = internv_scale_i_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(scale_i_var)));
                }
                // The last value decoded; wiring bytes after it are left for InitBlockDetails.
                float internv_tempfloat2_var;
                internv_tempfloat2_var = BitConverter.ToSingle(ba, pos);
                pos += 4;
                if (_tempfloat2_var != internv_tempfloat2_var)
                {
                    _tempfloat2_var = internv_tempfloat2_var;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(tempfloat2_var)));
                }
            }
        }
        #endregion

        #region GetBlockDetails()
        /// <summary>
        /// Schreibt alle Eigenschaften eines Objektes von <see cref="umsrBlock_SPI_Sensoren_M90E36"/>
        /// in den Buffer <see cref="ba"/> ab Position <see cref="pos"/>.
        /// </summary>
        /// <param name="block"></param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Serializes the record in exactly the order InitBlockDetails reads it: 104 bytes of
            // 4-byte values, 1 byte for scale_i, 4 for tempfloat2, and 8 wiring bytes, 117 in all.
            // ba must have room for 117 bytes from pos. Values come through the public getters,
            // which return the backing fields.
            byte[] temp;

            // GetBytes of an int or a float always yields 4 bytes, so temp.Length and the fixed
            // step of 4 agree.
            temp = BitConverter.GetBytes(em1_total_kwh__var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(em1_forward_kwh_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(em2_total_kwh__var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(em2_forward_kwh_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(total_power_factor_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(total_power_kw_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(active_power_a_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(active_power_b_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(active_power_c_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(phase_angle_a_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(phase_angle_b_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(phase_angle_c_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(frequency_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(temperature_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(voltage_a_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(voltage_b_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(voltage_c_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(current_a_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(current_b_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(current_c_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(current_n_meas_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(current_n_calc_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(em1_timecode_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(em2_timecode_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(ct_in_kw_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(tempfloat__var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            // The cast keeps the bit pattern, so -2 is written as 0xFE and reads back as -2.
            ba[pos] = (byte)scale_i_var;
            pos += 1;

            temp = BitConverter.GetBytes(tempfloat2_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            // Writes the current wiring of the four inputs, BlockId before ValSel, as the record's
            // final 8 bytes.
            ba[pos] = Enable_Connection.BlockId;
            pos += 1;
            ba[pos] = Enable_Connection.ValSel;
            pos += 1;
            ba[pos] = Reset_EM1_Connection.BlockId;
            pos += 1;
            ba[pos] = Reset_EM1_Connection.ValSel;
            pos += 1;
            ba[pos] = Reset_EM2_Connection.BlockId;
            pos += 1;
            ba[pos] = Reset_EM2_Connection.ValSel;
            pos += 1;
            ba[pos] = Save_Connection.BlockId;
            pos += 1;
            ba[pos] = Save_Connection.ValSel;
            pos += 1;


        }

        #endregion
        #region Properties

        /// <summary>
        /// Wenn true ist der Funktionsblock freigegeben.
        /// </summary>
        /// <returns></returns>
        /// <remarks>Zugriff von außen.</remarks>
        public bool digin_Enable
        {
            get => ((DigiStateIn & (1 << 0)) != 0) ? true : false;
            set
            {
                // The setter changes DigiStateIn only when the bit really changes, and it does not
                // send anything to the device; WriteInValaue does that.
                bool old_val = ((DigiStateIn & (1 << 0)) != 0) ? true : false;
                if (value != old_val)
                {
                    // 0xFFFE has every one of the low 16 bits set except bit 0, so the AND clears
                    // only the enable bit.
                    if (value)
                        DigiStateIn |= (1 << 0);
                    else
                        DigiStateIn &= 0xFFFE;
                    // The notification uses the string name, while the value properties further
                    // down use nameof.
                    OnPropertyChanged("digin_Enable");
                }
            }
        }
        /// <summary>
        /// Reads DigiStateIn_Bit0 from the base class rather than masking DigiStateIn; assigning to
        /// this property has no effect.
        /// </summary>
        public override bool IsEnableInSet { get => (DigiStateIn_Bit0 != 0) ? true : false; set { } }

        public bool digin_Reset_EM1
        {
            get => ((DigiStateIn & (1 << 1)) != 0) ? true : false;
            set
            {
                // Same pattern as digin_Enable for bit 1; 0xFFFD clears only bit 1 of the low 16.
                bool old_val = ((DigiStateIn & (1 << 1)) != 0) ? true : false;
                if (value != old_val)
                {
                    if (value)
                        DigiStateIn |= (1 << 1);
                    else
                        DigiStateIn &= 0xFFFD;
                    OnPropertyChanged("digin_Reset_EM1");
                }
            }
        }
        public bool digin_Reset_EM2
        {
            get => ((DigiStateIn & (1 << 2)) != 0) ? true : false;
            set
            {
                // Same pattern for bit 2; 0xFFFB clears only bit 2.
                bool old_val = ((DigiStateIn & (1 << 2)) != 0) ? true : false;
                if (value != old_val)
                {
                    if (value)
                        DigiStateIn |= (1 << 2);
                    else
                        DigiStateIn &= 0xFFFB;
                    OnPropertyChanged("digin_Reset_EM2");
                }
            }
        }
        public bool digin_Save
        {
            get => ((DigiStateIn & (1 << 3)) != 0) ? true : false;
            set
            {
                // Same pattern for bit 3; 0xFFF7 clears only bit 3.
                bool old_val = ((DigiStateIn & (1 << 3)) != 0) ? true : false;
                if (value != old_val)
                {
                    if (value)
                        DigiStateIn |= (1 << 3);
                    else
                        DigiStateIn &= 0xFFF7;
                    OnPropertyChanged("digin_Save");
                }
            }
        }
        /// <summary>
        /// Read-only views of DigiStateOut bits 0–4; nothing in this class sets DigiStateOut.
        /// </summary>
        public bool digout_Fault
        {
            get => ((DigiStateOut & (1 << 0)) != 0) ? true : false;
        }

        public bool digout_Urevwn
        {
            get => ((DigiStateOut & (1 << 1)) != 0) ? true : false;
        }

        public bool digout_Irevwn
        {
            get => ((DigiStateOut & (1 << 2)) != 0) ? true : false;
        }

        public bool digout_Is_Min_Power
        {
            get => ((DigiStateOut & (1 << 3)) != 0) ? true : false;
        }

        public bool digout_Phaselosewn
        {
            get => ((DigiStateOut & (1 << 4)) != 0) ? true : false;
        }

        public int em1_total_kwh__var
        {
            get => _em1_total_kwh__var; set
            {
                // Every value setter follows this pattern: return if the value is unchanged, write
                // it to the device, then update the field and raise PropertyChanged. Because the
                // device write comes first, an exception from umsr_BlockSetBlockConfig leaves the
                // local value unchanged.
                if (_em1_total_kwh__var == value) { return; }
                // The device address is Id*200 plus the record offset; for Id 2 this is 2*200 + 80
                // = 480. Without a Device or commands object, only the local value changes.
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80u, 4u, BitConverter.GetBytes((int)value)); }
                // Raises PropertyChanged even when no device write happened.
                _em1_total_kwh__var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(em1_total_kwh__var)));
            }
        }
        public int em1_forward_kwh_var
        {
            get => _em1_forward_kwh_var; set
            {
                if (_em1_forward_kwh_var == value) { return; }
                // The offset 84 must match em1_forward_kwh_var_memaddr and the connection's
                // var_mem_offset_addr.
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84u, 4u, BitConverter.GetBytes((int)value)); }
                _em1_forward_kwh_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(em1_forward_kwh_var)));
            }
        }
        public float em2_total_kwh__var
        {
            get => _em2_total_kwh__var; set
            {
                if (_em2_total_kwh__var == value) { return; }
                // Floats are sent as their 4-byte IEEE 754 form; for Id 1 the address is 200 + 88
                // = 288.
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 88u, 4u, BitConverter.GetBytes((float)value)); }
                _em2_total_kwh__var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(em2_total_kwh__var)));
            }
        }
        public float em2_forward_kwh_var
        {
            get => _em2_forward_kwh_var; set
            {
                if (_em2_forward_kwh_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 92u, 4u, BitConverter.GetBytes((float)value)); }
                _em2_forward_kwh_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(em2_forward_kwh_var)));
            }
        }
        public float total_power_factor_var
        {
            get => _total_power_factor_var; set
            {
                if (_total_power_factor_var == value) { return; }
                // Offset 96; for Id 3 the address is 600 + 96 = 696.
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 96u, 4u, BitConverter.GetBytes((float)value)); }
                _total_power_factor_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(total_power_factor_var)));
            }
        }
        public float total_power_kw_var
        {
            get => _total_power_kw_var; set
            {
                if (_total_power_kw_var == value) { return; }
                // Offset 100.
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 100u, 4u, BitConverter.GetBytes((float)value)); }
                _total_power_kw_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(total_power_kw_var)));
            }
        }
        public float active_power_a_var
        {
            get => _active_power_a_var; set
            {
                if (_active_power_a_var == value) { return; }
                // Offsets 104, 108 and 112 for phases A, B and C.
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 104u, 4u, BitConverter.GetBytes((float)value)); }
                _active_power_a_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(active_power_a_var)));
            }
        }
        public float active_power_b_var
        {
            get => _active_power_b_var; set
            {
                if (_active_power_b_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 108u, 4u, BitConverter.GetBytes((float)value)); }
                _active_power_b_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(active_power_b_var)));
            }
        }
        public float active_power_c_var
        {
            get => _active_power_c_var; set
            {
                if (_active_power_c_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 112u, 4u, BitConverter.GetBytes((float)value)); }
                _active_power_c_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(active_power_c_var)));
            }
        }
        public float phase_angle_a_var
        {
            get => _phase_angle_a_var; set
            {
                if (_phase_angle_a_var == value) { return; }
                // Offsets 116, 120 and 124 for phases A, B and C.
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 116u, 4u, BitConverter.GetBytes((float)value)); }
                _phase_angle_a_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(phase_angle_a_var)));
            }
        }
        public float phase_angle_b_var
        {
            get => _phase_angle_b_var; set
            {
                if (_phase_angle_b_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 120u, 4u, BitConverter.GetBytes((float)value)); }
                _phase_angle_b_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(phase_angle_b_var)));
            }
        }
        public float phase_angle_c_var
        {
            get => _phase_angle_c_var; set
            {
                if (_phase_angle_c_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 124u, 4u, BitConverter.GetBytes((float)value)); }
                _phase_angle_c_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(phase_angle_c_var)));
            }
        }
        public float frequency_var
        {
            get => _frequency_var; set
            {
                if (_frequency_var == value) { return; }
                // Offset 128; for Id 5 the address is 1000 + 128 = 1128.
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 128u, 4u, BitConverter.GetBytes((float)value)); }
                _frequency_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(frequency_var)));
            }
        }
        public float temperature_var
        {
            get => _temperature_var; set
            {
                if (_temperature_var == value) { return; }
                // Offset 132.
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 132u, 4u, BitConverter.GetBytes((float)value)); }
                _temperature_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(temperature_var)));
            }
        }
        public float voltage_a_var
        {
            get => _voltage_a_var; set
            {
                if (_voltage_a_var == value) { return; }
                // Offsets 136, 140 and 144 for phases A, B and C.
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 136u, 4u, BitConverter.GetBytes((float)value)); }
                _voltage_a_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(voltage_a_var)));
            }
        }
        public float voltage_b_var
        {
            get => _voltage_b_var; set
            {
                if (_voltage_b_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 140u, 4u, BitConverter.GetBytes((float)value)); }
                _voltage_b_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(voltage_b_var)));
            }
        }
        public float voltage_c_var
        {
            get => _voltage_c_var; set
            {
                if (_voltage_c_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 144u, 4u, BitConverter.GetBytes((float)value)); }
                _voltage_c_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(voltage_c_var)));
            }
        }
        public float current_a_var
        {
            get => _current_a_var; set
            {
                if (_current_a_var == value) { return; }
                // Offsets 148, 152 and 156 for phases A, B and C.
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 148u, 4u, BitConverter.GetBytes((float)value)); }
                _current_a_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(current_a_var)));
            }
        }
        public float current_b_var
        {
            get => _current_b_var; set
            {
                if (_current_b_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 152u, 4u, BitConverter.GetBytes((float)value)); }
                _current_b_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(current_b_var)));
            }
        }
        public float current_c_var
        {
            get => _current_c_var; set
            {
                if (_current_c_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 156u, 4u, BitConverter.GetBytes((float)value)); }
                _current_c_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(current_c_var)));
            }
        }
        public float current_n_meas_var
        {
            get => _current_n_meas_var; set
            {
                if (_current_n_meas_var == value) { return; }
                // Offset 160.
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 160u, 4u, BitConverter.GetBytes((float)value)); }
                _current_n_meas_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(current_n_meas_var)));
            }
        }
        public float current_n_calc_var
        {
            get => _current_n_calc_var; set
            {
                if (_current_n_calc_var == value) { return; }
                // Offset 164.
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 164u, 4u, BitConverter.GetBytes((float)value)); }
                _current_n_calc_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(current_n_calc_var)));
            }
        }
        public int em1_timecode_var
        {
            get => _em1_timecode_var; set
            {
                if (_em1_timecode_var == value) { return; }
                // Sent as Int32 at offset 168, unlike the float values before it.
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 168u, 4u, BitConverter.GetBytes((int)value)); }
                _em1_timecode_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(em1_timecode_var)));
            }
        }
        public int em2_timecode_var
        {
            get => _em2_timecode_var; set
            {
                if (_em2_timecode_var == value) { return; }
                // Int32 at offset 172.
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 172u, 4u, BitConverter.GetBytes((int)value)); }
                _em2_timecode_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(em2_timecode_var)));
            }
        }
        public float ct_in_kw_var
        {
            get => _ct_in_kw_var; set
            {
                if (_ct_in_kw_var == value) { return; }
                // Internal variables are written the same way, at offsets 176, 180, 184 and 185.
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 176u, 4u, BitConverter.GetBytes((float)value)); }
                _ct_in_kw_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(ct_in_kw_var)));
            }
        }
        public float tempfloat__var
        {
            get => _tempfloat__var; set
            {
                if (_tempfloat__var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 180u, 4u, BitConverter.GetBytes((float)value)); }
                _tempfloat__var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(tempfloat__var)));
            }
        }
        public sbyte scale_i_var
        {
            get => _scale_i_var; set
            {
                if (_scale_i_var == value) { return; }
                // Offset 184 is the single byte between tempfloat__var's four bytes and
                // tempfloat2_var.
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 184u, 1u, BitConverter.GetBytes((short)value)); }
                _scale_i_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(scale_i_var)));
            }
        }
        public float tempfloat2_var
        {
            get => _tempfloat2_var; set
            {
                if (_tempfloat2_var == value) { return; }
                // Offset 185 makes this address odd, so Id*200 + 185 is never 4-aligned.
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 185u, 4u, BitConverter.GetBytes((float)value)); }
                _tempfloat2_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(tempfloat2_var)));
            }
        }

        #endregion
        #region connection

        #region initconnektionliste
        /// <summary>
        /// initialisiert die Listeer mit den Connectionen.
        /// </summary>
        public void InitConnektionLists()
        {
            // Builds the input, output and internal-variable arrays from the connection
            // properties. Running it again replaces the arrays and resets the input wiring.
            List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> localinternVarDesclist = new List<umsrInternVarDesc>();

            // BlockId 255 with ValSel 0 is the reset state each input gets before any wiring
            // record is applied.
            Enable_Connection.BlockId = 255;
            Enable_Connection.ValSel = 0;
            inlist.Add(Enable_Connection);
            Reset_EM1_Connection.BlockId = 255;
            Reset_EM1_Connection.ValSel = 0;
            inlist.Add(Reset_EM1_Connection);
            Reset_EM2_Connection.BlockId = 255;
            Reset_EM2_Connection.ValSel = 0;
            inlist.Add(Reset_EM2_Connection);
            Save_Connection.BlockId = 255;
            Save_Connection.ValSel = 0;
            inlist.Add(Save_Connection);

            // The order of this list fixes the index order of OutConnectionList: each plain
            // digital output is followed by its inverted twin, then the numeric outputs follow in
            // ConID order 35–58.
            outlist.Add(Fault_OutConnection);
            outlist.Add(NotFault_Connection);
            outlist.Add(Urevwn_OutConnection);
            outlist.Add(NotUrevwn_Connection);
            outlist.Add(Irevwn_OutConnection);
            outlist.Add(NotIrevwn_Connection);
            outlist.Add(Is_Min_Power_OutConnection);
            outlist.Add(NotIs_Min_Power_Connection);
            outlist.Add(Phaselosewn_OutConnection);
            outlist.Add(NotPhaselosewn_Connection);
            outlist.Add(EM1_Total_Kwh__OutConnection);
            outlist.Add(EM1_Forward_Kwh_OutConnection);
            outlist.Add(EM2_Total_Kwh__OutConnection);
            outlist.Add(EM2_Forward_Kwh_OutConnection);
            outlist.Add(Total_Power_Factor_OutConnection);
            outlist.Add(Total_Power_Kw_OutConnection);
            outlist.Add(Active_Power_A_OutConnection);
            outlist.Add(Active_Power_B_OutConnection);
            outlist.Add(Active_Power_C_OutConnection);
            outlist.Add(Phase_Angle_A_OutConnection);
            outlist.Add(Phase_Angle_B_OutConnection);
            outlist.Add(Phase_Angle_C_OutConnection);
            outlist.Add(Frequency_OutConnection);
            outlist.Add(Temperature_OutConnection);
            outlist.Add(Voltage_A_OutConnection);
            outlist.Add(Voltage_B_OutConnection);
            outlist.Add(Voltage_C_OutConnection);
            outlist.Add(Current_A_OutConnection);
            outlist.Add(Current_B_OutConnection);
            outlist.Add(Current_C_OutConnection);
            outlist.Add(Current_N_Meas_OutConnection);
            outlist.Add(Current_N_Calc_OutConnection);
            outlist.Add(EM1_Timecode_OutConnection);
            outlist.Add(EM2_Timecode_OutConnection);



            // The four internal variables go into InternVariableList only and are never added to
            // the port lists.
            localinternVarDesclist.Add(Ct_In_Kw_InternVarDesc);
            localinternVarDesclist.Add(Tempfloat__InternVarDesc);
            localinternVarDesclist.Add(Scale_I_InternVarDesc);
            localinternVarDesclist.Add(Tempfloat2_InternVarDesc);


            // With the lists above the counts come to 24 numeric outputs, 0 numeric inputs, 10
            // digital outputs and 4 digital inputs.
            NumericOutConnectionCount = (from b in outlist where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();
            NumericInConnectionCout = (from b in inlist where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();
            DigitalOutConnectionCount = (from b in outlist where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();
            DigitalInConnectionCount = (from b in inlist where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();

            // Only port connections get parentblock set; the internal-variable descriptions are
            // left as they are.
            foreach (var b in inlist) { b.parentblock = this; }
            foreach (var b in outlist) { b.parentblock = this; }

            // The arrays are built only after all list entries are in place.
            InConnectionList = inlist.ToArray();
            OutConnectionList = outlist.ToArray();
            InternVariableList = localinternVarDesclist.ToArray();
        }
        #endregion

        #region getvalue


        #region getinvalue
        /// <summary>
        /// Gibt den Wert des Einganges Input mit dem Verkabelungsport <see cref="valsel"/>, in <see cref="val"/>, zurück.  
        /// </summary>
        /// <param name="valsel">Verkabelung 0..3</param>
        /// <param name="val">Wert</param>
        /// <returns>true; wenn gültige Verkabelung <see cref="valsel"/> ist; sonst false.</returns>
        public override bool GetInConValue(int valsel, ref bool val)
        {

            // valsel is the input's InIndex (0–3), and each case reads the matching DigiStateIn
            // bit. Any other valsel returns false and leaves val as the caller passed it.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & (1 << 0)) != 0) ? true : false;
                    return true;
                case 1:
                    val = ((DigiStateIn & (1 << 1)) != 0) ? true : false;
                    return true;
                case 2:
                    val = ((DigiStateIn & (1 << 2)) != 0) ? true : false;
                    return true;
                case 3:
                    val = ((DigiStateIn & (1 << 3)) != 0) ? true : false;
                    return true;
                            }
            return false;
        }


        /// <summary>
        /// Gibt den Wert des Einganges Input mit dem Verkabelungsport <see cref="valsel"/>, in <see cref="val"/>, zurück.  
        /// </summary>
        /// <param name="valsel">Verkabelung 0..3</param>
        /// <param name="val">Wert 0 oder 1</param>
        /// <returns>true; wenn gültige Verkabelung <see cref="valsel"/> ist; sonst false.</returns>
        public override bool GetInConValue(int valsel, ref int val)
        {

            // Same bits as the bool overload, reported as 1 or 0; an unknown valsel leaves val
            // untouched.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0;
                    return true;
                case 1:
                    val = ((DigiStateIn & (1 << 1)) != 0) ? 1 : 0;
                    return true;
                case 2:
                    val = ((DigiStateIn & (1 << 2)) != 0) ? 1 : 0;
                    return true;
                case 3:
                    val = ((DigiStateIn & (1 << 3)) != 0) ? 1 : 0;
                    return true;
                            }
            return false;
        }


        /// <summary>
        /// Gibt den Wert des Einganges Input mit dem Verkabelungsport <see cref="valsel"/>, in <see cref="val"/>, zurück.  
        /// </summary>
        /// <param name="valsel">Verkabelung 0..3</param>
        /// <param name="val">Wert 0.0 oder 1,0</param>
        /// <returns>true; wenn gültige Verkabelung <see cref="valsel"/> ist; sonst false.</returns>
        public override bool GetInConValue(int valsel, ref float val)
        {

            // Same bits as the bool overload, reported as 1.0f or 0.0f.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & (1 << 0)) != 0) ? 1.0f : 0.0f;
                    return true;
                case 1:
                    val = ((DigiStateIn & (1 << 1)) != 0) ? 1.0f : 0.0f;
                    return true;
                case 2:
                    val = ((DigiStateIn & (1 << 2)) != 0) ? 1.0f : 0.0f;
                    return true;
                case 3:
                    val = ((DigiStateIn & (1 << 3)) != 0) ? 1.0f : 0.0f;
                    return true;
                            }
            return false;
        }


        /// <summary>
        /// Gibt den Wert des Einganges Input mit dem Verkabelungsport <see cref="valsel"/> zurück.  
        /// </summary>
        /// <param name="valsel">Verkabelung 0..3</param>
        /// <returns>Wert 0.0 oder 1,0; Wenn ungültiger Verkabelungsport <see cref="valsel"/>, ist Rückgabewrt 0.0</returns>
        public override double GetInConValue(int valsel)
        {
            // The float literals are widened to double. An unknown valsel returns 0.0, which
            // cannot be told apart from a clear input.
            switch (valsel)
            {
                case 0:
                    return ((DigiStateIn & (1 << 0)) != 0) ? 1.0f : 0.0f;
                case 1:
                    return ((DigiStateIn & (1 << 1)) != 0) ? 1.0f : 0.0f;
                case 2:
                    return ((DigiStateIn & (1 << 2)) != 0) ? 1.0f : 0.0f;
                case 3:
                    return ((DigiStateIn & (1 << 3)) != 0) ? 1.0f : 0.0f;
                            }
            return 0.0f;
        }
        #endregion



        #region setinvalue
        /// <summary>
        /// Setzt den den <see cref="val"/> im Inputbuffer des Funktionsblockes am Anschlußport <see cref="valsel"/>.
        /// </summary> 
        /// <param name="valsel">Index des Eingangsports; im Bereich von 0 bis 3</param>
        /// <param name="val">Wert der im Inputbuffer an dem Index <see cref="valsel"/> gesetzt wird.</param>
        public override void SetInConValue(int valsel, bool val)
        {

            // Changes only the local DigiStateIn bit, raises no PropertyChanged and sends nothing;
            // calling WriteInValaue afterwards is what reaches the device. An unknown valsel is
            // ignored.
            switch (valsel)
            {
                case 0:
                    if (val) DigiStateIn |= (1 << 0); else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val) DigiStateIn |= (1 << 1); else DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    if (val) DigiStateIn |= (1 << 2); else DigiStateIn &= 0xFFFB;
                    break;
                case 3:
                    if (val) DigiStateIn |= (1 << 3); else DigiStateIn &= 0xFFF7;
                    break;
                            }
        }


        /// <summary>
        /// Setzt den den <see cref="val"/> im Inputbuffer des Funktionsblockes am Anschlußport <see cref="valsel"/>.
        /// </summary> 
        /// <param name="valsel">Index des Eingangsports; im Bereich von 0 bis 3</param>
        /// <param name="val">Wert der im Inputbuffer an dem Index <see cref="valsel"/> gesetzt wird.</param>
        public override void SetInConValue(int valsel, int val)
        {

            // Any nonzero int sets the bit; for example -5 sets it, and only 0 clears it.
            switch (valsel)
            {
                case 0:
                    if (val != 0) DigiStateIn |= (1 << 0); else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val != 0) DigiStateIn |= (1 << 1); else DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    if (val != 0) DigiStateIn |= (1 << 2); else DigiStateIn &= 0xFFFB;
                    break;
                case 3:
                    if (val != 0) DigiStateIn |= (1 << 3); else DigiStateIn &= 0xFFF7;
                    break;
                            }
        }


        /// <summary>
        /// Setzt den den <see cref="val"/> im Inputbuffer des Funktionsblockes am Anschlußport <see cref="valsel"/>.
        /// </summary> 
        /// <param name="valsel">Index des Eingangsports; im Bereich von 0 bis 3</param>
        /// <param name="val">Wert der im Inputbuffer an dem Index <see cref="valsel"/> gesetzt wird.</param>
        public override void SetInConValue(int valsel, float val)
        {

            // Exact compare with zero: -0.0f equals 0.0f and clears the bit, while NaN is not
            // equal to 0.0f and so sets it.
            switch (valsel)
            {
                case 0:
                    if (val != 0.0f) DigiStateIn |= (1 << 0); else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val != 0.0f) DigiStateIn |= (1 << 1); else DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    if (val != 0.0f) DigiStateIn |= (1 << 2); else DigiStateIn &= 0xFFFB;
                    break;
                case 3:
                    if (val != 0.0f) DigiStateIn |= (1 << 3); else DigiStateIn &= 0xFFF7;
                    break;
                            }
        }
        #endregion



        #region writeinvalue
        /// <summary>
        /// Schreibt im Buffer des Funktionsblockes und sendet an CCC, den Wert des Inputbuffers am Index <see cref="valsel"/>.
        /// </summary>
        /// <param name="valsel"></param>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for the lock shared by all blocks. On timeout it returns quietly
            // without sending, so the input change stays local until the next write.
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) { return; } //Daten vom Device drfen nicht uebernommen werden
            try
            {
                byte[] buf = null;
                int addr = 0;
                // All four inputs are bits of the one DigiStateIn word, so each case sends the
                // whole word. Writing any one input also sends the current state of the other
                // three.
                switch (valsel)
                {
                    case 0:
                        buf = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 1:
                        buf = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 2:
                        buf = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 3:
                        buf = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                                    }
                // A valsel outside 0–3 leaves buf null, so nothing is sent and the lock is still
                // released below.
                if (buf != null)
                {
                    // Address is Id*200 plus DigiStateInAddrOffset, and the length is the byte
                    // size of DigiStateIn as returned by GetBytes.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)addr, (uint)buf.Length, buf);
                }
            }
            finally
            {
                // Reached only after TryEnter succeeded, since the timeout path returns before the
                // try block.
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }
        #endregion


        #region getconvalue
        /// <summary>
        /// Gibt den Wert des des Ausgangsports <see cref="valsel"/>, in den Buffer <see cref="val"/>, zurück.  
        /// </summary>
        /// <param name="valsel">Verkabelung 0..17</param>
        /// <param name="val">Wert</param>
        /// <returns>true; wenn gültige Verkabelung <see cref="valsel"/> ist; sonst false.</returns>
        public override bool GetConValue(int valsel, ref bool val)
        {

            // Ports 0–4 are the DigiStateOut bits and 16–20 their inverses. Numeric ports 35–58
            // report true when the value is nonzero, and 200 reports whether Status is nonzero.
            // Any other valsel returns false and leaves val untouched.
            switch (valsel)
            {
                // Inverted port: true exactly when bit 0 is clear, mirroring ConID 0x10 = 0 + 16.
                case 16://0x10
                    val = (DigiStateOut & (1 << 0)) == 0;
                    return true;
                case 0:
                    val = (DigiStateOut & (1 << 0)) != 0;
                    return true;
                case 17://0x11
                    val = (DigiStateOut & (1 << 1)) == 0;
                    return true;
                case 1:
                    val = (DigiStateOut & (1 << 1)) != 0;
                    return true;
                case 18://0x12
                    val = (DigiStateOut & (1 << 2)) == 0;
                    return true;
                case 2:
                    val = (DigiStateOut & (1 << 2)) != 0;
                    return true;
                case 19://0x13
                    val = (DigiStateOut & (1 << 3)) == 0;
                    return true;
                case 3:
                    val = (DigiStateOut & (1 << 3)) != 0;
                    return true;
                case 20://0x14
                    val = (DigiStateOut & (1 << 4)) == 0;
                    return true;
                case 4:
                    val = (DigiStateOut & (1 << 4)) != 0;
                    return true;
                // Numeric values turn into a bool by testing against zero; for example a frequency
                // of 50.0 gives true, while 0.0 or -0.0 gives false.
                case 35://0x23
                    val = (em1_total_kwh__var != 0) ? true : false;
                    return true;
                case 36://0x24
                    val = (em1_forward_kwh_var != 0) ? true : false;
                    return true;
                case 37://0x25
                    // The float is widened to double for the compare, which does not change
                    // whether it equals zero.
                    val = (em2_total_kwh__var != 0.0) ? true : false;
                    return true;
                case 38://0x26
                    val = (em2_forward_kwh_var != 0.0) ? true : false;
                    return true;
                case 39://0x27
                    val = (total_power_factor_var != 0.0) ? true : false;
                    return true;
                case 40://0x28
                    val = (total_power_kw_var != 0.0) ? true : false;
                    return true;
                case 41://0x29
                    val = (active_power_a_var != 0.0) ? true : false;
                    return true;
                case 42://0x2a
                    val = (active_power_b_var != 0.0) ? true : false;
                    return true;
                case 43://0x2b
                    val = (active_power_c_var != 0.0) ? true : false;
                    return true;
                case 44://0x2c
                    val = (phase_angle_a_var != 0.0) ? true : false;
                    return true;
                case 45://0x2d
                    val = (phase_angle_b_var != 0.0) ? true : false;
                    return true;
                case 46://0x2e
                    val = (phase_angle_c_var != 0.0) ? true : false;
                    return true;
                case 47://0x2f
                    val = (frequency_var != 0.0) ? true : false;
                    return true;
                case 48://0x30
                    val = (temperature_var != 0.0) ? true : false;
                    return true;
                case 49://0x31
                    val = (voltage_a_var != 0.0) ? true : false;
                    return true;
                case 50://0x32
                    val = (voltage_b_var != 0.0) ? true : false;
                    return true;
                case 51://0x33
                    val = (voltage_c_var != 0.0) ? true : false;
                    return true;
                case 52://0x34
                    val = (current_a_var != 0.0) ? true : false;
                    return true;
                case 53://0x35
                    val = (current_b_var != 0.0) ? true : false;
                    return true;
                case 54://0x36
                    val = (current_c_var != 0.0) ? true : false;
                    return true;
                case 55://0x37
                    val = (current_n_meas_var != 0.0) ? true : false;
                    return true;
                case 56://0x38
                    val = (current_n_calc_var != 0.0) ? true : false;
                    return true;
                case 57://0x39
                    val = (em1_timecode_var != 0) ? true : false;
                    return true;
                case 58://0x3a
                    val = (em2_timecode_var != 0) ? true : false;
                    return true;
                // Port 200 has no connection object; it exposes the block Status as a port.
                case 200:
                    val = Status != 0;
                    return true;
                            }
            return false;
        }


        /// <summary>
        /// Gibt den Wert des des Ausgangsports <see cref="valsel"/>, in den Buffer <see cref="val"/>, zurück.  
        /// </summary>
        /// <param name="valsel">Verkabelung 0..17</param>
        /// <param name="val">Wert</param>
        /// <returns>true; wenn gültige Verkabelung <see cref="valsel"/> ist; sonst false.</returns>
        public override bool GetConValue(int valsel, ref int val)
        {

            // Digital ports give 1 or 0, with the inverted ports 16–20 giving 1 when the bit is
            // clear.
            switch (valsel)
            {
                case 16://0x10
                    val = ((DigiStateOut & (1 << 0)) == 0) ? 1 : 0;
                    return true;
                case 0:
                    val = ((DigiStateOut & (1 << 0)) != 0) ? 1 : 0;
                    return true;
                case 17://0x11
                    val = ((DigiStateOut & (1 << 1)) == 0) ? 1 : 0;
                    return true;
                case 1:
                    val = ((DigiStateOut & (1 << 1)) != 0) ? 1 : 0;
                    return true;
                case 18://0x12
                    val = ((DigiStateOut & (1 << 2)) == 0) ? 1 : 0;
                    return true;
                case 2:
                    val = ((DigiStateOut & (1 << 2)) != 0) ? 1 : 0;
                    return true;
                case 19://0x13
                    val = ((DigiStateOut & (1 << 3)) == 0) ? 1 : 0;
                    return true;
                case 3:
                    val = ((DigiStateOut & (1 << 3)) != 0) ? 1 : 0;
                    return true;
                case 20://0x14
                    val = ((DigiStateOut & (1 << 4)) == 0) ? 1 : 0;
                    return true;
                case 4:
                    val = ((DigiStateOut & (1 << 4)) != 0) ? 1 : 0;
                    return true;
                // The Int32 outputs pass through unchanged.
                case 35://0x23
                    val = em1_total_kwh__var;
                    return true;
                case 36://0x24
                    val = em1_forward_kwh_var;
                    return true;
                // Float outputs are truncated toward zero, so 12.9 becomes 12 and -0.7 becomes 0.
                // NaN or values outside the int range give an unspecified result in an unchecked
                // C# cast.
                case 37://0x25
                    val = (int)em2_total_kwh__var;
                    return true;
                case 38://0x26
                    val = (int)em2_forward_kwh_var;
                    return true;
                case 39://0x27
                    // Power factor values between -1 and 1 truncate to 0, so only exactly ±1
                    // survives as a nonzero int.
                    val = (int)total_power_factor_var;
                    return true;
                case 40://0x28
                    val = (int)total_power_kw_var;
                    return true;
                case 41://0x29
                    val = (int)active_power_a_var;
                    return true;
                case 42://0x2a
                    val = (int)active_power_b_var;
                    return true;
                case 43://0x2b
                    val = (int)active_power_c_var;
                    return true;
                case 44://0x2c
                    val = (int)phase_angle_a_var;
                    return true;
                case 45://0x2d
                    val = (int)phase_angle_b_var;
                    return true;
                case 46://0x2e
                    val = (int)phase_angle_c_var;
                    return true;
                case 47://0x2f
                    val = (int)frequency_var;
                    return true;
                case 48://0x30
                    val = (int)temperature_var;
                    return true;
                case 49://0x31
                    val = (int)voltage_a_var;
                    return true;
                case 50://0x32
                    val = (int)voltage_b_var;
                    return true;
                case 51://0x33
                    val = (int)voltage_c_var;
                    return true;
                case 52://0x34
                    val = (int)current_a_var;
                    return true;
                case 53://0x35
                    val = (int)current_b_var;
                    return true;
                case 54://0x36
                    val = (int)current_c_var;
                    return true;
                case 55://0x37
                    val = (int)current_n_meas_var;
                    return true;
                case 56://0x38
                    val = (int)current_n_calc_var;
                    return true;
                case 57://0x39
                    val = em1_timecode_var;
                    return true;
                case 58://0x3a
                    val = em2_timecode_var;
                    return true;
                case 200:
                    // Status is assigned straight to the int out value.
                    val = Status;
                    return true;
                            }
            return false;
        }


        /// <summary>
        /// Gibt den Wert des des Ausgangsports <see cref="valsel"/>, in den Buffer <see cref="val"/>, zurück.  
        /// </summary>
        /// <param name="valsel">Verkabelung 0..17</param>
        /// <param name="val">Wert</param>
        /// <returns>true; wenn gültige Verkabelung <see cref="valsel"/> ist; sonst false.</returns>
        public override bool GetConValue(int valsel, ref float val)
        {

            // Digital ports give 1.0f or 0.0f. The inverted ports 16–20 use the reversed ternary,
            // returning 0.0f when the bit is set.
            switch (valsel)
            {
                case 16://0x10
                    val = ((DigiStateOut & (1 << 0)) != 0) ? 0.0f : 1.0f;
                    return true;
                case 0:
                    val = ((DigiStateOut & (1 << 0)) != 0) ? 1.0f : 0.0f;
                    return true;
                case 17://0x11
                    val = ((DigiStateOut & (1 << 1)) != 0) ? 0.0f : 1.0f;
                    return true;
                case 1:
                    val = ((DigiStateOut & (1 << 1)) != 0) ? 1.0f : 0.0f;
                    return true;
                case 18://0x12
                    val = ((DigiStateOut & (1 << 2)) != 0) ? 0.0f : 1.0f;
                    return true;
                case 2:
                    val = ((DigiStateOut & (1 << 2)) != 0) ? 1.0f : 0.0f;
                    return true;
                case 19://0x13
                    val = ((DigiStateOut & (1 << 3)) != 0) ? 0.0f : 1.0f;
                    return true;
                case 3:
                    val = ((DigiStateOut & (1 << 3)) != 0) ? 1.0f : 0.0f;
                    return true;
                case 20://0x14
                    val = ((DigiStateOut & (1 << 4)) != 0) ? 0.0f : 1.0f;
                    return true;
                case 4:
                    val = ((DigiStateOut & (1 << 4)) != 0) ? 1.0f : 0.0f;
                    return true;
                // Int values are converted implicitly to float. Not every int above 16,777,216 can
                // be represented exactly, so 16,777,217 reads as 16,777,216.
                case 35://0x23
                    val = em1_total_kwh__var;
                    return true;
                case 36://0x24
                    val = em1_forward_kwh_var;
                    return true;
                case 37://0x25
                    // The cast is a no-op because the property is already float.
                    val = (float)em2_total_kwh__var;
                    return true;
                case 38://0x26
                    val = (float)em2_forward_kwh_var;
                    return true;
                case 39://0x27
                    val = (float)total_power_factor_var;
                    return true;
                case 40://0x28
                    val = (float)total_power_kw_var;
                    return true;
                case 41://0x29
                    val = (float)active_power_a_var;
                    return true;
                case 42://0x2a
                    val = (float)active_power_b_var;
                    return true;
                case 43://0x2b
                    val = (float)active_power_c_var;
                    return true;
                case 44://0x2c
                    val = (float)phase_angle_a_var;
                    return true;
                case 45://0x2d
                    val = (float)phase_angle_b_var;
                    return true;
                case 46://0x2e
                    val = (float)phase_angle_c_var;
                    return true;
                case 47://0x2f
                    val = (float)frequency_var;
                    return true;
                case 48://0x30
                    val = (float)temperature_var;
                    return true;
                case 49://0x31
                    val = (float)voltage_a_var;
                    return true;
                case 50://0x32
                    val = (float)voltage_b_var;
                    return true;
                case 51://0x33
                    val = (float)voltage_c_var;
                    return true;
                case 52://0x34
                    val = (float)current_a_var;
                    return true;
                case 53://0x35
                    val = (float)current_b_var;
                    return true;
                case 54://0x36
                    val = (float)current_c_var;
                    return true;
                case 55://0x37
                    val = (float)current_n_meas_var;
                    return true;
                case 56://0x38
                    val = (float)current_n_calc_var;
                    return true;
                case 57://0x39
                    val = em1_timecode_var;
                    return true;
                case 58://0x3a
                    val = em2_timecode_var;
                    return true;
                case 200:
                    // Status is converted to float with the same rounding rule for large values as
                    // the int outputs above.
                    val = Status;
                    return true;
                            }
            return false;
        }

        #endregion

        #region getconnectiontyp
        /// <summary>
        /// Gibt den  <see cref="BlockConnectionDataTyp"/>, des Ausgangsports <see cref="valsel"/>, zurück.
        /// </summary>
        /// <param name="valsel">Verkabelung 0..17</param>
        /// <returns>
        /// den  <see cref="BlockConnectionDataTyp"/>
        /// <para><b>UMSRAPI.CommonBaseObjects.BlockConnectionDataTyp.No</b> im Fehlerfall .</para>
        /// </returns>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Must agree with the DataType of each output connection: ports 0–4 and 16–20 are
            // digital, 35 and 36 and 57 and 58 are int, and 37–56 are float.
            switch (valsel)
            {
                case 16://0x10
                    return BlockConnectionDataTyp.dig_type;
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 17://0x11
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                    return BlockConnectionDataTyp.dig_type;
                case 18://0x12
                    return BlockConnectionDataTyp.dig_type;
                case 2:
                    return BlockConnectionDataTyp.dig_type;
                case 19://0x13
                    return BlockConnectionDataTyp.dig_type;
                case 3:
                    return BlockConnectionDataTyp.dig_type;
                case 20://0x14
                    return BlockConnectionDataTyp.dig_type;
                case 4:
                    return BlockConnectionDataTyp.dig_type;
                case 35://0x23
                    return BlockConnectionDataTyp.int_type;
                case 36://0x24
                    return BlockConnectionDataTyp.int_type;
                case 37://0x25
                    return BlockConnectionDataTyp.float_type;
                case 38://0x26
                    return BlockConnectionDataTyp.float_type;
                case 39://0x27
                    return BlockConnectionDataTyp.float_type;
                case 40://0x28
                    return BlockConnectionDataTyp.float_type;
                case 41://0x29
                    return BlockConnectionDataTyp.float_type;
                case 42://0x2a
                    return BlockConnectionDataTyp.float_type;
                case 43://0x2b
                    return BlockConnectionDataTyp.float_type;
                case 44://0x2c
                    return BlockConnectionDataTyp.float_type;
                case 45://0x2d
                    return BlockConnectionDataTyp.float_type;
                case 46://0x2e
                    return BlockConnectionDataTyp.float_type;
                case 47://0x2f
                    return BlockConnectionDataTyp.float_type;
                case 48://0x30
                    return BlockConnectionDataTyp.float_type;
                case 49://0x31
                    return BlockConnectionDataTyp.float_type;
                case 50://0x32
                    return BlockConnectionDataTyp.float_type;
                case 51://0x33
                    return BlockConnectionDataTyp.float_type;
                case 52://0x34
                    return BlockConnectionDataTyp.float_type;
                case 53://0x35
                    return BlockConnectionDataTyp.float_type;
                case 54://0x36
                    return BlockConnectionDataTyp.float_type;
                case 55://0x37
                    return BlockConnectionDataTyp.float_type;
                case 56://0x38
                    return BlockConnectionDataTyp.float_type;
                case 57://0x39
                    return BlockConnectionDataTyp.int_type;
                case 58://0x3a
                    return BlockConnectionDataTyp.int_type;
                // Port 200 (Status) is reported as int, matching what GetConValue(ref int) returns
                // for it.
                case 200:
                    return BlockConnectionDataTyp.int_type;
                }
            // Any port this block does not handle is reported as No.
            return BlockConnectionDataTyp.No;
        }


        /// <summary>
        /// Gibt den  <see cref="BlockConnectionDataTyp"/>, des Eingangsports <see cref="valsel"/>, zurück.
        /// </summary>
        /// <param name="valsel">Verkabelung 0..3</param>
        /// <returns>
        /// den  <see cref="BlockConnectionDataTyp"/>
        /// <para><b>UMSRAPI.CommonBaseObjects.BlockConnectionDataTyp.No</b> im Fehlerfall .</para>
        /// </returns>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Only InIndex 0–3 exist as inputs, and all are digital, matching
            // NumericInConnectionCout = 0.
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                    return BlockConnectionDataTyp.dig_type;
                case 2:
                    return BlockConnectionDataTyp.dig_type;
                case 3:
                    return BlockConnectionDataTyp.dig_type;
                            }
            return BlockConnectionDataTyp.No;
        }
        #endregion

        #endregion




        #endregion
        #region event

        #region onpropertychanged
        /// <summary>
        /// Event behandlung fuer Ereigniss zum Property wechsel.
        /// </summary>
        /// <param name="propertyname">Name der Property</param>
        public override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Adds nothing to the base behaviour; every PropertyChanged raised in this class,
            // whether from a value setter or from BlockDataDetailsUpdate, passes through here.
            base.OnPropertyChanged(e);
        }

        #endregion

        #region initbyextcode
        /// <summary>
        /// Empty in this class. It is still called at the end of SetDefaults, so the two id-taking
        /// constructors call it twice (once inside SetDefaults and once after), and an override
        /// would run twice as well.
        /// </summary>
        public override void InitByExtCode()
        {
        }
        #endregion
        #endregion

        //@meta:endvarblock
    }
}
