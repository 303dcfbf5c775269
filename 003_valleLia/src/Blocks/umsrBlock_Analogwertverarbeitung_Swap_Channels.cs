/*
 * Models a device function block with one digital swap input, eight float inputs and eight float
 * outputs, keeping a local copy of each value and pushing changes to the device. Values arrive in
 * three ways. InitBlockDetails loads a full snapshot, the floats plus the connection source pairs,
 * straight into the backing fields with no side effects. BlockDataDetailsUpdate refreshes only the
 * sixteen floats and raises PropertyChanged for those that changed. The public setters and
 * SetInConValue send a changed value to device address Id * 200 + offset before storing it, and
 * GetBlockDetails writes the snapshot layout back out in the same order. Queries use valsel
 * numbers: 0 to 8 for inputs, 40 to 47 for outputs and 200 for block status. Constructors must
 * call SetDefaults before anything loads values, because it zeroes every value and resets every
 * input connection.
 */
namespace valleLia.Blocks;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;

/// <summary>
/// Each instance stands for the block numbered Id on a device. Every device address this class
/// writes is Id * 200 plus an offset between 60 and 131, so two different Ids never produce the
/// same address from this class.
/// </summary>
public class umsrBlock_Analogwertverarbeitung_Swap_Channels : umsrBlock
{

    /// <summary>
    /// Turns an init status byte into text. Code 16 gets this block's own message and every other
    /// code goes to the base class lookup, so any further block-specific code needs its own case
    /// before the default.
    /// </summary>
    protected override string GetInitStatusDescription(byte code)
    {
        switch (code)
        {
            case 16:
                return Resources.API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__Status_FUNCTION_UNAVAILABLE;
            default:
                return base.GetInitStatusDescription(code);
        };
    }

