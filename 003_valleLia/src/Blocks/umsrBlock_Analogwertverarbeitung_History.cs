/*
 * Models one history (delay list) function block of an analog-value group on a connected device,
 * mirroring its device-side record in C# fields and properties. Its 25 four-byte values (input x1,
 * time base, output y, list entries t1..t20, sel and ptr) and the four input connections are
 * parsed from a byte record by InitBlockDetails, written back in the same order by
 * GetBlockDetails, and refreshed from live status by BlockDataDetailsUpdate, which raises
 * PropertyChanged only for values that differ. Property setters send a changed value to the device
 * at Id * BLOCKOFFSET plus that value's memaddr offset whenever Device and its commands object
 * exist. The input-side overloads address slots 0..3, while the output-side methods use slots 34
 * (y) and 56 (ptr). Each constructor calls SetDefaults, which builds the connection arrays, and
 * then InitByExtCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using valleLia.umsrSystem;



namespace valleLia.Blocks
{
    /// <summary>
    /// History block.
    /// </summary>
public class umsrBlock_Analogwertverarbeitung_History : umsrBlock
{
        /// <summary>
        /// Size of each block's address window on the device: a value's device address is Id *
        /// BLOCKOFFSET + its memaddr. For example, block Id 3 writing time_var (offset 72) targets
        /// 3 * 200 + 72 = 672. The highest offset used here is ptr_var at 164, whose four bytes end
        /// at 168, inside the 200-byte window.
        /// </summary>
        const int BLOCKOFFSET = 200;
        /// <summary>
        /// Initialize the block structure by a call to the parent class constuctor.  
        /// </summary>
        /// <param name="dev">Descriptor of the API device object to which this instance of the block is bound.</param>

        public umsrBlock_Analogwertverarbeitung_History(umsrDevice dev) : base(dev)
    {
        // Id keeps whatever the base constructor leaves; SetDefaults fills the metadata and builds
        // the connection arrays, so the block is usable before any device data arrives.
        SetDefaults();
    }

        /// <summary>
        /// Initialize the block structure by a call to the parent class constuctor.  
        /// </summary>
        /// <param name="dev">Descriptor of the API device object to which this instance of the block is bound.</param>
        /// <param name="id">Block index ID.</param>
        /// <param name="ExtCode">Code for choosing a block variant. <see cref="UMSR_BLOCK_EXTCODE"/></param>

        public umsrBlock_Analogwertverarbeitung_History(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
    {
        // The block index is stored first, because every device write from the property setters
        // and WriteInValaue derives its address from Id.
        Id = id;
        SetDefaults();
        // ExtCode is assigned only after SetDefaults, whose own InitByExtCode call therefore still
        // saw the previous code. InitByExtCode runs once more below so that the requested variant
        // actually takes effect.
        MetaInfo.ExtCode = ExtCode;
        InitByExtCode();
    }

        /// <summary>
        /// Initialize the block structure by a call to the parent class constuctor.  
        /// </summary>
        /// <param name="dev">Descriptor of the API device object to which this instance of the block is bound.</param>
        /// <param name="id">Block index ID.</param>
        /// <param name="ba">Block internal DeviceStatus data.</param>
        public umsrBlock_Analogwertverarbeitung_History(umsrDevice dev, byte id, byte[] ba) : base(dev)
    {
        // Id is set here and is also handed to BlockInit together with the record bytes.
        Id = id;
        SetDefaults();
        // BlockInit, from the base class, consumes the record ba. InitByExtCode is called after it
        // so that it works on the state BlockInit leaves rather than on the defaults.
        BlockInit(id,ba);
        InitByExtCode();
    }

        /// <summary>
        /// Set the block member variables to modesl defaults.
        /// </summary>
        public void SetDefaults()
    {
        // DataLength is the live data from record offset 60: 8 state bytes and the 25 4-byte
        // values (bytes 60..167). The connection bytes follow it. A new value must be added to
        // InitBlockDetails, GetBlockDetails, BlockDataDetailsUpdate and this length together.
        DataLength = 108;

        // Group code and group names shared by all analog-value blocks; FunctionCode below selects
        // the history variant inside that group.
        BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
        BlockName = "Analogwertverarbeitung";
        BlockLabel = "av";
        BlockDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";

        // Function code that identifies this block as the history variant.
        FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_HISTORY;
        Name = "History";
        // The German description states that the input is delayed through a list of 20 values,
        // initialized to 0, with total delay = time base x 20 (for example 100 ms x 20 = 2000 ms),
        // and that the sel input picks which list entry is shown at the output.
        Desc = "Über eine Liste mit 20 Werten wird das Eingangssignal verzögert auf die Ausgabe gegeben.\n Initialisiert ist die Liste mit 0 Werten.\nDie geamte Verzögerungszeit ergibt sich aus dem Wert Zeitbasis x 20. \nAm sel-Eingang wird festgelegt, welchen Wert der Liste am Ausgang anliegen soll.";

        Label = "his";
        SymbolFile = "block_image2/history.png";
        ValueVataTyp = 8388605u;

        // Number of decimal places used by GetBlockValueText when rounding y_var; 3 turns 1.23456
        // into 1.235.
        MetaInfo.Format = 3;
        MetaInfo.Name = "";
        MetaInfo.PosX = 0;
        MetaInfo.PosY = 0;
        MetaInfo.ImgAlt = 0;
        MetaInfo.SizeY = 100;
        MetaInfo.Category = "";
        MetaInfo.Unit = "";
        MetaInfo.Setting = 0xFFFF;

        // Clearing DigiStateIn also clears bit 0, so the enable input starts as off.
        Param = 0;
        DigiStateIn = 0;

        // The connection arrays are built before InitByExtCode runs, so a variant initializer
        // finds them already populated. Because the same connection objects are reused, calling
        // SetDefaults again keeps their BlockId and ValSel bindings, and it does not reset the
        // value fields x1..ptr.
        InitConnektionLists();
        InitByExtCode();
    }

        /// <summary>
        /// Byte array mapping of the block to internal members
        /// </summary>
        /// <param name="id">ID of the block</param>
        /// <param name="ba">byte array</param>
        /// <param name="pos">Ptr to actual position in byte array ba</param>

        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
    {

        // Field order here must match GetBlockDetails and the ascending memaddr offsets (68, 72,
        // 76 ... 164); each value takes exactly 4 bytes in the platform byte order used by
        // BitConverter. The method consumes 100 value bytes plus 8 connection bytes, 108 bytes in
        // all, and leaves pos just past them. It throws if fewer bytes remain in ba.
        _x1_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        // The time base is a 32-bit integer, not a float, even though it sits between two float
        // values.
        _time_var=BitConverter.ToInt32(ba,pos);
        pos+=4;

        // The y output is stored as well, so a parsed record reflects the device's last computed
        // output.
        _y_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        // t1..t20 are the 20 list entries, read in index order from offsets 80 through 156.
        _t1_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        _t2_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        _t3_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        _t4_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        _t5_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        _t6_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        _t7_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        _t8_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        _t9_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        _t10_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        _t11_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        _t12_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        _t13_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        _t14_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        _t15_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        _t16_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        _t17_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        _t18_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        _t19_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        _t20_var=BitConverter.ToSingle(ba,pos);
        pos+=4;

        // sel and ptr close the value area as 32-bit integers at offsets 160 and 164.
        _sel_var=BitConverter.ToInt32(ba,pos);
        pos+=4;

        _ptr_var=BitConverter.ToInt32(ba,pos);
        pos+=4;

        //Enable
        Enable_Connection.BlockId=ba[pos];
        pos+=1;
        // Each input connection takes two bytes: the source block id first, then the value
        // selector within that source. Enable, x1, time and sel follow in that order, matching
        // their InIndex 0..3. The output connections have no bytes in this record.
        Enable_Connection.ValSel=ba[pos];
        pos+=1;
        //x1
        X1_Connection.BlockId=ba[pos];
        pos+=1;
        X1_Connection.ValSel=ba[pos];
        pos+=1;
        //time
        Time_Connection.BlockId=ba[pos];
        pos+=1;
        Time_Connection.ValSel=ba[pos];
        pos+=1;
        //sel
        Sel_Connection.BlockId=ba[pos];
        pos+=1;
        Sel_Connection.ValSel=ba[pos];
        pos+=1;
    }

        /// <summary>
        /// Update of the Value components (state data) of the block
        /// </summary>
        /// <param name="ba">Byte array containing DeviceStatus</param>
        /// <param name="pos">Ptr to actual position in byte array ba</param>

        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
    {
            // Applies a live status snapshot containing only the 25 values (100 bytes, the same
            // order as InitBlockDetails, no connection bytes). It writes the backing fields
            // directly instead of the properties, so incoming device data is never echoed back to
            // the device. PropertyChanged fires only when a value differs; a NaN float compares
            // unequal to itself, so a NaN value raises the event on every update.
            int i;
            float f = 0f;

        // Each read advances pos by 4 whether or not the value changed, keeping later fields
        // aligned.
        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_x1_var!=f){
            _x1_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x1_var"));
        }

        // time_var is compared as an int, so it uses the separate integer scratch variable i.
        i=BitConverter.ToInt32(ba,pos);
        pos+=4;
        if(_time_var!=i){
            _time_var=i;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time_var"));
        }

        // y_var is the computed output; a change here is what most bindings showing the block's
        // value react to.
        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_y_var!=f){
            _y_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("y_var"));
        }

        // The list entries t1..t20 follow in index order; each gets its own change event named
        // after its property.
        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_t1_var!=f){
            _t1_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t1_var"));
        }

        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_t2_var!=f){
            _t2_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t2_var"));
        }

        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_t3_var!=f){
            _t3_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t3_var"));
        }

        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_t4_var!=f){
            _t4_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t4_var"));
        }

        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_t5_var!=f){
            _t5_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t5_var"));
        }

        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_t6_var!=f){
            _t6_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t6_var"));
        }

        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_t7_var!=f){
            _t7_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t7_var"));
        }

        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_t8_var!=f){
            _t8_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t8_var"));
        }

        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_t9_var!=f){
            _t9_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t9_var"));
        }

        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_t10_var!=f){
            _t10_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t10_var"));
        }

        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_t11_var!=f){
            _t11_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t11_var"));
        }

        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_t12_var!=f){
            _t12_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t12_var"));
        }

        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_t13_var!=f){
            _t13_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t13_var"));
        }

        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_t14_var!=f){
            _t14_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t14_var"));
        }

        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_t15_var!=f){
            _t15_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t15_var"));
        }

        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_t16_var!=f){
            _t16_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t16_var"));
        }

        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_t17_var!=f){
            _t17_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t17_var"));
        }

        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_t18_var!=f){
            _t18_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t18_var"));
        }

        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_t19_var!=f){
            _t19_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t19_var"));
        }

        f=BitConverter.ToSingle(ba,pos);
        pos+=4;
        if(_t20_var!=f){
            _t20_var=f;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t20_var"));
        }

        // sel and ptr are the two integer values that close the snapshot; after ptr, pos has
        // advanced by exactly 100.
        i=BitConverter.ToInt32(ba,pos);
        pos+=4;
        if(_sel_var!=i){
            _sel_var=i;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("sel_var"));
        }

        i=BitConverter.ToInt32(ba,pos);
        pos+=4;
        if(_ptr_var!=i){
            _ptr_var=i;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ptr_var"));
        }
    }
        /// <summary>
        /// Convert the block member variables into a byte array (inverse to InitBlockDetails())
        /// </summary>
        /// <param name="id">ID of the block</param>
        /// <param name="ba">byte array</param>
        /// <param name="pos">Ptr to actual position in byte array ba</param>

        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
    {
        // Inverse of InitBlockDetails: writes the same 25 values and 8 connection bytes in the
        // same order, so parsing the output yields the same state. It reads values through the
        // property getters, which have no side effects. The caller must supply at least 108 free
        // bytes from pos, or BlockCopy throws.
        byte[] temp;

        // GetBytes yields 4 bytes for both the float and the int values, so temp.Length and the
        // fixed step of 4 agree.
        temp = BitConverter.GetBytes(x1_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        // time_var is serialized as an int, matching the ToInt32 read in InitBlockDetails.
        temp = BitConverter.GetBytes(time_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(y_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(t1_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(t2_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(t3_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(t4_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(t5_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(t6_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(t7_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(t8_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(t9_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(t10_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(t11_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(t12_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(t13_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(t14_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(t15_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(t16_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(t17_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(t18_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(t19_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(t20_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        // sel and ptr end the value area at byte 100 of this block's section.
        temp = BitConverter.GetBytes(sel_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        temp = BitConverter.GetBytes(ptr_var);
        Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
        pos+=4;

        //Enable
        ba[pos]=Enable_Connection.BlockId;
        pos+=1;
        // Connection bytes are written source block id first, then selector, in the same enable,
        // x1, time, sel order that InitBlockDetails reads.
        ba[pos]=Enable_Connection.ValSel;
        pos+=1;
        //x1
        ba[pos]=X1_Connection.BlockId;
        pos+=1;
        ba[pos]=X1_Connection.ValSel;
        pos+=1;
        //time
        ba[pos]=Time_Connection.BlockId;
        pos+=1;
        ba[pos]=Time_Connection.ValSel;
        pos+=1;
        //sel
        ba[pos]=Sel_Connection.BlockId;
        pos+=1;
        ba[pos]=Sel_Connection.ValSel;
        pos+=1;
    }

    //fields

    private float _x1_var;

    /// <summary>
    /// Cached output value y as last parsed, updated or set; it starts at 0.
    /// </summary>
    private float _y_var;

    /// <summary>
    /// _t1_var.._t20_var hold the 20 list entries; they start at 0 and change only through parsing,
    /// BlockDataDetailsUpdate or their property setters.
    /// </summary>
    private float _t1_var;

    private float _t2_var;

    private float _t3_var;

    private float _t4_var;

    private float _t5_var;

    private float _t6_var;

    private float _t7_var;

    private float _t8_var;

    private float _t9_var;

    private float _t10_var;

    private float _t11_var;

    private float _t12_var;

    private float _t13_var;

    private float _t14_var;

    private float _t15_var;

    private float _t16_var;

    private float _t17_var;

    private float _t18_var;

    private float _t19_var;

    private float _t20_var;

    /// <summary>
    /// Selected list position as last parsed or set; the connection description gives 1..20 as its
    /// range, but no code here clamps it.
    /// </summary>
    private int _sel_var;

    /// <summary>
    /// Ring-buffer position reported by the device, exposed as the ptr output (slot 56).
    /// </summary>
    private int _ptr_var;

    /// <summary>
    /// Byte offsets of each value inside this block's device window, spaced 4 apart in
    /// serialization order from 68 (x1) to 164 (ptr). They are public and mutable; changing one
    /// redirects where the matching setter and WriteInValaue write, without changing the parsing
    /// order.
    /// </summary>
    public int x1_var_memaddr=68;
    /// <summary>
    /// The time base starts at 100, matching the "100" default of Time_Connection; every other
    /// value starts at 0.
    /// </summary>
    private int _time_var=100;
    public int time_var_memaddr=72;
    public int y_var_memaddr=76;
    public int t1_var_memaddr=80;
    public int t2_var_memaddr=84;
    public int t3_var_memaddr=88;
    public int t4_var_memaddr=92;
    public int t5_var_memaddr=96;
    public int t6_var_memaddr=100;
    public int t7_var_memaddr=104;
    public int t8_var_memaddr=108;
    public int t9_var_memaddr=112;
    public int t10_var_memaddr=116;
    public int t11_var_memaddr=120;
    public int t12_var_memaddr=124;
    public int t13_var_memaddr=128;
    public int t14_var_memaddr=132;
    public int t15_var_memaddr=136;
    public int t16_var_memaddr=140;
    public int t17_var_memaddr=144;
    public int t18_var_memaddr=148;
    public int t19_var_memaddr=152;
    public int t20_var_memaddr=156;
    public int sel_var_memaddr=160;
    public int ptr_var_memaddr=164;

    //properties
    /// <summary>
    /// Property with  nofity changed on this block.
    /// </summary>
    /// <value>value of the x1 input.</value>

    public float x1_var { get => _x1_var;
            // Every setter follows the same pattern: it does nothing if the value is equal;
            // otherwise it sends the new value to the device if one is attached, then updates the
            // field and raises PropertyChanged. Without a Device or commands object the change
            // stays local.
            set{
                if(_x1_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            // Sends 4 bytes to Id * 200 + 68; for block Id 2 that is address 468.
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + x1_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    // The field is updated even when nothing was sent, so the local state can
                    // differ from the device until the next status update.
                    _x1_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x1_var"));
                }
            } }

    /// <summary>
    /// Property with  nofity changed on this block.
    /// </summary>
    /// <value>value of the time input. Unit is: Zeitbasis in ms.</value>

    public int  time_var { get => _time_var;
            // Time base in milliseconds; a changed value is sent to Id * 200 + 72.
            set{
                if(_time_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            // The int is serialized with BitConverter, so the device receives the
                            // 4-byte integer form, not a float.
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + time_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _time_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time_var"));
                }
            } }

    /// <summary>
    /// Property with  nofity changed on this block.
    /// </summary>
    /// <value>value of the y output.</value>

    public float y_var { get => _y_var;
            // Although y is an output, this setter also writes it to the device at Id * 200 + 76.
            set{
                if(_y_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + y_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _y_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("y_var"));
                }
            } }

    /// <summary>
    /// t1_var through t20_var share this setter pattern; each writes to its own offset (t1 at 80,
    /// then +4 per index up to t20 at 156).
    /// </summary>
    public float t1_var { get => _t1_var;
            set{
                if(_t1_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + t1_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _t1_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t1_var"));
                }
            } }

    public float t2_var { get => _t2_var;
            set{
                if(_t2_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + t2_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _t2_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t2_var"));
                }
            } }

    public float t3_var { get => _t3_var;
            set{
                if(_t3_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + t3_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _t3_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t3_var"));
                }
            } }

    public float t4_var { get => _t4_var;
            set{
                if(_t4_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + t4_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _t4_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t4_var"));
                }
            } }

    public float t5_var { get => _t5_var;
            set{
                if(_t5_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + t5_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _t5_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t5_var"));
                }
            } }

    public float t6_var { get => _t6_var;
            set{
                if(_t6_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + t6_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _t6_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t6_var"));
                }
            } }

    public float t7_var { get => _t7_var;
            set{
                if(_t7_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + t7_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _t7_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t7_var"));
                }
            } }

    public float t8_var { get => _t8_var;
            set{
                if(_t8_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + t8_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _t8_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t8_var"));
                }
            } }

    public float t9_var { get => _t9_var;
            set{
                if(_t9_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + t9_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _t9_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t9_var"));
                }
            } }

    public float t10_var { get => _t10_var;
            set{
                if(_t10_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + t10_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _t10_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t10_var"));
                }
            } }

    public float t11_var { get => _t11_var;
            set{
                if(_t11_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + t11_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _t11_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t11_var"));
                }
            } }

    public float t12_var { get => _t12_var;
            set{
                if(_t12_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + t12_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _t12_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t12_var"));
                }
            } }

    public float t13_var { get => _t13_var;
            set{
                if(_t13_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + t13_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _t13_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t13_var"));
                }
            } }

    public float t14_var { get => _t14_var;
            set{
                if(_t14_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + t14_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _t14_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t14_var"));
                }
            } }

    public float t15_var { get => _t15_var;
            set{
                if(_t15_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + t15_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _t15_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t15_var"));
                }
            } }

    public float t16_var { get => _t16_var;
            set{
                if(_t16_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + t16_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _t16_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t16_var"));
                }
            } }

    public float t17_var { get => _t17_var;
            set{
                if(_t17_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + t17_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _t17_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t17_var"));
                }
            } }

    public float t18_var { get => _t18_var;
            set{
                if(_t18_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + t18_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _t18_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t18_var"));
                }
            } }

    public float t19_var { get => _t19_var;
            set{
                if(_t19_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + t19_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _t19_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t19_var"));
                }
            } }

    public float  t20_var { get => _t20_var;
            set{
                if(_t20_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + t20_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _t20_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t20_var"));
                }
            } }

    /// <summary>
    /// sel_var is written to Id * 200 + 160 as a 4-byte integer; any int, including 0 or values
    /// above 20, is passed on unchanged.
    /// </summary>
    public int sel_var { get => _sel_var;
            set{
                if(_sel_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + sel_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _sel_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("sel_var"));
                }
            } }

    /// <summary>
    /// ptr_var is written to Id * 200 + 164 when changed locally, although the device also reports
    /// it in each status update.
    /// </summary>
    public int ptr_var { get => _ptr_var;
            set{
                if(_ptr_var!=value){
                    if(Device != null)
                    {
                        if(Device.commands!=null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + ptr_var_memaddr), 4, BitConverter.GetBytes(value));
                        }
                    }
                    _ptr_var=value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ptr_var"));
                }
            } }


    /// <summary>
    /// In connection "enable" of this block.
    /// </summary>
    public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Es werden nur dann neue Werte in die Liste eingefügt, wenn der enable-Eingang gesetzt ist.",
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable"
        };
    /// <summary>
    /// In connection "x1" of this block.
    /// </summary>
    public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Eingangswert",
            BindingVar = "x1_var",
            BindingConnectionVar = "X1_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "x1"
        };
    /// <summary>
    /// In connection "time" of this block.
    /// </summary>
    public umsrBlockConnection Time_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "100",
            Desc = "Zeitbasis in ms.",
            BindingVar = "time_var",
            BindingConnectionVar = "Time_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "time"
        };
    /// <summary>
    /// In connection "sel" of this block.
    /// </summary>
    public umsrBlockConnection Sel_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            Desc = "Legt fest welcher Wert der Liste am y sel Ausgang liegt. \n(Werte im bereich von 1 .. 20) \nDie Zahl 1 gibt den letzten Wert der Liste (gleich dem x-Eingang)\nDer Wert 2 gibt den Vorgängerwert, usw.\n Der Wert 20 ist der letzte Wert der Liste und entspricht dem y-Ausgang.",
            BindingVar = "sel_var",
            BindingConnectionVar = "Sel_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "sel"
        };
    /// <summary>
    /// Out connection "y" of this block.
    /// </summary>
    public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Y_OutConnection",
            Desc = "Gibt den Wert der Liste entsprechend der Einstellung des sel-Eingangs.",
            BindingVar = "y_var",
            InIndex = 34,
            IsIn = true,
            Label = "y"
        };
    /// <summary>
    /// Out connection "ptr" of this block.
    /// </summary>
    public umsrBlockConnection Ptr_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Ptr_OutConnection",
            Desc = "Zeiger auf Position im Ringspeicher",
            BindingVar = "ptr_var",
            InIndex = 56,
            IsIn = true,
            Label = "ptr"
        };


        /// <summary>
        /// Initialize collections for Hardware View
        /// </summary>
    public void InitConnektionLists()
    {
        // Rebuilds the connection arrays from the connection properties: four inputs, two outputs
        // and an empty internal-variable list. Counts are derived by data type, and each
        // connection gets this block as its parent.
        List<umsrBlockConnection> il = new List<umsrBlockConnection>();
        List<umsrBlockConnection> ol = new List<umsrBlockConnection>();
        List<umsrInternVarDesc> vl = new List<umsrInternVarDesc>();

        //fill Connections
        il.Add(this.Enable_Connection);
        il.Add(this.X1_Connection);
        il.Add(this.Time_Connection);
        il.Add(this.Sel_Connection);

        ol.Add(this.Y_OutConnection);
        ol.Add(this.Ptr_OutConnection);

        // With the connections above this gives 2 numeric outputs (y float, ptr int), 3 numeric
        // inputs (x1, time, sel), 0 digital outputs and 1 digital input (enable).
        NumericOutConnectionCount = ol.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
        NumericInConnectionCout = il.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
        DigitalOutConnectionCount = ol.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
        DigitalInConnectionCount = il.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();

        //set Parent
        foreach(umsrBlockConnection c in il)
            c.parentblock= this;
        // Both input and output connections point back to this block, so code holding only a
        // connection can reach its block.
        foreach(umsrBlockConnection c in ol)
            c.parentblock= this;

        //set Lists
        this.InConnectionList = il.ToArray();
        // Arrays are copies of the lists, so later changes to the local lists would not affect the
        // block; InternVariableList ends up empty.
        this.OutConnectionList = ol.ToArray();
        this.InternVariableList = vl.ToArray();
    }

        /// <summary>
        /// Collection for polling of in connection values
        /// </summary>
    
    public override bool GetInConValue(int valsel, ref bool val)
    {
        // Reads input slots 0..3 as bool and returns true only for a known slot; for any other
        // slot it returns false and leaves val unchanged.
        switch (valsel)
        {
            case 0 :
                // The enable input is bit 0 of DigiStateIn; other bits are ignored here.
                val = (DigiStateIn & 0x01) != 0;
                break;
            case 1 :
                // Any nonzero value counts as true; x1_var = 0.001 gives true, and only exactly 0
                // gives false.
                val = x1_var != 0 ? true : false;
                break;
            case 2 :
                val = time_var != 0 ? true : false;
                break;
            case 3 :
                val = sel_var != 0 ? true : false;
                break;
            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// Integer view of input slots 0..3; enable maps to 1 or 0.
    /// </summary>
    public override bool GetInConValue(int valsel, ref int val)
    {
        switch (valsel)
        {
            case 0 :
                val = (DigiStateIn & 0x01) != 0 ? 1 : 0;
                break;
            case 1 :
                // The float-to-int cast truncates toward zero: 2.7 becomes 2 and -2.7 becomes -2.
                val = (int) x1_var;
                break;
            case 2 :
                val = (int) time_var;
                break;
            case 3 :
                val = (int) sel_var;
                break;
            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// Float view of input slots 0..3; the int values time and sel convert exactly within the
    /// float's 24-bit mantissa.
    /// </summary>
    public override bool GetInConValue(int valsel, ref float val)
    {
        switch (valsel)
        {
            case 0 :
                val = (DigiStateIn & 0x01) != 0 ? 1.0f : 0.0f;
                break;
            case 1 :
                val = (float) x1_var;
                break;
            case 2 :
                val = (float) time_var;
                break;
            case 3 :
                val = (float) sel_var;
                break;
            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// Unlike the ref overloads this returns a value directly, so an unknown slot yields 0, which
    /// cannot be told apart from a real zero input.
    /// </summary>
    public override double GetInConValue(int valsel)
    {
        switch (valsel)
        {
            case 0 :
                return (((DigiStateIn & 0x01) != 0 ? 1.0 : 0.0));
            case 1 :
                return ((double)x1_var);
            case 2 :
                return ((double)time_var);
            case 3 :
                return ((double)sel_var);
            default:
                return 0;
        }
    }

        /// <summary>
        /// Labels for in and out connections
        /// </summary>
    /// <param name="valsel">in connection slot index value</param>

    public override string GetOutLabel(int valsel)
    {
        // Output slots are 34 (y) and 56 (ptr), matching the InIndex of Y_OutConnection and
        // Ptr_OutConnection; any other slot yields an empty label.
        switch (valsel)
        {
                case 34 :
                    return "y";
                case 56 :
                    return "ptr";
                default:
                    return "";
        }
    }
    public override string GetInLabel(int valsel)
    {
        // Input slots 0..3 match the InIndex of the four input connections; any other slot yields
        // an empty label.
        switch (valsel)
        {
                case 0 :
                    return "enable";
                case 1 :
                    return "x1";
                case 2 :
                    return "time";
                case 3 :
                    return "sel";
                default:
                    return "";
        }
    }
        /// <summary>
        /// Collection for setting new value (exact type) of in connection values
        /// </summary>
    public override void SetInConValue(Int32 valsel, bool val)
    {
        // Sets an input from a bool; unknown slots are ignored silently. Slots 1..3 go through the
        // properties, so they are sent to the device at once when one is attached.
        switch (valsel)
        {
            case 0 :
                if(val){
                    // Sets only bit 0 (enable), leaving the other bits of DigiStateIn unchanged.
                    DigiStateIn |= 0x01;
                } else {
                    // Masking with 0xFFFE clears bit 0 and keeps bits 1..15. Nothing in this
                    // method sends the new DigiStateIn to the device; WriteInValaue(0) does that.
                    DigiStateIn &= 0xFFFE;
                }
                break;
            case 1 :
                // true becomes 1 and false becomes 0, so a bool source drives x1 as 1.0 or 0.0.
                x1_var = val ? 1 : 0;
                break;
            case 2 :
                time_var = val ? 1 : 0;
                break;
            case 3 :
                sel_var = val ? 1 : 0;
                break;
        }
    }
    /// <summary>
    /// Integer variant: for slot 0, any nonzero value, including negative ones, sets the enable
    /// bit.
    /// </summary>
    public override void SetInConValue(Int32 valsel, Int32 val)
    {
        switch (valsel)
        {
            case 0 :
                if(val != 0){
                    DigiStateIn |= 0x01;
                } else {
                    DigiStateIn &= 0xFFFE;
                }
                break;
            case 1 :
                // The int is widened to float for x1_var; values above 2^24 in magnitude may lose
                // precision.
                x1_var = (int) val;
                break;
            case 2 :
                time_var = (int) val;
                break;
            case 3 :
                sel_var = (int) val;
                break;
        }
    }
    /// <summary>
    /// Float variant: for slot 0 any nonzero value sets the enable bit; NaN also compares unequal
    /// to 0.0, so it sets the bit too.
    /// </summary>
    public override void SetInConValue(Int32 valsel, float val)
    {
        switch (valsel)
        {
            case 0 :
                if(val != 0.0){
                    DigiStateIn |= 0x01;
                } else {
                    DigiStateIn &= 0xFFFE;
                }
                break;
            case 1 :
                x1_var = (float) val;
                break;
            case 2 :
                // Casting truncates toward zero, so 99.9 ms becomes 99 and a sel of 3.8 becomes 3.
                time_var = (int) val;
                break;
            case 3 :
                sel_var = (int) val;
                break;
        }
    }

        /// <summary>
        /// Write in connection data to the Hardware.
        /// </summary>
    /// <param name="valsel">in value slot index</param>

    public override void WriteInValaue(int valsel)
    {
        // Waits at most 1000 ms for the shared DataUpdateLock, which is static on umsrBlock and so
        // shared by every block. If the lock is not obtained, the method returns without writing
        // and without any error.
        if (Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
        {
             try
            {
                // Sends the current value of one input slot to the device; the value itself is not
                // changed. For slots 1..3 the setters already send changes, so this call resends
                // the same value.
                byte[] temp = null;
                int addr = 0;

                switch (valsel)
                {
                    case 0:
                       // DigiStateIn is written at the base-class offset DigiStateInAddrOffset
                       // rather than at one of this block's memaddr fields; temp.Length follows
                       // the size of its type.
                       temp = BitConverter.GetBytes(DigiStateIn);
                       addr = DigiStateInAddrOffset;
                        break;
                    case 1:
                       temp = BitConverter.GetBytes(x1_var);
                       addr = (int)x1_var_memaddr;
                        break;
                    case 2:
                       temp = BitConverter.GetBytes(time_var);
                       addr = (int)time_var_memaddr;
                        break;
                    case 3:
                       temp = BitConverter.GetBytes(sel_var);
                       addr = (int)sel_var_memaddr;
                        break;
                    default:
                        // An unknown slot leaves temp null, so the write below is skipped.
                        temp = null;
                        break;
                }
                if (temp != null)
                {
                    // Final address is this block's window start plus the slot's offset; for block
                    // Id 1 and slot 3 (sel) that is 200 + 160 = 360.
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * BLOCKOFFSET + addr), (uint)temp.Length, temp);
                }
            }
            finally { Monitor.Exit(umsrBlock.DataUpdateLock);}
        }
    }

        /// <summary>
        /// Collection for polling of internal values (exact type).
        /// </summary>
    /// <param name="valsel">internal variable index value</param>
    /// <param name="val">returns value of the selected internal variable </param>

    public override bool GetConValue(int valsel, ref bool val)
    {
        // Reads the output slots 34 (y) and 56 (ptr); returns false and leaves val unchanged for
        // any other slot.
        switch (valsel)
        {
                case 34 :
                    val = (y_var != 0) ? true : false;
                    break;
                case 56 :
                    val = (ptr_var != 0) ? true : false;
                    break;
                default:
                    return false;
        }
        return true;
    }
    public override bool GetConValue(int valsel, ref int val)
    {
        switch (valsel)
        {
                case 34 :
                    // The float output is truncated toward zero for the integer view, so y = -0.9
                    // gives 0.
                    val = (int) y_var;
                    break;
                case 56 :
                    val = (int) ptr_var;
                    break;
                default:
                    return false;
        }
        return true;
    }
    public override bool GetConValue(int valsel, ref float val)
    {
        switch (valsel)
        {
                case 34 :
                    val = (float) y_var;
                    break;
                case 56 :
                    // ptr_var is an int, so the float view is exact for any ring position below
                    // 2^24.
                    val = (float) ptr_var;
                    break;
                default:
                    return false;
        }
        return true;
    }
        /// <summary>
        /// Polls the data type of the internal value selected by valsel
        /// </summary>
    /// <param name="valsel">internal variable index value</param>
    /// <returns>BlockConnectionDataTyp: Datatype of the specified internal variable</returns>

    public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
    {
        // Reports float for y (34) and int for ptr (56), consistent with the DataType of the
        // output connections; other slots report No.
        switch (valsel)
        {
                case 34 :
                    return BlockConnectionDataTyp.float_type;
                case 56 :
                    return BlockConnectionDataTyp.int_type;
                default:
                    return BlockConnectionDataTyp.No;
        }
    }

         /// <summary>
         /// Polls the data type of the internal input select by valsel
         /// </summary>
         /// <param name="valsel">input index value</param>
         /// <returns>BlockConnectionDataTyp: Datatype of the specified input</returns>

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Input slots 0 and 16 report digital, 1 reports float, and 2 and 3 report int; every
            // other slot reports No.
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                    return BlockConnectionDataTyp.float_type;
                case 2:
                case 3:
                    return BlockConnectionDataTyp.int_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Polls a block dependent main value as a string.
        /// </summary>
        /// <returns>String that represents the value and format of the main value</returns>
        public override string GetBlockValueText()
        {
            // Rounds y_var to MetaInfo.Format decimals with Math.Round's default midpoint-to-even
            // rule, then formats it using the current culture; with Format 3, y = 12.34567 gives
            // "12.346". Math.Round throws if Format is outside 0..15.
            return Math.Round((double)this.y_var, MetaInfo.Format).ToString();
        }
    }
}
