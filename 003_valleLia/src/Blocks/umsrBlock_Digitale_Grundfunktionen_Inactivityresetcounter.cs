using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.IO.Ports;
using System.Timers;
using System.Threading;
using System.ComponentModel;
using System.Windows;
using valleLia.Blocks;

namespace valleLia.Blocks
{
 /// <summary>
	/// Inactivity reset counter
	/// </summary>
	/// <version>0</version>
    public class umsrBlock_Digitale_Grundfunktionen_Inactivityresetcounter : umsrBlock
    {
    
        /// <summary>
        /// Status code 16 maps to the block's function-unavailable text; all other codes fall back
        /// to the base descriptions.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
          if (code==16)
            {
	 	return valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__INACTIVITYRESETCOUNTER__Status_FUNCTION_UNAVAILABLE;
            }
          return base.GetInitStatusDescription(code);
        }

        # region in declarations with binding
        /// <summary>
        /// The three digital inputs share the DigiStateIn word at offset 60 and differ only by bit.
        /// Their link bytes sit at 92, 94 and 96, two bytes each for BlockId and ValSel, right
        /// after the last int at 88.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = 
            new umsrBlockConnection() { 
              DataType=BlockConnectionDataTyp.dig_type,
              DefaultValue="0",
              Desc=valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__INACTIVITYRESETCOUNTER__din__ENABLE_Desc,
              BindingVar="DigiStateIn_Bit0",
              BindingConnectionVar="Enable_Connection",
              InIndex=0,
              IsIn=true,
              Label="enable",
              conection_mem_offset_addr=92, 
              var_mem_offset_addr=60, 
              ConID=0
          };

        public override bool HasEnableFunctionIn { get; set; } = true;

        public umsrBlockConnection In_Connection { get; set; } = 
            new umsrBlockConnection() { 
              DataType=BlockConnectionDataTyp.dig_type,
              DefaultValue="0",
              Desc=valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__INACTIVITYRESETCOUNTER__din__IN_Desc,
              RisingEdgeIn=true,
              BindingVar="DigiStateIn_Bit1",
              BindingConnectionVar="In_Connection",
              InIndex=1,
              IsIn=true,
              Label="In",
              conection_mem_offset_addr=94, 
              var_mem_offset_addr=60, 
              ConID=1
          };

        public umsrBlockConnection Reset_Connection { get; set; } = 
            new umsrBlockConnection() { 
              DataType=BlockConnectionDataTyp.dig_type,
              DefaultValue="0",
              Desc=valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__INACTIVITYRESETCOUNTER__din__RESET_Desc,
              RisingEdgeIn=true,
              BindingVar="DigiStateIn_Bit2",
              BindingConnectionVar="Reset_Connection",
              InIndex=2,
              IsIn=true,
              Label="reset",
              conection_mem_offset_addr=96, 
              var_mem_offset_addr=60, 
              ConID=2
          };

        /// <summary>
        /// Numeric inputs carry ConID 32 and 33, but the value accessors address them by InIndex 3
        /// and 4.
        /// </summary>
        public umsrBlockConnection Reset_Time_Connection { get; set; } = 
            new umsrBlockConnection() { 
              DataType=BlockConnectionDataTyp.int_type,
              DefaultValue="1000",
              ShowDiagramLine=false,
              Desc=valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__INACTIVITYRESETCOUNTER__nin__RESET_TIME__Desc,
              BindingVar="reset_time_var",
              BindingConnectionVar="Reset_Time_Connection",
              InIndex=3,
              IsIn=true,
              Label="reset time",
              conection_mem_offset_addr=98, 
              var_mem_offset_addr=68, 
              ConID=32
          };

        public umsrBlockConnection Threshold_Connection { get; set; } = 
            new umsrBlockConnection() { 
              DataType=BlockConnectionDataTyp.int_type,
              DefaultValue="100",
              ShowDiagramLine=false,
              Desc=valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__INACTIVITYRESETCOUNTER__nin__THRESHOLD__Desc,
              BindingVar="threshold_var",
              BindingConnectionVar="Threshold_Connection",
              InIndex=4,
              IsIn=true,
              Label="threshold",
              conection_mem_offset_addr=100, 
              var_mem_offset_addr=72, 
              ConID=33
          };

