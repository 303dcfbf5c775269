/*
 * Models a device block that takes two float inputs, x1 and x2, and offers their maximum, mean and
 * minimum as outputs. It mirrors five floats kept in the block's record on the device, each at Id
 * * 200 plus an offset from 68 to 84. InitBlockDetails and GetBlockDetails read and write the same
 * byte layout: five floats, then a BlockId/ValSel pair for each input. BlockDataDetailsUpdate
 * refreshes only the floats. Property setters and WriteInValaue push changed values to the device.
 * The accessor methods map selectors 0 and 1 to the inputs and 32, 33 and 36 to the outputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using valleLia.umsrSystem;
using System.Windows;
using System.Threading;


namespace valleLia.Blocks
{
public class umsrBlock_Fließkommazahl_Arithmetik_Mean : umsrBlock
{


    /// <summary>
    /// InIndex 0 and 1 are the selectors that the input accessors below switch on. BindingVar names
    /// the property each connection mirrors.
    /// </summary>
    public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert 1", BindingVar = "x1_var", BindingConnectionVar = "X1_Connection", InIndex = 0, IsIn = true, Label = "x1" };
    public umsrBlockConnection X2_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert 2", BindingVar = "x2_var", BindingConnectionVar = "X2_Connection", InIndex = 1, IsIn = true, Label = "x2" };
    /// <summary>
    /// Output InIndex values 32, 33 and 36 are the selectors accepted by GetOutLabel, GetConValue
    /// and GetOutConnectionDataTyp. Changing one here needs the same change in each of those
    /// switches.
    /// </summary>
    public umsrBlockConnection Max_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Max_OutConnection", Desc = "Liefert den größeren Eingangswert.  ", BindingVar = "max_var", InIndex = 32, IsIn = false, Label = "max" };
    public umsrBlockConnection Mean_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Mean_OutConnection", Desc = "Liefert den Mittelwert der beiden Eingänge.", BindingVar = "mean_var", InIndex = 33, IsIn = false, Label = "mean" };
    public umsrBlockConnection Min_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Min_OutConnection", Desc = "Liefert den kleineren Eingangswert.  ", BindingVar = "min_var", InIndex = 36, IsIn = false, Label = "min" };






    /// <summary>
    /// Byte offsets of each float within the block's device record, so the full address is Id * 200
    /// + offset; for example, Id 3 puts x1_var at 676. Only WriteInValaue reads these fields, while
    /// the property setters repeat the same numbers as literals, so both must change together.
    /// </summary>
    public int max_var_memaddr = 68;
    public int mean_var_memaddr = 72;
    public int x1_var_memaddr = 76;
    public int x2_var_memaddr = 80;
    public int min_var_memaddr = 84;


    /// <summary>
    /// Builds the block with defaults only, without an Id or parsed record data.
    /// </summary>
    public umsrBlock_Fließkommazahl_Arithmetik_Mean(umsrDevice dev) : base(dev)
    {
        SetDefaults();

    }

    /// <summary>
    /// SetDefaults already called InitByExtCode with the earlier ExtCode, so it is called again
    /// here after the new ExtCode is applied.
    /// </summary>
    public umsrBlock_Fließkommazahl_Arithmetik_Mean(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
    {
        Id = id;
        SetDefaults();
        MetaInfo.ExtCode = ExtCode;    //der ExtCode wird vorher gesetzt
        InitByExtCode();
    }
    public umsrBlock_Fließkommazahl_Arithmetik_Mean(umsrDevice dev, byte id, byte[] ba) : base(dev)
    {
        Id = id;
        SetDefaults();
        // BlockInit runs after SetDefaults, so the defaults do not overwrite what it sets from ba.
        BlockInit(id, ba);
        InitByExtCode();
    }


    /// <summary>
    /// Sets the block's identity, metadata and connection lists. Each constructor calls it before
    /// anything that reads or replaces those values.
    /// </summary>
    public void SetDefaults()
    {
        // DataLength is the live data from record offset 60: 8 state bytes and the five floats
        // (bytes 60..87, min_var last). The connection bytes follow it.
        DataLength = 28;

        BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
        BlockName = "Fließkommazahl Arithmetik";
        BlockLabel = "R";                                         ///Label an den Connections
        BlockDesc = "Berechnungsfunktionen mit reelen Zahlen (float, 32 Bit).";

        FunctionCode = (UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_MEAN);
        Name = "Mean";
        Desc = "Liefert kontinuierlich Minimum-, Maximum- und Mittelwerte von zwei Eingängen. ";
        Label = "mean";
        SymbolFile = "block_image2/function_float_mean.png";

        ValueVataTyp = 31;
        // Format is also the number of decimals GetBlockValueText rounds the mean to.
        MetaInfo.Format = 3;
        MetaInfo.Name = "";
        MetaInfo.PosX = 0;
        MetaInfo.PosY = 0;
        MetaInfo.ImgAlt = 0;
        MetaInfo.SizeY = 100;
        MetaInfo.Category = "";
        MetaInfo.Unit = "";
        MetaInfo.Setting=0xFFFF;
        Param = 0;

        InitConnektionLists();
        InitByExtCode();

    }


    /// <summary>
    /// Parses the record in the order GetBlockDetails writes it: max, mean, x1, x2 and min as
    /// 4-byte floats, then BlockId and ValSel for x1 and x2. This advances pos by 24 in total. It
    /// fills the backing fields directly, so nothing is sent to the device and no change
    /// notification fires.
    /// </summary>
    public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
    {

        _max_var = BitConverter.ToSingle(ba, pos);
        pos = pos + 4;

        _mean_var = BitConverter.ToSingle(ba, pos);
        pos = pos + 4;

        _x1_var = BitConverter.ToSingle(ba, pos);
        pos = pos + 4;

        _x2_var = BitConverter.ToSingle(ba, pos);
        pos = pos + 4;

        _min_var = BitConverter.ToSingle(ba, pos);
        pos = pos + 4;

        // Each input stores its source as a BlockId byte followed by a ValSel byte.
        X1_Connection.BlockId = ba[pos];
        pos = pos + 1;
        X1_Connection.ValSel = ba[pos];
        pos = pos + 1;

        X2_Connection.BlockId = ba[pos];
        pos = pos + 1;
        X2_Connection.ValSel = ba[pos];
        pos = pos + 1;


    }

    /// <summary>
    /// Refreshes only the five floats and advances pos by 20; the connection bytes are not read.
    /// Each value is compared with the cached one, and only a changed value raises PropertyChanged.
    /// Writing the field instead of the property keeps the update from being sent back to the
    /// device. A NaN never equals itself, so a NaN value raises the event on every update.
    /// </summary>
    public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
    {
        float v = 0;
        v = BitConverter.ToSingle(ba, pos);
        pos = pos + 4;
        if (_max_var != v) { _max_var = v; OnPropertyChanged(new PropertyChangedEventArgs("max_var")); };

        v = BitConverter.ToSingle(ba, pos);
        pos = pos + 4;
        if (_mean_var != v) { _mean_var = v; OnPropertyChanged(new PropertyChangedEventArgs("mean_var")); };

        v = BitConverter.ToSingle(ba, pos);
        pos = pos + 4;
        if (_x1_var != v) { _x1_var = v; OnPropertyChanged(new PropertyChangedEventArgs("x1_var")); };

        v = BitConverter.ToSingle(ba, pos);
        pos = pos + 4;
        if (_x2_var != v) { _x2_var = v; OnPropertyChanged(new PropertyChangedEventArgs("x2_var")); };

        v = BitConverter.ToSingle(ba, pos);
        pos = pos + 4;
        if (_min_var != v) { _min_var = v; OnPropertyChanged(new PropertyChangedEventArgs("min_var")); };


    }

    /// <summary>
    /// Serialises the block into ba at pos in the same order InitBlockDetails reads it, 24 bytes in
    /// all. ba must have room from pos onward, or Buffer.BlockCopy throws.
    /// </summary>
    public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
    {
        byte[] b;

        b = BitConverter.GetBytes(max_var);
        Buffer.BlockCopy(b, 0, ba, pos, b.Length);
        pos = pos + 4;

        b = BitConverter.GetBytes(mean_var);
        Buffer.BlockCopy(b, 0, ba, pos, b.Length);
        pos = pos + 4;

        b = BitConverter.GetBytes(x1_var);
        Buffer.BlockCopy(b, 0, ba, pos, b.Length);
        pos = pos + 4;

        b = BitConverter.GetBytes(x2_var);
        Buffer.BlockCopy(b, 0, ba, pos, b.Length);
        pos = pos + 4;

        b = BitConverter.GetBytes(min_var);
        Buffer.BlockCopy(b, 0, ba, pos, b.Length);
        pos = pos + 4;

        // The connection pairs follow the floats so that the layout matches InitBlockDetails byte
        // for byte.
        ba[pos] = X1_Connection.BlockId;
        pos = pos + 1;
        ba[pos] = X1_Connection.ValSel;
        pos = pos + 1;

        ba[pos] = X2_Connection.BlockId;
        pos = pos + 1;
        ba[pos] = X2_Connection.ValSel;
        pos = pos + 1;



    }





    // BlockVariables -----------------------------------------

    private float _max_var;
    /// <summary>
    /// Setting a different value first sends its 4 bytes to Id * 200 + 68, if a device and its
    /// command channel exist, then updates the cache and notifies. An equal value does nothing.
    /// Without a device, only the local value changes.
    /// </summary>
    public float max_var
    {
        get
        {
            return _max_var;
        }
        set
        {
            if (_max_var == value) { return; }

            if (Device != null)
                if (Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value));

            _max_var = value;
            OnPropertyChanged(new PropertyChangedEventArgs("max_var"));
        }

    }

    /// <summary>
    /// Same pattern as max_var, at offset 72.
    /// </summary>
    private float _mean_var;
    public float mean_var
    {
        get
        {
            return _mean_var;
        }
        set
        {
            if (_mean_var == value) { return; }

            if (Device != null)
                if (Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value));

            _mean_var = value;
            OnPropertyChanged(new PropertyChangedEventArgs("mean_var"));
        }

    }

    /// <summary>
    /// Same pattern as max_var, at offset 76; every input write through SetInConValue lands here.
    /// </summary>
    private float _x1_var;
    public float x1_var
    {
        get
        {
            return _x1_var;
        }
        set
        {
            if (_x1_var == value) { return; }

            if (Device != null)
                if (Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), 4, BitConverter.GetBytes(value));

            _x1_var = value;
            OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
        }

    }

    /// <summary>
    /// Same pattern as max_var, at offset 80; every input write through SetInConValue lands here.
    /// </summary>
    private float _x2_var;
    public float x2_var
    {
        get
        {
            return _x2_var;
        }
        set
        {
            if (_x2_var == value) { return; }

            if (Device != null)
                if (Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 80), 4, BitConverter.GetBytes(value));

            _x2_var = value;
            OnPropertyChanged(new PropertyChangedEventArgs("x2_var"));
        }

    }

    /// <summary>
    /// Same pattern as max_var, at offset 84.
    /// </summary>
    private float _min_var;
    public float min_var
    {
        get
        {
            return _min_var;
        }
        set
        {
            if (_min_var == value) { return; }

            if (Device != null)
                if (Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 84), 4, BitConverter.GetBytes(value));

            _min_var = value;
            OnPropertyChanged(new PropertyChangedEventArgs("min_var"));
        }

    }



    /// <summary>
    /// Registers two inputs and three outputs and counts them by data type. All five are
    /// float_type, so the numeric counts are 2 in and 3 out and both digital counts are 0. The
    /// block has no internal variables, so InternVariableList becomes an empty array.
    /// </summary>
    public void InitConnektionLists()
    {

        List<umsrBlockConnection> InConList = new List<umsrBlockConnection>();
        List<umsrBlockConnection> OutConList = new List<umsrBlockConnection>();
        List<umsrInternVarDesc> VarList = new List<umsrInternVarDesc>();


        InConList.Add(X1_Connection);
        InConList.Add(X2_Connection);

        OutConList.Add(Max_OutConnection);
        OutConList.Add(Mean_OutConnection);
        OutConList.Add(Min_OutConnection);


        NumericOutConnectionCount = OutConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
        NumericInConnectionCout = InConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
        DigitalOutConnectionCount = OutConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
        DigitalInConnectionCount = InConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

        // parentblock links each connection back to this block.
        foreach (var c in InConList)
        {
            c.parentblock = this;
        }

        foreach (var c in OutConList)
        {
            c.parentblock = this;
        }

        InConnectionList = InConList.ToArray();
        OutConnectionList = OutConList.ToArray();
        InternVariableList = VarList.ToArray();



    }







    /// <summary>
    /// Any non-zero input reads as true; for example, 0.5 gives true and 0 gives false. An unknown
    /// selector returns false and leaves val unchanged.
    /// </summary>
    public override bool GetInConValue(int valsel, ref bool val)
    {

        switch (valsel)
        {
            case 0:
                val = (x1_var == 0) ? false : true;
                return (true);
            case 1:
                val = (x2_var == 0) ? false : true;
                return (true);
            default:
                return (false);
        }
    }



    /// <summary>
    /// The cast truncates toward zero; for example, 2.7 becomes 2 and -2.7 becomes -2.
    /// </summary>
    public override bool GetInConValue(int valsel, ref int val)
    {

        switch (valsel)
        {
            case 0:
                val = (int)x1_var;
                return (true);
            case 1:
                val = (int)x2_var;
                return (true);
            default:
                return (false);
        }
    }



    public override bool GetInConValue(int valsel, ref float val)
    {

        switch (valsel)
        {
            case 0:
                val = (float)x1_var;
                return (true);
            case 1:
                val = (float)x2_var;
                return (true);
            default:
                return (false);
        }
    }



    /// <summary>
    /// An unknown selector returns 0, which cannot be told apart from an input that really is 0.
    /// </summary>
    public override double GetInConValue(int valsel)
    {

        switch (valsel)
        {
            case 0:
                return (x1_var);
            case 1:
                return (x2_var);
            default:
                return (0);
        }
    }



    /// <summary>
    /// These selectors match the output connections' InIndex values.
    /// </summary>
    public override string GetOutLabel(int valsel)
    {
        switch (valsel)
        {
            case 32:
                return "max";
            case 33:
                return "mean";
            case 36:
                return "min";
            default:
                return ("");
        }
    }




    /// <summary>
    /// These selectors (0, 1) are the same as those used by the value accessors for the inputs.
    /// </summary>
    public override string GetInLabel(int valsel)
    {
        switch (valsel)
        {
            case 0:
                return "x1";
            case 1:
                return "x2";
            default:
                return ("");
        }
    }




    /// <summary>
    /// Writes go through the properties, so a changed input is also sent to the device. true is
    /// stored as 1 and false as 0.
    /// </summary>
    public override void SetInConValue(int valsel, bool val)
    {
        switch (valsel)
        {
            case 0:
                x1_var = val == true ? 1 : 0;
                break;
            case 1:
                x2_var = val == true ? 1 : 0;
                break;
            default:
                break;
        }
    }




    /// <summary>
    /// The int-to-float conversion can round: integers beyond 16,777,216 in magnitude may not be
    /// kept exactly.
    /// </summary>
    public override void SetInConValue(int valsel, int val)
    {
        switch (valsel)
        {
            case 0:
                x1_var = val;
                break;
            case 1:
                x2_var = val;
                break;
            default:
                break;
        }

    }




    public override void SetInConValue(int valsel, float val)
    {
        switch (valsel)
        {
            case 0:
                x1_var = val;
                break;
            case 1:
                x2_var = val;
                break;
            default:
                break;
        }
    }






    /// <summary>
    /// Sends the current x1 or x2 value to its device offset while holding DataUpdateLock. If the
    /// lock is not taken within 1000 ms, the call returns without writing. An unknown selector
    /// leaves bar null, so nothing is sent. The finally block releases the lock only on the path
    /// where it was acquired.
    /// </summary>
    public override void WriteInValaue(int valsel)
    {
        if (!Monitor.TryEnter(DataUpdateLock, 1000))
        {
            return;
        }
        byte[] bar = null;
        int memaddr = 0;
        try
        {
            switch (valsel)
            {
                case 0:
                    bar = BitConverter.GetBytes(x1_var);
                    memaddr = x1_var_memaddr;
                    break;
                case 1:
                    bar = BitConverter.GetBytes(x2_var);
                    memaddr = x2_var_memaddr;
                    break;
                default:
                    break;
            }
            if (bar != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + memaddr), (uint)bar.Length, bar);


        }
        finally
        {
            Monitor.Exit(DataUpdateLock);
        }

        return;
    }






    /// <summary>
    /// Output values use the same conversions as the input accessors, keyed by the output selectors
    /// 32, 33 and 36.
    /// </summary>
    public override bool GetConValue(int valsel, ref bool val)
    {

        switch (valsel)
        {
            case 32:
                val = (max_var == 0) ? false : true;
                return (true);
            case 33:
                val = (mean_var == 0) ? false : true;
                return (true);
            case 36:
                val = (min_var == 0) ? false : true;
                return (true);
            default:
                return (false);
        }
    }

    public override bool GetConValue(int valsel, ref int val)
    {

        switch (valsel)
        {
            case 32:
                val = (int)max_var;
                return (true);
            case 33:
                val = (int)mean_var;
                return (true);
            case 36:
                val = (int)min_var;
                return (true);
            default:
                return (false);
        }
    }

    /// <summary>
    /// An unknown selector returns false and leaves val unchanged, as in the other overloads.
    /// </summary>
    public override bool GetConValue(int valsel, ref float val)
    {

        switch (valsel)
        {
            case 32:
                val = (float)max_var;
                return (true);
            case 33:
                val = (float)mean_var;
                return (true);
            case 36:
                val = (float)min_var;
                return (true);
            default:
                return (false);
        }
    }





    /// <summary>
    /// Every known output is float; No marks an unknown selector.
    /// </summary>
    public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
    {
        switch (valsel)
        {
            case 32:
                return (BlockConnectionDataTyp.float_type);
            case 33:
                return (BlockConnectionDataTyp.float_type);
            case 36:
                return (BlockConnectionDataTyp.float_type);

            default:
                return (BlockConnectionDataTyp.No);
        }

    }

    /// <summary>
    /// x1 and x2 (selectors 0 and 1) report float_type; any other selector reports No.
    /// </summary>
    public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
    {
        if (valsel == 0 || valsel == 1) return (BlockConnectionDataTyp.float_type);
        return (BlockConnectionDataTyp.No);

    }














    /// <summary>
    /// Shows the mean rounded to MetaInfo.Format decimals; for example, 1.23456 with Format 3 gives
    /// 1.235. Math.Round throws if Format is outside 0 to 15. ToString uses the current culture, so
    /// the decimal separator can vary.
    /// </summary>
    public override string GetBlockValueText()
    {
        return (Math.Round(mean_var, MetaInfo.Format)).ToString();
    }



}

}
