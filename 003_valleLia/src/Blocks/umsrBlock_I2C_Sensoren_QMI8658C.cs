/*
 * Models a sensor block with no in connections and nine out connections: one int (tc) and eight
 * floats for gyro, acceleration and angle. Each out connection is backed by a 4-byte variable at
 * offsets 80–112 of the address range Id * 200 + offset. Construction runs SetDefaults, which
 * zeroes the variables and builds the connection arrays, then applies either an ExtCode or a byte
 * array. InitBlockDetails, GetBlockDetails and BlockDataDetailsUpdate share one layout of nine
 * consecutive 4-byte values. The public setters send changes to the device, while the byte-array
 * paths write the fields directly. Values are read by selector 35–43 or 200 (Status).
 */
namespace valleLia.Blocks
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading;
    using valleLia.Resources;

    public class umsrBlock_I2C_Sensoren_QMI8658C : umsrBlock
    {
        /// <summary>
        /// Zuordnung der Initialstatuscodes zum entsprechenden Text
        /// </summary>
        /// <param name="code">Statuscode</param>
        /// <returns>Text zum Statuscode</returns>
        protected override string GetInitStatusDescription(byte code)
        {
            // Only code 0x10 has a text specific to this block; every other code falls through to
            // the base class mapping.
            switch (code)
            {
                case (byte)0x10:
                    return API_Strings.BF_i2c_sensoren__QMI8658C__Status_FUNCTION_UNAVAILABLE;
                default:
                    return base.GetInitStatusDescription(code);
            }
        }

        // OutConnection of block: tc

        public umsrBlockConnection Tc_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Tc_OutConnection", Desc = API_Strings.BF_i2c_sensoren__QMI8658C__nout__TC__Desc, BindingVar = "tc_var", InIndex = 35, IsIn = true, Label = "tc", var_mem_offset_addr = 80, ConID = 35 };

        // OutConnection of block: gyro x

        public umsrBlockConnection Gyro_X_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Gyro_X_OutConnection", Desc = API_Strings.BF_i2c_sensoren__QMI8658C__nout__GYRO_X__Desc, ShowDiagramLine = false, BindingVar = "gyro_x_var", InIndex = 36, IsIn = true, Label = "gyro x", var_mem_offset_addr = 84, ConID = 36 };

        // OutConnection of block: gyro y

        public umsrBlockConnection Gyro_Y_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Gyro_Y_OutConnection", Desc = API_Strings.BF_i2c_sensoren__QMI8658C__nout__GYRO_Y__Desc, ShowDiagramLine = false, BindingVar = "gyro_y_var", InIndex = 37, IsIn = true, Label = "gyro y", var_mem_offset_addr = 88, ConID = 37 };

        // OutConnection of block: gyro z

        public umsrBlockConnection Gyro_Z_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Gyro_Z_OutConnection", Desc = API_Strings.BF_i2c_sensoren__QMI8658C__nout__GYRO_Z__Desc, ShowDiagramLine = false, BindingVar = "gyro_z_var", InIndex = 38, IsIn = true, Label = "gyro z", var_mem_offset_addr = 92, ConID = 38 };

        // OutConnection of block: acc x

        public umsrBlockConnection Acc_X_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Acc_X_OutConnection", Desc = API_Strings.BF_i2c_sensoren__QMI8658C__nout__ACC_X__Desc, ShowDiagramLine = false, BindingVar = "acc_x_var", InIndex = 39, IsIn = true, Label = "acc x", var_mem_offset_addr = 96, ConID = 39 };

        // OutConnection of block: acc y

        public umsrBlockConnection Acc_Y_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Acc_Y_OutConnection", Desc = API_Strings.BF_i2c_sensoren__QMI8658C__nout__ACC_Y__Desc, ShowDiagramLine = false, BindingVar = "acc_y_var", InIndex = 40, IsIn = true, Label = "acc y", var_mem_offset_addr = 100, ConID = 40 };

        // OutConnection of block: acc z

        public umsrBlockConnection Acc_Z_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Acc_Z_OutConnection", Desc = API_Strings.BF_i2c_sensoren__QMI8658C__nout__ACC_Z__Desc, ShowDiagramLine = false, BindingVar = "acc_z_var", InIndex = 41, IsIn = true, Label = "acc z", var_mem_offset_addr = 104, ConID = 41 };

        // OutConnection of block: angle x

        public umsrBlockConnection Angle_X_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Angle_X_OutConnection", Desc = API_Strings.BF_i2c_sensoren__QMI8658C__nout__ANGLE_X__Desc, ShowDiagramLine = false, BindingVar = "angle_x_var", InIndex = 42, IsIn = true, Label = "angle x", var_mem_offset_addr = 108, ConID = 42 };

        // OutConnection of block: angle y

        public umsrBlockConnection Angle_Y_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Angle_Y_OutConnection", Desc = API_Strings.BF_i2c_sensoren__QMI8658C__nout__ANGLE_Y__Desc, ShowDiagramLine = false, BindingVar = "angle_y_var", InIndex = 43, IsIn = true, Label = "angle y", var_mem_offset_addr = 112, ConID = 43 };

        // #######################################################################################
        // Variables
        // #######################################################################################

        // Datentyp: int, Zugriff: lesen

        private int _tc_var;
        public int tc_var
        {
            get
            {
                return this._tc_var;
            }

            set
            {
                // An unchanged value returns here without a device write and without
                // PropertyChanged. For example, SetDefaults assigning 0 to a freshly constructed
                // block sends nothing.
                if (this._tc_var == value)
                {
                    return;
                }

                // Without a device or command object, the write is skipped, but the field and the
                // change event still update, so the property also works with no device attached.
                if (this.Device != null && this.Device.commands != null)
                {
                    // The address is Id * 200 + 80, e.g. Id 3 gives 680. The 4 bytes come from
                    // BitConverter in host byte order. Because this call comes before the field
                    // assignment, the field keeps its old value if the call throws.
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)((this.Id * 200) + 80), 4, BitConverter.GetBytes(value));
                }

                this._tc_var = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("tc_var"));
            }
        }

        /// <summary>
        /// Same offset 80 as the setter above and as var_mem_offset_addr of Tc_OutConnection. The
        /// three must stay equal if the layout changes.
        /// </summary>
        public int tc_var_memaddr = 80;

        // Datentyp: float, Zugriff: lesen

        private float _gyro_x_var;
        public float gyro_x_var
        {
            get
            {
                return this._gyro_x_var;
            }

            set
            {
                // Float equality treats 0.0 and -0.0 as equal, so switching between them sends
                // nothing. NaN never equals itself, so assigning NaN writes to the device every
                // time.
                if (this._gyro_x_var == value)
                {
                    return;
                }

                if (this.Device != null && this.Device.commands != null)
                {
                    // Offset 84 follows tc at 80 with a 4-byte step, e.g. Id 3 gives 684.
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)((this.Id * 200) + 84), 4, BitConverter.GetBytes(value));
                }

                this._gyro_x_var = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("gyro_x_var"));
            }
        }

        /// <summary>
        /// The offsets run 80, 84, …, 112 in the same order as the byte layout used by
        /// InitBlockDetails and GetBlockDetails.
        /// </summary>
        public int gyro_x_var_memaddr = 84;

        // Datentyp: float, Zugriff: lesen

        private float _gyro_y_var;
        public float gyro_y_var
        {
            get
            {
                return this._gyro_y_var;
            }

            set
            {
                if (this._gyro_y_var == value)
                {
                    return;
                }

                if (this.Device != null && this.Device.commands != null)
                {
                    // Same pattern as gyro_x_var, at offset 88.
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)((this.Id * 200) + 88), 4, BitConverter.GetBytes(value));
                }

                this._gyro_y_var = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("gyro_y_var"));
            }
        }

        public int gyro_y_var_memaddr = 88;

        // Datentyp: float, Zugriff: lesen

        private float _gyro_z_var;
        public float gyro_z_var
        {
            get
            {
                return this._gyro_z_var;
            }

            set
            {
                if (this._gyro_z_var == value)
                {
                    return;
                }

                if (this.Device != null && this.Device.commands != null)
                {
                    // Offset 92, e.g. Id 3 gives 692.
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)((this.Id * 200) + 92), 4, BitConverter.GetBytes(value));
                }

                this._gyro_z_var = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("gyro_z_var"));
            }
        }

        public int gyro_z_var_memaddr = 92;

        // Datentyp: float, Zugriff: lesen

        private float _acc_x_var;
        public float acc_x_var
        {
            get
            {
                return this._acc_x_var;
            }

            set
            {
                if (this._acc_x_var == value)
                {
                    return;
                }

                if (this.Device != null && this.Device.commands != null)
                {
                    // The acceleration values continue the sequence at offset 96.
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)((this.Id * 200) + 96), 4, BitConverter.GetBytes(value));
                }

                this._acc_x_var = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("acc_x_var"));
            }
        }

        public int acc_x_var_memaddr = 96;

        // Datentyp: float, Zugriff: lesen

        private float _acc_y_var;
        public float acc_y_var
        {
            get
            {
                return this._acc_y_var;
            }

            set
            {
                if (this._acc_y_var == value)
                {
                    return;
                }

                if (this.Device != null && this.Device.commands != null)
                {
                    // Offset 100. As with every setter here, the write uses a fixed length of 4
                    // bytes, matching a float.
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)((this.Id * 200) + 100), 4, BitConverter.GetBytes(value));
                }

                this._acc_y_var = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("acc_y_var"));
            }
        }

        public int acc_y_var_memaddr = 100;

        // Datentyp: float, Zugriff: lesen

        private float _acc_z_var;
        public float acc_z_var
        {
            get
            {
                return this._acc_z_var;
            }

            set
            {
                if (this._acc_z_var == value)
                {
                    return;
                }

                if (this.Device != null && this.Device.commands != null)
                {
                    // Offset 104, the last of the three acceleration values.
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)((this.Id * 200) + 104), 4, BitConverter.GetBytes(value));
                }

                this._acc_z_var = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("acc_z_var"));
            }
        }

        public int acc_z_var_memaddr = 104;

        // Datentyp: float, Zugriff: lesen

        private float _angle_x_var;
        public float angle_x_var
        {
            get
            {
                return this._angle_x_var;
            }

            set
            {
                if (this._angle_x_var == value)
                {
                    return;
                }

                if (this.Device != null && this.Device.commands != null)
                {
                    // The angle values follow at offset 108.
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)((this.Id * 200) + 108), 4, BitConverter.GetBytes(value));
                }

                this._angle_x_var = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("angle_x_var"));
            }
        }

        public int angle_x_var_memaddr = 108;

        // Datentyp: float, Zugriff: lesen

        private float _angle_y_var;
        public float angle_y_var
        {
            get
            {
                return this._angle_y_var;
            }

            set
            {
                if (this._angle_y_var == value)
                {
                    return;
                }

                if (this.Device != null && this.Device.commands != null)
                {
                    // Offset 112 is the last variable. It ends 4 bytes later, at offset 116 from
                    // Id * 200.
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)((this.Id * 200) + 112), 4, BitConverter.GetBytes(value));
                }

                this._angle_y_var = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("angle_y_var"));
            }
        }

        /// <summary>
        /// Like the other _memaddr fields, this repeats the offset that the setter and the matching
        /// connection use.
        /// </summary>
        public int angle_y_var_memaddr = 112;

        /// <summary>
        /// Creates a new block of the specified type.
        /// </summary>
        /// <param name="dev"></param>

        public umsrBlock_I2C_Sensoren_QMI8658C(valleLia.umsrSystem.umsrDevice dev)
        : base(dev)
        {
            // Only the defaults are applied. No ExtCode is set and no byte data is parsed.
            this.SetDefaults();
        }

        /// <summary>
        /// Initialises the block instance.
        /// </summary>
        /// <param name="dev">umsr device instance</param>
        /// <param name="id">block instance identifier</param>

        public umsrBlock_I2C_Sensoren_QMI8658C(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0)
            : base(dev)
        {
            // Id is assigned before anything else because every device address in the setters is
            // computed from it.
            this.Id = id;
            this.SetDefaults();
            // SetDefaults has already called InitByExtCode before ExtCode was set, so
            // InitByExtCode runs again here to apply the new code.
            MetaInfo.ExtCode = ExtCode;

            this.InitByExtCode();
        }
        public umsrBlock_I2C_Sensoren_QMI8658C(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba)
            : base(dev)
        {
            this.Id = id;
            this.SetDefaults();
            // SetDefaults runs first so the values parsed from ba replace the defaults and are not
            // reset afterwards.
            this.BlockInit(id, ba);
            this.InitByExtCode();
        }

        /// <summary>
        /// Basic function for block instance setup.
        /// </summary>
        public override void SetDefaults()
        {
            this.DataLength = 56;
            this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            this.BlockName = valleLia.Resources.API_Strings.BFGroup__i2c_sensoren__Name;
            this.BlockLabel = "I2C";
            this.BlockDesc = valleLia.Resources.API_Strings.BFGroup__i2c_sensoren__Desc;
            this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_QMI8658C;
            this.Name = valleLia.Resources.API_Strings.BF_i2c_sensoren__QMI8658C__Name;
            this.Desc = valleLia.Resources.API_Strings.BF_i2c_sensoren__QMI8658C__Desc;
            this.Label = "Gyro";
            this.SymbolFile = "block_image2/gyro.png";
            this.SymbolFileOrg = "block_image2/gyro.png";
            this.ValueVataTyp = 0xff0;
            this.IsRealIO = true;

            this.MetaInfo.Format = 0x02;
            this.MetaInfo.Name = valleLia.Resources.API_Strings.BF_i2c_sensoren__QMI8658C__DefaultName;
            this.MetaInfo.PosX = 0;
            this.MetaInfo.PosY = 0;
            this.MetaInfo.ImgAlt = 0;
            this.MetaInfo.SizeY = 100;
            this.MetaInfo.Unit = "";
            this.MetaInfo.Setting = 0x0000ffff;

            // Repeated SetDefaults calls reuse the existing bit-field object, so anything bound to
            // it stays attached.
            if (this.ParamBitField == null)
            {
                this.ParamBitField = new Param_I2C_Sensoren_QMI8658CClass(this);
            }

            // Clearing Param leaves OnlyAngle off, since bit 0 is 0. Param is assigned directly,
            // not through the bit-field setter, so AllPropertychanged is needed for bindings to
            // see the change.
            this.Param = 0x00;
            this.ParamBitField?.AllPropertychanged();
            // These assignments go through the setters. On a new block every value is already 0,
            // so each setter returns early. On a later call, each nonzero value is reset and the 0
            // is written to an attached device.
            this.tc_var = 0;
            this.gyro_x_var = 0;
            this.gyro_y_var = 0;
            this.gyro_z_var = 0;
            this.acc_x_var = 0;
            this.acc_y_var = 0;
            this.acc_z_var = 0;
            this.angle_x_var = 0;
            this.angle_y_var = 0;

            // The connection arrays are rebuilt from scratch on every SetDefaults call.
            // InitByExtCode then runs on the fresh lists.
            this.InitConnektionLists();
            this.InitByExtCode();
        }

        /// <summary>
        /// Reads the block specific data. Called when a block is instanciated.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // The fields are set directly, so the setters' device writes and change events are
            // skipped. The layout is tc as Int32, then gyro x/y/z, acc x/y/z and angle x/y as
            // Single, 36 bytes in all. For example, pos 10 reads 10–45 and ends at 46.
            // BitConverter throws if fewer than 4 bytes remain at pos.
            this._tc_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._gyro_x_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._gyro_y_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._gyro_z_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._acc_x_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._acc_y_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._acc_z_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._angle_x_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._angle_y_var = BitConverter.ToSingle(ba, pos);
            // The order must match GetBlockDetails and BlockDataDetailsUpdate exactly, or values
            // land in the wrong variables.
            pos += 4;
        }

        /// <summary>
        /// Reads the block speific data array and uses it to update the data of this instance.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Both locals are reused for each of the nine values in turn. Only tc uses val_int.
            int val_int;
            float val_float;

            // tc
            val_int = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // The field is written instead of the property, so refreshed data is not sent back to
            // the device. The event fires only on a real change, so an update with identical data
            // is silent.
            if (this._tc_var != val_int)
            {
                this._tc_var = val_int;
                this.OnPropertyChanged(new PropertyChangedEventArgs("tc_var"));
            }

            // gyro x
            val_float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // Because NaN never equals itself, a NaN reading raises PropertyChanged on every
            // update, even when it repeats.
            if (this._gyro_x_var != val_float)
            {
                this._gyro_x_var = val_float;
                this.OnPropertyChanged(new PropertyChangedEventArgs("gyro_x_var"));
            }

            // gyro y
            val_float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // Same compare-then-notify step for gyro y, read from pos + 8 relative to the start of
            // this method.
            if (this._gyro_y_var != val_float)
            {
                this._gyro_y_var = val_float;
                this.OnPropertyChanged(new PropertyChangedEventArgs("gyro_y_var"));
            }

            // gyro z
            val_float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._gyro_z_var != val_float)
            {
                this._gyro_z_var = val_float;
                this.OnPropertyChanged(new PropertyChangedEventArgs("gyro_z_var"));
            }

            // acc x
            val_float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._acc_x_var != val_float)
            {
                this._acc_x_var = val_float;
                this.OnPropertyChanged(new PropertyChangedEventArgs("acc_x_var"));
            }

            // acc y
            val_float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // Each value advances pos by 4, so acc y sits 20 bytes after the start, following tc
            // and four floats.
            if (this._acc_y_var != val_float)
            {
                this._acc_y_var = val_float;
                this.OnPropertyChanged(new PropertyChangedEventArgs("acc_y_var"));
            }

            // acc z
            val_float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._acc_z_var != val_float)
            {
                this._acc_z_var = val_float;
                this.OnPropertyChanged(new PropertyChangedEventArgs("acc_z_var"));
            }

            // angle x
            val_float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._angle_x_var != val_float)
            {
                this._angle_x_var = val_float;
                this.OnPropertyChanged(new PropertyChangedEventArgs("angle_x_var"));
            }

            // angle y
            val_float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // After angle y, pos has moved 36 bytes from its value on entry, the same distance as
            // InitBlockDetails.
            if (this._angle_y_var != val_float)
            {
                this._angle_y_var = val_float;
                this.OnPropertyChanged(new PropertyChangedEventArgs("angle_y_var"));
            }

        }

        /// <summary>
        /// Retrieves the block specific data for serialization.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // The nine values are written in the same order InitBlockDetails reads them, so a
            // serialize–parse round trip restores them. The getters just return the fields.
            // BlockCopy throws if ba has fewer than 4 bytes left at pos.
            var arr = BitConverter.GetBytes(this.tc_var);
            System.Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            // The fixed step of 4 equals arr.Length for both int and float, so pos stays aligned
            // with the layout.
            pos += 4;
            arr = BitConverter.GetBytes(this.gyro_x_var);
            System.Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(this.gyro_y_var);
            System.Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(this.gyro_z_var);
            System.Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(this.acc_x_var);
            System.Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(this.acc_y_var);
            System.Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(this.acc_z_var);
            System.Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(this.angle_x_var);
            System.Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(this.angle_y_var);
            System.Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            // pos ends 36 bytes past its start, the same as in both reading methods.
            pos += 4;
        }

        /// <summary>
        /// Gets the list of connections.
        /// </summary>
        public void InitConnektionLists()
        {
            // Lists must be constructed.
            var inlist = new System.Collections.Generic.List<umsrBlockConnection>();
            // inlist and varlist stay empty. They still produce empty arrays, so InConnectionList
            // and InternVariableList are set to empty arrays here.
            var outlist = new System.Collections.Generic.List<umsrBlockConnection>();
            var varlist = new System.Collections.Generic.List<umsrInternVarDesc>();

            // Outgoing connections
            outlist.Add(this.Tc_OutConnection);
            outlist.Add(this.Gyro_X_OutConnection);
            outlist.Add(this.Gyro_Y_OutConnection);
            outlist.Add(this.Gyro_Z_OutConnection);
            outlist.Add(this.Acc_X_OutConnection);
            outlist.Add(this.Acc_Y_OutConnection);
            outlist.Add(this.Acc_Z_OutConnection);
            outlist.Add(this.Angle_X_OutConnection);
            outlist.Add(this.Angle_Y_OutConnection);

            // Count
            this.NumericOutConnectionCount = outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.DigitalOutConnectionCount = outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            this.DigitalInConnectionCount = inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Store the parent block in all connections
            foreach (var con in inlist)
            {
                // This loop body never runs, because inlist has no entries.
                con.parentblock = this;
            }

            foreach (var con in outlist)
            {
                // Each out connection learns its owning block. Each block instance has its own
                // connection objects, so setting parentblock on one block does not affect another
                // block's connections.
                con.parentblock = this;
            }

            // The arrays replace any earlier ones, so calling this method again drops the previous
            // connection arrays.
            this.InConnectionList = inlist.ToArray();
            this.OutConnectionList = outlist.ToArray();
            this.InternVariableList = varlist.ToArray();
        }

        /// <summary>
        /// Gets the value of a specified value selector.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // The block has no in connections, so every selector reaches default: the method
            // returns false and leaves val as the caller passed it.
            switch (valsel)
            {
                default:
                {
                    break;
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the value of a specified value selector.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            // As with the bool overload, no selector matches, so the result is false and val is
            // unchanged.
            switch (valsel)
            {
                default:
                {
                    break;
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the value of a specified value selector.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            // The float overload also reports no match for any selector.
            switch (valsel)
            {
                default:
                {
                    break;
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the value as double from the specified In connection. Some In connections allow more than one type of value. By GetConValue, the datatype is selected.
        /// The given value type is not preserved if different from double.
        /// </summary>
        /// <param name="valsel">Value selector.</param>
        /// <returns>Value of the connection variable</returns>
        public override double GetInConValue(int valsel)
        {
            // This overload returns 0 for every selector. Unlike the ref overloads, it returns no
            // false, so a caller cannot tell an unmatched selector from a real 0.
            switch (valsel)
            {
                default:
                {
                    break;
                }
            }

            return 0d;
        }

        /// <summary>
        /// Writes the value of a specified value selector variable to the in connection variable of the block.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            // Every selector is ignored, so nothing is stored.
            switch (valsel)
            {
                default:
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Writes the value of a specified value selector variable to the in connection variable of the block.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            // Int values are ignored for every selector as well.
            switch (valsel)
            {
                default:
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Writes the value of a specified value selector variable to the in connection variable of the block.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            // Float values are ignored too, so none of the three SetInConValue overloads changes
            // state.
            switch (valsel)
            {
                default:
                {
                    break;
                }
            }
        }
        public override void WriteInValaue(int valsel)
        {
            // The method waits at most 1000 ms for DataUpdateLock and returns silently on timeout.
            // The return comes before try, so Monitor.Exit in finally runs only when the lock was
            // actually taken.
            if (!Monitor.TryEnter(DataUpdateLock, 1000))
            {
                return;
            }

            try
            {
                byte[] arr = null;
                int lvalsel = 0;

                // Select the variable to write in the block (gateway variable)
                switch (valsel)
                {
                    // There are no cases, so arr stays null for every valsel and no device command
                    // follows.
                    default:
                    {
                        break;
                    }
                }

                if (arr != null)
                {
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)((this.Id * 200) + lvalsel), (uint)arr.Length, arr);
                }
            }
            finally
            {
                Monitor.Exit(DataUpdateLock);
            }
        }

        /// <summary>
        /// Gets the value of a specified value selector variable from a out connection variable of the block.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            // Selectors 35–43 match the ConIDs of the out connections, and 200 reads Status. A
            // value counts as true when it is nonzero, e.g. gyro x 0.3 gives true and -0.0 gives
            // false.
            switch (valsel)
            {
                case 35: // tc
                    {
                        val = this.tc_var != 0;
                        return true;
                    }

                case 36: // gyro x
                    {
                        val = this.gyro_x_var != 0;
                        return true;
                    }

                case 37: // gyro y
                    {
                        val = this.gyro_y_var != 0;
                        return true;
                    }

                case 38: // gyro z
                    {
                        val = this.gyro_z_var != 0;
                        return true;
                    }

                case 39: // acc x
                    {
                        val = this.acc_x_var != 0;
                        return true;
                    }

                case 40: // acc y
                    {
                        val = this.acc_y_var != 0;
                        return true;
                    }

                case 41: // acc z
                    {
                        val = this.acc_z_var != 0;
                        return true;
                    }

                case 42: // angle x
                    {
                        val = this.angle_x_var != 0;
                        return true;
                    }

                case 43: // angle y
                    {
                        val = this.angle_y_var != 0;
                        return true;
                    }

                // Status is not one of the out connections but is still readable under selector
                // 200.
                case 200: // Status
                    {
                        val = this.Status != 0;
                        return true;
                    }

                // An unknown selector returns false and leaves val unchanged, so the caller keeps
                // its prior value.
                default:
                    {
                        break;
                    }
            }

            return false;
        }

        /// <summary>
        /// Gets the value of a specified value selector variable from a out connection variable of the block.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            // Floats are cast to int, which drops the fraction toward zero: 12.7 becomes 12 and
            // -3.9 becomes -3.
            switch (valsel)
            {
                case 35: // tc
                    {
                        val = this.tc_var;
                        return true;
                    }

                case 36: // gyro x
                    {
                        val = (int)this.gyro_x_var;
                        return true;
                    }

                case 37: // gyro y
                    {
                        val = (int)this.gyro_y_var;
                        return true;
                    }

                case 38: // gyro z
                    {
                        val = (int)this.gyro_z_var;
                        return true;
                    }

                case 39: // acc x
                    {
                        val = (int)this.acc_x_var;
                        return true;
                    }

                case 40: // acc y
                    {
                        val = (int)this.acc_y_var;
                        return true;
                    }

                case 41: // acc z
                    {
                        val = (int)this.acc_z_var;
                        return true;
                    }

                case 42: // angle x
                    {
                        val = (int)this.angle_x_var;
                        return true;
                    }

                case 43: // angle y
                    {
                        val = (int)this.angle_y_var;
                        return true;
                    }

                // Status is readable as an int through the same selector 200 used by the bool and
                // float overloads.
                case 200: // Status
                    {
                        val = this.Status;
                        return true;
                    }

                default:
                    {
                        break;
                    }
            }

            return false;
        }

        /// <summary>
        /// Gets the value of a specified value selector variable from a out connection variable of the block.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            // tc is converted from int to float. Ints above 16,777,216 can lose precision, e.g.
            // 16,777,217 becomes 16,777,216.
            switch (valsel)
            {
                case 35: // tc
                    {
                        val = this.tc_var;
                        return true;
                    }

                case 36: // gyro x
                    {
                        val = (float)this.gyro_x_var;
                        return true;
                    }

                case 37: // gyro y
                    {
                        val = (float)this.gyro_y_var;
                        return true;
                    }

                case 38: // gyro z
                    {
                        val = (float)this.gyro_z_var;
                        return true;
                    }

                case 39: // acc x
                    {
                        val = (float)this.acc_x_var;
                        return true;
                    }

                case 40: // acc y
                    {
                        val = (float)this.acc_y_var;
                        return true;
                    }

                case 41: // acc z
                    {
                        val = (float)this.acc_z_var;
                        return true;
                    }

                case 42: // angle x
                    {
                        val = (float)this.angle_x_var;
                        return true;
                    }

                case 43: // angle y
                    {
                        val = (float)this.angle_y_var;
                        return true;
                    }

                case 200: // Status
                    {
                        val = this.Status;
                        return true;
                    }

                // Unmatched selectors return false here, as in the other GetConValue overloads.
                default:
                    {
                        break;
                    }
            }

            return false;
        }

        /// <summary>
        /// Gets the value type of a specified value selector variable from a out connection variable of the block.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // The types must agree with the connection DataType values and with the conversions
            // above: 35 is int, 36–43 are float, 200 is int, and any other selector gives No.
            switch (valsel)
            {
                case 35: // tc
                    {
                        return BlockConnectionDataTyp.int_type;
                    }

                case 36: // gyro x
                    {
                        return BlockConnectionDataTyp.float_type;
                    }

                case 37: // gyro y
                    {
                        return BlockConnectionDataTyp.float_type;
                    }

                case 38: // gyro z
                    {
                        return BlockConnectionDataTyp.float_type;
                    }

                case 39: // acc x
                    {
                        return BlockConnectionDataTyp.float_type;
                    }

                case 40: // acc y
                    {
                        return BlockConnectionDataTyp.float_type;
                    }

                case 41: // acc z
                    {
                        return BlockConnectionDataTyp.float_type;
                    }

                case 42: // angle x
                    {
                        return BlockConnectionDataTyp.float_type;
                    }

                case 43: // angle y
                    {
                        return BlockConnectionDataTyp.float_type;
                    }

                case 200: // Status
                    {
                        return BlockConnectionDataTyp.int_type;
                    }

                default:
                    {
                        break;
                    }
            }

            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Gets the value type of a specified value selector variable from the value of an In connection variable of the block. If an In connection provides multiple values.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // With no in connections, every selector yields No.
            switch (valsel)
            {
                default:
                {
                    break;
                }
            }

            return BlockConnectionDataTyp.No;
        }
    }
}