        #endregion
        #region out declarations with binding
        public umsrBlockConnection Out_OutConnection { get; set; } = 
            new umsrBlockConnection() { 
              DataType=BlockConnectionDataTyp.dig_type,
              DefaultValue="0",
              Desc=valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__INACTIVITYRESETCOUNTER__dout__OUT_Desc,
              BindingVar="DigiStateOut_Bit0",
              BindingConnectionVar="Out_OutConnection",
              InIndex=0,
              IsIn=false,
              Label="Out",
              var_mem_offset_addr=60, 
              ConID=0
          };

        /// <summary>
        /// The inverted output has no storage of its own; valsel 16 is computed from bit 0 of
        /// DigiStateOut in GetConValue.
        /// </summary>
        public umsrBlockConnection NotOut_Connection { get; set; } = 
            new umsrBlockConnection() { 
              DataType=BlockConnectionDataTyp.dig_type,
              DefaultValue="0",
              Desc="Inverted: "+valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__INACTIVITYRESETCOUNTER__dout__OUT_Desc,
              ShowDiagramLine=false,
              IsNot=true,
              BindingVar="DigiStateOut_Bit16",
              BindingConnectionVar="NotOut_OutConnection",
              CanInSet=true,
              InIndex=16,
              IsIn=false,
              Label="",
              var_mem_offset_addr=60, 
              ConID=16
          };

        public umsrBlockConnection Countdown_OutConnection { get; set; } = 
            new umsrBlockConnection() { 
              DataType=BlockConnectionDataTyp.int_type,
              DefaultValue="0",
              BindingConnectionVar="Countdown_OutConnection",
              Desc=valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__INACTIVITYRESETCOUNTER__nout__COUNTDOWN__Desc,
              BindingVar="countdown_var",
              InIndex=34,
              IsIn=true,
              Label="countdown",
              var_mem_offset_addr=76, 
              ConID=34
          };

        public umsrBlockConnection Timecode_OutConnection { get; set; } = 
            new umsrBlockConnection() { 
              DataType=BlockConnectionDataTyp.int_type,
              DefaultValue="0",
              BindingConnectionVar="Timecode_OutConnection",
              Desc=valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__INACTIVITYRESETCOUNTER__nout__TIMECODE__Desc,
              ShowDiagramLine=false,
              BindingVar="timecode_var",
              InIndex=35,
              IsIn=true,
              Label="TimeCode",
              var_mem_offset_addr=80, 
              ConID=35
          };

        public umsrBlockConnection Pulse_Count__OutConnection { get; set; } = 
            new umsrBlockConnection() { 
              DataType=BlockConnectionDataTyp.int_type,
              DefaultValue="0",
              BindingConnectionVar="Pulse_Count__OutConnection",
              Desc=valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__INACTIVITYRESETCOUNTER__nout__PULSE_COUNT___Desc,
              ShowDiagramLine=false,
              BindingVar="pulse_count__var",
              InIndex=36,
              IsIn=true,
              Label="pulse count ",
              var_mem_offset_addr=84, 
              ConID=36
          };

        #endregion
        #region intern var declarations with binding
        public umsrInternVarDesc Interntimecode_InternVarDesc { get; set; } = 
           new umsrInternVarDesc() { 
              DataType=BlockConnectionDataTyp.int_type,
              DefaultValue="0",
              BindingConnectionVar="Interntimecode_InternVarDesc",
              Desc="",
              BindingVar="interntimecode_var",
              CanEdit=false,
              Label="interntimecode"
          };

        #endregion

// DECLIST_START
        private int _countdown_var;
        private int _timecode_var;
        private int _pulse_count__var;
        private int _interntimecode_var;

