using System;
using valleLia.Resources;
using valleLia.umsrSystem;
using valleLia.Tools;

namespace valleLia.Blocks
{
    public partial class umsrBlock_Logggen_Und_Kommunikation__Canbus_Send_Command : umsrBlock
    {


        /// <summary>
        /// Backing field for the CAN ID. It is stored as a 4-byte int at offset 68 of this block's
        /// memory slice.
        /// </summary>
        int _can_id_var;

        /// <summary>
        /// CAN 8 Byte message with command to send
        /// </summary>
        public int can_id_var_memaddr = 68;
        /// <summary>
        /// Defaults to 500 ms, matching the 0x1f4 written in SetDefaults and the "500" default of
        /// Interval_Ms_Connection.
        /// </summary>
        int _interval_ms_var = 500;

        /// <summary>
        /// min intervall in ms between messages to send
        /// </summary>
        public int interval_ms_var_memaddr = 72;
        /// <summary>
        /// Send counter read back from the device. It sits at offset 76, right after the interval.
        /// </summary>
        int _counter_var;

        /// <summary>
        /// send counter since start
        /// </summary>
        public int counter_var_memaddr = 76;
        /// <summary>
        /// Each switch label takes a fixed 10-byte slot. The slots start at 80 and step by 10 up to
        /// 150, so the labels end at 159, just before the connection bytes at 160.
        /// </summary>
        string _com1_name_var = "Com1 Name";

        /// <summary>
        /// change the name of the switch in logic
        /// </summary>
        public int com1_name_var_memaddr = 80;
        string _com2_name_var = "Com2 Name";

        /// <summary>
        /// change the name of the switch in logic
        /// </summary>
        public int com2_name_var_memaddr = 90;
        string _com3_name_var = "Com3 Name";

        /// <summary>
        /// change the name of the switch in logic
        /// </summary>
        public int com3_name_var_memaddr = 100;
        string _com4_name_var = "Com4 Name";

        /// <summary>
        /// change the name of the switch in logic
        /// </summary>
        public int com4_name_var_memaddr = 110;
        string _com5_name_var = "Com5 Name";

        /// <summary>
        /// change the name of the switch in logic
        /// </summary>
        public int com5_name_var_memaddr = 120;
        string _com6_name_var = "Com6 Name";

        /// <summary>
        /// change the name of the switch in logic
        /// </summary>
        public int com6_name_var_memaddr = 130;
        string _com7_name_var = "Com7 Name";

        /// <summary>
        /// change the name of the switch in logic
        /// </summary>
        public int com7_name_var_memaddr = 140;
        string _com8_name_var = "Com8 Name";

        /// <summary>
        /// change the name of the switch in logic
        /// </summary>
        public int com8_name_var_memaddr = 150;

        /// <summary>
        /// Maps the two init status codes specific to this block to their texts. Every other code
        /// falls back to the base descriptions.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 1:
                    return API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__Status_CAN_BUS_INIT_FAILED;
                case 16:
                    return API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__Status_FUNCTION_UNAVAILABLE;

            }
            return base.GetInitStatusDescription(code);
        }
    }
}