    /// <summary>
    /// The swap input is the only digital connection. Its BindingVar names bit 0 of DigiStateIn,
    /// which matches the 0x0001 mask used by digin_Swap, GetInConValue and SetInConValue. InIndex 0
    /// is the valsel those methods use for it, and its source pair sits at connection offset 132,
    /// ahead of the eight float inputs.
    /// </summary>
    public umsrBlockConnection Swap_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__din__SWAP_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Swap_Connection", InIndex = 0, IsIn = true, Label = "swap", conection_mem_offset_addr = 132, var_mem_offset_addr = 60, ConID = 0 };
    /// <summary>
    /// The float inputs follow one pattern. InIndex 1 to 8 equals the valsel tested in the
    /// GetInConValue and SetInConValue switches. Value offsets step by 4 from 68 (x1) to 96 (x8),
    /// matching the literals in the x setters and the x?_var_memaddr fields. Connection offsets
    /// step by 2 from 134 to 148, one BlockId/ValSel pair each. ConID runs 32 to 39 and is not the
    /// number those switches test.
    /// </summary>
    public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = Resources.API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X1__Desc, BindingVar = "x1_var", BindingConnectionVar = "X1_Connection", InIndex = 1, IsIn = true, Label = "x1", conection_mem_offset_addr = 134, var_mem_offset_addr = 68, ConID = 32 };
    public umsrBlockConnection X2_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = Resources.API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X2__Desc, BindingVar = "x2_var", BindingConnectionVar = "X2_Connection", InIndex = 2, IsIn = true, Label = "x2", conection_mem_offset_addr = 136, var_mem_offset_addr = 72, ConID = 33 };
    public umsrBlockConnection X3_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = Resources.API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X3__Desc, BindingVar = "x3_var", BindingConnectionVar = "X3_Connection", InIndex = 3, IsIn = true, Label = "x3", conection_mem_offset_addr = 138, var_mem_offset_addr = 76, ConID = 34 };
    public umsrBlockConnection X4_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = Resources.API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X4__Desc, BindingVar = "x4_var", BindingConnectionVar = "X4_Connection", InIndex = 4, IsIn = true, Label = "x4", conection_mem_offset_addr = 140, var_mem_offset_addr = 80, ConID = 35 };
    public umsrBlockConnection X5_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = Resources.API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X5__Desc, BindingVar = "x5_var", BindingConnectionVar = "X5_Connection", InIndex = 5, IsIn = true, Label = "x5", conection_mem_offset_addr = 142, var_mem_offset_addr = 84, ConID = 36 };
    public umsrBlockConnection X6_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = Resources.API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X6__Desc, BindingVar = "x6_var", BindingConnectionVar = "X6_Connection", InIndex = 6, IsIn = true, Label = "x6", conection_mem_offset_addr = 144, var_mem_offset_addr = 88, ConID = 37 };
    public umsrBlockConnection X7_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = Resources.API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X7__Desc, BindingVar = "x7_var", BindingConnectionVar = "X7_Connection", InIndex = 7, IsIn = true, Label = "x7", conection_mem_offset_addr = 146, var_mem_offset_addr = 92, ConID = 38 };
    public umsrBlockConnection X8_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = Resources.API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X8__Desc, BindingVar = "x8_var", BindingConnectionVar = "X8_Connection", InIndex = 8, IsIn = true, Label = "x8", conection_mem_offset_addr = 148, var_mem_offset_addr = 96, ConID = 39 };
    /// <summary>
    /// Outputs y1 to y8 use 40 to 47 for both InIndex and ConID, and these are the valsel cases
    /// answered by GetConValue and GetOutConnectionDataTyp. Their value offsets run from 100 to 128
    /// in steps of 4. No connection offset is set for them, and neither InitBlockDetails nor
    /// GetBlockDetails handles a BlockId/ValSel pair for any output.
    /// </summary>
    public umsrBlockConnection Y1_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Y1_OutConnection", Desc = Resources.API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y1__Desc, BindingVar = "y1_var", InIndex = 40, IsIn = true, Label = "y1", var_mem_offset_addr = 100, ConID = 40 };
    public umsrBlockConnection Y2_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Y2_OutConnection", Desc = Resources.API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y2__Desc, ShowDiagramLine = false, BindingVar = "y2_var", InIndex = 41, IsIn = true, Label = "y2", var_mem_offset_addr = 104, ConID = 41 };
    public umsrBlockConnection Y3_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Y3_OutConnection", Desc = Resources.API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y3__Desc, ShowDiagramLine = false, BindingVar = "y3_var", InIndex = 42, IsIn = true, Label = "y3", var_mem_offset_addr = 108, ConID = 42 };
    public umsrBlockConnection Y4_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Y4_OutConnection", Desc = Resources.API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y4__Desc, ShowDiagramLine = false, BindingVar = "y4_var", InIndex = 43, IsIn = true, Label = "y4", var_mem_offset_addr = 112, ConID = 43 };
    public umsrBlockConnection Y5_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Y5_OutConnection", Desc = Resources.API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y5__Desc, ShowDiagramLine = false, BindingVar = "y5_var", InIndex = 44, IsIn = true, Label = "y5", var_mem_offset_addr = 116, ConID = 44 };
    public umsrBlockConnection Y6_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Y6_OutConnection", Desc = Resources.API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y6__Desc, ShowDiagramLine = false, BindingVar = "y6_var", InIndex = 45, IsIn = true, Label = "y6", var_mem_offset_addr = 120, ConID = 45 };
    public umsrBlockConnection Y7_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Y7_OutConnection", Desc = Resources.API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y7__Desc, ShowDiagramLine = false, BindingVar = "y7_var", InIndex = 46, IsIn = true, Label = "y7", var_mem_offset_addr = 124, ConID = 46 };
    public umsrBlockConnection Y8_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Y8_OutConnection", Desc = Resources.API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y8__Desc, ShowDiagramLine = false, BindingVar = "y8_var", InIndex = 47, IsIn = true, Label = "y8", var_mem_offset_addr = 128, ConID = 47 };
    /// <summary>
    /// WriteInValaue reads these device offsets for the inputs. The property setters hard-code the
    /// same numbers and the connection initializers hold them as var_mem_offset_addr, so changing
    /// one offset means changing all three places.
    /// </summary>
    public int x1_var_memaddr = 68;
    public int x2_var_memaddr = 72;
    public int x3_var_memaddr = 76;
    public int x4_var_memaddr = 80;
    public int x5_var_memaddr = 84;
    public int x6_var_memaddr = 88;
    public int x7_var_memaddr = 92;
    public int x8_var_memaddr = 96;
    public int y1_var_memaddr = 100;
    public int y2_var_memaddr = 104;
    public int y3_var_memaddr = 108;
    public int y4_var_memaddr = 112;
    public int y5_var_memaddr = 116;
    public int y6_var_memaddr = 120;
    public int y7_var_memaddr = 124;
    public int y8_var_memaddr = 128;
    /// <summary>
    /// Creates a block with defaults only. Id is not assigned here, so the Id * 200 address base
    /// used by the setters is whatever the base constructor leaves until Id is set.
    /// </summary>
    public umsrBlock_Analogwertverarbeitung_Swap_Channels(umsrDevice dev) : base(dev)
    {
        SetDefaults();
    }

    /// <summary>
    /// Id is set first so that SetDefaults and both InitByExtCode calls already see this block's
    /// number.
    /// </summary>
    public umsrBlock_Analogwertverarbeitung_Swap_Channels(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
    {
        Id = id;
        SetDefaults();
        // ExtCode is stored only after SetDefaults, whose own InitByExtCode call ran with the
        // earlier value. The call on the next line applies the requested code.
        MetaInfo.ExtCode = ExtCode;
        InitByExtCode();
    }
    /// <summary>
    /// Builds a block from a raw byte image, then runs InitByExtCode once more on the loaded state.
    /// </summary>
    public umsrBlock_Analogwertverarbeitung_Swap_Channels(umsrDevice dev, byte id, byte[] ba) : base(dev)
    {
        Id = id;
        SetDefaults();
        // SetDefaults has just zeroed all sixteen values and reset every input connection to
        // BlockId 255. Running it after BlockInit instead would discard whatever BlockInit took
        // from ba, so these two calls must stay in this order.
        BlockInit(id, ba);
        InitByExtCode();
    }
    /// <summary>
    /// Resets the block's group, function code, names, symbol, metadata, parameter and all values,
    /// then rebuilds the connection lists and applies InitByExtCode.
    /// </summary>
    public override void SetDefaults()
    {
        DataLength = 72;
        BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
        BlockName = Resources.API_Strings.BFGroup__analogwertverarbeitung__Name;
        BlockLabel = "av";
        BlockDesc = Resources.API_Strings.BFGroup__analogwertverarbeitung__Desc;
        FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SWAP_CHANNELS;
        Name = Resources.API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__Name;
        Desc = Resources.API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__Desc;
        Label = "sc";
        SymbolFile = "block_image/paramoption.png";
        SymbolFileOrg = "block_image/paramoption.png";
        ValueVataTyp = 0x0000FFFF;
        MetaInfo.Format = 3;
        MetaInfo.Name = Resources.API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__DefaultName;
        MetaInfo.PosX = 0;
        MetaInfo.PosY = 0;
        MetaInfo.ImgAlt = 0;
        MetaInfo.SizeY = 100;
        MetaInfo.Unit = "";
        MetaInfo.Setting = 0x0000FFFF;
        Param = 0;
        // The null-conditional skips the call when ParamBitField does not exist yet, so
        // SetDefaults also works before it is created.
        ParamBitField?.AllPropertychanged();
        DigiStateIn = 0;
        DigiStateIn = 0;
        // These assignments go through the public setters. A value already at 0 causes nothing,
        // which is the case on a fresh instance. A nonzero value on a block with a connected
        // Device also sends a 4-byte zero to Id * 200 + offset.
        x1_var = 0;
        x2_var = 0;
        x3_var = 0;
        x4_var = 0;
        x5_var = 0;
        x6_var = 0;
        x7_var = 0;
        x8_var = 0;
        y1_var = 0;
        y2_var = 0;
        y3_var = 0;
        y4_var = 0;
        y5_var = 0;
        y6_var = 0;
        y7_var = 0;
        y8_var = 0;
        // Rebuilding the lists resets every input to BlockId 255 and ValSel 0, so each SetDefaults
        // call drops any wiring held in those connection objects.
        InitConnektionLists();
        InitByExtCode();
    }
    /// <summary>
    /// Loads a full snapshot from ba starting at pos and leaves pos just past it. The layout is
    /// sixteen 4-byte floats (x1 to x8, then y1 to y8) followed by nine BlockId/ValSel byte pairs
    /// (swap, then x1 to x8), 82 bytes in all. For example, entering with pos = 10 reads floats
    /// from 10 to 73, pairs from 74 to 91, and leaves pos at 92. Values go into the backing fields
    /// directly, so nothing is sent to the device and no PropertyChanged is raised.
    /// </summary>
    public override void InitBlockDetails(byte id, Byte[] ba, ref int pos)
    {
        // BitConverter reads in the machine's byte order. If ba is shorter than pos + 82, a read
        // throws partway through and the fields read before it keep their new values.
        _x1_var = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        _x2_var = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        _x3_var = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        _x4_var = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        _x5_var = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        _x6_var = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        _x7_var = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        _x8_var = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        _y1_var = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        _y2_var = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        _y3_var = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        _y4_var = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        _y5_var = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        _y6_var = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        _y7_var = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        _y8_var = BitConverter.ToSingle(ba, pos); pos += sizeof(float);

        // Connections
        Swap_Connection.BlockId = ba[pos]; pos++;
        Swap_Connection.ValSel = ba[pos]; pos++;
        // After the swap pair, X1 to X8 follow in input order, mirroring connection offsets 134 to
        // 148. The float offsets 68 to 131 end where 132 begins, so this stream order matches the
        // offsets in the connection initializers. These pairs overwrite the 255/0 placed by
        // InitConnektionLists.
        X1_Connection.BlockId = ba[pos]; pos++;
        X1_Connection.ValSel = ba[pos]; pos++;
        X2_Connection.BlockId = ba[pos]; pos++;
        X2_Connection.ValSel = ba[pos]; pos++;
        X3_Connection.BlockId = ba[pos]; pos++;
        X3_Connection.ValSel = ba[pos]; pos++;
        X4_Connection.BlockId = ba[pos]; pos++;
        X4_Connection.ValSel = ba[pos]; pos++;
        X5_Connection.BlockId = ba[pos]; pos++;
        X5_Connection.ValSel = ba[pos]; pos++;
        X6_Connection.BlockId = ba[pos]; pos++;
        X6_Connection.ValSel = ba[pos]; pos++;
        X7_Connection.BlockId = ba[pos]; pos++;
        X7_Connection.ValSel = ba[pos]; pos++;
        X8_Connection.BlockId = ba[pos]; pos++;
        X8_Connection.ValSel = ba[pos]; pos++;
    }
    /// <summary>
    /// Refreshes only the sixteen floats from a 64-byte slice at pos and advances pos by 64; it
    /// reads no connection bytes, unlike InitBlockDetails. Each value goes into its backing field,
    /// bypassing the setter, so nothing is written back to the device. PropertyChanged fires only
    /// for values that differ from the stored one; if only y3 moved from 1.5 to 2.0, exactly one
    /// y3_var notification is raised.
    /// </summary>
    public override void BlockDataDetailsUpdate(Byte[] ba, ref int pos)
    {
        float newVal = 0;
        newVal = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        // This is a plain float comparison. NaN never equals itself, so a NaN value is stored and
        // announced on every update, while 0.0 and -0.0 compare equal and raise nothing.
        if (_x1_var != newVal)
        {
            _x1_var = newVal;
            OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
        }
        newVal = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        if (_x2_var != newVal)
        {
            _x2_var = newVal;
            OnPropertyChanged(new PropertyChangedEventArgs("x2_var"));
        }
        newVal = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        if (_x3_var != newVal)
        {
            _x3_var = newVal;
            OnPropertyChanged(new PropertyChangedEventArgs("x3_var"));
        }
        newVal = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        if (_x4_var != newVal)
        {
            _x4_var = newVal;
            OnPropertyChanged(new PropertyChangedEventArgs("x4_var"));
        }
        newVal = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        if (_x5_var != newVal)
        {
            _x5_var = newVal;
            OnPropertyChanged(new PropertyChangedEventArgs("x5_var"));
        }
        newVal = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        if (_x6_var != newVal)
        {
            _x6_var = newVal;
            OnPropertyChanged(new PropertyChangedEventArgs("x6_var"));
        }
        newVal = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        if (_x7_var != newVal)
        {
            _x7_var = newVal;
            OnPropertyChanged(new PropertyChangedEventArgs("x7_var"));
        }
        newVal = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        if (_x8_var != newVal)
        {
            _x8_var = newVal;
            OnPropertyChanged(new PropertyChangedEventArgs("x8_var"));
        }
        newVal = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        if (_y1_var != newVal)
        {
            _y1_var = newVal;
            OnPropertyChanged(new PropertyChangedEventArgs("y1_var"));
        }
        newVal = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        if (_y2_var != newVal)
        {
            _y2_var = newVal;
            OnPropertyChanged(new PropertyChangedEventArgs("y2_var"));
        }
        newVal = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        if (_y3_var != newVal)
        {
            _y3_var = newVal;
            OnPropertyChanged(new PropertyChangedEventArgs("y3_var"));
        }
        newVal = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        if (_y4_var != newVal)
        {
            _y4_var = newVal;
            OnPropertyChanged(new PropertyChangedEventArgs("y4_var"));
        }
        newVal = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        if (_y5_var != newVal)
        {
            _y5_var = newVal;
            OnPropertyChanged(new PropertyChangedEventArgs("y5_var"));
        }
        newVal = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        if (_y6_var != newVal)
        {
            _y6_var = newVal;
            OnPropertyChanged(new PropertyChangedEventArgs("y6_var"));
        }
        newVal = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        if (_y7_var != newVal)
        {
            _y7_var = newVal;
            OnPropertyChanged(new PropertyChangedEventArgs("y7_var"));
        }
        newVal = BitConverter.ToSingle(ba, pos); pos += sizeof(float);
        if (_y8_var != newVal)
        {
            _y8_var = newVal;
            OnPropertyChanged(new PropertyChangedEventArgs("y8_var"));
        }
    }
    /// <summary>
    /// Writes the same 82-byte layout that InitBlockDetails reads, starting at pos and leaving pos
    /// past it, so ba must hold at least pos + 82 bytes. The floats come from the public getters,
    /// which return the backing fields unchanged. The field order here and in InitBlockDetails must
    /// stay identical, or a saved image reloads into the wrong values.
    /// </summary>
    public override void GetBlockDetails(Byte id, Byte[] ba, ref int pos)
    {
        var ret = BitConverter.GetBytes(x1_var);
        // GetBytes on a float yields 4 bytes in machine order. ret.Length therefore equals the
        // sizeof(float) step, so the copy and the cursor advance stay in step.
        System.Buffer.BlockCopy(ret, 0, ba, pos, ret.Length); pos += sizeof(float);
        ret = BitConverter.GetBytes(x2_var);
        System.Buffer.BlockCopy(ret, 0, ba, pos, ret.Length); pos += sizeof(float);
        ret = BitConverter.GetBytes(x3_var);
        System.Buffer.BlockCopy(ret, 0, ba, pos, ret.Length); pos += sizeof(float);
        ret = BitConverter.GetBytes(x4_var);
        System.Buffer.BlockCopy(ret, 0, ba, pos, ret.Length); pos += sizeof(float);
        ret = BitConverter.GetBytes(x5_var);
        System.Buffer.BlockCopy(ret, 0, ba, pos, ret.Length); pos += sizeof(float);
        ret = BitConverter.GetBytes(x6_var);
        System.Buffer.BlockCopy(ret, 0, ba, pos, ret.Length); pos += sizeof(float);
        ret = BitConverter.GetBytes(x7_var);
        System.Buffer.BlockCopy(ret, 0, ba, pos, ret.Length); pos += sizeof(float);
        ret = BitConverter.GetBytes(x8_var);
        System.Buffer.BlockCopy(ret, 0, ba, pos, ret.Length); pos += sizeof(float);
        ret = BitConverter.GetBytes(y1_var);
        System.Buffer.BlockCopy(ret, 0, ba, pos, ret.Length); pos += sizeof(float);
        ret = BitConverter.GetBytes(y2_var);
        System.Buffer.BlockCopy(ret, 0, ba, pos, ret.Length); pos += sizeof(float);
        ret = BitConverter.GetBytes(y3_var);
        System.Buffer.BlockCopy(ret, 0, ba, pos, ret.Length); pos += sizeof(float);
        ret = BitConverter.GetBytes(y4_var);
        System.Buffer.BlockCopy(ret, 0, ba, pos, ret.Length); pos += sizeof(float);
        ret = BitConverter.GetBytes(y5_var);
        System.Buffer.BlockCopy(ret, 0, ba, pos, ret.Length); pos += sizeof(float);
        ret = BitConverter.GetBytes(y6_var);
        System.Buffer.BlockCopy(ret, 0, ba, pos, ret.Length); pos += sizeof(float);
        ret = BitConverter.GetBytes(y7_var);
        System.Buffer.BlockCopy(ret, 0, ba, pos, ret.Length); pos += sizeof(float);
        ret = BitConverter.GetBytes(y8_var);
        System.Buffer.BlockCopy(ret, 0, ba, pos, ret.Length); pos += sizeof(float);

        // Connections
        ba[pos] = Swap_Connection.BlockId; pos++;
        ba[pos] = Swap_Connection.ValSel; pos++;
        // The connection pairs follow the floats in the same swap, x1 to x8 order that
        // InitBlockDetails expects, and the outputs again contribute nothing.
        ba[pos] = X1_Connection.BlockId; pos++;
        ba[pos] = X1_Connection.ValSel; pos++;
        ba[pos] = X2_Connection.BlockId; pos++;
        ba[pos] = X2_Connection.ValSel; pos++;
        ba[pos] = X3_Connection.BlockId; pos++;
        ba[pos] = X3_Connection.ValSel; pos++;
        ba[pos] = X4_Connection.BlockId; pos++;
        ba[pos] = X4_Connection.ValSel; pos++;
        ba[pos] = X5_Connection.BlockId; pos++;
        ba[pos] = X5_Connection.ValSel; pos++;
        ba[pos] = X6_Connection.BlockId; pos++;
        ba[pos] = X6_Connection.ValSel; pos++;
        ba[pos] = X7_Connection.BlockId; pos++;
        ba[pos] = X7_Connection.ValSel; pos++;
        ba[pos] = X8_Connection.BlockId; pos++;
        ba[pos] = X8_Connection.ValSel; pos++;
    }


    /// <summary>
    /// Boolean view of bit 0 of DigiStateIn. The setter ORs in 0x0001 to set the bit or ANDs with
    /// 0xfffe to clear it, leaving the other fifteen bits alone; for example, 0x0006 becomes 0x0007
    /// when set. PropertyChanged for digin_Swap fires only on a real change, and this property
    /// itself sends nothing to the device.
    /// </summary>
    public bool digin_Swap
    {
        get { return (DigiStateIn & 0x0001) != 0; }
        set
        {
            var oldval = (DigiStateIn & 0x0001) != 0;
            if (value != oldval)
            {
                if (value) DigiStateIn = (UInt16)(DigiStateIn | 0x0001);
                else DigiStateIn = (UInt16)(DigiStateIn & 0xfffe);
                OnPropertyChanged("digin_Swap");
            }
        }
    }
    /// <summary>
    /// InitBlockDetails and BlockDataDetailsUpdate write this and the other backing fields
    /// directly, so their updates skip the setter's device write.
    /// </summary>
    private float _x1_var;
    /// <summary>
    /// On a change, the setter first sends the new value's 4 bytes to Id * 200 + 68, for example
    /// 668 for Id 3, provided Device and its commands exist. Only then does it store the value and
    /// raise PropertyChanged. Without a device only the local value changes. If the device call
    /// throws, the field keeps its old value because the store comes after the call. The other
    /// fifteen value properties follow this pattern with their own offsets.
    /// </summary>
    public float x1_var
    {
        get { return _x1_var; }
        set
        {
            if (_x1_var != value)
            {
                // Device is read once into a local, so the null check and the call use the same
                // reference.
                var ds = Device;
                if (ds != null && ds.commands != null)
                {
                    ds.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 68), 4, BitConverter.GetBytes(value));
                }
                _x1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
            }
        }
    }
    private float _x2_var;
    public float x2_var
    {
        get { return _x2_var; }
        set
        {
            if (_x2_var != value)
            {
                var ds = Device;
                if (ds != null && ds.commands != null)
                {
                    ds.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 72), 4, BitConverter.GetBytes(value));
                }
                _x2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x2_var"));
            }
        }
    }
    private float _x3_var;
    public float x3_var
    {
        get { return _x3_var; }
        set
        {
            if (_x3_var != value)
            {
                var ds = Device;
                if (ds != null && ds.commands != null)
                {
                    ds.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 76), 4, BitConverter.GetBytes(value));
                }
                _x3_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x3_var"));
            }
        }
    }
    private float _x4_var;
    public float x4_var
    {
        get { return _x4_var; }
        set
        {
            if (_x4_var != value)
            {
                var ds = Device;
                if (ds != null && ds.commands != null)
                {
                    ds.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 80), 4, BitConverter.GetBytes(value));
                }
                _x4_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x4_var"));
            }
        }
    }
    private float _x5_var;
    public float x5_var
    {
        get { return _x5_var; }
        set
        {
            if (_x5_var != value)
            {
                var ds = Device;
                if (ds != null && ds.commands != null)
                {
                    ds.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 84), 4, BitConverter.GetBytes(value));
                }
                _x5_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x5_var"));
            }
        }
    }
    private float _x6_var;
    public float x6_var
    {
        get { return _x6_var; }
        set
        {
            if (_x6_var != value)
            {
                var ds = Device;
                if (ds != null && ds.commands != null)
                {
                    ds.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 88), 4, BitConverter.GetBytes(value));
                }
                _x6_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x6_var"));
            }
        }
    }
    private float _x7_var;
    public float x7_var
    {
        get { return _x7_var; }
        set
        {
            if (_x7_var != value)
            {
                var ds = Device;
                if (ds != null && ds.commands != null)
                {
                    ds.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 92), 4, BitConverter.GetBytes(value));
                }
                _x7_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x7_var"));
            }
        }
    }
    private float _x8_var;
    public float x8_var
    {
        get { return _x8_var; }
        set
        {
            if (_x8_var != value)
            {
                var ds = Device;
                if (ds != null && ds.commands != null)
                {
                    ds.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 96), 4, BitConverter.GetBytes(value));
                }
                _x8_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x8_var"));
            }
        }
    }
    private float _y1_var;
    public float y1_var
    {
        get { return _y1_var; }
        set
        {
            if (_y1_var != value)
            {
                var ds = Device;
                if (ds != null && ds.commands != null)
                {
                    // Outputs can be written through their setters just like inputs, at offsets
                    // 100 to 128. For example, Id 3 gives 3 * 200 + 100 = 700 for y1, and the
                    // largest address, for Id 255 and y8, is 51128, well inside uint.
                    ds.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 100), 4, BitConverter.GetBytes(value));
                }
                _y1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y1_var"));
            }
        }
    }
    private float _y2_var;
    public float y2_var
    {
        get { return _y2_var; }
        set
        {
            if (_y2_var != value)
            {
                var ds = Device;
                if (ds != null && ds.commands != null)
                {
                    ds.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 104), 4, BitConverter.GetBytes(value));
                }
                _y2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y2_var"));
            }
        }
    }
    private float _y3_var;
    public float y3_var
    {
        get { return _y3_var; }
        set
        {
            if (_y3_var != value)
            {
                var ds = Device;
                if (ds != null && ds.commands != null)
                {
                    ds.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 108), 4, BitConverter.GetBytes(value));
                }
                _y3_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y3_var"));
            }
        }
    }
    private float _y4_var;
    public float y4_var
    {
        get { return _y4_var; }
        set
        {
            if (_y4_var != value)
            {
                var ds = Device;
                if (ds != null && ds.commands != null)
                {
                    ds.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 112), 4, BitConverter.GetBytes(value));
                }
                _y4_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y4_var"));
            }
        }
    }
    private float _y5_var;
    public float y5_var
    {
        get { return _y5_var; }
        set
        {
            if (_y5_var != value)
            {
                var ds = Device;
                if (ds != null && ds.commands != null)
                {
                    ds.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 116), 4, BitConverter.GetBytes(value));
                }
                _y5_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y5_var"));
            }
        }
    }
    private float _y6_var;
    public float y6_var
    {
        get { return _y6_var; }
        set
        {
            if (_y6_var != value)
            {
                var ds = Device;
                if (ds != null && ds.commands != null)
                {
                    ds.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 120), 4, BitConverter.GetBytes(value));
                }
                _y6_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y6_var"));
            }
        }
    }
    private float _y7_var;
    public float y7_var
    {
        get { return _y7_var; }
        set
        {
            if (_y7_var != value)
            {
                var ds = Device;
                if (ds != null && ds.commands != null)
                {
                    ds.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 124), 4, BitConverter.GetBytes(value));
                }
                _y7_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y7_var"));
            }
        }
    }
    private float _y8_var;
    public float y8_var
    {
        get { return _y8_var; }
        set
        {
            if (_y8_var != value)
            {
                var ds = Device;
                if (ds != null && ds.commands != null)
                {
                    ds.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 128), 4, BitConverter.GetBytes(value));
                }
                _y8_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y8_var"));
            }
        }
    }
    /// <summary>
    /// Builds InConnectionList and OutConnectionList from the connection properties and derives the
    /// four counts from the data types. The input order (swap, x1 to x8) must match InIndex 0 to 8
    /// and the byte order in InitBlockDetails. With one dig_type input and eight float inputs and
    /// outputs, the counts are 8 numeric out, 8 numeric in, 0 digital out and 1 digital in.
    /// InternVariableList becomes an empty array.
    /// </summary>
    public void InitConnektionLists()
    {
        var inconlist = new List<umsrBlockConnection>();
        var outconlist = new List<umsrBlockConnection>();
        var internvarlist = new List<umsrInternVarDesc>();

        // Each input is reset to BlockId 255 and ValSel 0 before it is listed, whereas outputs are
        // added without any reset.
        Swap_Connection.BlockId = 255;
        Swap_Connection.ValSel = 0;
        inconlist.Add(Swap_Connection);
        X1_Connection.BlockId = 255;
        X1_Connection.ValSel = 0;
        inconlist.Add(X1_Connection);
        X2_Connection.BlockId = 255;
        X2_Connection.ValSel = 0;
        inconlist.Add(X2_Connection);
        X3_Connection.BlockId = 255;
        X3_Connection.ValSel = 0;
        inconlist.Add(X3_Connection);
        X4_Connection.BlockId = 255;
        X4_Connection.ValSel = 0;
        inconlist.Add(X4_Connection);
        X5_Connection.BlockId = 255;
        X5_Connection.ValSel = 0;
        inconlist.Add(X5_Connection);
        X6_Connection.BlockId = 255;
        X6_Connection.ValSel = 0;
        inconlist.Add(X6_Connection);
        X7_Connection.BlockId = 255;
        X7_Connection.ValSel = 0;
        inconlist.Add(X7_Connection);
        X8_Connection.BlockId = 255;
        X8_Connection.ValSel = 0;
        inconlist.Add(X8_Connection);
        outconlist.Add(Y1_OutConnection);
        outconlist.Add(Y2_OutConnection);
        outconlist.Add(Y3_OutConnection);
        outconlist.Add(Y4_OutConnection);
        outconlist.Add(Y5_OutConnection);
        outconlist.Add(Y6_OutConnection);
        outconlist.Add(Y7_OutConnection);
        outconlist.Add(Y8_OutConnection);
        NumericOutConnectionCount = outconlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
        NumericInConnectionCout = inconlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
        DigitalOutConnectionCount = outconlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
        DigitalInConnectionCount = inconlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
        // umsrBlockConnection must be a reference type for this assignment to compile. The
        // properties and the arrays therefore hold the same objects, and changes made through
        // either one, such as loading BlockId, are seen by both.
        foreach (var item in inconlist)
        {
            item.parentblock = this;
        }
        foreach (var item in outconlist)
        {
            item.parentblock = this;
        }
        InConnectionList = inconlist.ToArray();
        OutConnectionList = outconlist.ToArray();
        InternVariableList = internvarlist.ToArray();
    }
    /// <summary>
    /// Reads an input as a boolean by valsel. 0 is bit 0 of DigiStateIn, and 1 to 8 are x1 to x8
    /// tested against zero, so 0.2 reads true and -0.0 reads false. Any other valsel returns false
    /// and leaves val untouched, so callers must check the return value before using val.
    /// </summary>
    public override bool GetInConValue(int valsel, ref bool val)
    {
        switch (valsel)
        {
            case 0:
                val = ((DigiStateIn & 0x0001) != 0);
                break;
            case 1:
                val = (x1_var != 0);
                break;
            case 2:
                val = (x2_var != 0);
                break;
            case 3:
                val = (x3_var != 0);
                break;
            case 4:
                val = (x4_var != 0);
                break;
            case 5:
                val = (x5_var != 0);
                break;
            case 6:
                val = (x6_var != 0);
                break;
            case 7:
                val = (x7_var != 0);
                break;
            case 8:
                val = (x8_var != 0);
                break;

            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// Integer reads of the float inputs truncate toward zero: 2.9 gives 2 and -2.9 gives -2. The
    /// swap bit reads as 1 or 0, and an unknown valsel returns false with val untouched.
    /// </summary>
    public override bool GetInConValue(int valsel, ref int val)
    {
        switch (valsel)
        {
            case 0:
                val = (((DigiStateIn & 0x0001) != 0) ? 1 : 0);
                break;
            case 1:
                val = (int)x1_var;
                break;
            case 2:
                val = (int)x2_var;
                break;
            case 3:
                val = (int)x3_var;
                break;
            case 4:
                val = (int)x4_var;
                break;
            case 5:
                val = (int)x5_var;
                break;
            case 6:
                val = (int)x6_var;
                break;
            case 7:
                val = (int)x7_var;
                break;
            case 8:
                val = (int)x8_var;
                break;

            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// In the float variant the casts are identity conversions, and the swap bit reads as 1.0f or
    /// 0.0f.
    /// </summary>
    public override bool GetInConValue(int valsel, ref float val)
    {
        switch (valsel)
        {
            case 0:
                val = (((DigiStateIn & 0x0001) != 0) ? 1 : 0);
                break;
            case 1:
                val = (float)x1_var;
                break;
            case 2:
                val = (float)x2_var;
                break;
            case 3:
                val = (float)x3_var;
                break;
            case 4:
                val = (float)x4_var;
                break;
            case 5:
                val = (float)x5_var;
                break;
            case 6:
                val = (float)x6_var;
                break;
            case 7:
                val = (float)x7_var;
                break;
            case 8:
                val = (float)x8_var;
                break;

            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// This double variant has no success flag. An unknown valsel returns 0, the same as a real
    /// zero input, so only valsel 0 to 8 give meaningful results. Float inputs widen to double
    /// exactly.
    /// </summary>
    public override double GetInConValue(int valsel)
    {
        switch (valsel)
        {
            case 0:
                if ((DigiStateIn & 0x0001) == 0) return 0;
                else return 1;
            case 1:
                return x1_var;
            case 2:
                return x2_var;
            case 3:
                return x3_var;
            case 4:
                return x4_var;
            case 5:
                return x5_var;
            case 6:
                return x6_var;
            case 7:
                return x7_var;
            case 8:
                return x8_var;

            default:
                break;
        }
        return 0;
    }
    /// <summary>
    /// Writes an input by valsel. For 0, bit 0 of DigiStateIn is set or cleared without touching
    /// other bits. For 1 to 8, x1 to x8 receive 1 or 0 through their setters, so a change reaches
    /// the device at once when one is connected. An unknown valsel is ignored silently.
    /// </summary>
    public override void SetInConValue(int valsel, bool val)
    {
        switch (valsel)
        {
            case 0:
                if (val) DigiStateIn = (UInt16)(DigiStateIn | 0x0001);
                else DigiStateIn = (UInt16)(DigiStateIn & 0xfffe);
                break;
            case 1:
                x1_var = val ? 1 : 0;
                break;
            case 2:
                x2_var = val ? 1 : 0;
                break;
            case 3:
                x3_var = val ? 1 : 0;
                break;
            case 4:
                x4_var = val ? 1 : 0;
                break;
            case 5:
                x5_var = val ? 1 : 0;
                break;
            case 6:
                x6_var = val ? 1 : 0;
                break;
            case 7:
                x7_var = val ? 1 : 0;
                break;
            case 8:
                x8_var = val ? 1 : 0;
                break;

            default:
                break;
        }
    }
    /// <summary>
    /// Integer values pass through an implicit int-to-float conversion, which is exact only up to
    /// 16777216; 16777217 is stored as 16777216. For valsel 0, any nonzero value, negative
    /// included, sets the swap bit.
    /// </summary>
    public override void SetInConValue(int valsel, int val)
    {
        switch (valsel)
        {
            case 0:
                if (val != 0) DigiStateIn = (UInt16)(DigiStateIn | 0x0001);
                else DigiStateIn = (UInt16)(DigiStateIn & 0xfffe);
                break;
            case 1:
                x1_var = val;
                break;
            case 2:
                x2_var = val;
                break;
            case 3:
                x3_var = val;
                break;
            case 4:
                x4_var = val;
                break;
            case 5:
                x5_var = val;
                break;
            case 6:
                x6_var = val;
                break;
            case 7:
                x7_var = val;
                break;
            case 8:
                x8_var = val;
                break;

            default:
                break;
        }
    }
    /// <summary>
    /// For valsel 0, NaN also sets the swap bit, since NaN != 0 is true. The x values pass straight
    /// to the setters.
    /// </summary>
    public override void SetInConValue(int valsel, float val)
    {
        switch (valsel)
        {
            case 0:
                if (val != 0) DigiStateIn = (UInt16)(DigiStateIn | 0x0001);
                else DigiStateIn = (UInt16)(DigiStateIn & 0xfffe);
                break;
            case 1:
                x1_var = (float)val;
                break;
            case 2:
                x2_var = (float)val;
                break;
            case 3:
                x3_var = (float)val;
                break;
            case 4:
                x4_var = (float)val;
                break;
            case 5:
                x5_var = (float)val;
                break;
            case 6:
                x6_var = (float)val;
                break;
            case 7:
                x7_var = (float)val;
                break;
            case 8:
                x8_var = (float)val;
                break;

            default:
                break;
        }
    }
    /// <summary>
    /// Sends one input's current value to the device while holding the static DataUpdateLock shared
    /// by all blocks. valsel 0 sends the bytes of DigiStateIn at DigiStateInAddrOffset, and 1 to 8
    /// send four float bytes at the matching x?_var_memaddr; Id 2 with valsel 3, for example,
    /// targets 2 * 200 + 76 = 476. An unknown valsel returns inside the try, and the finally still
    /// releases the lock.
    /// </summary>
    public override void WriteInValaue(int valsel)
    {
        // If the lock is not free within 1000 ms, the method returns without writing and without
        // reporting it.
        if (System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
        {
            try
            {
                Byte[] wd = null;
                int addr = 0;
                var ds = Device;
                switch (valsel)
                {
                    case 0:
                        wd = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 1:
                        wd = BitConverter.GetBytes(x1_var);
                        addr = x1_var_memaddr;
                        break;
                    case 2:
                        wd = BitConverter.GetBytes(x2_var);
                        addr = x2_var_memaddr;
                        break;
                    case 3:
                        wd = BitConverter.GetBytes(x3_var);
                        addr = x3_var_memaddr;
                        break;
                    case 4:
                        wd = BitConverter.GetBytes(x4_var);
                        addr = x4_var_memaddr;
                        break;
                    case 5:
                        wd = BitConverter.GetBytes(x5_var);
                        addr = x5_var_memaddr;
                        break;
                    case 6:
                        wd = BitConverter.GetBytes(x6_var);
                        addr = x6_var_memaddr;
                        break;
                    case 7:
                        wd = BitConverter.GetBytes(x7_var);
                        addr = x7_var_memaddr;
                        break;
                    case 8:
                        wd = BitConverter.GetBytes(x8_var);
                        addr = x8_var_memaddr;
                        break;

                    default:
                        return;
                }

                // The length is taken from wd, so the digital case and the float cases each send
                // exactly the bytes BitConverter produced.
                ds.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)this.Id * 200 + addr), (uint)wd.Length, wd);
            }
            finally
            {
                // Releasing the lock in finally keeps the lock balanced on every exit: the early
                // return for an unknown valsel and any exception from the device call.
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }
    }

    /// <summary>
    /// Reads an output or the block status as a boolean. valsel 200 maps to Status and is true when
    /// nonzero. Any other value of 200 and above falls through to the second switch, matches
    /// nothing there and returns false. 40 to 47 map to y1 to y8 tested against zero, and anything
    /// else returns false with val untouched.
    /// </summary>
    public override bool GetConValue(int valsel, ref bool val)
    {
        if (valsel >= 200)
        {
            switch (valsel - 200)
            {
                case 0:
                    val = (Status != 0);
                    return true;

                default:
                    break;
            }
        }
        switch (valsel)
        {
            case 40:
                val = (y1_var != 0);
                break;
            case 41:
                val = (y2_var != 0);
                break;
            case 42:
                val = (y3_var != 0);
                break;
            case 43:
                val = (y4_var != 0);
                break;
            case 44:
                val = (y5_var != 0);
                break;
            case 45:
                val = (y6_var != 0);
                break;
            case 46:
                val = (y7_var != 0);
                break;
            case 47:
                val = (y8_var != 0);
                break;

            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// In the integer form, 200 returns Status as it is, and 40 to 47 truncate y1 to y8 toward
    /// zero, so -0.5 gives 0 and 7.9 gives 7.
    /// </summary>
    public override bool GetConValue(int valsel, ref int val)
    {
        if (valsel >= 200)
        {
            switch (valsel - 200)
            {
                case 0:
                    val = Status;
                    return true;

                default:
                    break;
            }
        }
        switch (valsel)
        {
            case 40:
                val = (int)y1_var;
                break;
            case 41:
                val = (int)y2_var;
                break;
            case 42:
                val = (int)y3_var;
                break;
            case 43:
                val = (int)y4_var;
                break;
            case 44:
                val = (int)y5_var;
                break;
            case 45:
                val = (int)y6_var;
                break;
            case 46:
                val = (int)y7_var;
                break;
            case 47:
                val = (int)y8_var;
                break;

            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// In the float form, Status is converted to float and y1 to y8 are returned unchanged.
    /// </summary>
    public override bool GetConValue(int valsel, ref float val)
    {
        if (valsel >= 200)
        {
            switch (valsel - 200)
            {
                case 0:
                    val = Status;
                    return true;

                default:
                    break;
            }
        }
        switch (valsel)
        {
            case 40:
                val = (float)y1_var;
                break;
            case 41:
                val = (float)y2_var;
                break;
            case 42:
                val = (float)y3_var;
                break;
            case 43:
                val = (float)y4_var;
                break;
            case 44:
                val = (float)y5_var;
                break;
            case 45:
                val = (float)y6_var;
                break;
            case 46:
                val = (float)y7_var;
                break;
            case 47:
                val = (float)y8_var;
                break;

            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// Reports each output's type by valsel. 200 (status) is int_type, 40 to 47 are float_type to
    /// match the Y connections, and every other number, including 201 and up, is No.
    /// </summary>
    public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
    {
        if (valsel >= 200)
        {
            switch (valsel - 200)
            {
                case 0:
                    return BlockConnectionDataTyp.int_type;

                default:
                    break;
            }
        }
        switch (valsel)
        {
            case 40:
                return BlockConnectionDataTyp.float_type;
            case 41:
                return BlockConnectionDataTyp.float_type;
            case 42:
                return BlockConnectionDataTyp.float_type;
            case 43:
                return BlockConnectionDataTyp.float_type;
            case 44:
                return BlockConnectionDataTyp.float_type;
            case 45:
                return BlockConnectionDataTyp.float_type;
            case 46:
                return BlockConnectionDataTyp.float_type;
            case 47:
                return BlockConnectionDataTyp.float_type;

            default:
                return BlockConnectionDataTyp.No;
        }
    }
    /// <summary>
    /// Reports input types by valsel. 0 is the digital swap bit and 1 to 8 are the float inputs,
    /// matching the DataType of the Swap and X connections; anything else is No. Unlike the output
    /// lookup, there is no status case at 200.
    /// </summary>
    public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
    {
        switch (valsel)
        {
            case 0:
                return BlockConnectionDataTyp.dig_type;
            case 1:
                return BlockConnectionDataTyp.float_type;
            case 2:
                return BlockConnectionDataTyp.float_type;
            case 3:
                return BlockConnectionDataTyp.float_type;
            case 4:
                return BlockConnectionDataTyp.float_type;
            case 5:
                return BlockConnectionDataTyp.float_type;
            case 6:
                return BlockConnectionDataTyp.float_type;
            case 7:
                return BlockConnectionDataTyp.float_type;
            case 8:
                return BlockConnectionDataTyp.float_type;

            default:
                break;
        }
        return BlockConnectionDataTyp.No;
    }
}
