/*
 * Mirrors one sensor block of a device. Each *_var property holds a value that lives in the
 * device's block memory at Id * 200 plus a fixed offset. Its setter sends any change there through
 * Device.commands and then raises PropertyChanged. The constructors call SetDefaults, which fills
 * in metadata, resets the values and builds the input, output and internal-variable lists; the
 * byte-array constructor then loads stored values over those defaults. InitBlockDetails and
 * GetBlockDetails read and write one packed layout, and BlockDataDetailsUpdate refreshes only its
 * value part, notifying bindings without writing back. The GetConValue, GetInConValue and
 * SetInConValue overloads and WriteInValaue reach inputs and outputs by selector number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Text;
using System.Text.Json;
using System.Data;

using System.Linq;//Contains, etc.
using System.Threading;

using System.Windows;
using valleLia.Resources;

namespace valleLia.Blocks
{
    /// <summary>
    /// Block with one digital enable input, six numeric inputs, twelve numeric outputs and twelve
    /// read-only internal variables. Its memory address is Id * 200 plus a per-variable offset, so
    /// block 3 starts at 600 and its temperature is at 680.
    /// </summary>
    public class umsrBlock_SPI_Sensoren_BME680_A : umsrBlock
    {
        /// <summary>
        /// Backing field for the value stored at offset 80. InitBlockDetails and
        /// BlockDataDetailsUpdate write it directly, which bypasses the device write in the setter.
        /// </summary>
        private float  _temperature_var;
        /// <summary>
        /// Float value at offset 80, exposed as output selector 0x23 (Temperature_OutConnection).
        /// Every *_var property below follows the same setter pattern: compare, send to the device,
        /// store, notify.
        /// </summary>
        public float temperature_var
        {
            get { return _temperature_var; }
            set
            {
                // An unchanged value returns early, so nothing is sent and no PropertyChanged
                // fires. Under float rules NaN never equals itself, so assigning NaN always passes
                // this check and is always sent.
                if (_temperature_var == value) return;

                // Without a device or command channel the value is still stored and bound controls
                // still update, so a block can be edited offline; no later step resends such
                // offline edits by itself.
                if ((Device != null) && (Device.commands != null))
                {
                    // Address is Id * 200 + 80, so for Id 2 the 4 bytes produced by BitConverter
                    // (in machine byte order) go to 480. The device write is issued before the
                    // local field changes.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80, 4, BitConverter.GetBytes(value));
                };

                // The field is stored only after the send is attempted, so PropertyChanged
                // observers see the new value already queued to the device.
                _temperature_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("temperature_var"));
            }
        }
        /// <summary>
        /// Offset of this value inside the block window; it matches
        /// Temperature_OutConnection.var_mem_offset_addr. The setter uses its own literal 80, so
        /// the two must be kept equal by hand.
        /// </summary>
        public int temperature_var_memaddr = 80;


        /// <summary>
        /// Backing field for offset 84.
        /// </summary>
        private float  _pressure_var;
        /// <summary>
        /// Float value at offset 84, read by other blocks through output selector 0x24. For Id 2
        /// the setter writes to 484.
        /// </summary>
        public float pressure_var
        {
            get { return _pressure_var; }
            set
            {
                // Skips the device write when the value has not changed.
                if (_pressure_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends the 4 float bytes to Id * 200 + 84.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84, 4, BitConverter.GetBytes(value));
                };

                _pressure_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("pressure_var"));
            }
        }
        /// <summary>
        /// Offset 84 for this value, matching Pressure_OutConnection.var_mem_offset_addr.
        /// </summary>
        public int pressure_var_memaddr = 84;


        /// <summary>
        /// Backing field for offset 88.
        /// </summary>
        private float  _humidity_var;
        /// <summary>
        /// Float value at offset 88, output selector 0x25. Like the other sensor readings, it
        /// normally arrives through BlockDataDetailsUpdate rather than this setter.
        /// </summary>
        public float humidity_var
        {
            get { return _humidity_var; }
            set
            {
                if (_humidity_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends to Id * 200 + 88; for Id 1 that is 288.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 88, 4, BitConverter.GetBytes(value));
                };

                _humidity_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("humidity_var"));
            }
        }
        /// <summary>
        /// Offset 88, shared with Humidity_OutConnection.var_mem_offset_addr.
        /// </summary>
        public int humidity_var_memaddr = 88;


        private float  _gas_resistance_var;
        /// <summary>
        /// Float value at offset 92, output selector 0x26.
        /// </summary>
        public float gas_resistance_var
        {
            get { return _gas_resistance_var; }
            set
            {
                if (_gas_resistance_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends the 4 bytes to Id * 200 + 92.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 92, 4, BitConverter.GetBytes(value));
                };

                _gas_resistance_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("gas_resistance_var"));
            }
        }
        /// <summary>
        /// Offset 92, shared with Gas_Resistance_OutConnection.
        /// </summary>
        public int gas_resistance_var_memaddr = 92;


        private float  _gas_resistance_calib_var;
        /// <summary>
        /// Float value at offset 96, output selector 0x27, the last of the five float readings at
        /// offsets 80 to 99.
        /// </summary>
        public float gas_resistance_calib_var
        {
            get { return _gas_resistance_calib_var; }
            set
            {
                if (_gas_resistance_calib_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends to Id * 200 + 96.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 96, 4, BitConverter.GetBytes(value));
                };

                _gas_resistance_calib_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("gas_resistance_calib_var"));
            }
        }
        /// <summary>
        /// Offset 96, shared with Gas_Resistance_Calib_OutConnection.
        /// </summary>
        public int gas_resistance_calib_var_memaddr = 96;


        /// <summary>
        /// Starts at 300 so that a new object already equals the value SetDefaults assigns; the
        /// setter's equality check then sends nothing during construction.
        /// </summary>
        private int  _heating_temperature_var = 300;
        /// <summary>
        /// Int value at offset 100. It can be driven by input selector 1
        /// (Heating_Temperature_Connection) and is also published as output selector 0x28, so one
        /// variable serves both directions.
        /// </summary>
        public int heating_temperature_var
        {
            get { return _heating_temperature_var; }
            set
            {
                if (_heating_temperature_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends the 4 int bytes to Id * 200 + 100; for Id 4 that is 900.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 100, 4, BitConverter.GetBytes(value));
                };

                _heating_temperature_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("heating_temperature_var"));
            }
        }
        /// <summary>
        /// Offset 100. WriteInValaue reads this field for selector 1, while the setter above uses
        /// the literal 100.
        /// </summary>
        public int heating_temperature_var_memaddr = 100;


        /// <summary>
        /// Starts at 100, equal to its SetDefaults value.
        /// </summary>
        private int  _heating_duration_var = 100;
        /// <summary>
        /// Int value at offset 104, input selector 2 and output selector 0x29.
        /// </summary>
        public int heating_duration_var
        {
            get { return _heating_duration_var; }
            set
            {
                if (_heating_duration_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends to Id * 200 + 104.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 104, 4, BitConverter.GetBytes(value));
                };

                _heating_duration_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("heating_duration_var"));
            }
        }
        /// <summary>
        /// Offset 104, used by WriteInValaue for selector 2 and by both heating-duration
        /// connections.
        /// </summary>
        public int heating_duration_var_memaddr = 104;


        /// <summary>
        /// Starts at 100, equal to its SetDefaults value.
        /// </summary>
        private int  _sleep_time_var = 100;
        /// <summary>
        /// Int value at offset 108, input selector 3 and output selector 0x2A.
        /// </summary>
        public int sleep_time_var
        {
            get { return _sleep_time_var; }
            set
            {
                if (_sleep_time_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends to Id * 200 + 108.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 108, 4, BitConverter.GetBytes(value));
                };

                _sleep_time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("sleep_time_var"));
            }
        }
        /// <summary>
        /// Offset 108, used by WriteInValaue for selector 3.
        /// </summary>
        public int sleep_time_var_memaddr = 108;


        /// <summary>
        /// Starts at 0.02f, matching Rhcalparam_Connection.DefaultValue "0.02" and SetDefaults.
        /// </summary>
        private float  _rhcalparam_var = 0.02f;
        /// <summary>
        /// Float value at offset 112, driven by input selector 4. It has no output connection, so
        /// GetConValue has no case for 0x2B.
        /// </summary>
        public float rhcalparam_var
        {
            get { return _rhcalparam_var; }
            set
            {
                if (_rhcalparam_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends to Id * 200 + 112.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 112, 4, BitConverter.GetBytes(value));
                };

                _rhcalparam_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("rhcalparam_var"));
            }
        }
        /// <summary>
        /// Offset 112, used by WriteInValaue for selector 4.
        /// </summary>
        public int rhcalparam_var_memaddr = 112;


        /// <summary>
        /// Starts at -0.02f, matching the "-0.02" default of Tcalparam_Connection.
        /// </summary>
        private float  _tcalparam_var = -0.02f;
        /// <summary>
        /// Float value at offset 116, input selector 5, with no matching output selector.
        /// </summary>
        public float tcalparam_var
        {
            get { return _tcalparam_var; }
            set
            {
                if (_tcalparam_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends to Id * 200 + 116.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 116, 4, BitConverter.GetBytes(value));
                };

                _tcalparam_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("tcalparam_var"));
            }
        }
        /// <summary>
        /// Offset 116, used by WriteInValaue for selector 5.
        /// </summary>
        public int tcalparam_var_memaddr = 116;


        /// <summary>
        /// Starts at 4.00f, matching the "4" default of Cal_T_Offset_Connection.
        /// </summary>
        private float  _cal_t_offset_var = 4.00f;
        /// <summary>
        /// Float value at offset 120, input selector 6, the last of the six numeric inputs.
        /// </summary>
        public float cal_t_offset_var
        {
            get { return _cal_t_offset_var; }
            set
            {
                if (_cal_t_offset_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends to Id * 200 + 120.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 120, 4, BitConverter.GetBytes(value));
                };

                _cal_t_offset_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("cal_t_offset_var"));
            }
        }
        /// <summary>
        /// Offset 120, used by WriteInValaue for selector 6.
        /// </summary>
        public int cal_t_offset_var_memaddr = 120;


        private float  _param1_var;
        /// <summary>
        /// Float value at offset 124, output selector 0x2E (decimal 46, the InIndex and ConID of
        /// Param1_OutConnection).
        /// </summary>
        public float param1_var
        {
            get { return _param1_var; }
            set
            {
                if (_param1_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends to Id * 200 + 124.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 124, 4, BitConverter.GetBytes(value));
                };

                _param1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("param1_var"));
            }
        }
        /// <summary>
        /// Offset 124, shared with Param1_OutConnection.
        /// </summary>
        public int param1_var_memaddr = 124;


        private float  _gas1_var;
        /// <summary>
        /// Float value at offset 128, output selector 0x2F.
        /// </summary>
        public float gas1_var
        {
            get { return _gas1_var; }
            set
            {
                if (_gas1_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends to Id * 200 + 128.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 128, 4, BitConverter.GetBytes(value));
                };

                _gas1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("gas1_var"));
            }
        }
        /// <summary>
        /// Offset 128, shared with Gas1_OutConnection.
        /// </summary>
        public int gas1_var_memaddr = 128;


        private float  _gas2_var;
        /// <summary>
        /// Float value at offset 132, output selector 0x30.
        /// </summary>
        public float gas2_var
        {
            get { return _gas2_var; }
            set
            {
                if (_gas2_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends to Id * 200 + 132.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 132, 4, BitConverter.GetBytes(value));
                };

                _gas2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("gas2_var"));
            }
        }
        /// <summary>
        /// Offset 132, shared with Gas2_OutConnection.
        /// </summary>
        public int gas2_var_memaddr = 132;


        private float  _gas3_var;
        /// <summary>
        /// Float value at offset 136, output selector 0x31, the last numbered output.
        /// </summary>
        public float gas3_var
        {
            get { return _gas3_var; }
            set
            {
                if (_gas3_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends to Id * 200 + 136.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 136, 4, BitConverter.GetBytes(value));
                };

                _gas3_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("gas3_var"));
            }
        }
        /// <summary>
        /// Offset 136, shared with Gas3_OutConnection.
        /// </summary>
        public int gas3_var_memaddr = 136;


        private float  _gas4_var;
        /// <summary>
        /// Float value at offset 140. From here through gas8_var the values are listed only as
        /// non-editable internal variables and have no GetConValue selector.
        /// </summary>
        public float gas4_var
        {
            get { return _gas4_var; }
            set
            {
                if (_gas4_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends to Id * 200 + 140.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 140, 4, BitConverter.GetBytes(value));
                };

                _gas4_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("gas4_var"));
            }
        }
        public int gas4_var_memaddr = 140;


        private float  _gas5_var;
        /// <summary>
        /// Float value at offset 144, internal variable only.
        /// </summary>
        public float gas5_var
        {
            get { return _gas5_var; }
            set
            {
                if (_gas5_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends to Id * 200 + 144.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 144, 4, BitConverter.GetBytes(value));
                };

                _gas5_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("gas5_var"));
            }
        }
        public int gas5_var_memaddr = 144;


        private float  _gas6_var;
        /// <summary>
        /// Float value at offset 148, internal variable only.
        /// </summary>
        public float gas6_var
        {
            get { return _gas6_var; }
            set
            {
                if (_gas6_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends to Id * 200 + 148.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 148, 4, BitConverter.GetBytes(value));
                };

                _gas6_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("gas6_var"));
            }
        }
        public int gas6_var_memaddr = 148;


        private float  _gas7_var;
        /// <summary>
        /// Float value at offset 152, internal variable only.
        /// </summary>
        public float gas7_var
        {
            get { return _gas7_var; }
            set
            {
                if (_gas7_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends to Id * 200 + 152.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 152, 4, BitConverter.GetBytes(value));
                };

                _gas7_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("gas7_var"));
            }
        }
        public int gas7_var_memaddr = 152;


        private float  _gas8_var;
        /// <summary>
        /// Float value at offset 156, internal variable only; it closes the run of eight 4-byte
        /// floats starting at 128.
        /// </summary>
        public float gas8_var
        {
            get { return _gas8_var; }
            set
            {
                if (_gas8_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends to Id * 200 + 156.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 156, 4, BitConverter.GetBytes(value));
                };

                _gas8_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("gas8_var"));
            }
        }
        public int gas8_var_memaddr = 156;


        private int  _gasindex_var;
        /// <summary>
        /// Int value at offset 160, described as an int_type internal variable.
        /// </summary>
        public int gasindex_var
        {
            get { return _gasindex_var; }
            set
            {
                if (_gasindex_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends to Id * 200 + 160.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 160, 4, BitConverter.GetBytes(value));
                };

                _gasindex_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("gasindex_var"));
            }
        }
        public int gasindex_var_memaddr = 160;


        private UInt32  _calib_data_var;
        /// <summary>
        /// Unsigned 32-bit value at offset 164. Its internal-variable descriptor uses void_ptr_typ,
        /// so it is shown as that type rather than as a number type, but it is held here as a
        /// 4-byte UInt32.
        /// </summary>
        public UInt32 calib_data_var
        {
            get { return _calib_data_var; }
            set
            {
                if (_calib_data_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends the 4 UInt32 bytes to Id * 200 + 164.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 164, 4, BitConverter.GetBytes(value));
                };

                _calib_data_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("calib_data_var"));
            }
        }
        public int calib_data_var_memaddr = 164;


        private int  _save_heatr_temp_var;
        /// <summary>
        /// Int value at offset 168, internal variable only.
        /// </summary>
        public int save_heatr_temp_var
        {
            get { return _save_heatr_temp_var; }
            set
            {
                if (_save_heatr_temp_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends to Id * 200 + 168.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 168, 4, BitConverter.GetBytes(value));
                };

                _save_heatr_temp_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("save_heatr_temp_var"));
            }
        }
        public int save_heatr_temp_var_memaddr = 168;


        private sbyte  _stepp_var;
        /// <summary>
        /// Signed byte at offset 172, the only 1-byte slot in the layout; every later offset is
        /// shifted by one from 4-byte alignment (173, 177, 181).
        /// </summary>
        public sbyte stepp_var
        {
            get { return _stepp_var; }
            set
            {
                if (_stepp_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // BitConverter has no sbyte overload, so the value is widened to short, giving
                    // a 2-byte array; the length argument of 1 matches the single byte reserved at
                    // offset 172.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 172, 1, BitConverter.GetBytes((short)value));
                };

                _stepp_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("stepp_var"));
            }
        }
        /// <summary>
        /// Offset 172; the next value starts at 173 because this slot is one byte wide.
        /// </summary>
        public int stepp_var_memaddr = 172;


        private int  _save_heatr_dur_var;
        /// <summary>
        /// Int value at offset 173, directly after the 1-byte stepp slot.
        /// </summary>
        public int save_heatr_dur_var
        {
            get { return _save_heatr_dur_var; }
            set
            {
                if (_save_heatr_dur_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends to Id * 200 + 173, an odd address.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 173, 4, BitConverter.GetBytes(value));
                };

                _save_heatr_dur_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("save_heatr_dur_var"));
            }
        }
        public int save_heatr_dur_var_memaddr = 173;


        private UInt32  _del_period_var;
        /// <summary>
        /// UInt32 value at offset 177, internal variable only.
        /// </summary>
        public UInt32 del_period_var
        {
            get { return _del_period_var; }
            set
            {
                if (_del_period_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends to Id * 200 + 177.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 177, 4, BitConverter.GetBytes(value));
                };

                _del_period_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("del_period_var"));
            }
        }
        public int del_period_var_memaddr = 177;


        private UInt32  _beginwaittime_var;
        /// <summary>
        /// UInt32 value at offset 181, the last value slot; it ends at 184, and the connection
        /// bytes start at 185.
        /// </summary>
        public UInt32 beginwaittime_var
        {
            get { return _beginwaittime_var; }
            set
            {
                if (_beginwaittime_var == value) return;

                if ((Device != null) && (Device.commands != null))
                {
                    // Sends to Id * 200 + 181.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 181, 4, BitConverter.GetBytes(value));
                };

                _beginwaittime_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("beginwaittime_var"));
            }
        }
        public int beginwaittime_var_memaddr = 181;



        // *********************************************************************
        //
        //       Funktion: umsrBlock_SPI_Sensoren_BME680_A
        //        Aufgabe: Constructor
        //
        // *********************************************************************
        public umsrBlock_SPI_Sensoren_BME680_A(valleLia.umsrSystem.umsrDevice dev) : base(dev)
        {
            // Id is not assigned in this constructor, so any device write made by the setters
            // during SetDefaults uses whatever Id the base constructor left.
            SetDefaults();
        }



        /// <summary>
        /// Turns an init status byte reported for this block into a localized message. Codes 1 to 8
        /// and 0x10 are specific to this sensor; any other code, including 0, falls back to the
        /// base block's generic text.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 1:
                    return API_Strings.BF_spi_sensoren__BME680_A__Status_CS_PIN_INVALID;
                case 2:
                    return API_Strings.BF_spi_sensoren__BME680_A__Status_DRIVER_INIT_FAILED;
                case 3:
                    return API_Strings.BF_spi_sensoren__BME680_A__Status_SPI_SPEED_INVALID;
                case 4:
                    return API_Strings.BF_spi_sensoren__BME680_A__Status_SPI_BUS_INIT_FAILED;
                case 5:
                    return API_Strings.BF_spi_sensoren__BME680_A__Status_SPI_DEVICE_INIT_FAILED;
                case 6:
                    return API_Strings.BF_spi_sensoren__BME680_A__Status_SENSOR_CONFIG_FAILED;
                case 7:
                    return API_Strings.BF_spi_sensoren__BME680_A__Status_MEASUREMENT_START_FAILED;
                case 8:
                    return API_Strings.BF_spi_sensoren__BME680_A__Status_NO_MEMORY;
                case 0x10:
                    return API_Strings.BF_spi_sensoren__BME680_A__Status_FUNCTION_UNAVAILABLE;

                // Unlisted codes such as 9 or 0x0F are handled by the base description rather than
                // returning an empty string.
                default:
                    return base.GetInitStatusDescription(code);
            }
        }


        /// <summary>
        /// Digital input 0, bound to bit 0 of DigiStateIn. Its source BlockId and ValSel occupy
        /// bytes 185 and 186 of the block window; GetInConValue and SetInConValue reach it as
        /// selector 0.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = API_Strings.BF_spi_sensoren__BME680_A__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable", conection_mem_offset_addr = 185, var_mem_offset_addr = 60, ConID = 0
                           };

        /// <summary>
        /// Declares that this block has an enable input, which Enable_Connection provides.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;

        /// <summary>
        /// Numeric input 1, stored in heating_temperature_var (offset 100). Its source BlockId and
        /// ValSel bytes sit at 187 and 188. ConID 40 is also used by
        /// Heating_Temperature_OutConnection, which publishes the same variable.
        /// </summary>
        public umsrBlockConnection Heating_Temperature_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "300", ShowDiagramLine = false, Desc = API_Strings.BF_spi_sensoren__BME680_A__nin__HEATING_TEMPERATURE__Desc, BindingVar = "heating_temperature_var",
            BindingConnectionVar = "Heating_Temperature_Connection", InIndex = 1, IsIn = true, Label = "heating temperature", conection_mem_offset_addr = 187, var_mem_offset_addr = 100, ConID = 40
                                                };

        /// <summary>
        /// Numeric input 2 into heating_duration_var; source bytes at 189 and 190; ConID 41 is
        /// shared with the matching output.
        /// </summary>
        public umsrBlockConnection Heating_Duration_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "100", ShowDiagramLine = false, Desc = API_Strings.BF_spi_sensoren__BME680_A__nin__HEATING_DURATION__Desc, BindingVar = "heating_duration_var",
            BindingConnectionVar = "Heating_Duration_Connection", InIndex = 2, IsIn = true, Label = "heating duration", conection_mem_offset_addr = 189, var_mem_offset_addr = 104, ConID = 41
                                                };

        /// <summary>
        /// Numeric input 3 into sleep_time_var; source bytes at 191 and 192; ConID 42 is shared
        /// with the matching output.
        /// </summary>
        public umsrBlockConnection Sleep_Time_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "100", ShowDiagramLine = false, Desc = API_Strings.BF_spi_sensoren__BME680_A__nin__SLEEP_TIME__Desc, BindingVar = "sleep_time_var",
            BindingConnectionVar = "Sleep_Time_Connection", InIndex = 3, IsIn = true, Label = "sleep time", conection_mem_offset_addr = 191, var_mem_offset_addr = 108, ConID = 42
                                                };

        /// <summary>
        /// Float input 4 into rhcalparam_var (offset 112); source bytes at 193 and 194. Its ConID
        /// 43 has no output counterpart.
        /// </summary>
        public umsrBlockConnection Rhcalparam_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0.02", ShowDiagramLine = false, Desc = API_Strings.BF_spi_sensoren__BME680_A__nin__RHCALPARAM__Desc, BindingVar = "rhcalparam_var",
            BindingConnectionVar = "Rhcalparam_Connection", InIndex = 4, IsIn = true, Label = "RHCalParam", conection_mem_offset_addr = 193, var_mem_offset_addr = 112, ConID = 43
                                                };

        /// <summary>
        /// Float input 5 into tcalparam_var (offset 116); source bytes at 195 and 196; ConID 44.
        /// </summary>
        public umsrBlockConnection Tcalparam_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "-0.02", ShowDiagramLine = false, Desc = API_Strings.BF_spi_sensoren__BME680_A__nin__TCALPARAM__Desc, BindingVar = "tcalparam_var",
            BindingConnectionVar = "Tcalparam_Connection", InIndex = 5, IsIn = true, Label = "TCalParam", conection_mem_offset_addr = 195, var_mem_offset_addr = 116, ConID = 44
                                                };

        /// <summary>
        /// Float input 6 into cal_t_offset_var (offset 120); source bytes at 197 and 198, the last
        /// bytes the block layout uses (window offset 198 of 0 to 199).
        /// </summary>
        public umsrBlockConnection Cal_T_Offset_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "4", ShowDiagramLine = false, Desc = API_Strings.BF_spi_sensoren__BME680_A__nin__CAL_T_OFFSET__Desc, BindingVar = "cal_t_offset_var",
            BindingConnectionVar = "Cal_T_Offset_Connection", InIndex = 6, IsIn = true, Label = "Cal_t_offset", conection_mem_offset_addr = 197, var_mem_offset_addr = 120, ConID = 45
                                                };

        /// <summary>
        /// First output. InIndex and ConID 35 equal 0x23, the selector GetConValue answers with
        /// temperature_var. It is the only output without ShowDiagramLine = false, so it keeps its
        /// default diagram line.
        /// </summary>
        public umsrBlockConnection Temperature_OutConnection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0", BindingConnectionVar = "Temperature_OutConnection", Desc = API_Strings.BF_spi_sensoren__BME680_A__nout__TEMPERATURE__Desc, BindingVar = "temperature_var",
            InIndex = 35, IsIn = true, Label = "temperature", var_mem_offset_addr = 80, ConID = 35
                                                                                  };

        /// <summary>
        /// Output 36 (0x24) publishing pressure_var.
        /// </summary>
        public umsrBlockConnection Pressure_OutConnection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0", BindingConnectionVar = "Pressure_OutConnection", Desc = API_Strings.BF_spi_sensoren__BME680_A__nout__PRESSURE__Desc, ShowDiagramLine = false,
            BindingVar = "pressure_var", InIndex = 36, IsIn = true, Label = "pressure", var_mem_offset_addr = 84, ConID = 36
                                                                                    };

        /// <summary>
        /// Output 37 (0x25) publishing humidity_var.
        /// </summary>
        public umsrBlockConnection Humidity_OutConnection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0", BindingConnectionVar = "Humidity_OutConnection", Desc = API_Strings.BF_spi_sensoren__BME680_A__nout__HUMIDITY__Desc, ShowDiagramLine = false,
            BindingVar = "humidity_var", InIndex = 37, IsIn = true, Label = "humidity", var_mem_offset_addr = 88, ConID = 37
                                                                                };

        /// <summary>
        /// Output 38 (0x26) publishing gas_resistance_var.
        /// </summary>
        public umsrBlockConnection Gas_Resistance_OutConnection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0", BindingConnectionVar = "Gas_Resistance_OutConnection", Desc = API_Strings.BF_spi_sensoren__BME680_A__nout__GAS_RESISTANCE__Desc,
            ShowDiagramLine = false, BindingVar = "gas_resistance_var", InIndex = 38, IsIn = true, Label = "gas_resistance", var_mem_offset_addr = 92, ConID = 38
                                                                                     };

        /// <summary>
        /// Output 39 (0x27) publishing gas_resistance_calib_var.
        /// </summary>
        public umsrBlockConnection Gas_Resistance_Calib_OutConnection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0", BindingConnectionVar = "Gas_Resistance_Calib_OutConnection", Desc = API_Strings.BF_spi_sensoren__BME680_A__nout__GAS_RESISTANCE_CALIB__Desc,
            ShowDiagramLine = false, BindingVar = "gas_resistance_calib_var", InIndex = 39, IsIn = true, Label = "gas_resistance_calib", var_mem_offset_addr = 96, ConID = 39
                                                                                          };

        /// <summary>
        /// Output 40 (0x28) publishing heating_temperature_var, the same variable that input 1
        /// writes, so a linked input value is visible downstream.
        /// </summary>
        public umsrBlockConnection Heating_Temperature_OutConnection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "300", BindingConnectionVar = "Heating_Temperature_OutConnection", Desc = API_Strings.BF_spi_sensoren__BME680_A__nout__HEATING_TEMPERATURE__Desc,
            ShowDiagramLine = false, BindingVar = "heating_temperature_var", InIndex = 40, IsIn = true, Label = "heating temperature", var_mem_offset_addr = 100, ConID = 40
                                                                                               };

        /// <summary>
        /// Output 41 (0x29) publishing heating_duration_var.
        /// </summary>
        public umsrBlockConnection Heating_Duration_OutConnection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "100", BindingConnectionVar = "Heating_Duration_OutConnection", Desc = API_Strings.BF_spi_sensoren__BME680_A__nout__HEATING_DURATION__Desc,
            ShowDiagramLine = false, BindingVar = "heating_duration_var", InIndex = 41, IsIn = true, Label = "heating duration", var_mem_offset_addr = 104, ConID = 41
                                                                                         };

        /// <summary>
        /// Output 42 (0x2A) publishing sleep_time_var. Selectors 43 to 45 are skipped because the
        /// three calibration inputs have no outputs.
        /// </summary>
        public umsrBlockConnection Sleep_Time_OutConnection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "100", BindingConnectionVar = "Sleep_Time_OutConnection", Desc = API_Strings.BF_spi_sensoren__BME680_A__nout__SLEEP_TIME__Desc,
            ShowDiagramLine = false, BindingVar = "sleep_time_var", InIndex = 42, IsIn = true, Label = "sleep time", var_mem_offset_addr = 108, ConID = 42
                                                                                   };

        /// <summary>
        /// Output 46 (0x2E) publishing param1_var.
        /// </summary>
        public umsrBlockConnection Param1_OutConnection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0", BindingConnectionVar = "Param1_OutConnection", Desc = API_Strings.BF_spi_sensoren__BME680_A__nout__PARAM1__Desc,
            ShowDiagramLine = false, BindingVar = "param1_var", InIndex = 46, IsIn = true, Label = "param1", var_mem_offset_addr = 124, ConID = 46
                                                                                   };

        /// <summary>
        /// Output 47 (0x2F) publishing gas1_var.
        /// </summary>
        public umsrBlockConnection Gas1_OutConnection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0", BindingConnectionVar = "Gas1_OutConnection", Desc = API_Strings.BF_spi_sensoren__BME680_A__nout__GAS1__Desc, ShowDiagramLine = false,
            BindingVar = "gas1_var", InIndex = 47, IsIn = true, Label = "gas1", var_mem_offset_addr = 128, ConID = 47
                                                                                   };

        /// <summary>
        /// Output 48 (0x30) publishing gas2_var.
        /// </summary>
        public umsrBlockConnection Gas2_OutConnection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0", BindingConnectionVar = "Gas2_OutConnection", Desc = API_Strings.BF_spi_sensoren__BME680_A__nout__GAS2__Desc, ShowDiagramLine = false,
            BindingVar = "gas2_var", InIndex = 48, IsIn = true, Label = "gas2", var_mem_offset_addr = 132, ConID = 48
                                                                                   };

        /// <summary>
        /// Output 49 (0x31) publishing gas3_var, the highest output selector.
        /// </summary>
        public umsrBlockConnection Gas3_OutConnection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0", BindingConnectionVar = "Gas3_OutConnection", Desc = API_Strings.BF_spi_sensoren__BME680_A__nout__GAS3__Desc, ShowDiagramLine = false,
            BindingVar = "gas3_var", InIndex = 49, IsIn = true, Label = "gas3", var_mem_offset_addr = 136, ConID = 49
                                                                                   };

        /// <summary>
        /// Read-only internal variable bound to gas4_var. Descriptors like this have no selector
        /// and no parentblock assignment, so other blocks cannot link to them.
        /// </summary>
        public umsrInternVarDesc Gas4_InternVarDesc { get; set; } = new umsrInternVarDesc {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0", BindingConnectionVar = "Gas4_InternVarDesc", Desc = "", BindingVar = "gas4_var",
            CanEdit = false, Label = "gas4"
                                                 };

        public umsrInternVarDesc Gas5_InternVarDesc { get; set; } = new umsrInternVarDesc {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0", BindingConnectionVar = "Gas5_InternVarDesc", Desc = "", BindingVar = "gas5_var",
            CanEdit = false, Label = "gas5"
                                                 };

        public umsrInternVarDesc Gas6_InternVarDesc { get; set; } = new umsrInternVarDesc {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0", BindingConnectionVar = "Gas6_InternVarDesc", Desc = "", BindingVar = "gas6_var",
            CanEdit = false, Label = "gas6"
                                                 };

        public umsrInternVarDesc Gas7_InternVarDesc { get; set; } = new umsrInternVarDesc {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0", BindingConnectionVar = "Gas7_InternVarDesc", Desc = "", BindingVar = "gas7_var",
            CanEdit = false, Label = "gas7"
                                                 };

        public umsrInternVarDesc Gas8_InternVarDesc { get; set; } = new umsrInternVarDesc {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0", BindingConnectionVar = "Gas8_InternVarDesc", Desc = "", BindingVar = "gas8_var",
            CanEdit = false, Label = "gas8"
                                                 };

        /// <summary>
        /// Read-only int internal variable bound to gasindex_var.
        /// </summary>
        public umsrInternVarDesc Gasindex_InternVarDesc { get; set; } = new umsrInternVarDesc {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0", BindingConnectionVar = "Gasindex_InternVarDesc", Desc = "", BindingVar = "gasindex_var",
            CanEdit = false, Label = "gasindex"
                                                    };

        /// <summary>
        /// Read-only internal variable for calib_data_var, typed void_ptr_typ even though the
        /// property is a UInt32.
        /// </summary>
        public umsrInternVarDesc Calib_Data_InternVarDesc { get; set; } = new umsrInternVarDesc {
            DataType = BlockConnectionDataTyp.void_ptr_typ,
            DefaultValue = "0", BindingConnectionVar = "Calib_Data_InternVarDesc", Desc = "", BindingVar = "calib_data_var",
            CanEdit = false, Label = "calib_data"
                                                    };

        public umsrInternVarDesc Save_Heatr_Temp_InternVarDesc { get; set; } = new umsrInternVarDesc {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0", BindingConnectionVar = "Save_Heatr_Temp_InternVarDesc", Desc = "", BindingVar = "save_heatr_temp_var",
            CanEdit = false, Label = "save_heatr_temp"
                                                           };

        /// <summary>
        /// int8_type descriptor for the 1-byte stepp_var slot.
        /// </summary>
        public umsrInternVarDesc Stepp_InternVarDesc { get; set; } = new umsrInternVarDesc {
            DataType = BlockConnectionDataTyp.int8_type,
            DefaultValue = "0", BindingConnectionVar = "Stepp_InternVarDesc", Desc = "", BindingVar = "stepp_var", CanEdit = false,
            Label = "stepp"
                                                    };

        public umsrInternVarDesc Save_Heatr_Dur_InternVarDesc { get; set; } = new umsrInternVarDesc {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0", BindingConnectionVar = "Save_Heatr_Dur_InternVarDesc", Desc = "", BindingVar = "save_heatr_dur_var",
            CanEdit = false, Label = "save_heatr_dur"
                                                           };

        /// <summary>
        /// uint32_type descriptor for del_period_var; beginwaittime_var below uses the same type.
        /// </summary>
        public umsrInternVarDesc Del_Period_InternVarDesc { get; set; } = new umsrInternVarDesc {
            DataType = BlockConnectionDataTyp.uint32_type,
            DefaultValue = "0", BindingConnectionVar = "Del_Period_InternVarDesc", Desc = "", BindingVar = "del_period_var",
            CanEdit = false, Label = "del_period"
                                                     };

        public umsrInternVarDesc Beginwaittime_InternVarDesc { get; set; } = new umsrInternVarDesc {
            DataType = BlockConnectionDataTyp.uint32_type,
            DefaultValue = "0", BindingConnectionVar = "Beginwaittime_InternVarDesc", Desc = "", BindingVar = "beginwaittime_var",
            CanEdit = false, Label = "beginwaittime"
                                                        };

        /// <summary>
        /// Resets the block to its factory state. It runs from every constructor and can be called
        /// again on an existing block, in which case any value that differs from its default goes
        /// through the setter and is sent to the device. On a fresh object every assigned value
        /// equals its field initializer, so construction sends nothing.
        /// </summary>
        public override void SetDefaults()
        {
            
            // This block needs a GPIO pin (described as the sensor's chip-select line), so the
            // editor asks for one.
            UseGPIOPin = true;
            GPIOPinDesc = "GPIO-Nr. an dem das CS-Signal des Sensors angeschlossen ist.";

            DataLength = 125;

            // Group codes and names come first, then FunctionCode selects this sensor variant
            // within the SPI group.
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SPI_SENSOREN;
            BlockName = API_Strings.BFGroup__spi_sensoren__Name;
            BlockLabel = "SPI";
            BlockDesc = API_Strings.BFGroup__spi_sensoren__Desc;

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_BME680_A;

            Name = API_Strings.BF_spi_sensoren__BME680_A__Name;
            Desc = API_Strings.BF_spi_sensoren__BME680_A__Desc;
            Label = "BME ext";


            SymbolFile = "block_image2/voc_io.png";
            SymbolFileOrg = "block_image2/voc_io.png";
            ValueVataTyp = 0x7FF8F8;
            IsRealIO = true;

           

            // Display metadata: position, size, unit "°C" and the other fixed values are reset
            // here, so a second SetDefaults call also discards any layout edits.
            MetaInfo.Format = 0x2;
            MetaInfo.Name = API_Strings.BF_spi_sensoren__BME680_A__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "°C";
            MetaInfo.Setting = 0xFFFF;

            // The parameter object is created only once and reused on later calls, so bindings to
            // it stay valid.
            if (ParamBitField == null)
                ParamBitField = new Param_SPI_Sensoren_BME680_AClass(this);

            // Param is cleared and AllPropertychanged is then called so that views of the
            // bit-field refresh to the zero state.
            Param = 0;
            ParamBitField?.AllPropertychanged();

            // Clears the input bits, including the enable bit 0.
            DigiStateIn = 0;

            DigiStateIn = 0;

            // Each value goes through its property setter, not the backing field, so a block
            // already attached to a device pushes every changed default to it.
            temperature_var = 0.00f;

            pressure_var = 0.00f;

            humidity_var = 0.00f;

            gas_resistance_var = 0.00f;

            gas_resistance_calib_var = 0.00f;

            // Integer defaults 300, 100 and 100 match the DefaultValue strings of the heating and
            // sleep connections.
            heating_temperature_var = 300;

            heating_duration_var = 100;

            sleep_time_var = 100;

            // The calibration defaults 0.02, -0.02 and 4 match Rhcalparam, Tcalparam and
            // Cal_T_Offset connection defaults.
            rhcalparam_var = 0.02f;

            tcalparam_var = -0.02f;

            cal_t_offset_var = 4.00f;

            param1_var = 0.00f;

            gas1_var = 0.00f;

            gas2_var = 0.00f;

            gas3_var = 0.00f;

            gas4_var = 0.00f;

            gas5_var = 0.00f;

            gas6_var = 0.00f;

            gas7_var = 0.00f;

            gas8_var = 0.00f;

            gasindex_var = 0;

            calib_data_var = 0;

            save_heatr_temp_var = 0;

            // Assigning 0 to the sbyte property relies on the constant fitting in sbyte's -128 to
            // 127 range.
            stepp_var = 0;

            save_heatr_dur_var = 0;

            del_period_var = 0;

            beginwaittime_var = 0;


            // Connection lists are rebuilt after the values so every input starts with BlockId
            // 0xff and ValSel 0; a later BlockInit can then overwrite them with stored routing.
            InitConnektionLists();

            // Applies extension-code settings using whatever MetaInfo.ExtCode holds at this point.
            InitByExtCode();
        }


        // *********************************************************************
        //
        //       Funktion: umsrBlock_SPI_Sensoren_BME680_A
        //        Aufgabe: Constructor
        //
        // *********************************************************************
        public umsrBlock_SPI_Sensoren_BME680_A(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode=0) : base(dev)
        {
                // Id is set before SetDefaults so that any setter write during defaults goes to Id
                // * 200 + offset for the right block.
                Id = id;
                SetDefaults();
            // SetDefaults has already run InitByExtCode, so after storing the requested code it is
            // run again to apply that code; skipping this call would leave the settings of the
            // earlier code.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }


        // *********************************************************************
        //
        //       Funktion: umsrBlock_SPI_Sensoren_BME680_A
        //        Aufgabe: Constructor
        //
        // *********************************************************************
        public umsrBlock_SPI_Sensoren_BME680_A(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            // Same order as the other constructor: Id first, so addresses are right, then
            // defaults.
            Id = id;
            SetDefaults();

            // The stored bytes are applied after defaults, so loaded values win; swapping the two
            // calls would overwrite the loaded state with defaults.
            BlockInit(id, ba);
            // Re-applies the extension-code settings once the stored data may have changed
            // MetaInfo.
            InitByExtCode();
        }

        /// <summary>
        /// Reads this block's packed image from ba starting at pos and leaves pos just past it. The
        /// layout is 23 four-byte values (92 bytes), one signed byte, three more four-byte values
        /// (12 bytes), then seven pairs of BlockId and ValSel, 119 bytes in all. These match window
        /// offsets 80 to 198, so a pos of 0 ends at 119. ba must hold at least pos + 119 bytes or
        /// BitConverter or the indexer throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Backing fields are assigned directly, so loading neither echoes values to the device
            // nor raises PropertyChanged.
            _temperature_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _pressure_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _humidity_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _gas_resistance_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _gas_resistance_calib_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _heating_temperature_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _heating_duration_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _sleep_time_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _rhcalparam_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _tcalparam_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _cal_t_offset_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _param1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _gas1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _gas2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _gas3_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _gas4_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _gas5_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _gas6_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _gas7_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _gas8_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _gasindex_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _calib_data_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            _save_heatr_temp_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // The byte is reinterpreted as signed, so 0xFF loads as -1.
            _stepp_var = (sbyte) ba[pos];
            pos += 1;
            _save_heatr_dur_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _del_period_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            _beginwaittime_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            // Routing bytes follow the values in the same order as the input list, starting with
            // the enable input; they replace the 0xff and 0 set by InitConnektionLists.
            Enable_Connection.BlockId = ba[pos];
            pos += 1;
            Enable_Connection.ValSel = ba[pos];
            pos += 1;
            Heating_Temperature_Connection.BlockId = ba[pos];
            pos += 1;
            Heating_Temperature_Connection.ValSel = ba[pos];
            pos += 1;
            Heating_Duration_Connection.BlockId = ba[pos];
            pos += 1;
            Heating_Duration_Connection.ValSel = ba[pos];
            pos += 1;
            Sleep_Time_Connection.BlockId = ba[pos];
            pos += 1;
            Sleep_Time_Connection.ValSel = ba[pos];
            pos += 1;
            Rhcalparam_Connection.BlockId = ba[pos];
            pos += 1;
            Rhcalparam_Connection.ValSel = ba[pos];
            pos += 1;
            Tcalparam_Connection.BlockId = ba[pos];
            pos += 1;
            Tcalparam_Connection.ValSel = ba[pos];
            pos += 1;
            Cal_T_Offset_Connection.BlockId = ba[pos];
            pos += 1;
            Cal_T_Offset_Connection.ValSel = ba[pos];
            pos += 1;
            ;
        }

        /// <summary>
        /// Refreshes the 105 value bytes of the same layout (offsets 80 to 184) from a device data
        /// buffer, advancing pos by that amount. Connection routing bytes are not read here. Each
        /// field changes only when its new value differs, and only then is PropertyChanged raised.
        /// The setters are bypassed so incoming data is not sent straight back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Scratch variables reused for each decoded value, one per wire type.
            int tmpval = 0;
            float tmpflt;
            sbyte tmpsbval;
            UInt32 tmpUI32val;

            tmpflt = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // Compared before storing so that a steady reading causes no UI update. Since NaN
            // never equals itself, a NaN reading notifies on every refresh.
            if (_temperature_var != tmpflt)
            {
                _temperature_var = tmpflt;
                OnPropertyChanged(new PropertyChangedEventArgs("temperature_var"));
            }

            tmpflt = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_pressure_var != tmpflt)
            {
                _pressure_var = tmpflt;
                OnPropertyChanged(new PropertyChangedEventArgs("pressure_var"));
            }

            tmpflt = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_humidity_var != tmpflt)
            {
                _humidity_var = tmpflt;
                OnPropertyChanged(new PropertyChangedEventArgs("humidity_var"));
            }

            tmpflt = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_gas_resistance_var != tmpflt)
            {
                _gas_resistance_var = tmpflt;
                OnPropertyChanged(new PropertyChangedEventArgs("gas_resistance_var"));
            }

            tmpflt = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_gas_resistance_calib_var != tmpflt)
            {
                _gas_resistance_calib_var = tmpflt;
                OnPropertyChanged(new PropertyChangedEventArgs("gas_resistance_calib_var"));
            }

            // The heating and sleep values are also inputs, so a value set by a linked block is
            // overwritten here if the device reports a different one.
            tmpval = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_heating_temperature_var != tmpval)
            {
                _heating_temperature_var = tmpval;
                OnPropertyChanged(new PropertyChangedEventArgs("heating_temperature_var"));
            }

            tmpval = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_heating_duration_var != tmpval)
            {
                _heating_duration_var = tmpval;
                OnPropertyChanged(new PropertyChangedEventArgs("heating_duration_var"));
            }

            tmpval = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_sleep_time_var != tmpval)
            {
                _sleep_time_var = tmpval;
                OnPropertyChanged(new PropertyChangedEventArgs("sleep_time_var"));
            }

            tmpflt = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_rhcalparam_var != tmpflt)
            {
                _rhcalparam_var = tmpflt;
                OnPropertyChanged(new PropertyChangedEventArgs("rhcalparam_var"));
            }

            tmpflt = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_tcalparam_var != tmpflt)
            {
                _tcalparam_var = tmpflt;
                OnPropertyChanged(new PropertyChangedEventArgs("tcalparam_var"));
            }

            tmpflt = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_cal_t_offset_var != tmpflt)
            {
                _cal_t_offset_var = tmpflt;
                OnPropertyChanged(new PropertyChangedEventArgs("cal_t_offset_var"));
            }

            tmpflt = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_param1_var != tmpflt)
            {
                _param1_var = tmpflt;
                OnPropertyChanged(new PropertyChangedEventArgs("param1_var"));
            }

            tmpflt = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_gas1_var != tmpflt)
            {
                _gas1_var = tmpflt;
                OnPropertyChanged(new PropertyChangedEventArgs("gas1_var"));
            }

            tmpflt = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_gas2_var != tmpflt)
            {
                _gas2_var = tmpflt;
                OnPropertyChanged(new PropertyChangedEventArgs("gas2_var"));
            }

            tmpflt = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_gas3_var != tmpflt)
            {
                _gas3_var = tmpflt;
                OnPropertyChanged(new PropertyChangedEventArgs("gas3_var"));
            }

            tmpflt = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_gas4_var != tmpflt)
            {
                _gas4_var = tmpflt;
                OnPropertyChanged(new PropertyChangedEventArgs("gas4_var"));
            }

            tmpflt = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_gas5_var != tmpflt)
            {
                _gas5_var = tmpflt;
                OnPropertyChanged(new PropertyChangedEventArgs("gas5_var"));
            }

            tmpflt = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_gas6_var != tmpflt)
            {
                _gas6_var = tmpflt;
                OnPropertyChanged(new PropertyChangedEventArgs("gas6_var"));
            }

            tmpflt = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_gas7_var != tmpflt)
            {
                _gas7_var = tmpflt;
                OnPropertyChanged(new PropertyChangedEventArgs("gas7_var"));
            }

            tmpflt = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_gas8_var != tmpflt)
            {
                _gas8_var = tmpflt;
                OnPropertyChanged(new PropertyChangedEventArgs("gas8_var"));
            }

            tmpval = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_gasindex_var != tmpval)
            {
                _gasindex_var = tmpval;
                OnPropertyChanged(new PropertyChangedEventArgs("gasindex_var"));
            }

            tmpUI32val = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            if (_calib_data_var != tmpUI32val)
            {
                _calib_data_var = tmpUI32val;
                OnPropertyChanged(new PropertyChangedEventArgs("calib_data_var"));
            }

            tmpval = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_save_heatr_temp_var != tmpval)
            {
                _save_heatr_temp_var = tmpval;
                OnPropertyChanged(new PropertyChangedEventArgs("save_heatr_temp_var"));
            }

            // Single signed byte at window offset 172; the next read starts one byte later at 173.
            tmpsbval = (sbyte)  ba[pos];
            pos += 1;
            if (_stepp_var != tmpsbval)
            {
                _stepp_var = tmpsbval;
                OnPropertyChanged(new PropertyChangedEventArgs("stepp_var"));
            }

            tmpval = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_save_heatr_dur_var != tmpval)
            {
                _save_heatr_dur_var = tmpval;
                OnPropertyChanged(new PropertyChangedEventArgs("save_heatr_dur_var"));
            }

            tmpUI32val = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            if (_del_period_var != tmpUI32val)
            {
                _del_period_var = tmpUI32val;
                OnPropertyChanged(new PropertyChangedEventArgs("del_period_var"));
            }

            // Last value read; pos now points at offset 185, where the routing bytes begin, which
            // this method leaves unread.
            tmpUI32val = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            if (_beginwaittime_var != tmpUI32val)
            {
                _beginwaittime_var = tmpUI32val;
                OnPropertyChanged(new PropertyChangedEventArgs("beginwaittime_var"));
            }

        }



        /// <summary>
        /// Writes the same 119-byte image that InitBlockDetails reads, in the same order, starting
        /// at pos and advancing it. The caller must supply room for pos + 119 bytes. Values are
        /// taken through the property getters, so they reflect the current local state, including
        /// edits made offline.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] tmpByteAry = BitConverter.GetBytes(temperature_var);
            // BitConverter yields 4 bytes for each float, int and UInt32 value here, which matches
            // the fixed advance of 4.
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(pressure_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(humidity_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(gas_resistance_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(gas_resistance_calib_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(heating_temperature_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(heating_duration_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(sleep_time_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(rhcalparam_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(tcalparam_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(cal_t_offset_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(param1_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(gas1_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(gas2_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(gas3_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(gas4_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(gas5_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(gas6_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(gas7_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(gas8_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(gasindex_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(calib_data_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(save_heatr_temp_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            // The sbyte is stored as its raw byte, so -1 becomes 0xFF, the reverse of the read in
            // InitBlockDetails.
            ba[pos] = (byte)stepp_var;
            pos += 1;
            tmpByteAry = BitConverter.GetBytes(save_heatr_dur_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(del_period_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            tmpByteAry = BitConverter.GetBytes(beginwaittime_var);
            Buffer.BlockCopy(tmpByteAry, 0, ba, pos, tmpByteAry.Length);
            pos += 4;
            // Routing bytes are written in the same pair order InitBlockDetails reads: enable,
            // heating temperature, heating duration, sleep time, then the three calibration
            // inputs.
            ba[pos] = Enable_Connection.BlockId;
            pos += 1;
            ba[pos] = Enable_Connection.ValSel;
            pos += 1;
            ba[pos] = Heating_Temperature_Connection.BlockId;
            pos += 1;
            ba[pos] = Heating_Temperature_Connection.ValSel;
            pos += 1;
            ba[pos] = Heating_Duration_Connection.BlockId;
            pos += 1;
            ba[pos] = Heating_Duration_Connection.ValSel;
            pos += 1;
            ba[pos] = Sleep_Time_Connection.BlockId;
            pos += 1;
            ba[pos] = Sleep_Time_Connection.ValSel;
            pos += 1;
            ba[pos] = Rhcalparam_Connection.BlockId;
            pos += 1;
            ba[pos] = Rhcalparam_Connection.ValSel;
            pos += 1;
            ba[pos] = Tcalparam_Connection.BlockId;
            pos += 1;
            ba[pos] = Tcalparam_Connection.ValSel;
            pos += 1;
            ba[pos] = Cal_T_Offset_Connection.BlockId;
            pos += 1;
            ba[pos] = Cal_T_Offset_Connection.ValSel;
            pos += 1;
            ;
        }




        /// <summary>
        /// Bit 0 of DigiStateIn, the enable input, as a bool for binding. Setting it only changes
        /// local state and notifies on an actual change; WriteInValaue(0) is what sends DigiStateIn
        /// to the device.
        /// </summary>
        public bool digin_Enable
        {
            get
            {
                return ((DigiStateIn & 0x01) == 0x01) ? true : false;
            }
            set
            {
                bool act;

                // The current bit is read first so that assigning the same value leaves
                // DigiStateIn alone and raises no event.
                act = ((DigiStateIn & 0x01) == 0x01) ? true : false;
                if (value != act)
                {
                    if (value)
                        DigiStateIn |= 0x01;
                    else
                        DigiStateIn &= 0xfffe;

                    OnPropertyChanged("digin_Enable");
                }
            }
        }


        /// <summary>
        /// Reports the enable input from the base DigiStateIn_Bit0 value. The setter has an empty
        /// body, so assignments are discarded and the state can only change through DigiStateIn.
        /// </summary>
        public override bool IsEnableInSet
        {
            get
            {
                return (DigiStateIn_Bit0 != 0);
            }
            set
            {
            }
        }

        /// <summary>
        /// Builds the arrays the editor and links use: seven inputs, twelve outputs and twelve
        /// internal variables, in the order that also defines selector and byte layout. Each
        /// input's source is reset to BlockId 0xff, ValSel 0, so calling this again drops any
        /// stored routing until InitBlockDetails runs.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> in_conections = new List<umsrBlockConnection>();
            List<umsrBlockConnection> out_conections = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> intvarlist = new List<umsrInternVarDesc>();

            // The enable input is added first so it lands at index 0, matching selector 0 and
            // routing bytes 185 and 186.
            Enable_Connection.BlockId = 0xff;
            Enable_Connection.ValSel = 0;
            in_conections.Add(Enable_Connection);

            Heating_Temperature_Connection.BlockId = 0xff;
            Heating_Temperature_Connection.ValSel = 0;
            in_conections.Add(Heating_Temperature_Connection);

            Heating_Duration_Connection.BlockId = 0xff;
            Heating_Duration_Connection.ValSel = 0;
            in_conections.Add(Heating_Duration_Connection);

            Sleep_Time_Connection.BlockId = 0xff;
            Sleep_Time_Connection.ValSel = 0;
            in_conections.Add(Sleep_Time_Connection);

            Rhcalparam_Connection.BlockId = 0xff;
            Rhcalparam_Connection.ValSel = 0;
            in_conections.Add(Rhcalparam_Connection);

            Tcalparam_Connection.BlockId = 0xff;
            Tcalparam_Connection.ValSel = 0;
            in_conections.Add(Tcalparam_Connection);

            Cal_T_Offset_Connection.BlockId = 0xff;
            Cal_T_Offset_Connection.ValSel = 0;
            in_conections.Add(Cal_T_Offset_Connection);


            // Output order follows InIndex 35 to 42 and then 46 to 49.
            out_conections.Add(Temperature_OutConnection);

            out_conections.Add(Pressure_OutConnection);

            out_conections.Add(Humidity_OutConnection);

            out_conections.Add(Gas_Resistance_OutConnection);

            out_conections.Add(Gas_Resistance_Calib_OutConnection);

            out_conections.Add(Heating_Temperature_OutConnection);

            out_conections.Add(Heating_Duration_OutConnection);

            out_conections.Add(Sleep_Time_OutConnection);

            out_conections.Add(Param1_OutConnection);

            out_conections.Add(Gas1_OutConnection);

            out_conections.Add(Gas2_OutConnection);

            out_conections.Add(Gas3_OutConnection);

            // Internal variables are kept separate from outputs, so they count toward no
            // connection total.
            intvarlist.Add(Gas4_InternVarDesc);

            intvarlist.Add(Gas5_InternVarDesc);

            intvarlist.Add(Gas6_InternVarDesc);

            intvarlist.Add(Gas7_InternVarDesc);

            intvarlist.Add(Gas8_InternVarDesc);

            intvarlist.Add(Gasindex_InternVarDesc);

            intvarlist.Add(Calib_Data_InternVarDesc);

            intvarlist.Add(Save_Heatr_Temp_InternVarDesc);

            intvarlist.Add(Stepp_InternVarDesc);

            intvarlist.Add(Save_Heatr_Dur_InternVarDesc);

            intvarlist.Add(Del_Period_InternVarDesc);

            intvarlist.Add(Beginwaittime_InternVarDesc);


            // Counts by type rather than by a fixed number. With the current lists the result is
            // 12 numeric outputs, 6 numeric inputs, 0 digital outputs and 1 digital input (the
            // enable).
            NumericOutConnectionCount = out_conections.Where((umsrBlockConnection b) => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            NumericInConnectionCout = in_conections.Where((umsrBlockConnection b) => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = out_conections.Where((umsrBlockConnection b) =>
                        (b.DataType == BlockConnectionDataTyp.dig_type)).Count();

            DigitalInConnectionCount = in_conections.Where((umsrBlockConnection b) =>
                        (b.DataType == BlockConnectionDataTyp.dig_type)).Count();

            // Inputs and outputs get a back-reference to this block; internal-variable descriptors
            // do not.
            foreach (umsrBlockConnection conn in in_conections)
            {
                conn.parentblock = this;
            }

            foreach (umsrBlockConnection conn in out_conections)
            {
                conn.parentblock = this;
            }

            // The lists are converted to arrays last, so the published arrays are built only after
            // every count and parent link has been set.
            InConnectionList = in_conections.ToArray();
            OutConnectionList = out_conections.ToArray();
            InternVariableList = intvarlist.ToArray();
        }



        /// <summary>
        /// Reads input selector 0 to 6 as bool: the enable bit, or whether the bound value is
        /// nonzero. Returns false for any other selector and leaves val untouched then. For
        /// example, heating temperature 300 gives true, and tcalparam -0.02 gives true since it is
        /// not 0.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {

                case 0x00:
                    val = ((DigiStateIn & 0x01) == 0x01);
                    return true;

                case 0x01:
                    val = (heating_temperature_var != 0);
                    return true;

                case 0x02:
                    val = (heating_duration_var != 0);
                    return true;

                case 0x03:
                    val = (sleep_time_var != 0);
                    return true;

                case 0x04:
                    val = (rhcalparam_var != 0.00f);
                    return true;

                case 0x05:
                    val = (tcalparam_var != 0.00f);
                    return true;

                case 0x06:
                    val = (cal_t_offset_var != 0.00f);
                    return true;

                default:
                    break;

            }

            return false;
        }

        /// <summary>
        /// Int view of the inputs. Floats are converted by truncation toward zero, so rhcalparam
        /// 0.02 and tcalparam -0.02 both read as 0, while cal_t_offset 4.0 reads as 4.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {

                case 0x00:
                    val = ((DigiStateIn & 0x01) == 0x01) ? 1 : 0;
                    return true;

                case 0x01:
                    val = heating_temperature_var;
                    return true;

                case 0x02:
                    val = heating_duration_var;
                    return true;

                case 0x03:
                    val = sleep_time_var;
                    return true;

                case 0x04:
                    val = (int) rhcalparam_var;
                    return true;

                case 0x05:
                    val = (int) tcalparam_var;
                    return true;

                case 0x06:
                    val = (int) cal_t_offset_var;
                    return true;

                default:
                    break;

            }

            return false;
        }

        /// <summary>
        /// Float view of the inputs. Selector 0 gives 1.0 or 0.0, and the int values widen exactly
        /// for the ranges they hold.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {

                case 0x00:
                    val = (((DigiStateIn & 0x01) == 0x01) ? 1.0f : 0.0f);
                    return true;

                case 0x01:
                    val = (float) heating_temperature_var;
                    return true;

                case 0x02:
                    val = (float) heating_duration_var;
                    return true;

                case 0x03:
                    val = (float) sleep_time_var;
                    return true;

                case 0x04:
                    val = (float) rhcalparam_var;
                    return true;

                case 0x05:
                    val = (float) tcalparam_var;
                    return true;

                case 0x06:
                    val = (float) cal_t_offset_var;
                    return true;

                default:
                    break;

            }

            return false;
        }


        /// <summary>
        /// Double view of the inputs. Unlike the ref overloads it has no failure flag: an unknown
        /// selector returns 0.0, which cannot be told apart from a real zero.
        /// </summary>
        public override double GetInConValue(int valsel)
        {

            switch (valsel)
            {

                case 0x00:
                    // The float 1.0f or 0.0f is widened to double on return.
                    return (((DigiStateIn & 0x01) == 0x01) ? 1.0f : 0.0f);

                case 0x01:
                    return (double) heating_temperature_var;

                case 0x02:
                    return (double) heating_duration_var;

                case 0x03:
                    return (double) sleep_time_var;

                case 0x04:
                    return (double) rhcalparam_var;

                case 0x05:
                    return (double) tcalparam_var;

                case 0x06:
                    return (double) cal_t_offset_var;

                default:
                    break;

            }

            return 0.0;
        }


        /// <summary>
        /// Drives an input from a digital source. Selectors 1 to 6 go through the property setters,
        /// so true stores 1 and false stores 0 and each change is sent to the device at once.
        /// Selector 0 changes only the local enable bit.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {


                case 0x00:
                    if (val)
                        DigiStateIn |= 0x01;
                    else
                        DigiStateIn &= 0xfffe;
                    break;

                case 0x01:
                    heating_temperature_var = val ? 1 : 0;
                    break;

                case 0x02:
                    heating_duration_var = val ? 1 : 0;
                    break;

                case 0x03:
                    sleep_time_var = val ? 1 : 0;
                    break;

                case 0x04:
                    // The int 1 or 0 converts implicitly to the float property, so true sets
                    // rhcalparam to 1.0.
                    rhcalparam_var = val ? 1 : 0;
                    break;

                case 0x05:
                    tcalparam_var = val ? 1 : 0;
                    break;

                case 0x06:
                    cal_t_offset_var = val ? 1 : 0;
                    break;

                default:
                    break;

            }
        }

        /// <summary>
        /// Drives an input from an int source through the setters. An int given to a float
        /// parameter converts exactly for small values, so 5 becomes 5.0f.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {


                case 0x00:
                    // Any nonzero value, including negatives, sets the enable bit; only 0 clears
                    // it.
                    if (val != 0)
                        DigiStateIn |= 0x01;
                    else
                        DigiStateIn &= 0xfffe;
                    break;

                case 0x01:
                    heating_temperature_var = val;
                    break;

                case 0x02:
                    heating_duration_var = val;
                    break;

                case 0x03:
                    sleep_time_var = val;
                    break;

                case 0x04:
                    rhcalparam_var = val;
                    break;

                case 0x05:
                    tcalparam_var = val;
                    break;

                case 0x06:
                    cal_t_offset_var = val;
                    break;

                default:
                    break;

            }
        }

        /// <summary>
        /// Drives an input from a float source. The int targets truncate toward zero, so 299.9 sets
        /// heating temperature to 299 and -0.5 sets it to 0.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {


                case 0x00:
                    // Only exactly 0.0 clears the enable bit; a tiny value such as 0.001 sets it.
                    if (val != 0.0)
                        DigiStateIn |= 0x01;
                    else
                        DigiStateIn &= 0xfffe;
                    break;

                case 0x01:
                    heating_temperature_var = (int) val;
                    break;

                case 0x02:
                    heating_duration_var = (int) val;
                    break;

                case 0x03:
                    sleep_time_var = (int) val;
                    break;

                case 0x04:
                    rhcalparam_var = (float) val;
                    break;

                case 0x05:
                    tcalparam_var = (float) val;
                    break;

                case 0x06:
                    cal_t_offset_var = (float) val;
                    break;

                default:
                    break;

            }
        }



        /// <summary>
        /// Resends the current value of one input (selector 0 to 6) to the device at Id * 200 + its
        /// offset. Selector 3 on block 2 writes sleep_time_var's 4 bytes to 508. The lock is static
        /// on umsrBlock and shared by all blocks; if it cannot be taken within 1000 ms the call
        /// returns without writing.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;

            try
            {
                // ba stays null for any selector outside 0 to 6, so nothing is sent, but the
                // finally block still releases the lock.
                byte[] ba = null;
                int addr = 0;

                switch (valsel)
                {
                    case 0x00:
                        // The enable selector sends the whole DigiStateIn word, sized by its type,
                        // to the base DigiStateInAddrOffset instead of one of this block's value
                        // offsets.
                        ba = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;

                    case 0x01:
                        ba = BitConverter.GetBytes(heating_temperature_var);
                        addr = heating_temperature_var_memaddr;
                        break;

                    case 0x02:
                        ba = BitConverter.GetBytes(heating_duration_var);
                        addr = heating_duration_var_memaddr;
                        break;

                    case 0x03:
                        ba = BitConverter.GetBytes(sleep_time_var);
                        addr = sleep_time_var_memaddr;
                        break;

                    case 0x04:
                        ba = BitConverter.GetBytes(rhcalparam_var);
                        addr = rhcalparam_var_memaddr;
                        break;

                    case 0x05:
                        ba = BitConverter.GetBytes(tcalparam_var);
                        addr = tcalparam_var_memaddr;
                        break;

                    case 0x06:
                        ba = BitConverter.GetBytes(cal_t_offset_var);
                        addr = cal_t_offset_var_memaddr;
                        break;

                }

                // The length comes from the encoded array, so each value is written with exactly
                // its encoded size.
                if (ba != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)addr, (uint)ba.Length, ba);

            }
            finally
            {
                // Releasing in finally keeps the shared lock from staying held if the send throws.
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }



        /// <summary>
        /// Reads an output as bool: true when the value is nonzero. Selectors are the output
        /// InIndex values in hex (0x23 to 0x2A, 0x2E to 0x31); 200 reports whether Status is
        /// nonzero. Other selectors return false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {

                case 0x23:
                    val = (temperature_var != 0.0f);
                    return true;

                case 0x24:
                    val = (pressure_var != 0.0f);
                    return true;

                case 0x25:
                    val = (humidity_var != 0.0f);
                    return true;

                case 0x26:
                    val = (gas_resistance_var != 0.0f);
                    return true;

                case 0x27:
                    val = (gas_resistance_calib_var != 0.0f);
                    return true;

                case 0x28:
                    val = (heating_temperature_var != 0);
                    return true;

                case 0x29:
                    val = (heating_duration_var != 0);
                    return true;

                case 0x2A:
                    val = (sleep_time_var != 0);
                    return true;

                case 0x2E:
                    val = (param1_var != 0.0f);
                    return true;

                case 0x2F:
                    val = (gas1_var != 0.0f);
                    return true;

                case 0x30:
                    val = (gas2_var != 0.0f);
                    return true;

                case 0x31:
                    val = (gas3_var != 0.0f);
                    return true;

                default:
                    break;

            }

            // Selector 200 is handled outside the switch and gives the block status, so other
            // blocks can link to it as an extra output.
            if (valsel == 200)
            {
                val = (Status != 0);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Int view of the outputs. Floats are converted by truncation toward zero, so a
        /// temperature of 21.7 reads as 21 and a pressure of 1013.9 reads as 1013.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {

                case 0x23:
                    val = (int) temperature_var;
                    return true;

                case 0x24:
                    val = (int) pressure_var;
                    return true;

                case 0x25:
                    val = (int) humidity_var;
                    return true;

                case 0x26:
                    val = (int) gas_resistance_var;
                    return true;

                case 0x27:
                    val = (int) gas_resistance_calib_var;
                    return true;

                case 0x28:
                    val = heating_temperature_var;
                    return true;

                case 0x29:
                    val = heating_duration_var;
                    return true;

                case 0x2A:
                    val = sleep_time_var;
                    return true;

                case 0x2E:
                    val = (int) param1_var;
                    return true;

                case 0x2F:
                    val = (int) gas1_var;
                    return true;

                case 0x30:
                    val = (int) gas2_var;
                    return true;

                case 0x31:
                    val = (int) gas3_var;
                    return true;

                default:
                    break;

            }

            if (valsel == 200)
            {
                val = Status;
                return true;
            }

            return false;
        }


        /// <summary>
        /// Float view of the outputs. Selector 200 converts Status to float, so a status code of 3
        /// reads as 3.0.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            {
                switch (valsel)
                {

                    case 0x23:
                        val = (float) temperature_var;
                        return true;

                    case 0x24:
                        val = (float) pressure_var;
                        return true;

                    case 0x25:
                        val = (float) humidity_var;
                        return true;

                    case 0x26:
                        val = (float) gas_resistance_var;
                        return true;

                    case 0x27:
                        val = (float) gas_resistance_calib_var;
                        return true;

                    case 0x28:
                        val = (float) heating_temperature_var;
                        return true;

                    case 0x29:
                        val = (float) heating_duration_var;
                        return true;

                    case 0x2A:
                        val = (float) sleep_time_var;
                        return true;

                    case 0x2E:
                        val = (float) param1_var;
                        return true;

                    case 0x2F:
                        val = (float) gas1_var;
                        return true;

                    case 0x30:
                        val = (float) gas2_var;
                        return true;

                    case 0x31:
                        val = (float) gas3_var;
                        return true;

                    default:
                        break;

                }

                if (valsel == 200)
                {
                    val = Status;
                    return true;
                }

                return false;
            }
        }



        /// <summary>
        /// Gives the wire type of each output selector, matching the DataType of the OutConnection
        /// with the same InIndex: float for the readings, param1 and gas1 to 3, int for heating and
        /// sleep, and int for status selector 200. Anything else returns No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {

                case 0x23:
                    return BlockConnectionDataTyp.float_type;

                case 0x24:
                    return BlockConnectionDataTyp.float_type;

                case 0x25:
                    return BlockConnectionDataTyp.float_type;

                case 0x26:
                    return BlockConnectionDataTyp.float_type;

                case 0x27:
                    return BlockConnectionDataTyp.float_type;

                case 0x28:
                    return BlockConnectionDataTyp.int_type;

                case 0x29:
                    return BlockConnectionDataTyp.int_type;

                case 0x2A:
                    return BlockConnectionDataTyp.int_type;

                case 0x2E:
                    return BlockConnectionDataTyp.float_type;

                case 0x2F:
                    return BlockConnectionDataTyp.float_type;

                case 0x30:
                    return BlockConnectionDataTyp.float_type;

                case 0x31:
                    return BlockConnectionDataTyp.float_type;

                default:
                    break;

            }

            if (valsel == 200)
                return BlockConnectionDataTyp.int_type;

            return BlockConnectionDataTyp.No;
        }


        /// <summary>
        /// Gives the wire type of input selectors 0 to 6, matching the input connections: dig for
        /// enable, int for the heating and sleep inputs, float for the three calibration inputs.
        /// Other selectors return No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0x00:
                    return BlockConnectionDataTyp.dig_type;

                case 0x01:
                    return BlockConnectionDataTyp.int_type;

                case 0x02:
                    return BlockConnectionDataTyp.int_type;

                case 0x03:
                    return BlockConnectionDataTyp.int_type;

                case 0x04:
                    return BlockConnectionDataTyp.float_type;

                case 0x05:
                    return BlockConnectionDataTyp.float_type;

                case 0x06:
                    return BlockConnectionDataTyp.float_type;

                default:

                    return BlockConnectionDataTyp.No;
            }
        }
    }
}
