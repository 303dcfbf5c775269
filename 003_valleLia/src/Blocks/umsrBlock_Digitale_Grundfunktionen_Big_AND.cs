/*
 * Holds the host-side state of a block with sixteen digital inputs, one digital result with an
 * inverted copy, and a 32-bit integer called bin_var, and maps that state to the selector numbers
 * other blocks use to reach its pins. The inputs live as bits 0 to 15 of the shared DigiStateIn
 * word, the result is read from bit 0 of DigiStateOut, and bin_var is kept in its own field.
 * Construction runs SetDefaults first, which rebuilds the connection lists and resets every
 * input's source, so any loading of connection data has to come after it. InitBlockDetails and
 * GetBlockDetails read and write the same 36-byte sequence: the bin value, then one source pair
 * per input. Changes reach the device in two ways: the bin_var setter writes its 4 bytes at
 * Id*200+68 straight away, while the SetInConValue overloads only edit DigiStateIn locally and
 * WriteInValaue later sends the whole word.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using valleLia;
using valleLia.Resources;

namespace valleLia.Blocks
{
    /// <summary>
    /// Block im AND (UND) Modus
    /// </summary>

    public class umsrBlock_Digitale_Grundfunktionen_Big_AND : umsrBlock
    {
        /// <summary>Selector values (valsel): inputs A-P are bits 0-15 (InIndex 0-15), out 0, inverted out 16, bin 32, status 200, as in Big_OR.</summary>
        private enum scv_Digit
        {
            /// <summary>
            /// Inputs A to P take selector values 0 to 15, which equal their bit index in
            /// DigiStateIn. The GetInConValue overloads and GetInConnectionDataTyp switch on these
            /// names, so a selector of n always reads bit n; for example a selector of 5 reads IN_F
            /// through the mask 1 &lt;&lt; 5 = 0x20.
            /// </summary>
            IN_A, IN_B, IN_C, IN_D, IN_E, IN_F, IN_G, IN_H, IN_I, IN_J, IN_K, IN_L, IN_M, IN_N, IN_O, IN_P,
            /// <summary>
            /// The IO_n_VAL names restart at 0, so IO_1_VAL equals IN_A and IO_16_VAL equals IN_P
            /// (15). The SetInConValue overloads and WriteInValaue switch on these aliases. They
            /// address exactly the same bits as the IN_ names, offset by one in their numbering:
            /// IO_n_VAL is bit n-1.
            /// </summary>
            IO_1_VAL = 0, IO_2_VAL, IO_3_VAL, IO_4_VAL, IO_5_VAL, IO_6_VAL, IO_7_VAL, IO_8_VAL, IO_9_VAL, IO_10_VAL, IO_11_VAL, IO_12_VAL, IO_13_VAL, IO_14_VAL, IO_15_VAL, IO_16_VAL,
            /// <summary>
            /// OUT_OUT reuses the value 0. A selector of 0 therefore means IN_A when passed to the
            /// input methods and the plain result when passed to GetConValue, and only the method
            /// being called decides which one applies. NOT_OUT (16), Bin_OUT (32) and STATUS (200)
            /// all lie above the input range 0 to 15, so none of them collides with an input
            /// selector.
            /// </summary>
            OUT_OUT = 0, NOT_OUT = 16, Bin_OUT = 32, STATUS = 200
        }
        /// <summary>
        /// These three small enums repeat the output selector numbers by value type: status,
        /// digital outputs and the integer output. The int and float GetConValue overloads and
        /// GetOutConnectionDataTyp switch on them, while the bool overload switches on scv_Digit.
        /// Their values must stay equal to the matching scv_Digit entries, or the overloads would
        /// disagree about which selector reaches which output.
        /// </summary>
        private enum DGAND_scv_int { STATUS = 200 }
        private enum DGAND_scv_dout { OUT_OUT = 0, NOT_OUT = 16 }
        private enum DGAND_scv_dint { Bin_OUT = 32 }
        /// <summary>
        /// Backing field for bin_var. InitBlockDetails and BlockDataDetailsUpdate assign it
        /// directly instead of going through the property, so a value that has just been read from
        /// a byte array is not written back to the device by the setter.
        /// </summary>
        private int _bin_var;

        // Fubctions.
        //--------------------------------------------
        // Init Bereich
        /// <inheritdoc />
        protected override string GetInitStatusDescription(byte code)
        {
            // Status code 0x10 gets this block's own description text. Every other code falls
            // through to the base class lookup below.
            switch (code)
            {
                //===================
                //BF = Block Funktion
                //===================
                //BF_digitale_grundfunktionen

                case 0x10:
                 return (API_Strings.BF_digitale_grundfunktionen__BIG_AND__Status_FUNCTION_UNAVAILABLE);
            }
            // Reached for every code other than 0x10, so the general status texts are resolved the
            // same way as for any other block.
            return (base.GetInitStatusDescription(code));
        }

        //---

        // din
        /// <summary>
        /// IN_A input, treated as bool (DigiStateIn, index: 0 )
        /// <remarks>default: 1</remarks>
        /// </summary>
        public umsrBlockConnection IN_A_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__BIG_AND__din__IN_A_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "IN_A_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "IN_A",
            conection_mem_offset_addr = 72,
            var_mem_offset_addr = 60,
            ConID = 0
        };

        /// <summary>
        /// IN_B input, treated as bool (DigiStateIn, index: 1)
        /// <remarks>default: 1</remarks>
        /// </summary>
        public umsrBlockConnection IN_B_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__BIG_AND__din__IN_B_Desc,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "IN_B_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "IN_B",
            conection_mem_offset_addr = 74,
            var_mem_offset_addr = 60,
            ConID = 1
        };


        /// <summary>
        /// IN_C input, treated as bool (DigiStateIn, index: 2 )
        /// <remarks>default: 1</remarks>
        /// </summary>
        public umsrBlockConnection IN_C_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__BIG_AND__din__IN_C_Desc,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "IN_C_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "IN_C",
            conection_mem_offset_addr = 76,
            var_mem_offset_addr = 60,
            ConID = 2
        };

        /// <summary>
        /// IN_D input, treated as bool (DigiStateIn, index: 3)
        /// <remarks>default: 1</remarks>
        /// </summary>
        public umsrBlockConnection IN_D_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__BIG_AND__din__IN_D_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "IN_D_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "IN_D",
            conection_mem_offset_addr = 78,
            var_mem_offset_addr = 60,
            ConID = 3
        };

        /// <summary>
        /// IN_E input, treated as bool (DigiStateIn, index: 4)
        /// <remarks>default: 1</remarks>
        /// </summary>
        public umsrBlockConnection IN_E_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__BIG_AND__din__IN_E_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit4",
            BindingConnectionVar = "IN_E_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "IN_E",
            conection_mem_offset_addr = 80,
            var_mem_offset_addr = 60,
            ConID = 4
        };

        /// <summary>
        /// IN_F input, treated as bool (DigiStateIn, index: 5)
        /// <remarks>default: 1</remarks>
        /// </summary>
        public umsrBlockConnection IN_F_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__BIG_AND__din__IN_F_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit5",
            BindingConnectionVar = "IN_F_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "IN_F",
            conection_mem_offset_addr = 82,
            var_mem_offset_addr = 60,
            ConID = 5
        };

        /// <summary>
        /// IN_G input, treated as bool (DigiStateIn, index: 6 )
        /// <remarks>default: 1</remarks>
        /// </summary>
        public umsrBlockConnection IN_G_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__BIG_AND__din__IN_G_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit6",
            BindingConnectionVar = "IN_G_Connection",
            InIndex = 6,
            IsIn = true,
            Label = "IN_G",
            conection_mem_offset_addr = 84,
            var_mem_offset_addr = 60,
            ConID = 6
        };

        /// <summary>
        /// IN_H input, treated as bool (DigiStateIn, index: 7 )
        /// <remarks>default: 1</remarks>
        /// </summary>
        public umsrBlockConnection IN_H_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__BIG_AND__din__IN_H_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit7",
            BindingConnectionVar = "IN_H_Connection",
            InIndex = 7,
            IsIn = true,
            Label = "IN_H",
            conection_mem_offset_addr = 86,
            var_mem_offset_addr = 60,
            ConID = 7
        };


        /// <summary>
        /// IN_I input, treated as bool (DigiStateIn, index: 8 )
        /// <remarks>default: 1</remarks>
        /// </summary>
        public umsrBlockConnection IN_I_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__BIG_AND__din__IN_I_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit8",
            BindingConnectionVar = "IN_I_Connection",
            InIndex = 8,
            IsIn = true,
            Label = "IN_I",
            conection_mem_offset_addr = 88,
            var_mem_offset_addr = 60,
            ConID = 8
        };

        /// <summary>
        /// IN_J input, treated as bool (DigiStateIn, index: 9)
        /// <remarks>default: 1</remarks>
        /// </summary>
        public umsrBlockConnection IN_J_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__BIG_AND__din__IN_J_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit9",
            BindingConnectionVar = "IN_J_Connection",
            InIndex = 9,
            IsIn = true,
            Label = "IN_J",
            conection_mem_offset_addr = 90,
            var_mem_offset_addr = 60,
            ConID = 9
        };

        /// <summary>
        /// IN_K input, treated as bool (DigiStateIn, index: 10)
        /// <remarks>default: 1</remarks>
        /// </summary>
        public umsrBlockConnection IN_K_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__BIG_AND__din__IN_K_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit10",
            BindingConnectionVar = "IN_K_Connection",
            InIndex = 10,
            IsIn = true,
            Label = "IN_K",
            conection_mem_offset_addr = 92,
            var_mem_offset_addr = 60,
            ConID = 10
        };

        /// <summary>
        /// IN_L input, treated as bool (DigiStateIn, index: 11)
        /// <remarks>default: 1</remarks>
        /// </summary>
        public umsrBlockConnection IN_L_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__BIG_AND__din__IN_L_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit11",
            BindingConnectionVar = "IN_L_Connection",
            InIndex = 11,
            IsIn = true,
            Label = "IN_L",
            conection_mem_offset_addr = 94,
            var_mem_offset_addr = 60,
            ConID = 11
        };

        /// <summary>
        /// IN_M input, treated as bool (DigiStateIn, index: 12 )
        /// <remarks>default: 1</remarks>
        /// </summary>
        public umsrBlockConnection IN_M_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__BIG_AND__din__IN_M_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit12",
            BindingConnectionVar = "IN_M_Connection",
            InIndex = 12,
            IsIn = true,
            Label = "IN_M",
            conection_mem_offset_addr = 96,
            var_mem_offset_addr = 60,
            ConID = 12
        };

        /// <summary>
        /// IN_N input, treated as bool (DigiStateIn, index: 13 )
        /// <remarks>default: 1</remarks>
        /// </summary>
        public umsrBlockConnection IN_N_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__BIG_AND__din__IN_N_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit13",
            BindingConnectionVar = "IN_N_Connection",
            InIndex = 13,
            IsIn = true,
            Label = "IN_N",
            conection_mem_offset_addr = 98,
            var_mem_offset_addr = 60,
            ConID = 13
        };

        /// <summary>
        /// IN_O input, treated as bool (DigiStateIn, index: 14)
        /// <remarks>default: 1</remarks>
        /// </summary>
        public umsrBlockConnection IN_O_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__BIG_AND__din__IN_O_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit14",
            BindingConnectionVar = "IN_O_Connection",
            InIndex = 14,
            IsIn = true,
            Label = "IN_O",
            conection_mem_offset_addr = 100,
            var_mem_offset_addr = 60,
            ConID = 14
        };

        /// <summary>
        /// IN_P input, treated as bool (DigiStateIn, index: 15 )
        /// <remarks>default: 1</remarks>
        /// </summary>
        public umsrBlockConnection IN_P_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__BIG_AND__din__IN_P_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit15",
            BindingConnectionVar = "IN_P_Connection",
            InIndex = 15,
            IsIn = true,
            Label = "IN_P",
            conection_mem_offset_addr = 102,
            var_mem_offset_addr = 60,
            ConID = 15
        };

        //---
        //dout
        /// <summary>
        ///  Out_Out output, treated as bool (DigiStateOut, index: 0)
        /// <remarks>default: 0</remarks>
        /// </summary>
        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__BIG_AND__dout__OUT_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Out_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "out",
            var_mem_offset_addr = 60,
            ConID = 0
        };


        /// <summary>
        /// Inverted view of the same result bit. IsNot marks it as inverted, and its InIndex and
        /// ConID of 16 match the NOT_OUT selector that GetConValue answers with the negation of bit
        /// 0 of DigiStateOut. Like Out_OutConnection it uses var_mem_offset_addr 60, the same
        /// offset that all sixteen inputs share, because every one of them is a single bit inside
        /// one word. The input connections above differ only in their conection_mem_offset_addr,
        /// which steps by 2 per input from 72 (IN_A) to 102 (IN_P): 72 + 2*15 = 102. Each step
        /// holds one BlockId byte and one ValSel byte.
        /// </summary>
        public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__BIG_AND__dout__OUT_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotOut_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 16
        };

        /// <summary>
        /// bin output is an int type.
        /// </summary>
        public umsrBlockConnection Bin_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Bin_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__BIG_AND__nout__BIN__Desc,
            BindingVar = "bin_var",
            InIndex = 32,
            IsIn = true,
            Label = "bin",
            var_mem_offset_addr = 68,
            ConID = 32
        };
        /// <summary>
        /// Offset 68 of bin_var, which also appears as var_mem_offset_addr of Bin_OutConnection.
        /// Its 4 bytes cover 68 to 71, which ends right where the input connection pairs begin at
        /// 72, the same order GetBlockDetails uses. The bin_var setter writes to Id*200 + 68u as a
        /// literal rather than reading this field, so changing this value alone does not move the
        /// address the setter writes to.
        /// </summary>
        public int bin_var_memaddr = 68;

        /// <param name="dev">The device</param>
        public umsrBlock_Digitale_Grundfunktionen_Big_AND(umsrSystem.umsrDevice dev) : base(dev)
        {
            // Builds a block with default values and connection lists but leaves Id and the
            // extension code at whatever the base constructor set. SetDefaults runs only once on
            // this path.
            SetDefaults();
        }

        /// <param name="dev">The device</param>
        /// <param name="id">Block Id</param>
        public umsrBlock_Digitale_Grundfunktionen_Big_AND(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            // Id is assigned before SetDefaults. The device addresses used by the bin_var setter
            // and by WriteInValaue are computed as Id*200 plus an offset, so any write made during
            // or after the defaults targets this block.
            Id = id;
            SetDefaults();
            // ExtCode is stored only after SetDefaults. The InitByExtCode call inside SetDefaults
            // therefore still saw the earlier MetaInfo.ExtCode, and the call below is the one that
            // acts on the code passed in here.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <param name="dev">The device</param>
        /// <param name="id">Block Id</param>
        /// <param name="ba">Bytearray</param>
        public umsrBlock_Digitale_Grundfunktionen_Big_AND(umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            // SetDefaults must come before BlockInit. It calls InitConnektionLists, which sets
            // every input's BlockId to 255 and ValSel to 0, so running it after the load would
            // reset any source settings the load had made.
            SetDefaults();
            BlockInit(id, ba);
            // Runs again after BlockInit, so it acts on the state BlockInit left behind rather
            // than on the defaults alone.
            InitByExtCode();
        }

        /// <summary>
        /// Resets the block to its initial state in a fixed order: identity and display data, then
        /// MetaInfo, then Param, then the input bits and bin_var, then the connection lists, and
        /// finally InitByExtCode. All three constructors call it, so anything placed here also runs
        /// whenever a block is created.
        /// </summary>
        public override void SetDefaults()
        {
            DataLength = 12;

            // The block code names the group of digital functions, and FunctionCode below picks
            // this variant within that group. BlockName/BlockDesc describe the group, and
            // Name/Desc/Label describe the variant.
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            BlockName = API_Strings.BFGroup__digitale_grundfunktionen__Name;
            BlockLabel = "d";
            BlockDesc = API_Strings.BFGroup__digitale_grundfunktionen__Desc;

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_BIG_AND;
            Name = API_Strings.BF_digitale_grundfunktionen__BIG_AND__Name;
            Desc = API_Strings.BF_digitale_grundfunktionen__BIG_AND__Desc;
            Label = "big AND";
            // SymbolFile and SymbolFileOrg both start from the same image path.
            SymbolFile = @"block_image/dg_and.png";
            SymbolFileOrg = @"block_image/dg_and.png";

            ValueVataTyp = 0;

            // MetaInfo starts with position 0,0 and a height of 100. The default name comes from
            // the resources, so it follows the active language.
            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_digitale_grundfunktionen__BIG_AND__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;

            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;

            // Param is cleared first. The null-conditional call then notifies ParamBitField, and
            // is skipped when no bit field object exists.
            Param = 0;
            ParamBitField?.AllPropertychanged();

            //----------------
            //Values
            //----------------
            DigiStateIn = 0x00;

            // make all in low
            DigiStateIn = 0x00;


            // set default values
            
            // din
            DigiStateIn |= 1 << 0;  // IN_A  , Label: IN_A
            // Together with the IN_A line above, these sixteen ORs build the input word bit by
            // bit. Starting from 0, the result is 0x0001 | 0x0002 | ... | 0x8000 = 0xFFFF, so
            // every input starts high. This matches the DefaultValue of "1" on each input
            // connection.
            DigiStateIn |= 1 << 1;  // IN_B  , Label: IN_B
            DigiStateIn |= 1 << 2;  // IN_C  , Label: IN_C
            DigiStateIn |= 1 << 3;  // IN_D  , Label: IN_D
            DigiStateIn |= 1 << 4;  // IN_E  , Label: IN_E
            DigiStateIn |= 1 << 5;  // IN_F  , Label: IN_F
            DigiStateIn |= 1 << 6;  // IN_G  , Label: IN_G
            DigiStateIn |= 1 << 7;  // IN_H  , Label: IN_H
            DigiStateIn |= 1 << 8;  // IN_I  , Label: IN_I
            DigiStateIn |= 1 << 9;  // IN_J  , Label: IN_J
            DigiStateIn |= 1 << 10;  // IN_K  , Label: IN_K
            DigiStateIn |= 1 << 11;  // IN_L  , Label: IN_L
            DigiStateIn |= 1 << 12;  // IN_M  , Label: IN_M
            DigiStateIn |= 1 << 13;  // IN_N  , Label: IN_N
            DigiStateIn |= 1 << 14;  // IN_O  , Label: IN_O
            // IN_P is bit 15, the highest bit kept by the 0xFFFF masks that every setter applies
            // when it clears a bit.
            DigiStateIn |= 1 << 15;  // IN_P  , Label: IN_P


            // Goes through the bin_var setter. When _bin_var is already 0 the setter returns at
            // once. Otherwise, with a Device and its commands present, it writes 0 to the device
            // before updating the field and raising PropertyChanged.
            bin_var = 0x0;

            //Init all connection
            InitConnektionLists();
            InitByExtCode();
        }


        /// <summary>
        /// Reads this block's part of a byte image, starting at pos and moving pos past it: 4 bytes
        /// for bin_var, then one BlockId byte and one ValSel byte for each input from IN_A to IN_P.
        /// With pos = 10 on entry, bin_var comes from bytes 10 to 13, IN_A's pair from 14 and 15,
        /// IN_P's pair from 44 and 45, and pos ends at 46. The order must match GetBlockDetails
        /// exactly. ToInt32 throws if fewer than 4 bytes remain at pos, and the indexing throws if
        /// the array ends before the last pair.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            //---- Input Values
            // din

            _bin_var = BitConverter.ToInt32(ba, pos);
            // The value goes into the field without PropertyChanged, so bound views only see it
            // when something else raises the notification.
            pos += 4;
            //---- Connectionen (Connect to:)
            IN_A_Connection.BlockId = (byte)ba[pos];
            // Each input takes two consecutive bytes: the id of the source block, then the
            // selector on that source. The output connections are not read here; only the sixteen
            // input sources are stored in this layout.
            pos += 1;
            IN_A_Connection.ValSel = (byte)ba[pos];
            pos += 1;
            IN_B_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            IN_B_Connection.ValSel = (byte)ba[pos];
            pos += 1;
            IN_C_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            IN_C_Connection.ValSel = (byte)ba[pos];
            pos += 1;
            IN_D_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            IN_D_Connection.ValSel = (byte)ba[pos];
            pos += 1;
            IN_E_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            IN_E_Connection.ValSel = (byte)ba[pos];
            pos += 1;
            IN_F_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            IN_F_Connection.ValSel = (byte)ba[pos];
            pos += 1;
            IN_G_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            IN_G_Connection.ValSel = (byte)ba[pos];
            pos += 1;
            IN_H_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            IN_H_Connection.ValSel = (byte)ba[pos];
            pos += 1;
            IN_I_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            IN_I_Connection.ValSel = (byte)ba[pos];
            pos += 1;
            IN_J_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            IN_J_Connection.ValSel = (byte)ba[pos];
            pos += 1;
            IN_K_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            IN_K_Connection.ValSel = (byte)ba[pos];
            pos += 1;
            IN_L_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            IN_L_Connection.ValSel = (byte)ba[pos];
            pos += 1;
            IN_M_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            IN_M_Connection.ValSel = (byte)ba[pos];
            pos += 1;
            IN_N_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            IN_N_Connection.ValSel = (byte)ba[pos];
            pos += 1;
            IN_O_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            IN_O_Connection.ValSel = (byte)ba[pos];
            pos += 1;
            IN_P_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            IN_P_Connection.ValSel = (byte)ba[pos];
            pos += 1;
        }

        /// <summary>
        /// Reads only the 4-byte bin value from a data update and advances pos by 4. The input and
        /// output bits are not taken from this part of the array here.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            System.Int32 newval = 0;
            newval = (System.Int32)BitConverter.ToInt32(ba, pos);
            pos += 4;
            // PropertyChanged is raised only when the value actually differs, so repeated updates
            // with the same value cause no refresh. Assigning the field instead of the property
            // avoids the setter's device write, so a value just received is not sent back.
            if (_bin_var != newval)
            {
                _bin_var = newval;
                OnPropertyChanged(new PropertyChangedEventArgs("bin_var"));
            }
        }

        /// <summary>
        /// Get details from block
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // values manual set to array
            // int
            byte[] partial_ba;
            //bin_var
            partial_ba = BitConverter.GetBytes(bin_var);
            // BitConverter uses the machine's byte order, so these bytes decode correctly with
            // ToInt32 in InitBlockDetails and BlockDataDetailsUpdate on the same platform.
            Buffer.BlockCopy(partial_ba, 0, ba, pos, partial_ba.Length);
            pos = pos + 4;

            // Connection settings ( Connect to:)
            ba[pos] = (byte)IN_A_Connection.BlockId;
            // The pairs are written in the same order they are read. If an input is added or the
            // pairs are reordered, this method and InitBlockDetails have to be changed together.
            pos += 1;
            ba[pos] = (byte)IN_A_Connection.ValSel;
            pos += 1;
            ba[pos] = (byte)IN_B_Connection.BlockId;
            pos += 1;
            ba[pos] = (byte)IN_B_Connection.ValSel;
            pos += 1;
            ba[pos] = (byte)IN_C_Connection.BlockId;
            pos += 1;
            ba[pos] = (byte)IN_C_Connection.ValSel;
            pos += 1;
            ba[pos] = (byte)IN_D_Connection.BlockId;
            pos += 1;
            ba[pos] = (byte)IN_D_Connection.ValSel;
            pos += 1;
            ba[pos] = (byte)IN_E_Connection.BlockId;
            pos += 1;
            ba[pos] = (byte)IN_E_Connection.ValSel;
            pos += 1;
            ba[pos] = (byte)IN_F_Connection.BlockId;
            pos += 1;
            ba[pos] = (byte)IN_F_Connection.ValSel;
            pos += 1;
            ba[pos] = (byte)IN_G_Connection.BlockId;
            pos += 1;
            ba[pos] = (byte)IN_G_Connection.ValSel;
            pos += 1;
            ba[pos] = (byte)IN_H_Connection.BlockId;
            pos += 1;
            ba[pos] = (byte)IN_H_Connection.ValSel;
            pos += 1;
            ba[pos] = (byte)IN_I_Connection.BlockId;
            pos += 1;
            ba[pos] = (byte)IN_I_Connection.ValSel;
            pos += 1;
            ba[pos] = (byte)IN_J_Connection.BlockId;
            pos += 1;
            ba[pos] = (byte)IN_J_Connection.ValSel;
            pos += 1;
            ba[pos] = (byte)IN_K_Connection.BlockId;
            pos += 1;
            ba[pos] = (byte)IN_K_Connection.ValSel;
            pos += 1;
            ba[pos] = (byte)IN_L_Connection.BlockId;
            pos += 1;
            ba[pos] = (byte)IN_L_Connection.ValSel;
            pos += 1;
            ba[pos] = (byte)IN_M_Connection.BlockId;
            pos += 1;
            ba[pos] = (byte)IN_M_Connection.ValSel;
            pos += 1;
            ba[pos] = (byte)IN_N_Connection.BlockId;
            pos += 1;
            ba[pos] = (byte)IN_N_Connection.ValSel;
            pos += 1;
            ba[pos] = (byte)IN_O_Connection.BlockId;
            pos += 1;
            ba[pos] = (byte)IN_O_Connection.ValSel;
            pos += 1;
            ba[pos] = (byte)IN_P_Connection.BlockId;
            pos += 1;
            // After IN_P's selector, pos points at the first byte after this block's details.
            ba[pos] = (byte)IN_P_Connection.ValSel;
            pos += 1;
        }

      

        // Block properties
        //---
        // din
        //UMSR_DIGITALE_GRUNDFUNKTIONEN_BIG_AND_MEM_ADDR_IN
        public bool digin_IN_A
        {
            // In C# the shift binds tighter than the &, so this tests DigiStateIn & (1 << 0),
            // which is bit 0. The same reading applies to every property and switch below.
            get => (DigiStateIn & 1 << 0) != 0;
            set
            {
                    // The setter compares against the current bit first, so assigning an unchanged
                    // value neither edits DigiStateIn nor raises PropertyChanged.
                    bool oldval = (DigiStateIn & 1 << 0) != 0;
                    if (value != oldval)
                    {
                        if (value)
                        {
                            DigiStateIn |= 1 << 0;
                        }
                        else
                        {
                            // Clearing ANDs with the complement of the bit limited to 16 bits. For
                            // bit 0, ~1 & 0xFFFF = 0xFFFE, so any bits above 15 in DigiStateIn are
                            // dropped along with bit 0.
                            DigiStateIn &= ~(1 << 0) & 0xFFFF;
                        }
                        // Only the property notification is raised. Nothing is sent to the device
                        // here; WriteInValaue sends the input word.
                        OnPropertyChanged("digin_IN_A");
                    }
            }
        }

        //UMSR_DIGITALE_GRUNDFUNKTIONEN_BIG_AND_MEM_ADDR_IN
        public bool digin_IN_B
        {
            // Same pattern as digin_IN_A, for bit 1 (mask 0x0002).
            get => (DigiStateIn & 1 << 1) != 0;
            set
            {
                    bool oldval = (DigiStateIn & 1 << 1) != 0;
                    if (value != oldval)
                    {
                        if (value)
                        {
                            DigiStateIn |= 1 << 1;
                        }
                        else
                        {
                            DigiStateIn &= ~(1 << 1) & 0xFFFF;
                        }
                        OnPropertyChanged("digin_IN_B");
                    }
            }
        }

        //UMSR_DIGITALE_GRUNDFUNKTIONEN_BIG_AND_MEM_ADDR_IN
        public bool digin_IN_C
        {
            // Bit 2, mask 0x0004. Each digin_ property touches only its own bit and raises
            // PropertyChanged only under its own name.
            get => (DigiStateIn & 1 << 2) != 0;
            set
            {
                    bool oldval = (DigiStateIn & 1 << 2) != 0;
                    if (value != oldval)
                    {
                        if (value)
                        {
                            DigiStateIn |= 1 << 2;
                        }
                        else
                        {
                            DigiStateIn &= ~(1 << 2) & 0xFFFF;
                        }
                        OnPropertyChanged("digin_IN_C");
                    }
            }
        }

        //UMSR_DIGITALE_GRUNDFUNKTIONEN_BIG_AND_MEM_ADDR_IN
        public bool digin_IN_D
        {
            get => (DigiStateIn & 1 << 3) != 0;
            set
            {
                    bool oldval = (DigiStateIn & 1 << 3) != 0;
                    if (value != oldval)
                    {
                        if (value)
                        {
                            DigiStateIn |= 1 << 3;
                        }
                        else
                        {
                            DigiStateIn &= ~(1 << 3) & 0xFFFF;
                        }
                        OnPropertyChanged("digin_IN_D");
                    }
            }
        }

        //UMSR_DIGITALE_GRUNDFUNKTIONEN_BIG_AND_MEM_ADDR_IN
        public bool digin_IN_E
        {
            // Bit 4, mask 0x0010. The IN_ letters map to bits in alphabetical order, A = 0 up to P
            // = 15.
            get => (DigiStateIn & 1 << 4) != 0;
            set
            {
                    bool oldval = (DigiStateIn & 1 << 4) != 0;
                    if (value != oldval)
                    {
                        if (value)
                        {
                            DigiStateIn |= 1 << 4;
                        }
                        else
                        {
                            DigiStateIn &= ~(1 << 4) & 0xFFFF;
                        }
                        OnPropertyChanged("digin_IN_E");
                    }
            }
        }

        //UMSR_DIGITALE_GRUNDFUNKTIONEN_BIG_AND_MEM_ADDR_IN
        public bool digin_IN_F
        {
            get => (DigiStateIn & 1 << 5) != 0;
            set
            {
                    bool oldval = (DigiStateIn & 1 << 5) != 0;
                    if (value != oldval)
                    {
                        if (value)
                        {
                            DigiStateIn |= 1 << 5;
                        }
                        else
                        {
                            DigiStateIn &= ~(1 << 5) & 0xFFFF;
                        }
                        OnPropertyChanged("digin_IN_F");
                    }
            }
        }

        //UMSR_DIGITALE_GRUNDFUNKTIONEN_BIG_AND_MEM_ADDR_IN
        public bool digin_IN_G
        {
            get => (DigiStateIn & 1 << 6) != 0;
            set
            {
                    bool oldval = (DigiStateIn & 1 << 6) != 0;
                    if (value != oldval)
                    {
                        if (value)
                        {
                            DigiStateIn |= 1 << 6;
                        }
                        else
                        {
                            DigiStateIn &= ~(1 << 6) & 0xFFFF;
                        }
                        OnPropertyChanged("digin_IN_G");
                    }
            }
        }

        //UMSR_DIGITALE_GRUNDFUNKTIONEN_BIG_AND_MEM_ADDR_IN
        public bool digin_IN_H
        {
            get => (DigiStateIn & 1 << 7) != 0;
            set
            {
                    bool oldval = (DigiStateIn & 1 << 7) != 0;
                    if (value != oldval)
                    {
                        if (value)
                        {
                            DigiStateIn |= 1 << 7;
                        }
                        else
                        {
                            DigiStateIn &= ~(1 << 7) & 0xFFFF;
                        }
                        OnPropertyChanged("digin_IN_H");
                    }
            }
        }

        //UMSR_DIGITALE_GRUNDFUNKTIONEN_BIG_AND_MEM_ADDR_IN
        public bool digin_IN_I
        {
            // Bit 8, mask 0x0100, the lowest bit of the upper byte of the input word.
            get => (DigiStateIn & 1 << 8) != 0;
            set
            {
                    bool oldval = (DigiStateIn & 1 << 8) != 0;
                    if (value != oldval)
                    {
                        if (value)
                        {
                            DigiStateIn |= 1 << 8;
                        }
                        else
                        {
                            DigiStateIn &= ~(1 << 8) & 0xFFFF;
                        }
                        OnPropertyChanged("digin_IN_I");
                    }
            }
        }

        //UMSR_DIGITALE_GRUNDFUNKTIONEN_BIG_AND_MEM_ADDR_IN
        public bool digin_IN_J
        {
            get => (DigiStateIn & 1 << 9) != 0;
            set
            {
                    bool oldval = (DigiStateIn & 1 << 9) != 0;
                    if (value != oldval)
                    {
                        if (value)
                        {
                            DigiStateIn |= 1 << 9;
                        }
                        else
                        {
                            DigiStateIn &= ~(1 << 9) & 0xFFFF;
                        }
                        OnPropertyChanged("digin_IN_J");
                    }
            }
        }

        //UMSR_DIGITALE_GRUNDFUNKTIONEN_BIG_AND_MEM_ADDR_IN
        public bool digin_IN_K
        {
            get => (DigiStateIn & 1 << 10) != 0;
            set
            {
                    bool oldval = (DigiStateIn & 1 << 10) != 0;
                    if (value != oldval)
                    {
                        if (value)
                        {
                            DigiStateIn |= 1 << 10;
                        }
                        else
                        {
                            DigiStateIn &= ~(1 << 10) & 0xFFFF;
                        }
                        OnPropertyChanged("digin_IN_K");
                    }
            }
        }

        //UMSR_DIGITALE_GRUNDFUNKTIONEN_BIG_AND_MEM_ADDR_IN
        public bool digin_IN_L
        {
            get => (DigiStateIn & 1 << 11) != 0;
            set
            {
                    bool oldval = (DigiStateIn & 1 << 11) != 0;
                    if (value != oldval)
                    {
                        if (value)
                        {
                            DigiStateIn |= 1 << 11;
                        }
                        else
                        {
                            DigiStateIn &= ~(1 << 11) & 0xFFFF;
                        }
                        OnPropertyChanged("digin_IN_L");
                    }
            }
        }

        //UMSR_DIGITALE_GRUNDFUNKTIONEN_BIG_AND_MEM_ADDR_IN
        public bool digin_IN_M
        {
            get => (DigiStateIn & 1 << 12) != 0;
            set
            {
                    bool oldval = (DigiStateIn & 1 << 12) != 0;
                    if (value != oldval)
                    {
                        if (value)
                        {
                            DigiStateIn |= 1 << 12;
                        }
                        else
                        {
                            DigiStateIn &= ~(1 << 12) & 0xFFFF;
                        }
                        OnPropertyChanged("digin_IN_M");
                    }
            }
        }

        //UMSR_DIGITALE_GRUNDFUNKTIONEN_BIG_AND_MEM_ADDR_IN
        public bool digin_IN_N
        {
            get => (DigiStateIn & 1 << 13) != 0;
            set
            {
                    bool oldval = (DigiStateIn & 1 << 13) != 0;
                    if (value != oldval)
                    {
                        if (value)
                        {
                            DigiStateIn |= 1 << 13;
                        }
                        else
                        {
                            DigiStateIn &= ~(1 << 13) & 0xFFFF;
                        }
                        OnPropertyChanged("digin_IN_N");
                    }
            }
        }

        //UMSR_DIGITALE_GRUNDFUNKTIONEN_BIG_AND_MEM_ADDR_IN
        public bool digin_IN_O
        {
            get => (DigiStateIn & 1 << 14) != 0;
            set
            {
                    bool oldval = (DigiStateIn & 1 << 14) != 0;
                    if (value != oldval)
                    {
                        if (value)
                        {
                            DigiStateIn |= 1 << 14;
                        }
                        else
                        {
                            DigiStateIn &= ~(1 << 14) & 0xFFFF;
                        }
                        OnPropertyChanged("digin_IN_O");
                    }
            }
        }

        //UMSR_DIGITALE_GRUNDFUNKTIONEN_BIG_AND_MEM_ADDR_IN
        public bool digin_IN_P
        {
            // Bit 15, mask 0x8000, the highest input bit.
            get => (DigiStateIn & 1 << 15) != 0;
            set
            {
                    bool oldval = (DigiStateIn & 1 << 15) != 0;
                    if (value != oldval)
                    {
                        if (value)
                        {
                            DigiStateIn |= 1 << 15;
                        }
                        else
                        {
                            // Clearing bit 15 from 0xFFFF gives 0xFFFF & (~0x8000 & 0xFFFF) =
                            // 0x7FFF.
                            DigiStateIn &= ~(1 << 15) & 0xFFFF;
                        }
                        OnPropertyChanged("digin_IN_P");
                    }
            }
        }


        //UMSR_DIGITALE_GRUNDFUNKTIONEN_BIG_AND_MEM_ADDR_OUT
        public bool digout_Out => ((DigiStateOut & 1 << 0) != 0);


        //UMSR_DIGITALE_GRUNDFUNKTIONEN_BIG_AND_MEM_ADDR_BIN
        public Int32 bin_var
        {
            // The getter reads only the local copy and does not query the device.
            get => _bin_var;
            set
            {
                    // An unchanged value returns early, so there is no device write and no
                    // PropertyChanged.
                    if (_bin_var == value)
                    {
                        return;
                    }
                    // Without a Device, or without its commands object, the new value is still
                    // stored and announced locally; it just is not sent.
                    if (Device != null)
                    {
                        //send new values
                        if (Device.commands != null)
                        {
                            // Writes 4 bytes at Id*200 + 68; for Id = 3 that is 600 + 68 = 668.
                            // The write comes before the field is assigned, so if the command
                            // throws, _bin_var keeps its old value and no notification is raised.
                            Device.commands.umsr_BlockSetBlockConfig(((uint)(Id * 200)) + 68u, sizeof(Int32), BitConverter.GetBytes(value));
                        }
                    }
                    _bin_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("bin_var"));
            }
        }

        //---

        public void InitConnektionLists()
        {
            // Builds fresh lists on each call. The arrays assigned at the end replace the previous
            // ones, and the connection objects themselves are reused.
            List<umsrBlockConnection> tin_list = new List<umsrBlockConnection>();
            List<umsrBlockConnection> tout_list = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> tintern_list = new List<umsrInternVarDesc>();

            //--- din
            IN_A_Connection.BlockId = 255; // no address
            // Each input is reset to BlockId 255 ("no address") and ValSel 0. ValSel 0 is also a
            // real selector on most blocks, so BlockId 255 alone marks an input as unconnected.
            IN_A_Connection.ValSel = 0; // no Output selected
            tin_list.Add(IN_A_Connection);
            IN_B_Connection.BlockId = 255; // no address
            IN_B_Connection.ValSel = 0; // no Output selected
            tin_list.Add(IN_B_Connection);
            IN_C_Connection.BlockId = 255; // no address
            IN_C_Connection.ValSel = 0; // no Output selected
            tin_list.Add(IN_C_Connection);
            IN_D_Connection.BlockId = 255; // no address
            IN_D_Connection.ValSel = 0; // no Output selected
            tin_list.Add(IN_D_Connection);
            IN_E_Connection.BlockId = 255; // no address
            IN_E_Connection.ValSel = 0; // no Output selected
            tin_list.Add(IN_E_Connection);
            IN_F_Connection.BlockId = 255; // no address
            IN_F_Connection.ValSel = 0; // no Output selected
            tin_list.Add(IN_F_Connection);
            IN_G_Connection.BlockId = 255; // no address
            IN_G_Connection.ValSel = 0; // no Output selected
            tin_list.Add(IN_G_Connection);
            IN_H_Connection.BlockId = 255; // no address
            IN_H_Connection.ValSel = 0; // no Output selected
            tin_list.Add(IN_H_Connection);
            IN_I_Connection.BlockId = 255; // no address
            IN_I_Connection.ValSel = 0; // no Output selected
            tin_list.Add(IN_I_Connection);
            IN_J_Connection.BlockId = 255; // no address
            IN_J_Connection.ValSel = 0; // no Output selected
            tin_list.Add(IN_J_Connection);
            IN_K_Connection.BlockId = 255; // no address
            IN_K_Connection.ValSel = 0; // no Output selected
            tin_list.Add(IN_K_Connection);
            IN_L_Connection.BlockId = 255; // no address
            IN_L_Connection.ValSel = 0; // no Output selected
            tin_list.Add(IN_L_Connection);
            IN_M_Connection.BlockId = 255; // no address
            IN_M_Connection.ValSel = 0; // no Output selected
            tin_list.Add(IN_M_Connection);
            IN_N_Connection.BlockId = 255; // no address
            IN_N_Connection.ValSel = 0; // no Output selected
            tin_list.Add(IN_N_Connection);
            IN_O_Connection.BlockId = 255; // no address
            IN_O_Connection.ValSel = 0; // no Output selected
            tin_list.Add(IN_O_Connection);
            IN_P_Connection.BlockId = 255; // no address
            IN_P_Connection.ValSel = 0; // no Output selected
            tin_list.Add(IN_P_Connection);


            //--- dout
            tout_list.Add(Out_OutConnection);
            // The output list holds the result, its inverse and the integer output in this order.
            // All three go into OutConnectionList, although Bin_OutConnection carries IsIn = true.
            tout_list.Add(NotOut_Connection);

            //----- dint----
            tout_list.Add(Bin_OutConnection);


            // init counters
            NumericOutConnectionCount = tout_list.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type) ).Count();
            // Counts by data type. The outputs give 1 numeric (bin) and 2 digital (out and its
            // inverse). The inputs give 0 numeric and 16 digital.
            NumericInConnectionCout = tin_list.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type) ).Count();
            DigitalOutConnectionCount = tout_list.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            DigitalInConnectionCount = tin_list.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();

            // set Connection list parent
            foreach (umsrBlockConnection tb in tin_list)
            {
                // Every connection gets this block as its parent, both inputs and outputs.
                tb.parentblock = this;
            }
            foreach (umsrBlockConnection tb in tout_list)
            {
                tb.parentblock = this;
            }

            // to array
            InConnectionList = tin_list.ToArray();
            OutConnectionList = tout_list.ToArray();
            // No internal variables are declared, so InternVariableList becomes an empty array,
            // not null.
            InternVariableList = tintern_list.ToArray();
        }

        /// <summary>
        /// Get in connection value
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Reads input n (0 to 15) as a bool from bit n of DigiStateIn. This reflects the local
            // copy, either the defaults or whatever SetInConValue and the digin_ setters left
            // there.
            switch (valsel)
            {
                //---din
                case ((int)scv_Digit.IN_A):
                    val = ((DigiStateIn & 1 << 0) != 0) ;
                    break;
                case ((int)scv_Digit.IN_B):
                    val = ((DigiStateIn & 1 << 1) != 0) ;
                    break;
                case ((int)scv_Digit.IN_C):
                    val = ((DigiStateIn & 1 << 2) != 0) ;
                    break;
                case ((int)scv_Digit.IN_D):
                    val = ((DigiStateIn & 1 << 3) != 0) ;
                    break;
                case ((int)scv_Digit.IN_E):
                    val = ((DigiStateIn & 1 << 4) != 0) ;
                    break;
                case ((int)scv_Digit.IN_F):
                    val = ((DigiStateIn & 1 << 5) != 0) ;
                    break;
                case ((int)scv_Digit.IN_G):
                    val = ((DigiStateIn & 1 << 6) != 0) ;
                    break;
                case ((int)scv_Digit.IN_H):
                    val = ((DigiStateIn & 1 << 7) != 0) ;
                    break;
                case ((int)scv_Digit.IN_I):
                    val = ((DigiStateIn & 1 << 8) != 0) ;
                    break;
                case ((int)scv_Digit.IN_J):
                    val = ((DigiStateIn & 1 << 9) != 0) ;
                    break;
                case ((int)scv_Digit.IN_K):
                    val = ((DigiStateIn & 1 << 10) != 0) ;
                    break;
                case ((int)scv_Digit.IN_L):
                    val = ((DigiStateIn & 1 << 11) != 0) ;
                    break;
                case ((int)scv_Digit.IN_M):
                    val = ((DigiStateIn & 1 << 12) != 0) ;
                    break;
                case ((int)scv_Digit.IN_N):
                    val = ((DigiStateIn & 1 << 13) != 0) ;
                    break;
                case ((int)scv_Digit.IN_O):
                    val = ((DigiStateIn & 1 << 14) != 0) ;
                    break;
                case ((int)scv_Digit.IN_P):
                    val = ((DigiStateIn & 1 << 15) != 0) ;
                    break;

                // Any selector outside 0 to 15 returns false and leaves val untouched, so the
                // caller's value is kept.
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Get in connection value
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public override bool GetInConValue(int valsel, ref int val)
        {
            // The same bit lookup, returned as 1 or 0. For example, with DigiStateIn = 0x0005,
            // selector 2 gives 1 and selector 1 gives 0.
            switch (valsel)
            {
                // din
                case ((int)scv_Digit.IN_A):
                    val = ((DigiStateIn & 1 << 0) != 0) ? 1 : 0;
                    break;
                case ((int)scv_Digit.IN_B):
                    val = ((DigiStateIn & 1 << 1) != 0) ? 1 : 0;
                    break;
                case ((int)scv_Digit.IN_C):
                    val = ((DigiStateIn & 1 << 2) != 0) ? 1 : 0;
                    break;
                case ((int)scv_Digit.IN_D):
                    val = ((DigiStateIn & 1 << 3) != 0) ? 1 : 0;
                    break;
                case ((int)scv_Digit.IN_E):
                    val = ((DigiStateIn & 1 << 4) != 0) ? 1 : 0;
                    break;
                case ((int)scv_Digit.IN_F):
                    val = ((DigiStateIn & 1 << 5) != 0) ? 1 : 0;
                    break;
                case ((int)scv_Digit.IN_G):
                    val = ((DigiStateIn & 1 << 6) != 0) ? 1 : 0;
                    break;
                case ((int)scv_Digit.IN_H):
                    val = ((DigiStateIn & 1 << 7) != 0) ? 1 : 0;
                    break;
                case ((int)scv_Digit.IN_I):
                    val = ((DigiStateIn & 1 << 8) != 0) ? 1 : 0;
                    break;
                case ((int)scv_Digit.IN_J):
                    val = ((DigiStateIn & 1 << 9) != 0) ? 1 : 0;
                    break;
                case ((int)scv_Digit.IN_K):
                    val = ((DigiStateIn & 1 << 10) != 0) ? 1 : 0;
                    break;
                case ((int)scv_Digit.IN_L):
                    val = ((DigiStateIn & 1 << 11) != 0) ? 1 : 0;
                    break;
                case ((int)scv_Digit.IN_M):
                    val = ((DigiStateIn & 1 << 12) != 0) ? 1 : 0;
                    break;
                case ((int)scv_Digit.IN_N):
                    val = ((DigiStateIn & 1 << 13) != 0) ? 1 : 0;
                    break;
                case ((int)scv_Digit.IN_O):
                    val = ((DigiStateIn & 1 << 14) != 0) ? 1 : 0;
                    break;
                case ((int)scv_Digit.IN_P):
                    val = ((DigiStateIn & 1 << 15) != 0) ? 1 : 0;
                    break;

                // Unknown selectors return false without changing val.
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Get in connection value
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public override bool GetInConValue(int valsel, ref float val)
        {
            // Same lookup, giving 1.0f for a high bit and 0.0f for a low bit.
            switch (valsel)
            {
                //din
                case ((int)scv_Digit.IN_A):
                    val = ((DigiStateIn & 1 << 0) != 0) ? 1.0f : 0.0f;
                    break;
                case ((int)scv_Digit.IN_B):
                    val = ((DigiStateIn & 1 << 1) != 0) ? 1.0f : 0.0f;
                    break;
                case ((int)scv_Digit.IN_C):
                    val = ((DigiStateIn & 1 << 2) != 0) ? 1.0f : 0.0f;
                    break;
                case ((int)scv_Digit.IN_D):
                    val = ((DigiStateIn & 1 << 3) != 0) ? 1.0f : 0.0f;
                    break;
                case ((int)scv_Digit.IN_E):
                    val = ((DigiStateIn & 1 << 4) != 0) ? 1.0f : 0.0f;
                    break;
                case ((int)scv_Digit.IN_F):
                    val = ((DigiStateIn & 1 << 5) != 0) ? 1.0f : 0.0f;
                    break;
                case ((int)scv_Digit.IN_G):
                    val = ((DigiStateIn & 1 << 6) != 0) ? 1.0f : 0.0f;
                    break;
                case ((int)scv_Digit.IN_H):
                    val = ((DigiStateIn & 1 << 7) != 0) ? 1.0f : 0.0f;
                    break;
                case ((int)scv_Digit.IN_I):
                    val = ((DigiStateIn & 1 << 8) != 0) ? 1.0f : 0.0f;
                    break;
                case ((int)scv_Digit.IN_J):
                    val = ((DigiStateIn & 1 << 9) != 0) ? 1.0f : 0.0f;
                    break;
                case ((int)scv_Digit.IN_K):
                    val = ((DigiStateIn & 1 << 10) != 0) ? 1.0f : 0.0f;
                    break;
                case ((int)scv_Digit.IN_L):
                    val = ((DigiStateIn & 1 << 11) != 0) ? 1.0f : 0.0f;
                    break;
                case ((int)scv_Digit.IN_M):
                    val = ((DigiStateIn & 1 << 12) != 0) ? 1.0f : 0.0f;
                    break;
                case ((int)scv_Digit.IN_N):
                    val = ((DigiStateIn & 1 << 13) != 0) ? 1.0f : 0.0f;
                    break;
                case ((int)scv_Digit.IN_O):
                    val = ((DigiStateIn & 1 << 14) != 0) ? 1.0f : 0.0f;
                    break;
                case ((int)scv_Digit.IN_P):
                    val = ((DigiStateIn & 1 << 15) != 0) ? 1.0f : 0.0f;
                    break;

                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Get in connection value
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override double GetInConValue(int valsel)
        {
            // Unlike the ref overloads, this one has no failure flag. An unknown selector returns
            // 0, which is indistinguishable from a low input.
            switch (valsel)
            {
                //din
                case ((int)scv_Digit.IN_A):
                    return ((DigiStateIn & 1 << 0) != 0) ? 1 : 0;
                case ((int)scv_Digit.IN_B):
                    return ((DigiStateIn & 1 << 1) != 0) ? 1 : 0;
                case ((int)scv_Digit.IN_C):
                    return ((DigiStateIn & 1 << 2) != 0) ? 1 : 0;
                case ((int)scv_Digit.IN_D):
                    return ((DigiStateIn & 1 << 3) != 0) ? 1 : 0;
                case ((int)scv_Digit.IN_E):
                    return ((DigiStateIn & 1 << 4) != 0) ? 1 : 0;
                case ((int)scv_Digit.IN_F):
                    return ((DigiStateIn & 1 << 5) != 0) ? 1 : 0;
                case ((int)scv_Digit.IN_G):
                    return ((DigiStateIn & 1 << 6) != 0) ? 1 : 0;
                case ((int)scv_Digit.IN_H):
                    return ((DigiStateIn & 1 << 7) != 0) ? 1 : 0;
                case ((int)scv_Digit.IN_I):
                    return ((DigiStateIn & 1 << 8) != 0) ? 1 : 0;
                case ((int)scv_Digit.IN_J):
                    return ((DigiStateIn & 1 << 9) != 0) ? 1 : 0;
                case ((int)scv_Digit.IN_K):
                    return ((DigiStateIn & 1 << 10) != 0) ? 1 : 0;
                case ((int)scv_Digit.IN_L):
                    return ((DigiStateIn & 1 << 11) != 0) ? 1 : 0;
                case ((int)scv_Digit.IN_M):
                    return ((DigiStateIn & 1 << 12) != 0) ? 1 : 0;
                case ((int)scv_Digit.IN_N):
                    return ((DigiStateIn & 1 << 13) != 0) ? 1 : 0;
                case ((int)scv_Digit.IN_O):
                    return ((DigiStateIn & 1 << 14) != 0) ? 1 : 0;
                case ((int)scv_Digit.IN_P):
                    return ((DigiStateIn & 1 << 15) != 0) ? 1 : 0;

                default:
                    break;
            }
            // Reached only through the default branch, since every input case returns directly.
            return 0;
        }

        /// <summary>
        /// Set in connection value
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        public override void SetInConValue(int valsel, bool val)
        {
            // Sets or clears bit n-1 for IO_n_VAL in the local DigiStateIn only. No
            // PropertyChanged is raised for the digin_ properties and nothing reaches the device
            // until WriteInValaue is called.
            switch (valsel)
            {
                // din
                case ((int)scv_Digit.IO_1_VAL):
                    // Same set and clear masks as the digin_ setters, so clearing any bit also
                    // drops bits above 15.
                    if (val) { DigiStateIn |= (1 << 0); } else { DigiStateIn &= ~(1 << 0) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_2_VAL):
                    if (val) { DigiStateIn |= (1 << 1); } else { DigiStateIn &= ~(1 << 1) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_3_VAL):
                    if (val) { DigiStateIn |= (1 << 2); } else { DigiStateIn &= ~(1 << 2) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_4_VAL):
                    if (val) { DigiStateIn |= (1 << 3); } else { DigiStateIn &= ~(1 << 3) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_5_VAL):
                    if (val) { DigiStateIn |= (1 << 4); } else { DigiStateIn &= ~(1 << 4) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_6_VAL):
                    if (val) { DigiStateIn |= (1 << 5); } else { DigiStateIn &= ~(1 << 5) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_7_VAL):
                    if (val) { DigiStateIn |= (1 << 6); } else { DigiStateIn &= ~(1 << 6) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_8_VAL):
                    if (val) { DigiStateIn |= (1 << 7); } else { DigiStateIn &= ~(1 << 7) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_9_VAL):
                    if (val) { DigiStateIn |= (1 << 8); } else { DigiStateIn &= ~(1 << 8) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_10_VAL):
                    if (val) { DigiStateIn |= (1 << 9); } else { DigiStateIn &= ~(1 << 9) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_11_VAL):
                    if (val) { DigiStateIn |= (1 << 10); } else { DigiStateIn &= ~(1 << 10) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_12_VAL):
                    if (val) { DigiStateIn |= (1 << 11); } else { DigiStateIn &= ~(1 << 11) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_13_VAL):
                    if (val) { DigiStateIn |= (1 << 12); } else { DigiStateIn &= ~(1 << 12) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_14_VAL):
                    if (val) { DigiStateIn |= (1 << 13); } else { DigiStateIn &= ~(1 << 13) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_15_VAL):
                    if (val) { DigiStateIn |= (1 << 14); } else { DigiStateIn &= ~(1 << 14) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_16_VAL):
                    if (val) { DigiStateIn |= (1 << 15); } else { DigiStateIn &= ~(1 << 15) & 0xFFFF; }
                    break;
                // Selectors outside 0 to 15 are ignored without any signal to the caller.
                default:
                    break;
            }
        }

        /// <summary>
        /// Set in connection value
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        public override void SetInConValue(int valsel, int val)
        {
            // Any nonzero integer counts as high; 1, 5 and -1 all set the bit, and only 0 clears
            // it.
            switch (valsel)
            {
                // din
                case ((int)scv_Digit.IO_1_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 0) ; } else { DigiStateIn &= ~(1 << 0) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_2_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 1); } else { DigiStateIn &= ~(1 << 1) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_3_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 2); } else { DigiStateIn &= ~(1 << 2) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_4_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 3); } else { DigiStateIn &= ~(1 << 3) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_5_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 4); } else { DigiStateIn &= ~(1 << 4) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_6_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 5); } else { DigiStateIn &= ~(1 << 5) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_7_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 6); } else { DigiStateIn &= ~(1 << 6) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_8_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 7); } else { DigiStateIn &= ~(1 << 7) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_9_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 8); } else { DigiStateIn &= ~(1 << 8) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_10_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 9); } else { DigiStateIn &= ~(1 << 9) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_11_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 10); } else { DigiStateIn &= ~(1 << 10) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_12_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 11); } else { DigiStateIn &= ~(1 << 11) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_13_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 12); } else { DigiStateIn &= ~(1 << 12) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_14_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 13); } else { DigiStateIn &= ~(1 << 13) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_15_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 14); } else { DigiStateIn &= ~(1 << 14) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_16_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 15); } else { DigiStateIn &= ~(1 << 15) & 0xFFFF; }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// set in connection value 
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        public override void SetInConValue(int valsel, float val)
        {
            // The test is val != 0. 0.0f and -0.0f both clear the bit, while any other value sets
            // it, including tiny fractions such as 0.001f and NaN, because NaN != 0 is true.
            switch (valsel)
            {
                // din
                case ((int)scv_Digit.IO_1_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 0); } else { DigiStateIn &= ~(1 << 0) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_2_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 1); } else { DigiStateIn &= ~(1 << 1) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_3_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 2); } else { DigiStateIn &= ~(1 << 2) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_4_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 3); } else { DigiStateIn &= ~(1 << 3) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_5_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 4); } else { DigiStateIn &= ~(1 << 4) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_6_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 5); } else { DigiStateIn &= ~(1 << 5) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_7_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 6); } else { DigiStateIn &= ~(1 << 6) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_8_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 7); } else { DigiStateIn &= ~(1 << 7) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_9_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 8); } else { DigiStateIn &= ~(1 << 8) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_10_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 9); } else { DigiStateIn &= ~(1 << 9) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_11_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 10); } else { DigiStateIn &= ~(1 << 10) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_12_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 11); } else { DigiStateIn &= ~(1 << 11) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_13_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 12); } else { DigiStateIn &= ~(1 << 12) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_14_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 13); } else { DigiStateIn &= ~(1 << 13) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_15_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 14); } else { DigiStateIn &= ~(1 << 14) & 0xFFFF; }
                    break;
                case ((int)scv_Digit.IO_16_VAL):
                    if (val != 0) { DigiStateIn |= (1 << 15); } else { DigiStateIn &= ~(1 << 15) & 0xFFFF; }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Write in connection value
        /// </summary>
        /// <param name="valsel"></param>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for the lock shared by all blocks. If the lock cannot be taken
            // in time, the method returns without sending and without telling the caller.
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                return;
            }
            try
            {
                byte[] ba = null;
                int write_addr = 0;
                // Every input selector sends the same thing: the whole DigiStateIn word at
                // DigiStateInAddrOffset. Any other bits changed through SetInConValue since the
                // last write go out together with the one asked for.
                switch (valsel)
                {
                    case ((int)scv_Digit.IO_1_VAL):
                        ba = BitConverter.GetBytes(DigiStateIn);
                        write_addr = DigiStateInAddrOffset;
                        break;
                    case ((int)scv_Digit.IO_2_VAL):
                        ba = BitConverter.GetBytes(DigiStateIn);
                        write_addr = DigiStateInAddrOffset;
                        break;
                    case ((int)scv_Digit.IO_3_VAL):
                        ba = BitConverter.GetBytes(DigiStateIn);
                        write_addr = DigiStateInAddrOffset;
                        break;
                    case ((int)scv_Digit.IO_4_VAL):
                        ba = BitConverter.GetBytes(DigiStateIn);
                        write_addr = DigiStateInAddrOffset;
                        break;
                    case ((int)scv_Digit.IO_5_VAL):
                        ba = BitConverter.GetBytes(DigiStateIn);
                        write_addr = DigiStateInAddrOffset;
                        break;
                    case ((int)scv_Digit.IO_6_VAL):
                        ba = BitConverter.GetBytes(DigiStateIn);
                        write_addr = DigiStateInAddrOffset;
                        break;
                    case ((int)scv_Digit.IO_7_VAL):
                        ba = BitConverter.GetBytes(DigiStateIn);
                        write_addr = DigiStateInAddrOffset;
                        break;
                    case ((int)scv_Digit.IO_8_VAL):
                        ba = BitConverter.GetBytes(DigiStateIn);
                        write_addr = DigiStateInAddrOffset;
                        break;
                    case ((int)scv_Digit.IO_9_VAL):
                        ba = BitConverter.GetBytes(DigiStateIn);
                        write_addr = DigiStateInAddrOffset;
                        break;
                    case ((int)scv_Digit.IO_10_VAL):
                        ba = BitConverter.GetBytes(DigiStateIn);
                        write_addr = DigiStateInAddrOffset;
                        break;
                    case ((int)scv_Digit.IO_11_VAL):
                        ba = BitConverter.GetBytes(DigiStateIn);
                        write_addr = DigiStateInAddrOffset;
                        break;
                    case ((int)scv_Digit.IO_12_VAL):
                        ba = BitConverter.GetBytes(DigiStateIn);
                        write_addr = DigiStateInAddrOffset;
                        break;
                    case ((int)scv_Digit.IO_13_VAL):
                        ba = BitConverter.GetBytes(DigiStateIn);
                        write_addr = DigiStateInAddrOffset;
                        break;
                    case ((int)scv_Digit.IO_14_VAL):
                        ba = BitConverter.GetBytes(DigiStateIn);
                        write_addr = DigiStateInAddrOffset;
                        break;
                    case ((int)scv_Digit.IO_15_VAL):
                        ba = BitConverter.GetBytes(DigiStateIn);
                        write_addr = DigiStateInAddrOffset;
                        break;
                    case ((int)scv_Digit.IO_16_VAL):
                        ba = BitConverter.GetBytes(DigiStateIn);
                        write_addr = DigiStateInAddrOffset;
                        break;
                    // An unknown selector returns from inside the try block; the finally below
                    // still releases the lock.
                    default:
                        return;
                }
                //send online
                if (ba != null)
                {
                    // The address is Id*200 plus the word's offset. For Id = 2 that is 400 +
                    // DigiStateInAddrOffset. The length is the byte count BitConverter produced
                    // for DigiStateIn.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)write_addr, (uint)ba.Length, ba);
                }
            }
            finally
            {
                // Releases the lock on every path that took it, including when the send throws.
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        /// <summary>
        /// Get out connectionvalue
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        public override bool GetConValue(int valsel, ref bool val)
        {
            // Reads outputs as bools. Status and bin_var count as true when they are nonzero; for
            // example a Status of 3 gives true.
            switch (valsel)
            {
                case ((int)scv_Digit.STATUS):
                    val = (Status != 0);
                    break;
                //---dout
                case ((int)scv_Digit.OUT_OUT):
                    // Bit 0 of DigiStateOut is the result. This class only reads that word and
                    // never writes it.
                    val = ((DigiStateOut & 1 << 0) != 0) ;
                    break;
                case ((int)scv_Digit.NOT_OUT):
                    // The inverted output is computed from the same bit instead of being stored,
                    // so it always agrees with OUT_OUT.
                    val = !((DigiStateOut & 1 << 0) != 0) ;
                    break;

                //----dint----
                case ((int)scv_Digit.Bin_OUT):
                    val = (bin_var != 0);
                    break;

                // Selectors with no output, including the input numbers 1 to 15, return false and
                // leave val as it was.
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Get out connectionvalue
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        public override bool GetConValue(int valsel, ref int val)
        {
            // Same selectors as the bool overload, matched through the typed enums. Status and
            // bin_var come back unchanged, and the digital outputs come back as 1 or 0.
            switch (valsel)
            {
                case ((int)DGAND_scv_int.STATUS):
                    val = Status;
                    break;
                // dout
                case ((int)DGAND_scv_dout.OUT_OUT):
                    val = ((DigiStateOut & 1 << 0) != 0) ? 1 : 0;
                    break;
                case ((int)DGAND_scv_dout.NOT_OUT):
                    // The ! applies to the comparison before the ?: picks a number, so a low
                    // result bit yields 1 and a high one yields 0.
                    val = !((DigiStateOut & 1 << 0) != 0) ? 1 : 0;
                    break;

                //----dint----
                case ((int)DGAND_scv_dint.Bin_OUT):
                    val = bin_var;
                    break;

                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Get out connection value
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        public override bool GetConValue(int valsel, ref float val)
        {
            // Float version of the same outputs. Status is cast explicitly.
            switch (valsel)
            {
                case ((int)DGAND_scv_int.STATUS):
                    val = (float)Status;
                    break;
                //dout
                case ((int)DGAND_scv_dout.OUT_OUT):
                    val = ((DigiStateOut & 1 << 0) != 0) ? 1.0f : 0.0f;
                    break;
                case ((int)DGAND_scv_dout.NOT_OUT):
                    // The inverse is written with the branches swapped instead of a !, which gives
                    // the same 0/1 mapping as the int overload.
                    val = ((DigiStateOut & 1 << 0) != 0) ? 0.0f : 1.0f;
                    break;

                //----dint----
                case ((int)DGAND_scv_dint.Bin_OUT):
                    // bin_var converts implicitly to float. Values beyond 2^24 may round; for
                    // example 16777217 becomes 16777216.
                    val = bin_var;
                    break;

                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Get out connection data typ
        /// </summary>
        /// <param name="valsel"></param>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Reports the value type behind each output selector: status and bin are integers, and
            // the result and its inverse are digital.
            switch (valsel)
            {
                case (int)DGAND_scv_int.STATUS:
                    return BlockConnectionDataTyp.int_type;
                // dout
                case (int)DGAND_scv_dout.OUT_OUT:
                    return BlockConnectionDataTyp.dig_type;
                case (int)DGAND_scv_dout.NOT_OUT:
                    return BlockConnectionDataTyp.dig_type;
                //----dint----
                case (int)DGAND_scv_dint.Bin_OUT:
                    return BlockConnectionDataTyp.int_type;

                default:
                    // Any other selector gets No, which callers can use to tell that the selector
                    // names no output.
                    return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Get in connection data typ
        /// </summary>
        /// <param name="valsel"></param>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // All sixteen inputs are digital, so selectors 0 to 15 report dig_type.
            switch (valsel)
            {
                // din
                case (int)scv_Digit.IN_A:
                    return BlockConnectionDataTyp.dig_type;
                case (int)scv_Digit.IN_B:
                        return BlockConnectionDataTyp.dig_type;
                case (int)scv_Digit.IN_C:
                        return BlockConnectionDataTyp.dig_type;
                case (int)scv_Digit.IN_D:
                        return BlockConnectionDataTyp.dig_type;
                case (int)scv_Digit.IN_E:
                        return BlockConnectionDataTyp.dig_type;
                case (int)scv_Digit.IN_F:
                        return BlockConnectionDataTyp.dig_type;
                case (int)scv_Digit.IN_G:
                        return BlockConnectionDataTyp.dig_type;
                case (int)scv_Digit.IN_H:
                        return BlockConnectionDataTyp.dig_type;
                case (int)scv_Digit.IN_I:
                        return BlockConnectionDataTyp.dig_type;
                case (int)scv_Digit.IN_J:
                        return BlockConnectionDataTyp.dig_type;
                case (int)scv_Digit.IN_K:
                        return BlockConnectionDataTyp.dig_type;
                case (int)scv_Digit.IN_L:
                        return BlockConnectionDataTyp.dig_type;
                case (int)scv_Digit.IN_M:
                        return BlockConnectionDataTyp.dig_type;
                case (int)scv_Digit.IN_N:
                        return BlockConnectionDataTyp.dig_type;
                case (int)scv_Digit.IN_O:
                        return BlockConnectionDataTyp.dig_type;
                case (int)scv_Digit.IN_P:
                        return BlockConnectionDataTyp.dig_type;
                default:
                    break;
            }
            // Every selector outside 0 to 15 reports No, since the input switch has no integer or
            // float inputs.
            return BlockConnectionDataTyp.No;
        }
    }
}
