/*
 * Models the IR-image display block of a device and keeps its state in step with the device's
 * block memory. It has a digital "visible" input, a numeric "block id" input and a digital "is
 * visible" output, with an inverted copy on selector 16. The block's byte stream reads a four-byte
 * block id plus each input's BlockId and ValSel in a fixed order, which GetBlockDetails writes
 * back in the same order. The Get/Set connection-value overloads let the diagram read or drive
 * those inputs and outputs by selector. Writes to the device go to the address Id * 200 plus a
 * member offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Threading;
using valleLia.Config;
using valleLia;
using valleLia.Converter;

namespace valleLia.Blocks
{
    public class umsrBlock_Display_IR_Image : umsrBlock
    {
        private int _block_id_var;

        /// <summary>
        /// Turns the block-specific init status codes into localized texts; any other code is left
        /// to the base class.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 0x01:
                    return Resources.API_Strings.BF_display__IR_IMAGE__Status_DISPLAY_NOT_READY;
                case 0x02:
                    return Resources.API_Strings.BF_display__IR_IMAGE__Status_PLATFORM_NOT_SUPPORTED;
                case 0x10:
                    return Resources.API_Strings.BF_display__IR_IMAGE__Status_FUNCTION_UNAVAILABLE;
                default:
                    return base.GetInitStatusDescription(code);
            }
        }
        /// <summary>
        /// The digital input bound to bit 0 of DigiStateIn; selector 0 in the In overloads reads
        /// and writes that same bit.
        /// </summary>
        public umsrBlockConnection Visible_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = Resources.API_Strings.BF_display__IR_IMAGE__din__VISIBLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Visible_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "visible",
            conection_mem_offset_addr = 0x48,
            var_mem_offset_addr = 0x3C,
            ConID = 0,
        };
        /// <summary>
        /// The numeric input whose value is block_id_var; its var_mem_offset_addr of 0x44 matches
        /// block_id_var_memaddr and the address the block_id_var setter writes to.
        /// </summary>
        public umsrBlockConnection Block_Id_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = Resources.API_Strings.BF_display__IR_IMAGE__nin__BLOCK_ID__Desc,
            BindingVar = "block_id_var",
            BindingConnectionVar = "Block_Id_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "block id",
            conection_mem_offset_addr = 0x4A,
            var_mem_offset_addr = 0x44,
            ConID = 32,
        };

        /// <summary>
        /// Selector 0 of GetConValue reads this output from bit 0 of DigiStateOut.
        /// </summary>
        public umsrBlockConnection Is_Visible_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = Resources.API_Strings.BF_display__IR_IMAGE__dout__IS_VISIBLE_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Is_Visible_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "is visible",
            var_mem_offset_addr = 0x3C,
            ConID = 0,
        };
        /// <summary>
        /// The inverted output; GetConValue case 16 returns the negation of DigiStateOut bit 0.
        /// </summary>
        public umsrBlockConnection NotIs_Visible_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_display__IR_IMAGE__dout__IS_VISIBLE_Desc,
            ShowDiagramLine=false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotIs_Visible_Connection",
            CanInSet=true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 0x3C,
            ConID = 16,
        };

        /// <summary>
        /// Offset added to Id * 200 when WriteInValaue sends block_id_var to the device.
        /// </summary>
        public int block_id_var_memaddr = 0x44;

        public umsrBlock_Display_IR_Image(valleLia.umsrSystem.umsrDevice dev)
            : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// SetDefaults already runs InitByExtCode, so it runs again here once ExtCode holds the
        /// value passed in.
        /// </summary>
        public umsrBlock_Display_IR_Image(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Starts from the defaults, then overwrites them from the byte array through BlockInit
        /// before applying the ext code.
        /// </summary>
        public umsrBlock_Display_IR_Image(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }
        /// <summary>
        /// Resets the block to a fresh state: identity texts, symbol, meta layout, Param = 0, and
        /// unconnected input connections rebuilt by InitConnektionLists.
        /// </summary>
        public override void SetDefaults()
        {
            DataLength = 12;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            BlockName = Resources.API_Strings.BFGroup__display__Name;
            BlockLabel = "disp";
            BlockDesc = Resources.API_Strings.BFGroup__display__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_IR_IMAGE;
            Name = Resources.API_Strings.BF_display__IR_IMAGE__Name;
            Desc = Resources.API_Strings.BF_display__IR_IMAGE__Desc;
            Label = "ir";
            SymbolFile = "block_image2/display_irimage.png";
            SymbolFileOrg = "block_image2/display_irimage.png";

            ValueVataTyp = 0;
            MetaInfo.Format=0;
            MetaInfo.Name=Resources.API_Strings.BF_display__IR_IMAGE__DefaultName;
            MetaInfo.PosX=0;
            MetaInfo.PosY=0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit="°C";
            MetaInfo.Setting=0xffff;
            Param = 0;
            // Param was just zeroed, so the bit-field view, if one exists, must re-read SmoothMap
            // and FiltertimeMs.
            if (ParamBitField != null) ParamBitField.AllPropertychanged();
            DigiStateIn = 0;
            DigiStateIn = 0;
            // Goes through the property setter, so a non-zero old value is also sent to the device
            // if one is attached.
            block_id_var = 0;

            
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads 8 bytes from pos: a four-byte block id in BitConverter's host byte order, then
        /// BlockId and ValSel for each of the two inputs; GetBlockDetails must keep the same order.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Sets the field, not the property, so loading does not write back to the device or
            // raise a change event.
            _block_id_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            Visible_Connection.BlockId = ba[pos];
            pos += 1;
            Visible_Connection.ValSel = ba[pos];
            pos += 1;
            Block_Id_Connection.BlockId = ba[pos];
            pos += 1;
            Block_Id_Connection.ValSel = ba[pos];
            pos += 1;
        }

        /// <summary>
        /// Refreshes block_id_var from live data and raises a change event only when the value
        /// differs, without sending it back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32 block_id_var;
            block_id_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_block_id_var != block_id_var)
            {
                _block_id_var= block_id_var;
                OnPropertyChanged(new PropertyChangedEventArgs("block_id_var"));
            }
        }

        /// <summary>
        /// Mirror of InitBlockDetails: it writes the same 8 bytes in the same order and advances
        /// pos by 8, so the caller's buffer must have room from pos on.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            Byte[] ba_block_id_var = System.BitConverter.GetBytes(block_id_var);
            System.Buffer.BlockCopy(ba_block_id_var, 0, ba, pos, ba_block_id_var.Length);
            pos += 4;
            ba[pos] = Visible_Connection.BlockId;
            pos += 1;
            ba[pos] = Visible_Connection.ValSel;
            pos += 1;
            ba[pos] = Block_Id_Connection.BlockId;
            pos += 1;
            ba[pos] = Block_Id_Connection.ValSel;
            pos += 1;
        }

        public bool digin_Visible
        {
            get
            {   
                return (DigiStateIn & 0x0001) != 0;
            }
            set
            {
                // Only an actual change of bit 0 alters DigiStateIn and raises an event; it is not
                // written to the device here, as WriteInValaue(0) does that.
                var org_val= (DigiStateIn & 0x0001) != 0;
                if (value != org_val)
                {
                    if (value)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xFFFE;
                    OnPropertyChanged("digin_Visible");
                }
            }
        }
        /// <summary>
        /// Read-only, because the output state comes from the device's DigiStateOut.
        /// </summary>
        public bool digout_Is_Visible
        {
            get
            {   
                return (DigiStateOut & 0x0001) != 0;
            }
        }

       
        public Int32 block_id_var
        {
            get
            {
                return _block_id_var;
            }
            set
            {
                // An unchanged value does nothing; otherwise the device is updated first (when
                // Device and its commands exist) and then the local copy and change event follow.
                if (_block_id_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 0x44), 4, System.BitConverter.GetBytes(value));
                    _block_id_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("block_id_var"));
                }
            }
        }
        /// <summary>
        /// Builds the connection arrays the base class works with and counts them by type, giving 1
        /// digital and 1 numeric input, and 2 digital and 0 numeric outputs.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> InConnectionLst_var = new List<umsrBlockConnection> { };
            List<umsrBlockConnection> OutConnectionLst_var = new List<umsrBlockConnection> { };
            List<umsrInternVarDesc> InternVariablevar = new List<umsrInternVarDesc> { };

            Visible_Connection.BlockId = 255; //not connected
            Visible_Connection.ValSel = 0;
            InConnectionLst_var.Add(Visible_Connection);
            Block_Id_Connection.BlockId = 255; //not connected
            Block_Id_Connection.ValSel = 0;
            InConnectionLst_var.Add(Block_Id_Connection);
            
            OutConnectionLst_var.Add(Is_Visible_OutConnection);
            OutConnectionLst_var.Add(NotIs_Visible_Connection);
            NumericOutConnectionCount = (from b in OutConnectionLst_var where (b.DataType!= BlockConnectionDataTyp.dig_type) select b).Count();
            NumericInConnectionCout= (from b in InConnectionLst_var where (b.DataType != BlockConnectionDataTyp.dig_type) select b).Count();
            DigitalOutConnectionCount = (from b in OutConnectionLst_var where (b.DataType == BlockConnectionDataTyp.dig_type) select b).Count();
            DigitalInConnectionCount = (from b in InConnectionLst_var where (b.DataType == BlockConnectionDataTyp.dig_type) select b).Count();
            // Each connection gets this block as parent, so it can reach the values of the block
            // it belongs to.
            foreach (umsrBlockConnection c in InConnectionLst_var)
                c.parentblock = this;
            foreach (umsrBlockConnection c in OutConnectionLst_var)
                c.parentblock = this;
            InConnectionList = InConnectionLst_var.ToArray();
            OutConnectionList = OutConnectionLst_var.ToArray();
            InternVariableList = InternVariablevar.ToArray();
        }

        /// <summary>
        /// Selector 0 is the visible bit and selector 1 is the block id, read as true when
        /// non-zero; other selectors return false and leave val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 0x0001) != 0;
                    return true;
                case 1:
                    val = block_id_var != 0;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Same selectors as the bool overload; the visible bit becomes 1 or 0.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 0x0001) != 0) ? 1 : 0;
                    return true;
                case 1:
                    val = block_id_var;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Same selectors as the bool overload; the block id converts to float.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 0x0001) != 0) ? 1.0f : 0f;
                    return true;
                case 1:
                    val = block_id_var;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Unknown selectors give 0, which cannot be told apart from a real zero value.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return ((DigiStateIn & 0x0001) != 0) ? 1.0 : 0;
                case 1:
                    return block_id_var;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Changing bit 0 only updates DigiStateIn locally, while selector 1 goes through the
        /// block_id_var setter and reaches the device at once.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    // A bool drives the numeric input as 1 or 0.
                    block_id_var = val ? 1 : 0;
                    break;
                default:
                    return;
            }
            
        }
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    // Any non-zero int sets the visible bit.
                    if ((val) != 0)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    block_id_var = val;
                    break;
                default:
                    return;
            }

        }
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if ((val) != 0.0f)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    // The cast drops the fraction, e.g. 2.9f becomes block id 2.
                    block_id_var = (int)val;
                    break;
                default:
                    return;
            }

        }

        /// <summary>
        /// Sends one input's current value to the device: selector 0 sends all of DigiStateIn to
        /// its address offset, and selector 1 sends the four-byte block id to 0x44.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to one second for the shared data-update lock and, if that fails, skips the
            // write silently.
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;
            try
            {
                byte[] ba = null;
                int addr = 0;
                switch (valsel)
                {
                    case 0:
                        ba = System.BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 1:
                        ba = System.BitConverter.GetBytes(block_id_var);
                        addr = block_id_var_memaddr;
                        break;
                    default:
                        // Returning from inside try still runs finally, so the lock is released
                        // for unknown selectors as well.
                        return;
                }
                if (ba != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + addr), (uint)ba.Length, ba);
                
            }
            finally
            {
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }
        /// <summary>
        /// Selector 0 is the output bit, 16 its inverse and 200 the block Status, with any non-zero
        /// Status meaning true; other selectors return false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateOut & 0x0001) != 0;
                    return true;
                case 16:
                    val = (DigiStateOut & 0x0001) == 0;
                    return true;
                case 200:
                    val = (this.Status != 0);
                    return true;
            }
            return false;
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateOut & 0x0001) != 0) ? 1 : 0;
                    return true;
                case 16:
                    val = ((DigiStateOut & 0x0001) == 0) ? 1 : 0;
                    return true;
                case 200:
                    val = this.Status;
                    return true;
            }
            return false;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateOut & 0x0001) != 0) ? 1.0f : 0f;
                    return true;
                case 16:
                    // Inverse of bit 0, e.g. DigiStateOut 0x0001 gives 0f.
                    val = ((DigiStateOut & 0x0001) != 0) ? 0f : 1.0f;
                    return true;
                case 200:
                    val = this.Status;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Declares the type for each output selector that GetConValue serves; unknown selectors
        /// report No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 200:
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Types for the two input selectors used by the In overloads; unknown selectors report No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }

  
    }
}
