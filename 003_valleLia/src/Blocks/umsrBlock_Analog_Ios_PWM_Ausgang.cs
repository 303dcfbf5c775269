/*
 * Models a PWM output block of the analog I/O group whose values mirror block memory on a device.
 * It keeps six 4-byte values (freq, x, ch, pwm, pre_freq, pre_duty) and three input connections.
 * InitBlockDetails loads values plus connection bytes, BlockDataDetailsUpdate refreshes only the
 * values with change notification, and GetBlockDetails writes the same layout back out. Property
 * setters and WriteInValaue send single values to the device at Id * 200 plus the value's offset.
 * Selectors 0 to 2 address the enable bit, freq and x inputs, while output selectors 0x26 and 0xc8
 * read pwm and Status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using valleLia.Config;
using valleLia.umsrSystem;
using valleLia.Resources;
using System.Threading;
using norvavan;

namespace valleLia.Blocks
{
    public class umsrBlock_Analog_Ios_PWM_Ausgang : umsrBlock
    {
        protected override string GetInitStatusDescription(byte code)
        {
            // Only status code 0x10 gets a block-specific localized text; every other code falls
            // back to the base description.
            if (code == 0x10)
            {
                return API_Strings.ResourceManager.GetString("BF_analog_ios__PWM_AUSGANG__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
            }
            return base.GetInitStatusDescription(code);
        }

        /// <summary>
        /// Each backing field is paired with its memory offset, and the offsets rise by 4 in the
        /// same order the values are serialized. The property setters repeat these offsets as
        /// literals, so a change here must be mirrored there.
        /// </summary>
        private int _freq_var = 10000;
        public int freq_var_memaddr = 80;
        private float _x_var = 0;
        public int x_var_memaddr = 84;
        private int _ch_var = 100;
        public int ch_var_memaddr = 88;
        private float _pwm_var = 0;
        public int pwm_var_memaddr = 92;
        private int _pre_freq_var = 0;
        public int pre_freq_var_memaddr = 96;
        private int _pre_duty_var = 0;
        public int pre_duty_var_memaddr = 100;
        /// <summary>
        /// The enable input is digital and bound to bit 0 of DigiStateIn. Its BlockId/ValSel byte
        /// pair sits at connection offset 104, directly after the last 4-byte value at 100.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_analog_ios__PWM_AUSGANG__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable", conection_mem_offset_addr = 104, var_mem_offset_addr = 60, ConID = 0 };
        public override bool HasEnableFunctionIn { get; set; } = true;
        /// <summary>
        /// Freq and x are numeric inputs without a diagram line. Their connection byte pairs follow
        /// at 106 and 108, matching the order of the trailing bytes in InitBlockDetails and
        /// GetBlockDetails.
        /// </summary>
        public umsrBlockConnection Freq_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "10000", ShowDiagramLine = false, Desc = API_Strings.BF_analog_ios__PWM_AUSGANG__nin__FREQ__Desc, BindingVar = "freq_var", BindingConnectionVar = "Freq_Connection", InIndex = 1, IsIn = true, Label = "Freq", conection_mem_offset_addr = 106, var_mem_offset_addr = 80, ConID = 35 };
        public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_analog_ios__PWM_AUSGANG__nin__X__Desc, BindingVar = "x_var", BindingConnectionVar = "X_Connection", InIndex = 2, IsIn = true, Label = "x", conection_mem_offset_addr = 108, var_mem_offset_addr = 84, ConID = 36 };
        /// <summary>
        /// ConID 38 equals 0x26, the selector that GetConValue and GetOutConnectionDataTyp use for
        /// the pwm value.
        /// </summary>
        public umsrBlockConnection Pwm_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Pwm_OutConnection", Desc = API_Strings.BF_analog_ios__PWM_AUSGANG__nout__PWM__Desc, BindingVar = "pwm_var", InIndex = 38, IsIn = true, Label = "pwm", var_mem_offset_addr = 92, ConID = 38 };
        /// <summary>
        /// These three internal variables are read-only descriptors; InitConnektionLists puts them
        /// into InternVariableList.
        /// </summary>
        public umsrInternVarDesc Ch_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "100", BindingConnectionVar = "Ch_InternVarDesc", Desc = "", BindingVar = "ch_var", CanEdit = false, Label = "ch" };
        public umsrInternVarDesc Pre_Freq_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Pre_Freq_InternVarDesc", Desc = "", BindingVar = "pre_freq_var", CanEdit = false, Label = "pre_freq" };
        public umsrInternVarDesc Pre_Duty_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Pre_Duty_InternVarDesc", Desc = "", BindingVar = "pre_duty_var", CanEdit = false, Label = "pre_duty" };

        public umsrBlock_Analog_Ios_PWM_Ausgang(umsrDevice dev) : base(dev)
        {
            // Id keeps whatever the base class gives it; only defaults are applied.
            this.SetDefaults();
        }

        public umsrBlock_Analog_Ios_PWM_Ausgang(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            this.SetDefaults();
            // SetDefaults already ran InitByExtCode with the previous ExtCode, so it is run again
            // once the requested ExtCode is stored.
            this.MetaInfo.ExtCode = ExtCode;
            this.InitByExtCode();
        }

        public umsrBlock_Analog_Ios_PWM_Ausgang(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            this.Id = id;
            // SetDefaults must come before BlockInit because it rebuilds the connection lists and
            // resets every input BlockId to 0xff. In the reverse order the loaded connections
            // would be wiped.
            this.SetDefaults();
            this.BlockInit(id, ba);
            this.InitByExtCode();
        }

        public override void SetDefaults()
        {
            this.UseGPIOPin = true;
            this.GPIOPinDesc = "GPIO für den Frequenzausgang.";
            DataLength = 0x02C;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOG_IOS;
            BlockName = API_Strings.BFGroup__analog_ios__Name;
            BlockLabel = "a";
            BlockDesc = API_Strings.BFGroup__analog_ios__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_PWM_AUSGANG;
            Name = API_Strings.BF_analog_ios__PWM_AUSGANG__Name;
            Desc = API_Strings.BF_analog_ios__PWM_AUSGANG__Desc;
            Label = "pwm";
            SymbolFile = "block_image2/pwm_gen.png";
            SymbolFileOrg = "block_image2/pwm_gen.png";
            // Besides descriptive text, this fixes the block's data length, codes and symbol
            // image, and marks it as a real I/O block that uses a GPIO pin.
            ValueVataTyp = 0x50;
            IsRealIO = true;

            // Format is later used by GetBlockValueText as the number of decimal places for the
            // pwm value.
            this.MetaInfo.Format = 3;
            this.MetaInfo.Name = API_Strings.BF_analog_ios__PWM_AUSGANG__DefaultName;
            this.MetaInfo.PosX = 0;
            this.MetaInfo.PosY = 0;
            this.MetaInfo.ImgAlt = 0;
            this.MetaInfo.SizeY = 100;
            this.MetaInfo.Unit = "";
            this.MetaInfo.Setting = 0xffff;

            this.Param = 0;

            // Param was just zeroed, so the bit-field view, if present, is told to refresh both
            // Do_Cali and Filter.
            this.ParamBitField?.AllPropertychanged();
            this.DigiStateIn = 0;
            this.DigiStateIn = 0;
            // These go through the property setters, so a value that differs from the current
            // field is also sent to the device when Device and its commands exist. Equal values
            // return early without a write.
            this.freq_var = 10000;
            this.x_var = 0f;
            this.ch_var = 100;
            this.pwm_var = 0f;
            this.pre_freq_var = 0;
            this.pre_duty_var = 0;

            // Rebuilding the lists leaves all three inputs unconnected (BlockId 0xff, ValSel 0).
            this.InitConnektionLists();
            this.InitByExtCode();
        }

        /// <summary>
        /// Reads 30 bytes from ba starting at pos and advances pos past them. The six values come
        /// first as 4-byte fields, followed by BlockId/ValSel pairs for enable, freq and x.
        /// Example: pos 10 reads values from 10 to 33 and connection bytes from 34 to 39, leaving
        /// pos at 40. Values go straight into backing fields, so nothing is notified or written to
        /// the device. The caller must supply at least pos + 30 bytes, or BitConverter or the
        /// indexer throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            this._freq_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            this._x_var = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            this._ch_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            this._pwm_var = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            this._pre_freq_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            this._pre_duty_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            Enable_Connection.BlockId = ba[pos];
            pos++;
            Enable_Connection.ValSel = ba[pos];
            pos++;
            Freq_Connection.BlockId = ba[pos];
            pos++;
            Freq_Connection.ValSel = ba[pos];
            pos++;
            X_Connection.BlockId = ba[pos];
            pos++;
            X_Connection.ValSel = ba[pos];
            pos++;
        }

        /// <summary>
        /// Reads only the 24 value bytes, in the same order as InitBlockDetails, and skips the
        /// connection bytes. Each value raises a change notification only when it differs from the
        /// stored one. Backing fields are assigned directly, so an update from the device is never
        /// echoed back to it.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int ival = 0;
            float fval = 0;

            ival = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (this._freq_var != ival)
            {
                this._freq_var = ival;
                OnPropertyChanged("freq_var");
            }

            fval = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            if (this._x_var != fval)
            {
                this._x_var = fval;
                OnPropertyChanged("x_var");
            }
            ival = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (this._ch_var != ival)
            {
                this._ch_var = ival;
                OnPropertyChanged("ch_var");
            }
            fval = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            if (this._pwm_var != fval)
            {
                this._pwm_var = fval;
                OnPropertyChanged("pwm_var");
            }
            ival = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (this._pre_freq_var != ival)
            {
                this._pre_freq_var = ival;
                OnPropertyChanged("pre_freq_var");
            }
            ival = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (this._pre_duty_var != ival)
            {
                this._pre_duty_var = ival;
                OnPropertyChanged("pre_duty_var");
            }

        }

        /// <summary>
        /// Mirror of InitBlockDetails, writing the same 30-byte layout in the same order. Each
        /// GetBytes of an int or float yields exactly 4 bytes, which matches the fixed pos + 4
        /// steps.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            Byte[] barr;
            barr = BitConverter.GetBytes(freq_var);
            Buffer.BlockCopy(barr, 0, ba, pos, barr.Length);
            pos = pos + 4;
            barr = BitConverter.GetBytes(x_var);
            Buffer.BlockCopy(barr, 0, ba, pos, barr.Length);
            pos = pos + 4;
            barr = BitConverter.GetBytes(ch_var);
            Buffer.BlockCopy(barr, 0, ba, pos, barr.Length);
            pos = pos + 4;
            barr = BitConverter.GetBytes(pwm_var);
            Buffer.BlockCopy(barr, 0, ba, pos, barr.Length);
            pos = pos + 4;
            barr = BitConverter.GetBytes(pre_freq_var);
            Buffer.BlockCopy(barr, 0, ba, pos, barr.Length);
            pos = pos + 4;
            barr = BitConverter.GetBytes(pre_duty_var);
            Buffer.BlockCopy(barr, 0, ba, pos, barr.Length);
            pos = pos + 4;
        
            ba[pos] = Enable_Connection.BlockId;
            pos++;
            ba[pos] = Enable_Connection.ValSel;
            pos++;
            ba[pos] = Freq_Connection.BlockId;
            pos++;
            ba[pos] = Freq_Connection.ValSel;
            pos++;
            ba[pos] = X_Connection.BlockId;
            pos++;
            ba[pos] = X_Connection.ValSel;
            pos++;
       }

        public bool digin_Enable
        {
            get { return (this.DigiStateIn & 0x01) != 0; }
            set
            {
                // Notifies only on a real change. The 0xfffe mask clears bit 0 and keeps the other
                // input bits. It only changes local state; WriteInValaue(0) is what sends
                // DigiStateIn to the device.
                bool bitval = (this.DigiStateIn & 0x01) != 0;
                if (value != bitval)
                {
                    if (value)
                    {
                        this.DigiStateIn |= 0x0001;
                    }
                    else
                    {
                        this.DigiStateIn &= 0xfffe;
                    }
                    this.OnPropertyChanged("digin_Enable");
                }
            }
        }

        public override bool IsEnableInSet
        {
            get { return this.DigiStateIn_Bit0 != 0; }
            // Assignments are ignored, so this value only follows DigiStateIn_Bit0.
            set { return; }
        }


        #region BLOCK_CONFIG_FIELDS

        /// <summary>
        /// Each setter below follows the same pattern. It returns on an unchanged value, otherwise
        /// sends 4 bytes to address Id * 200 + offset, then stores the value and notifies. Example:
        /// Id 3 writes freq to 3 * 200 + 80 = 680. Without a Device or commands, only the local
        /// field changes.
        /// </summary>
        public int freq_var
        {
            get
            {
                return _freq_var;
            }
            set
            {
                if (_freq_var == value)
                    return;
                if (this.Device != null && this.Device.commands != null)
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id) * 200 + 80, (uint)4, BitConverter.GetBytes(value));
                _freq_var = value;
                OnPropertyChanged("freq_var");
            }
        }

        public float x_var
        {
            get
            {
                return _x_var;
            }
            set
            {
                if (_x_var == value)
                    return;
                if (this.Device != null && this.Device.commands != null)
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id) * 200 + 84, (uint)4, BitConverter.GetBytes(value));
                _x_var = value;
                OnPropertyChanged("x_var");
            }
        }

        public int ch_var
        {
            get
            {
                return _ch_var;
            }
            set
            {
                if (_ch_var == value)
                    return;
                if (this.Device != null && this.Device.commands != null)
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id) * 200 + 88, (uint)4, BitConverter.GetBytes(value));
                _ch_var = value;
                OnPropertyChanged("ch_var");
            }
        }

        public float pwm_var
        {
            get
            {
                return _pwm_var;
            }
            set
            {
                if (_pwm_var == value)
                    return;
                if (this.Device != null && this.Device.commands != null)
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id) * 200 + 92, (uint)4, BitConverter.GetBytes(value));
                _pwm_var = value;
                OnPropertyChanged("pwm_var");
            }
        }

        public int pre_freq_var
        {
            get
            {
                return _pre_freq_var;
            }
            set
            {
                if (_pre_freq_var == value)
                    return;
                if (this.Device != null && this.Device.commands != null)
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id) * 200 + 96, (uint)4, BitConverter.GetBytes(value));
                _pre_freq_var = value;
                OnPropertyChanged("pre_freq_var");
            }
        }

        public int pre_duty_var
        {
            get
            {
                return _pre_duty_var;
            }
            set
            {
                if (_pre_duty_var == value)
                    return;
                if (this.Device != null && this.Device.commands != null)
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id) * 200 + 100, (uint)4, BitConverter.GetBytes(value));
                _pre_duty_var = value;
                OnPropertyChanged("pre_duty_var");
            }
        }
        #endregion

        /// <summary>
        /// Builds the connection arrays and counts from the descriptors above. With the shown data
        /// types that gives 2 numeric inputs (freq int, x float), 1 digital input, 1 numeric output
        /// and 0 digital outputs. Parent links are set on inputs and outputs but not on internal
        /// variables. Only the inputs are reset to unconnected; Pwm_OutConnection keeps its
        /// BlockId.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> varlist = new List<umsrInternVarDesc>();
            Enable_Connection.BlockId = 0xff;
            Enable_Connection.ValSel = 0;
            inlist.Add(Enable_Connection);
            Freq_Connection.BlockId = 0xff;
            Freq_Connection.ValSel = 0;
            inlist.Add(Freq_Connection);
            X_Connection.BlockId = 0xff;
            X_Connection.ValSel = 0;
            inlist.Add(X_Connection);
            outlist.Add(Pwm_OutConnection);
            varlist.Add(Ch_InternVarDesc);
            varlist.Add(Pre_Freq_InternVarDesc);
            varlist.Add(Pre_Duty_InternVarDesc);
            NumericOutConnectionCount = outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            foreach (var o in inlist)
                o.parentblock = this;
            foreach (var o in outlist)
                o.parentblock = this;
            InConnectionList = inlist.ToArray();
            OutConnectionList = outlist.ToArray();
            InternVariableList = varlist.ToArray();
        }


        #region  IBlockInterface
        /// <summary>
        /// Selectors 0, 1 and 2 match the InIndex of the enable, freq and x connections. Unknown
        /// selectors return false and leave val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (this.DigiStateIn & 0x01) != 0; return true;           
                case 1: val = this.freq_var != 0; return true; 
                case 2: val = this.x_var != 0.0f; return true; 
                default: return false;
            }
        }
        public override bool GetInConValue(int valsel, ref int val)
        {

            switch (valsel)
            {
                case 0: val = (this.DigiStateIn & 0x01) != 0 ? 1 : 0; return true; 
                case 1: val = (int)this.freq_var; return true; 
                // The cast truncates toward zero, so x 2.7 yields 2 and -2.7 yields -2.
                case 2: val = (int)this.x_var; return true; 
                default: return false;
            }
       }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (this.DigiStateIn & 0x01) != 0 ? 1.0f : 0.0f; return true; 
                case 1: val = (float)this.freq_var; return true; 
                case 2: val = (float)this.x_var; return true; 
                default: return false;
            }
        }
        /// <summary>
        /// Unknown selectors also return 0.0, which cannot be told apart from a real zero input.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return (this.DigiStateIn & 0x01) != 0 ? 1.0 : 0.0; 
                case 1: return this.freq_var; 
                case 2: return this.x_var; 
                default: return 0.0;
            }
        }
        // Set connection var by type
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    // Sets the enable bit on DigiStateIn directly, bypassing digin_Enable. Freq
                    // and x go through their setters and are therefore also sent to the device
                    // when they change.
                    if (val) { this.DigiStateIn |= 0x0001; } else { DigiStateIn &= 0xfffe; } ;
                    break;
                case 1: this.freq_var = val ? 1 : 0;
                    break;
                case 2: this.x_var = val ? 1 : 0;
                    break;
                default: return;
            }
        }

        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0) { this.DigiStateIn |= 0x0001; } else { DigiStateIn &= 0xfffe; } ;
                    break;
                case 1: this.freq_var = (int)val;
                    break;
                case 2: this.x_var = (int)val;
                    break;
                default: return;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0) { this.DigiStateIn |= 0x0001; } else { DigiStateIn &= 0xfffe; } ;
                    break;
                // Converting a float to freq truncates toward zero, so 1500.9 becomes 1500.
                case 1: this.freq_var = (int)val;
                    break;
                case 2: this.x_var = (float)val;
                    break;
                default: return;
            }
        }

        public override void WriteInValaue(int valsel)
        {
            // Waits at most 1000 ms for DataUpdateLock. If it is not acquired, the method returns
            // without writing, and the finally block is never reached, so there is no unbalanced
            // Exit.
            if (!Monitor.TryEnter(DataUpdateLock, 1000))
                return;
            try
            {
                byte[] ba = null;
                int addroffset = 0;
                switch (valsel)
                {
                    case 0:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        addroffset = this.DigiStateInAddrOffset;
                        break;
        	        case 1:
                        ba = BitConverter.GetBytes((int)freq_var);
                        addroffset = this.freq_var_memaddr;
                        break;
        	        case 2:
                        ba = BitConverter.GetBytes((float)x_var);
                        addroffset = this.x_var_memaddr;
                        break;
       		    }
                // An unknown selector leaves ba null, so nothing is sent. For the enable bit the
                // byte count follows from whatever type DigiStateIn has.
                if (ba != null)
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id) * 200 + (uint)addroffset, (uint)ba.Length, ba);
            }
            finally
            {
                Monitor.Exit(DataUpdateLock);
            }
            
        }

        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                // 0x26 (38) is the pwm output's ConID; 0xc8 reads the block Status instead of a
                // connection variable.
                case 0x26:
                    val = (this.pwm_var != 0.0f); return true; 
                case 0xc8: val = (this.Status != 0); return true; 
                default: return false;
            }
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0x26:
                    // The cast truncates the pwm float toward zero.
                    val = (int)this.pwm_var; return true; 
                case 0xc8: val = (int)this.Status; return true; 
                default: return false;
            }
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0x26:
                    val = (float)this.pwm_var; return true; 
                case 0xc8: val = (float)this.Status; return true; 
                default: return false;
            }
        }
        /// <summary>
        /// Output types match the selectors in GetConValue: pwm is float and Status is int.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0x26:
                    return BlockConnectionDataTyp.float_type; 
                case 0xc8: return BlockConnectionDataTyp.int_type; 
                default: return BlockConnectionDataTyp.No;
            }

        }
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Input types match the DataType of the enable, freq and x connection descriptors.
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type; 
                case 1: return BlockConnectionDataTyp.int_type; 
                case 2: return BlockConnectionDataTyp.float_type; 
                default: return BlockConnectionDataTyp.No;
            }
        }
        #endregion

        #region Info
        public override string GetBlockValueText()
        {
            // Rounds pwm to MetaInfo.Format decimals (3 after SetDefaults) and appends Unit.
            // Example: 0.12345 becomes "0.123" with the current culture's separator. Math.Round
            // throws if Format is outside 0 to 15.
            return Math.Round((double)this.pwm_var, this.MetaInfo.Format).ToString() + this.MetaInfo.Unit;
        }
        #endregion
    }
}
