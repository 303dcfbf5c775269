/*
 * Represents one TCA9554 I/O expander block: eight bits driven into the block live in DigiStateIn,
 * eight output-side bits in DigiStateOut, and three settings (outcode_var, incode_var, addr_var)
 * sit at offsets 80, 84 and 88 of the block's memory record. Every constructor runs SetDefaults,
 * which resets the values and builds the connection arrays through InitConnektionLists.
 * InitBlockDetails and GetBlockDetails share one 25-byte layout, while BlockDataDetailsUpdate
 * reads back only the three settings. The setters and WriteInValaue push changes to the device at
 * Id * 200 plus an offset, and the Get/Set value overloads map connection numbers to bits and
 * values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Timers;
using valleLia;
using valleLia.umsrSystem;
using valleLia.Resources;

namespace valleLia.Blocks
{
    /// <summary>
    /// TCA9554 I2C I/O 扩展器块（8路输入输出）
    ///
    /// 硬件概述：
    /// - 芯片：TCA9554，8位I/O扩展器，I2C接口
    /// - 配置：8个独立输入（din）和8个独立输出（dout）
    /// - 功能：通过I2C总线扩展GPIO端口，提供8路数字输入和8路数字输出
    /// - 默认地址：0x20
    ///
    /// 用途：
    /// - 扩展微控制器的I/O端口
    /// - 控制外部继电器、LED等设备
    /// - 读取外部开关、传感器状态
    /// - 实现数字逻辑信号的输入输出
    /// </summary>
    public class umsrBlock_I2C_Sensoren_Ioexpander_TCA9554 : umsrBlock
    {
        /// <summary>
        /// 输出码的存储值
        /// </summary>
        private int _outcode_var;

        /// <summary>
        /// 输入码的存储值
        /// </summary>
        private int _incode_var;

        /// <summary>
        /// 获取初始化状态的描述信息
        /// </summary>
        /// <param name="code">状态码</param>
        /// <returns>状态描述字符串</returns>
        override protected string GetInitStatusDescription(byte code)
        {
            // Maps the initialisation status codes this block defines (1, 2, 3 and 16) to
            // localized text, looked up by resource key with API_Strings.Culture. Each of these
            // cases returns directly. Any other code, including 0, falls through to the base class
            // so that shared codes keep one wording. StatusOutputDescription lists these same four
            // codes explicitly, so a code added here also needs its own line there before it
            // appears in the status connection's description.
            switch (code)
            {
                case 1: return (string) API_Strings.ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__Status_I2C_BUS_INIT_FAILED", API_Strings.Culture);
                case 2: return (string) API_Strings.ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__Status_IO_OUTPUT_RESET_FAILED", API_Strings.Culture);
                case 3: return (string)API_Strings.ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__Status_IO_DIRECTION_FAILED", API_Strings.Culture);
                case 16: return (string)API_Strings.ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
            }
            // Codes not matched above, such as 0, 4 or 255, are left to the base class; this class
            // adds no default text of its own.
            return base.GetInitStatusDescription(code);
        }
        /// <summary>
        /// 获取运行时状态的描述信息
        /// </summary>
        /// <param name="code">状态码</param>
        /// <returns>状态描述字符串</returns>
        protected override string GetRuntimeStatusDescription(byte code)
        {
            // Runtime codes are numbered separately from init codes. StatusOutputDescription lists
            // runtime code 1 as status 256 and code 2 as 512, which is the runtime code shifted
            // left by eight bits (1 << 8 = 256, 2 << 8 = 512). Init code 1 and runtime code 1
            // therefore have different texts but never share a status value.
            switch (code)
            {
                case 1: return (string)API_Strings.ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__Status_WRITE_ERROR", API_Strings.Culture);
                case 2: return (string)API_Strings.ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__Status_READ_ERROR", API_Strings.Culture);
            }
            // Unknown runtime codes get the base class wording, the same fallback as the init
            // codes.
            return base.GetRuntimeStatusDescription(code);
        }
        /// <summary>
        /// 数字输出1的连接（引脚输出）
        /// 用于将指定值输出到I/O扩展器的输出引脚1
        /// </summary>
        public umsrBlockConnection Out1_Connection
        {
            // The eight Out connections are this block's inputs. Each has IsIn true and InIndex
            // and ConID 0–7, and its BindingVar names the DigiStateIn bit of the same number. Each
            // also has its own connection record offset, 89 + 2 * index, two bytes apart, which
            // matches the BlockId/ValSel byte pair that GetBlockDetails writes for it. All share
            // var_mem_offset_addr 60, the start of the live data that DataLength counts. Out1 to
            // Out3 leave ShowDiagramLine unset, while Out4 to Out8 set it false.
            get;
            set;
        } = new umsrBlockConnection
         {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT1_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Out1_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "Out1",
            conection_mem_offset_addr = 89,
            var_mem_offset_addr = 60,
            ConID = 0
        };
        /// <summary>
        /// 数字输出2的连接（引脚输出）
        /// </summary>
        public umsrBlockConnection Out2_Connection
        {
            // Same pattern as Out1 with bit 1 and record offset 91 = 89 + 2 * 1. Each following
            // Out connection moves the bit by one and the offset by two, up to Out8 at bit 7 and
            // offset 89 + 2 * 7 = 103.
            get;
            set;
        } = new umsrBlockConnection
         {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT2_Desc,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Out2_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "Out2",
            conection_mem_offset_addr = 91,
            var_mem_offset_addr = 60,
            ConID = 1
        };
        /// <summary>
        /// 数字输出3的连接（引脚输出）
        /// </summary>
        public umsrBlockConnection Out3_Connection
        {
            get;
            set;
        } = new umsrBlockConnection
         {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT3_Desc,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "Out3_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "Out3",
            conection_mem_offset_addr = 93,
            var_mem_offset_addr = 60,
            ConID = 2
        };
        /// <summary>
        /// 数字输出4的连接（引脚输出）
        /// </summary>
        public umsrBlockConnection Out4_Connection
        {
            get;
            set;
        } = new umsrBlockConnection
         {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT4_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "Out4_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "Out4",
            conection_mem_offset_addr = 95,
            var_mem_offset_addr = 60,
            ConID = 3
        };
        /// <summary>
        /// 数字输出5的连接（引脚输出）
        /// </summary>
        public umsrBlockConnection Out5_Connection
        {
            // Out5 shows the formula directly: index 4 gives bit 0b1_0000 and record offset 89 + 2
            // * 4 = 97.
            get;
            set;
        } = new umsrBlockConnection
         {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT5_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit4",
            BindingConnectionVar = "Out5_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "Out5",
            conection_mem_offset_addr = 97,
            var_mem_offset_addr = 60,
            ConID = 4
        };
        /// <summary>
        /// 数字输出6的连接（引脚输出）
        /// </summary>
        public umsrBlockConnection Out6_Connection
        {
            get;
            set;
        } = new umsrBlockConnection
         {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT6_Desc,

            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit5",
            BindingConnectionVar = "Out6_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "Out6",
            conection_mem_offset_addr = 99,
            var_mem_offset_addr = 60,
            ConID = 5
        };
        /// <summary>
        /// 数字输出7的连接（引脚输出）
        /// </summary>
        public umsrBlockConnection Out7_Connection
        {
            get;
            set;
        } = new umsrBlockConnection
         {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT7_Desc,

            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit6",
            BindingConnectionVar = "Out7_Connection",
            InIndex = 6,
            IsIn = true,
            Label = "Out7",
            conection_mem_offset_addr = 101,
            var_mem_offset_addr = 60,
            ConID = 6
        };
        /// <summary>
        /// 数字输出8的连接（引脚输出）
        /// </summary>
        public umsrBlockConnection Out8_Connection
        {
            get;
            set;
        } = new umsrBlockConnection
         {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT8_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit7",
            BindingConnectionVar = "Out8_Connection",
            InIndex = 7,
            IsIn = true,
            Label = "Out8",
            conection_mem_offset_addr = 103,
            var_mem_offset_addr = 60,
            ConID = 7
        };
        /// <summary>
        /// I/O扩展器状态输入1（引脚1）
        /// </summary>
        public umsrBlockConnection In1_OutConnection
        {
            // The In connections are outputs (IsIn false) that publish DigiStateOut bits 0–7 under
            // ConID 0–7. Unlike the Out connections, they carry no conection_mem_offset_addr.
            // Their numbers overlap the inputs' 0–7, so the list a connection sits in, and the
            // matching GetConValue or GetInConValue call, decides which word a given number refers
            // to.
            get;
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN1_Desc,

            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "In1_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "In1",
            var_mem_offset_addr = 60,
            ConID = 0
        };
        /// <summary>
        /// 输入1的取反值
        /// 提供输入1状态的逻辑反相
        /// </summary>
        public umsrBlockConnection NotIn1_Connection
        {
            // Each inverted output uses ConID = bit + 16, so NotIn1 (bit 0) is 16 and NotIn8 (bit
            // 7) is 23. GetConValue answers these numbers by testing the same DigiStateOut bit for
            // zero. IsNot marks the inversion and the Label is empty. Only these eight connections
            // set CanInSet. The Desc is the matching In description with a fixed, unlocalized
            // "Inverted: " prefix.
            get;
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN1_Desc,
            ShowDiagramLine = false,
            IsNot = true,

            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotIn1_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 16
        };
        /// <summary>
        /// I/O扩展器状态输入2（引脚2）
        /// </summary>
        public umsrBlockConnection In2_OutConnection
        {
            get;
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN2_Desc,
            ShowDiagramLine = false,

            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "In2_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "In2",
            var_mem_offset_addr = 60,
            ConID = 1
        };
        /// <summary>
        /// 输入2的取反值
        /// </summary>
        public umsrBlockConnection NotIn2_Connection
        {
            // NotIn2 pairs with In2 through 17 = 1 + 16. The later inverted connections follow the
            // same sum, up to 23 = 7 + 16.
            get;
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc ="Inverted: "+ API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN2_Desc,
            ShowDiagramLine = false,
            IsNot = true,

            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotIn2_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 17
        };
        /// <summary>
        /// I/O扩展器状态输入3（引脚3）
        /// </summary>
        public umsrBlockConnection In3_OutConnection
        {
            get;
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN3_Desc,
            ShowDiagramLine = false,

            BindingVar = "DigiStateOut_Bit2",
            BindingConnectionVar = "In3_OutConnection",
            InIndex = 2,
            IsIn = false,
            Label = "In3",
            var_mem_offset_addr = 60,
            ConID = 2
        };
        /// <summary>
        /// 输入3的取反值
        /// </summary>
        public umsrBlockConnection NotIn3_Connection
        {
            get;
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN3_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit18",
            BindingConnectionVar = "NotIn3_OutConnection",
            CanInSet = true,
            InIndex = 18,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 18
        };
        /// <summary>
        /// I/O扩展器状态输入4（引脚4）
        /// </summary>
        public umsrBlockConnection In4_OutConnection
        {
            get;
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN4_Desc,
            ShowDiagramLine = false,

            BindingVar = "DigiStateOut_Bit3",
            BindingConnectionVar = "In4_OutConnection",
            InIndex = 3,
            IsIn = false,
            Label = "In4",
            var_mem_offset_addr = 60,
            ConID = 3
        };
        /// <summary>
        /// 输入4的取反值
        /// </summary>
        public umsrBlockConnection NotIn4_Connection
        {
            get;
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN4_Desc,
            ShowDiagramLine = false,
            IsNot = true,

            BindingVar = "DigiStateOut_Bit19",
            BindingConnectionVar = "NotIn4_OutConnection",
            CanInSet = true,
            InIndex = 19,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 19
        };
        /// <summary>
        /// I/O扩展器状态输入5（引脚5）
        /// </summary>
        public umsrBlockConnection In5_OutConnection
        {
            get;
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN5_Desc,
            ShowDiagramLine = false,

            BindingVar = "DigiStateOut_Bit4",
            BindingConnectionVar = "In5_OutConnection",
            InIndex = 4,
            IsIn = false,
            Label = "In5",
            var_mem_offset_addr = 60,
            ConID = 4
        };
        /// <summary>
        /// 输入5的取反值
        /// </summary>
        public umsrBlockConnection NotIn5_Connection
        {
            get;
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN5_Desc,
            ShowDiagramLine = false,
            IsNot = true,

            BindingVar = "DigiStateOut_Bit20",
            BindingConnectionVar = "NotIn5_OutConnection",
            CanInSet = true,
            InIndex = 20,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 20
        };
        /// <summary>
        /// I/O扩展器状态输入6（引脚6）
        /// </summary>
        public umsrBlockConnection In6_OutConnection
        {
            get;
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN6_Desc,
            ShowDiagramLine = false,

            BindingVar = "DigiStateOut_Bit5",
            BindingConnectionVar = "In6_OutConnection",
            InIndex = 5,
            IsIn = false,
            Label = "In6",
            var_mem_offset_addr = 60,
            ConID = 5
        };
        /// <summary>
        /// 输入6的取反值
        /// </summary>
        public umsrBlockConnection NotIn6_Connection
        {
            get;
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN6_Desc,
            ShowDiagramLine = false,
            IsNot = true,

            BindingVar = "DigiStateOut_Bit21",
            BindingConnectionVar = "NotIn6_OutConnection",
            CanInSet = true,
            InIndex = 21,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 21
        };
        /// <summary>
        /// I/O扩展器状态输入7（引脚7）
        /// </summary>
        public umsrBlockConnection In7_OutConnection
        {
            get;
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN7_Desc,
            ShowDiagramLine = false,

            BindingVar = "DigiStateOut_Bit6",
            BindingConnectionVar = "In7_OutConnection",
            InIndex = 6,
            IsIn = false,
            Label = "In7",
            var_mem_offset_addr = 60,
            ConID = 6
        };
        /// <summary>
        /// 输入7的取反值
        /// </summary>
        public umsrBlockConnection NotIn7_Connection
        {
            get;
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN7_Desc,
            ShowDiagramLine = false,
            IsNot = true,

            BindingVar = "DigiStateOut_Bit22",
            BindingConnectionVar = "NotIn7_OutConnection",
            CanInSet = true,
            InIndex = 22,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 22
        };
        /// <summary>
        /// I/O扩展器状态输入8（引脚8）
        /// </summary>
        public umsrBlockConnection In8_OutConnection
        {
            get;
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN8_Desc,
            ShowDiagramLine = false,

            BindingVar = "DigiStateOut_Bit7",
            BindingConnectionVar = "In8_OutConnection",
            InIndex = 7,
            IsIn = false,
            Label = "In8",
            var_mem_offset_addr = 60,
            ConID = 7
        };
        /// <summary>
        /// 输入8的取反值
        /// </summary>
        public umsrBlockConnection NotIn8_Connection
        {
            get;
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN8_Desc,
            ShowDiagramLine = false,
            IsNot = true,

            BindingVar = "DigiStateOut_Bit23",
            BindingConnectionVar = "NotIn8_OutConnection",
            CanInSet = true,
            InIndex = 23,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 23
        };
        /// <summary>
        /// 输出码的数值连接
        /// </summary>
        public umsrBlockConnection Outcode_OutConnection
        {
            // Numeric connection 35 exposes outcode_var. Its var_mem_offset_addr 80 is the same
            // offset the outcode_var setter writes to, at Id * 200 + 80. The value is a full
            // 32-bit int, matching the 4 bytes that InitBlockDetails and GetBlockDetails use for
            // it.
            get;
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Outcode_OutConnection",
            Desc = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__nout__OUTCODE__Desc,
            BindingVar = "outcode_var",
            InIndex = 35,
            IsIn = true,
            Label = "OutCode",

            var_mem_offset_addr = 80,
            ConID = 35
        };
        /// <summary>
        /// 输入码的数值连接
        /// </summary>
        public umsrBlockConnection Incode_OutConnection
        {
            // Numeric connection 36 exposes incode_var at offset 84. That offset follows directly
            // after outcode_var's four bytes (80 + 4), and it is the offset the incode_var setter
            // targets.
            get;
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Incode_OutConnection",
            Desc = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__nout__INCODE__Desc,
            ShowDiagramLine = false,
            BindingVar = "incode_var",
            InIndex = 36,
            IsIn = true,
            Label = "InCode",

            var_mem_offset_addr = 84,
            ConID = 36
        };
        /// <summary>
        /// I2C地址配置
        /// 用于设置TCA9554芯片的7位I2C地址
        /// 默认地址：0x20（32十进制）
        /// </summary>
        public umsrInternVarDesc Addr_InternVarDesc
        {
            // Addr is an editable internal variable, not a connection, so InitConnektionLists puts
            // it in InternVariableList. It is one signed byte (int8_type) bound to addr_var at
            // offset 88. Its default of 32 matches both the _addr_var initializer and the
            // 0b0100000 that SetDefaults assigns.
            get;
            set;
        } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.int8_type,
            DefaultValue = "32",
            BindingConnectionVar = "Addr_InternVarDesc",
            Desc = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__setting__ADDR__Desc,
            BindingVar = "addr_var",
            CanEdit = true,
            Label = "Addr",
        };

        /// <summary>
        /// 输出码的内存位置偏移（对应MCU内存映射）
        /// </summary>
        public int outcode_var_memaddr = 80;

        /// <summary>
        /// 输入码的内存位置偏移（对应MCU内存映射）
        /// </summary>
        public int incode_var_memaddr = 84;

        /// <summary>
        /// I2C设备地址配置值（存储内部变量）
        /// </summary>
        private sbyte _addr_var = 32;

        /// <summary>
        /// I2C地址的内存位置偏移（对应MCU内存映射）
        /// </summary>
        public int addr_var_memaddr = 88;

        /// <summary>
        /// 构造函数
        /// 创建TCA9554 I/O扩展器块实例（默认配置）
        /// </summary>
        /// <param name="dev">umsr设备实例</param>
        public umsrBlock_I2C_Sensoren_Ioexpander_TCA9554(umsrSystem.umsrDevice dev) : base(dev)
        {
            // SetDefaults does all setup, including the connection arrays, and this constructor
            // does nothing else. In particular it sets no Id.
            SetDefaults();
        }

        /// <summary>
        /// 扩展构造函数
        /// 使用外部扩展代码初始化块实例
        /// </summary>
        /// <param name="dev">umsr设备实例</param>
        /// <param name="id">块ID</param>
        /// <param name="ExtCode">外部扩展代码</param>
        public umsrBlock_I2C_Sensoren_Ioexpander_TCA9554(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            // Id is set before SetDefaults because the setters that SetDefaults reaches
            // (outcode_var, incode_var, addr_var) address the device at Id * 200 plus an offset
            // whenever a value changes. On a fresh instance those assignments equal the field
            // initializers (0, 0 and 32), so they return early and send nothing.
            this.Id = id;
            SetDefaults();
            // ExtCode is stored only after SetDefaults, so the InitByExtCode call inside
            // SetDefaults saw whatever ExtCode MetaInfo held before. The explicit second call
            // applies the value passed here, which defaults to 0.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// 扩展构造函数
        /// 从字节数组初始化块实例
        /// </summary>
        /// <param name="dev">umsr设备实例</param>
        /// <param name="id">块ID</param>
        /// <param name="ba">初始化字节数组</param>
        public umsrBlock_I2C_Sensoren_Ioexpander_TCA9554(umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            // Id comes first for the same addressing reason as in the other constructor.
            this.Id = id;
            // SetDefaults resets the values and puts every input connection back to BlockId 255
            // and ValSel 0. BlockInit runs afterwards, so anything it sets from ba is not
            // overwritten by that reset. InitByExtCode runs last and sees MetaInfo as BlockInit
            // left it.
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// 指示是否显示状态输出
        /// true：将显示状态输出供监视
        /// </summary>
        override public bool ShowStatusOutput
        {
            get
            {
                // Constant true for this block. The status connection itself is appended by
                // InitConnektionLists and read back as connection number 200.
                return true;
            }
        }

        /// <summary>
        /// 状态输出的描述文本
        /// 包含可能的状态码及其含义
        /// </summary>
        override protected string StatusOutputDescription
        {
            get
            {
                // The text is built fresh on each read from the two description methods, so it
                // follows API_Strings.Culture at that moment. InitConnektionLists copies it into
                // Status_OutConnection.Desc, and a culture change after that only shows there once
                // the lists are built again.
                return
                    "0: OK"
                    + "\n1: " + GetInitStatusDescription(1)
                    + "\n2: " + GetInitStatusDescription(2)
                    + "\n3: " + GetInitStatusDescription(3)
                    + "\n16: " + GetInitStatusDescription(16)
                    + "\n256: " + GetRuntimeStatusDescription(1)
                    + "\n512: " + GetRuntimeStatusDescription(2)
                    + "";

            }
        }

        /// <summary>
        /// 设置块的默认参数和连接配置
        /// </summary>
        override public void SetDefaults()
        {
            // DataLength is the live data from record offset 60 up to the connection bytes at 89:
            // 8 state bytes, 12 GPIO bytes and the values (80..88).
            DataLength = 29;
            // The Block* assignments describe the I2C sensor group (code, name, label "I2C" and
            // description). The assignments from FunctionCode onward describe this TCA9554
            // function within that group and its "IOExC" label.
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            BlockName = global::valleLia.Resources.API_Strings.BFGroup__i2c_sensoren__Name;
            BlockLabel = "I2C";
            BlockDesc = global::valleLia.Resources.API_Strings.BFGroup__i2c_sensoren__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_IOEXPANDER_TCA9554;
            Name = global::valleLia.Resources.API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__Name;
            Desc = global::valleLia.Resources.API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__Desc;
            Label = "IOExC";
            SymbolFile = "block_image2/inou8.png";
            // SymbolFileOrg keeps a copy of the initial symbol path alongside SymbolFile.
            SymbolFileOrg = SymbolFile;
            ValueVataTyp = 0;

            IsRealIO = true;
            // MetaInfo is reset to position 0,0 with height 100, an empty unit, all sixteen low
            // Setting bits set and the default display name from resources.
            MetaInfo.Format = 0;
            MetaInfo.Name = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0b1111_1111_1111_1111;

            // ParamBitField is created only on the first SetDefaults, and later calls reuse the
            // same object. Param is cleared to 0 before AllPropertychanged runs, so the
            // notifications report the cleared value.
            if (this.ParamBitField == null) this.ParamBitField = new Param_I2C_Sensoren_Ioexpander_TCA9554Class(this);
            Param = 0;
            this.ParamBitField?.AllPropertychanged();
            // Clears every bit driven into the block, in memory only. Nothing is sent to the
            // device here, because only WriteInValaue transmits DigiStateIn.
            DigiStateIn = 0;
            DigiStateIn = 0;
            // These three go through the property setters. Each setter returns early when the
            // value is unchanged. Otherwise, if Device and Device.commands exist, it writes the
            // value to the device before updating the field. 0b0100000 is 32. On a fresh object
            // all three already hold 0, 0 and 32, so device traffic can only occur when
            // SetDefaults runs again after the values have changed.
            outcode_var = 0;
            incode_var = 0;
            addr_var = 0b0100000;
            // The connection arrays are rebuilt after the values are reset and before
            // InitByExtCode, so they exist by the time InitByExtCode runs.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// 从块的字节数组初始化详细数据
        /// </summary>
        /// <param name="id">块ID</param>
        /// <param name="ba">包含初始化数据的字节数组</param>
        /// <param name="pos">开始读取的位置，读取后会更新</param>
        override public void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Reads the 25-byte detail record in the order GetBlockDetails writes it: 4 bytes
            // outcode, 4 bytes incode, 1 byte address, then a BlockId and ValSel byte for each of
            // Out1 to Out8. It assigns the backing fields directly, so it raises no
            // PropertyChanged and sends nothing to the device. BitConverter uses the machine's
            // byte order. ba must hold at least pos + 25 bytes, otherwise the read throws, and pos
            // ends 25 bytes further on.
            _outcode_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            _incode_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            // The (sbyte) cast reinterprets the byte. Values 0–127 keep their value and 128–255
            // become negative, for example 0xA0 (160) becomes 160 - 256 = -96.
            _addr_var = (sbyte) ba[pos];
            pos += 1;

            // From here on, each input connection takes two consecutive bytes, BlockId then
            // ValSel. This matches the two-byte spacing of conection_mem_offset_addr, which starts
            // at 89, nine bytes after offset 80.
            Out1_Connection.BlockId = (ba[pos]);
            pos += 1;

            Out1_Connection.ValSel = (ba[pos]);
            pos += 1;

            Out2_Connection.BlockId = (ba[pos]);
            pos += 1;

            Out2_Connection.ValSel = (ba[pos]);
            pos += 1;

            Out3_Connection.BlockId = (ba[pos]);
            pos += 1;

            Out3_Connection.ValSel = (ba[pos]);
            pos += 1;

            Out4_Connection.BlockId = (ba[pos]);
            pos += 1;

            Out4_Connection.ValSel = (ba[pos]);
            pos += 1;

            Out5_Connection.BlockId = (ba[pos]);
            pos += 1;

            Out5_Connection.ValSel = (ba[pos]);
            pos += 1;

            Out6_Connection.BlockId = (ba[pos]);
            pos += 1;

            Out6_Connection.ValSel = (ba[pos]);
            pos += 1;

            Out7_Connection.BlockId = (ba[pos]);
            pos += 1;

            Out7_Connection.ValSel = (ba[pos]);
            pos += 1;

            Out8_Connection.BlockId = (ba[pos]);
            pos += 1;

            Out8_Connection.ValSel = (ba[pos]);
            pos += 1;
        }
        /// <summary>
        /// 从设备返回的字节数组更新块数据详细信息
        /// </summary>
        /// <param name="ba">包含更新数据的字节数组</param>
        /// <param name="pos">开始读取的位置，读取后会更新</param>
        override public void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Reads only the first 9 bytes of the detail layout (outcode, incode and address) and
            // advances pos by exactly 9, leaving the connection bytes alone. Each value is
            // compared with its backing field and is stored and announced only if it differs, so
            // repeating the same update raises no events.
            int v = 0;
            sbyte sv = 0;

            v = BitConverter.ToInt32(ba, pos);
            pos += 4;

            if (_outcode_var != v)
            {
                // Writes the backing field, not the property, because the outcode_var setter would
                // send the value straight back to the device through umsr_BlockSetBlockConfig.
                _outcode_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("outcode_var"));
            }

            v = BitConverter.ToInt32(ba, pos);
            pos += 4;

            if (_incode_var != v)
            {
                // Same reasoning as for outcode: the backing field avoids a write back to the
                // device at Id * 200 + 84.
                _incode_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("incode_var"));
            }

            // The same sbyte reinterpretation as in InitBlockDetails, so a raw byte of 0xA0
            // compares as -96 against _addr_var.
            sv = (sbyte)ba[pos];
            pos += 1;

            if (_addr_var != sv)
            {
                _addr_var = sv;
                OnPropertyChanged(new PropertyChangedEventArgs("addr_var"));
            }
        }

        /// <summary>
        /// 将块当前数据收集到字节数组中
        /// 用于保存块配置、导出或备份功能
        /// </summary>
        /// <param name="id">块ID</param>
        /// <param name="ba">目标字节数组</param>
        /// <param name="pos">开始写入的位置，写入后会更新</param>
        override public void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {

            // Writes the same 25 bytes that InitBlockDetails reads, in the same order, so a record
            // written here loads back field for field. The getters used here return the backing
            // fields unchanged. The caller must size ba for pos + 25.
            byte[] buf = BitConverter.GetBytes(outcode_var);
            System.Buffer.BlockCopy(buf, 0, ba, pos, buf.Length);
            pos += 4;

            buf = BitConverter.GetBytes(incode_var);
            System.Buffer.BlockCopy(buf, 0, ba, pos, buf.Length);
            pos += 4;

            // In C#'s default unchecked context, casting a negative sbyte to byte gives its
            // two's-complement byte, for example -96 becomes 0xA0. InitBlockDetails' (sbyte) cast
            // then restores -96.
            ba[pos] = (byte) addr_var;
            pos += 1;

            // The connection pairs follow in Out1 to Out8 order, each BlockId before ValSel.
            // Reordering them here without changing InitBlockDetails would swap links on reload.
            ba[pos] = Out1_Connection.BlockId;
            pos += 1;

            ba[pos] = Out1_Connection.ValSel;
            pos += 1;

            ba[pos] = Out2_Connection.BlockId;
            pos += 1;

            ba[pos] = Out2_Connection.ValSel;
            pos += 1;

            ba[pos] = Out3_Connection.BlockId;
            pos += 1;

            ba[pos] = Out3_Connection.ValSel;
            pos += 1;

            ba[pos] = Out4_Connection.BlockId;
            pos += 1;

            ba[pos] = Out4_Connection.ValSel;
            pos += 1;

            ba[pos] = Out5_Connection.BlockId;
            pos += 1;

            ba[pos] = Out5_Connection.ValSel;
            pos += 1;

            ba[pos] = Out6_Connection.BlockId;
            pos += 1;

            ba[pos] = Out6_Connection.ValSel;
            pos += 1;

            ba[pos] = Out7_Connection.BlockId;
            pos += 1;

            ba[pos] = Out7_Connection.ValSel;
            pos += 1;

            ba[pos] = Out8_Connection.BlockId;
            pos += 1;

            ba[pos] = Out8_Connection.ValSel;
            pos += 1;

        }

        // ===================== 数字IO方法实现 =====================

        #region  数字输出访问方法（位操作）

        /// <summary>
        /// 输出1的状态（引脚1）
        /// 仅允许设置高电平/低电平（通过引脚输出连接控制）
        /// </summary>
        public bool digin_Out1
        {
            get
            {
                // Bit 0 of DigiStateIn. Input connection valsel 0 reads and writes this same bit
                // through GetInConValue and SetInConValue.
                return (DigiStateIn & (0b0000_0001)) != 0;
            }
            set
            {
                // Compares before changing so that PropertyChanged fires only on a real change.
                // The change stays in memory and reaches the device only when WriteInValaue sends
                // the whole word.
                bool o = (DigiStateIn & (0b0000_0001)) != 0;

                if (value != o)
                {
                    // Setting ORs in the bit. Clearing ANDs with 0xffff - 1 = 0xfffe, which keeps
                    // the other fifteen low bits as they were.
                    if (value) DigiStateIn |= 0b0000_0001;
                    else DigiStateIn &= 0xffff - (0b0000_0001);

                    OnPropertyChanged("digin_Out1");
                }
            }
        }

        /// <summary>
        /// 输出2的状态（引脚2）
        /// </summary>
        public bool digin_Out2
        {
            get
            {
                // Bit 1, mask 0b10. Its clear mask is 0xffff - 2 = 0xfffd.
                return (DigiStateIn & (0b0000_0010)) != 0;
            }
            set
            {
                bool o = (DigiStateIn & (0b0000_0010)) != 0;

                if (value != o)
                {
                    if (value) DigiStateIn |= 0b0000_0010;
                    else DigiStateIn &= 0xffff - (0b0000_0010);
                    OnPropertyChanged("digin_Out2");
                }
            }
        }

        /// <summary>
        /// 输出3的状态（引脚3）
        /// </summary>
        public bool digin_Out3
        {
            get
            {
                // Bit 2, mask 0b100. Its clear mask is 0xffff - 4 = 0xfffb.
                return (DigiStateIn & (0b0000_0100)) != 0;
            }
            set
            {
                bool o = (DigiStateIn & (0b0000_0100)) != 0;

                if (value != o)
                {
                    if (value) DigiStateIn |= 0b0000_0100;
                    else DigiStateIn &= 0xffff - (0b0000_0100);
                    OnPropertyChanged("digin_Out3");
                }
            }
        }

        /// <summary>
        /// 输出4的状态（引脚4）
        /// </summary>
        public bool digin_Out4
        {
            get
            {
                return (DigiStateIn & (0b0000_1000)) != 0;
            }
            set
            {
                bool o = (DigiStateIn & (0b0000_1000)) != 0;

                if (value != o)
                {
                    if (value) DigiStateIn |= 0b0000_1000;
                    else DigiStateIn &= 0xffff - (0b0000_1000);

                    OnPropertyChanged("digin_Out4");
                }
            }
        }

        /// <summary>
        /// 输出5的状态（引脚5）
        /// </summary>
        public bool digin_Out5
        {
            get
            {
                return (DigiStateIn & (0b0001_0000)) != 0;
            }
            set
            {
                bool o = (DigiStateIn & (0b0001_0000)) != 0;

                if (value != o)
                {
                    if (value) DigiStateIn |= 0b0001_0000;
                    else DigiStateIn &= 0xffff - (0b0001_0000);

                    OnPropertyChanged("digin_Out5");
                }
            }
        }

        /// <summary>
        /// 输出6的状态（引脚6）
        /// </summary>
        public bool digin_Out6
        {
            get
            {
                return (DigiStateIn & (0b0010_0000)) != 0;
            }
            set
            {
                bool o = (DigiStateIn & (0b0010_0000)) != 0;

                if (value != o)
                {
                    if (value) DigiStateIn |= 0b0010_0000;
                    else DigiStateIn &= 0xffff - (0b0010_0000);
                    OnPropertyChanged("digin_Out6");
                }
            }
        }

        /// <summary>
        /// 输出7的状态（引脚7）
        /// </summary>
        public bool digin_Out7
        {
            get
            {
                return (DigiStateIn & (0b0100_0000)) != 0;
            }
            set
            {
                bool o = (DigiStateIn & (0b0100_0000)) != 0;

                if (value != o)
                {
                    if (value) DigiStateIn |= 0b0100_0000;
                    else DigiStateIn &= 0xffff - (0b0100_0000);
                    OnPropertyChanged("digin_Out7");
                }
            }
        }

        /// <summary>
        /// 输出8的状态（引脚8）
        /// </summary>
        public bool digin_Out8
        {
            get
            {
                // Bit 7, the highest of the eight. Its clear mask is 0xffff - 0x80 = 0xff7f.
                return (DigiStateIn & (0b1000_0000)) != 0;
            }
            set
            {
                bool o = (DigiStateIn & (0b1000_0000)) != 0;

                if (value != o)
                {
                    if (value) DigiStateIn |= 0b1000_0000;
                    else DigiStateIn &= 0xffff - (0b1000_0000);
                    OnPropertyChanged("digin_Out8");
                }
            }
        }

        /// <summary>
        /// 输入1的状态（引脚1）
        /// </summary>
        public bool digout_In1
        {
            get
            {
                // Read-only view of bit 0 of DigiStateOut. This class never assigns DigiStateOut
                // and raises no PropertyChanged for the digout names, so these values change only
                // as DigiStateOut is changed elsewhere in the block.
                return (DigiStateOut & (0b0000_0001)) != 0;
            }
        }

        /// <summary>
        /// 输入2的状态（引脚2）
        /// </summary>
        public bool digout_In2
        {
            get
            {
                return (DigiStateOut & (0b0000_0010)) != 0;
            }
        }

        /// <summary>
        /// 输入3的状态（引脚3）
        /// </summary>
        public bool digout_In3
        {
            get
            {
                return (DigiStateOut & (0b0000_0100)) != 0;
            }
        }

        /// <summary>
        /// 输入4的状态（引脚4）
        /// </summary>
        public bool digout_In4
        {
            get
            {
                return (DigiStateOut & (0b0000_1000)) != 0;
            }
        }

        /// <summary>
        /// 输入5的状态（引脚5）
        /// </summary>
        public bool digout_In5
        {
            get
            {
                return (DigiStateOut & (0b0001_0000)) != 0;
            }
        }

        /// <summary>
        /// 输入6的状态（引脚6）
        /// </summary>
        public bool digout_In6
        {
            get
            {
                return (DigiStateOut & (0b0010_0000)) != 0;
            }
        }

        /// <summary>
        /// 输入7的状态（引脚7）
        /// </summary>
        public bool digout_In7
        {
            get
            {
                return (DigiStateOut & (0b0100_0000)) != 0;
            }
        }

        /// <summary>
        /// 输入8的状态（引脚8）
        /// </summary>
        public bool digout_In8
        {
            get
            {
                // Bit 7 of DigiStateOut, the same bit that output connections 7 and 23 report
                // through GetConValue.
                return (DigiStateOut & (0b1000_0000)) != 0;
            }
        }

        #endregion

        #region  模拟信号访问方法 (off write to mcu)

        /// <summary>
        /// 输出码值
        /// </summary>
        public int outcode_var
        {
            get
            {
                return _outcode_var;
            }
            set
            {
                // An unchanged value returns at once, so assigning the same number sends nothing
                // and raises nothing.
                if (_outcode_var == value) return;
                // The device address is the block's record base Id * 200 plus 80. For example,
                // block Id 3 writes 4 bytes at 600 + 80 = 680. Without a Device or its command
                // object, only the local value changes.
                if (this.Device != null && this.Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(
                        (this.Id * 200) + 80u,
                        4,
                        BitConverter.GetBytes(value));
                }

                // The field is updated after the device write, and also when no write happened, so
                // listeners see the new value in both cases.
                _outcode_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("outcode_var"));
            }
        }

        /// <summary>
        /// 输入码值
        /// </summary>
        public int incode_var
        {
            get
            {
                return _incode_var;
            }
            set
            {
                // Follows the same rules as outcode_var, but at offset 84. Block Id 3, for
                // example, writes 4 bytes at 684.
                if (_incode_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(
                        (this.Id * 200) + 84u,
                        4,
                        BitConverter.GetBytes(value));
                }

                _incode_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("incode_var"));
            }
        }

        /// <summary>
        /// I2C设备地址配置值
        /// </summary>
        public sbyte addr_var
        {
            get
            {
                return _addr_var;
            }
            set
            {
                if (_addr_var == value) return;
                // The sbyte is widened to short, which gives BitConverter a two-byte buffer, and
                // the call passes length 1 for the one-byte field at offset 88. Block Id 3, for
                // example, targets 688.
                if (this.Device != null && this.Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(
                        (this.Id * 200) + 88u,
                        1,
                        BitConverter.GetBytes((short)value));
                }

                _addr_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("addr_var"));
            }
        }

        // ===================== 连接列表初始化 =====================

        public void  InitConnektionLists()
        {
            // Starts from new lists on every call, so calling it again never duplicates entries.
            // The same connection objects are reused, so the resets below change them in place.
            List<umsrBlockConnection> Inlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> Outlist = new List<umsrBlockConnection>();            
            List<umsrInternVarDesc> Internlist = new List<umsrInternVarDesc>();
            // Every input connection is reset to BlockId 255 and ValSel 0 before being listed. Any
            // link held in these objects is lost here, which is why the byte-array constructor
            // runs BlockInit only after SetDefaults has called this method.
            Out1_Connection.BlockId = 255;
            Out1_Connection.ValSel = 0;
            Inlist.Add(Out1_Connection); // 输入1连接

            Out2_Connection.BlockId = 255;
            Out2_Connection.ValSel = 0;
            Inlist.Add(Out2_Connection); // 输入2连接

            Out3_Connection.BlockId = 255;
            Out3_Connection.ValSel = 0;
            Inlist.Add(Out3_Connection); // 输入3连接

            Out4_Connection.BlockId = 255;
            Out4_Connection.ValSel = 0;
            Inlist.Add(Out4_Connection); // 输入4连接

            Out5_Connection.BlockId = 255;
            Out5_Connection.ValSel = 0;
            Inlist.Add(Out5_Connection); // 输入5连接

            Out6_Connection.BlockId = 255;
            Out6_Connection.ValSel = 0;
            Inlist.Add(Out6_Connection); // 输入6连接

            Out7_Connection.BlockId = 255;
            Out7_Connection.ValSel = 0;
            Inlist.Add(Out7_Connection); // 输入7连接

            Out8_Connection.BlockId = 255;
            Out8_Connection.ValSel = 0;
            Inlist.Add(Out8_Connection); // 输入8连接

            // 配置数字输出连接
            Outlist.Add(In1_OutConnection);
            // Outputs are listed as each pin followed by its inverse (In1, NotIn1, In2 and so on),
            // so list position is not the ConID: NotIn1 is second in the list but has ConID 16.
            // Value lookups go by the ConID numbers in the GetConValue switches.
            Outlist.Add(NotIn1_Connection);
            Outlist.Add(In2_OutConnection);
            Outlist.Add(NotIn2_Connection);
            Outlist.Add(In3_OutConnection);
            Outlist.Add(NotIn3_Connection);
            Outlist.Add(In4_OutConnection);
            Outlist.Add(NotIn4_Connection);
            Outlist.Add(In5_OutConnection);
            Outlist.Add(NotIn5_Connection);
            Outlist.Add(In6_OutConnection);
            Outlist.Add(NotIn6_Connection);
            Outlist.Add(In7_OutConnection);
            Outlist.Add(NotIn7_Connection);
            Outlist.Add(In8_OutConnection);
            Outlist.Add(NotIn8_Connection);
            Outlist.Add(Outcode_OutConnection);  // 输出代码输出
            Outlist.Add(Incode_OutConnection);   // 输入代码输出

            Internlist.Add(Addr_InternVarDesc);  // I2C地址配置项

            // The status description is copied into the status connection each time the lists are
            // built. The status connection is then added last, as the nineteenth output after the
            // 16 bit outputs and the two code outputs.
            Status_OutConnection.Desc = StatusOutputDescription;
            Outlist.Add(Status_OutConnection); // 状态输出

            // 统计数值类型和数字类型的连接数
            NumericOutConnectionCount = Outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            // With the lists above, DigitalOutConnectionCount is 16 (In1–In8 and NotIn1–NotIn8),
            // DigitalInConnectionCount is 8 and NumericInConnectionCout is 0. The numeric output
            // count covers Outcode and Incode, plus the status connection unless its DataType is
            // dig_type.
            NumericInConnectionCout = Inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = Outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = Inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // 绑定父块信息
            foreach (var conI in Inlist)
            {
                // Every listed connection gets a back-reference to this block before the arrays
                // are published.
                conI.parentblock = this;
            }
            foreach (var conO in Outlist)
            {
                conO.parentblock = this;
            }
            // The arrays are assigned last, so the block's lists are replaced only after the lists
            // and counts are complete.
            InConnectionList = Inlist.ToArray();
            OutConnectionList = Outlist.ToArray();
            InternVariableList = Internlist.ToArray();
        }
        // ===================== 输入连接值读取方法 =====================

        #region  数值输入 (获取外部设备输入的数值)

        /// <summary>
        /// 读取布尔类型输入连接值（0/1）
        /// </summary>
        /// <param name="valsel">输入连接选择索引</param>
        /// <param name="val">输出参数：读取的布尔值</param>
        /// <returns>读取成功返回true，否则false</returns>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // valsel 0–7 reads bit 1 << valsel of DigiStateIn. For example, valsel 5 tests
            // 0b100000 = 32. Any other valsel leaves val unchanged and returns false.
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & (0b1)) != 0); return true;
                case 1: val = ((DigiStateIn & (0b10)) != 0); return true;
                case 2: val = ((DigiStateIn & (0b100)) != 0); return true;
                case 3: val = ((DigiStateIn & (0b1000)) != 0); return true;
                case 4: val = ((DigiStateIn & (0b10000)) != 0); return true;
                case 5: val = ((DigiStateIn & (0b100000)) != 0); return true;
                case 6: val = ((DigiStateIn & (0b1000000)) != 0); return true;
                case 7: val = ((DigiStateIn & (0b10000000)) != 0); return true;
            }
            return false;
        }

        /// <summary>
        /// 读取整数类型输入连接值（0/1）
        /// </summary>
        /// <param name="valsel">输入连接选择索引</param>
        /// <param name="val">输出参数：读取的整数值</param>
        /// <returns>读取成功返回true，否则false</returns>
        public override bool GetInConValue(int valsel, ref int val)
        {
            // The same bits as the bool overload, reported as 1 or 0. An unknown valsel leaves val
            // unchanged and returns false.
            switch (valsel)
            {
                case 0: val = (DigiStateIn & (0b00_0000_0001)) != 0 ? 1 : 0; return true; // Out1
                case 1: val = (DigiStateIn & (0b00_0000_0010)) != 0 ? 1 : 0; return true; // Out2
                case 2: val = (DigiStateIn & (0b00_0000_0100)) != 0 ? 1 : 0; return true; // Out3
                case 3: val = (DigiStateIn & (0b00_0000_1000)) != 0 ? 1 : 0; return true; // Out4
                case 4: val = (DigiStateIn & (0b00_0001_0000)) != 0 ? 1 : 0; return true; // Out5
                case 5: val = (DigiStateIn & (0b00_0010_0000)) != 0 ? 1 : 0; return true; // Out6
                case 6: val = (DigiStateIn & (0b00_0100_0000)) != 0 ? 1 : 0; return true; // Out7
                case 7: val = (DigiStateIn & (0b00_1000_0000)) != 0 ? 1 : 0; return true; // Out8                
            }
            return false;
        }

        /// <summary>
        /// 读取浮点类型输入连接值（0.0/1.0）
        /// </summary>
        /// <param name="valsel">输入连接选择索引</param>
        /// <param name="val">输出参数：读取的浮点值</param>
        /// <returns>读取成功返回true，否则false</returns>
        public override bool GetInConValue(int valsel, ref float val)
        {
            // The same bits reported as 1f or 0f, with the same false return for unknown numbers.
            switch (valsel)
            {
                case 0: val = (DigiStateIn & (0b00_0000_0001)) != 0 ? 1f : 0f; return true; // Out1
                case 1: val = (DigiStateIn & (0b00_0000_0010)) != 0 ? 1f : 0f; return true; // Out2
                case 2: val = (DigiStateIn & (0b00_0000_0100)) != 0 ? 1f : 0f; return true; // Out3
                case 3: val = (DigiStateIn & (0b00_0000_1000)) != 0 ? 1f : 0f; return true; // Out4
                case 4: val = (DigiStateIn & (0b00_0001_0000)) != 0 ? 1f : 0f; return true; // Out5
                case 5: val = (DigiStateIn & (0b00_0010_0000)) != 0 ? 1f : 0f; return true; // Out6
                case 6: val = (DigiStateIn & (0b00_0100_0000)) != 0 ? 1f : 0f; return true; // Out7
                case 7: val = (DigiStateIn & (0b00_1000_0000)) != 0 ? 1f : 0f; return true; // Out8
            }
            return false;
        }

        /// <summary>
        /// 读取双精度类型输入连接值（0.0/1.0）
        /// </summary>
        /// <param name="valsel">输入连接选择索引</param>
        /// <returns>读取的双精度值</returns>
        public override double GetInConValue(int valsel)
        {
            // This overload has no success flag, so an unknown valsel returns 0, the same value as
            // a cleared bit.
            switch (valsel)
            {
                case 0: return (DigiStateIn & (0b00_0000_0001)) != 0 ? 1 : 0; // Out1
                case 1: return (DigiStateIn & (0b00_0000_0010)) != 0 ? 1 : 0; // Out2
                case 2: return (DigiStateIn & (0b00_0000_0100)) != 0 ? 1 : 0; // Out3
                case 3: return (DigiStateIn & (0b00_0000_1000)) != 0 ? 1 : 0; // Out4
                case 4: return (DigiStateIn & (0b00_0001_0000)) != 0 ? 1 : 0; // Out5
                case 5: return (DigiStateIn & (0b00_0010_0000)) != 0 ? 1 : 0; // Out6
                case 6: return (DigiStateIn & (0b00_0100_0000)) != 0 ? 1 : 0; // Out7
                case 7: return (DigiStateIn & (0b00_1000_0000)) != 0 ? 1 : 0; // Out8
            }
            return 0;
        }

        /// <summary>
        /// 设置布尔类型输入连接值（0->false / 1->true）
        /// </summary>
        /// <param name="valsel">输入连接选择索引</param>
        /// <param name="val">设置的布尔值</param>
        public override void SetInConValue(int valsel, bool val)
        {
            // Changes only the in-memory DigiStateIn bit and, unlike the digin_Out setters, raises
            // no PropertyChanged. An unknown valsel does nothing. WriteInValaue sends the result
            // to the device.
            switch (valsel)
            {
                case 0: if (val) DigiStateIn |= 0b1; else DigiStateIn &= 0xffff - 0b1; break;
                case 1: if (val) DigiStateIn |= 0b10; else DigiStateIn &= 0xffff - 0b10; break;
                case 2: if (val) DigiStateIn |= 0b100; else DigiStateIn &= 0xffff - 0b100; break;
                case 3: if (val) DigiStateIn |= 0b1000; else DigiStateIn &= 0xffff - 0b1000; break;
                case 4: if (val) DigiStateIn |= 0b10000; else DigiStateIn &= 0xffff - 0b10000; break;
                case 5: if (val) DigiStateIn |= 0b100000; else DigiStateIn &= 0xffff - 0b100000; break;
                case 6: if (val) DigiStateIn |= 0b1000000; else DigiStateIn &= 0xffff - 0b1000000; break;
                case 7: if (val) DigiStateIn |= 0b10000000; else DigiStateIn &= 0xffff - 0b10000000; break;
            }
        }

        /// <summary>
        /// 设置整数类型输入连接值（非0 -> true / 0 -> false）
        /// </summary>
        /// <param name="valsel">输入连接选择索引</param>
        /// <param name="val">设置的整数值</param>
        public override void SetInConValue(int valsel, int val)
        {
            // Any non-zero value sets the bit, so -1 and 5 both set it, and only 0 clears it.
            switch (valsel)
            {
                case 0: if (val != 0) DigiStateIn |= 0b1; else DigiStateIn &= 0xffff - 0b1; break;
                case 1: if (val != 0) DigiStateIn |= 0b10; else DigiStateIn &= 0xffff - 0b10; break;
                case 2: if (val != 0) DigiStateIn |= 0b100; else DigiStateIn &= 0xffff - 0b100; break;
                case 3: if (val != 0) DigiStateIn |= 0b1000; else DigiStateIn &= 0xffff - 0b1000; break;
                case 4: if (val != 0) DigiStateIn |= 0b10000; else DigiStateIn &= 0xffff - 0b10000; break;
                case 5: if (val != 0) DigiStateIn |= 0b100000; else DigiStateIn &= 0xffff - 0b100000; break;
                case 6: if (val != 0) DigiStateIn |= 0b1000000; else DigiStateIn &= 0xffff - 0b1000000; break;
                case 7: if (val != 0) DigiStateIn |= 0b10000000; else DigiStateIn &= 0xffff - 0b10000000; break;
            }
        }

        /// <summary>
        /// 设置浮点类型输入连接值（非0.0 -> true / 0.0 -> false）
        /// </summary>
        /// <param name="valsel">输入连接选择索引</param>
        /// <param name="val">设置的浮点值</param>
        public override void SetInConValue(int valsel, float val)
        {
            // The value is compared with 0 as a float. Both 0.0 and -0.0 clear the bit. Any other
            // value sets it, including NaN, because NaN != 0 is true.
            switch (valsel)
            {
                case 0: if (val != 0) DigiStateIn |= 0b1; else DigiStateIn &= 0xffff - 0b1; break;
                case 1: if (val != 0) DigiStateIn |= 0b10; else DigiStateIn &= 0xffff - 0b10; break;
                case 2: if (val != 0) DigiStateIn |= 0b100; else DigiStateIn &= 0xffff - 0b100; break;
                case 3: if (val != 0) DigiStateIn |= 0b1000; else DigiStateIn &= 0xffff - 0b1000; break;
                case 4: if (val != 0) DigiStateIn |= 0b10000; else DigiStateIn &= 0xffff - 0b10000; break;
                case 5: if (val != 0) DigiStateIn |= 0b100000; else DigiStateIn &= 0xffff - 0b100000; break;
                case 6: if (val != 0) DigiStateIn |= 0b1000000; else DigiStateIn &= 0xffff - 0b1000000; break;
                case 7: if (val != 0) DigiStateIn |= 0b10000000; else DigiStateIn &= 0xffff - 0b10000000; break;
            }
        }

        /// <summary>
        /// 将指定输入连接值写入MCU内存（传达用户新设定值）
        /// </summary>
        /// <param name="valsel">输入连接选择索引</param>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for DataUpdateLock, a static lock shared by all blocks. If the
            // lock cannot be taken, the method returns without sending and without reporting
            // anything, so the new bit stays only in memory until a later write.
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                return;
            }
            try
            {
                byte[] buf = null;
                int addr = 0;

                // Every valsel from 0 to 7 sends the whole DigiStateIn word, because the eight
                // bits share one word at DigiStateInAddrOffset. Writing one bit therefore also
                // rewrites the other seven with their in-memory values. Any other valsel leaves
                // buf null, and nothing is sent.
                switch (valsel)
                {
                    case 0: buf = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break; // Out1
                    case 1: buf = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break; // Out2
                    case 2: buf = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break; // Out3
                    case 3: buf = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break; // Out4
                    case 4: buf = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break; // Out5
                    case 5: buf = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break; // Out6
                    case 6: buf = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break; // Out7
                    case 7: buf = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break; // Out8
                }

                if (buf != null)
                {
                    // The target is the block's record base plus the word's offset, for example
                    // 400 + DigiStateInAddrOffset for block Id 2. buf.Length follows the size of
                    // DigiStateIn's type.
                    Device.commands.umsr_BlockSetBlockConfig(
                        (this.Id * 200) + (uint)addr,
                        (uint)buf.Length,
                        buf);
                }
            }
            finally
            {
                // Released in finally so that an exception from the device call cannot leave the
                // shared lock held for other blocks.
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        #endregion

        #region  input and output values (输出连接值读取)

        /// <summary>
        /// 读取布尔类型输出连接值
        /// </summary>
        /// <param name="valsel">输出连接选择索引</param>
        /// <param name="val">输出参数：读取的布尔值</param>
        /// <returns>读取成功返回true，否则false</returns>
        public override bool GetConValue(int valsel, ref bool val)
        {
            // Numbers 0–7 test DigiStateOut bit n, and 16–23 test the same bit for zero. For
            // example, 19 is bit 3 (19 - 16), inverted. Numbers 35 and 36 are true when
            // outcode_var or incode_var is non-zero. Any other number returns false with val
            // unchanged.
            switch (valsel)
            {
                case 200: val = (this.Status != 0); return true;// return block Status "0:ok" -> false ,other -> true
                // 输出1-8状态（0/1）及取反状态
                case 0: val = (DigiStateOut & (0b0000_0001)) != 0; return true;
                case 16: val = (DigiStateOut & (0b0000_0001)) == 0; return true;
                case 1: val = (DigiStateOut & (0b0000_0010)) != 0; return true;
                case 17: val = (DigiStateOut & (0b0000_0010)) == 0; return true;
                case 2: val = (DigiStateOut & (0b0000_0100)) != 0; return true;
                case 18: val = (DigiStateOut & (0b0000_0100)) == 0; return true;
                case 3: val = (DigiStateOut & (0b0000_1000)) != 0; return true;
                case 19: val = (DigiStateOut & (0b0000_1000)) == 0; return true;
                case 4: val = (DigiStateOut & (0b0001_0000)) != 0; return true;
                case 20: val = (DigiStateOut & (0b0001_0000)) == 0; return true;
                case 5: val = (DigiStateOut & (0b0010_0000)) != 0; return true;
                case 21: val = (DigiStateOut & (0b0010_0000)) == 0; return true;
                case 6: val = (DigiStateOut & (0b0100_0000)) != 0; return true;
                case 22: val = (DigiStateOut & (0b0100_0000)) == 0; return true;
                case 7: val = (DigiStateOut & (0b1000_0000)) != 0; return true;
                case 23: val = (DigiStateOut & (0b1000_0000)) == 0; return true;

                // Outcode_OutConnection 对应 outcode_var
                case 35: val = outcode_var != 0; return true;
                // Incode_OutConnection 对应 incode_var
                case 36: val = incode_var != 0; return true;
            }
            return false;
        }

        /// <summary>
        /// 读取整数类型输出连接值
        /// </summary>
        /// <param name="valsel">输出连接选择索引</param>
        /// <param name="val">输出参数：读取的整数值</param>
        /// <returns>读取成功返回true，否则false</returns>
        public override bool GetConValue(int valsel, ref int val)
        {
            // Status comes back unchanged and 35/36 return the raw integers. Bits read as 1 or 0,
            // with 16–23 inverted.
            switch (valsel)
            {
                case 200: val = this.Status; return true;// return block Status in int (0:ok -1: init ...)
                                                         // 输出1-8状态（0/1）及取反状态
                case 0: val = (DigiStateOut & (0b0000_0001)) != 0 ? 1 : 0; return true; // Out1
                case 16: val = (DigiStateOut & (0b0000_0001)) == 0 ? 1 : 0; return true; // NotOut1
                case 1: val = (DigiStateOut & (0b0000_0010)) != 0 ? 1 : 0; return true; // Out2
                case 17: val = (DigiStateOut & (0b0000_0010)) == 0 ? 1 : 0; return true; // NotOut2
                case 2: val = (DigiStateOut & (0b0000_0100)) != 0 ? 1 : 0; return true; // Out3
                case 18: val = (DigiStateOut & (0b0000_0100)) == 0 ? 1 : 0; return true; // NotOut3
                case 3: val = (DigiStateOut & (0b0000_1000)) != 0 ? 1 : 0; return true; // Out4
                case 19: val = (DigiStateOut & (0b0000_1000)) == 0 ? 1 : 0; return true; // NotOut4
                case 4: val = (DigiStateOut & (0b0001_0000)) != 0 ? 1 : 0; return true; // Out5
                case 20: val = (DigiStateOut & (0b0001_0000)) == 0 ? 1 : 0; return true; // NotOut5
                case 5: val = (DigiStateOut & (0b0010_0000)) != 0 ? 1 : 0; return true; // Out6
                case 21: val = (DigiStateOut & (0b0010_0000)) == 0 ? 1 : 0; return true; // NotOut6
                case 6: val = (DigiStateOut & (0b0100_0000)) != 0 ? 1 : 0; return true; // Out7
                case 22: val = (DigiStateOut & (0b0100_0000)) == 0 ? 1 : 0; return true; // NotOut7
                case 7: val = (DigiStateOut & (0b1000_0000)) != 0 ? 1 : 0; return true; // Out8
                case 23: val = (DigiStateOut & (0b1000_0000)) == 0 ? 1 : 0; return true; // NotOut8

                case 35: val = outcode_var; return true; // Outcode_OutConnection对应outcode_var
                case 36: val = incode_var; return true; // Incode_OutConnection对应incode_var
            }
            return false;
        }
        /// <summary> 
        /// 读取浮点类型输出值
        /// </summary>
        /// <param name="valsel">输出连接选择索引</param>
        /// <param name="val">输出参数：读取的浮点值</param>
        /// <returns>读取成功返回true，否则false</returns>
        public override bool GetConValue(int valsel, ref float val)
        {
            // The integers are converted to float. Values of magnitude above 2^24 (16,777,216) may
            // round, for example 16,777,217 becomes 16,777,216.
            switch (valsel)
            {
                case 200: val = this.Status; return true;// return block Status in int (0:ok -1: init ...)
                                                         // 输出1-8状态（0/1）及取反状态
                case 0: val = (DigiStateOut & (0b0000_0001)) != 0 ? 1f : 0f; return true;
                case 16: val = (DigiStateOut & (0b0000_0001)) != 0 ? 0f : 1f; return true;
                case 1: val = (DigiStateOut & (0b0000_0010)) != 0 ? 1f : 0f; return true;
                case 17: val = (DigiStateOut & (0b0000_0010)) != 0 ? 0f : 1f; return true;
                case 2: val = (DigiStateOut & (0b0000_0100)) != 0 ? 1f : 0f; return true;
                case 18: val = (DigiStateOut & (0b0000_0100)) != 0 ? 0f : 1f; return true;
                case 3: val = (DigiStateOut & (0b0000_1000)) != 0 ? 1f : 0f; return true;
                case 19: val = (DigiStateOut & (0b0000_1000)) != 0 ? 0f : 1f; return true;
                case 4: val = (DigiStateOut & (0b0001_0000)) != 0 ? 1f : 0f; return true;
                case 20: val = (DigiStateOut & (0b0001_0000)) != 0 ? 0f : 1f; return true;
                case 5: val = (DigiStateOut & (0b0010_0000)) != 0 ? 1f : 0f; return true;
                case 21: val = (DigiStateOut & (0b0010_0000)) != 0 ? 0f : 1f; return true;
                case 6: val = (DigiStateOut & (0b0100_0000)) != 0 ? 1f : 0f; return true;
                case 22: val = (DigiStateOut & (0b0100_0000)) != 0 ? 0f : 1f; return true;
                case 7: val = (DigiStateOut & (0b1000_0000)) != 0 ? 1f : 0f; return true;
                case 23: val = (DigiStateOut & (0b1000_0000)) != 0 ? 0f : 1f; return true;

                case 35: val = outcode_var; return true;// Outcode_OutConnection对应outcode_var
                case 36: val = incode_var; return true; // Incode_OutConnection对应incode_var
            }
            return false;
        }

        /// <summary>
        /// 获取输出连接的数据类型
        /// </summary>
        /// <param name="valsel">输出连接选择索引</param>
        /// <returns>对应的数据类型（数字/整数）</returns>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Must stay in step with the value switches above. The 16 bit outputs report dig_type,
            // while 35, 36 and status 200 report int_type. Any other number gives
            // BlockConnectionDataTyp.No, which callers can use to reject an unknown connection.
            switch (valsel)
            {
                case 200: return BlockConnectionDataTyp.int_type;
                // 数字输出1-8及取反
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.dig_type;
                case 17: return BlockConnectionDataTyp.dig_type;
                case 2: return BlockConnectionDataTyp.dig_type;
                case 18: return BlockConnectionDataTyp.dig_type;
                case 3: return BlockConnectionDataTyp.dig_type;
                case 19: return BlockConnectionDataTyp.dig_type;
                case 4: return BlockConnectionDataTyp.dig_type;
                case 20: return BlockConnectionDataTyp.dig_type;
                case 5: return BlockConnectionDataTyp.dig_type;
                case 21: return BlockConnectionDataTyp.dig_type;
                case 6: return BlockConnectionDataTyp.dig_type;
                case 22: return BlockConnectionDataTyp.dig_type;
                case 7: return BlockConnectionDataTyp.dig_type;
                case 23: return BlockConnectionDataTyp.dig_type;

                case 35: return BlockConnectionDataTyp.int_type; // Outcode_OutConnection对应outcode_var
                case 36: return BlockConnectionDataTyp.int_type; // Incode_OutConnection对应incode_var
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// 获取输入连接的数据类型
        /// </summary>
        /// <param name="valsel">输入连接选择索引</param>
        /// <returns>对应的数据类型（数字）</returns>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Only input numbers 0–7 exist, all digital, which matches the eight Out connections
            // in InConnectionList. Anything else gives No.
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type; // Out1
                case 1: return BlockConnectionDataTyp.dig_type; // Out2
                case 2: return BlockConnectionDataTyp.dig_type; // Out3
                case 3: return BlockConnectionDataTyp.dig_type; // Out4
                case 4: return BlockConnectionDataTyp.dig_type; // Out5
                case 5: return BlockConnectionDataTyp.dig_type; // Out6
                case 6: return BlockConnectionDataTyp.dig_type; // Out7
                case 7: return BlockConnectionDataTyp.dig_type; // Out8
            }
            return BlockConnectionDataTyp.No;
        }
        #endregion
        #region umsr前端辅助方法 (opencodesign block area Description)



        /// <summary>
        /// 显示块在方案变图时的配置参数
        /// </summary>
        public override string GetBlockParamText()
        {
            // Shows the address in decimal under its label, for example "Addr\n32" for the
            // default. A stored byte above 127 would display as negative because addr_var is an
            // sbyte.
            return "Addr" + "\n" + addr_var.ToString();
        }
        #endregion
        #endregion
    }
}
