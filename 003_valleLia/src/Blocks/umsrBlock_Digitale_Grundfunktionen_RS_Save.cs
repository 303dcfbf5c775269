/*
 * Models one RS flip-flop block on a device, with separate set and reset inputs and three internal
 * values kept in device memory. The set and reset inputs are bits 0 and 1 of DigiStateIn, and the
 * output is bit 0 of DigiStateOut, which can be read straight or inverted. InitBlockDetails and
 * GetBlockDetails read and write one 14-byte layout in the same order: three internal values
 * followed by the source BlockId/ValSel of each input. BlockDataDetailsUpdate refreshes only the
 * three internal values. Every write to the device goes to address Id * 200 + offset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using valleLia.Resources;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Implementiert einen einfachen Block RS Flip-Flop mit Speicherung.
    /// zum Speichern von Ereignissen die nur für kurze Zeitintervalle gültig sind
    /// und für längere Zeit durch Flip-Flop gespeichert werden sollen.
    /// </summary>
    public class umsrBlock_Digitale_Grundfunktionen_RS_Save : umsrBlock
    {
        /****************************************************************************************************************************/
        /// <summary>
        /// Die Funktion beschreibt generell die Initialisierung Status des Blocks mit Hilfe der 
        /// Funktion zur Übersetzung.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            // Code 16 gets a localized text specific to this block; every other code is described
            // by the base class.
            switch (code)
            {
                case 16: return API_Strings.ResourceManager.GetString("BF_digitale_grundfunktionen__RS_SAVE__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
            }

            return base.GetInitStatusDescription(code);
        }

        /// <summary>
        /// Set Eingang
        /// </summary>
        public umsrBlockConnection Set_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_digitale_grundfunktionen__RS_SAVE__din__SET_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Set_Connection", InIndex = 0, IsIn = true, Label = "set", conection_mem_offset_addr = 78, var_mem_offset_addr = 60, ConID = 0 };


        /// <summary>
        /// Reset Eingang
        /// </summary>
        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_digitale_grundfunktionen__RS_SAVE__din__RESET_Desc, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Reset_Connection", InIndex = 1, IsIn = true, Label = "reset", conection_mem_offset_addr = 80, var_mem_offset_addr = 60, ConID = 1 };


        /// <summary>
        /// Unlike the inputs, this has no conection_mem_offset_addr, because this block's record
        /// stores a source BlockId/ValSel pair only for its inputs.
        /// </summary>
        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_digitale_grundfunktionen__RS_SAVE__dout__OUT_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "Out_OutConnection", InIndex = 0, IsIn = false, Label = "out", var_mem_offset_addr = 60, ConID = 0 };

        /// <summary>
        /// ConID and InIndex 16 match valsel 16 in GetConValue, which returns the negation of
        /// output bit 0. The line is not drawn in the diagram.
        /// </summary>
        public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_digitale_grundfunktionen__RS_SAVE__dout__OUT_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotOut_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16 };

        /// <summary>
        /// The three descriptors are read-only (CanEdit false). Their BindingVar names match the
        /// properties below, which raise PropertyChanged under exactly these names.
        /// </summary>
        public umsrInternVarDesc Save_Timecode_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Save_Timecode_InternVarDesc", Desc = "", BindingVar = "save_timecode_var", CanEdit = false, Label = "save_timecode" };
        public umsrInternVarDesc Save_Cnt_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Save_Cnt_InternVarDesc", Desc = "", BindingVar = "save_cnt_var", CanEdit = false, Label = "save_cnt" };
        public umsrInternVarDesc Save_State_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.uint16_type, DefaultValue = "0", BindingConnectionVar = "Save_State_InternVarDesc", Desc = "", BindingVar = "save_state_var", CanEdit = false, Label = "save_state" };

        /// <summary>
        /// Backing field for the 4-byte value at block offset 68; InitBlockDetails and
        /// BlockDataDetailsUpdate write it directly, bypassing the setter.
        /// </summary>
        private int _save_timecode_var;

        /// <summary>
        /// The save_timecode_var setter writes to the device with the literal 68, not this field,
        /// so the two must be changed together.
        /// </summary>
        public int save_timecode_var_memaddr = 68;

        private int _save_cnt_var;

        /// <summary>
        /// Must match the literal 72 in the save_cnt_var setter.
        /// </summary>
        public int save_cnt_var_memaddr = 72;

        private UInt16 _save_state_var;

        /// <summary>
        /// Must match the literal 76 in the save_state_var setter; this value takes 2 bytes, so the
        /// Set connection starts at 78.
        /// </summary>
        public int save_state_var_memaddr = 76;

        public umsrBlock_Digitale_Grundfunktionen_RS_Save(umsrDevice dev)
            : base(dev)
        {
            // Id is not set here, so device writes from this instance use whatever Id the base
            // class leaves.
            SetDefaults();
        }

        public umsrBlock_Digitale_Grundfunktionen_RS_Save(umsrDevice dev, byte id, int ExtCode = 0)
            : base(dev)
        {
            // Id is assigned before SetDefaults so that any setter SetDefaults reaches already
            // computes the right device address.
            Id = id;
            SetDefaults();
            // SetDefaults has already run InitByExtCode with the old ExtCode. Only this second
            // call sees the value passed in.
            MetaInfo.ExtCode = ExtCode;

            InitByExtCode();
        }

        public umsrBlock_Digitale_Grundfunktionen_RS_Save(umsrDevice dev, byte id, byte[] ba)
            : base(dev)
        {
            this.Id = id;
            this.SetDefaults();
            // SetDefaults runs first so that the bytes given to BlockInit are applied on top of
            // the defaults and are not reset by them afterwards.
            this.BlockInit(id, ba);

            InitByExtCode();
        }

        public override void SetDefaults()
        {
            this.DataLength = 18;
            this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            this.BlockName = API_Strings.BFGroup__digitale_grundfunktionen__Name;
            this.BlockLabel = "d";
            this.BlockDesc = API_Strings.BFGroup__digitale_grundfunktionen__Desc;
            this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_RS_SAVE;
            this.Name = API_Strings.BF_digitale_grundfunktionen__RS_SAVE__Name;
            this.Desc = API_Strings.BF_digitale_grundfunktionen__RS_SAVE__Desc;
            this.Label = "RS_s";
            this.SymbolFile = "block_image/rs_save.png";
            this.SymbolFileOrg = "block_image/rs_save.png";
            this.ValueVataTyp = 0;
            this.MetaInfo.Format = 3;
            this.MetaInfo.Name = API_Strings.BF_digitale_grundfunktionen__RS_SAVE__DefaultName;
            this.MetaInfo.PosX = 0;
            this.MetaInfo.PosY = 0;
            this.MetaInfo.ImgAlt = 0;
            this.MetaInfo.SizeY = 100;
            this.MetaInfo.Unit = "";
            this.MetaInfo.Setting = 0xffFF;
            this.Param = 0;
            // ParamBitField may be null at this point, so listeners are notified only when it
            // exists.
            this.ParamBitField?.AllPropertychanged();
            this.DigiStateIn = 0;

            // Block Data init
            DigiStateIn = 0;
            // These assignments go through the property setters. On a new instance the fields are
            // already 0, so the setters return early and nothing is sent. On an instance with
            // nonzero values and an attached device, each reset is also written to the device.
            save_timecode_var = 0;
            save_cnt_var = 0;
            save_state_var = 0;

            // This resets both input sources to BlockId 255 and ValSel 0, then applies the ExtCode
            // again over the rebuilt lists.
            this.InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// With a start pos of p, the method reads the timecode from p..p+3, the count from
        /// p+4..p+7, and the state from p+8..p+9. It then reads the Set BlockId and ValSel at p+10
        /// and p+11, and the Reset pair at p+12 and p+13, leaving pos at p+14. Relative to offset
        /// 68, these positions match the memaddr fields and the connection offsets 78 and 80.
        /// Values go into the backing fields, so this raises no change events and writes nothing to
        /// the device.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _save_timecode_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            _save_cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            _save_state_var = BitConverter.ToUInt16(ba, pos);
            pos += 2;


            Set_Connection.BlockId = ba[pos];
            pos += 1;
            Set_Connection.ValSel = ba[pos];
            pos += 1;

            Reset_Connection.BlockId = ba[pos];
            pos += 1;
            Reset_Connection.ValSel = ba[pos];
            pos += 1;

        }

        /// <summary>
        /// This reads only the first 10 bytes of the layout and advances pos by 10, leaving the
        /// connection bytes unread. Each value raises PropertyChanged only if it differs from the
        /// stored one. Writing the backing fields instead of the properties keeps a refresh from
        /// being sent back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int b = 0;
            UInt16 sw = 0;

            b = BitConverter.ToInt32(ba, pos);
            pos += 4;

            if (_save_timecode_var != b)
            {
                _save_timecode_var = b;
                OnPropertyChanged(new PropertyChangedEventArgs("save_timecode_var"));
            }

            b = BitConverter.ToInt32(ba, pos);
            pos += 4;

            if (_save_cnt_var != b)
            {
                _save_cnt_var = b;
                OnPropertyChanged(new PropertyChangedEventArgs("save_cnt_var"));
            }

            sw = BitConverter.ToUInt16(ba, pos);
            pos += 2;

            if (_save_state_var != sw)
            {
                _save_state_var = sw;
                OnPropertyChanged(new PropertyChangedEventArgs("save_state_var"));
            }
        }

        /// <summary>
        /// This writes the same 14 bytes, in the same order, that InitBlockDetails reads, so the
        /// two methods must change together. ba needs room up to pos + 14, otherwise
        /// Buffer.BlockCopy or the indexer throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // copy data into byte arry:
            byte[] ba1 = BitConverter.GetBytes(save_timecode_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length);
            pos += 4;

            ba1 = BitConverter.GetBytes(save_cnt_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length);
            pos += 4;

            // save_state_var is a UInt16, so GetBytes gives exactly 2 bytes, which matches the pos
            // step.
            ba1 = BitConverter.GetBytes(save_state_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length);
            pos += 2;

            ba[pos] = Set_Connection.BlockId;
            pos += 1;
            ba[pos] = Set_Connection.ValSel;
            pos += 1;

            ba[pos] = Reset_Connection.BlockId;
            pos += 1;
            ba[pos] = Reset_Connection.ValSel;
            pos += 1;

        }

        /// <summary>
        /// This changes only the local copy of bit 0 and raises an event only on an actual change.
        /// Nothing is sent until WriteInValaue is called.
        /// </summary>
        public bool digin_Set
        {
            get { return (this.DigiStateIn & 0x0001) != 0; }
            set
            {
                bool b = ((this.DigiStateIn & 0x0001) != 0);
                if (value != b)
                {
                    if (value)
                        this.DigiStateIn |= 0x0001;
                    else
                        this.DigiStateIn &= 0xfffe;

                    this.OnPropertyChanged("digin_Set");
                }
            }
        }

        /// <summary>
        /// This works the same as digin_Set but on bit 1; the mask 0xfffd clears only that bit.
        /// </summary>
        public bool digin_Reset
        {
            get { return (this.DigiStateIn & 0x0002) != 0; }
            set
            {
                bool b = ((this.DigiStateIn & 0x0002) != 0);
                if (value != b)
                {
                    if (value)
                        this.DigiStateIn |= 0x0002;
                    else
                        this.DigiStateIn &= 0xfffd;

                    this.OnPropertyChanged("digin_Reset");
                }
            }
        }

        /// <summary>
        /// This has no setter because DigiStateOut comes from the device side.
        /// </summary>
        public bool digout_Out
        {
            get { return (this.DigiStateOut & 0x0001) != 0; }
        }

        /// <summary>
        /// Equal values return early, with no device write and no event. Otherwise the new value
        /// goes to address Id * 200 + 68 (for Id 5 that is 1068) when a device with commands is
        /// attached. The local value and the event follow whether or not a device is present.
        /// </summary>
        public int save_timecode_var
        {
            get { return _save_timecode_var; }
            set
            {
                if (_save_timecode_var == value)
                    return;

                if (this.Device != null && this.Device.commands != null)
                {
                    // Write only to device 
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 68, 4, BitConverter.GetBytes(value));
                }

                _save_timecode_var = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("save_timecode_var"));

            }
        }

        /// <summary>
        /// Works like save_timecode_var but writes 4 bytes to Id * 200 + 72.
        /// </summary>
        public int save_cnt_var
        {
            get { return _save_cnt_var; }
            set
            {
                if (_save_cnt_var == value)
                    return;

                if (this.Device != null && this.Device.commands != null)
                {
                    // Write only to device 
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 72, 4, BitConverter.GetBytes(value));
                }
                _save_cnt_var = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("save_cnt_var"));
            }
        }

        /// <summary>
        /// Works like save_timecode_var but writes only 2 bytes to Id * 200 + 76, matching the
        /// UInt16 type.
        /// </summary>
        public UInt16 save_state_var
        {
            get { return _save_state_var; }
            set
            {
                if (_save_state_var == value)
                    return;

                if (this.Device != null && this.Device.commands != null)
                {
                    // Write only to device 
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 76, 2, BitConverter.GetBytes(value));
                }

                _save_state_var = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("save_state_var"));
            }
        }



        /// <summary>
        /// This rebuilds the connection and internal-variable arrays from scratch each time and
        /// resets both input sources. Calling it after connections were loaded therefore discards
        /// them.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> connectionsIn = new List<umsrBlockConnection>();
            List<umsrBlockConnection> connectionsOut = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internVars = new List<umsrInternVarDesc>();

            Set_Connection.BlockId = 255;
            Set_Connection.ValSel = 0;
            connectionsIn.Add(Set_Connection);

            Reset_Connection.BlockId = 255;
            Reset_Connection.ValSel = 0;
            connectionsIn.Add(Reset_Connection);

            connectionsOut.Add(Out_OutConnection);
            connectionsOut.Add(NotOut_Connection);

            internVars.Add(Save_Timecode_InternVarDesc);
            internVars.Add(Save_Cnt_InternVarDesc);
            internVars.Add(Save_State_InternVarDesc);

            // All four connections are dig_type, so the counts are 0 numeric out, 0 numeric in, 2
            // digital out and 2 digital in.
            this.NumericOutConnectionCount = connectionsOut.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = connectionsIn.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.DigitalOutConnectionCount = connectionsOut.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type )).Count();
            this.DigitalInConnectionCount = connectionsIn.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();

            // Each connection is pointed back at this block. Outputs get this too, even though
            // their wiring is not reset here.
            foreach (umsrBlockConnection c in connectionsIn)
            {
                c.parentblock = this;
            }

            foreach (umsrBlockConnection c in connectionsOut)
            {
                c.parentblock = this;
            }

            this.InConnectionList = connectionsIn.ToArray();
            this.OutConnectionList = connectionsOut.ToArray();
            this.InternVariableList = internVars.ToArray();
        }

        /// <summary>
        /// Fragt einen Eingang des Blocks als Bool ab. Der Wert wird als OUT-Parameter zurückgegeben.
        /// </summary>
        /// <returns>Wahr wenn der Wert abgefragt werden konnte.</returns>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Valsel 0 reads bit 0 (Set) and valsel 1 reads bit 1 (Reset). Any other valsel
            // returns false and leaves val unchanged.
            switch (valsel)
            {
                case 0:   //Set Connection
                    val = ((this.DigiStateIn & 0x0001) != 0);
                    return true;
                case 1:   // Reset Connection
                    val = ((this.DigiStateIn & 0x0002) != 0);
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Fragt einen Eingang des Blocks als Bool ab. Der Wert wird als OUT-Parameter zurückgegeben.
        /// </summary>
        /// <returns>Wahr wenn der Wert abgefragt werden konnte.</returns>
        public override bool GetInConValue(int valsel, ref int val)
        {
            // This has the same valsel mapping as the bool overload, giving 1 or 0.
            switch (valsel)
            {
                case 0:   //Set Connection
                    val = ((this.DigiStateIn & 0x0001) != 0) ? 1 : 0;
                    return true;
                case 1:   // Reset Connection
                    val = ((this.DigiStateIn & 0x0002) != 0) ? 1 : 0;
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Fragt einen Eingang des Blocks als Bool ab. Der Wert wird als OUT-Parameter zurückgegeben.
        /// </summary>
        /// <returns>Wahr wenn der Wert abgefragt werden konnte.</returns>
        public override bool GetInConValue(int valsel, ref float val)
        {
            // This has the same mapping as the bool overload, giving 1.0f or 0.0f.
            switch (valsel)
            {
                case 0:   //Set Connection
                    val = ((this.DigiStateIn & 0x0001) != 0) ? (float)1.0 : (float)0.0;
                    return true;
                case 1:   // Reset Connection
                    val = ((this.DigiStateIn & 0x0002) != 0) ? 1 : 0;
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Fragt einen Eingang des Blocks ab. 
        /// </summary>
        /// <returns>Wahr wenn der Wert abgefragt werden konnte.</returns>
        override public double GetInConValue(int valsel)
        {
            // An unknown valsel returns 0, which cannot be told apart from an input that is off.
            switch (valsel)
            {
                case 0:   //Set Connection
                    return (((DigiStateIn & 0x0001) == 0) ? 0 : 1);
                case 1:   // Reset Connection
                    return (((DigiStateIn & 0x0002) == 0) ? 0 : 1);
            }

            return 0;
        }

        public override void SetInConValue(int valsel, bool val)
        {
            // This updates only the local DigiStateIn bits; WriteInValaue sends them to the
            // device.
            switch (valsel)
            {
                case 0:   //Set Connection
                    if (val)
                        this.DigiStateIn |= 0x0001;
                    else
                        this.DigiStateIn &= 0xfffe;
                    break;
                case 1:   // Reset Connection
                    if (val)
                        this.DigiStateIn |= 0x0002;
                    else
                        this.DigiStateIn &= 0xfffd;
                    break;
            }
        }

        public override void SetInConValue(int valsel, int val)
        {

            // Any nonzero value sets the bit, so for example both 5 and -1 count as true.
            switch (valsel)
            {
                case 0:   //Set Connection
                    if (val != 0)
                        this.DigiStateIn |= 0x0001;
                    else
                        this.DigiStateIn &= 0xfffe;
                    break;
                case 1:   // Reset Connection
                    if (val != 0)
                        this.DigiStateIn |= 0x0002;
                    else
                        this.DigiStateIn &= 0xfffd;
                    break;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {

            // Any value that compares unequal to 0, for example 0.5f, sets the bit.
            switch (valsel)
            {
                case 0:   //Set Connection
                    if (val != 0)
                        this.DigiStateIn |= 0x0001;
                    else
                        this.DigiStateIn &= 0xfffe;
                    break;
                case 1:   // Reset Connection
                    if (val != 0)
                        this.DigiStateIn |= 0x0002;
                    else
                        this.DigiStateIn &= 0xfffd;
                    break;
            }
        }
        /// <summary>
        /// Valsel 0 and 1 both send the whole DigiStateIn to Id * 200 + DigiStateInAddrOffset, so
        /// both input bits always go out together. Other valsel values send nothing.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // If the lock is not obtained within 1000 ms, the write is dropped without notice. The
            // return comes before the try, so the finally block never releases a lock that was not
            // taken.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
                return;

            try
            {
                byte[] d = null;
                int addr_offset = 0;

                switch (valsel)
                {
                    case 0x00:
                    case 0x01:
                        d = BitConverter.GetBytes(DigiStateIn);
                        addr_offset = DigiStateInAddrOffset;
                        break;
                }

                if (d != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)addr_offset, (uint)d.Length, d);
                }

            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }

        }

        public override bool GetConValue(int valsel, ref bool val)
        {
            // Valsel 0 is the output bit, 16 is its inverse and 200 is the block Status. Any other
            // valsel returns false.
            switch (valsel)
            {
                case 0:      // Real Value
                    val = ((this.DigiStateOut & 0x1) != 0);
                    return true;
                case 16:      //  Inverted Value
                    val = ((this.DigiStateOut & 0x1) == 0);
                    return true;
                case 200:      //  Return Code 
                    // As a bool, any nonzero Status reads as true.
                    val = ((this.Status != 0));
                    return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {

                case 0:      // Real Value
                    val = ((this.DigiStateOut & 0x1) != 0) ? 1 : 0;
                    return true;
                case 16:      //  Inverted Value
                    val = ((this.DigiStateOut & 0x1) == 0) ? 1 : 0;
                    return true;
                case 200:      //  Return Code 
                    // Here the raw Status number is returned, not just whether it is zero.
                    val = (this.Status);
                    return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {

                case 0:      // Real Value
                    val = ((this.DigiStateOut & 0x1) != 0) ? 1.0f : 0.0f;
                    return true;
                case 16:      //  Inverted Value
                    val = ((this.DigiStateOut & 0x1) != 0) ? 0.0f : 1.0f;
                    return true;
                case 200:      //  Return Code 
                    // Status is returned as a float.
                    val = (this.Status);
                    return true;
            }
            return false;
        }



        /// <summary>
        /// Both output variants are digital, and the Status output at 200 is an integer. Unknown
        /// valsel values return No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:      // Real Value 
                    return BlockConnectionDataTyp.dig_type;
                case 16:      // Invertet Value 
                    return BlockConnectionDataTyp.dig_type;

                case 200:  // Return code 
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;

        }


        /// <summary>
        /// Only valsel 0 and 1 are inputs; any other value returns No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: // Set
                    return BlockConnectionDataTyp.dig_type;
                case 1: // Reset
                    return BlockConnectionDataTyp.dig_type;

            }
            return BlockConnectionDataTyp.No;
        }



    }
}
