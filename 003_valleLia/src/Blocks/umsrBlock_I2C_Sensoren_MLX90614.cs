/*
 * Models an I2C infrared temperature sensor block with two float outputs and two float inputs, and
 * keeps it in step with a device. A block's record is parsed by InitBlockDetails and written back
 * by GetBlockDetails, and both use the same byte layout. Live updates reach the backing fields
 * through BlockDataDetailsUpdate without being echoed back to the device. The public property
 * setters, SetInConValue and WriteInValaue send changed values to the device at Id * 200 plus a
 * per-value offset. The valsel numbers used by the Get/Set methods match the connections' InIndex
 * and ConID values: 0 and 1 for the offsets, 35 and 36 for the temperatures, and 200 for Status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using valleLia.Resources;
using valleLia.umsrSystem;

namespace valleLia.Blocks {
    public class umsrBlock_I2C_Sensoren_MLX90614 : umsrBlock {
        #region public vars

        /// <summary>
        /// Backing fields for the four floats. BlockDataDetailsUpdate and InitBlockDetails write to
        /// these directly so that values coming from the device are not sent back to it.
        /// </summary>
        private float _t_object_var;
        private float _t_device_var;
        private float _to_offset_var;
        private float _ta_offset_var;
        
        #endregion

        /// <summary>
        /// Maps this block's own status codes 1 and 16 to texts; any other code falls back to the
        /// base description.
        /// </summary>
        protected override string GetInitStatusDescription(byte code){
            switch (code){
                case 1: return API_Strings.BF_i2c_sensoren__MLX90614__Status_OBJECT_TEMPERATURE_FAILED; 
                case 16: return API_Strings.BF_i2c_sensoren__MLX90614__Status_FUNCTION_UNAVAILABLE; 
                default: return base.GetInitStatusDescription(code);
            }
        }


        /// <summary>
        /// Input link 0, feeding to_offset_var; its BlockId/ValSel pair is read from and written to
        /// the record right after the four floats, and it is reset to 255/0 by InitConnektionLists.
        /// </summary>
        public umsrBlockConnection To_Offset_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_i2c_sensoren__MLX90614__nin__TO_OFFSET__Desc, BindingVar = nameof(to_offset_var), BindingConnectionVar = nameof(To_Offset_Connection), InIndex = 0, IsIn = true, Label = "To Offset", conection_mem_offset_addr = 0x60, var_mem_offset_addr = 0x58, ConID = 37 };
        /// <summary>
        /// Input link 1, feeding ta_offset_var; its link bytes follow those of To_Offset_Connection
        /// in the record.
        /// </summary>
        public umsrBlockConnection Ta_Offset_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_i2c_sensoren__MLX90614__nin__TA_OFFSET__Desc, BindingVar = nameof(ta_offset_var), BindingConnectionVar = nameof(Ta_Offset_Connection), InIndex = 1, IsIn = true, Label = "Ta Offset", conection_mem_offset_addr = 0x62, var_mem_offset_addr = 0x5c, ConID = 38 };
        /// <summary>
        /// ConID 35 is the valsel that GetConValue and GetOutConnectionDataTyp use for this output.
        /// </summary>
        public umsrBlockConnection T_Object_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = nameof(T_Object_OutConnection), Desc = API_Strings.BF_i2c_sensoren__MLX90614__nout__T_OBJECT__Desc, BindingVar = nameof(t_object_var), InIndex = 35, IsIn = true, Label = "T Object", var_mem_offset_addr = 0x50, ConID = 35 };
        /// <summary>
        /// ConID 36 is the valsel for the device temperature output.
        /// </summary>
        public umsrBlockConnection T_Device_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = nameof(T_Device_OutConnection), Desc = API_Strings.BF_i2c_sensoren__MLX90614__nout__T_DEVICE__Desc, ShowDiagramLine = false, BindingVar = nameof(t_device_var), InIndex = 36, IsIn = true, Label = "T Device", var_mem_offset_addr = 0x54, ConID = 36 };

        /// <summary>
        /// Per-value offsets within the block's address range. WriteInValaue uses the offset
        /// fields, while the property setters use the same numbers as literals, so the two must be
        /// changed together.
        /// </summary>
        public int t_object_var_memaddr = 0x50;
        public int t_device_var_memaddr = 0x54;
        public int to_offset_var_memaddr = 0x58;
        public int ta_offset_var_memaddr = 0x5c;

        
         #region Construction
        /// <summary>
        /// Builds a block with default settings only, without an Id.
        /// </summary>
        public umsrBlock_I2C_Sensoren_MLX90614(umsrDevice dev) : base(dev)
        {
            this.SetDefaults();
        }

        /// <summary>
        /// SetDefaults already calls InitByExtCode, but ExtCode is assigned after it here, so
        /// InitByExtCode runs once more to apply the given code.
        /// </summary>
        public umsrBlock_I2C_Sensoren_MLX90614(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            this.SetDefaults();
            this.MetaInfo.ExtCode = ExtCode;
            this.InitByExtCode();
        }

        /// <summary>
        /// The order matters here: SetDefaults resets the input links to BlockId 255 and ValSel 0,
        /// so BlockInit has to run after it for the record's values to take effect.
        /// </summary>
        public umsrBlock_I2C_Sensoren_MLX90614(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            BlockInit(id, ba);
            this.InitByExtCode();
         }
        
        /// <summary>
        /// Resets the block to a fresh state. It can also be called again later, which resets
        /// Param, the four values and the input links.
        /// </summary>
        public override void SetDefaults()
        {
            // DataLength is the live data from record offset 60 up to the connection bytes at 96:
            // 8 state bytes, 12 GPIO bytes and the values (80..95).
            this.DataLength = 36;
            this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN; // blockcode
            this.BlockName = API_Strings.BFGroup__i2c_sensoren__Name;
            this.BlockLabel = "I2C";
            this.BlockDesc = API_Strings.BFGroup__i2c_sensoren__Desc;
            this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_MLX90614; // blockfunctioncode
            this.Name = API_Strings.BF_i2c_sensoren__MLX90614__Name;
            this.Desc = API_Strings.BF_i2c_sensoren__MLX90614__Desc;
            this.Label = "Temp";
            this.SymbolFile = "block_image2/ir_temp.png";
            this.SymbolFileOrg = "block_image2/ir_temp.png";
            // A fixed type code for the block's value; it is not used anywhere else here.
            this.ValueVataTyp = 120;
            IsRealIO = true;

            // Format is used as the number of decimal places in GetBlockValueText, and Unit is
            // appended to both numbers there.
            this.MetaInfo.Format = 2;
            this.MetaInfo.Name = API_Strings.BF_i2c_sensoren__MLX90614__DefaultName;
            this.MetaInfo.PosX = 0;
            this.MetaInfo.PosY = 0;
            this.MetaInfo.ImgAlt = 0;
            this.MetaInfo.SizeY = 100;
            this.MetaInfo.Unit = "°C";
            this.MetaInfo.Setting = 0xffff;

            // Param is reset directly, so the bit-field wrapper, if one exists, is told to refresh
            // its bindings.
            Param = 0;
            this.ParamBitField?.AllPropertychanged();
            // These assignments go through the property setters, so a value that differs from the
            // current one is also sent to the device when Device and commands are set.
            t_object_var = 0;
            t_device_var = 0;
            to_offset_var = 0;
            ta_offset_var = 0;
            InitConnektionLists();
            InitByExtCode();
        }
        #endregion

        #region Blockdata

        /// <summary>
        /// Reads 20 bytes from ba at pos: four floats in the order t_object, t_device, to_offset,
        /// ta_offset, then BlockId and ValSel for each of the two inputs. pos is advanced past all
        /// of them. GetBlockDetails writes the same layout.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)//InitBlockDetails
        {
            _t_object_var =  BitConverter.ToSingle(ba, pos);
            pos += 4;
            _t_device_var =  BitConverter.ToSingle(ba, pos);
            pos += 4;
            _to_offset_var =  BitConverter.ToSingle(ba, pos);
            pos += 4;
            _ta_offset_var =  BitConverter.ToSingle(ba, pos);
            pos += 4;
            // Connection bytes are stored as raw single bytes, with the To_Offset link before the
            // Ta_Offset link.
            To_Offset_Connection.BlockId = ba[pos];
            pos++;
            To_Offset_Connection.ValSel = ba[pos];
            pos++;
            Ta_Offset_Connection.BlockId = ba[pos];
            pos++;
            Ta_Offset_Connection.ValSel = ba[pos];
            pos++;
        }

         /// <summary>
         /// Reads only the four floats (16 bytes) of a live update; the link bytes are not part of
         /// it. Each value that differs raises its own PropertyChanged, and unchanged values raise
         /// nothing.
         /// </summary>
         public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            float f;
            
            f= BitConverter.ToSingle(ba, pos);
            pos += 4;
            // Compared with != on float, so a value equal to the old one causes no event; a NaN
            // always counts as changed, because NaN is never equal to itself.
            if (this._t_object_var != f)
            {
                this._t_object_var = f;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.t_object_var)));
            }
            f= BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._t_device_var != f)
            {
                this._t_device_var = f;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.t_device_var)));
            }
            f= BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._to_offset_var != f)
            {
                this._to_offset_var = f;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.to_offset_var)));
            }
            f= BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._ta_offset_var != f)
            {
                this._ta_offset_var = f;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.ta_offset_var)));
            }
        }

        /// <summary>
        /// Writes the exact mirror of InitBlockDetails, 16 float bytes and then 4 link bytes, and
        /// advances pos by 20. Both methods must be changed together or records will shift.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] bytes = BitConverter.GetBytes(this.t_object_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length); pos += bytes.Length; ;
            bytes = BitConverter.GetBytes(this.t_device_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length); pos += bytes.Length; ;
            bytes = BitConverter.GetBytes(this.to_offset_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length); pos += bytes.Length; ;
            bytes = BitConverter.GetBytes(this.ta_offset_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length); pos += bytes.Length; ;
            // Link bytes follow the floats in the same order InitBlockDetails reads them.
            ba[pos] = this.To_Offset_Connection.BlockId;
            pos++;
            ba[pos] = this.To_Offset_Connection.ValSel;
            pos++;
            ba[pos] = this.Ta_Offset_Connection.BlockId;
            pos++;
            ba[pos] = this.Ta_Offset_Connection.ValSel;
            pos++;
        }

        // Normale varriablen 
        public float t_object_var
        {
            get
            {
                return this._t_object_var;
            }
            // Only a changed value is sent. Without a Device or commands the value is still stored
            // and announced, so the block also works offline.
            set
            {
                if (this._t_object_var != value )
                {
                    if (Device!=null && Device.commands!=null){
                        // Address example: Id 3 gives 3 * 200 + 0x50 = 680; four bytes are written
                        // in BitConverter's byte order.
                        Device.commands.umsr_BlockSetBlockConfig((((uint)this.Id) * 200) + 0x50 , 4, BitConverter.GetBytes(value));

                    }
                    this._t_object_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.t_object_var)));
                }
            }
        }
        // Normale varriablen 
        public float t_device_var
        {
            get
            {
                return this._t_device_var;
            }
            set
            {
                if (this._t_device_var != value )
                {
                    if (Device!=null && Device.commands!=null){
                        // Id 3 gives 600 + 0x54 = 684.
                        Device.commands.umsr_BlockSetBlockConfig((((uint)this.Id) * 200) + 0x54 , 4, BitConverter.GetBytes(value));

                    }
                    this._t_device_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.t_device_var)));
                }
            }
        }
        // Normale varriablen 
        public float to_offset_var
        {
            get
            {
                return this._to_offset_var;
            }
            set
            {
                if (this._to_offset_var != value )
                {
                    if (Device!=null && Device.commands!=null){
                        // Id 3 gives 600 + 0x58 = 688; this is the same address WriteInValaue
                        // computes for valsel 0.
                        Device.commands.umsr_BlockSetBlockConfig((((uint)this.Id) * 200) + 0x58 , 4, BitConverter.GetBytes(value));

                    }
                    this._to_offset_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.to_offset_var)));
                }
            }
        }
        // Normale varriablen 
        public float ta_offset_var
        {
            get
            {
                return this._ta_offset_var;
            }
            set
            {
                if (this._ta_offset_var != value )
                {
                    if (Device!=null && Device.commands!=null){
                        // Id 3 gives 600 + 0x5c = 692.
                        Device.commands.umsr_BlockSetBlockConfig((((uint)this.Id) * 200) + 0x5c , 4, BitConverter.GetBytes(value));

                    }
                    this._ta_offset_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.ta_offset_var)));
                }
            }
        }
        /// <summary>
        /// Rebuilds the connection arrays from the four connection properties and resets both input
        /// links to BlockId 255 and ValSel 0. No internal variables are defined, so that list ends
        /// up empty.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> _InConnectionList = new List<umsrBlockConnection>() ;
            List<umsrBlockConnection> _OutConnectionList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> _InternVariableList = new List<umsrInternVarDesc>();
            
                To_Offset_Connection.BlockId = 255;
            To_Offset_Connection.ValSel = 0;
            _InConnectionList.Add(To_Offset_Connection);
    
            Ta_Offset_Connection.BlockId = 255;
            Ta_Offset_Connection.ValSel = 0;
            _InConnectionList.Add(Ta_Offset_Connection);
    
            _OutConnectionList.Add(T_Object_OutConnection);
    
            _OutConnectionList.Add(T_Device_OutConnection);
    

            // All four connections are float_type, so the numeric counts are 2 and 2 and both
            // digital counts are 0.
            this.NumericOutConnectionCount =_OutConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            this.NumericInConnectionCout = _InConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            this.DigitalOutConnectionCount = _OutConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            this.DigitalInConnectionCount = _InConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Each connection gets a back-reference to this block before the arrays are published.
            foreach(var b in _InConnectionList){
                b.parentblock=this;
            }

            foreach(var b in _OutConnectionList){
                b.parentblock=this;
            }

                    this.InConnectionList = _InConnectionList.ToArray();
                    this.OutConnectionList = _OutConnectionList.ToArray();
                    this.InternVariableList = _InternVariableList.ToArray();
        }

        /// <summary>
        /// valsel 0 and 1 are the InIndex values of the two inputs; a value counts as true when it
        /// is non-zero, so 0.5 gives true. Any other valsel returns false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                val = to_offset_var!=0;
                return true;
                case 1:
                val = ta_offset_var!=0;
                return true;
            }
            return false;
        }

        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                // The cast truncates toward zero: 2.7 gives 2 and -1.5 gives -1.
                val = (int)(to_offset_var);
                return true;
                case 1:
                val = (int)(ta_offset_var);
                return true;
            }
            return false;
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                val = (float)(to_offset_var);
                return true;
                case 1:
                val = (float)(ta_offset_var);
                return true;
            }
            return false;
        }

        /// <summary>
        /// For an unknown valsel this returns 0, which cannot be told apart from an offset that
        /// really is 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                return (double)to_offset_var;
                case 1:
                return (double)ta_offset_var;
            }
            return 0;
        }

        /// <summary>
        /// true becomes 1.0 and false becomes 0.0. Each assignment goes through the setter, which
        /// sends a changed value to the device.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: to_offset_var = val ? 1 : 0; break;
                case 1: ta_offset_var = val ? 1 : 0; break;
            }
        }

        /// <summary>
        /// An int converts implicitly to float; very large values can lose precision.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: to_offset_var = val; break;
                case 1: ta_offset_var = val; break;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: to_offset_var = (float)val; break;
                case 1: ta_offset_var = (float)val; break;
            }
        }

        /// <summary>
        /// Sends the current value of input valsel to the device. If DataUpdateLock cannot be taken
        /// within 1000 ms, the method returns without sending anything.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(DataUpdateLock, 1000))// die Methode kehrt nach der angegebenen Zeit zurück, selbst wenn das Lock nicht erlangt wurde
            { return; }
            try
            {
            byte[] bytes = null;
            int memoffset = 0;
             switch (valsel)
            {
                case 0: 
                bytes = BitConverter.GetBytes(to_offset_var);
                memoffset = to_offset_var_memaddr; 
                break;
                case 1: 
                bytes = BitConverter.GetBytes(ta_offset_var);
                memoffset = ta_offset_var_memaddr; 
                break;
            }
                // bytes stays null for any valsel other than 0 or 1, so nothing is sent.
                if(bytes!=null)
                {
                    // The address is built from the memaddr fields: with Id 2 and valsel 1 it is
                    // 400 + 0x5c = 492, with a length of 4.
                    Device.commands.umsr_BlockSetBlockConfig((((uint)this.Id) * 200) + (uint)memoffset, (uint)bytes.Length, bytes);
                }
            }
            finally
            {
                // Released in finally, so the lock is freed even if the send throws.
                Monitor.Exit(DataUpdateLock);
            }
        
        }

        /// <summary>
        /// valsel 35 and 36 are the output ConIDs; 200 reads the block Status, where any non-zero
        /// status gives true.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel) { 
            case 35:
                val = t_object_var!=0;
                return true;

            case 36:
                val = t_device_var!=0;
                return true;

            }
            // Status is checked after the switch, so valsel 200 works the same way in all three
            // overloads.
            if(valsel == 200){
                val = Status != 0;
                return true;
            }
            return false;
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel) { 
            case 35:
                val = (int)t_object_var;
                return true;

            case 36:
                val = (int)t_device_var;
                return true;

            }
            if(valsel == 200){
                // Status is passed through unchanged, matching the int_type that
                // GetOutConnectionDataTyp reports for 200.
                val = Status;
                return true;
            }
            return false;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel) { 
            case 35:
                val = (float)t_object_var;
                return true;

            case 36:
                val = (float)t_device_var;
                return true;

            }
            if(valsel == 200){
                val = Status;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reports the types for the same valsel values that GetConValue accepts; any other value
        /// gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 35: 
                    return BlockConnectionDataTyp.float_type;
                case 36: 
                    return BlockConnectionDataTyp.float_type;
                case 200: 
                    return BlockConnectionDataTyp.int_type;

            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Covers only the two input valsel values, 0 and 1.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.float_type;
                case 1:
                    return BlockConnectionDataTyp.float_type;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Two lines, object temperature first. Example with Format 2 and Unit "°C": 23.456 and
        /// 21.0 give "23.46°C" on one line and "21°C" on the next.
        /// </summary>
        public override string GetBlockValueText()
        {
            return $"{Math.Round(t_object_var,this.MetaInfo.Format)}{MetaInfo.Unit}\n{Math.Round(t_device_var,this.MetaInfo.Format)}{MetaInfo.Unit}";
        }
        #endregion


    }

}
