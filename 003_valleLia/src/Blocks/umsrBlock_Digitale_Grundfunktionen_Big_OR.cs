/*
 * Models a sixteen-input OR function block of a device program. It keeps a local mirror of the
 * block's state and exchanges that state with device memory. The sixteen digital inputs live as
 * bits 0..15 of DigiStateIn, and the output is read from bit 0 of DigiStateOut, both directly and
 * inverted. An integer bin_var is kept in _bin_var and written to the device at Id*200 + 68.
 * SetDefaults rebuilds the connection lists and resets every input's source, so any parsing of
 * stored bytes must come after it. InitBlockDetails and GetBlockDetails move the same 36-byte
 * layout, and the valsel-indexed getters and setters address each input bit and output by number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Overrides the base block hooks for a block whose inputs are all digital. Valsel numbers
    /// 0..15 name the inputs, and 0, 16, 32 and 200 name the readable outputs and the status.
    /// </summary>
    public class umsrBlock_Digitale_Grundfunktionen_Big_OR : umsrBlock
    {
        /// <summary>
        /// Backing store for bin_var. InitBlockDetails and BlockDataDetailsUpdate assign it
        /// directly and bypass the setter, so they send nothing to the device; only the bin_var
        /// setter writes the value out.
        /// </summary>
        int _bin_var;
        /// <summary>
        /// Turns an init status code into text. Code 16 gets its own localized string, looked up
        /// through the resource manager with the resource culture; every other code falls through
        /// to the base class description.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            if (code == 16)
                return Resources.API_Strings.ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_OR__Status_FUNCTION_UNAVAILABLE", Resources.API_Strings.Culture);
            return base.GetInitStatusDescription(code);
        }
        /// <summary>
        /// Inputs A..P share var_mem_offset_addr 60 and are told apart by InIndex, which is also
        /// their bit number in DigiStateIn and their valsel. Each has its own two-byte slot at
        /// conection_mem_offset_addr 72 + 2*InIndex, holding BlockId then ValSel. For example, IN_C
        /// sits at 72 + 2*2 = 76.
        /// </summary>
        public umsrBlockConnection IN_A_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__din__IN_A_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "IN_A_Connection", InIndex = 0, IsIn = true, Label = "IN_A", conection_mem_offset_addr = 72, var_mem_offset_addr = 60, ConID = 0 };
        /// <summary>
        /// IN_B is bit 1, mask 0x0002, with its slot at 74.
        /// </summary>
        public umsrBlockConnection IN_B_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__din__IN_B_Desc, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "IN_B_Connection", InIndex = 1, IsIn = true, Label = "IN_B", conection_mem_offset_addr = 74, var_mem_offset_addr = 60, ConID = 1 };
        public umsrBlockConnection IN_C_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__din__IN_C_Desc, BindingVar = "DigiStateIn_Bit2", BindingConnectionVar = "IN_C_Connection", InIndex = 2, IsIn = true, Label = "IN_C", conection_mem_offset_addr = 76, var_mem_offset_addr = 60, ConID = 2 };
        /// <summary>
        /// From IN_D on, ShowDiagramLine is false, while IN_A to IN_C keep the default. Only the
        /// diagram drawing differs; the bit and slot numbering continues the same way.
        /// </summary>
        public umsrBlockConnection IN_D_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__din__IN_D_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit3", BindingConnectionVar = "IN_D_Connection", InIndex = 3, IsIn = true, Label = "IN_D", conection_mem_offset_addr = 78, var_mem_offset_addr = 60, ConID = 3 };
        public umsrBlockConnection IN_E_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__din__IN_E_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit4", BindingConnectionVar = "IN_E_Connection", InIndex = 4, IsIn = true, Label = "IN_E", conection_mem_offset_addr = 80, var_mem_offset_addr = 60, ConID = 4 };
        public umsrBlockConnection IN_F_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__din__IN_F_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit5", BindingConnectionVar = "IN_F_Connection", InIndex = 5, IsIn = true, Label = "IN_F", conection_mem_offset_addr = 82, var_mem_offset_addr = 60, ConID = 5 };
        public umsrBlockConnection IN_G_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__din__IN_G_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit6", BindingConnectionVar = "IN_G_Connection", InIndex = 6, IsIn = true, Label = "IN_G", conection_mem_offset_addr = 84, var_mem_offset_addr = 60, ConID = 6 };
        public umsrBlockConnection IN_H_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__din__IN_H_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit7", BindingConnectionVar = "IN_H_Connection", InIndex = 7, IsIn = true, Label = "IN_H", conection_mem_offset_addr = 86, var_mem_offset_addr = 60, ConID = 7 };
        public umsrBlockConnection IN_I_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__din__IN_I_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit8", BindingConnectionVar = "IN_I_Connection", InIndex = 8, IsIn = true, Label = "IN_I", conection_mem_offset_addr = 88, var_mem_offset_addr = 60, ConID = 8 };
        public umsrBlockConnection IN_J_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__din__IN_J_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit9", BindingConnectionVar = "IN_J_Connection", InIndex = 9, IsIn = true, Label = "IN_J", conection_mem_offset_addr = 90, var_mem_offset_addr = 60, ConID = 9 };
        /// <summary>
        /// IN_K is bit 10, mask 0x0400, with its slot at 72 + 2*10 = 92.
        /// </summary>
        public umsrBlockConnection IN_K_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__din__IN_K_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit10", BindingConnectionVar = "IN_K_Connection", InIndex = 10, IsIn = true, Label = "IN_K", conection_mem_offset_addr = 92, var_mem_offset_addr = 60, ConID = 10 };
        public umsrBlockConnection IN_L_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__din__IN_L_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit11", BindingConnectionVar = "IN_L_Connection", InIndex = 11, IsIn = true, Label = "IN_L", conection_mem_offset_addr = 94, var_mem_offset_addr = 60, ConID = 11 };
        public umsrBlockConnection IN_M_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__din__IN_M_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit12", BindingConnectionVar = "IN_M_Connection", InIndex = 12, IsIn = true, Label = "IN_M", conection_mem_offset_addr = 96, var_mem_offset_addr = 60, ConID = 12 };
        public umsrBlockConnection IN_N_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__din__IN_N_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit13", BindingConnectionVar = "IN_N_Connection", InIndex = 13, IsIn = true, Label = "IN_N", conection_mem_offset_addr = 98, var_mem_offset_addr = 60, ConID = 13 };
        public umsrBlockConnection IN_O_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__din__IN_O_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit14", BindingConnectionVar = "IN_O_Connection", InIndex = 14, IsIn = true, Label = "IN_O", conection_mem_offset_addr = 100, var_mem_offset_addr = 60, ConID = 14 };
        /// <summary>
        /// IN_P is the last input: InIndex 15, mask 0x8000 and slot 72 + 2*15 = 102, so the sixteen
        /// slots span bytes 72..103.
        /// </summary>
        public umsrBlockConnection IN_P_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__din__IN_P_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit15", BindingConnectionVar = "IN_P_Connection", InIndex = 15, IsIn = true, Label = "IN_P", conection_mem_offset_addr = 102, var_mem_offset_addr = 60, ConID = 15 };
        /// <summary>
        /// Plain output with ConID 0. GetConValue case 0 answers it from bit 0 of DigiStateOut; it
        /// has no connection slot offset of its own.
        /// </summary>
        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__dout__OUT_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "Out_OutConnection", InIndex = 0, IsIn = false, Label = "out", var_mem_offset_addr = 60, ConID = 0 };
        /// <summary>
        /// Inverted output with ConID 16. GetConValue case 16 returns the negation of the same bit
        /// 0, so this output and the plain one always read as opposites.
        /// </summary>
        public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__dout__OUT_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotOut_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16 };
        /// <summary>
        /// Integer output with ConID 32, backed by bin_var at offset 68. Its four bytes occupy
        /// 68..71, just below the first input slot at 72.
        /// </summary>
        public umsrBlockConnection Bin_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Bin_OutConnection", Desc = Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__nout__BIN__Desc, BindingVar = "bin_var", InIndex = 32, IsIn = true, Label = "bin", var_mem_offset_addr = 68, ConID = 32 };

        /// <summary>
        /// Holds 68, the same offset the bin_var setter writes to. The setter uses its own literal
        /// 68u rather than this field, so changing one does not change the other.
        /// </summary>
        public int bin_var_memaddr = 68;


        /// <summary>
        /// Creates a block with default settings only. No Id or extension code is set here.
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_Big_OR(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is assigned before SetDefaults, and the extension code is stored after it.
        /// InitByExtCode then runs a second time, now with the caller's ExtCode in MetaInfo.
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_Big_OR(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Builds a block from a stored byte array. SetDefaults must run before BlockInit, because
        /// SetDefaults calls InitConnektionLists, which resets every input's BlockId and ValSel. In
        /// the reverse order, any connection data placed into the inputs would be erased.
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_Big_OR(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Restores names, symbol, meta info, parameters and state to their defaults, then rebuilds
        /// the connection lists. InitByExtCode runs at the end here, and the constructors call it
        /// again afterwards.
        /// </summary>
        public override void SetDefaults()
        {
            DataLength = 12;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            BlockName = Resources.API_Strings.BFGroup__digitale_grundfunktionen__Name;
            BlockLabel = "d";
            BlockDesc = Resources.API_Strings.BFGroup__digitale_grundfunktionen__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_BIG_OR;
            Name = Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__Name;
            Desc = Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__Desc;
            Label = "big OR";
            SymbolFile = "block_image/dg_or.png";
            SymbolFileOrg = "block_image/dg_or.png";

            ValueVataTyp = 0;

            MetaInfo.Format = 3;
            MetaInfo.Name = Resources.API_Strings.BF_digitale_grundfunktionen__BIG_OR__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            // 65535 is 0xFFFF, with all sixteen bits set.
            MetaInfo.Setting = 65535;

            Param = 0;
            // The null-conditional call skips the notification when no ParamBitField exists yet.
            ParamBitField?.AllPropertychanged();
            // Clears all sixteen input bits locally; nothing is sent to the device here.
            DigiStateIn = 0;
            DigiStateIn = 0;
            // Goes through the property setter. If _bin_var is already 0, nothing happens.
            // Otherwise 0 is also written to the device whenever Device.commands exists.
            bin_var = 0;

            // Rebuilding the lists resets all sixteen input sources to BlockId 0xFF and ValSel 0.
            // Any call to SetDefaults therefore also drops the block's wiring.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads 36 bytes starting at pos and leaves pos just past them. The layout is a four-byte
        /// bin_var in BitConverter's machine byte order, then one BlockId byte and one ValSel byte
        /// for each input A..P. For example, pos 10 on entry gives bin_var from bytes 10..13, IN_A
        /// from 14 and 15, IN_P from 44 and 45, and pos 46 on exit. If the array is too short, the
        /// method throws with pos already advanced past the bytes it read.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Assigned straight to the backing field, so there is no change event and no device
            // write during loading.
            _bin_var = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            // Pairs must be read in the order A..P, the same order GetBlockDetails writes them.
            IN_A_Connection.BlockId = ba[pos]; pos++;
            IN_A_Connection.ValSel = ba[pos]; pos++;
            IN_B_Connection.BlockId = ba[pos]; pos++;
            IN_B_Connection.ValSel = ba[pos]; pos++;
            IN_C_Connection.BlockId = ba[pos]; pos++;
            IN_C_Connection.ValSel = ba[pos]; pos++;
            IN_D_Connection.BlockId = ba[pos]; pos++;
            IN_D_Connection.ValSel = ba[pos]; pos++;
            IN_E_Connection.BlockId = ba[pos]; pos++;
            IN_E_Connection.ValSel = ba[pos]; pos++;
            IN_F_Connection.BlockId = ba[pos]; pos++;
            IN_F_Connection.ValSel = ba[pos]; pos++;
            IN_G_Connection.BlockId = ba[pos]; pos++;
            IN_G_Connection.ValSel = ba[pos]; pos++;
            IN_H_Connection.BlockId = ba[pos]; pos++;
            IN_H_Connection.ValSel = ba[pos]; pos++;
            IN_I_Connection.BlockId = ba[pos]; pos++;
            IN_I_Connection.ValSel = ba[pos]; pos++;
            IN_J_Connection.BlockId = ba[pos]; pos++;
            IN_J_Connection.ValSel = ba[pos]; pos++;
            IN_K_Connection.BlockId = ba[pos]; pos++;
            IN_K_Connection.ValSel = ba[pos]; pos++;
            IN_L_Connection.BlockId = ba[pos]; pos++;
            IN_L_Connection.ValSel = ba[pos]; pos++;
            IN_M_Connection.BlockId = ba[pos]; pos++;
            IN_M_Connection.ValSel = ba[pos]; pos++;
            IN_N_Connection.BlockId = ba[pos]; pos++;
            IN_N_Connection.ValSel = ba[pos]; pos++;
            IN_O_Connection.BlockId = ba[pos]; pos++;
            IN_O_Connection.ValSel = ba[pos]; pos++;
            IN_P_Connection.BlockId = ba[pos]; pos++;
            IN_P_Connection.ValSel = ba[pos]; pos++;
        }

        /// <summary>
        /// Applies a runtime refresh that carries only bin_var: four bytes at pos, after which pos
        /// advances by 4. The connection bytes are not part of this update.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int new_val;
            new_val = BitConverter.ToInt32(ba, pos); pos += sizeof(int);
            // A change event is raised only when the value actually differs. The setter is
            // bypassed so the received value is not sent back to the device.
            if (_bin_var != new_val)
            {
                _bin_var = new_val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(bin_var)));
            }
        }

        /// <summary>
        /// Writes exactly the layout that InitBlockDetails reads: 36 bytes starting at pos, with
        /// pos left just past them. The caller must provide room for all of them, otherwise
        /// BlockCopy or the indexing throws partway through.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] tmpBA;
            // BitConverter.GetBytes(int) yields four bytes, which matches the sizeof(int) advance
            // that follows.
            tmpBA = BitConverter.GetBytes(bin_var);
            Buffer.BlockCopy(tmpBA, 0, ba, pos, tmpBA.Length);
            pos += sizeof(int);
            // Keeping the pairs in the order A..P is what lets a written block load back with the
            // same wiring.
            ba[pos] = IN_A_Connection.BlockId; pos++;
            ba[pos] = IN_A_Connection.ValSel; pos++;
            ba[pos] = IN_B_Connection.BlockId; pos++;
            ba[pos] = IN_B_Connection.ValSel; pos++;
            ba[pos] = IN_C_Connection.BlockId; pos++;
            ba[pos] = IN_C_Connection.ValSel; pos++;
            ba[pos] = IN_D_Connection.BlockId; pos++;
            ba[pos] = IN_D_Connection.ValSel; pos++;
            ba[pos] = IN_E_Connection.BlockId; pos++;
            ba[pos] = IN_E_Connection.ValSel; pos++;
            ba[pos] = IN_F_Connection.BlockId; pos++;
            ba[pos] = IN_F_Connection.ValSel; pos++;
            ba[pos] = IN_G_Connection.BlockId; pos++;
            ba[pos] = IN_G_Connection.ValSel; pos++;
            ba[pos] = IN_H_Connection.BlockId; pos++;
            ba[pos] = IN_H_Connection.ValSel; pos++;
            ba[pos] = IN_I_Connection.BlockId; pos++;
            ba[pos] = IN_I_Connection.ValSel; pos++;
            ba[pos] = IN_J_Connection.BlockId; pos++;
            ba[pos] = IN_J_Connection.ValSel; pos++;
            ba[pos] = IN_K_Connection.BlockId; pos++;
            ba[pos] = IN_K_Connection.ValSel; pos++;
            ba[pos] = IN_L_Connection.BlockId; pos++;
            ba[pos] = IN_L_Connection.ValSel; pos++;
            ba[pos] = IN_M_Connection.BlockId; pos++;
            ba[pos] = IN_M_Connection.ValSel; pos++;
            ba[pos] = IN_N_Connection.BlockId; pos++;
            ba[pos] = IN_N_Connection.ValSel; pos++;
            ba[pos] = IN_O_Connection.BlockId; pos++;
            ba[pos] = IN_O_Connection.ValSel; pos++;
            ba[pos] = IN_P_Connection.BlockId; pos++;
            ba[pos] = IN_P_Connection.ValSel; pos++;
        }

        /// <summary>
        /// Bindable view of input bit 0 (mask 0x0001); the later properties run up to IN_P at bit
        /// 15 (0x8000). Setters change only the local DigiStateIn word and raise a change event.
        /// Nothing is sent to the device from here.
        /// </summary>
        public bool digin_IN_A
        {
            get { return ((DigiStateIn & 0x0001) != 0); }
            set
            {
                // Comparing first makes a repeated assignment a no-op with no change event. For
                // example, with DigiStateIn at 0x0005, setting IN_A to true returns at once.
                var org_val = ((DigiStateIn & 0x0001) != 0);
                if (value == org_val) { return; }
                // The unchecked cast is needed because ~0x0001 is the int -2, which a constant
                // cast to ushort would otherwise reject. As a ushort it is 0xFFFE, so clearing
                // IN_A on 0x0005 gives 0x0005 & 0xFFFE = 0x0004.
                if (value) { DigiStateIn |= 0x0001; } else { DigiStateIn &= unchecked((ushort)~0x0001); }
                OnPropertyChanged(nameof(digin_IN_A));
            }
        }
        public bool digin_IN_B
        {
            get { return ((DigiStateIn & 0x0002) != 0); }
            set
            {
                var org_val = ((DigiStateIn & 0x0002) != 0);
                if (value == org_val) { return; }
                // Same scheme one bit up: setting IN_B on 0x0005 ORs in 0x0002 and gives 0x0007.
                if (value) { DigiStateIn |= 0x0002; } else { DigiStateIn &= unchecked((ushort)~0x0002); }
                OnPropertyChanged(nameof(digin_IN_B));
            }
        }
        public bool digin_IN_C
        {
            get { return ((DigiStateIn & 0x0004) != 0); }
            set
            {
                var org_val = ((DigiStateIn & 0x0004) != 0);
                if (value == org_val) { return; }
                if (value) { DigiStateIn |= 0x0004; } else { DigiStateIn &= unchecked((ushort)~0x0004); }
                OnPropertyChanged(nameof(digin_IN_C));
            }
        }
        public bool digin_IN_D
        {
            get { return ((DigiStateIn & 0x0008) != 0); }
            set
            {
                var org_val = ((DigiStateIn & 0x0008) != 0);
                if (value == org_val) { return; }
                if (value) { DigiStateIn |= 0x0008; } else { DigiStateIn &= unchecked((ushort)~0x0008); }
                OnPropertyChanged(nameof(digin_IN_D));
            }
        }
        public bool digin_IN_E
        {
            get { return ((DigiStateIn & 0x0010) != 0); }
            set
            {
                var org_val = ((DigiStateIn & 0x0010) != 0);
                if (value == org_val) { return; }
                if (value) { DigiStateIn |= 0x0010; } else { DigiStateIn &= unchecked((ushort)~0x0010); }
                OnPropertyChanged(nameof(digin_IN_E));
            }
        }
        public bool digin_IN_F
        {
            get { return ((DigiStateIn & 0x0020) != 0); }
            set
            {
                var org_val = ((DigiStateIn & 0x0020) != 0);
                if (value == org_val) { return; }
                if (value) { DigiStateIn |= 0x0020; } else { DigiStateIn &= unchecked((ushort)~0x0020); }
                OnPropertyChanged(nameof(digin_IN_F));
            }
        }
        public bool digin_IN_G
        {
            get { return ((DigiStateIn & 0x0040) != 0); }
            set
            {
                var org_val = ((DigiStateIn & 0x0040) != 0);
                if (value == org_val) { return; }
                if (value) { DigiStateIn |= 0x0040; } else { DigiStateIn &= unchecked((ushort)~0x0040); }
                OnPropertyChanged(nameof(digin_IN_G));
            }
        }
        public bool digin_IN_H
        {
            get { return ((DigiStateIn & 0x0080) != 0); }
            set
            {
                var org_val = ((DigiStateIn & 0x0080) != 0);
                if (value == org_val) { return; }
                if (value) { DigiStateIn |= 0x0080; } else { DigiStateIn &= unchecked((ushort)~0x0080); }
                OnPropertyChanged(nameof(digin_IN_H));
            }
        }
        public bool digin_IN_I
        {
            get { return ((DigiStateIn & 0x0100) != 0); }
            set
            {
                var org_val = ((DigiStateIn & 0x0100) != 0);
                if (value == org_val) { return; }
                if (value) { DigiStateIn |= 0x0100; } else { DigiStateIn &= unchecked((ushort)~0x0100); }
                OnPropertyChanged(nameof(digin_IN_I));
            }
        }
        public bool digin_IN_J
        {
            // IN_J tests bit 9, mask 0x0200.
            get { return ((DigiStateIn & 0x0200) != 0); }
            set
            {
                var org_val = ((DigiStateIn & 0x0200) != 0);
                if (value == org_val) { return; }
                if (value) { DigiStateIn |= 0x0200; } else { DigiStateIn &= unchecked((ushort)~0x0200); }
                OnPropertyChanged(nameof(digin_IN_J));
            }
        }
        public bool digin_IN_K
        {
            get { return ((DigiStateIn & 0x0400) != 0); }
            set
            {
                var org_val = ((DigiStateIn & 0x0400) != 0);
                if (value == org_val) { return; }
                if (value) { DigiStateIn |= 0x0400; } else { DigiStateIn &= unchecked((ushort)~0x0400); }
                OnPropertyChanged(nameof(digin_IN_K));
            }
        }
        public bool digin_IN_L
        {
            get { return ((DigiStateIn & 0x0800) != 0); }
            set
            {
                var org_val = ((DigiStateIn & 0x0800) != 0);
                if (value == org_val) { return; }
                if (value) { DigiStateIn |= 0x0800; } else { DigiStateIn &= unchecked((ushort)~0x0800); }
                OnPropertyChanged(nameof(digin_IN_L));
            }
        }
        public bool digin_IN_M
        {
            get { return ((DigiStateIn & 0x1000) != 0); }
            set
            {
                var org_val = ((DigiStateIn & 0x1000) != 0);
                if (value == org_val) { return; }
                if (value) { DigiStateIn |= 0x1000; } else { DigiStateIn &= unchecked((ushort)~0x1000); }
                OnPropertyChanged(nameof(digin_IN_M));
            }
        }
        public bool digin_IN_N
        {
            get { return ((DigiStateIn & 0x2000) != 0); }
            set
            {
                var org_val = ((DigiStateIn & 0x2000) != 0);
                if (value == org_val) { return; }
                if (value) { DigiStateIn |= 0x2000; } else { DigiStateIn &= unchecked((ushort)~0x2000); }
                OnPropertyChanged(nameof(digin_IN_N));
            }
        }
        public bool digin_IN_O
        {
            get { return ((DigiStateIn & 0x4000) != 0); }
            set
            {
                var org_val = ((DigiStateIn & 0x4000) != 0);
                if (value == org_val) { return; }
                if (value) { DigiStateIn |= 0x4000; } else { DigiStateIn &= unchecked((ushort)~0x4000); }
                OnPropertyChanged(nameof(digin_IN_O));
            }
        }
        public bool digin_IN_P
        {
            // IN_P uses 0x8000, the top bit of the sixteen-bit input word.
            get { return ((DigiStateIn & 0x8000) != 0); }
            set
            {
                var org_val = ((DigiStateIn & 0x8000) != 0);
                if (value == org_val) { return; }
                if (value) { DigiStateIn |= 0x8000; } else { DigiStateIn &= unchecked((ushort)~0x8000); }
                OnPropertyChanged(nameof(digin_IN_P));
            }
        }
        /// <summary>
        /// Read-only view of bit 0 of DigiStateOut. GetConValue serves the same bit for valsel 0
        /// and, negated, for valsel 16.
        /// </summary>
        public bool digout_Out => ((DigiStateOut & 0x0001) != 0);
        /// <summary>
        /// Integer value held both locally and in device memory. Unlike the input bits, assigning
        /// it sends the value to the device at once.
        /// </summary>
        public int bin_var
        {
            get { return _bin_var; }
            set
            {
                // Equal values return before any device write, so repeating a value causes no
                // traffic and no event.
                if (_bin_var == value) { return; }
                // Without a device or command channel, the value is still stored and announced
                // locally; it is simply not sent.
                if ((Device != null) && (Device.commands != null))
                {
                    // Writes four bytes at Id*200 + 68, so Id 3 gives 3*200 + 68 = 668. The device
                    // is written before _bin_var changes, so listeners are notified only after the
                    // command has been issued.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4u, BitConverter.GetBytes(value));
                }
                _bin_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(bin_var)));
            }
        }

        /// <summary>
        /// Builds the arrays of input, output and internal-variable connections that the base class
        /// exposes, and derives the connection counts from them. Each input's source is reset
        /// before the input is added, so calling this after parsing erases loaded connections.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> InBlockConnections = new List<umsrBlockConnection>();
            List<umsrBlockConnection> OutBlockConnections = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> InternVars = new List<umsrInternVarDesc>();

            // Adding in the order A..P makes each input's position in InConnectionList equal to
            // its InIndex.
            IN_A_Connection.BlockId = 0xFF; IN_A_Connection.ValSel = 0x00;  InBlockConnections.Add(IN_A_Connection);
            IN_B_Connection.BlockId = 0xFF; IN_B_Connection.ValSel = 0x00;  InBlockConnections.Add(IN_B_Connection);
            IN_C_Connection.BlockId = 0xFF; IN_C_Connection.ValSel = 0x00;  InBlockConnections.Add(IN_C_Connection);
            IN_D_Connection.BlockId = 0xFF; IN_D_Connection.ValSel = 0x00;  InBlockConnections.Add(IN_D_Connection);
            IN_E_Connection.BlockId = 0xFF; IN_E_Connection.ValSel = 0x00;  InBlockConnections.Add(IN_E_Connection);
            IN_F_Connection.BlockId = 0xFF; IN_F_Connection.ValSel = 0x00;  InBlockConnections.Add(IN_F_Connection);
            IN_G_Connection.BlockId = 0xFF; IN_G_Connection.ValSel = 0x00;  InBlockConnections.Add(IN_G_Connection);
            IN_H_Connection.BlockId = 0xFF; IN_H_Connection.ValSel = 0x00;  InBlockConnections.Add(IN_H_Connection);
            IN_I_Connection.BlockId = 0xFF; IN_I_Connection.ValSel = 0x00;  InBlockConnections.Add(IN_I_Connection);
            IN_J_Connection.BlockId = 0xFF; IN_J_Connection.ValSel = 0x00;  InBlockConnections.Add(IN_J_Connection);
            IN_K_Connection.BlockId = 0xFF; IN_K_Connection.ValSel = 0x00;  InBlockConnections.Add(IN_K_Connection);
            IN_L_Connection.BlockId = 0xFF; IN_L_Connection.ValSel = 0x00;  InBlockConnections.Add(IN_L_Connection);
            IN_M_Connection.BlockId = 0xFF; IN_M_Connection.ValSel = 0x00;  InBlockConnections.Add(IN_M_Connection);
            IN_N_Connection.BlockId = 0xFF; IN_N_Connection.ValSel = 0x00;  InBlockConnections.Add(IN_N_Connection);
            IN_O_Connection.BlockId = 0xFF; IN_O_Connection.ValSel = 0x00;  InBlockConnections.Add(IN_O_Connection);
            IN_P_Connection.BlockId = 0xFF; IN_P_Connection.ValSel = 0x00;  InBlockConnections.Add(IN_P_Connection);

            // Outputs are added in the order plain, inverted, integer. InternVariableList ends up
            // empty because nothing is added to InternVars.
            OutBlockConnections.Add(Out_OutConnection);
            OutBlockConnections.Add(NotOut_Connection);
            OutBlockConnections.Add(Bin_OutConnection);

            // With these lists, the counts come to 1 numeric output (bin), 0 numeric inputs, 2
            // digital outputs and 16 digital inputs.
            NumericOutConnectionCount = OutBlockConnections.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = InBlockConnections.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = OutBlockConnections.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = InBlockConnections.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Every connection is tied to this instance through parentblock. The property
            // initializers create new connection objects per instance, so no other block shares
            // them.
            foreach (var con in InBlockConnections)
            {
                con.parentblock = this;
            }
            foreach (var con in OutBlockConnections)
            {
                con.parentblock = this;
            }
            // ToArray copies the lists into new arrays, while the connection objects inside them
            // are the same ones held by the properties.
            InConnectionList = InBlockConnections.ToArray();
            OutConnectionList = OutBlockConnections.ToArray();
            InternVariableList = InternVars.ToArray();
        }

        /// <summary>
        /// Valsel 0..15 selects bit valsel of DigiStateIn, so valsel 10 tests 0x0400. Any other
        /// valsel returns false and leaves val as the caller passed it.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch(valsel)
            {
                case 0: val=((DigiStateIn & 0x0001) != 0); return true;
                case 1: val=((DigiStateIn & 0x0002) != 0); return true;
                case 2: val=((DigiStateIn & 0x0004) != 0); return true;
                case 3: val=((DigiStateIn & 0x0008) != 0); return true;
                case 4: val=((DigiStateIn & 0x0010) != 0); return true;
                case 5: val=((DigiStateIn & 0x0020) != 0); return true;
                case 6: val=((DigiStateIn & 0x0040) != 0); return true;
                case 7: val=((DigiStateIn & 0x0080) != 0); return true;
                case 8: val=((DigiStateIn & 0x0100) != 0); return true;
                case 9: val=((DigiStateIn & 0x0200) != 0); return true;
                case 10: val=((DigiStateIn & 0x0400) != 0); return true;
                case 11: val=((DigiStateIn & 0x0800) != 0); return true;
                case 12: val=((DigiStateIn & 0x1000) != 0); return true;
                case 13: val=((DigiStateIn & 0x2000) != 0); return true;
                case 14: val=((DigiStateIn & 0x4000) != 0); return true;
                case 15: val=((DigiStateIn & 0x8000) != 0); return true;
            }
            return false;
        }

        /// <summary>
        /// Same bit mapping, reported as 1 or 0. For example, DigiStateIn 0x0400 with valsel 10
        /// gives 1, and with valsel 9 gives 0.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x0001) != 0) ? 1 : 0; return true;
                case 1: val = ((DigiStateIn & 0x0002) != 0) ? 1 : 0; return true;
                case 2: val = ((DigiStateIn & 0x0004) != 0) ? 1 : 0; return true;
                case 3: val = ((DigiStateIn & 0x0008) != 0) ? 1 : 0; return true;
                case 4: val = ((DigiStateIn & 0x0010) != 0) ? 1 : 0; return true;
                case 5: val = ((DigiStateIn & 0x0020) != 0) ? 1 : 0; return true;
                case 6: val = ((DigiStateIn & 0x0040) != 0) ? 1 : 0; return true;
                case 7: val = ((DigiStateIn & 0x0080) != 0) ? 1 : 0; return true;
                case 8: val = ((DigiStateIn & 0x0100) != 0) ? 1 : 0; return true;
                case 9: val = ((DigiStateIn & 0x0200) != 0) ? 1 : 0; return true;
                case 10: val = ((DigiStateIn & 0x0400) != 0) ? 1 : 0; return true;
                case 11: val = ((DigiStateIn & 0x0800) != 0) ? 1 : 0; return true;
                case 12: val = ((DigiStateIn & 0x1000) != 0) ? 1 : 0; return true;
                case 13: val = ((DigiStateIn & 0x2000) != 0) ? 1 : 0; return true;
                case 14: val = ((DigiStateIn & 0x4000) != 0) ? 1 : 0; return true;
                case 15: val = ((DigiStateIn & 0x8000) != 0) ? 1 : 0; return true;
            }
            return false;
        }

        /// <summary>
        /// Float form of the same mapping, giving 1.0f or 0.0f. An unknown valsel returns false
        /// with val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x0001) != 0) ? 1.0f : 0.0f; return true;
                case 1: val = ((DigiStateIn & 0x0002) != 0) ? 1.0f : 0.0f; return true;
                case 2: val = ((DigiStateIn & 0x0004) != 0) ? 1.0f : 0.0f; return true;
                case 3: val = ((DigiStateIn & 0x0008) != 0) ? 1.0f : 0.0f; return true;
                case 4: val = ((DigiStateIn & 0x0010) != 0) ? 1.0f : 0.0f; return true;
                case 5: val = ((DigiStateIn & 0x0020) != 0) ? 1.0f : 0.0f; return true;
                case 6: val = ((DigiStateIn & 0x0040) != 0) ? 1.0f : 0.0f; return true;
                case 7: val = ((DigiStateIn & 0x0080) != 0) ? 1.0f : 0.0f; return true;
                case 8: val = ((DigiStateIn & 0x0100) != 0) ? 1.0f : 0.0f; return true;
                case 9: val = ((DigiStateIn & 0x0200) != 0) ? 1.0f : 0.0f; return true;
                case 10: val = ((DigiStateIn & 0x0400) != 0) ? 1.0f : 0.0f; return true;
                case 11: val = ((DigiStateIn & 0x0800) != 0) ? 1.0f : 0.0f; return true;
                case 12: val = ((DigiStateIn & 0x1000) != 0) ? 1.0f : 0.0f; return true;
                case 13: val = ((DigiStateIn & 0x2000) != 0) ? 1.0f : 0.0f; return true;
                case 14: val = ((DigiStateIn & 0x4000) != 0) ? 1.0f : 0.0f; return true;
                case 15: val = ((DigiStateIn & 0x8000) != 0) ? 1.0f : 0.0f; return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike the ref overloads, there is no failure flag here. An unknown valsel returns 0.0,
        /// which cannot be told apart from a cleared input.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return ((DigiStateIn & 0x0001) == 0) ? 0.0 : 1.0;
                case 1: return ((DigiStateIn & 0x0002) == 0) ? 0.0 : 1.0;
                case 2: return ((DigiStateIn & 0x0004) == 0) ? 0.0 : 1.0;
                case 3: return ((DigiStateIn & 0x0008) == 0) ? 0.0 : 1.0;
                case 4: return ((DigiStateIn & 0x0010) == 0) ? 0.0 : 1.0;
                case 5: return ((DigiStateIn & 0x0020) == 0) ? 0.0 : 1.0;
                case 6: return ((DigiStateIn & 0x0040) == 0) ? 0.0 : 1.0;
                case 7: return ((DigiStateIn & 0x0080) == 0) ? 0.0 : 1.0;
                case 8: return ((DigiStateIn & 0x0100) == 0) ? 0.0 : 1.0;
                case 9: return ((DigiStateIn & 0x0200) == 0) ? 0.0 : 1.0;
                case 10: return ((DigiStateIn & 0x0400) == 0) ? 0.0 : 1.0;
                case 11: return ((DigiStateIn & 0x0800) == 0) ? 0.0 : 1.0;
                case 12: return ((DigiStateIn & 0x1000) == 0) ? 0.0 : 1.0;
                case 13: return ((DigiStateIn & 0x2000) == 0) ? 0.0 : 1.0;
                case 14: return ((DigiStateIn & 0x4000) == 0) ? 0.0 : 1.0;
                case 15: return ((DigiStateIn & 0x8000) == 0) ? 0.0 : 1.0;
            }
            return 0.0;
        }

        /// <summary>
        /// Changes only the local bit for valsel 0..15 and raises no change event; WriteInValaue is
        /// what sends the word to the device. Any other valsel is ignored silently.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: if (val) { DigiStateIn |= 0x0001; } else { DigiStateIn &= unchecked((ushort)~0x0001); } break;
                case 1: if (val) { DigiStateIn |= 0x0002; } else { DigiStateIn &= unchecked((ushort)~0x0002); } break;
                case 2: if (val) { DigiStateIn |= 0x0004; } else { DigiStateIn &= unchecked((ushort)~0x0004); } break;
                case 3: if (val) { DigiStateIn |= 0x0008; } else { DigiStateIn &= unchecked((ushort)~0x0008); } break;
                case 4: if (val) { DigiStateIn |= 0x0010; } else { DigiStateIn &= unchecked((ushort)~0x0010); } break;
                case 5: if (val) { DigiStateIn |= 0x0020; } else { DigiStateIn &= unchecked((ushort)~0x0020); } break;
                case 6: if (val) { DigiStateIn |= 0x0040; } else { DigiStateIn &= unchecked((ushort)~0x0040); } break;
                case 7: if (val) { DigiStateIn |= 0x0080; } else { DigiStateIn &= unchecked((ushort)~0x0080); } break;
                case 8: if (val) { DigiStateIn |= 0x0100; } else { DigiStateIn &= unchecked((ushort)~0x0100); } break;
                case 9: if (val) { DigiStateIn |= 0x0200; } else { DigiStateIn &= unchecked((ushort)~0x0200); } break;
                case 10: if (val) { DigiStateIn |= 0x0400; } else { DigiStateIn &= unchecked((ushort)~0x0400); } break;
                case 11: if (val) { DigiStateIn |= 0x0800; } else { DigiStateIn &= unchecked((ushort)~0x0800); } break;
                case 12: if (val) { DigiStateIn |= 0x1000; } else { DigiStateIn &= unchecked((ushort)~0x1000); } break;
                case 13: if (val) { DigiStateIn |= 0x2000; } else { DigiStateIn &= unchecked((ushort)~0x2000); } break;
                case 14: if (val) { DigiStateIn |= 0x4000; } else { DigiStateIn &= unchecked((ushort)~0x4000); } break;
                case 15: if (val) { DigiStateIn |= 0x8000; } else { DigiStateIn &= unchecked((ushort)~0x8000); } break;
            }
        }

        /// <summary>
        /// Any nonzero int sets the bit, for example 5 or -1; only 0 clears it.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: if (val!=0) { DigiStateIn |= 0x0001; } else { DigiStateIn &= unchecked((ushort)~0x0001); } break;
                case 1: if (val!=0) { DigiStateIn |= 0x0002; } else { DigiStateIn &= unchecked((ushort)~0x0002); } break;
                case 2: if (val!=0) { DigiStateIn |= 0x0004; } else { DigiStateIn &= unchecked((ushort)~0x0004); } break;
                case 3: if (val!=0) { DigiStateIn |= 0x0008; } else { DigiStateIn &= unchecked((ushort)~0x0008); } break;
                case 4: if (val!=0) { DigiStateIn |= 0x0010; } else { DigiStateIn &= unchecked((ushort)~0x0010); } break;
                case 5: if (val!=0) { DigiStateIn |= 0x0020; } else { DigiStateIn &= unchecked((ushort)~0x0020); } break;
                case 6: if (val!=0) { DigiStateIn |= 0x0040; } else { DigiStateIn &= unchecked((ushort)~0x0040); } break;
                case 7: if (val!=0) { DigiStateIn |= 0x0080; } else { DigiStateIn &= unchecked((ushort)~0x0080); } break;
                case 8: if (val!=0) { DigiStateIn |= 0x0100; } else { DigiStateIn &= unchecked((ushort)~0x0100); } break;
                case 9: if (val!=0) { DigiStateIn |= 0x0200; } else { DigiStateIn &= unchecked((ushort)~0x0200); } break;
                case 10: if (val!=0) { DigiStateIn |= 0x0400; } else { DigiStateIn &= unchecked((ushort)~0x0400); } break;
                case 11: if (val!=0) { DigiStateIn |= 0x0800; } else { DigiStateIn &= unchecked((ushort)~0x0800); } break;
                case 12: if (val!=0) { DigiStateIn |= 0x1000; } else { DigiStateIn &= unchecked((ushort)~0x1000); } break;
                case 13: if (val!=0) { DigiStateIn |= 0x2000; } else { DigiStateIn &= unchecked((ushort)~0x2000); } break;
                case 14: if (val!=0) { DigiStateIn |= 0x4000; } else { DigiStateIn &= unchecked((ushort)~0x4000); } break;
                case 15: if (val!=0) { DigiStateIn |= 0x8000; } else { DigiStateIn &= unchecked((ushort)~0x8000); } break;
            }
        }

        /// <summary>
        /// The value is compared with 0, so -0.0f clears the bit. Any other value, NaN included,
        /// sets it, because NaN != 0 is true.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: if (val!=0) { DigiStateIn |= 0x0001; } else { DigiStateIn &= unchecked((ushort)~0x0001); } break;
                case 1: if (val!=0) { DigiStateIn |= 0x0002; } else { DigiStateIn &= unchecked((ushort)~0x0002); } break;
                case 2: if (val!=0) { DigiStateIn |= 0x0004; } else { DigiStateIn &= unchecked((ushort)~0x0004); } break;
                case 3: if (val!=0) { DigiStateIn |= 0x0008; } else { DigiStateIn &= unchecked((ushort)~0x0008); } break;
                case 4: if (val!=0) { DigiStateIn |= 0x0010; } else { DigiStateIn &= unchecked((ushort)~0x0010); } break;
                case 5: if (val!=0) { DigiStateIn |= 0x0020; } else { DigiStateIn &= unchecked((ushort)~0x0020); } break;
                case 6: if (val!=0) { DigiStateIn |= 0x0040; } else { DigiStateIn &= unchecked((ushort)~0x0040); } break;
                case 7: if (val!=0) { DigiStateIn |= 0x0080; } else { DigiStateIn &= unchecked((ushort)~0x0080); } break;
                case 8: if (val!=0) { DigiStateIn |= 0x0100; } else { DigiStateIn &= unchecked((ushort)~0x0100); } break;
                case 9: if (val!=0) { DigiStateIn |= 0x0200; } else { DigiStateIn &= unchecked((ushort)~0x0200); } break;
                case 10: if (val!=0) { DigiStateIn |= 0x0400; } else { DigiStateIn &= unchecked((ushort)~0x0400); } break;
                case 11: if (val!=0) { DigiStateIn |= 0x0800; } else { DigiStateIn &= unchecked((ushort)~0x0800); } break;
                case 12: if (val!=0) { DigiStateIn |= 0x1000; } else { DigiStateIn &= unchecked((ushort)~0x1000); } break;
                case 13: if (val!=0) { DigiStateIn |= 0x2000; } else { DigiStateIn &= unchecked((ushort)~0x2000); } break;
                case 14: if (val!=0) { DigiStateIn |= 0x4000; } else { DigiStateIn &= unchecked((ushort)~0x4000); } break;
                case 15: if (val!=0) { DigiStateIn |= 0x8000; } else { DigiStateIn &= unchecked((ushort)~0x8000); } break;
            }
        }

        /// <summary>
        /// Sends the input word to device memory at Id*200 + DigiStateInAddrOffset. It waits at
        /// most 1000 ms for the shared DataUpdateLock. On timeout it returns without writing and
        /// without reporting the failure, so the device keeps its old inputs.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) { return; }
            try
            {
                byte[] b = null;
                int mem_offset=0;
                // Every valsel from 0 to 15 sends the whole DigiStateIn word. One call therefore
                // also carries any other bits changed locally since the last write.
                switch (valsel)
                {
                    case 0: b = BitConverter.GetBytes(DigiStateIn); mem_offset = DigiStateInAddrOffset; break;//0
                    case 1: b = BitConverter.GetBytes(DigiStateIn); mem_offset = DigiStateInAddrOffset; break;//1
                    case 2: b = BitConverter.GetBytes(DigiStateIn); mem_offset = DigiStateInAddrOffset; break;//2
                    case 3: b = BitConverter.GetBytes(DigiStateIn); mem_offset = DigiStateInAddrOffset; break;//3
                    case 4: b = BitConverter.GetBytes(DigiStateIn); mem_offset = DigiStateInAddrOffset; break;//4
                    case 5: b = BitConverter.GetBytes(DigiStateIn); mem_offset = DigiStateInAddrOffset; break;//5
                    case 6: b = BitConverter.GetBytes(DigiStateIn); mem_offset = DigiStateInAddrOffset; break;//6
                    case 7: b = BitConverter.GetBytes(DigiStateIn); mem_offset = DigiStateInAddrOffset; break;//7
                    case 8: b = BitConverter.GetBytes(DigiStateIn); mem_offset = DigiStateInAddrOffset; break;//8
                    case 9: b = BitConverter.GetBytes(DigiStateIn); mem_offset = DigiStateInAddrOffset; break;//9
                    case 10: b = BitConverter.GetBytes(DigiStateIn); mem_offset = DigiStateInAddrOffset; break;//10
                    case 11: b = BitConverter.GetBytes(DigiStateIn); mem_offset = DigiStateInAddrOffset; break;//11
                    case 12: b = BitConverter.GetBytes(DigiStateIn); mem_offset = DigiStateInAddrOffset; break;//12
                    case 13: b = BitConverter.GetBytes(DigiStateIn); mem_offset = DigiStateInAddrOffset; break;//13
                    case 14: b = BitConverter.GetBytes(DigiStateIn); mem_offset = DigiStateInAddrOffset; break;//14
                    case 15: b = BitConverter.GetBytes(DigiStateIn); mem_offset = DigiStateInAddrOffset; break;//15
                }
                // b stays null only for a valsel outside 0..15, in which case nothing is sent.
                if (b != null)
                {
                    // The length comes from b, so the write covers exactly the bytes BitConverter
                    // produced for DigiStateIn.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)mem_offset, (uint)b.Length, b);
                }
            }
            finally
            {
                // This runs only after TryEnter has succeeded, because the early return comes
                // before the try block.
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        /// <summary>
        /// Output selectors: 200 reports Status, 0 the output bit, 16 its inverse, and 32 bin_var.
        /// These match the ConID values of the three output connections. In this bool form, status
        /// and bin_var count as true when nonzero.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 200: val = Status != 0; return true;
                case 0: val=((DigiStateOut & 0x0001) != 0); return true;
                // Same bit as case 0, negated.
                case 16: val=((DigiStateOut & 0x0001) == 0); return true;
                case 32: val=bin_var != 0; return true;
            }
            return false;
        }

        /// <summary>
        /// In the int form, status and bin_var pass through unchanged and the bits become 1 or 0.
        /// As a result, valsel 0 and valsel 16 always sum to 1.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 200: val = Status; return true;
                case 0: val=((DigiStateOut & 0x0001) != 0) ? 1 : 0; return true;
                case 16: val=((DigiStateOut & 0x0001) == 0) ? 1 : 0; return true;
                case 32: val=(int)bin_var; return true;
            }
            return false;
        }

        /// <summary>
        /// In the float form, Status and bin_var are converted to float, which rounds integers
        /// above 2^24. For example, a bin_var of 16777217 reads as 16777216.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200: val = Status; return true;
                case 0: val=((DigiStateOut & 0x0001) != 0) ? 1.0f : 0.0f; return true;
                case 16: val=((DigiStateOut & 0x0001) != 0) ? 0.0f : 1.0f; return true;
                case 32: val=(float)bin_var; return true;
            }
            return false;
        }

        /// <summary>
        /// Reports the type behind each selector of GetConValue; any other valsel gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 200: return BlockConnectionDataTyp.int_type;
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 32: return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Only 0..15 are inputs, all digital. This list must agree with the GetInConValue and
        /// SetInConValue switches, which accept the same range.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.dig_type;
                case 2: return BlockConnectionDataTyp.dig_type;
                case 3: return BlockConnectionDataTyp.dig_type;
                case 4: return BlockConnectionDataTyp.dig_type;
                case 5: return BlockConnectionDataTyp.dig_type;
                case 6: return BlockConnectionDataTyp.dig_type;
                case 7: return BlockConnectionDataTyp.dig_type;
                case 8: return BlockConnectionDataTyp.dig_type;
                case 9: return BlockConnectionDataTyp.dig_type;
                case 10: return BlockConnectionDataTyp.dig_type;
                case 11: return BlockConnectionDataTyp.dig_type;
                case 12: return BlockConnectionDataTyp.dig_type;
                case 13: return BlockConnectionDataTyp.dig_type;
                case 14: return BlockConnectionDataTyp.dig_type;
                case 15: return BlockConnectionDataTyp.dig_type;
            }
            // Any valsel outside 0..15, including the output selectors 16, 32 and 200, is not an
            // input.
            return BlockConnectionDataTyp.No;
        }
    }
}
