/*
 * Models one sensor-array block of the analog-value group: ten float inputs x1..x10, mask,
 * default, delta and interval settings, three digital inputs, and min, max, mean, delta and
 * channel outputs, each held in a local field. InitBlockDetails loads every value and the input
 * wiring from a byte image, and GetBlockDetails writes back the same layout.
 * BlockDataDetailsUpdate refreshes only the values, raising change events for those that differ.
 * The public setters send single values to the device at Id * 200 plus a fixed offset before
 * storing them. The GetInConValue, SetInConValue and WriteInValaue family addresses inputs by
 * index 0..16, and the GetConValue family addresses outputs by 0, 16, 32..48 and 200, matching the
 * InIndex and ConID values in the connection declarations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valleLia;
using valleLia.Resources;
using valleLia.umsrSystem;
using System.Threading;


namespace valleLia.Blocks
{
       /// <summary>
       /// State lives in three places that must stay consistent: the private backing fields, the
       /// DigiStateIn and DigiStateOut words, and the connection objects below. The numeric offsets
       /// appear in the connection declarations, the memaddr fields and the setter literals.
       /// </summary>
       public class umsrBlock_Analogwertverarbeitung_Sensor_Array : umsrBlock
       {

			/// <summary>
			/// Gives block-specific text for status codes 0x01 and 0x10. Every other code,
			/// including 0, falls through to the base class description.
			/// </summary>
			protected override string GetInitStatusDescription(byte code)
		       {
                            switch (code)
                            {
                              case 0x01:
                                    return API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__Status_NO_MEMORY;
                              case 0x10:
                                    return API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__Status_FUNCTION_UNAVAILABLE;
                                // Any other byte, for example 0x02, gets the generic text from the
                                // base implementation.
                                default:
                                    return base.GetInitStatusDescription(code);
                            }
		       }

         
        /// <summary>
        /// The three digital inputs share var_mem_offset_addr 60 and differ only in bit: BindingVar
        /// names bits 0, 1 and 2 of DigiStateIn, the same bits the digin_* properties test. InIndex
        /// 0..2 is the valsel used by GetInConValue and SetInConValue. conection_mem_offset_addr
        /// 152, 154 and 156 are the first two-byte BlockId/ValSel slots, directly after ptr_var at
        /// 148.
        /// </summary>
        public umsrBlockConnection T_Impuls_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__din__T_IMPULS_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "T_Impuls_Connection", InIndex = 0, IsIn = true, Label = "t Impuls", conection_mem_offset_addr = 152, var_mem_offset_addr = 60, ConID = 0 };

        /// <summary>
        /// RisingEdgeIn is set on this input and on Do_Impulse but not on T_Impuls; nothing in this
        /// class reads the flag.
        /// </summary>
        public umsrBlockConnection Automask_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__din__AUTOMASK_Desc, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Automask_Connection", InIndex = 1, IsIn = true, Label = "AutoMask", conection_mem_offset_addr = 154, var_mem_offset_addr = 60, ConID = 1 };

        public umsrBlockConnection Do_Impulse_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__din__DO_IMPULSE_Desc, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit2", BindingConnectionVar = "Do_Impulse_Connection", InIndex = 2, IsIn = true, Label = "do Impulse", conection_mem_offset_addr = 156, var_mem_offset_addr = 60, ConID = 2 };
        /// <summary>
        /// Backing fields for the ten sensor values. InitBlockDetails and BlockDataDetailsUpdate
        /// write them directly, bypassing the setters, so loading from the device never echoes a
        /// value back. All other writes go through the x*_var properties.
        /// </summary>
        private float _x1_var;
        private float _x2_var;
        private float _x3_var;
        private float _x4_var;
        private float _x5_var;
        private float _x6_var;
        private float _x7_var;
        private float _x8_var;
        private float _x9_var;
        private float _x10_var;

        /// <summary>
        /// Each x input connection binds the same field as the matching X*_OutConnection (x1_var
        /// here, ConID 32 on both), so the value arriving on the input is also what the output
        /// reports. var_mem_offset_addr steps by 4 from 68 to 104 and conection_mem_offset_addr by
        /// 2 from 158 to 176, in the order InitBlockDetails reads them. InIndex 3..12 is the input
        /// valsel.
        /// </summary>
        public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X1__Desc, BindingVar = "x1_var", BindingConnectionVar = "X1_Connection", InIndex = 3, IsIn = true, Label = "x1", conection_mem_offset_addr = 158, var_mem_offset_addr = 68, ConID = 32 };

        public umsrBlockConnection X2_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X2__Desc, BindingVar = "x2_var", BindingConnectionVar = "X2_Connection", InIndex = 4, IsIn = true, Label = "x2", conection_mem_offset_addr = 160, var_mem_offset_addr = 72, ConID = 33 };

        public umsrBlockConnection X3_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X3__Desc, BindingVar = "x3_var", BindingConnectionVar = "X3_Connection", InIndex = 5, IsIn = true, Label = "x3", conection_mem_offset_addr = 162, var_mem_offset_addr = 76, ConID = 34 };

        public umsrBlockConnection X4_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X4__Desc, BindingVar = "x4_var", BindingConnectionVar = "X4_Connection", InIndex = 6, IsIn = true, Label = "x4", conection_mem_offset_addr = 164, var_mem_offset_addr = 80, ConID = 35 };

        public umsrBlockConnection X5_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X5__Desc, BindingVar = "x5_var", BindingConnectionVar = "X5_Connection", InIndex = 7, IsIn = true, Label = "x5", conection_mem_offset_addr = 166, var_mem_offset_addr = 84, ConID = 36 };

        public umsrBlockConnection X6_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X6__Desc, BindingVar = "x6_var", BindingConnectionVar = "X6_Connection", InIndex = 8, IsIn = true, Label = "x6", conection_mem_offset_addr = 168, var_mem_offset_addr = 88, ConID = 37 };

        public umsrBlockConnection X7_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X7__Desc, BindingVar = "x7_var", BindingConnectionVar = "X7_Connection", InIndex = 9, IsIn = true, Label = "x7", conection_mem_offset_addr = 170, var_mem_offset_addr = 92, ConID = 38 };

        public umsrBlockConnection X8_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X8__Desc, BindingVar = "x8_var", BindingConnectionVar = "X8_Connection", InIndex = 10, IsIn = true, Label = "x8", conection_mem_offset_addr = 172, var_mem_offset_addr = 96, ConID = 39 };

        public umsrBlockConnection X9_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X9__Desc, BindingVar = "x9_var", BindingConnectionVar = "X9_Connection", InIndex = 11, IsIn = true, Label = "x9", conection_mem_offset_addr = 174, var_mem_offset_addr = 100, ConID = 40 };

        /// <summary>
        /// x10 closes the float run at offset 104; the next four-byte slot, 108, belongs to
        /// min_var.
        /// </summary>
        public umsrBlockConnection X10_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X10__Desc, BindingVar = "x10_var", BindingConnectionVar = "X10_Connection", InIndex = 12, IsIn = true, Label = "x10", conection_mem_offset_addr = 176, var_mem_offset_addr = 104, ConID = 41 };
        /// <summary>
        /// Result fields: min, max, mean and delta are floats at offsets 108..120, and the two
        /// channel indices are ints at 124 and 128. In this class they are filled from the device
        /// byte image and by SetDefaults. Their setters still write to the device when called.
        /// </summary>
        private float _min_var;
        private float _max_var;
        private float _mean_var;
        private float _delta_var;
        private int _min_ch_var;
        private int _max_ch_var;
        /// <summary>
        /// Starts at 1023, which has the low ten bits set. SetDefaults restores the same value, and
        /// both mask connections give it as DefaultValue, so keep the three in step.
        /// </summary>
        private int _sen_mask_var = 1023;

        /// <summary>
        /// The mask is intBin_type and is the only input whose default is not "0". It is both an
        /// input (InIndex 13, ConID 48) and an output (Sen_Mask_OutConnection, ConID 48), both
        /// bound to sen_mask_var at offset 132.
        /// </summary>
        public umsrBlockConnection Sen_Mask_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.intBin_type, DefaultValue = "1023", ShowDiagramLine = false, Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nin__SEN_MASK__Desc, BindingVar = "sen_mask_var", BindingConnectionVar = "Sen_Mask_Connection", InIndex = 13, IsIn = true, Label = "sen mask", conection_mem_offset_addr = 178, var_mem_offset_addr = 132, ConID = 48 };
        private float _sen_default_var;

        /// <summary>
        /// Sen_Default and Mask_Delta are float settings at offsets 136 and 140, input indices 14
        /// and 15, and neither has an output counterpart.
        /// </summary>
        public umsrBlockConnection Sen_Default_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nin__SEN_DEFAULT__Desc, BindingVar = "sen_default_var", BindingConnectionVar = "Sen_Default_Connection", InIndex = 14, IsIn = true, Label = "sen default", conection_mem_offset_addr = 180, var_mem_offset_addr = 136, ConID = 49 };
        private float _mask_delta_var;

        public umsrBlockConnection Mask_Delta_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nin__MASK_DELTA__Desc, BindingVar = "mask_delta_var", BindingConnectionVar = "Mask_Delta_Connection", InIndex = 15, IsIn = true, Label = "mask delta", conection_mem_offset_addr = 182, var_mem_offset_addr = 140, ConID = 50 };
        /// <summary>
        /// interval_var is an int input (index 16, offset 144). ptr_var at 148 has no connection
        /// and is exposed only through the non-editable Ptr_InternVarDesc.
        /// </summary>
        private int _interval_var;
        private int _ptr_var;

        public umsrBlockConnection Interval_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nin__INTERVAL__Desc, BindingVar = "interval_var", BindingConnectionVar = "Interval_Connection", InIndex = 16, IsIn = true, Label = "interval", conection_mem_offset_addr = 184, var_mem_offset_addr = 144, ConID = 51 };

        /// <summary>
        /// Recalc is bit 0 of DigiStateOut with ImpulsOut set, answered by valsel 0 in GetConValue.
        /// Unlike the inputs it carries no conection_mem_offset_addr, and InitBlockDetails stores
        /// no BlockId or ValSel for it.
        /// </summary>
        public umsrBlockConnection Recalc_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__dout__RECALC_Desc, BindingVar = "DigiStateOut_Bit0", ImpulsOut = true, BindingConnectionVar = "Recalc_OutConnection", InIndex = 0, IsIn = false, Label = "recalc", var_mem_offset_addr = 60, ConID = 0 };

        /// <summary>
        /// Inverted copy of Recalc: GetConValue answers ConID 16 with the negation of bit 0 of
        /// DigiStateOut, so DigiStateOut = 1 gives false and 0 gives true. CanInSet is set only on
        /// this connection. Its label is empty and its description is the Recalc text with an
        /// "Inverted: " prefix.
        /// </summary>
        public umsrBlockConnection NotRecalc_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__dout__RECALC_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotRecalc_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16 };

        /// <summary>
        /// Output connections use InIndex equal to ConID (32..48), the valsel that GetConValue and
        /// GetOutConnectionDataTyp switch on. Of the outputs, X1 and Recalc are the only ones that
        /// leave ShowDiagramLine at its default.
        /// </summary>
        public umsrBlockConnection X1_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "X1_OutConnection", Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X1__Desc, BindingVar = "x1_var", InIndex = 32, IsIn = true, Label = "x1", var_mem_offset_addr = 68, ConID = 32 };

        public umsrBlockConnection X2_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "X2_OutConnection", Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X2__Desc, ShowDiagramLine = false, BindingVar = "x2_var", InIndex = 33, IsIn = true, Label = "x2", var_mem_offset_addr = 72, ConID = 33 };

        public umsrBlockConnection X3_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "X3_OutConnection", Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X3__Desc, ShowDiagramLine = false, BindingVar = "x3_var", InIndex = 34, IsIn = true, Label = "x3", var_mem_offset_addr = 76, ConID = 34 };

        public umsrBlockConnection X4_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "X4_OutConnection", Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X4__Desc, ShowDiagramLine = false, BindingVar = "x4_var", InIndex = 35, IsIn = true, Label = "x4", var_mem_offset_addr = 80, ConID = 35 };

        public umsrBlockConnection X5_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "X5_OutConnection", Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X5__Desc, ShowDiagramLine = false, BindingVar = "x5_var", InIndex = 36, IsIn = true, Label = "x5", var_mem_offset_addr = 84, ConID = 36 };

        public umsrBlockConnection X6_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "X6_OutConnection", Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X6__Desc, ShowDiagramLine = false, BindingVar = "x6_var", InIndex = 37, IsIn = true, Label = "x6", var_mem_offset_addr = 88, ConID = 37 };

        public umsrBlockConnection X7_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "X7_OutConnection", Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X7__Desc, ShowDiagramLine = false, BindingVar = "x7_var", InIndex = 38, IsIn = true, Label = "x7", var_mem_offset_addr = 92, ConID = 38 };

        public umsrBlockConnection X8_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "X8_OutConnection", Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X8__Desc, ShowDiagramLine = false, BindingVar = "x8_var", InIndex = 39, IsIn = true, Label = "x8", var_mem_offset_addr = 96, ConID = 39 };

        public umsrBlockConnection X9_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "X9_OutConnection", Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X9__Desc, ShowDiagramLine = false, BindingVar = "x9_var", InIndex = 40, IsIn = true, Label = "x9", var_mem_offset_addr = 100, ConID = 40 };

        public umsrBlockConnection X10_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "X10_OutConnection", Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X10__Desc, ShowDiagramLine = false, BindingVar = "x10_var", InIndex = 41, IsIn = true, Label = "x10", var_mem_offset_addr = 104, ConID = 41 };

        /// <summary>
        /// min, max, mean and delta occupy ConIDs 42..45, floats at offsets 108..120; mean_var is
        /// also the value GetBlockValueText displays.
        /// </summary>
        public umsrBlockConnection Min_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Min_OutConnection", Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nout__MIN__Desc, ShowDiagramLine = false, BindingVar = "min_var", InIndex = 42, IsIn = true, Label = "min", var_mem_offset_addr = 108, ConID = 42 };

        public umsrBlockConnection Max_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Max_OutConnection", Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nout__MAX__Desc, ShowDiagramLine = false, BindingVar = "max_var", InIndex = 43, IsIn = true, Label = "max", var_mem_offset_addr = 112, ConID = 43 };

        public umsrBlockConnection Mean_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Mean_OutConnection", Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nout__MEAN__Desc, ShowDiagramLine = false, BindingVar = "mean_var", InIndex = 44, IsIn = true, Label = "mean", var_mem_offset_addr = 116, ConID = 44 };

        public umsrBlockConnection Delta_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Delta_OutConnection", Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nout__DELTA__Desc, ShowDiagramLine = false, BindingVar = "delta_var", InIndex = 45, IsIn = true, Label = "delta", var_mem_offset_addr = 120, ConID = 45 };

        /// <summary>
        /// The channel outputs are ints (ConIDs 46 and 47, offsets 124 and 128). GetConValue
        /// returns them unconverted in its int overload and cast to float in its float overload.
        /// </summary>
        public umsrBlockConnection Min_Ch_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Min_Ch_OutConnection", Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nout__MIN_CH__Desc, ShowDiagramLine = false, BindingVar = "min_ch_var", InIndex = 46, IsIn = true, Label = "min ch", var_mem_offset_addr = 124, ConID = 46 };

        public umsrBlockConnection Max_Ch_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Max_Ch_OutConnection", Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nout__MAX_CH__Desc, ShowDiagramLine = false, BindingVar = "max_ch_var", InIndex = 47, IsIn = true, Label = "max ch", var_mem_offset_addr = 128, ConID = 47 };

        public umsrBlockConnection Sen_Mask_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.intBin_type, DefaultValue = "1023", BindingConnectionVar = "Sen_Mask_OutConnection", Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__nout__SEN_MASK__Desc, ShowDiagramLine = false, BindingVar = "sen_mask_var", InIndex = 48, IsIn = true, Label = "sen mask", var_mem_offset_addr = 132, ConID = 48 };
        /// <summary>
        /// ptr is an internal variable, not a connection: CanEdit is false, and it appears in
        /// InternVariableList but in none of the connection lists or valsel switches.
        /// </summary>
        public umsrInternVarDesc Ptr_InternVarDesc { get; set; } = new umsrInternVarDesc { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Ptr_InternVarDesc", Desc = "", BindingVar = "ptr_var", CanEdit = false, Label = "ptr" };

        /// <summary>
        /// Offsets from the block base address Id * 200 for each four-byte variable, read by
        /// WriteInValaue. The property setters hard-code the same numbers and the connections
        /// repeat them in var_mem_offset_addr, so all three must change together. Example: with Id
        /// 2, x3 lives at 2 * 200 + 76 = 476.
        /// </summary>
        public int x1_var_memaddr = 68;
        public int x2_var_memaddr = 72;
        public int x3_var_memaddr = 76;
        public int x4_var_memaddr = 80;
        public int x5_var_memaddr = 84;
        public int x6_var_memaddr = 88;
        public int x7_var_memaddr = 92;
        public int x8_var_memaddr = 96;
        public int x9_var_memaddr = 100;
        public int x10_var_memaddr = 104;
        public int min_var_memaddr = 108;
        public int max_var_memaddr = 112;
        public int mean_var_memaddr = 116;
        public int delta_var_memaddr = 120;
        public int min_ch_var_memaddr = 124;
        public int max_ch_var_memaddr = 128;
        public int sen_mask_var_memaddr = 132;
        public int sen_default_var_memaddr = 136;
        public int mask_delta_var_memaddr = 140;
        public int interval_var_memaddr = 144;
        public int ptr_var_memaddr = 148;

        /// <summary>
        /// Builds a block with defaults only. Id keeps whatever the base constructor gave it, and
        /// MetaInfo.ExtCode is not set before SetDefaults runs InitByExtCode.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Sensor_Array(umsrDevice dev)
          : base(dev) => this.SetDefaults();

        /// <summary>
        /// Id is assigned before SetDefaults so that any setter that reaches the device during
        /// defaults uses the right Id * 200 base address.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Sensor_Array(umsrDevice dev, byte id, int ExtCode = 0)
          : base(dev)
        {
          this.Id = id;
          this.SetDefaults();
          this.MetaInfo.ExtCode = ExtCode;
          // SetDefaults already ran InitByExtCode, but against the ExtCode that was there before.
          // This second call, after MetaInfo.ExtCode is assigned, is the one that sees the
          // requested code.
          this.InitByExtCode();
        }

        /// <summary>
        /// Builds a block from a stored byte image. SetDefaults calls InitConnektionLists, which
        /// resets every input's BlockId to 255 and ValSel to 0, so anything BlockInit loads into
        /// the connections has to come after it, as it does here.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Sensor_Array(umsrDevice dev, byte id, byte[] ba)
          : base(dev)
        {
          this.Id = id;
          this.SetDefaults();
          this.BlockInit(id, ba);
          // Runs InitByExtCode again after BlockInit, so it sees MetaInfo as it stands after
          // loading.
          this.InitByExtCode();
        }

        /// <summary>
        /// Resets identity, display metadata and every variable to its default, then rebuilds the
        /// connection lists, which also clears input wiring. Variables are assigned through their
        /// properties. On a fresh object most assignments equal the field initialisers and return
        /// early without a device call.
        /// </summary>
        public override void SetDefaults()
        {
			  this.HasDoc = true;
			  this.DocFileName = "sensor_array";
          this.DataLength = 92;
          this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
          this.BlockName = API_Strings.BFGroup__analogwertverarbeitung__Name;
          this.BlockLabel = "av";
          this.BlockDesc = API_Strings.BFGroup__analogwertverarbeitung__Desc;
          this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SENSOR_ARRAY;
          this.Name = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__Name;
          this.Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__Desc;
          this.Label = "sen_ar";
          this.SymbolFile = "block_image2/an_array.png";
          this.SymbolFileOrg = "block_image2/an_array.png";
          this.ValueVataTyp = 409599U;
          // Format 3 is the number of decimals GetBlockValueText rounds mean_var to, and Unit, set
          // empty below, is appended after the number.
          this.MetaInfo.Format = 3;
          this.MetaInfo.Name = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__DefaultName;
          this.MetaInfo.PosX = 0;
          this.MetaInfo.PosY = 0;
          this.MetaInfo.ImgAlt = (byte) 0;
          this.MetaInfo.SizeY = (byte) 100;
          this.MetaInfo.Unit = "";
          this.MetaInfo.Setting = (UInt16) 0xFFFF;
          // The parameter wrapper is created once and kept on later calls. Param is cleared
          // afterwards, and AllPropertychanged is called on the wrapper so it can announce the
          // reset.
          if (this.ParamBitField == null)
            this.ParamBitField = new Param_Analogwertverarbeitung_Sensor_ArrayClass(this);
          this.Param = 0;
          this.ParamBitField?.AllPropertychanged();
          // DigiStateIn is cleared directly, not through the digin_* properties, so no per-bit
          // change event is raised.
          this.DigiStateIn = 0;
          this.DigiStateIn = 0;
          // x1..x10 are assigned through the setters. Each value that differs is sent to the
          // device when one is attached, so calling SetDefaults on a live block zeroes the
          // device's inputs too.
          this.x1_var = 0.0f;
          this.x2_var = 0.0f;
          this.x3_var = 0.0f;
          this.x4_var = 0.0f;
          this.x5_var = 0.0f;
          this.x6_var = 0.0f;
          this.x7_var = 0.0f;
          this.x8_var = 0.0f;
          this.x9_var = 0.0f;
          this.x10_var = 0.0f;
          // The results are zeroed the same way, through setters that also write to the device.
          this.min_var = 0.0f;
          this.max_var = 0.0f;
          this.mean_var = 0.0f;
          this.delta_var = 0.0f;
          this.min_ch_var = 0;
          this.max_ch_var = 0;
          // The mask goes back to 1023 rather than 0, matching the field initialiser.
          this.sen_mask_var = 1023;
          this.sen_default_var = 0.0f;
          this.mask_delta_var = 0.0f;
          this.interval_var = 0;
          this.ptr_var = 0;
          // Rebuilds the connection arrays and resets every input's BlockId and ValSel, so
          // anything that loads wiring must run after this line.
          this.InitConnektionLists();
          this.InitByExtCode();
        }

        /// <summary>
        /// Reads the block image at pos and advances pos past it. The image holds 21 four-byte
        /// values (x1..x10, min, max, mean, delta, min_ch, max_ch, sen_mask, sen_default,
        /// mask_delta, interval, ptr), then 17 BlockId/ValSel byte pairs for the inputs in InIndex
        /// order, 118 bytes in all. Example: pos 10 puts x1 at 10..13, ptr at 90..93 and the pairs
        /// at 94..127, and returns pos 128. The order matches the device offsets 68..148 and
        /// 152..184.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
          // The values go into the backing fields, not the properties, so loading neither writes
          // back to the device nor raises change notifications. BitConverter reads in the host's
          // byte order.
          this._x1_var = BitConverter.ToSingle(ba, pos);
          int num = pos + 4;
          this._x2_var = BitConverter.ToSingle(ba, num);
          int pos1 = num + 4;
          this._x3_var = BitConverter.ToSingle(ba, pos1);
          int pos2 = pos1 + 4;
          this._x4_var = BitConverter.ToSingle(ba, pos2);
          int pos3 = pos2 + 4;
          this._x5_var = BitConverter.ToSingle(ba, pos3);
          int pos4 = pos3 + 4;
          this._x6_var = BitConverter.ToSingle(ba, pos4);
          int pos5 = pos4 + 4;
          this._x7_var = BitConverter.ToSingle(ba, pos5);
          int pos6 = pos5 + 4;
          this._x8_var = BitConverter.ToSingle(ba, pos6);
          int pos7 = pos6 + 4;
          this._x9_var = BitConverter.ToSingle(ba, pos7);
          int pos8 = pos7 + 4;
          this._x10_var = BitConverter.ToSingle(ba, pos8);
          int pos9 = pos8 + 4;
          this._min_var = BitConverter.ToSingle(ba, pos9);
          int pos10 = pos9 + 4;
          this._max_var = BitConverter.ToSingle(ba, pos10);
          int pos11 = pos10 + 4;
          this._mean_var = BitConverter.ToSingle(ba, pos11);
          int pos12 = pos11 + 4;
          this._delta_var = BitConverter.ToSingle(ba, pos12);
          int pos13 = pos12 + 4;
          // min_ch, max_ch, sen_mask, interval and ptr occupy the same four-byte slots but are
          // read as Int32. Reading them with ToSingle would reinterpret the bits rather than
          // convert the number.
          this._min_ch_var = BitConverter.ToInt32(ba, pos13);
          int pos14 = pos13 + 4;
          this._max_ch_var = BitConverter.ToInt32(ba, pos14);
          int pos15 = pos14 + 4;
          this._sen_mask_var = BitConverter.ToInt32(ba, pos15);
          int pos16 = pos15 + 4;
          this._sen_default_var = BitConverter.ToSingle(ba, pos16);
          int pos17 = pos16 + 4;
          this._mask_delta_var = BitConverter.ToSingle(ba, pos17);
          int pos18 = pos17 + 4;
          this._interval_var = BitConverter.ToInt32(ba, pos18);
          int pos19 = pos18 + 4;
          this._ptr_var = BitConverter.ToInt32(ba, pos19);
          int num1 = pos19 + 4;
          // After the 84 value bytes come one BlockId byte and one ValSel byte per input, in the
          // same order as InConnectionList.
          this.T_Impuls_Connection.BlockId = (byte) ba[num1];
          int pos20 = num1 + 1;
          this.T_Impuls_Connection.ValSel = (byte) ba[pos20];
          int pos21 = pos20 + 1;
          this.Automask_Connection.BlockId = (byte) ba[pos21];
          int pos22 = pos21 + 1;
          this.Automask_Connection.ValSel = (byte) ba[pos22];
          int pos23 = pos22 + 1;
          this.Do_Impulse_Connection.BlockId = (byte) ba[pos23];
          int pos24 = pos23 + 1;
          this.Do_Impulse_Connection.ValSel = (byte) ba[pos24];
          int pos25 = pos24 + 1;
          this.X1_Connection.BlockId = (byte) ba[pos25];
          int pos26 = pos25 + 1;
          this.X1_Connection.ValSel = (byte) ba[pos26];
          int pos27 = pos26 + 1;
          this.X2_Connection.BlockId = (byte) ba[pos27];
          int pos28 = pos27 + 1;
          this.X2_Connection.ValSel = (byte) ba[pos28];
          int pos29 = pos28 + 1;
          this.X3_Connection.BlockId = (byte) ba[pos29];
          int pos30 = pos29 + 1;
          this.X3_Connection.ValSel = (byte) ba[pos30];
          int pos31 = pos30 + 1;
          this.X4_Connection.BlockId = (byte) ba[pos31];
          int pos32 = pos31 + 1;
          this.X4_Connection.ValSel = (byte) ba[pos32];
          int pos33 = pos32 + 1;
          this.X5_Connection.BlockId = (byte) ba[pos33];
          int pos34 = pos33 + 1;
          this.X5_Connection.ValSel = (byte) ba[pos34];
          int pos35 = pos34 + 1;
          this.X6_Connection.BlockId = (byte) ba[pos35];
          int pos36 = pos35 + 1;
          this.X6_Connection.ValSel = (byte) ba[pos36];
          int pos37 = pos36 + 1;
          this.X7_Connection.BlockId = (byte) ba[pos37];
          int pos38 = pos37 + 1;
          this.X7_Connection.ValSel = (byte) ba[pos38];
          int pos39 = pos38 + 1;
          this.X8_Connection.BlockId = (byte) ba[pos39];
          int pos40 = pos39 + 1;
          this.X8_Connection.ValSel = (byte) ba[pos40];
          int pos41 = pos40 + 1;
          this.X9_Connection.BlockId = (byte) ba[pos41];
          int pos42 = pos41 + 1;
          this.X9_Connection.ValSel = (byte) ba[pos42];
          int pos43 = pos42 + 1;
          this.X10_Connection.BlockId = (byte) ba[pos43];
          int pos44 = pos43 + 1;
          this.X10_Connection.ValSel = (byte) ba[pos44];
          int pos45 = pos44 + 1;
          this.Sen_Mask_Connection.BlockId = (byte) ba[pos45];
          int pos46 = pos45 + 1;
          this.Sen_Mask_Connection.ValSel = (byte) ba[pos46];
          int pos47 = pos46 + 1;
          this.Sen_Default_Connection.BlockId = (byte) ba[pos47];
          int pos48 = pos47 + 1;
          this.Sen_Default_Connection.ValSel = (byte) ba[pos48];
          int pos49 = pos48 + 1;
          this.Mask_Delta_Connection.BlockId = (byte) ba[pos49];
          int pos50 = pos49 + 1;
          this.Mask_Delta_Connection.ValSel = (byte) ba[pos50];
          int pos51 = pos50 + 1;
          this.Interval_Connection.BlockId = (byte) ba[pos51];
          int pos52 = pos51 + 1;
          this.Interval_Connection.ValSel = (byte) ba[pos52];
          // pos ends 118 bytes past its value on entry.
          pos = pos52 + 1;
        }

        /// <summary>
        /// Refreshes only the 21 values (84 bytes) from a live data image and leaves the input
        /// wiring alone, so pos advances by 84, not 118. Each value is compared with its backing
        /// field and, only when it differs, stored and announced with PropertyChanged. An update
        /// with unchanged data therefore raises no events. Like InitBlockDetails, it bypasses the
        /// setters, so nothing is sent back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
          float num1 = BitConverter.ToSingle(ba, pos);
          int pos1 = pos + 4;
          // The floats are compared as doubles. A NaN from the buffer never equals the stored NaN,
          // so it is re-announced on every update.
          if ((double) this._x1_var != (double) num1)
          {
            // The field is updated before the event is raised, so handlers that read x1_var see
            // the new value.
            this._x1_var = num1;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x1_var"));
          }
          float num2 = BitConverter.ToSingle(ba, pos1);
          int pos2 = pos1 + 4;
          if ((double) this._x2_var != (double) num2)
          {
            this._x2_var = num2;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x2_var"));
          }
          float num3 = BitConverter.ToSingle(ba, pos2);
          int pos3 = pos2 + 4;
          if ((double) this._x3_var != (double) num3)
          {
            this._x3_var = num3;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x3_var"));
          }
          float num4 = BitConverter.ToSingle(ba, pos3);
          int pos4 = pos3 + 4;
          if ((double) this._x4_var != (double) num4)
          {
            this._x4_var = num4;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x4_var"));
          }
          float num5 = BitConverter.ToSingle(ba, pos4);
          int pos5 = pos4 + 4;
          if ((double) this._x5_var != (double) num5)
          {
            this._x5_var = num5;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x5_var"));
          }
          float num6 = BitConverter.ToSingle(ba, pos5);
          int pos6 = pos5 + 4;
          if ((double) this._x6_var != (double) num6)
          {
            this._x6_var = num6;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x6_var"));
          }
          float num7 = BitConverter.ToSingle(ba, pos6);
          int pos7 = pos6 + 4;
          if ((double) this._x7_var != (double) num7)
          {
            this._x7_var = num7;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x7_var"));
          }
          float num8 = BitConverter.ToSingle(ba, pos7);
          int pos8 = pos7 + 4;
          if ((double) this._x8_var != (double) num8)
          {
            this._x8_var = num8;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x8_var"));
          }
          float num9 = BitConverter.ToSingle(ba, pos8);
          int pos9 = pos8 + 4;
          if ((double) this._x9_var != (double) num9)
          {
            this._x9_var = num9;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x9_var"));
          }
          float num10 = BitConverter.ToSingle(ba, pos9);
          int pos10 = pos9 + 4;
          if ((double) this._x10_var != (double) num10)
          {
            this._x10_var = num10;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x10_var"));
          }
          float num11 = BitConverter.ToSingle(ba, pos10);
          int pos11 = pos10 + 4;
          if ((double) this._min_var != (double) num11)
          {
            this._min_var = num11;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("min_var"));
          }
          float num12 = BitConverter.ToSingle(ba, pos11);
          int pos12 = pos11 + 4;
          if ((double) this._max_var != (double) num12)
          {
            this._max_var = num12;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("max_var"));
          }
          float num13 = BitConverter.ToSingle(ba, pos12);
          int pos13 = pos12 + 4;
          if ((double) this._mean_var != (double) num13)
          {
            this._mean_var = num13;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("mean_var"));
          }
          float num14 = BitConverter.ToSingle(ba, pos13);
          int pos14 = pos13 + 4;
          if ((double) this._delta_var != (double) num14)
          {
            this._delta_var = num14;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("delta_var"));
          }
          // From here the min_ch, max_ch and sen_mask slots are compared as ints, so any bit
          // difference counts as a change.
          int num15 = BitConverter.ToInt32(ba, pos14);
          int pos15 = pos14 + 4;
          if (this._min_ch_var != num15)
          {
            this._min_ch_var = num15;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("min_ch_var"));
          }
          int num16 = BitConverter.ToInt32(ba, pos15);
          int pos16 = pos15 + 4;
          if (this._max_ch_var != num16)
          {
            this._max_ch_var = num16;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("max_ch_var"));
          }
          int num17 = BitConverter.ToInt32(ba, pos16);
          int pos17 = pos16 + 4;
          if (this._sen_mask_var != num17)
          {
            this._sen_mask_var = num17;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("sen_mask_var"));
          }
          float num18 = BitConverter.ToSingle(ba, pos17);
          int pos18 = pos17 + 4;
          if ((double) this._sen_default_var != (double) num18)
          {
            this._sen_default_var = num18;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("sen_default_var"));
          }
          float num19 = BitConverter.ToSingle(ba, pos18);
          int pos19 = pos18 + 4;
          if ((double) this._mask_delta_var != (double) num19)
          {
            this._mask_delta_var = num19;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("mask_delta_var"));
          }
          int num20 = BitConverter.ToInt32(ba, pos19);
          int pos20 = pos19 + 4;
          if (this._interval_var != num20)
          {
            this._interval_var = num20;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("interval_var"));
          }
          // ptr_var is the last value, and pos is set before the comparison so it is correct
          // whether or not the value changed.
          int num21 = BitConverter.ToInt32(ba, pos20);
          pos = pos20 + 4;
          if (this._ptr_var != num21)
          {
            this._ptr_var = num21;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ptr_var"));
          }
        }

        /// <summary>
        /// Serialises the block into ba at pos in the exact layout InitBlockDetails reads: 21
        /// four-byte values, then the BlockId/ValSel pair of each of the 17 inputs. It leaves pos
        /// after those 118 bytes. ba must have room for them, or Buffer.BlockCopy or the indexer
        /// throws. Values are taken through the getters, which return the backing fields.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
          // x1 goes first at pos, matching offset 68 in the device layout.
          byte[] bytes1 = BitConverter.GetBytes(this.x1_var);
          Buffer.BlockCopy((Array) bytes1, 0, (Array) ba, pos, bytes1.Length);
          int num = pos + 4;
          byte[] bytes2 = BitConverter.GetBytes(this.x2_var);
          Buffer.BlockCopy((Array) bytes2, 0, (Array) ba, num, bytes2.Length);
          int pos1 = num + 4;
          byte[] bytes3 = BitConverter.GetBytes(this.x3_var);
          Buffer.BlockCopy((Array) bytes3, 0, (Array) ba, pos1, bytes3.Length);
          int pos2 = pos1 + 4;
          byte[] bytes4 = BitConverter.GetBytes(this.x4_var);
          Buffer.BlockCopy((Array) bytes4, 0, (Array) ba, pos2, bytes4.Length);
          int pos3 = pos2 + 4;
          byte[] bytes5 = BitConverter.GetBytes(this.x5_var);
          Buffer.BlockCopy((Array) bytes5, 0, (Array) ba, pos3, bytes5.Length);
          int pos4 = pos3 + 4;
          byte[] bytes6 = BitConverter.GetBytes(this.x6_var);
          Buffer.BlockCopy((Array) bytes6, 0, (Array) ba, pos4, bytes6.Length);
          int pos5 = pos4 + 4;
          byte[] bytes7 = BitConverter.GetBytes(this.x7_var);
          Buffer.BlockCopy((Array) bytes7, 0, (Array) ba, pos5, bytes7.Length);
          int pos6 = pos5 + 4;
          byte[] bytes8 = BitConverter.GetBytes(this.x8_var);
          Buffer.BlockCopy((Array) bytes8, 0, (Array) ba, pos6, bytes8.Length);
          int pos7 = pos6 + 4;
          byte[] bytes9 = BitConverter.GetBytes(this.x9_var);
          Buffer.BlockCopy((Array) bytes9, 0, (Array) ba, pos7, bytes9.Length);
          int pos8 = pos7 + 4;
          byte[] bytes10 = BitConverter.GetBytes(this.x10_var);
          Buffer.BlockCopy((Array) bytes10, 0, (Array) ba, pos8, bytes10.Length);
          int pos9 = pos8 + 4;
          byte[] bytes11 = BitConverter.GetBytes(this.min_var);
          Buffer.BlockCopy((Array) bytes11, 0, (Array) ba, pos9, bytes11.Length);
          int pos10 = pos9 + 4;
          byte[] bytes12 = BitConverter.GetBytes(this.max_var);
          Buffer.BlockCopy((Array) bytes12, 0, (Array) ba, pos10, bytes12.Length);
          int pos11 = pos10 + 4;
          byte[] bytes13 = BitConverter.GetBytes(this.mean_var);
          Buffer.BlockCopy((Array) bytes13, 0, (Array) ba, pos11, bytes13.Length);
          int pos12 = pos11 + 4;
          byte[] bytes14 = BitConverter.GetBytes(this.delta_var);
          Buffer.BlockCopy((Array) bytes14, 0, (Array) ba, pos12, bytes14.Length);
          int pos13 = pos12 + 4;
          // The int slots come from int getters, so GetBytes still yields four bytes and the
          // layout stays fixed.
          byte[] bytes15 = BitConverter.GetBytes(this.min_ch_var);
          Buffer.BlockCopy((Array) bytes15, 0, (Array) ba, pos13, bytes15.Length);
          int pos14 = pos13 + 4;
          byte[] bytes16 = BitConverter.GetBytes(this.max_ch_var);
          Buffer.BlockCopy((Array) bytes16, 0, (Array) ba, pos14, bytes16.Length);
          int pos15 = pos14 + 4;
          byte[] bytes17 = BitConverter.GetBytes(this.sen_mask_var);
          Buffer.BlockCopy((Array) bytes17, 0, (Array) ba, pos15, bytes17.Length);
          int pos16 = pos15 + 4;
          byte[] bytes18 = BitConverter.GetBytes(this.sen_default_var);
          Buffer.BlockCopy((Array) bytes18, 0, (Array) ba, pos16, bytes18.Length);
          int pos17 = pos16 + 4;
          byte[] bytes19 = BitConverter.GetBytes(this.mask_delta_var);
          Buffer.BlockCopy((Array) bytes19, 0, (Array) ba, pos17, bytes19.Length);
          int pos18 = pos17 + 4;
          byte[] bytes20 = BitConverter.GetBytes(this.interval_var);
          Buffer.BlockCopy((Array) bytes20, 0, (Array) ba, pos18, bytes20.Length);
          int pos19 = pos18 + 4;
          byte[] bytes21 = BitConverter.GetBytes(this.ptr_var);
          Buffer.BlockCopy((Array) bytes21, 0, (Array) ba, pos19, bytes21.Length);
          int num1 = pos19 + 4;
          // The connection bytes follow the values directly at pos + 84, starting with T_Impuls's
          // BlockId.
          ba[num1] = (byte) this.T_Impuls_Connection.BlockId;
          int pos20 = num1 + 1;
          ba[pos20] = (byte) this.T_Impuls_Connection.ValSel;
          int pos21 = pos20 + 1;
          ba[pos21] = (byte) this.Automask_Connection.BlockId;
          int pos22 = pos21 + 1;
          ba[pos22] = (byte) this.Automask_Connection.ValSel;
          int pos23 = pos22 + 1;
          ba[pos23] = (byte) this.Do_Impulse_Connection.BlockId;
          int pos24 = pos23 + 1;
          ba[pos24] = (byte) this.Do_Impulse_Connection.ValSel;
          int pos25 = pos24 + 1;
          ba[pos25] = (byte) this.X1_Connection.BlockId;
          int pos26 = pos25 + 1;
          ba[pos26] = (byte) this.X1_Connection.ValSel;
          int pos27 = pos26 + 1;
          ba[pos27] = (byte) this.X2_Connection.BlockId;
          int pos28 = pos27 + 1;
          ba[pos28] = (byte) this.X2_Connection.ValSel;
          int pos29 = pos28 + 1;
          ba[pos29] = (byte) this.X3_Connection.BlockId;
          int pos30 = pos29 + 1;
          ba[pos30] = (byte) this.X3_Connection.ValSel;
          int pos31 = pos30 + 1;
          ba[pos31] = (byte) this.X4_Connection.BlockId;
          int pos32 = pos31 + 1;
          ba[pos32] = (byte) this.X4_Connection.ValSel;
          int pos33 = pos32 + 1;
          ba[pos33] = (byte) this.X5_Connection.BlockId;
          int pos34 = pos33 + 1;
          ba[pos34] = (byte) this.X5_Connection.ValSel;
          int pos35 = pos34 + 1;
          ba[pos35] = (byte) this.X6_Connection.BlockId;
          int pos36 = pos35 + 1;
          ba[pos36] = (byte) this.X6_Connection.ValSel;
          int pos37 = pos36 + 1;
          ba[pos37] = (byte) this.X7_Connection.BlockId;
          int pos38 = pos37 + 1;
          ba[pos38] = (byte) this.X7_Connection.ValSel;
          int pos39 = pos38 + 1;
          ba[pos39] = (byte) this.X8_Connection.BlockId;
          int pos40 = pos39 + 1;
          ba[pos40] = (byte) this.X8_Connection.ValSel;
          int pos41 = pos40 + 1;
          ba[pos41] = (byte) this.X9_Connection.BlockId;
          int pos42 = pos41 + 1;
          ba[pos42] = (byte) this.X9_Connection.ValSel;
          int pos43 = pos42 + 1;
          ba[pos43] = (byte) this.X10_Connection.BlockId;
          int pos44 = pos43 + 1;
          ba[pos44] = (byte) this.X10_Connection.ValSel;
          int pos45 = pos44 + 1;
          ba[pos45] = (byte) this.Sen_Mask_Connection.BlockId;
          int pos46 = pos45 + 1;
          ba[pos46] = (byte) this.Sen_Mask_Connection.ValSel;
          int pos47 = pos46 + 1;
          ba[pos47] = (byte) this.Sen_Default_Connection.BlockId;
          int pos48 = pos47 + 1;
          ba[pos48] = (byte) this.Sen_Default_Connection.ValSel;
          int pos49 = pos48 + 1;
          ba[pos49] = (byte) this.Mask_Delta_Connection.BlockId;
          int pos50 = pos49 + 1;
          ba[pos50] = (byte) this.Mask_Delta_Connection.ValSel;
          int pos51 = pos50 + 1;
          ba[pos51] = (byte) this.Interval_Connection.BlockId;
          int pos52 = pos51 + 1;
          ba[pos52] = (byte) this.Interval_Connection.ValSel;
          // pos ends 118 bytes after its starting value, the same advance as InitBlockDetails.
          pos = pos52 + 1;
        }

        /// <summary>
        /// Bit 0 of DigiStateIn as a bool. The setter only changes the local word and raises a
        /// change event when the bit actually flips; it sends nothing to the device, which
        /// WriteInValaue does. Clearing ANDs with 65534, every bit but bit 0, so the other inputs
        /// survive: 0b111 becomes 0b110.
        /// </summary>
        public bool digin_T_Impuls
        {
          get => ((int) this.DigiStateIn & 1) != 0;
          set
          {
			      bool bit = ((int) this.DigiStateIn & 1) != 0;
            if (value == bit)
            {
				      return;
            }
            if (value)
            {
              this.DigiStateIn |= (UInt16)1;
            }
            else
            {
              this.DigiStateIn &= (UInt16) 65534;
            }
            this.OnPropertyChanged(nameof (digin_T_Impuls));
          }
        }

        /// <summary>
        /// Same pattern on bit 1: 65533 keeps every bit but bit 1, so 0b111 becomes 0b101.
        /// </summary>
        public bool digin_Automask
        {
          get => ((int) this.DigiStateIn & 2) != 0;
          set
          {
			      bool bit = ((int) this.DigiStateIn & 2) != 0;
            if (value == bit)
				      return;
            if (value)
            {
              this.DigiStateIn |= (UInt16) 2;
            }
            else
            {
              this.DigiStateIn &= (UInt16) 65533;
            }
            this.OnPropertyChanged(nameof (digin_Automask));
          }
        }

        /// <summary>
        /// Bit 2: 65531 keeps every bit but bit 2, so 0b111 becomes 0b011.
        /// </summary>
        public bool digin_Do_Impulse
        {
          get => ((int) this.DigiStateIn & 4) != 0;
          set
          {
			      bool bit = ((int) this.DigiStateIn & 4) != 0;
            if (value == bit)
				      return;
            if (value)
            {
              this.DigiStateIn |= (UInt16) 4;
            }
            else
            {
              this.DigiStateIn &= (UInt16) 65531;
            }
            this.OnPropertyChanged(nameof (digin_Do_Impulse));
          }
        }

        /// <summary>
        /// Read-only view of bit 0 of DigiStateOut, the Recalc output; this class raises no change
        /// event for it.
        /// </summary>
        public bool digout_Recalc => ((int) this.DigiStateOut & 1) != 0;

        /// <summary>
        /// Every value property follows one pattern. If the new value equals the field, it returns
        /// with no effect. Otherwise, when Device and its commands exist, it sends the four bytes
        /// to Id * 200 + offset, then stores the value and raises PropertyChanged. Example: Id 3
        /// and x1 = 2.5f sends the bytes of 2.5f to address 668. Because the device write comes
        /// first, a call that throws leaves the field unchanged.
        /// </summary>
        public float x1_var
        {
          get => this._x1_var;
          set
          {
            // The cast to double does not change the comparison. 0.0f and -0.0f count as equal, so
            // switching between them is neither stored nor sent.
            if ((double) this._x1_var == (double) value)
              return;
            // Both Device and Device.commands are checked, so a block with no device attached just
            // keeps the value locally.
            if (this.Device != null && this.Device.commands != null)
            {
              this.Device.commands.umsr_BlockSetBlockConfig((uint) ((int) this.Id * 200 + 68), 4U, BitConverter.GetBytes(value));
            }
            this._x1_var = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x1_var"));
          }
        }

        public float x2_var
        {
          get => this._x2_var;
          set
          {
            if ((double) this._x2_var == (double) value)
              return;
            if (this.Device != null && this.Device.commands != null)
            {
              this.Device.commands.umsr_BlockSetBlockConfig((uint) ((int) this.Id * 200 + 72), 4U, BitConverter.GetBytes(value));
            }
            this._x2_var = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x2_var"));
          }
        }

        public float x3_var
        {
          get => this._x3_var;
          set
          {
            if ((double) this._x3_var == (double) value)
              return;
            if (this.Device != null && this.Device.commands != null)
            {
              this.Device.commands.umsr_BlockSetBlockConfig((uint) ((int) this.Id * 200 + 76), 4U, BitConverter.GetBytes(value));
            }
            this._x3_var = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x3_var"));
          }
        }

        public float x4_var
        {
          get => this._x4_var;
          set
          {
            if ((double) this._x4_var == (double) value)
              return;
            if (this.Device != null && this.Device.commands != null)
            {
              this.Device.commands.umsr_BlockSetBlockConfig((uint) ((int) this.Id * 200 + 80), 4U, BitConverter.GetBytes(value));
            }
            this._x4_var = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x4_var"));
          }
        }

        /// <summary>
        /// Offset 84: with Id 1 the write goes to address 284.
        /// </summary>
        public float x5_var
        {
          get => this._x5_var;
          set
          {
            if ((double) this._x5_var == (double) value)
              return;
            if (this.Device != null && this.Device.commands != null)
            {
              this.Device.commands.umsr_BlockSetBlockConfig((uint) ((int) this.Id * 200 + 84), 4U, BitConverter.GetBytes(value));
            }
            this._x5_var = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x5_var"));
          }
        }

        public float x6_var
        {
          get => this._x6_var;
          set
          {
            if ((double) this._x6_var == (double) value)
              return;
            if (this.Device != null && this.Device.commands != null)
            {
              this.Device.commands.umsr_BlockSetBlockConfig((uint) ((int) this.Id * 200 + 88), 4U, BitConverter.GetBytes(value));
            }
            this._x6_var = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x6_var"));
          }
        }

        public float x7_var
        {
          get => this._x7_var;
          set
          {
            if ((double) this._x7_var == (double) value)
              return;
            if (this.Device != null && this.Device.commands != null)
            {
              this.Device.commands.umsr_BlockSetBlockConfig((uint) ((int) this.Id * 200 + 92), 4U, BitConverter.GetBytes(value));
            }
            this._x7_var = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x7_var"));
          }
        }

        public float x8_var
        {
          get => this._x8_var;
          set
          {
            if ((double) this._x8_var == (double) value)
              return;
            if (this.Device != null && this.Device.commands != null)
            {
              this.Device.commands.umsr_BlockSetBlockConfig((uint) ((int) this.Id * 200 + 96), 4U, BitConverter.GetBytes(value));
            }
            this._x8_var = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x8_var"));
          }
        }

        public float x9_var
        {
          get => this._x9_var;
          set
          {
            if ((double) this._x9_var == (double) value)
              return;
            if (this.Device != null && this.Device.commands != null)
            {
              this.Device.commands.umsr_BlockSetBlockConfig((uint) ((int) this.Id * 200 + 100), 4U, BitConverter.GetBytes(value));
            }
            this._x9_var = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x9_var"));
          }
        }

        /// <summary>
        /// x10 is the last sensor slot at offset 104, so Id 4 writes address 904.
        /// </summary>
        public float x10_var
        {
          get => this._x10_var;
          set
          {
            if ((double) this._x10_var == (double) value)
              return;
            if (this.Device != null && this.Device.commands != null)
            {
              this.Device.commands.umsr_BlockSetBlockConfig((uint) ((int) this.Id * 200 + 104), 4U, BitConverter.GetBytes(value));
            }
            this._x10_var = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x10_var"));
          }
        }

        /// <summary>
        /// A result value, yet setting it still writes offset 108 on the device, the same as an
        /// input.
        /// </summary>
        public float min_var
        {
          get => this._min_var;
          set
          {
            if ((double) this._min_var == (double) value)
              return;
            if (this.Device != null && this.Device.commands != null)
            {
              this.Device.commands.umsr_BlockSetBlockConfig((uint) ((int) this.Id * 200 + 108), 4U, BitConverter.GetBytes(value));
            }
            this._min_var = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("min_var"));
          }
        }

        public float max_var
        {
          get => this._max_var;
          set
          {
            if ((double) this._max_var == (double) value)
              return;
            if (this.Device != null && this.Device.commands != null)
            {
              this.Device.commands.umsr_BlockSetBlockConfig((uint) ((int) this.Id * 200 + 112), 4U, BitConverter.GetBytes(value));
            }
            this._max_var = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("max_var"));
          }
        }

        public float mean_var
        {
          get => this._mean_var;
          set
          {
            if ((double) this._mean_var == (double) value)
              return;
            if (this.Device != null && this.Device.commands != null)
            {
              this.Device.commands.umsr_BlockSetBlockConfig((uint) ((int) this.Id * 200 + 116), 4U, BitConverter.GetBytes(value));
            }
            this._mean_var = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("mean_var"));
          }
        }

        public float delta_var
        {
          get => this._delta_var;
          set
          {
            if ((double) this._delta_var == (double) value)
              return;
            if (this.Device != null && this.Device.commands != null)
            {
              this.Device.commands.umsr_BlockSetBlockConfig((uint) ((int) this.Id * 200 + 120), 4U, BitConverter.GetBytes(value));
            }
            this._delta_var = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("delta_var"));
          }
        }

        /// <summary>
        /// Int properties compare exactly and send the Int32 in host byte order.
        /// </summary>
        public int min_ch_var
        {
          get => this._min_ch_var;
          set
          {
            // Setting the same channel index twice sends it only once, because the second call
            // returns at the equality check.
            if (this._min_ch_var == value)
              return;
            if (this.Device != null && this.Device.commands != null)
            {
              this.Device.commands.umsr_BlockSetBlockConfig((uint) ((int) this.Id * 200 + 124), 4U, BitConverter.GetBytes(value));
            }
            this._min_ch_var = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("min_ch_var"));
          }
        }

        public int max_ch_var
        {
          get => this._max_ch_var;
          set
          {
            if (this._max_ch_var == value)
              return;
            if (this.Device != null && this.Device.commands != null)
            {
              this.Device.commands.umsr_BlockSetBlockConfig((uint) ((int) this.Id * 200 + 128), 4U, BitConverter.GetBytes(value));
            }
            this._max_ch_var = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("max_ch_var"));
          }
        }

        /// <summary>
        /// The mask is written as an Int32: 1023 sends 0xFF 0x03 0x00 0x00 on a little-endian host.
        /// </summary>
        public int sen_mask_var
        {
          get => this._sen_mask_var;
          set
          {
            if (this._sen_mask_var == value)
              return;
            if (this.Device != null && this.Device.commands != null)
            {
              this.Device.commands.umsr_BlockSetBlockConfig((uint) ((int) this.Id * 200 + 132), 4U, BitConverter.GetBytes(value));
            }
            this._sen_mask_var = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("sen_mask_var"));
          }
        }

        public float sen_default_var
        {
          get => this._sen_default_var;
          set
          {
            if ((double) this._sen_default_var == (double) value)
              return;
            if (this.Device != null && this.Device.commands != null)
            {
              this.Device.commands.umsr_BlockSetBlockConfig((uint) ((int) this.Id * 200 + 136), 4U, BitConverter.GetBytes(value));
            }
            this._sen_default_var = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("sen_default_var"));
          }
        }

        public float mask_delta_var
        {
          get => this._mask_delta_var;
          set
          {
            if ((double) this._mask_delta_var == (double) value)
              return;
            if (this.Device != null && this.Device.commands != null)
            {
              this.Device.commands.umsr_BlockSetBlockConfig((uint) ((int) this.Id * 200 + 140), 4U, BitConverter.GetBytes(value));
            }
            this._mask_delta_var = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("mask_delta_var"));
          }
        }

        /// <summary>
        /// interval is sent as an Int32 at offset 144, and any int, negative included, passes
        /// through unchanged.
        /// </summary>
        public int interval_var
        {
          get => this._interval_var;
          set
          {
            if (this._interval_var == value)
              return;
            if (this.Device != null && this.Device.commands != null)
            {
              this.Device.commands.umsr_BlockSetBlockConfig((uint) ((int) this.Id * 200 + 144), 4U, BitConverter.GetBytes(value));
            }
            this._interval_var = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("interval_var"));
          }
        }

        /// <summary>
        /// Offset 148 is the last four-byte slot; the input wiring starts right after it at 152.
        /// </summary>
        public int ptr_var
        {
          get => this._ptr_var;
          set
          {
            if (this._ptr_var == value)
              return;
            if (this.Device != null && this.Device.commands != null)
            {
              this.Device.commands.umsr_BlockSetBlockConfig((uint) ((int) this.Id * 200 + 148), 4U, BitConverter.GetBytes(value));
            }
            this._ptr_var = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ptr_var"));
          }
        }

        /// <summary>
        /// Rebuilds InConnectionList (17 inputs in InIndex order), OutConnectionList (19 outputs)
        /// and InternVariableList (ptr only). Each input's BlockId is reset to 255 and its ValSel
        /// to 0 along the way, so calling this after wiring has been loaded discards that wiring.
        /// The four counts come from filtering on dig_type: 14 numeric and 3 digital inputs, 17
        /// numeric and 2 digital outputs.
        /// </summary>
        public void InitConnektionLists()
        {
          List<umsrBlockConnection> source1 = new List<umsrBlockConnection>();
          List<umsrBlockConnection> source2 = new List<umsrBlockConnection>();
          List<umsrInternVarDesc> source3 = new List<umsrInternVarDesc>();
        // Inputs are added in InIndex order 0..16, which is also the order of the pairs in the
        // byte image, so keep the three aligned when adding an input.
        this.T_Impuls_Connection.BlockId = (byte) 255;
        this.T_Impuls_Connection.ValSel = (byte) 0;
        source1.Add(this.T_Impuls_Connection);
        this.Automask_Connection.BlockId = (byte) 255;
        this.Automask_Connection.ValSel = (byte) 0;
        source1.Add(this.Automask_Connection);
        this.Do_Impulse_Connection.BlockId = (byte) 255;
        this.Do_Impulse_Connection.ValSel = (byte) 0;
        source1.Add(this.Do_Impulse_Connection);
        this.X1_Connection.BlockId = (byte) 255;
        this.X1_Connection.ValSel = (byte) 0;
        source1.Add(this.X1_Connection);
        this.X2_Connection.BlockId = (byte) 255;
        this.X2_Connection.ValSel = (byte) 0;
        source1.Add(this.X2_Connection);
        this.X3_Connection.BlockId = (byte) 255;
        this.X3_Connection.ValSel = (byte) 0;
        source1.Add(this.X3_Connection);
        this.X4_Connection.BlockId = (byte) 255;
        this.X4_Connection.ValSel = (byte) 0;
        source1.Add(this.X4_Connection);
        this.X5_Connection.BlockId = (byte) 255;
        this.X5_Connection.ValSel = (byte) 0;
        source1.Add(this.X5_Connection);
        this.X6_Connection.BlockId = (byte) 255;
        this.X6_Connection.ValSel = (byte) 0;
        source1.Add(this.X6_Connection);
        this.X7_Connection.BlockId = (byte) 255;
        this.X7_Connection.ValSel = (byte) 0;
        source1.Add(this.X7_Connection);
        this.X8_Connection.BlockId = (byte) 255;
        this.X8_Connection.ValSel = (byte) 0;
        source1.Add(this.X8_Connection);
        this.X9_Connection.BlockId = (byte) 255;
        this.X9_Connection.ValSel = (byte) 0;
        source1.Add(this.X9_Connection);
        this.X10_Connection.BlockId = (byte) 255;
        this.X10_Connection.ValSel = (byte) 0;
        source1.Add(this.X10_Connection);
        this.Sen_Mask_Connection.BlockId = (byte) 255;
        this.Sen_Mask_Connection.ValSel = (byte) 0;
        source1.Add(this.Sen_Mask_Connection);
        this.Sen_Default_Connection.BlockId = (byte) 255;
        this.Sen_Default_Connection.ValSel = (byte) 0;
        source1.Add(this.Sen_Default_Connection);
        this.Mask_Delta_Connection.BlockId = (byte) 255;
        this.Mask_Delta_Connection.ValSel = (byte) 0;
        source1.Add(this.Mask_Delta_Connection);
        this.Interval_Connection.BlockId = (byte) 255;
        this.Interval_Connection.ValSel = (byte) 0;
        source1.Add(this.Interval_Connection);
        // Outputs are added in ConID order: 0, 16, then 32..48.
        source2.Add(this.Recalc_OutConnection);
        source2.Add(this.NotRecalc_Connection);
        source2.Add(this.X1_OutConnection);
        source2.Add(this.X2_OutConnection);
        source2.Add(this.X3_OutConnection);
        source2.Add(this.X4_OutConnection);
        source2.Add(this.X5_OutConnection);
        source2.Add(this.X6_OutConnection);
        source2.Add(this.X7_OutConnection);
        source2.Add(this.X8_OutConnection);
        source2.Add(this.X9_OutConnection);
        source2.Add(this.X10_OutConnection);
        source2.Add(this.Min_OutConnection);
        source2.Add(this.Max_OutConnection);
        source2.Add(this.Mean_OutConnection);
        source2.Add(this.Delta_OutConnection);
        source2.Add(this.Min_Ch_OutConnection);
        source2.Add(this.Max_Ch_OutConnection);
        source2.Add(this.Sen_Mask_OutConnection);
        source3.Add(this.Ptr_InternVarDesc);
        // Anything that is not dig_type counts as numeric, so float, int and intBin connections
        // all land in the numeric counts.
        this.NumericOutConnectionCount = source2.Where<umsrBlockConnection>((Func<umsrBlockConnection, bool>) (b => b.DataType != BlockConnectionDataTyp.dig_type)).Count<umsrBlockConnection>();
        this.NumericInConnectionCout = source1.Where<umsrBlockConnection>((Func<umsrBlockConnection, bool>) (b => b.DataType != BlockConnectionDataTyp.dig_type)).Count<umsrBlockConnection>();
        this.DigitalOutConnectionCount = source2.Where<umsrBlockConnection>((Func<umsrBlockConnection, bool>) (b => b.DataType == BlockConnectionDataTyp.dig_type)).Count<umsrBlockConnection>();
        this.DigitalInConnectionCount = source1.Where<umsrBlockConnection>((Func<umsrBlockConnection, bool>) (b => b.DataType == BlockConnectionDataTyp.dig_type)).Count<umsrBlockConnection>();
        // Every input and output gets this block as parentblock; the internal variable is not
        // given one.
        foreach (umsrBlockConnection umsrBlockConnection in source1)
            umsrBlockConnection.parentblock = (umsrBlock) this;
        foreach (umsrBlockConnection umsrBlockConnection in source2)
            umsrBlockConnection.parentblock = (umsrBlock) this;
        // New arrays are created on every call, but they hold the same connection objects declared
        // above.
        this.InConnectionList = source1.ToArray();
        this.OutConnectionList = source2.ToArray();
        this.InternVariableList = source3.ToArray();
        }

        /// <summary>
        /// Reads input valsel 0..16 (each input's InIndex) as a bool. Digital inputs test their
        /// DigiStateIn bit, and numeric ones are true when nonzero: x1 = 0.001f gives true,
        /// sen_mask 0 gives false. Any other valsel returns false and leaves val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
          switch (valsel)
          {
              // valsel 0..2 use the same bit masks as the digin_* properties.
              case 0:
                  val = ((int) this.DigiStateIn & 1) != 0;
                  break;
              case 1:
                  val = ((int) this.DigiStateIn & 2) != 0;
                  break;
              case 2:
                  val = ((int) this.DigiStateIn & 4) != 0;
                  break;
              // valsel 3..12 are x1..x10 in order.
              case 3:
                  val = (double) this.x1_var != 0.0;
                  break;
              case 4:
                  val = (double) this.x2_var != 0.0;
                  break;
              case 5:
                  val = (double) this.x3_var != 0.0;
                  break;
              case 6:
                  val = (double) this.x4_var != 0.0;
                  break;
              case 7:
                  val = (double) this.x5_var != 0.0;
                  break;
              case 8:
                  val = (double) this.x6_var != 0.0;
                  break;
              case 9:
                  val = (double) this.x7_var != 0.0;
                  break;
              case 10:
                  val = (double) this.x8_var != 0.0;
                  break;
              case 11:
                  val = (double) this.x9_var != 0.0;
                  break;
              case 12:
                  val = (double) this.x10_var != 0.0;
                  break;
              // 13 is the mask, an int, tested directly against zero.
              case 13:
                  val = this.sen_mask_var != 0;
                  break;
              case 14:
                  val = (double) this.sen_default_var != 0.0;
                  break;
              case 15:
                  val = (double) this.mask_delta_var != 0.0;
                  break;
              case 16:
                  val = this.interval_var != 0;
                  break;
              default:
                  return false;
          }
          return true;
        }

        /// <summary>
        /// The same indices as an int: bits become 0 or 1, floats are truncated toward zero (2.9f
        /// gives 2, -2.9f gives -2), and ints pass unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
          switch (valsel)
          {
              case 0:
                  val = ((int) this.DigiStateIn & 1) != 0 ? 1 : 0;
                  break;
              case 1:
                  val = ((int) this.DigiStateIn & 2) != 0 ? 1 : 0;
                  break;
              case 2:
                  val = ((int) this.DigiStateIn & 4) != 0 ? 1 : 0;
                  break;
              case 3:
                  // A float-to-int cast truncates. In unchecked code a value beyond the int range
                  // gives an unspecified result.
                  val = (int) this.x1_var;
                  break;
              case 4:
                  val = (int) this.x2_var;
                  break;
              case 5:
                  val = (int) this.x3_var;
                  break;
              case 6:
                  val = (int) this.x4_var;
                  break;
              case 7:
                  val = (int) this.x5_var;
                  break;
              case 8:
                  val = (int) this.x6_var;
                  break;
              case 9:
                  val = (int) this.x7_var;
                  break;
              case 10:
                  val = (int) this.x8_var;
                  break;
              case 11:
                  val = (int) this.x9_var;
                  break;
              case 12:
                  val = (int) this.x10_var;
                  break;
              case 13:
                  val = this.sen_mask_var;
                  break;
              case 14:
                  val = (int) this.sen_default_var;
                  break;
              case 15:
                  val = (int) this.mask_delta_var;
                  break;
              case 16:
                  val = this.interval_var;
                  break;
              default:
                  return false;
          }
          return true;
        }

        /// <summary>
        /// Float view: bits become 1f or 0f, and sen_mask and interval are converted, exactly up to
        /// 2^24 in magnitude.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
          switch (valsel)
          {
              case 0:
                  val = ((int) this.DigiStateIn & 1) != 0 ? 1f : 0.0f;
                  break;
              case 1:
                  val = ((int) this.DigiStateIn & 2) != 0 ? 1f : 0.0f;
                  break;
              case 2:
                  val = ((int) this.DigiStateIn & 4) != 0 ? 1f : 0.0f;
                  break;
              case 3:
                  val = this.x1_var;
                  break;
              case 4:
                  val = this.x2_var;
                  break;
              case 5:
                  val = this.x3_var;
                  break;
              case 6:
                  val = this.x4_var;
                  break;
              case 7:
                  val = this.x5_var;
                  break;
              case 8:
                  val = this.x6_var;
                  break;
              case 9:
                  val = this.x7_var;
                  break;
              case 10:
                  val = this.x8_var;
                  break;
              case 11:
                  val = this.x9_var;
                  break;
              case 12:
                  val = this.x10_var;
                  break;
              case 13:
                  val = (float) this.sen_mask_var;
                  break;
              case 14:
                  val = this.sen_default_var;
                  break;
              case 15:
                  val = this.mask_delta_var;
                  break;
              case 16:
                  val = (float) this.interval_var;
                  break;
              default:
                  return false;
          }
          return true;
        }

        /// <summary>
        /// Double view of the same inputs. There is no success flag, so an unknown valsel returns
        /// 0.0, which cannot be told apart from an input that really is zero.
        /// </summary>
        public override double GetInConValue(int valsel)
        {

          switch (valsel)
          {
              case 0:
                  // The masked int is cast to double before the != test, and the result is still
                  // 1.0 when the bit is set and 0.0 otherwise.
                  return (double)((int)this.DigiStateIn & 1) != 0 ? 1.0 : 0.0;

              case 1:
                  return (double)((int)this.DigiStateIn & 2) != 0 ? 1.0 : 0.0;
              default:
                  if (valsel == 2)
                  {
                      return (double)((int)this.DigiStateIn & 4) != 0 ? 1.0 : 0.0;
                  }
                  switch (valsel)
                  {
                      case 3:
                          return (double)this.x1_var;

                      case 4:
                          return (double)this.x2_var;

                      case 5:
                          return (double)this.x3_var;

                      case 6:
                          return (double)this.x4_var;

                      case 7:
                          return (double)this.x5_var;

                      case 8:
                          return (double)this.x6_var;

                      case 9:
                          return (double)this.x7_var;

                      case 10:
                          return (double)this.x8_var;

                      case 11:
                          return (double)this.x9_var;

                      case 12:
                          return (double)this.x10_var;

                      case 13:
                          return (double)this.sen_mask_var;

                      case 14:
                          return (double)this.sen_default_var;

                      case 15:
                          return (double)this.mask_delta_var;

                      case 16:
                          return (double)this.interval_var;

                      default:
                          return 0.0;

                  }
          }
        }

        /// <summary>
        /// Writes input valsel from a bool. Digital inputs change DigiStateIn directly, without the
        /// change event the digin_* setters raise and without a device write. Numeric inputs go
        /// through their setters, so true stores 1 and false 0 and, if the value changed, it is
        /// also sent to the device. Any valsel outside 0..16 changes nothing.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
          switch (valsel)
          {
              case 0:
                  if (val)
                  {
                    // The break after setting the bit skips the clearing line below.
                    this.DigiStateIn |= (ushort) 1;
                    break;
                  }
                  this.DigiStateIn &= (ushort) 65534;
                  break;
              case 1:
                  if (val)
                  {
                    this.DigiStateIn |= (ushort) 2;
                    break;
                  }
                  this.DigiStateIn &= (ushort) 65533;
                  break;
              default:
                  if (valsel == 2)
                  {
                    if (val)
                    {
                      this.DigiStateIn |= (ushort) 4;
                      break;
                    }
                    this.DigiStateIn &= (ushort) 65531;
                    break;
                  }
                  // Numeric indices fall into a second switch, where values outside 3..16 match no
                  // case.
                  switch (valsel)
                  {
                      case 3:
                          // The x1_var setter stores 1 or 0, so a change also reaches the device.
                          x1_var = val ? 1 : 0;
                          break;

                      case 4:
                              x2_var = val ? 1 : 0;
                              break;

                      case 5:
                              x3_var = val ? 1 : 0;
                              break;

                      case 6:
                              x4_var = val ? 1 : 0;
                              break;

                      case 7:
                              x5_var = val ? 1 : 0;
                              break;

                      case 8:
                              x6_var = val ? 1 : 0;
                              break;

                      case 9:
                              x7_var = val ? 1 : 0;
                              break;

                      case 10:
                              x8_var = val ? 1 : 0;
                              break;

                      case 11:
                              x9_var = val ? 1 : 0;
                              break;

                      case 12:
                              x10_var = val ? 1 : 0;
                              break;

                      case 13:
                              sen_mask_var = val ? 1 : 0;
                              break;

                      case 14:
                              sen_default_var = val ? 1 : 0;
                              break;

                      case 15:
                              mask_delta_var = val ? 1 : 0;
                              break;

                      case 16:
                              interval_var = val ? 1 : 0;
                              break;
                  }
                  break;
          }
        }

        /// <summary>
        /// int version: digital inputs treat any nonzero value as set, so 5 sets the bit. Numeric
        /// inputs are converted to float, which is exact only up to 16777216 in magnitude, so
        /// 16777217 becomes 16777216. sen_mask and interval keep the int as it is.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
          switch (valsel)
          {
              case 0:
                  if (val != 0)
                  {
                    this.DigiStateIn |= (UInt16) 1;
                    break;
                  }
                  this.DigiStateIn &= (UInt16) 65534;
                  break;
              case 1:
                  if (val != 0)
                  {
                    this.DigiStateIn |= (UInt16) 2;
                    break;
                  }
                  this.DigiStateIn &= (UInt16) 65533;
                  break;
              default:
                  if (valsel == 2)
                  {
                    if (val != 0)
                    {
                      this.DigiStateIn |= (UInt16) 4;
                      break;
                    }
                    this.DigiStateIn &= (UInt16) 65531;
                    break;
                  }
                  switch (valsel)
                  {
                      case 3:
                          // The int converts implicitly to float here, the same as the explicit
                          // casts in the other cases.
                          x1_var = val;
                          break;

                      case 4:
                            x2_var = (float) val;
                            break;

                      case 5:
                            x3_var = (float) val;
                            break;

                      case 6:
                            x4_var = (float) val;
                            break;

                      case 7:
                            x5_var = (float) val;
                            break;

                      case 8:
                            x6_var = (float) val;
                            break;

                      case 9:
                            x7_var = (float) val;
                            break;

                      case 10:
                            x8_var = (float) val;
                            break;

                      case 11:
                            x9_var = (float) val;
                            break;

                      case 12:
                            x10_var = (float) val;
                            break;

                      case 13:
                            sen_mask_var = val;
                            break;

                      case 14:
                            sen_default_var = (float) val;
                            break;

                      case 15:
                            mask_delta_var = (float) val;
                            break;

                      case 16:
                            interval_var = val;
                            break;
                  }
                  break;
          }
        }

        /// <summary>
        /// float version: a digital bit is set for any value other than 0.0, NaN included, while
        /// -0.0f clears it. sen_mask and interval are truncated toward zero, so 3.7f stores 3.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
          switch (valsel)
          {
              case 0:
                  if ((double) val != 0.0)
                  {
                    this.DigiStateIn |= (UInt16) 1;
                    break;
                  }
                  this.DigiStateIn &= (UInt16) 65534;
                  break;
              case 1:
                  if ((double) val != 0.0)
                  {
                    this.DigiStateIn |= (UInt16) 2;
                    break;
                  }
                  this.DigiStateIn &= (UInt16) 65533;
                  break;
              default:
                  if (valsel == 2)
                  {
                    if ((double) val != 0.0)
                    {
                      this.DigiStateIn |= (UInt16) 4;
                      break;
                    }
                    this.DigiStateIn &= (UInt16) 65531;
                    break;
                  }
                  switch (valsel)
                  {
                      case 3:
                          this.x1_var = val;
                          break;

                      case 4:
                                    x2_var = (float)val;
                                    break;

                      case 5:
                                    x3_var = (float)val;
                                    break;

                      case 6:
                                    x4_var = (float)val;
                                    break;

                      case 7:
                                    x5_var = (float)val;
                                    break;

                      case 8:
                                    x6_var = (float)val;
                                    break;

                      case 9:
                                    x7_var = (float)val;
                                    break;

                      case 10:
                                    x8_var = (float)val;
                                    break;

                      case 11:
                                    x9_var = (float)val;
                                    break;

                      case 12:
                                    x10_var = (float)val;
                                    break;

                      case 13:
                                    sen_mask_var = (int)val;
                                    break;

                      case 14:
                                    sen_default_var = (float)val;
                                    break;

                      case 15:
                                    mask_delta_var = (float)val;
                                    break;

                      case 16:
                                    interval_var = (int)val;
                                    break;
                  }
                  break;
          }
        }

        /// <summary>
        /// Sends one input's current local value to the device. Inputs 0..2 all send the whole
        /// DigiStateIn word at DigiStateInAddrOffset, so writing one digital input also writes the
        /// other two bits. Numeric inputs send four bytes at Id * 200 plus the matching memaddr
        /// field; valsel 13 with Id 2 writes address 532.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // DataUpdateLock belongs to umsrBlock, not to this instance, so the wait covers every
            // block. If the lock is not free within 1000 ms the method returns silently and
            // nothing is sent.
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;
            try
            {
                byte[] bytes = (byte[])null;
                int index = 0;
                switch (valsel)
                {
                    case 0:
                        // Cases 0, 1 and 2 are identical because the bit already sits in
                        // DigiStateIn and the whole word is sent.
                        bytes = BitConverter.GetBytes(this.DigiStateIn);
                        index = this.DigiStateInAddrOffset;
                        break;
                    case 1:
                        bytes = BitConverter.GetBytes(this.DigiStateIn);
                        index = this.DigiStateInAddrOffset;
                        break;
                    case 2:
                        bytes = BitConverter.GetBytes(this.DigiStateIn);
                        index = this.DigiStateInAddrOffset;
                        break;
                    case 3:
                        bytes = BitConverter.GetBytes(this.x1_var);
                        index = this.x1_var_memaddr;
                        break;
                    case 4:
                        bytes = BitConverter.GetBytes(this.x2_var);
                        index = this.x2_var_memaddr;
                        break;
                    case 5:
                        bytes = BitConverter.GetBytes(this.x3_var);
                        index = this.x3_var_memaddr;
                        break;
                    case 6:
                        bytes = BitConverter.GetBytes(this.x4_var);
                        index = this.x4_var_memaddr;
                        break;
                    case 7:
                        bytes = BitConverter.GetBytes(this.x5_var);
                        index = this.x5_var_memaddr;
                        break;
                    case 8:
                        bytes = BitConverter.GetBytes(this.x6_var);
                        index = this.x6_var_memaddr;
                        break;
                    case 9:
                        bytes = BitConverter.GetBytes(this.x7_var);
                        index = this.x7_var_memaddr;
                        break;
                    case 10:
                        bytes = BitConverter.GetBytes(this.x8_var);
                        index = this.x8_var_memaddr;
                        break;
                    case 11:
                        bytes = BitConverter.GetBytes(this.x9_var);
                        index = this.x9_var_memaddr;
                        break;
                    case 12:
                        bytes = BitConverter.GetBytes(this.x10_var);
                        index = this.x10_var_memaddr;
                        break;
                    case 13:
                        bytes = BitConverter.GetBytes(this.sen_mask_var);
                        index = this.sen_mask_var_memaddr;
                        break;
                    case 14:
                        bytes = BitConverter.GetBytes(this.sen_default_var);
                        index = this.sen_default_var_memaddr;
                        break;
                    case 15:
                        bytes = BitConverter.GetBytes(this.mask_delta_var);
                        index = this.mask_delta_var_memaddr;
                        break;
                    case 16:
                        bytes = BitConverter.GetBytes(this.interval_var);
                        index = this.interval_var_memaddr;
                        break;
                }
                // An unknown valsel leaves bytes null, and returning here still runs the finally
                // block that releases the lock.
                if (bytes == null)
                    return;
                // The length comes from the byte array, so digital and numeric writes can differ
                // in size while sharing one call.
                this.Device.commands.umsr_BlockSetBlockConfig((uint)((int)this.Id * 200 + index), (uint)bytes.Length, bytes);
            }
            finally
            {
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

      

        /// <summary>
        /// Reads output valsel as a bool: 0 is Recalc, 16 its inverse, 32..48 the values in
        /// OutConnectionList order, and 200 the block Status, true when nonzero. Any other valsel
        /// returns false and leaves val untouched.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
          switch (valsel)
          {
              case 0:
                  val = ((int) this.DigiStateOut & 1) != 0;
                  break;

              // 16 is the inverted Recalc, so a clear bit 0 in DigiStateOut gives true.
              case 16:
                  val = ((int) this.DigiStateOut & 1) == 0;
                  break;

              case 32:
                  val = (double) this.x1_var != 0.0;
                  break;

              case 33:
                  val = (double) this.x2_var != 0.0;
                  break;

              case 34:
                  val = (double) this.x3_var != 0.0;
                  break;

              case 35:
                  val = (double) this.x4_var != 0.0;
                  break;

              case 36:
                  val = (double) this.x5_var != 0.0;
                  break;

              case 37:
                  val = (double) this.x6_var != 0.0;
                  break;

              case 38:
                  val = (double) this.x7_var != 0.0;
                  break;

              case 39:
                  val = (double) this.x8_var != 0.0;
                  break;

              case 40:
                  val = (double) this.x9_var != 0.0;
                  break;

              case 41:
                  val = (double) this.x10_var != 0.0;
                  break;

              case 42:
                  val = (double) this.min_var != 0.0;
                  break;

              case 43:
                  val = (double) this.max_var != 0.0;
                  break;

              case 44:
                  val = (double) this.mean_var != 0.0;
                  break;

              case 45:
                  val = (double) this.delta_var != 0.0;
                  break;

              case 46:
                  val = this.min_ch_var != 0;
                  break;

              case 47:
                  val = this.max_ch_var != 0;
                  break;

              case 48:
                  val = this.sen_mask_var != 0;
                  break;

              default:
                  if (valsel == 200)
                  {
                    // 200 is answered with Status in all three GetConValue overloads.
                    val = this.Status != (byte) 0;
                    break;
                  }
                  return false;
          }
          return true;
        }

        /// <summary>
        /// int view: Recalc and its inverse become 1 or 0, float results are truncated toward zero
        /// (mean 7.8f gives 7), channel indices and the mask pass unchanged, and 200 widens the
        /// Status byte.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
          switch (valsel)
          {
              case 0:
                  val = ((int) this.DigiStateOut & 1) != 0 ? 1 : 0;
                  break;

              case 16:
                  val = ((int) this.DigiStateOut & 1) == 0 ? 1 : 0;
                  break;

              case 32:
                  val = (int) this.x1_var;
                  break;

              case 33:
                  val = (int) this.x2_var;
                  break;

              case 34:
                  val = (int) this.x3_var;
                  break;

              case 35:
                  val = (int) this.x4_var;
                  break;

              case 36:
                  val = (int) this.x5_var;
                  break;

              case 37:
                  val = (int) this.x6_var;
                  break;

              case 38:
                  val = (int) this.x7_var;
                  break;

              case 39:
                  val = (int) this.x8_var;
                  break;

              case 40:
                  val = (int) this.x9_var;
                  break;

              case 41:
                  val = (int) this.x10_var;
                  break;

              case 42:
                  val = (int) this.min_var;
                  break;

              case 43:
                  val = (int) this.max_var;
                  break;

              case 44:
                  val = (int) this.mean_var;
                  break;

              case 45:
                  val = (int) this.delta_var;
                  break;

              case 46:
                  val = this.min_ch_var;
                  break;

              case 47:
                  val = this.max_ch_var;
                  break;

              case 48:
                  val = this.sen_mask_var;
                  break;

              default:
                  if (valsel == 200)
                  {
                    val = (int) this.Status;
                    break;
                  }
                  return false;
          }
          return true;
        }

        /// <summary>
        /// float view of the same outputs: channel indices and the mask are converted, and Status
        /// becomes its byte value as a float.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
          switch (valsel)
          {
              case 0:
                  val = ((int) this.DigiStateOut & 1) != 0 ? 1f : 0.0f;
                  break;

              // 16 returns 1f when bit 0 is clear, the reverse of valsel 0.
              case 16:
                  val = ((int) this.DigiStateOut & 1) != 0 ? 0.0f : 1f;
                  break;

              case 32:
                  val = this.x1_var;
                  break;

              case 33:
                  val = this.x2_var;
                  break;

              case 34:
                  val = this.x3_var;
                  break;

              case 35:
                  val = this.x4_var;
                  break;

              case 36:
                  val = this.x5_var;
                  break;

              case 37:
                  val = this.x6_var;
                  break;

              case 38:
                  val = this.x7_var;
                  break;

              case 39:
                  val = this.x8_var;
                  break;

              case 40:
                  val = this.x9_var;
                  break;

              case 41:
                  val = this.x10_var;
                  break;

              case 42:
                  val = this.min_var;
                  break;

              case 43:
                  val = this.max_var;
                  break;

              case 44:
                  val = this.mean_var;
                  break;

              case 45:
                  val = this.delta_var;
                  break;

              case 46:
                  val = (float) this.min_ch_var;
                  break;

              case 47:
                  val = (float) this.max_ch_var;
                  break;

              case 48:
                  val = (float) this.sen_mask_var;
                  break;

              default:
                  if (valsel == 200)
                  {
                    val = (float) this.Status;
                    break;
                  }
                  return false;
          }
          return true;
        }

        /// <summary>
        /// Type of each output valsel, in step with the DataType of the out connections: 46 and 47
        /// are int, 48 is intBin, and 200 (Status) is int.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
          switch (valsel)
          {
              case 0:
              case 16:
                  return BlockConnectionDataTyp.dig_type;

              case 32:
              case 33:
              case 34:
              case 35:
              case 36:
              case 37:
              case 38:
              case 39:
              case 40:
              case 41:
              case 42:
              case 43:
              case 44:
              case 45:
                  return BlockConnectionDataTyp.float_type;

              case 46:
              case 47:
                  return BlockConnectionDataTyp.int_type;

              case 48:
                  return BlockConnectionDataTyp.intBin_type;

              // Any valsel not listed, for example the input indices 1..15, reports No.
              default:
                  return valsel == 200 ? BlockConnectionDataTyp.int_type : BlockConnectionDataTyp.No;
          }
        }

        /// <summary>
        /// The mask (13) is reported as intBin_type, as its connection is declared.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
          // Uses the input indices 0..16 of GetInConValue: 14 and 15 join the float group, and 16
          // is int, as Interval_Connection is declared.
          switch (valsel)
          {
              case 0:
              case 1:
              case 2:
                  return BlockConnectionDataTyp.dig_type;

              case 3:
              case 4:
              case 5:
              case 6:
              case 7:
              case 8:
              case 9:
              case 10:
              case 11:
              case 12:
              case 14:
              case 15:
                  return BlockConnectionDataTyp.float_type;

              case 13:
                  return BlockConnectionDataTyp.intBin_type;
              case 16:
                  return BlockConnectionDataTyp.int_type;

              default:
                  return BlockConnectionDataTyp.No;

          }
        }

        /// <summary>
        /// Shows mean_var rounded to MetaInfo.Format decimals (3 after SetDefaults) followed by
        /// MetaInfo.Unit, so 12.34567 shows as "12.346". Math.Round rounds midpoints to even by
        /// default, ToString uses the current culture's decimal separator, and a Format above 15
        /// makes Math.Round throw.
        /// </summary>
        public override string GetBlockValueText() => Math.Round((double) this.mean_var, (int) this.MetaInfo.Format).ToString() + this.MetaInfo.Unit;
    }
}