        /// <summary>
        /// Initial backing values match the DefaultValue strings "1000" and "100", so the first
        /// SetDefaults sees no change.
        /// </summary>
        private int _reset_time_var = 1000;
        /// <summary>
        /// These offsets must equal the var_mem_offset_addr of the matching connection and the
        /// constant in each property setter. They lie 4 apart (68, 72, 76, 80, 84, 88) in the same
        /// order as the serialized ints.
        /// </summary>
        public int reset_time_var_memaddr=68;
        private int _threshold_var = 100;
        public int threshold_var_memaddr=72;
        public int countdown_var_memaddr=76;

        public int timecode_var_memaddr=80;

        public int pulse_count__var_memaddr=84;

        public int interntimecode_var_memaddr=88;

// DECLIST_END
        /// <summary>
        /// Inactivity reset counter    
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_Inactivityresetcounter(valleLia.umsrSystem.umsrDevice dev): base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Inactivity reset counter    
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_Inactivityresetcounter(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            // ExtCode is assigned after SetDefaults, so InitByExtCode is called again to apply it.
            this.MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Inactivity reset counter (from byte array)
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_Inactivityresetcounter(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba): base(dev)
        {
            this.Id = id;
            SetDefaults();
            // BlockInit runs after SetDefaults because SetDefaults resets every input link to
            // BlockId 255 through InitConnektionLists. In the reverse order the links read from ba
            // would be thrown away.
            this.BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Set default values given by UMSR-Settings
        /// </summary>
        public override void SetDefaults()
        {
            // set values
            this.DataLength = 32;  /*length not inclusive length as byte + ExtCode*/
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            BlockName = valleLia.Resources.API_Strings.BFGroup__digitale_grundfunktionen__Name;
            BlockLabel = "d";
		    BlockDesc = valleLia.Resources.API_Strings.BFGroup__digitale_grundfunktionen__Desc;
            this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_INACTIVITYRESETCOUNTER;
            this.Name = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__INACTIVITYRESETCOUNTER__Name;
            this.Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__INACTIVITYRESETCOUNTER__Desc;
            this.Label = "IRC";
            this.SymbolFile = "block_image/inactivityresetcounter.png";
            this.SymbolFileOrg = "block_image/inactivityresetcounter.png";

            this.ValueVataTyp = 0;
            
            this.MetaInfo.Format = 3;
            this.MetaInfo.Name = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__INACTIVITYRESETCOUNTER__DefaultName;
            this.MetaInfo.PosX = 0;
            this.MetaInfo.PosY = 0;
            this.MetaInfo.ImgAlt = 0;
            this.MetaInfo.SizeY = 100;
            this.MetaInfo.Unit = "";
            
            this.MetaInfo.Setting = 0xffff;

            this.Param=0;
            // ParamBitField may not exist yet during construction; it is only notified once
            // created.
            if (this.ParamBitField != null) this.ParamBitField.AllPropertychanged();
            
            this.DigiStateIn = 0; 
            
            DigiStateIn = 0 /*Bin*/; 
            
            // This goes through the property setter. On a fresh block the value already equals
            // 1000 and nothing is sent, but calling SetDefaults on a block with a device and other
            // values writes each default to the device.
            reset_time_var= 1000;
            
            threshold_var= 100;
            
            countdown_var= 0;
            
            timecode_var= 0;
            
            pulse_count__var= 0;
            
            interntimecode_var= 0;
            
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Stored values go straight into the backing fields and bypass the setters, so loading
        /// causes no device write and no PropertyChanged.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Order and widths must match GetBlockDetails exactly: six 4-byte ints (24 bytes),
            // then five BlockId/ValSel byte pairs (10 bytes), 34 bytes from the starting pos.
            // BitConverter and the indexer throw if ba ends early.
            _reset_time_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            _threshold_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            _countdown_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            _timecode_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            _pulse_count__var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            _interntimecode_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            Enable_Connection.BlockId = ba[pos]; pos++;
            Enable_Connection.ValSel = ba[pos]; pos++;
            In_Connection.BlockId = ba[pos]; pos++;
            In_Connection.ValSel = ba[pos]; pos++;
            Reset_Connection.BlockId = ba[pos]; pos++;
            Reset_Connection.ValSel = ba[pos]; pos++;
            Reset_Time_Connection.BlockId = ba[pos]; pos++;
            Reset_Time_Connection.ValSel = ba[pos]; pos++;
            Threshold_Connection.BlockId = ba[pos]; pos++;
            Threshold_Connection.ValSel = ba[pos]; pos++;
        }

        /// <summary>
        /// Reads the same six ints as InitBlockDetails but not the link bytes, so pos advances by
        /// 24. Backing fields are set directly so that cyclic data from the device is never sent
        /// back through the setters, and PropertyChanged fires only for values that differ.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // update cyclic memory data
            Int32 tmp = 0;
            tmp = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_reset_time_var != tmp)
            {
                _reset_time_var = tmp;
                OnPropertyChanged(new PropertyChangedEventArgs("reset_time_var"));
            }
            tmp = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_threshold_var != tmp)
            {
                _threshold_var = tmp;
                OnPropertyChanged(new PropertyChangedEventArgs("threshold_var"));
            }
            tmp = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_countdown_var != tmp)
            {
                _countdown_var = tmp;
                OnPropertyChanged(new PropertyChangedEventArgs("countdown_var"));
            }
            tmp = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_timecode_var != tmp)
            {
                _timecode_var = tmp;
                OnPropertyChanged(new PropertyChangedEventArgs("timecode_var"));
            }
            tmp = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_pulse_count__var != tmp)
            {
                _pulse_count__var = tmp;
                OnPropertyChanged(new PropertyChangedEventArgs("pulse_count__var"));
            }
            tmp = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_interntimecode_var != tmp)
            {
                _interntimecode_var = tmp;
                OnPropertyChanged(new PropertyChangedEventArgs("interntimecode_var"));
            }
        }
        
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Writes the current values in the order InitBlockDetails reads them, and ba needs 34
            // free bytes from pos. BitConverter uses host byte order, which is little-endian on
            // the usual .NET platforms.
            Byte[] bytes = BitConverter.GetBytes(reset_time_var);
            System.Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(threshold_var);
            System.Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(countdown_var);
            System.Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(timecode_var);
            System.Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(pulse_count__var);
            System.Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            bytes = BitConverter.GetBytes(interntimecode_var);
            System.Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;

            ba[pos] = Enable_Connection.BlockId; pos++;
            ba[pos] = Enable_Connection.ValSel; pos++;
            ba[pos] = In_Connection.BlockId; pos++;
            ba[pos] = In_Connection.ValSel; pos++;
            ba[pos] = Reset_Connection.BlockId; pos++;
            ba[pos] = Reset_Connection.ValSel; pos++;
            ba[pos] = Reset_Time_Connection.BlockId; pos++;
            ba[pos] = Reset_Time_Connection.ValSel; pos++;
            ba[pos] = Threshold_Connection.BlockId; pos++;
            ba[pos] = Threshold_Connection.ValSel; pos++;
        }

        #region in bool properties

        /// <summary>
        /// Enable in_param 'digin_Enable'
        /// </summary>
        public bool digin_Enable
        {
            get {    return ((DigiStateIn & 0x01) != 0); }
            set {
                // Only a real change of the bit raises PropertyChanged. 0xFFFE clears bit 0 and
                // keeps bits 1 to 15.
                bool tmp = (DigiStateIn & 0x01) != 0; if (value != tmp) {
                    if (value) this.DigiStateIn |=  0x01; 
                    else this.DigiStateIn &= 0xFFFE;
                    OnPropertyChanged("digin_Enable");
                }
            }
        }

        /// <summary>
        /// Derived from bit 0 of the input word; assignments are ignored.
        /// </summary>
        public override bool IsEnableInSet { 
            get {    return (DigiStateIn_Bit0!=0); }
            set {    }
        }

        /// <summary>
        /// In in_param 'digin_In'
        /// </summary>
        public bool digin_In
        {
            get {    return ((DigiStateIn & 0x02) != 0); }
            set {
                bool tmp = (DigiStateIn & 0x02) != 0; if (value != tmp) {
                    if (value) this.DigiStateIn |=  0x02; 
                    else this.DigiStateIn &= 0xFFFD;
                    OnPropertyChanged("digin_In");
                }
            }
        }

        /// <summary>
        /// Reset in_param 'digin_Reset'
        /// </summary>
        public bool digin_Reset
        {
            get {    return ((DigiStateIn & 0x04) != 0); }
            set {
                bool tmp = (DigiStateIn & 0x04) != 0; if (value != tmp) {
                    if (value) this.DigiStateIn |=  0x04; 
                    else this.DigiStateIn &= 0xFFFB;
                    OnPropertyChanged("digin_Reset");
                }
            }
        }
        #endregion

        #region out bool properties

        /// <summary>
        /// Out [out]
        /// </summary>
        public bool digout_Out => ((DigiStateOut&0x1)!=0)/* Bit 0 */;

        #endregion

        #region in int properties

        /// <summary>
        /// Reset time
        /// </summary>
        public int reset_time_var 
        {
            get {    return _reset_time_var; }
            set {  
                // Equal values return early, so neither a device command nor PropertyChanged is
                // sent.
                if (_reset_time_var == value) return;
                // The device is written before the local field, at Id * 200 + 68; for block Id 3
                // that is 668. Without a device or command channel only the local value changes.
                if (Device != null && Device.commands != null) 
                    Device.commands.umsr_BlockSetBlockConfig(
                        this.Id * 200u + 68u, (uint)4, BitConverter.GetBytes(value));
                _reset_time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("reset_time_var"));
            }
        }

        /// <summary>
        /// Threshold
        /// </summary>
        public int threshold_var 
        {
            get {    return _threshold_var; }
            set {  
                if (_threshold_var == value) return;
                if (Device != null && Device.commands != null) 
                    Device.commands.umsr_BlockSetBlockConfig(
                        this.Id * 200u + 72u, (uint)4, BitConverter.GetBytes(value));
                _threshold_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("threshold_var"));
            }
        }

        #endregion

        #region out int properties
        /// <summary>
        /// Countdown
        /// </summary>
        public int countdown_var 
        {
            get {    return _countdown_var; }
            set {  
                if (_countdown_var == value) return;
                if (Device != null && Device.commands != null) 
                    Device.commands.umsr_BlockSetBlockConfig(
                        this.Id * 200u + 76u, (uint)4, BitConverter.GetBytes(value));
                _countdown_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("countdown_var"));
            }
        }
        /// <summary>
        /// Time code
        /// </summary>
        public int timecode_var 
        {
            get {    return _timecode_var; }
            set {  
                if (_timecode_var == value) return;
                if (Device != null && Device.commands != null) 
                    Device.commands.umsr_BlockSetBlockConfig(
                        this.Id * 200u + 80u, (uint)4, BitConverter.GetBytes(value));
                _timecode_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("timecode_var"));
            }
        }
        /// <summary>
        /// Pulse count
        /// </summary>
        public int pulse_count__var 
        {
            get {    return _pulse_count__var; }
            set {  
                if (_pulse_count__var == value) return;
                if (Device != null && Device.commands != null) 
                    Device.commands.umsr_BlockSetBlockConfig(
                        this.Id * 200u + 84u, (uint)4, BitConverter.GetBytes(value));
                _pulse_count__var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("pulse_count__var"));
            }
        }

        /// <summary>
        /// Internal time code
        /// </summary>
        public int interntimecode_var 
        {
            get {    return _interntimecode_var; }
            set {  
                if (_interntimecode_var == value) return;
                if (Device != null && Device.commands != null) 
                    Device.commands.umsr_BlockSetBlockConfig(
                        this.Id * 200u + 88u, (uint)4, BitConverter.GetBytes(value));
                _interntimecode_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("interntimecode_var"));
            }
        }

        #endregion

        public void InitConnektionLists()
        {
            List<umsrBlockConnection> ins = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outs = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internvars = new List<umsrInternVarDesc>();

            // Every call resets each input to BlockId 255 and ValSel 0. SetDefaults calls this, so
            // it must come before links are loaded from a byte array.
            Enable_Connection.BlockId = 255;
            Enable_Connection.ValSel = 0;
            // The add order fixes InConnectionList positions 0 to 4, which must match each InIndex
            // and the valsel cases of GetInConValue and SetInConValue.
            ins.Add(Enable_Connection);
            In_Connection.BlockId = 255;
            In_Connection.ValSel = 0;
            ins.Add(In_Connection);
            Reset_Connection.BlockId = 255;
            Reset_Connection.ValSel = 0;
            ins.Add(Reset_Connection);
            Reset_Time_Connection.BlockId = 255;
            Reset_Time_Connection.ValSel = 0;
            ins.Add(Reset_Time_Connection);
            Threshold_Connection.BlockId = 255;
            Threshold_Connection.ValSel = 0;
            ins.Add(Threshold_Connection);
            // Output positions 0 to 4 here differ from the valsel numbers 0, 16, 34, 35 and 36,
            // which follow ConID.
            outs.Add(Out_OutConnection);
            outs.Add(NotOut_Connection);
            outs.Add(Countdown_OutConnection);
            outs.Add(Timecode_OutConnection);
            outs.Add(Pulse_Count__OutConnection);
            internvars.Add(Interntimecode_InternVarDesc);
            
            // With these connections the counts are 3 numeric and 2 digital outputs, and 2 numeric
            // and 3 digital inputs. The inverted output counts as digital.
            this.NumericOutConnectionCount = outs.Where<umsrBlockConnection>(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = ins.Where<umsrBlockConnection>(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            
            this.DigitalOutConnectionCount = outs.Where<umsrBlockConnection>(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            this.DigitalInConnectionCount = ins.Where<umsrBlockConnection>(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Only the connections get parentblock; the internal variable description is left
            // unchanged.
            foreach(umsrBlockConnection v in ins) v.parentblock = this;
            foreach(umsrBlockConnection v in outs) v.parentblock = this;
            
            this.InConnectionList = ins.ToArray();
            this.OutConnectionList = outs.ToArray();
            this.InternVariableList = internvars.ToArray();
        }

        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            { 
                case 0: // Enable
                    val = ((DigiStateIn & 0x01) != 0);
                    return true; 
                case 1: // In
                    val = ((DigiStateIn & 0x02) != 0);
                    return true; 
                case 2: // Reset
                    val = ((DigiStateIn & 0x04) != 0);
                    return true; 
                case 3: // Reset_Time
                    // A numeric input read as bool is true for any nonzero value.
                    val = (reset_time_var!=0);
                    return true; 
                case 4: // Threshold
                    val = (threshold_var!=0);
                    return true; 
                // An unknown valsel returns false and leaves val untouched.
                default: return false;
            }
        }
        
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            { 
                case 0: // Enable
                    val = ((DigiStateIn & 0x01) != 0)?1:0;
                    return true; 
                case 1: // In
                    val = ((DigiStateIn & 0x02) != 0)?1:0;
                    return true; 
                case 2: // Reset
                    val = ((DigiStateIn & 0x04) != 0)?1:0;
                    return true; 
                case 3: // Reset_Time
                    val = reset_time_var;
                    return true; 
                case 4: // Threshold
                    val = threshold_var;
                    return true; 
                default: return false;
            }
        }
        
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            { 
                case 0: // Enable
                    val = ((DigiStateIn & 0x01) != 0)?1.0f:0;
                    return true; 
                case 1: // In
                    val = ((DigiStateIn & 0x02) != 0)?1.0f:0;
                    return true; 
                case 2: // Reset
                    val = ((DigiStateIn & 0x04) != 0)?1.0f:0;
                    return true; 
                case 3: // Reset_Time
                    // The int converts to float exactly only up to 16777216 (2^24); larger values
                    // are rounded.
                    val = reset_time_var;
                    return true; 
                case 4: // Threshold
                    val = threshold_var;
                    return true; 
                default: return false;
            }
        }

        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            { 
                case 0: // Enable
                    return ((DigiStateIn & 0x01) != 0)?1.0f:0;
                case 1: // In
                    return ((DigiStateIn & 0x02) != 0)?1.0f:0;
                case 2: // Reset
                    return ((DigiStateIn & 0x04) != 0)?1.0f:0;
                case 3: // Reset_Time
                    return reset_time_var;
                case 4: // Threshold
                    return threshold_var;
                // An unknown valsel returns 0, which cannot be told apart from a real zero input.
                default: return 0;
            }
        }

        public override void SetInConValue(int valsel, bool val) 
        {
            switch (valsel)
            { 
                case 0: // Enable
                    if(val) DigiStateIn |= 0x01; 
                    else DigiStateIn &= 0xFFFE; 
                    break; 
                case 1: // In
                    if(val) DigiStateIn |= 0x02; 
                    else DigiStateIn &= 0xFFFD; 
                    break; 
                case 2: // Reset
                    if(val) DigiStateIn |= 0x04; 
                    else DigiStateIn &= 0xFFFB; 
                    break; 
                case 3: // Reset_Time
                    // A bool on a numeric input becomes 1 or 0, so true sets the reset time to 1.
                    this.reset_time_var = val?1:0;
                    break; 
                case 4: // Threshold
                    this.threshold_var = val?1:0;
                    break; 
                // An unknown valsel is ignored.
                default: break;
            }
        }
        
        public override void SetInConValue(int valsel, int val) 
        {
            switch (valsel)
            { 
                case 0: // Enable
                    if(val!=0) DigiStateIn |= 0x01; 
                    else DigiStateIn &= 0xFFFE; 
                    break; 
                case 1: // In
                    if(val!=0) DigiStateIn |= 0x02; 
                    else DigiStateIn &= 0xFFFD; 
                    break; 
                case 2: // Reset
                    if(val!=0) DigiStateIn |= 0x04; 
                    else DigiStateIn &= 0xFFFB; 
                    break; 
                case 3: // Reset_Time
                    this.reset_time_var = val;
                    break; 
                case 4: // Threshold
                    this.threshold_var = val;
                    break; 
                default: break;
            }
        }
        
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            { 
                case 0: // Enable
                    if(val!=0) DigiStateIn |= 0x01; 
                    else DigiStateIn &= 0xFFFE; 
                    break; 
                case 1: // In
                    if(val!=0) DigiStateIn |= 0x02; 
                    else DigiStateIn &= 0xFFFD; 
                    break; 
                case 2: // Reset
                    if(val!=0) DigiStateIn |= 0x04; 
                    else DigiStateIn &= 0xFFFB; 
                    break; 
                case 3: // Reset_Time
                    // The cast truncates toward zero: 2.9f becomes 2 and -2.9f becomes -2.
                    this.reset_time_var = (int)val;
                    break; 
                case 4: // Threshold
                    this.threshold_var = (int)val;
                    break; 
                default: break;
            }
        }

        public override void WriteInValaue(int valsel)
        {
            // Waits at most 1000 ms for the lock that all blocks share and silently drops the
            // write on timeout. The return sits before try, so Monitor.Exit only runs when the
            // lock was actually taken.
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return; // lock not free within a second -> skip the write
            try
            {
                byte[] wdata = null;
                int MemAddr_wdata = 0;
                switch (valsel)
                { 
                    // Enable, In and Reset share one DigiStateIn word, so writing any of them
                    // sends the whole word, including the other two bits.
                    case 0: //Enable
                        // The byte count follows the type of DigiStateIn and is passed on as the
                        // write length.
                        wdata = BitConverter.GetBytes(DigiStateIn);
                        MemAddr_wdata = this.DigiStateInAddrOffset;
                        break;
                    case 1: //In
                        wdata = BitConverter.GetBytes(DigiStateIn);
                        MemAddr_wdata = this.DigiStateInAddrOffset;
                        break;
                    case 2: //Reset
                        wdata = BitConverter.GetBytes(DigiStateIn);
                        MemAddr_wdata = this.DigiStateInAddrOffset;
                        break;
                    case 3: //Reset_Time
                        wdata = BitConverter.GetBytes(reset_time_var);
                        MemAddr_wdata = this.reset_time_var_memaddr;
                        break;
                    case 4: //Threshold
                        wdata = BitConverter.GetBytes(threshold_var);
                        MemAddr_wdata = this.threshold_var_memaddr;
                        break;
                    default: break;
                }
                // Each block Id owns a window of 200 addresses; Threshold on block Id 2 goes to 2
                // * 200 + 72 = 472.
                if (wdata != null) Device.commands.umsr_BlockSetBlockConfig(
                    this.Id * 200u + (UInt32)MemAddr_wdata, (UInt32)wdata.Length,wdata);
            }
            finally { Monitor.Exit(umsrBlock.DataUpdateLock); }
        }


        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            { 
                // Status 200 lies outside the connection numbering; as bool it is true for any
                // nonzero status.
                case 200: // Status
                    val = (this.Status !=0); return true;
                case 0: // Out
                    val = ((DigiStateOut & 0x01) != 0);
                    return true; 
                case 16: // NotOut
                    val = ((DigiStateOut & 0x01) == 0);
                    return true; 
                case 34: // Countdown
                    val = (countdown_var!=0);
                    return true; 
                case 35: // Timecode
                    val = (timecode_var!=0);
                    return true; 
                case 36: // Pulse_Count_
                    val = (pulse_count__var!=0);
                    return true; 
                default: return false;
            }
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            { 
                case 200: // Status
                    val = (this.Status);
                    return true;
                case 0: // Out
                    val = ((DigiStateOut & 0x01) != 0)?1:0;
                    return true; 
                case 16: // NotOut
                    val = ((DigiStateOut & 0x01) == 0)?1:0;
                    return true; 
                case 34: // Countdown
                    val = countdown_var;
                    return true; 
                case 35: // Timecode
                    val = timecode_var;
                    return true; 
                case 36: // Pulse_Count_
                    val = pulse_count__var;
                    return true; 
                default: return false;
            }
        }
        
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            { 
                case 200: // Status
                    val = (this.Status);
                    return true;
                case 0: // Out
                    val = ((DigiStateOut & 0x01) != 0)?1.0f:0;
                    return true; 
                case 16: // NotOut
                    val = ((DigiStateOut & 0x01) == 0)?1.0f:0;
                    return true; 
                case 34: // Countdown
                    val = countdown_var;
                    return true; 
                case 35: // Timecode
                    val = timecode_var;
                    return true; 
                case 36: // Pulse_Count_
                    val = pulse_count__var;
                    return true; 
                default: return false;
            }
        }

        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            { 
                case 200: // Status
                    return BlockConnectionDataTyp.int_type;
                case 0: // Out
                    return BlockConnectionDataTyp.dig_type;
                case 16: // NotOut
                    return BlockConnectionDataTyp.dig_type;
                case 34: // Countdown
                    return BlockConnectionDataTyp.int_type;
                case 35: // Timecode
                    return BlockConnectionDataTyp.int_type;
                case 36: // Pulse_Count_
                    return BlockConnectionDataTyp.int_type;
                // An unknown valsel gives No instead of throwing.
                default: return BlockConnectionDataTyp.No;
            }
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            { 
                case 0:  // Enable
                    return BlockConnectionDataTyp.dig_type;
                case 1:  // In
                    return BlockConnectionDataTyp.dig_type;
                case 2:  // Reset
                    return BlockConnectionDataTyp.dig_type;
                case 3:  // Reset_Time
                    return BlockConnectionDataTyp.int_type;
                case 4:  // Threshold
                    return BlockConnectionDataTyp.int_type;
                default: return BlockConnectionDataTyp.No;
            }
        }

        public override string GetBlockValueText()
        {
        // Shows the pulse count followed by the unit, which SetDefaults leaves empty.
        return (this.pulse_count__var).ToString() + this.MetaInfo.Unit;
        }
    }
}
