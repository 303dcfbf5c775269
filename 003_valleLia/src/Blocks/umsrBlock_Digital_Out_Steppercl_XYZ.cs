/*
 * Models the X/Y/Z stepper output block (function code
 * UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_STEPPERCL_XYZ) of a uMSR device as a client-side object. It
 * holds fifteen 4-byte values, six digital input bits in DigiStateIn, eight digital output bits in
 * DigiStateOut and fourteen input connection slots. Each value has a backing field that mirrors a
 * device address of 200 × Id + offset, with offsets from 80 to 136, and the public setters push a
 * changed value to the device before storing it and raising PropertyChanged. Every constructor
 * runs SetDefaults, which ends by resetting all input links, so received configuration must be
 * applied after it. InitBlockDetails, BlockDataDetailsUpdate and GetBlockDetails share one byte
 * layout. The GetInConValue, SetInConValue and GetConValue families translate numeric selectors
 * (valsel) into those bits and values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using valleLia.umsrSystem;


namespace valleLia.Blocks
{
    /// <summary>
    /// Derives from umsrBlock and overrides its serialization, connection lookup, value text and
    /// status-text hooks. Every device address used here is built the same way, 200 × Id plus a
    /// fixed offset, so two blocks with different Id values never share addresses as long as the
    /// offsets stay below 200.
    /// </summary>
    public class umsrBlock_Digital_Out_Steppercl_XYZ : umsrBlock
    {

        /// <summary>
        /// These five backing fields have no initializer and start at 0. On a freshly built object,
        /// the zero assignments in SetDefaults therefore match the field and return early in the
        /// setter, without a device write or PropertyChanged.
        /// </summary>
        float _work_speed_var;
        float _pos_x__var;
        float _pos_y_var;
        float _pos_z_var;
        float _current_v_var;

        /// <summary>
        /// Each value field is paired with a public *_memaddr offset. The offsets grow by 4 from 80
        /// (ref_freq) to 136 (progress), in the same order and 4-byte width that InitBlockDetails,
        /// BlockDataDetailsUpdate and GetBlockDetails use. WriteInValaue reads these fields, but
        /// the property setters repeat the same numbers as literals, so moving an offset means
        /// changing both places.
        /// </summary>
        float _ref_freq_var = 100f;
        public int ref_freq_var_memaddr = 80;
        public int work_speed_var_memaddr = 84;
        float _work_accel_var = 1000f;
        public int work_accel_var_memaddr = 88;
        float _x_var = 100f;
        public int x_var_memaddr = 92;
        float _y_var = 100f;
        public int y_var_memaddr = 96;
        float _z_var = 100f;
        public int z_var_memaddr = 100;
        float _prog_id_var = 100f;
        public int prog_id_var_memaddr = 104;
        float _feed_override_var = 1000f;
        public int feed_override_var_memaddr = 108;
        /// <summary>
        /// prog_step is the only integer value. It is decoded with ToInt32 and encoded from an int,
        /// but it still takes exactly 4 bytes at offset 112, which keeps every value slot the same
        /// width.
        /// </summary>
        int _prog_step_var = 1000;
        public int prog_step_var_memaddr = 112;
        /// <summary>
        /// Offsets 116 to 128 belong to the three positions and current_v. Their backing fields are
        /// declared without initializers above, so they begin at 0.
        /// </summary>
        public int pos_x__var_memaddr = 116;
        public int pos_y_var_memaddr = 120;
        public int pos_z_var_memaddr = 124;
        public int current_v_var_memaddr = 128;
        /// <summary>
        /// The initializers here (36, 37 and the 1000s and 100s above) only matter until
        /// SetDefaults runs. Every constructor calls it, so the values assigned there are the real
        /// starting point.
        /// </summary>
        float _current_a_var = 36f;
        public int current_a_var_memaddr = 132;
        float _progress_var = 37f;
        public int progress_var_memaddr = 136;

    /// <summary>
    /// Turns a block-specific init status code into localized text from API_Strings, using
    /// API_Strings.Culture. Only codes 1 and 0x10 are handled here; every other code, including 0,
    /// goes to the base class description.
    /// </summary>
    protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 1: return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__Status_INIT_NOT_IMPLEMENTED", valleLia.Resources.API_Strings.Culture);
                case 0x10: return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__Status_FUNCTION_UNAVAILABLE", valleLia.Resources.API_Strings.Culture);
                default: return base.GetInitStatusDescription(code);
            }
        }


        /// <summary>
        /// Builds a block from defaults alone. Id and MetaInfo.ExtCode are not assigned by this
        /// constructor, so any setter call inside SetDefaults that reaches the device uses whatever
        /// Id the base constructor left.
        /// </summary>
        public umsrBlock_Digital_Out_Steppercl_XYZ(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

    /// <summary>
    /// Create block instance object by id and extended block function code  from extended block list  
    /// </summary>
    /// <param name="dev">the uMSR device object</param>
    /// <param name="id">block id</param>
    /// <param name="ExtCode">index of the uMSR system block list</param>
    public umsrBlock_Digital_Out_Steppercl_XYZ(umsrDevice dev, byte id, int ExtCode = 0)
        : base(dev)
    {

        // Id is assigned before SetDefaults because the setters that SetDefaults calls address the
        // device as 200 × Id + offset. With Id 5, a changed x_var is written to 200 × 5 + 92 =
        // 1092 instead of block 0's slot at 92.
        this.Id = id;
            SetDefaults();
            // ExtCode is stored only after SetDefaults, whose own InitByExtCode call therefore
            // still sees the previous ExtCode. The explicit InitByExtCode call that follows
            // applies the value passed in, and it runs even when the default 0 is passed.
            this.MetaInfo.ExtCode = ExtCode;
        this.InitByExtCode();
        
    }

        /// <summary>
        /// Create block instance object by id and block configuration data from block list 
        /// <seealso cref="valleLia.UMSRinfo"/>
        /// </summary>
        /// <param name="dev">the uMSR device object</param>
        /// <param name="id">block id</param>
        /// <param name="ba">byte array with block configuration  received from uMSR device </param>
public umsrBlock_Digital_Out_Steppercl_XYZ(umsrDevice dev, byte id, byte[] ba)
    :base(dev)
{
    // Id comes first for the same reason as in the extended-code constructor: the setters called
    // from SetDefaults compute device addresses from it.
    this.Id = id;
        SetDefaults();
    // SetDefaults ends in InitConnektionLists, which sets every input link to BlockId 0xff and
    // ValSel 0. Calling BlockInit afterwards means what it assigns is not overwritten by that
    // reset. InitByExtCode then runs once more on the finished state.
    BlockInit(id, ba);
    this.InitByExtCode();
}


/// <summary>
/// Initialization the umsr50ClientApiBlockItem instance object by default data
/// </summary>
public override void SetDefaults()
{
            // Restores identity, metadata, inputs and every value to a fixed starting state. Each
            // constructor calls it before anything else is applied, so whatever is set here is the
            // baseline that later configuration replaces.
            DataLength = 80; ;

            // BlockCode places the block in the digital-out group, and FunctionCode selects this
            // specific function. The localized BlockName and BlockDesc describe the group, while
            // Name and Desc describe this function.
            this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITAL_OUT;
            this.BlockName = valleLia.Resources.API_Strings.BFGroup__digital_out__Name;//"Ausgangs Blöcke";
            this.BlockLabel = "dO";
            this.BlockDesc = valleLia.Resources.API_Strings.BFGroup__digital_out__Desc;  //"Blöcke zur Steuerung externer Geräte und unterschiedlicher externer Ausgabekanäle";


            this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_STEPPERCL_XYZ;
            this.Name = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__Name;
            this.Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__Desc;
            this.Label = "StCLXYZ";

            // SymbolFile and SymbolFileOrg start out equal. Both point to the same image path
            // relative to the application.
            SymbolFile = "block_image/stepper.png";
            this.SymbolFileOrg = "block_image/stepper.png";

            this.ValueVataTyp = 260088u;
            this.IsRealIO = true;

            // MetaInfo.Format is the number of decimals GetBlockValueText rounds positions to. The
            // default 2 turns a position of 12.3456 into 12.35. Unit, empty by default, is
            // appended after each value.
            this.MetaInfo.Format = 2;
            this.MetaInfo.Name = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__DefaultName;
            this.MetaInfo.PosX = 0;
            this.MetaInfo.PosY = 0;
            this.MetaInfo.ImgAlt = 0;
            this.MetaInfo.SizeY = 100;
            this.MetaInfo.Unit = "";    //Einheit für Argabewert
            this.MetaInfo.Setting = 0xffff;//    basic block-settings

            this.Param = 0;
            // ParamBitField may still be null here. The null-conditional call then skips the
            // change notification instead of throwing.
            this.ParamBitField?.AllPropertychanged();

            this.DigiStateIn = 0;   // Signal- Eingabe 
            this.DigiStateIn = 0;
            // These assignments go through the public setters. Any value that differs from its
            // current field is sent to the device with umsr_BlockSetBlockConfig when Device and
            // Device.commands are non-null, and each change raises PropertyChanged. The numbers
            // match the DefaultValue strings of the matching connections, for example
            // feed_override 1000 and FEED_OVERRIDE_Connection "1000".
            this.ref_freq_var = 100;
            this.work_speed_var =0;
            this.work_accel_var = 1000;
            this.x_var = 100;
            this.y_var = 100;
            this.z_var = 100;
            this.prog_id_var = 100;
            this.feed_override_var = 1000;
            // prog_step_var is an int property, so 1000 stays an exact integer and is later sent
            // as the 4 bytes of an Int32.
            this.prog_step_var = 1000;
            this.pos_x__var =0;
            this.pos_y_var = 0;
            this.pos_z_var = 0;
            this.current_v_var =0;
            this.current_a_var = 36;
            this.progress_var = 37;

            // InitConnektionLists runs after the values are set and rebuilds the connection
            // arrays, resetting every input link. InitByExtCode is called last, once those arrays
            // exist.
            this.InitConnektionLists();
            this.InitByExtCode();
            
}

/// <summary>
/// initialize the all block data fields by a special definition
/// </summary>
/// <param name="id"></param>
/// <param name="ba"></param>
/// <param name="pos"></param>
public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
{
            // Reads the block-specific part of a configuration array starting at pos. It takes
            // fifteen 4-byte values in offset order (ref_freq through progress), then fourteen
            // BlockId/ValSel byte pairs, 60 + 28 = 88 bytes in all. On return, pos points just
            // past the data it consumed, so the caller can continue from there. Values go straight
            // into the backing fields: nothing is written back to the device and no
            // PropertyChanged is raised. If the array ends before pos + 88, BitConverter or the
            // indexer throws partway, leaving the fields read so far already replaced.
            _ref_freq_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _work_speed_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _work_accel_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _x_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _y_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _z_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _prog_id_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _feed_override_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // prog_step is decoded with ToInt32, not ToSingle, because GetBytes on the int
            // property produced an integer. Decoding the same four bytes as a float would give an
            // unrelated number.
            _prog_step_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _pos_x__var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _pos_y_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _pos_z_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _current_v_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _current_a_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _progress_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
           
                
                // Links follow the values in the same order as the input list built by
                // InitConnektionLists and as valsel 0 to 13: six digital inputs, then eight
                // numeric ones. Each link is one BlockId byte followed by one ValSel byte. Their
                // conection_mem_offset_addr values 140, 142 and so on up to 166 place them
                // directly after progress at 136 to 139.
                this.Enable_Connection.BlockId = ba[pos];
                pos++;
                this.Enable_Connection.ValSel = ba[pos];
                pos++;
            
                
                this.Go_Pos_Connection.BlockId = ba[pos];
                pos++;
                this.Go_Pos_Connection.ValSel = ba[pos];
                pos++;
            
                
                this.Start_Code_Connection.BlockId = ba[pos];
                pos++;
                this.Start_Code_Connection.ValSel = ba[pos];
                pos++;
            
                
                this.Stop_Connection.BlockId = ba[pos];
                pos++;
                this.Stop_Connection.ValSel = ba[pos];
                pos++;
            
                
                this.Go_Home_Connection.BlockId = ba[pos];
                pos++;
                this.Go_Home_Connection.ValSel = ba[pos];
                pos++;
            
                
                this.Do_Ref_Connection.BlockId = ba[pos];
                pos++;
                this.Do_Ref_Connection.ValSel = ba[pos];
                pos++;
            
                
                // Numeric input links start here. Ref_Freq is input selector 6, and the order
                // continues through FEED_OVERRIDE, which is selector 13.
                this.Ref_Freq_Connection.BlockId = ba[pos];
                pos++;
                this.Ref_Freq_Connection.ValSel = ba[pos];
                pos++;
            
                
                this.WORK_SPEED_Connection.BlockId = ba[pos];
                pos++;
                this.WORK_SPEED_Connection.ValSel = ba[pos];
                pos++;
            
                
                this.WORK_ACCEL_Connection.BlockId = ba[pos];
                pos++;
                this.WORK_ACCEL_Connection.ValSel = ba[pos];
                pos++;
            
                
                this.X_Connection.BlockId = ba[pos];
                pos++;
                this.X_Connection.ValSel = ba[pos];
                pos++;
            
                
                this.Y_Connection.BlockId = ba[pos];
                pos++;
                this.Y_Connection.ValSel = ba[pos];
                pos++;
            
                
                this.Z_Connection.BlockId = ba[pos];
                pos++;
                this.Z_Connection.ValSel = ba[pos];
                pos++;
            
                
                this.PROG_ID_Connection.BlockId = ba[pos];
                pos++;
                this.PROG_ID_Connection.ValSel = ba[pos];
                pos++;
            
                
                this.FEED_OVERRIDE_Connection.BlockId = ba[pos];
                pos++;
                this.FEED_OVERRIDE_Connection.ValSel = ba[pos];
                pos++;
            

        }

    /// <summary>
    /// copy the block data fields to block data configuration byte array
    /// </summary>
    /// <param name="ba"></param>
    /// <param name="pos"></param>
    public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
    {
            // Refreshes the fifteen values from a data array in the same order and width as
            // InitBlockDetails, but reads only the 60 value bytes and leaves the connection bytes
            // alone. Each value is compared with its backing field. Only when it differs is it
            // stored and announced through PropertyChanged. The field is written directly, so a
            // change is not sent back to the device the way the public setters would send it.
            int itmp;
            float tmp;
            tmp = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // Comparison is exact float equality. A NaN read from the array never equals the
            // field, so that value raises PropertyChanged on every call.
            if (this._ref_freq_var != tmp)
            {
                this._ref_freq_var = tmp;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ref_freq_var"));
            }
            tmp = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._work_speed_var != tmp)
            {
                this._work_speed_var = tmp;
                this.OnPropertyChanged(new PropertyChangedEventArgs("work_speed_var"));
            }
            tmp = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._work_accel_var != tmp)
            {
                this._work_accel_var = tmp;
                this.OnPropertyChanged(new PropertyChangedEventArgs("work_accel_var"));
            }
            tmp = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._x_var != tmp)
            {
                this._x_var = tmp;
                this.OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
            }
            tmp = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._y_var != tmp)
            {
                this._y_var = tmp;
                this.OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
            tmp = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._z_var != tmp)
            {
                this._z_var = tmp;
                this.OnPropertyChanged(new PropertyChangedEventArgs("z_var"));
            }
            tmp = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._prog_id_var != tmp)
            {
                this._prog_id_var = tmp;
                this.OnPropertyChanged(new PropertyChangedEventArgs("prog_id_var"));
            }
            tmp = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._feed_override_var != tmp)
            {
                this._feed_override_var = tmp;
                this.OnPropertyChanged(new PropertyChangedEventArgs("feed_override_var"));
            }
            // prog_step has its own int temporary because it is decoded with ToInt32. Comparing
            // ints makes the change test exact.
            itmp = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (this._prog_step_var != itmp)
            {
                this._prog_step_var = itmp;
                this.OnPropertyChanged(new PropertyChangedEventArgs("prog_step_var"));
            }
            tmp = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._pos_x__var != tmp)
            {
                this._pos_x__var = tmp;
                this.OnPropertyChanged(new PropertyChangedEventArgs("pos_x__var"));
            }
            tmp = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._pos_y_var != tmp)
            {
                this._pos_y_var = tmp;
                this.OnPropertyChanged(new PropertyChangedEventArgs("pos_y_var"));
            }
            tmp = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._pos_z_var != tmp)
            {
                this._pos_z_var = tmp;
                this.OnPropertyChanged(new PropertyChangedEventArgs("pos_z_var"));
            }
            tmp = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._current_v_var != tmp)
            {
                this._current_v_var = tmp;
                this.OnPropertyChanged(new PropertyChangedEventArgs("current_v_var"));
            }
            tmp = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._current_a_var != tmp)
            {
                this._current_a_var = tmp;
                this.OnPropertyChanged(new PropertyChangedEventArgs("current_a_var"));
            }
            // This is the last value read. After it, pos has advanced exactly 60 bytes from where
            // the method started, and no connection bytes have been read.
            tmp = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._progress_var != tmp)
            {
                this._progress_var = tmp;
                this.OnPropertyChanged(new PropertyChangedEventArgs("progress_var"));
            }
    }

    /// <summary>
    /// copy the block data fields into a byte array with configuration data for that block 
    /// </summary>
    /// <param name="ba"></param>
    /// <param name="pos"></param>
    public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
    {
            // Serializes the block-specific part in exactly the order InitBlockDetails reads it:
            // fifteen 4-byte values taken from the public getters, then fourteen BlockId/ValSel
            // pairs, 88 bytes in all, advancing pos. Both directions use BitConverter with the
            // host's byte order, so a round trip on one machine gives back the same values. The
            // array must hold at least pos + 88 bytes; otherwise BlockCopy or the indexer throws
            // after the earlier bytes were already written.
            byte[] b;
            b = BitConverter.GetBytes(this.ref_freq_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(this.work_speed_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(this.work_accel_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(this.x_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(this.y_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(this.z_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(this.prog_id_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(this.feed_override_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            // GetBytes on the int prog_step_var yields the 4 bytes of an Int32, so the fixed pos
            // += 4 still matches the slot width.
            b = BitConverter.GetBytes(this.prog_step_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(this.pos_x__var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(this.pos_y_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(this.pos_z_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(this.current_v_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(this.current_a_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(this.progress_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
           
                // Connection bytes come in the same input order as InitConnektionLists, with
                // BlockId before ValSel. Output connections are not written here.
                ba[pos] = Enable_Connection.BlockId;
                pos++;
                ba[pos] = Enable_Connection.ValSel;
                pos++;
            
                ba[pos] = Go_Pos_Connection.BlockId;
                pos++;
                ba[pos] = Go_Pos_Connection.ValSel;
                pos++;
            
                ba[pos] = Start_Code_Connection.BlockId;
                pos++;
                ba[pos] = Start_Code_Connection.ValSel;
                pos++;
            
                ba[pos] = Stop_Connection.BlockId;
                pos++;
                ba[pos] = Stop_Connection.ValSel;
                pos++;
            
                ba[pos] = Go_Home_Connection.BlockId;
                pos++;
                ba[pos] = Go_Home_Connection.ValSel;
                pos++;
            
                ba[pos] = Do_Ref_Connection.BlockId;
                pos++;
                ba[pos] = Do_Ref_Connection.ValSel;
                pos++;
            
                ba[pos] = Ref_Freq_Connection.BlockId;
                pos++;
                ba[pos] = Ref_Freq_Connection.ValSel;
                pos++;
            
                ba[pos] = WORK_SPEED_Connection.BlockId;
                pos++;
                ba[pos] = WORK_SPEED_Connection.ValSel;
                pos++;
            
                ba[pos] = WORK_ACCEL_Connection.BlockId;
                pos++;
                ba[pos] = WORK_ACCEL_Connection.ValSel;
                pos++;
            
                ba[pos] = X_Connection.BlockId;
                pos++;
                ba[pos] = X_Connection.ValSel;
                pos++;
            
                ba[pos] = Y_Connection.BlockId;
                pos++;
                ba[pos] = Y_Connection.ValSel;
                pos++;
            
                ba[pos] = Z_Connection.BlockId;
                pos++;
                ba[pos] = Z_Connection.ValSel;
                pos++;
            
                ba[pos] = PROG_ID_Connection.BlockId;
                pos++;
                ba[pos] = PROG_ID_Connection.ValSel;
                pos++;
            
                ba[pos] = FEED_OVERRIDE_Connection.BlockId;
                pos++;
                ba[pos] = FEED_OVERRIDE_Connection.ValSel;
                pos++;
            
    }

    /// <summary>
    /// Exposes bit 0 (mask 1) of DigiStateIn as a bool, which is the same bit GetInConValue and
    /// SetInConValue use for selector 0.
    /// </summary>
    public bool digin_Enable
    {
        get
        {
            return (this.DigiStateIn & 1) != 0 ? true : false;
        }
        set
        {
            // The setter acts only when the bit would flip, so writing the value it already has
            // raises no PropertyChanged. 65534 is 0xFFFE, so the AND clears bit 0 and keeps bits 1
            // to 15. The other digin setters clear bits 1 to 5 the same way with 65533, 65531,
            // 65527, 65519 and 65503.
            if (value != ((this.DigiStateIn & 1) != 0 ? true : false))
            {
                if (value)
                    this.DigiStateIn |= 1;
                else
                    this.DigiStateIn &= 65534;
                this.OnPropertyChanged("digin_Enable");
            }
        }
    }


    /// <summary>
    /// Reports the Enable input through the base member DigiStateIn_Bit0 rather than masking
    /// DigiStateIn here. The setter body is empty, so assigning this property has no effect and its
    /// value follows DigiStateIn alone.
    /// </summary>
    public override bool IsEnableInSet
    {
        get
        {
            return this.DigiStateIn_Bit0 != 0;
        }
        set
        {
        }
    }

    /// <summary>
    /// Bit 1 (mask 2) of DigiStateIn, used for selector 1. Clearing it uses 65533 (0xFFFD), and
    /// PropertyChanged fires only when the bit actually changes.
    /// </summary>
    public bool digin_Go_Pos
    {
        get
        {
            return (this.DigiStateIn & 2) != 0 ? true : false;
        }
        set
        {
            if (value != ((this.DigiStateIn & 2) != 0 ? true : false))
            {
                if (value)
                    this.DigiStateIn |= 2;
                else
                    this.DigiStateIn &= 65533;
                this.OnPropertyChanged("digin_Go_Pos");
            }
        }
    }


    /// <summary>
    /// Bit 2 (mask 4) of DigiStateIn, used for selector 2. Clearing it uses 65531 (0xFFFB).
    /// </summary>
    public bool digin_Start_Code
    {
        get
        {
            return (this.DigiStateIn & 4) != 0 ? true : false;
        }
        set
        {
            if (value != ((this.DigiStateIn & 4) != 0 ? true : false))
            {
                if (value)
                    this.DigiStateIn |= 4;
                else
                    this.DigiStateIn &= 65531;
                this.OnPropertyChanged("digin_Start_Code");
            }
        }
    }


    /// <summary>
    /// Bit 3 (mask 8) of DigiStateIn, used for selector 3. Clearing it uses 65527 (0xFFF7).
    /// </summary>
    public bool digin_Stop
    {
        get
        {
            return (this.DigiStateIn & 8) != 0 ? true : false;
        }
        set
        {
            if (value != ((this.DigiStateIn & 8) != 0 ? true : false))
            {
                if (value)
                    this.DigiStateIn |= 8;
                else
                    this.DigiStateIn &= 65527;
                this.OnPropertyChanged("digin_Stop");
            }
        }
    }


    /// <summary>
    /// Bit 4 (mask 16) of DigiStateIn, used for selector 4. Clearing it uses 65519 (0xFFEF).
    /// </summary>
    public bool digin_Go_Home
    {
        get
        {
            return (this.DigiStateIn & 16) != 0 ? true : false;
        }
        set
        {
            if (value != ((this.DigiStateIn & 16) != 0 ? true : false))
            {
                if (value)
                    this.DigiStateIn |= 16;
                else
                    this.DigiStateIn &= 65519;
                this.OnPropertyChanged("digin_Go_Home");
            }
        }
    }


    /// <summary>
    /// Bit 5 (mask 32) of DigiStateIn, used for selector 5. Clearing it uses 65503 (0xFFDF). This
    /// is the highest input bit the block uses.
    /// </summary>
    public bool digin_Do_Ref
    {
        get
        {
            return (this.DigiStateIn & 32) != 0 ? true : false;
        }
        set
        {
            if (value != ((this.DigiStateIn & 32) != 0 ? true : false))
            {
                if (value)
                    this.DigiStateIn |= 32;
                else
                    this.DigiStateIn &= 65503;
                this.OnPropertyChanged("digin_Do_Ref");
            }
        }
    }

    /// <summary>
    /// Read-only views of DigiStateOut bits 0 to 7 (masks 1 to 128) follow. They are the same bits
    /// GetConValue returns for selectors 0 to 7 and, inverted, for 16 to 23. There is no setter, so
    /// they change only when DigiStateOut changes.
    /// </summary>
    public bool digout_DISABLED
    {
        get
        {
            return (this.DigiStateOut & 1) != 0 ? true : false;
        }

    }

    public bool digout_IN_POS
    {
        get
        {
            return (this.DigiStateOut & 2) != 0 ? true : false;
        }

    }

    public bool digout_IS_HOME
    {
        get
        {
            return (this.DigiStateOut & 4) != 0 ? true : false;
        }

    }

    public bool digout_RUN
    {
        get
        {
            return (this.DigiStateOut & 8) != 0 ? true : false;
        }

    }

    public bool digout_PROG_DONE
    {
        get
        {
            return (this.DigiStateOut & 16) != 0 ? true : false;
        }

    }

    /// <summary>
    /// Bit 5 (mask 32) of DigiStateOut, output selector 5. Its inverse is selector 21.
    /// </summary>
    public bool digout_REF
    {
        get
        {
            return (this.DigiStateOut & 32) != 0 ? true : false;
        }

    }

    /// <summary>
    /// Bit 6 (mask 64) of DigiStateOut, output selector 6. Its inverse is selector 22.
    /// </summary>
    public bool digout_ERR
    {
        get
        {
            return (this.DigiStateOut & 64) != 0 ? true : false;
        }

    }

    /// <summary>
    /// Bit 7 (mask 128) of DigiStateOut, the highest output bit read. Its inverse is selector 23.
    /// </summary>
    public bool digout_Autoref
    {
        get
        {
            return (this.DigiStateOut & 128) != 0 ? true : false;
        }

    }

    /// <summary>
    /// Every numeric property follows the same pattern. An equal value returns before anything
    /// happens. Otherwise the 4 bytes are sent to device address 200 × Id + offset, and only then
    /// is the field stored and PropertyChanged raised.
    /// </summary>
    public float ref_freq_var
    {
        get
        {
            return this._ref_freq_var;
        }
        set
        {
            if (this._ref_freq_var == value)
                return;

            // Example: with Id 3 and a new ref_freq of 250, BitConverter.GetBytes(250f) goes to
            // 200 × 3 + 80 = 680. When Device or Device.commands is null, the device write is
            // skipped but the local value still changes. Assigning NaN twice passes the equality
            // test both times, so it is sent and announced again.
            if (this.Device != null && this.Device.commands != null)
                this.Device.commands.umsr_BlockSetBlockConfig((uint)(200 * (int)this.Id + 80), (uint)4, BitConverter.GetBytes(value));

            this._ref_freq_var = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("ref_freq_var"));
        }
    }

    /// <summary>
    /// Offset 84 equals work_speed_var_memaddr. With Id 3 the write goes to 684. This is input
    /// selector 7.
    /// </summary>
    public float work_speed_var
    {
        get
        {
            return this._work_speed_var;
        }
        set
        {
            if (this._work_speed_var == value)
                return;

            if (this.Device != null && this.Device.commands != null)
                this.Device.commands.umsr_BlockSetBlockConfig((uint)(200 * (int)this.Id + 84), (uint)4, BitConverter.GetBytes(value));

            this._work_speed_var = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("work_speed_var"));
        }
    }

    /// <summary>
    /// Offset 88 equals work_accel_var_memaddr and is input selector 8. The default set by
    /// SetDefaults is 1000.
    /// </summary>
    public float work_accel_var
    {
        get
        {
            return this._work_accel_var;
        }
        set
        {
            if (this._work_accel_var == value)
                return;

            if (this.Device != null && this.Device.commands != null)
                this.Device.commands.umsr_BlockSetBlockConfig((uint)(200 * (int)this.Id + 88), (uint)4, BitConverter.GetBytes(value));

            this._work_accel_var = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("work_accel_var"));
        }
    }

    /// <summary>
    /// Offset 92 equals x_var_memaddr and is input selector 9. With Id 1, a new x of 12.5 goes to
    /// address 292.
    /// </summary>
    public float x_var
    {
        get
        {
            return this._x_var;
        }
        set
        {
            if (this._x_var == value)
                return;

            if (this.Device != null && this.Device.commands != null)
                this.Device.commands.umsr_BlockSetBlockConfig((uint)(200 * (int)this.Id + 92), (uint)4, BitConverter.GetBytes(value));

            this._x_var = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
        }
    }

    /// <summary>
    /// Offset 96 equals y_var_memaddr and is input selector 10.
    /// </summary>
    public float y_var
    {
        get
        {
            return this._y_var;
        }
        set
        {
            if (this._y_var == value)
                return;

            if (this.Device != null && this.Device.commands != null)
                this.Device.commands.umsr_BlockSetBlockConfig((uint)(200 * (int)this.Id + 96), (uint)4, BitConverter.GetBytes(value));

            this._y_var = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
        }
    }

    /// <summary>
    /// Offset 100 equals z_var_memaddr and is input selector 11.
    /// </summary>
    public float z_var
    {
        get
        {
            return this._z_var;
        }
        set
        {
            if (this._z_var == value)
                return;

            if (this.Device != null && this.Device.commands != null)
                this.Device.commands.umsr_BlockSetBlockConfig((uint)(200 * (int)this.Id + 100), (uint)4, BitConverter.GetBytes(value));

            this._z_var = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("z_var"));
        }
    }

    /// <summary>
    /// Offset 104 equals prog_id_var_memaddr and is input selector 12. Although the PROG_ID
    /// connection is float_type, the value is a float here too, so fractional numbers are kept as
    /// given.
    /// </summary>
    public float prog_id_var
    {
        get
        {
            return this._prog_id_var;
        }
        set
        {
            if (this._prog_id_var == value)
                return;

            if (this.Device != null && this.Device.commands != null)
                this.Device.commands.umsr_BlockSetBlockConfig((uint)(200 * (int)this.Id + 104), (uint)4, BitConverter.GetBytes(value));

            this._prog_id_var = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("prog_id_var"));
        }
    }

    /// <summary>
    /// Offset 108 equals feed_override_var_memaddr and is input selector 13, the last numeric
    /// input.
    /// </summary>
    public float feed_override_var
    {
        get
        {
            return this._feed_override_var;
        }
        set
        {
            if (this._feed_override_var == value)
                return;

            if (this.Device != null && this.Device.commands != null)
                this.Device.commands.umsr_BlockSetBlockConfig((uint)(200 * (int)this.Id + 108), (uint)4, BitConverter.GetBytes(value));

            this._feed_override_var = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("feed_override_var"));
        }
    }

    /// <summary>
    /// Sent as the 4 bytes of an Int32 rather than a float, so address 200 × Id + 112 receives an
    /// integer. The int comparison makes the early-return test exact. This value is output selector
    /// 43.
    /// </summary>
    public int prog_step_var
    {
        get
        {
            return this._prog_step_var;
        }
        set
        {
            if (this._prog_step_var == value)
                return;

            if (this.Device != null && this.Device.commands != null)
                this.Device.commands.umsr_BlockSetBlockConfig((uint)(200 * (int)this.Id + 112), (uint)4, BitConverter.GetBytes(value));

            this._prog_step_var = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("prog_step_var"));
        }
    }

    /// <summary>
    /// Although bound to an output connection (selector 44), this property has a setter that writes
    /// to the device at offset 116 like the inputs do. Values arriving through InitBlockDetails or
    /// BlockDataDetailsUpdate bypass this setter.
    /// </summary>
    public float pos_x__var
    {
        get
        {
            return this._pos_x__var;
        }
        set
        {
            if (this._pos_x__var == value)
                return;

            if (this.Device != null && this.Device.commands != null)
                this.Device.commands.umsr_BlockSetBlockConfig((uint)(200 * (int)this.Id + 116), (uint)4, BitConverter.GetBytes(value));

            this._pos_x__var = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("pos_x__var"));
        }
    }

    /// <summary>
    /// Offset 120, output selector 45. It is one of the three lines GetBlockValueText shows.
    /// </summary>
    public float pos_y_var
    {
        get
        {
            return this._pos_y_var;
        }
        set
        {
            if (this._pos_y_var == value)
                return;

            if (this.Device != null && this.Device.commands != null)
                this.Device.commands.umsr_BlockSetBlockConfig((uint)(200 * (int)this.Id + 120), (uint)4, BitConverter.GetBytes(value));

            this._pos_y_var = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("pos_y_var"));
        }
    }

    /// <summary>
    /// Offset 124, output selector 46. It forms the third line of GetBlockValueText.
    /// </summary>
    public float pos_z_var
    {
        get
        {
            return this._pos_z_var;
        }
        set
        {
            if (this._pos_z_var == value)
                return;

            if (this.Device != null && this.Device.commands != null)
                this.Device.commands.umsr_BlockSetBlockConfig((uint)(200 * (int)this.Id + 124), (uint)4, BitConverter.GetBytes(value));

            this._pos_z_var = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("pos_z_var"));
        }
    }

    /// <summary>
    /// Offset 128, output selector 47, starting at 0.
    /// </summary>
    public float current_v_var
    {
        get
        {
            return this._current_v_var;
        }
        set
        {
            if (this._current_v_var == value)
                return;

            if (this.Device != null && this.Device.commands != null)
                this.Device.commands.umsr_BlockSetBlockConfig((uint)(200 * (int)this.Id + 128), (uint)4, BitConverter.GetBytes(value));

            this._current_v_var = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("current_v_var"));
        }
    }

    /// <summary>
    /// Offset 132, output selector 48. SetDefaults starts it at 36, matching the connection's
    /// DefaultValue "36".
    /// </summary>
    public float current_a_var
    {
        get
        {
            return this._current_a_var;
        }
        set
        {
            if (this._current_a_var == value)
                return;

            if (this.Device != null && this.Device.commands != null)
                this.Device.commands.umsr_BlockSetBlockConfig((uint)(200 * (int)this.Id + 132), (uint)4, BitConverter.GetBytes(value));

            this._current_a_var = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("current_a_var"));
        }
    }

    /// <summary>
    /// Offset 136, output selector 49, the last 4-byte slot. The first connection link begins right
    /// after it, at 140.
    /// </summary>
    public float progress_var
    {
        get
        {
            return this._progress_var;
        }
        set
        {
            if (this._progress_var == value)
                return;

            if (this.Device != null && this.Device.commands != null)
                this.Device.commands.umsr_BlockSetBlockConfig((uint)(200 * (int)this.Id + 136), (uint)4, BitConverter.GetBytes(value));

            this._progress_var = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("progress_var"));
        }
    }

    /// <summary>
    /// For input descriptors, BindingVar names the member holding the value and InIndex/ConID give
    /// the selector that GetInConValue and SetInConValue use. conection_mem_offset_addr is where
    /// the two-byte link sits. Enable is the only digital input without RisingEdgeIn.
    /// var_mem_offset_addr evaluates to 60 for every digital connection.
    /// </summary>
    public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__din__ENABLE_Desc,
        BindingVar = "DigiStateIn_Bit0",
        BindingConnectionVar = "Enable_Connection",
        InIndex = 0,
        IsIn = true,
        Label = "enable",
        conection_mem_offset_addr = 140,
        var_mem_offset_addr = 80 - 20,
        ConID = 0
    };

    /// <summary>
    /// Declares that this block has an enable input. IsEnableInSet reads that input's bit.
    /// </summary>
    public override bool HasEnableFunctionIn { get; set; } = true;


    /// <summary>
    /// Selector 1 maps to DigiStateIn bit 1 (mask 2). The link sits at offset 142, two bytes after
    /// Enable's. RisingEdgeIn is set.
    /// </summary>
    public umsrBlockConnection Go_Pos_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__din__GO_POS_Desc,
        RisingEdgeIn = true,
        BindingVar = "DigiStateIn_Bit1",
        BindingConnectionVar = "Go_Pos_Connection",
        InIndex = 1,
        IsIn = true,
        Label = "go pos",
        conection_mem_offset_addr = 142,
        var_mem_offset_addr = 80 - 20,
        ConID = 1
    };

    /// <summary>
    /// Selector 2 maps to DigiStateIn bit 2 (mask 4), with its link at offset 144. RisingEdgeIn is
    /// set.
    /// </summary>
    public umsrBlockConnection Start_Code_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__din__START_CODE_Desc,
        RisingEdgeIn = true,
        BindingVar = "DigiStateIn_Bit2",
        BindingConnectionVar = "Start_Code_Connection",
        InIndex = 2,
        IsIn = true,
        Label = "start code",
        conection_mem_offset_addr = 144,
        var_mem_offset_addr = 80 - 20,
        ConID = 2
    };

    /// <summary>
    /// Selector 3 maps to DigiStateIn bit 3 (mask 8), with its link at 146. Stop, Go_Home and
    /// Do_Ref set ShowDiagramLine to false, unlike the first three digital inputs.
    /// </summary>
    public umsrBlockConnection Stop_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__din__STOP_Desc,
        ShowDiagramLine = false,
        RisingEdgeIn = true,
        BindingVar = "DigiStateIn_Bit3",
        BindingConnectionVar = "Stop_Connection",
        InIndex = 3,
        IsIn = true,
        Label = "stop",
        conection_mem_offset_addr = 146,
        var_mem_offset_addr = 80 - 20,
        ConID = 3
    };

    /// <summary>
    /// Selector 4 maps to DigiStateIn bit 4 (mask 16), with its link at 148.
    /// </summary>
    public umsrBlockConnection Go_Home_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__din__GO_HOME_Desc,
        ShowDiagramLine = false,
        RisingEdgeIn = true,
        BindingVar = "DigiStateIn_Bit4",
        BindingConnectionVar = "Go_Home_Connection",
        InIndex = 4,
        IsIn = true,
        Label = "go home",
        conection_mem_offset_addr = 148,
        var_mem_offset_addr = 80 - 20,
        ConID = 4
    };

    /// <summary>
    /// Selector 5 maps to DigiStateIn bit 5 (mask 32), with its link at 150, the last digital link
    /// before the numeric ones start at 152.
    /// </summary>
    public umsrBlockConnection Do_Ref_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__din__DO_REF_Desc,
        ShowDiagramLine = false,
        RisingEdgeIn = true,
        BindingVar = "DigiStateIn_Bit5",
        BindingConnectionVar = "Do_Ref_Connection",
        InIndex = 5,
        IsIn = true,
        Label = "do ref",
        conection_mem_offset_addr = 150,
        var_mem_offset_addr = 80 - 20,
        ConID = 5
    };

    /// <summary>
    /// Output descriptors have no conection_mem_offset_addr, and GetBlockDetails does not serialize
    /// them; only input links are written. This one reads DigiStateOut bit 0, selector 0.
    /// </summary>
    public umsrBlockConnection DISABLED_OutConnection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__dout__DISABLED_Desc,
        BindingVar = "DigiStateOut_Bit0",
        BindingConnectionVar = "DISABLED_OutConnection",
        InIndex = 0,
        IsIn = false,
        Label = "DISABLED",
        var_mem_offset_addr = 80 - 20,
        ConID = 0
    };
    /// <summary>
    /// Inverted outputs use selectors 16 to 23, which is the plain selector + 16. GetConValue
    /// returns the complement of the same DigiStateOut bit, so selector 16 yields true exactly when
    /// DISABLED is false. These twins have empty labels, IsNot and CanInSet set, and
    /// ShowDiagramLine false.
    /// </summary>
    public umsrBlockConnection NotDISABLED_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__dout__DISABLED_Desc,
        ShowDiagramLine = false,
        IsNot = true,
        BindingVar = "DigiStateOut_Bit16",
        BindingConnectionVar = "NotDISABLED_OutConnection",
        CanInSet = true,
        InIndex = 16,
        IsIn = false,
        Label = "",
        var_mem_offset_addr = 80 - 20,
        ConID = 16
    };
    /// <summary>
    /// Reads DigiStateOut bit 1, selector 1. Its inverted twin, declared next, uses 17.
    /// </summary>
    public umsrBlockConnection IN_POS_OutConnection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__dout__IN_POS_Desc,
        ShowDiagramLine = false,
        BindingVar = "DigiStateOut_Bit1",
        BindingConnectionVar = "IN_POS_OutConnection",
        InIndex = 1,
        IsIn = false,
        Label = "IN POS",
        var_mem_offset_addr = 80 - 20,
        ConID = 1
    };
    public umsrBlockConnection NotIN_POS_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__dout__IN_POS_Desc,
        ShowDiagramLine = false,
        IsNot = true,
        BindingVar = "DigiStateOut_Bit17",
        BindingConnectionVar = "NotIN_POS_OutConnection",
        CanInSet = true,
        InIndex = 17,
        IsIn = false,
        Label = "",
        var_mem_offset_addr = 80 - 20,
        ConID = 17
    };
    /// <summary>
    /// Reads DigiStateOut bit 2, selector 2. The inverted twin uses 18.
    /// </summary>
    public umsrBlockConnection IS_HOME_OutConnection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__dout__IS_HOME_Desc,
        ShowDiagramLine = false,
        BindingVar = "DigiStateOut_Bit2",
        BindingConnectionVar = "IS_HOME_OutConnection",
        InIndex = 2,
        IsIn = false,
        Label = "IS HOME",
        var_mem_offset_addr = 80 - 20,
        ConID = 2
    };
    public umsrBlockConnection NotIS_HOME_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__dout__IS_HOME_Desc,
        ShowDiagramLine = false,
        IsNot = true,
        BindingVar = "DigiStateOut_Bit18",
        BindingConnectionVar = "NotIS_HOME_OutConnection",
        CanInSet = true,
        InIndex = 18,
        IsIn = false,
        Label = "",
        var_mem_offset_addr = 80 - 20,
        ConID = 18
    };
    /// <summary>
    /// Reads DigiStateOut bit 3, selector 3. The inverted twin uses 19.
    /// </summary>
    public umsrBlockConnection RUN_OutConnection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__dout__RUN_Desc,
        ShowDiagramLine = false,
        BindingVar = "DigiStateOut_Bit3",
        BindingConnectionVar = "RUN_OutConnection",
        InIndex = 3,
        IsIn = false,
        Label = "RUN",
        var_mem_offset_addr = 80 - 20,
        ConID = 3
    };
    public umsrBlockConnection NotRUN_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__dout__RUN_Desc,
        ShowDiagramLine = false,
        IsNot = true,
        BindingVar = "DigiStateOut_Bit19",
        BindingConnectionVar = "NotRUN_OutConnection",
        CanInSet = true,
        InIndex = 19,
        IsIn = false,
        Label = "",
        var_mem_offset_addr = 80 - 20,
        ConID = 19
    };
    /// <summary>
    /// Reads DigiStateOut bit 4, selector 4. The inverted twin uses 20.
    /// </summary>
    public umsrBlockConnection PROG_DONE_OutConnection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__dout__PROG_DONE_Desc,
        ShowDiagramLine = false,
        BindingVar = "DigiStateOut_Bit4",
        BindingConnectionVar = "PROG_DONE_OutConnection",
        InIndex = 4,
        IsIn = false,
        Label = "PROG DONE",
        var_mem_offset_addr = 80 - 20,
        ConID = 4
    };
    public umsrBlockConnection NotPROG_DONE_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__dout__PROG_DONE_Desc,
        ShowDiagramLine = false,
        IsNot = true,
        BindingVar = "DigiStateOut_Bit20",
        BindingConnectionVar = "NotPROG_DONE_OutConnection",
        CanInSet = true,
        InIndex = 20,
        IsIn = false,
        Label = "",
        var_mem_offset_addr = 80 - 20,
        ConID = 20
    };
    /// <summary>
    /// Reads DigiStateOut bit 5, selector 5. The inverted twin uses 21.
    /// </summary>
    public umsrBlockConnection REF_OutConnection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__dout__REF_Desc,
        ShowDiagramLine = false,
        BindingVar = "DigiStateOut_Bit5",
        BindingConnectionVar = "REF_OutConnection",
        InIndex = 5,
        IsIn = false,
        Label = "REF",
        var_mem_offset_addr = 80 - 20,
        ConID = 5
    };
    public umsrBlockConnection NotREF_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__dout__REF_Desc,
        ShowDiagramLine = false,
        IsNot = true,
        BindingVar = "DigiStateOut_Bit21",
        BindingConnectionVar = "NotREF_OutConnection",
        CanInSet = true,
        InIndex = 21,
        IsIn = false,
        Label = "",
        var_mem_offset_addr = 80 - 20,
        ConID = 21
    };
    /// <summary>
    /// Reads DigiStateOut bit 6, selector 6. The inverted twin uses 22.
    /// </summary>
    public umsrBlockConnection ERR_OutConnection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__dout__ERR_Desc,
        ShowDiagramLine = false,
        BindingVar = "DigiStateOut_Bit6",
        BindingConnectionVar = "ERR_OutConnection",
        InIndex = 6,
        IsIn = false,
        Label = "ERR",
        var_mem_offset_addr = 80 - 20,
        ConID = 6
    };
    public umsrBlockConnection NotERR_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__dout__ERR_Desc,
        ShowDiagramLine = false,
        IsNot = true,
        BindingVar = "DigiStateOut_Bit22",
        BindingConnectionVar = "NotERR_OutConnection",
        CanInSet = true,
        InIndex = 22,
        IsIn = false,
        Label = "",
        var_mem_offset_addr = 80 - 20,
        ConID = 22
    };
    /// <summary>
    /// Reads DigiStateOut bit 7, selector 7, the last digital output. The inverted twin uses 23.
    /// </summary>
    public umsrBlockConnection Autoref_OutConnection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__dout__AUTOREF_Desc,
        ShowDiagramLine = false,
        BindingVar = "DigiStateOut_Bit7",
        BindingConnectionVar = "Autoref_OutConnection",
        InIndex = 7,
        IsIn = false,
        Label = "AutoRef",
        var_mem_offset_addr = 80 - 20,
        ConID = 7
    };
    public umsrBlockConnection NotAutoref_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__dout__AUTOREF_Desc,
        ShowDiagramLine = false,
        IsNot = true,
        BindingVar = "DigiStateOut_Bit23",
        BindingConnectionVar = "NotAutoref_OutConnection",
        CanInSet = true,
        InIndex = 23,
        IsIn = false,
        Label = "",
        var_mem_offset_addr = 80 - 20,
        ConID = 23
    };
    /// <summary>
    /// Numeric outputs use selectors 43 to 49, which GetConValue and GetOutConnectionDataTyp
    /// handle. prog_step is the only int_type one. Each var_mem_offset_addr equals the *_memaddr of
    /// the bound value, 112 here.
    /// </summary>
    public umsrBlockConnection Prog_Step_OutConnection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.int_type,
        DefaultValue = "1000",
        BindingConnectionVar = "Prog_Step_OutConnection",
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__nout__PROG_STEP__Desc,
        BindingVar = "prog_step_var",
        InIndex = 43,
        IsIn = true,
        Label = "Prog Step",
        var_mem_offset_addr = 112,
        ConID = 43
    };
    /// <summary>
    /// Selector 44 is bound to pos_x__var at offset 116. The Label keeps a trailing space, so it
    /// shows as written.
    /// </summary>
    public umsrBlockConnection POS_X__OutConnection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.float_type,
        DefaultValue = "0",
        BindingConnectionVar = "POS_X__OutConnection",
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__nout__POS_X___Desc,
        ShowDiagramLine = false,
        BindingVar = "pos_x__var",
        InIndex = 44,
        IsIn = true,
        Label = "POS_X ",
        var_mem_offset_addr = 116,
        ConID = 44
    };
    /// <summary>
    /// Selector 45 is bound to pos_y_var at offset 120.
    /// </summary>
    public umsrBlockConnection POS_Y_OutConnection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.float_type,
        DefaultValue = "0",
        BindingConnectionVar = "POS_Y_OutConnection",
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__nout__POS_Y__Desc,
        ShowDiagramLine = false,
        BindingVar = "pos_y_var",
        InIndex = 45,
        IsIn = true,
        Label = "POS_Y",
        var_mem_offset_addr = 120,
        ConID = 45
    };
    /// <summary>
    /// Selector 46 is bound to pos_z_var at offset 124.
    /// </summary>
    public umsrBlockConnection POS_Z_OutConnection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.float_type,
        DefaultValue = "0",
        BindingConnectionVar = "POS_Z_OutConnection",
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__nout__POS_Z__Desc,
        ShowDiagramLine = false,
        BindingVar = "pos_z_var",
        InIndex = 46,
        IsIn = true,
        Label = "POS_Z",
        var_mem_offset_addr = 124,
        ConID = 46
    };
    /// <summary>
    /// Selector 47 is bound to current_v_var at offset 128, with default "0".
    /// </summary>
    public umsrBlockConnection Current_V_OutConnection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.float_type,
        DefaultValue = "0",
        BindingConnectionVar = "Current_V_OutConnection",
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__nout__CURRENT_V__Desc,
        ShowDiagramLine = false,
        BindingVar = "current_v_var",
        InIndex = 47,
        IsIn = true,
        Label = "current v",
        var_mem_offset_addr = 128,
        ConID = 47
    };
    /// <summary>
    /// Selector 48 is bound to current_a_var at offset 132. The DefaultValue "36" repeats the
    /// number SetDefaults assigns.
    /// </summary>
    public umsrBlockConnection Current_A_OutConnection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.float_type,
        DefaultValue = "36",
        BindingConnectionVar = "Current_A_OutConnection",
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__nout__CURRENT_A__Desc,
        ShowDiagramLine = false,
        BindingVar = "current_a_var",
        InIndex = 48,
        IsIn = true,
        Label = "current a",
        var_mem_offset_addr = 132,
        ConID = 48
    };
    /// <summary>
    /// Selector 49 is bound to progress_var at offset 136. The DefaultValue "37" repeats
    /// SetDefaults.
    /// </summary>
    public umsrBlockConnection PROGRESS_OutConnection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.float_type,
        DefaultValue = "37",
        BindingConnectionVar = "PROGRESS_OutConnection",
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__nout__PROGRESS__Desc,
        ShowDiagramLine = false,
        BindingVar = "progress_var",
        InIndex = 49,
        IsIn = true,
        Label = "PROGRESS",
        var_mem_offset_addr = 136,
        ConID = 49
    };
    /// <summary>
    /// Numeric inputs take InIndex 6 to 13, the selectors used by GetInConValue, SetInConValue and
    /// WriteInValaue, while ConID runs separately from 35 to 42. FEED_OVERRIDE is declared first
    /// among them but sits last in the input list, the byte layout and the selectors: InIndex 13,
    /// link offset 166, value offset 108.
    /// </summary>
    public umsrBlockConnection FEED_OVERRIDE_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.float_type,
        DefaultValue = "1000",
        ShowDiagramLine = false,
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__nin__FEED_OVERRIDE__Desc,
        BindingVar = "feed_override_var",
        BindingConnectionVar = "FEED_OVERRIDE_Connection",
        InIndex = 13,
        IsIn = true,
        Label = "FEED_OVERRIDE",
        conection_mem_offset_addr = 166,
        var_mem_offset_addr = 108,
        ConID = 42
    };
    /// <summary>
    /// InIndex 6 and var_mem_offset_addr 80 match ref_freq_var_memaddr and the first value slot.
    /// Its link at 152 follows the six digital links at 140 to 151.
    /// </summary>
    public umsrBlockConnection Ref_Freq_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.float_type,
        DefaultValue = "100",
        ShowDiagramLine = false,
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__nin__REF_FREQ__Desc,
        BindingVar = "ref_freq_var",
        BindingConnectionVar = "Ref_Freq_Connection",
        InIndex = 6,
        IsIn = true,
        Label = "ref freq",
        conection_mem_offset_addr = 152,
        var_mem_offset_addr = 80,
        ConID = 35
    };
    /// <summary>
    /// Selector 7, value offset 84, link offset 154. The default "0" matches SetDefaults.
    /// </summary>
    public umsrBlockConnection WORK_SPEED_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.float_type,
        DefaultValue = "0",
        ShowDiagramLine = false,
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__nin__WORK_SPEED__Desc,
        BindingVar = "work_speed_var",
        BindingConnectionVar = "WORK_SPEED_Connection",
        InIndex = 7,
        IsIn = true,
        Label = "WORK_SPEED",
        conection_mem_offset_addr = 154,
        var_mem_offset_addr = 84,
        ConID = 36
    };
    /// <summary>
    /// Selector 8, value offset 88, link offset 156. The default is "1000".
    /// </summary>
    public umsrBlockConnection WORK_ACCEL_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.float_type,
        DefaultValue = "1000",
        ShowDiagramLine = false,
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__nin__WORK_ACCEL__Desc,
        BindingVar = "work_accel_var",
        BindingConnectionVar = "WORK_ACCEL_Connection",
        InIndex = 8,
        IsIn = true,
        Label = "WORK_ACCEL",
        conection_mem_offset_addr = 156,
        var_mem_offset_addr = 88,
        ConID = 37
    };
    /// <summary>
    /// Selector 9, value offset 92, link offset 158.
    /// </summary>
    public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.float_type,
        DefaultValue = "100",
        ShowDiagramLine = false,
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__nin__X__Desc,
        BindingVar = "x_var",
        BindingConnectionVar = "X_Connection",
        InIndex = 9,
        IsIn = true,
        Label = "x",
        conection_mem_offset_addr = 158,
        var_mem_offset_addr = 92,
        ConID = 38
    };
    /// <summary>
    /// Selector 10, value offset 96, link offset 160.
    /// </summary>
    public umsrBlockConnection Y_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.float_type,
        DefaultValue = "100",
        ShowDiagramLine = false,
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__nin__Y__Desc,
        BindingVar = "y_var",
        BindingConnectionVar = "Y_Connection",
        InIndex = 10,
        IsIn = true,
        Label = "y",
        conection_mem_offset_addr = 160,
        var_mem_offset_addr = 96,
        ConID = 39
    };
    /// <summary>
    /// Selector 11, value offset 100, link offset 162.
    /// </summary>
    public umsrBlockConnection Z_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.float_type,
        DefaultValue = "100",
        ShowDiagramLine = false,
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__nin__Z__Desc,
        BindingVar = "z_var",
        BindingConnectionVar = "Z_Connection",
        InIndex = 11,
        IsIn = true,
        Label = "z",
        conection_mem_offset_addr = 162,
        var_mem_offset_addr = 100,
        ConID = 40
    };
    /// <summary>
    /// Selector 12, value offset 104, link offset 164, just before FEED_OVERRIDE at 166.
    /// </summary>
    public umsrBlockConnection PROG_ID_Connection { get; set; } = new umsrBlockConnection
    {
        DataType = BlockConnectionDataTyp.float_type,
        DefaultValue = "100",
        ShowDiagramLine = false,
        Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_XYZ__nin__PROG_ID__Desc,
        BindingVar = "prog_id_var",
        BindingConnectionVar = "PROG_ID_Connection",
        InIndex = 12,
        IsIn = true,
        Label = "PROG ID",
        conection_mem_offset_addr = 164,
        var_mem_offset_addr = 104,
        ConID = 41
    };


    public void InitConnektionLists()
    {
        // Rebuilds the three arrays exposed through the base class. Inputs follow the byte layout
        // and selectors 0 to 13. Outputs list each plain digital output followed by its inverted
        // twin, then the seven numeric outputs. The internal-variable list stays empty. The same
        // connection objects are reused, so calling this again resets their links but keeps every
        // other setting.
        List<umsrBlockConnection> CInCon = new List<umsrBlockConnection>();
            List<umsrBlockConnection> COutCon = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> CInVar = new List<umsrInternVarDesc>();
            
            // Each input link is reset to BlockId 0xff and ValSel 0 before it is listed. Any link
            // read earlier from a configuration array is overwritten, which is why the
            // constructors call SetDefaults before BlockInit.
            this.Enable_Connection.BlockId = 0xff;
            this.Enable_Connection.ValSel =(byte) 0;
            CInCon.Add(Enable_Connection);

            this.Go_Pos_Connection.BlockId = 0xff;
            this.Go_Pos_Connection.ValSel =(byte) 0;
            CInCon.Add(Go_Pos_Connection);

            this.Start_Code_Connection.BlockId = 0xff;
            this.Start_Code_Connection.ValSel =(byte) 0;
            CInCon.Add(Start_Code_Connection);

            this.Stop_Connection.BlockId = 0xff;
            this.Stop_Connection.ValSel =(byte) 0;
            CInCon.Add(Stop_Connection);

            this.Go_Home_Connection.BlockId = 0xff;
            this.Go_Home_Connection.ValSel =(byte) 0;
            CInCon.Add(Go_Home_Connection);

            this.Do_Ref_Connection.BlockId = 0xff;
            this.Do_Ref_Connection.ValSel =(byte) 0;
            CInCon.Add(Do_Ref_Connection);

            this.Ref_Freq_Connection.BlockId = 0xff;
            this.Ref_Freq_Connection.ValSel =(byte) 0;
            CInCon.Add(Ref_Freq_Connection);

            this.WORK_SPEED_Connection.BlockId = 0xff;
            this.WORK_SPEED_Connection.ValSel =(byte) 0;
            CInCon.Add(WORK_SPEED_Connection);

            this.WORK_ACCEL_Connection.BlockId = 0xff;
            this.WORK_ACCEL_Connection.ValSel =(byte) 0;
            CInCon.Add(WORK_ACCEL_Connection);

            this.X_Connection.BlockId = 0xff;
            this.X_Connection.ValSel =(byte) 0;
            CInCon.Add(X_Connection);

            this.Y_Connection.BlockId = 0xff;
            this.Y_Connection.ValSel =(byte) 0;
            CInCon.Add(Y_Connection);

            this.Z_Connection.BlockId = 0xff;
            this.Z_Connection.ValSel =(byte) 0;
            CInCon.Add(Z_Connection);

            this.PROG_ID_Connection.BlockId = 0xff;
            this.PROG_ID_Connection.ValSel =(byte) 0;
            CInCon.Add(PROG_ID_Connection);

            this.FEED_OVERRIDE_Connection.BlockId = 0xff;
            this.FEED_OVERRIDE_Connection.ValSel =(byte) 0;
            CInCon.Add(FEED_OVERRIDE_Connection);

            
            // Output order is plain, then inverted, for each of the eight bits, then prog_step,
            // the three positions, current_v, current_a and progress. Inserting an entry changes
            // array positions, not the selectors held in each connection.
            COutCon.Add(DISABLED_OutConnection);
            COutCon.Add(NotDISABLED_Connection);
            COutCon.Add(IN_POS_OutConnection);
            COutCon.Add(NotIN_POS_Connection);
            COutCon.Add(IS_HOME_OutConnection);
            COutCon.Add(NotIS_HOME_Connection);
            COutCon.Add(RUN_OutConnection);
            COutCon.Add(NotRUN_Connection);
            COutCon.Add(PROG_DONE_OutConnection);
            COutCon.Add(NotPROG_DONE_Connection);
            COutCon.Add(REF_OutConnection);
            COutCon.Add(NotREF_Connection);
            COutCon.Add(ERR_OutConnection);
            COutCon.Add(NotERR_Connection);
            COutCon.Add(Autoref_OutConnection);
            COutCon.Add(NotAutoref_Connection);
            COutCon.Add(Prog_Step_OutConnection);
            COutCon.Add(POS_X__OutConnection);
            COutCon.Add(POS_Y_OutConnection);
            COutCon.Add(POS_Z_OutConnection);
            COutCon.Add(Current_V_OutConnection);
            COutCon.Add(Current_A_OutConnection);
            COutCon.Add(PROGRESS_OutConnection);


            // With the lists above, the counts come out as 7 numeric outputs, 8 numeric inputs, 16
            // digital outputs and 6 digital inputs. Both int_type and float_type count as numeric.
            // The counts are derived from DataType, so adding a connection to a list updates them
            // without further edits.
            this.NumericOutConnectionCount = COutCon.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = CInCon.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.DigitalOutConnectionCount = COutCon.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            this.DigitalInConnectionCount = CInCon.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // parentblock is set on every input and output so each connection can reach this
            // block. The lists become arrays only after that.
            foreach (umsrBlockConnection C in CInCon)
                C.parentblock = this;
            foreach (umsrBlockConnection C in COutCon)
                C.parentblock = this;


            this.InConnectionList = CInCon.ToArray();
            this.OutConnectionList = COutCon.ToArray();
            this.InternVariableList = CInVar.ToArray();
        }


        /// <summary>
        /// Reads an input by selector. Selectors 0 to 5 test DigiStateIn bits 0 to 5. Selectors 6
        /// to 13 report whether the numeric input is non-zero: x_var 0.001 gives true, -0.0
        /// compares equal to 0 and gives false, and NaN gives true. Any other selector returns
        /// false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch(valsel)
            {
                case 0:
                    val = ((this.DigiStateIn & 1) !=0);
                    break;
                case 1:
                    val = ((this.DigiStateIn & 2) !=0);
                    break;
                case 2:
                    val = ((this.DigiStateIn & 4) !=0);
                    break;
                case 3:
                    val = ((this.DigiStateIn & 8) !=0);
                    break;
                case 4:
                    val = ((this.DigiStateIn & 16) !=0);
                    break;
                case 5:
                    val = ((this.DigiStateIn & 32) !=0);
                    break;
                case 6:
                    val =  (this.ref_freq_var != 0);
                    break;
                case 7:
                    val =  (this.work_speed_var != 0);
                    break;
                case 8:
                    val =  (this.work_accel_var != 0);
                    break;
                case 9:
                    val =  (this.x_var != 0);
                    break;
                case 10:
                    val =  (this.y_var != 0);
                    break;
                case 11:
                    val =  (this.z_var != 0);
                    break;
                case 12:
                    val =  (this.prog_id_var != 0);
                    break;
                case 13:
                    val =  (this.feed_override_var != 0);
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Digital inputs give 1 or 0. Numeric inputs are cast to int, which truncates toward zero:
        /// feed_override 999.9 gives 999 and x_var -2.7 gives -2. Unknown selectors return false
        /// with val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((this.DigiStateIn & 1) != 0) ? 1 : 0;
                    break;
                case 1:
                    val = ((this.DigiStateIn & 2) != 0) ? 1 : 0;
                    break;
                case 2:
                    val = ((this.DigiStateIn & 4) != 0) ? 1 : 0;
                    break;
                case 3:
                    val = ((this.DigiStateIn & 8) != 0) ? 1 : 0;
                    break;
                case 4:
                    val = ((this.DigiStateIn & 16) != 0) ? 1 : 0;
                    break;
                case 5:
                    val = ((this.DigiStateIn & 32) != 0) ? 1 : 0;
                    break;
                case 6:
                    val = (int)this.ref_freq_var;
                    break;
                case 7:
                    val = (int)this.work_speed_var;
                    break;
                case 8:
                    val = (int)this.work_accel_var;
                    break;
                case 9:
                    val = (int)this.x_var;
                    break;
                case 10:
                    val = (int)this.y_var;
                    break;
                case 11:
                    val = (int)this.z_var;
                    break;
                case 12:
                    val = (int)this.prog_id_var;
                    break;
                case 13:
                    val = (int)this.feed_override_var;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Digital bits become 1f or 0f, and numeric inputs are returned as stored. The (float)
        /// casts on properties that are already float change nothing.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val =  (((this.DigiStateIn & 1) !=0) ? 1f : 0f);
                    break;
                case 1:
                    val =  (((this.DigiStateIn & 2) != 0) ? 1f : 0f);
                    break;
                case 2:
                    val =  (((this.DigiStateIn & 4) != 0) ? 1f : 0f);
                    break;
                case 3:
                    val =  (((this.DigiStateIn & 8) != 0) ? 1f : 0f);
                    break;
                case 4:
                    val =  (((this.DigiStateIn & 16) != 0) ? 1f : 0f);
                    break;
                case 5:
                    val =  (((this.DigiStateIn & 32) != 0) ? 1f : 0f);
                    break;
                case 6:
                    val =  (float)this.ref_freq_var;
                    break;
                case 7:
                    val =  (float)this.work_speed_var;
                    break;
                case 8:
                    val =  (float)this.work_accel_var;
                    break;
                case 9:
                    val =  (float)this.x_var;
                    break;
                case 10:
                    val =  (float)this.y_var;
                    break;
                case 11:
                    val =  (float)this.z_var;
                    break;
                case 12:
                    val =  (float)this.prog_id_var;
                    break;
                case 13:
                    val =  (float)this.feed_override_var;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Unlike the ref overloads, this one cannot report an unknown selector: anything outside 0
        /// to 13 returns 0, the same as a cleared bit or a zero value. Float values widen to double
        /// exactly, so 0.1f comes back as about 0.100000001.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
          
            switch (valsel)
            {
                case 0:
                    return ((this.DigiStateIn & 1) != 0) ? 1 : 0;
                  
                case 1:
                    return ((this.DigiStateIn & 2) != 0) ? 1 : 0;
                   
                case 2:
                    return ((this.DigiStateIn & 4) != 0) ? 1 : 0;
                   
                case 3:
                    return ((this.DigiStateIn & 8) != 0) ? 1 : 0;
                    
                case 4:
                    return ((this.DigiStateIn & 16) != 0) ? 1 : 0;

                case 5:
                    return ((this.DigiStateIn & 32) != 0) ? 1 : 0;
                  
                case 6:
                    return this.ref_freq_var;
                    
                case 7:
                    return this.work_speed_var;
                    
                case 8:
                    return this.work_accel_var;
                    
                case 9:
                    return this.x_var;
                    
                case 10:
                    return this.y_var;
                    
                case 11:
                    return this.z_var;
                    
                case 12:
                    return this.prog_id_var;
                    
                case 13:
                    return this.feed_override_var;

                default:
                    return 0;
            }
           
        }

        /// <summary>
        /// Writes an input by selector. For 0 to 5 only the DigiStateIn bit changes. For 6 to 13
        /// the numeric input becomes exactly 1 or 0 through its property setter, so a changed value
        /// is sent to the device at once. Unknown selectors are ignored without error.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val)
                        this.DigiStateIn |= 1;
                    else
                        this.DigiStateIn &= 65534;
                    break;
                case 1:
                    if (val)
                        this.DigiStateIn |= 2;
                    else
                        this.DigiStateIn &= 65533;
                    break;
                case 2:
                    if (val)
                        this.DigiStateIn |= 4;
                    else
                        this.DigiStateIn &= 65531;
                    break;
                case 3:
                    if (val)
                        this.DigiStateIn |= 8;
                    else
                        this.DigiStateIn &= 65527;
                    break;
                case 4:
                    if (val)
                        this.DigiStateIn |= 16;
                    else
                        this.DigiStateIn &= 65519;
                    break;
                case 5:
                    if (val)
                        this.DigiStateIn |= 32;
                    else
                        this.DigiStateIn &= 65503;
                    break;
                case 6:
                    this.ref_freq_var = val ? 1 : 0;
                    break;
                case 7:
                    this.work_speed_var = val ? 1 : 0;
                    break;
                case 8:
                    this.work_accel_var = val ? 1 : 0;
                    break;
                case 9:
                    this.x_var = val ? 1 : 0;
                    break;
                case 10:
                    this.y_var = val ? 1 : 0;
                    break;
                case 11:
                    this.z_var = val ? 1 : 0;
                    break;
                case 12:
                    this.prog_id_var = val ? 1 : 0;
                    break;
                case 13:
                    this.feed_override_var = val ? 1 : 0;
                    break;
            }
        }

        /// <summary>
        /// The int converts implicitly to float, so large values round: 16777217 is stored as
        /// 16777216. Digital selectors set the bit for any non-zero value, negatives included.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                        this.DigiStateIn |= 1;
                    else
                        this.DigiStateIn &= 65534;
                    break;
                case 1:
                    if (val != 0)
                        this.DigiStateIn |= 2;
                    else
                        this.DigiStateIn &= 65533;
                    break;
                case 2:
                    if (val != 0)
                        this.DigiStateIn |= 4;
                    else
                        this.DigiStateIn &= 65531;
                    break;
                case 3:
                    if (val != 0)
                        this.DigiStateIn |= 8;
                    else
                        this.DigiStateIn &= 65527;
                    break;
                case 4:
                    if (val != 0)
                        this.DigiStateIn |= 16;
                    else
                        this.DigiStateIn &= 65519;
                    break;
                case 5:
                    if (val != 0)
                        this.DigiStateIn |= 32;
                    else
                        this.DigiStateIn &= 65503;
                    break;
                case 6:
                    this.ref_freq_var = val;
                    break;
                case 7:
                    this.work_speed_var = val;
                    break;
                case 8:
                    this.work_accel_var = val;
                    break;
                case 9:
                    this.x_var = val;
                    break;
                case 10:
                    this.y_var = val;
                    break;
                case 11:
                    this.z_var = val;
                    break;
                case 12:
                    this.prog_id_var = val;
                    break;
                case 13:
                    this.feed_override_var = val;
                    break;
            }
        }

        /// <summary>
        /// Digital selectors treat any non-zero float as set; widening to double does not change
        /// that test. NaN compares unequal to 0.0, so it sets the bit. Numeric selectors pass the
        /// value through the setters unchanged.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if ((double)val != 0.0)
                        this.DigiStateIn |= 1;
                    else
                        this.DigiStateIn &= 65534;
                    break;
                case 1:
                    if ((double)val != 0.0)
                        this.DigiStateIn |= 2;
                    else
                        this.DigiStateIn &= 65533;
                    break;
                case 2:
                    if ((double)val != 0.0)
                        this.DigiStateIn |= 4;
                    else
                        this.DigiStateIn &= 65531;
                    break;
                case 3:
                    if ((double)val != 0.0)
                        this.DigiStateIn |= 8;
                    else
                        this.DigiStateIn &= 65527;
                    break;
                case 4:
                    if ((double)val != 0.0)
                        this.DigiStateIn |= 16;
                    else
                        this.DigiStateIn &= 65519;
                    break;
                case 5:
                    if ((double)val != 0.0)
                        this.DigiStateIn |= 32;
                    else
                        this.DigiStateIn &= 65503;
                    break;
                case 6:
                    this.ref_freq_var = (float)val;
                    break;
                case 7:
                    this.work_speed_var = (float)val;
                    break;
                case 8:
                    this.work_accel_var = (float)val;
                    break;
                case 9:
                    this.x_var = (float)val;
                    break;
                case 10:
                    this.y_var = (float)val;
                    break;
                case 11:
                    this.z_var = (float)val;
                    break;
                case 12:
                    this.prog_id_var = (float)val;
                    break;
                case 13:
                    this.feed_override_var = (float)val;
                    break;
            }
        }

        /// <summary>
        /// Sends the current value of one input to the device. It waits at most 1000 ms for the
        /// static DataUpdateLock shared by all blocks, which serializes these writes with other
        /// code that takes the same lock. On timeout it returns without writing and without
        /// signalling failure.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;
            try
            {
                byte[] data = null;
                int memaddr = 0;
                switch (valsel)
                {
                    // Selectors 0 to 5 all send the whole DigiStateIn word to
                    // DigiStateInAddrOffset. Writing one digital input therefore also sends the
                    // current state of the other five bits.
                    case 0:
                        data = BitConverter.GetBytes(this.DigiStateIn);
                        memaddr = this.DigiStateInAddrOffset;
                        break;
                    case 1:
                        data = BitConverter.GetBytes(this.DigiStateIn);
                        memaddr = this.DigiStateInAddrOffset;
                        break;
                    case 2:
                        data = BitConverter.GetBytes(this.DigiStateIn);
                        memaddr = this.DigiStateInAddrOffset;
                        break;
                    case 3:
                        data = BitConverter.GetBytes(this.DigiStateIn);
                        memaddr = this.DigiStateInAddrOffset;
                        break;
                    case 4:
                        data = BitConverter.GetBytes(this.DigiStateIn);
                        memaddr = this.DigiStateInAddrOffset;
                        break;
                    case 5:
                        data = BitConverter.GetBytes(this.DigiStateIn);
                        memaddr = this.DigiStateInAddrOffset;
                        break;
                    // Selectors 6 to 13 send 4 float bytes at the matching *_memaddr field rather
                    // than at a literal offset, so a changed *_memaddr affects only this path and
                    // not the setters.
                    case 6:
                        data = BitConverter.GetBytes(this.ref_freq_var);
                    memaddr = this.ref_freq_var_memaddr;
                        break;
                    case 7:
                        data = BitConverter.GetBytes(this.work_speed_var);
                    memaddr = this.work_speed_var_memaddr;
                        break;
                    case 8:
                        data = BitConverter.GetBytes(this.work_accel_var);
                    memaddr = this.work_accel_var_memaddr;
                        break;
                    case 9:
                        data = BitConverter.GetBytes(this.x_var);
                    memaddr = this.x_var_memaddr;
                        break;
                    case 10:
                        data = BitConverter.GetBytes(this.y_var);
                    memaddr = this.y_var_memaddr;
                        break;
                    case 11:
                        data = BitConverter.GetBytes(this.z_var);
                    memaddr = this.z_var_memaddr;
                        break;
                    case 12:
                        data = BitConverter.GetBytes(this.prog_id_var);
                    memaddr = this.prog_id_var_memaddr;
                        break;
                    case 13:
                        data = BitConverter.GetBytes(this.feed_override_var);
                    memaddr = this.feed_override_var_memaddr;
                        break;
                }
                // Unknown selectors leave data null, so nothing is sent, and the finally block
                // still releases the lock. Example: Id 2 and selector 9 write x_var to 200 × 2 +
                // 92 = 492.
                if (data != null)
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(200 * (int)this.Id + memaddr), (uint)data.Length, data);
            }
            finally
            {
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        /// <summary>
        /// Reads an output by selector. Selectors 0 to 7 test DigiStateOut bits 0 to 7, and 16 to
        /// 23 return the complement of bit (valsel − 16). Selectors 43 to 49 report whether a
        /// numeric output is non-zero, and 200 reports whether Status is non-zero. Example: with
        /// DigiStateOut 0x0A, selectors 1 and 3 are true, 17 and 19 false, 0 false and 16 true.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((this.DigiStateOut & 1) != 0);
                    return true;
                case 16:
                    val = ((this.DigiStateOut & 1) == 0);
                    return true;
                case 1:
                    val = ((this.DigiStateOut & 2) != 0);
                    return true;
                case 17:
                    val = ((this.DigiStateOut & 2) == 0);
                    return true;
                case 2:
                    val = ((this.DigiStateOut & 4) != 0);
                    return true;
                case 18:
                    val = ((this.DigiStateOut & 4) == 0);
                    return true;
                case 3:
                    val = ((this.DigiStateOut & 8) != 0);
                    return true;
                case 19:
                    val = ((this.DigiStateOut & 8) == 0);
                    return true;
                case 4:
                    val = ((this.DigiStateOut & 16) != 0);
                    return true;
                case 20:
                    val = ((this.DigiStateOut & 16) == 0);
                    return true;
                case 5:
                    val = ((this.DigiStateOut & 32) != 0);
                    return true;
                case 21:
                    val = ((this.DigiStateOut & 32) == 0);
                    return true;
                case 6:
                    val = ((this.DigiStateOut & 64) != 0);
                    return true;
                case 22:
                    val = ((this.DigiStateOut & 64) == 0);
                    return true;
                case 7:
                    val = ((this.DigiStateOut & 128) != 0);
                    return true;
                case 23:
                    val = ((this.DigiStateOut & 128) == 0);
                    return true;

                case 43:
                    val = (this.prog_step_var != 0);
                    return true;
                case 44:
                    val = (this.pos_x__var != 0);
                    return true;
                case 45:
                    val = (this.pos_y_var != 0);
                    return true;
                case 46:
                    val = (this.pos_z_var != 0);
                    return true;
                case 47:
                    val = (this.current_v_var != 0);
                    return true;
                case 48:
                    val = (this.current_a_var != 0);
                    return true;
                case 49:
                    val = (this.progress_var != 0);
                    return true;
                case 200:
                    val = (this.Status != 0);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Inverted selectors yield 1 when the bit is clear. Float outputs are truncated toward
        /// zero, so progress 37.9 gives 37, while prog_step is returned unchanged and Status is
        /// cast to int. Any unlisted selector returns false with val untouched.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((this.DigiStateOut & 1) != 0) ? 1 : 0;
                    return true;
                case 16:
                    val = ((this.DigiStateOut & 1) == 0) ? 1 : 0;
                    return true;
                case 1:
                    val = ((this.DigiStateOut & 2) != 0) ? 1 : 0;
                    return true;
                case 17:
                    val = ((this.DigiStateOut & 2) == 0) ? 1 : 0;
                    return true;
                case 2:
                    val = ((this.DigiStateOut & 4) != 0) ? 1 : 0;
                    return true;
                case 18:
                    val = ((this.DigiStateOut & 4) == 0) ? 1 : 0;
                    return true;
                case 3:
                    val = ((this.DigiStateOut & 8) != 0) ? 1 : 0;
                    return true;
                case 19:
                    val = ((this.DigiStateOut & 8) == 0) ? 1 : 0;
                    return true;
                case 4:
                    val = ((this.DigiStateOut & 16) != 0) ? 1 : 0;
                    return true;
                case 20:
                    val = ((this.DigiStateOut & 16) == 0) ? 1 : 0;
                    return true;
                case 5:
                    val = ((this.DigiStateOut & 32) != 0) ? 1 : 0;
                    return true;
                case 21:
                    val = ((this.DigiStateOut & 32) == 0) ? 1 : 0;
                    return true;
                case 6:
                    val = ((this.DigiStateOut & 64) != 0) ? 1 : 0;
                    return true;
                case 22:
                    val = ((this.DigiStateOut & 64) == 0) ? 1 : 0;
                    return true;
                case 7:
                    val = ((this.DigiStateOut & 128) != 0) ? 1 : 0;
                    return true;
                case 23:
                    val = ((this.DigiStateOut & 128) == 0) ? 1 : 0;
                    return true;
                case 43:
                    val = (this.prog_step_var);
                    return true;
                case 44:
                    val = (int)(this.pos_x__var);
                    return true;
                case 45:
                    val = (int)(this.pos_y_var);
                    return true;
                case 46:
                    val = (int)(this.pos_z_var);
                    return true;
                case 47:
                    val = (int)(this.current_v_var);
                    return true;
                case 48:
                    val = (int)(this.current_a_var);
                    return true;
                case 49:
                    val = (int)(this.progress_var);
                    return true;
                case 200:
                    val = (int)(this.Status);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// prog_step converts to float exactly for magnitudes up to 16777216; larger counts lose
        /// their lowest digits. Inverted selectors give 1.0f when the bit is clear.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (((this.DigiStateOut & 1) != 0) ? 1.0f : 0.0f);
                    return true;
                case 16:
                    val = (((this.DigiStateOut & 1) != 0) ? 0.0f : 1.0f);
                    return true;
                case 1:
                    val = (((this.DigiStateOut & 2) != 0) ? 1.0f : 0.0f);
                    return true;
                case 17:
                    val = (((this.DigiStateOut & 2) != 0) ? 0.0f : 1.0f);
                    return true;
                case 2:
                    val = (((this.DigiStateOut & 4) != 0) ? 1.0f : 0.0f);
                    return true;
                case 18:
                    val = (((this.DigiStateOut & 4) != 0) ? 0.0f : 1.0f);
                    return true;
                case 3:
                    val = (((this.DigiStateOut & 8) != 0) ? 1.0f : 0.0f);
                    return true;
                case 19:
                    val = (((this.DigiStateOut & 8) != 0) ? 0.0f : 1.0f);
                    return true;
                case 4:
                    val = (((this.DigiStateOut & 16) != 0) ? 1.0f : 0.0f);
                    return true;
                case 20:
                    val = (((this.DigiStateOut & 16) != 0) ? 0.0f : 1.0f);
                    return true;
                case 5:
                    val = (((this.DigiStateOut & 32) != 0) ? 1.0f : 0.0f);
                    return true;
                case 21:
                    val = (((this.DigiStateOut & 32) != 0) ? 0.0f : 1.0f);
                    return true;
                case 6:
                    val = (((this.DigiStateOut & 64) != 0) ? 1.0f : 0.0f);
                    return true;
                case 22:
                    val = (((this.DigiStateOut & 64) != 0) ? 0.0f : 1.0f);
                    return true;
                case 7:
                    val = (((this.DigiStateOut & 128) != 0) ? 1.0f : 0.0f);
                    return true;
                case 23:
                    val = (((this.DigiStateOut & 128) != 0) ? 0.0f : 1.0f);
                    return true;
                case 43:
                    val = (this.prog_step_var);
                    return true;
                case 44:
                    val =  (float)(this.pos_x__var);
                    return true;
                case 45:
                    val =  (float)(this.pos_y_var);
                    return true;
                case 46:
                    val =  (float)(this.pos_z_var);
                    return true;
                case 47:
                    val =  (float)(this.current_v_var);
                    return true;
                case 48:
                    val =  (float)(this.current_a_var);
                    return true;
                case 49:
                    val =  (float)(this.progress_var);
                    return true;
                case 200:
                    val =  (float)this.Status;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Covers the same selector set as GetConValue: dig_type for 0 to 7 and 16 to 23, int_type
        /// for prog_step (43) and Status (200), float_type for 44 to 49, and No for anything else.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                    return BlockConnectionDataTyp.dig_type;
                case 17:
                    return BlockConnectionDataTyp.dig_type;
                case 2:
                    return BlockConnectionDataTyp.dig_type;
                case 18:
                    return BlockConnectionDataTyp.dig_type;
                case 3:
                    return BlockConnectionDataTyp.dig_type;
                case 19:
                    return BlockConnectionDataTyp.dig_type;
                case 4:
                    return BlockConnectionDataTyp.dig_type;
                case 20:
                    return BlockConnectionDataTyp.dig_type;
                case 5:
                    return BlockConnectionDataTyp.dig_type;
                case 21:
                    return BlockConnectionDataTyp.dig_type;
                case 6:
                    return BlockConnectionDataTyp.dig_type;
                case 22:
                    return BlockConnectionDataTyp.dig_type;
                case 7:
                    return BlockConnectionDataTyp.dig_type;
                case 23:
                    return BlockConnectionDataTyp.dig_type;
                case 43:
                    return BlockConnectionDataTyp.int_type;
                case 44:
                    return BlockConnectionDataTyp.float_type;
                case 45:
                    return BlockConnectionDataTyp.float_type;
                case 46:
                    return BlockConnectionDataTyp.float_type;
                case 47:
                    return BlockConnectionDataTyp.float_type;
                case 48:
                    return BlockConnectionDataTyp.float_type;
                case 49:
                    return BlockConnectionDataTyp.float_type;
                case 200:
                    return BlockConnectionDataTyp.int_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Selectors 0 to 5 are digital and 6 to 13 are float. This matches the DataType of the
        /// input connections and the cases handled by GetInConValue and SetInConValue; anything
        /// else is No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                    return BlockConnectionDataTyp.dig_type;
                case 2:
                    return BlockConnectionDataTyp.dig_type;
                case 3:
                    return BlockConnectionDataTyp.dig_type;
                case 4:
                    return BlockConnectionDataTyp.dig_type;
                case 5:
                    return BlockConnectionDataTyp.dig_type;
                case 6:
                    return BlockConnectionDataTyp.float_type;
                case 7:
                    return BlockConnectionDataTyp.float_type;
                case 8:
                    return BlockConnectionDataTyp.float_type;
                case 9:
                    return BlockConnectionDataTyp.float_type;
                case 10:
                    return BlockConnectionDataTyp.float_type;
                case 11:
                    return BlockConnectionDataTyp.float_type;
                case 12:
                    return BlockConnectionDataTyp.float_type;
                case 13:
                    return BlockConnectionDataTyp.float_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// Builds three lines, X, Y and Z positions, each rounded to MetaInfo.Format decimals and
        /// followed by MetaInfo.Unit. The float is widened to double before Math.Round, which
        /// rounds midpoints to even by default. With Format 2 and an empty Unit, positions 3.14159,
        /// 0 and -2.5 give "3.14\n0\n-2.5". The decimal separator follows the current culture of
        /// the string conversion.
        /// </summary>
        public override string GetBlockValueText()
        {
            return 
                Math.Round(this.pos_x__var,this.MetaInfo.Format) + this.MetaInfo.Unit + "\n" +
                Math.Round(this.pos_y_var,this.MetaInfo.Format) + this.MetaInfo.Unit + "\n" +
                Math.Round(this.pos_z_var,this.MetaInfo.Format) + this.MetaInfo.Unit
                 ;
        }
    }
}
