/*
 * Configures one "set state" block of a device's state machine and mirrors its settings between
 * the device and the program. The block has five inputs and two outputs. The inputs are two
 * digital flags kept in bits 0x01 and 0x02 of DigiStateIn, plus three integers in backing fields.
 * The two outputs both read bit 0 of DigiStateOut, one as is and one inverted. Block data comes in
 * through InitBlockDetails and BlockDataDetailsUpdate and goes out through GetBlockDetails, all in
 * the same field order. Property setters and WriteInValaue send single values to the device at
 * address Id * 200 plus a fixed offset.
 */
using System;
using System.Linq;
using System.Threading;

namespace valleLia.Blocks;

public class umsrBlock_Zustandsautomat_Set_State_By_Flank : umsrBlock
{
    /// <summary>
    /// The digital trigger input, read and written as bit 0x01 of DigiStateIn; it is the only
    /// connection here flagged RisingEdgeIn.
    /// </summary>
    public umsrBlockConnection Set_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = "Setze den Zustand, solange eine 1 am Eingang anliegt",
        RisingEdgeIn = true,
        BindingVar = "DigiStateIn_Bit0",
        BindingConnectionVar = "Set_Connection",
        InIndex = 0,
        IsIn = true,
        Label = "set"
    };

    /// <summary>
    /// Default "1" matches SetDefaults setting bit 0x02 of DigiStateIn, so an unwired "and" input
    /// starts true.
    /// </summary>
    public umsrBlockConnection And_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "1",
        Desc = "Zusätzliche Bedingung für das Setzten des Zustands.",
        BindingVar = "DigiStateIn_Bit1",
        BindingConnectionVar = "And_Connection",
        InIndex = 1,
        IsIn = true,
        Label = "and"
    };

    /// <summary>
    /// Input index 2; its value lives in _statevar_var and goes to device offset 68.
    /// </summary>
    public umsrBlockConnection Statevar_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.intBlockID_type,
        DefaultValue = "255",
        Desc = "Verbindung zu einer Zustandsvariablen",
        BindingVar = "statevar_var",
        BindingConnectionVar = "Statevar_Connection",
        InIndex = 2,
        IsIn = true,
        Label = "stateVar"
    };

    /// <summary>
    /// Input index 3; its value lives in _setstatenr_var and goes to device offset 72. It is also
    /// the value shown by GetBlockParamText.
    /// </summary>
    public umsrBlockConnection Setstatenr_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.int_type,
        DefaultValue = "0",
        Desc = "Die zu setzende Zustandsnummer",
        BindingVar = "setstatenr_var",
        BindingConnectionVar = "Setstatenr_Connection",
        InIndex = 3,
        IsIn = true,
        Label = "setStateNr"
    };

    /// <summary>
    /// The default 0x7fffffff equals the initial value 2147483647 of _isstate_var; the value goes
    /// to device offset 76.
    /// </summary>
    public umsrBlockConnection Isstate_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.intBin_type,
        DefaultValue = "0x7fffffff",
        Desc = "Zustandwechsel nur, wenn die Zustandsvariable einen der ausgewählten Zustände entspricht.",
        BindingVar = "isstate_var",
        BindingConnectionVar = "Isstate_Connection",
        InIndex = 4,
        IsIn = true,
        Label = "isState"
    };

    /// <summary>
    /// Output index 0: true when bit 0x01 of DigiStateOut is set.
    /// </summary>
    public umsrBlockConnection Isset_OutConnection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = "Der Zustandswechsel soll durchgeführt werden.",
        BindingVar = "DigiStateIOut",
        ImpulsOut = true,
        BindingConnectionVar = "Isset_OutConnection",
        InIndex = 0,
        IsIn = false,
        Label = "isSet"
    };

    /// <summary>
    /// Output index 16 shares the DigiStateIOut binding with the isSet output; GetConValue returns
    /// the inverse of the same bit for it.
    /// </summary>
    public umsrBlockConnection NotIsset_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = "NICHT  Der Zustandswechsel soll durchgeführt werden.",
        IsNot = true,
        BindingVar = "DigiStateIOut",
        BindingConnectionVar = "NotIsset_OutConnection",
        CanInSet = true,
        InIndex = 16,
        IsIn = false,
        Label = "! isSet"
    };

    /// <summary>
    /// The backing fields are written directly by InitBlockDetails and BlockDataDetailsUpdate,
    /// which skips the device write in the setters. The public *_memaddr offsets are used only by
    /// WriteInValaue, while the setters hard-code 68, 72 and 76, so a changed offset must be edited
    /// in both places.
    /// </summary>
    private int _statevar_var = 255;
    public int statevar_var_memaddr = 68;
    private int _setstatenr_var = 0;
    public int setstatenr_var_memaddr = 72;
    private int _isstate_var = 2147483647;
    public int isstate_var_memaddr = 76;

    public umsrBlock_Zustandsautomat_Set_State_By_Flank(valleLia.umsrSystem.umsrDevice dev)
        : base(dev)
    {
        SetDefaults();
    }

    /// <summary>
    /// Id is assigned before SetDefaults. ExtCode is stored after SetDefaults so InitByExtCode can
    /// apply it when it runs a second time.
    /// </summary>
    public umsrBlock_Zustandsautomat_Set_State_By_Flank(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0)
        : base(dev)
    {
        Id = id;
        SetDefaults();
        MetaInfo.ExtCode = ExtCode;
        InitByExtCode();
    }

    /// <summary>
    /// SetDefaults runs before BlockInit, so the byte data overwrites the defaults rather than the
    /// other way round.
    /// </summary>
    public umsrBlock_Zustandsautomat_Set_State_By_Flank(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba)
        : base(dev)
    {
        Id = id;
        SetDefaults();
        BlockInit(id, ba);
        InitByExtCode();
    }

    /// <summary>
    /// Resets identity, metadata, Param and DigiStateIn, then rebuilds the connection arrays and
    /// counts.
    /// </summary>
    public void SetDefaults()
    {
        DataLength = 20;
        BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZUSTANDSAUTOMAT;
        BlockName = "Zustandsautomaten";
        BlockLabel = "St";
        BlockDesc = "Funktionsgruppe zum Aufbauen von Zustandsautomaten ( finite state machine, FSM, endlicher Automat )";
        FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_STATE_BY_FLANK;
        Name = "Set State By Flank";
        Desc = "Setze den Zustand einer Zustandsvariablen bei einer steigenden Flanke am Set-Eingang.";
        Label = "SetS";
        SymbolFile = "block_image2/set_state_by_flank_up.png";
        ValueVataTyp = 0;
        MetaInfo.Format = 3;
        MetaInfo.Name = "Set State";
        MetaInfo.PosX = 0;
        MetaInfo.PosY = 0;
        MetaInfo.ImgAlt = 0;
        MetaInfo.SizeY = 100;
        MetaInfo.Category = "";
        MetaInfo.Unit = "";
        MetaInfo.Setting = 0xFFFF;
        Param = 0;
        // DigiStateIn is cleared and then set to 0x02, so "set" starts false and "and" starts
        // true.
        DigiStateIn = 0;
        DigiStateIn |= 0x02;
        InitConnektionLists();
        InitByExtCode();
    }

    /// <summary>
    /// Reads 22 bytes and advances pos by 22. The first 12 bytes are three Int32 values in
    /// BitConverter's machine byte order: statevar, setstatenr, isstate. They are followed by five
    /// BlockId/ValSel byte pairs.
    /// </summary>
    public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
    {
        _statevar_var = BitConverter.ToInt32(ba, pos);
        pos = pos + 4;
        _setstatenr_var = BitConverter.ToInt32(ba, pos);
        pos = pos + 4;
        _isstate_var = BitConverter.ToInt32(ba, pos);
        pos = pos + 4;

        // The connection pairs are read in input order 0 to 4; GetBlockDetails writes them in
        // exactly this order.
        Set_Connection.BlockId = ba[pos];
        pos = pos + 1;
        Set_Connection.ValSel = ba[pos];
        pos = pos + 1;
        And_Connection.BlockId = ba[pos];
        pos = pos + 1;
        And_Connection.ValSel = ba[pos];
        pos = pos + 1;
        Statevar_Connection.BlockId = ba[pos];
        pos = pos + 1;
        Statevar_Connection.ValSel = ba[pos];
        pos = pos + 1;
        Setstatenr_Connection.BlockId = ba[pos];
        pos = pos + 1;
        Setstatenr_Connection.ValSel = ba[pos];
        pos = pos + 1;
        Isstate_Connection.BlockId = ba[pos];
        pos = pos + 1;
        Isstate_Connection.ValSel = ba[pos];
        pos = pos + 1;
    }

    /// <summary>
    /// Reads only the three Int32 values (pos advances by 12) and raises PropertyChanged just for
    /// values that differ. Writing the fields bypasses the setters, so a refresh from the device is
    /// not echoed back to it.
    /// </summary>
    public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
    {
        int val = 0;
        val = BitConverter.ToInt32(ba, pos);
        pos = pos + 4;
        if (_statevar_var != val)
        {
            _statevar_var = val;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(statevar_var)));
        }
        val = BitConverter.ToInt32(ba, pos);
        pos = pos + 4;
        if (_setstatenr_var != val)
        {
            _setstatenr_var = val;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(setstatenr_var)));
        }
        val = BitConverter.ToInt32(ba, pos);
        pos = pos + 4;
        if (_isstate_var != val)
        {
            _isstate_var = val;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(isstate_var)));
        }
    }

    /// <summary>
    /// Mirror of InitBlockDetails. The caller's array needs 22 bytes free from pos, or BlockCopy or
    /// the indexer throws.
    /// </summary>
    public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
    {
        var b = BitConverter.GetBytes(statevar_var);
        System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
        pos = pos + 4;

        b = BitConverter.GetBytes(setstatenr_var);
        System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
        pos = pos + 4;

        b = BitConverter.GetBytes(isstate_var);
        System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
        pos = pos + 4;

        ba[pos] = Set_Connection.BlockId;
        pos = pos + 1;
        ba[pos] = Set_Connection.ValSel;
        pos = pos + 1;
        ba[pos] = And_Connection.BlockId;
        pos = pos + 1;
        ba[pos] = And_Connection.ValSel;
        pos = pos + 1;
        ba[pos] = Statevar_Connection.BlockId;
        pos = pos + 1;
        ba[pos] = Statevar_Connection.ValSel;
        pos = pos + 1;
        ba[pos] = Setstatenr_Connection.BlockId;
        pos = pos + 1;
        ba[pos] = Setstatenr_Connection.ValSel;
        pos = pos + 1;
        ba[pos] = Isstate_Connection.BlockId;
        pos = pos + 1;
        ba[pos] = Isstate_Connection.ValSel;
        pos = pos + 1;
    }

    /// <summary>
    /// Equal values return early, so nothing is sent to the device. The device is written before
    /// the field changes; with Id 3 the address is 3 * 200 + 68 = 668. Without a Device or commands
    /// object, only the local value and the notification change.
    /// </summary>
    public int statevar_var
    {
        get => _statevar_var;
        set
        {
            if (_statevar_var == value) return;
            if ((Device != null) && (Device.commands != null))
                Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 68u, 4u, BitConverter.GetBytes(value));
            _statevar_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(statevar_var)));
        }
    }
    /// <summary>
    /// Same pattern as statevar_var, at offset 72; with Id 3 the address is 672.
    /// </summary>
    public int setstatenr_var
    {
        get => _setstatenr_var;
        set
        {
            if (_setstatenr_var == value) return;
            if ((Device != null) && (Device.commands != null))
                Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 72u, 4u, BitConverter.GetBytes(value));
            _setstatenr_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(setstatenr_var)));
        }
    }
    /// <summary>
    /// Same pattern, at offset 76; with Id 3 the address is 676.
    /// </summary>
    public int isstate_var
    {
        get => _isstate_var;
        set
        {
            if (_isstate_var == value) return;
            if ((Device != null) && (Device.commands != null))
                Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 76u, 4u, BitConverter.GetBytes(value));
            _isstate_var = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(isstate_var)));
        }
    }

    /// <summary>
    /// Counts by data type. Inputs give 2 digital (set, and) and 3 numeric (stateVar, setStateNr,
    /// isState). Outputs give 2 digital and 0 numeric. Every connection gets this block as
    /// parentblock, and the internal variable list stays empty.
    /// </summary>
    public void InitConnektionLists()
    {
        System.Collections.Generic.List<umsrBlockConnection> conlist_in = new();
        System.Collections.Generic.List<umsrBlockConnection> conlist_out = new();
        System.Collections.Generic.List<umsrInternVarDesc> intVarList = new();
        conlist_in.Add(Set_Connection);
        conlist_in.Add(And_Connection);
        conlist_in.Add(Statevar_Connection);
        conlist_in.Add(Setstatenr_Connection);
        conlist_in.Add(Isstate_Connection);
        conlist_out.Add(Isset_OutConnection);
        conlist_out.Add(NotIsset_Connection);
        NumericOutConnectionCount = conlist_out.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
        NumericInConnectionCout = conlist_in.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
        DigitalOutConnectionCount = conlist_out.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
        DigitalInConnectionCount = conlist_in.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
        foreach (var con in conlist_in)
        {
            con.parentblock = this;
        }
        foreach (var con in conlist_out)
        {
            con.parentblock = this;
        }
        InConnectionList = conlist_in.ToArray();
        OutConnectionList = conlist_out.ToArray();
        InternVariableList = intVarList.ToArray();
    }

    /// <summary>
    /// Numeric inputs map to true when non-zero, so an isState of 0x7fffffff reads true. An unknown
    /// valsel returns false and leaves val untouched.
    /// </summary>
    public override bool GetInConValue(int valsel, ref bool val)
    {
        switch (valsel)
        {
            case 0: val = (DigiStateIn & 0x01) != 0; return true;
            case 1: val = (DigiStateIn & 0x02) != 0; return true;
            case 2: val = statevar_var != 0; return true;
            case 3: val = setstatenr_var != 0; return true;
            case 4: val = isstate_var != 0; return true;
        }
        return false;
    }

    /// <summary>
    /// Digital bits become 0 or 1; numeric inputs are returned unchanged.
    /// </summary>
    public override bool GetInConValue(int valsel, ref int val)
    {
        switch (valsel)
        {
            case 0: val = (DigiStateIn & 0x01) == 0 ? 0 : 1; return true;
            case 1: val = (DigiStateIn & 0x02) == 0 ? 0 : 1; return true;
            case 2: val = statevar_var; return true;
            case 3: val = setstatenr_var; return true;
            case 4: val = isstate_var; return true;
        }
        return false;
    }

    /// <summary>
    /// Same mapping as the int overload; int values become float, which can round large values such
    /// as 0x7fffffff.
    /// </summary>
    public override bool GetInConValue(int valsel, ref float val)
    {
        switch (valsel)
        {
            case 0: val = (DigiStateIn & 0x01) == 0 ? 0 : 1; return true;
            case 1: val = (DigiStateIn & 0x02) == 0 ? 0 : 1; return true;
            case 2: val = statevar_var; return true;
            case 3: val = setstatenr_var; return true;
            case 4: val = isstate_var; return true;
        }
        return false;
    }

    /// <summary>
    /// An unknown valsel returns 0, which cannot be told apart from a real input value of 0.
    /// </summary>
    public override double GetInConValue(int valsel)
    {
        switch (valsel)
        {
            case 0: return (DigiStateIn & 0x01) == 0 ? 0 : 1;
            case 1: return (DigiStateIn & 0x02) == 0 ? 0 : 1;
            case 2: return statevar_var;
            case 3: return setstatenr_var;
            case 4: return isstate_var;
        }
        return 0;
    }

    /// <summary>
    /// Output labels keyed by output index; index 16 is the inverted output.
    /// </summary>
    public override string GetOutLabel(int valsel)
    {
        switch (valsel)
        {
            case 0: return "isSet";
            case 16: return "!isSet";
        }
        return string.Empty;
    }

    /// <summary>
    /// Input labels for indices 0 to 4, matching the connections' Label values.
    /// </summary>
    public override string GetInLabel(int valsel)
    {
        switch (valsel)
        {
            case 0: return "set";
            case 1: return "and";
            case 2: return "stateVar";
            case 3: return "setStateNr";
            case 4: return "isState";
        }
        return string.Empty;
    }

    /// <summary>
    /// Bits 0 and 1 are set or cleared with a ushort mask that keeps the other bits. The numeric
    /// inputs go through the property setters, so each change is also sent to the device; true
    /// becomes 1 and false becomes 0.
    /// </summary>
    public override void SetInConValue(int valsel, bool val)
    {
        switch (valsel)
        {
            case 0: if (val) DigiStateIn |= 0x01; else DigiStateIn &= unchecked((ushort)~0x01); return;
            case 1: if (val) DigiStateIn |= 0x02; else DigiStateIn &= unchecked((ushort)~0x02); return;
            case 2: statevar_var = val ? 1 : 0; return;
            case 3: setstatenr_var = val ? 1 : 0; return;
            case 4: isstate_var = val ? 1 : 0; return;
        }
    }

    /// <summary>
    /// Any non-zero value sets a digital bit; 5 sets bit 0x01 just as 1 would.
    /// </summary>
    public override void SetInConValue(int valsel, int val)
    {
        switch (valsel)
        {
            case 0: if (val != 0) DigiStateIn |= 0x01; else DigiStateIn &= unchecked((ushort)~0x01); return;
            case 1: if (val != 0) DigiStateIn |= 0x02; else DigiStateIn &= unchecked((ushort)~0x02); return;
            case 2: statevar_var = val; return;
            case 3: setstatenr_var = val; return;
            case 4: isstate_var = val; return;
        }
    }

    /// <summary>
    /// The casts truncate toward zero: 2.9 becomes 2 and -1.5 becomes -1. A digital bit is cleared
    /// only for exactly 0.
    /// </summary>
    public override void SetInConValue(int valsel, float val)
    {
        switch (valsel)
        {
            case 0: if (val != 0) DigiStateIn |= 0x01; else DigiStateIn &= unchecked((ushort)~0x01); return;
            case 1: if (val != 0) DigiStateIn |= 0x02; else DigiStateIn &= unchecked((ushort)~0x02); return;
            case 2: statevar_var = (int)val; return;
            case 3: setstatenr_var = (int)val; return;
            case 4: isstate_var = (int)val; return;
        }
    }

    /// <summary>
    /// Waits up to 1000 ms for DataUpdateLock. On timeout it returns without sending, and the
    /// finally block is never reached, so Exit only runs when the lock is held.
    /// </summary>
    public override void WriteInValaue(int valsel)
    {
        if (!Monitor.TryEnter(DataUpdateLock, 1000))
            return;
        try
        {
            byte[] ba = null;
            int addr = 0;
            switch (valsel)
            {
                // Inputs 0 and 1 both send the whole DigiStateIn at DigiStateInAddrOffset, so
                // writing one flag also sends the current value of the other.
                case 0:
                    ba = BitConverter.GetBytes(DigiStateIn);
                    addr = DigiStateInAddrOffset;
                    break;
                case 1:
                    ba = BitConverter.GetBytes(DigiStateIn);
                    addr = DigiStateInAddrOffset;
                    break;
                case 2:
                    ba = BitConverter.GetBytes(statevar_var);
                    addr = statevar_var_memaddr;
                    break;
                case 3:
                    ba = BitConverter.GetBytes(setstatenr_var);
                    addr = setstatenr_var_memaddr;
                    break;
                case 4:
                    ba = BitConverter.GetBytes(isstate_var);
                    addr = isstate_var_memaddr;
                    break;
            }
            // An unknown valsel leaves ba null, so nothing is sent. With Id 2 and valsel 3, the
            // address is 2 * 200 + 72 = 472, with length 4.
            if ((ba != null) && (Device != null) && (Device.commands != null))
                Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)addr, (uint)ba.Length, ba);
        }
        finally
        {
            Monitor.Exit(DataUpdateLock);
        }
    }

    /// <summary>
    /// Both outputs depend only on bit 0x01 of DigiStateOut. With DigiStateOut 0x03, index 0 gives
    /// true and index 16 gives false.
    /// </summary>
    public override bool GetConValue(int valsel, ref bool val)
    {
        switch (valsel)
        {
            case 0: val = (DigiStateOut & 0x01) != 0; return true;
            case 16: val = (DigiStateOut & 0x01) == 0; return true;
        }
        return false;
    }

    /// <summary>
    /// The same bit as 0 or 1; index 16 returns the opposite number.
    /// </summary>
    public override bool GetConValue(int valsel, ref int val)
    {
        switch (valsel)
        {
            case 0: val = (DigiStateOut & 0x01) == 0 ? 0 : 1; return true;
            case 16: val = (DigiStateOut & 0x01) != 0 ? 0 : 1; return true;
        }
        return false;
    }

    public override bool GetConValue(int valsel, ref float val)
    {
        switch (valsel)
        {
            case 0: val = (DigiStateOut & 0x01) != 0 ? 1 : 0; return true;
            case 16: val = (DigiStateOut & 0x01) != 0 ? 0 : 1; return true;
        }
        return false;
    }

    /// <summary>
    /// Both declared outputs are digital; any other index returns No.
    /// </summary>
    public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
    {
        switch (valsel)
        {
            case 0: return BlockConnectionDataTyp.dig_type;
            case 16: return BlockConnectionDataTyp.dig_type;
        }
        return BlockConnectionDataTyp.No;
    }

    /// <summary>
    /// Accepts 16 and 17 as digital alongside 0 and 1, even though the input list declares indices
    /// 0 to 4; 2 to 4 report their connections' types.
    /// </summary>
    public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
    {
        switch (valsel)
        {
            case 0: return BlockConnectionDataTyp.dig_type;
            case 16: return BlockConnectionDataTyp.dig_type;
            case 1: return BlockConnectionDataTyp.dig_type;
            case 17: return BlockConnectionDataTyp.dig_type;
            case 2: return BlockConnectionDataTyp.intBlockID_type;
            case 3: return BlockConnectionDataTyp.int_type;
            case 4: return BlockConnectionDataTyp.intBin_type;
        }
        return BlockConnectionDataTyp.No;
    }

    /// <summary>
    /// Two lines of text: with setstatenr_var 5 the result is "setStateNr\n5".
    /// </summary>
    public override string GetBlockParamText()
    {
        return "setStateNr\n" + setstatenr_var.ToString();
    }
}
