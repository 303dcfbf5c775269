/*
 * Represents a device function block with five float input values and no outputs, and keeps each
 * value in step between a local copy and the device's block memory. The device writes its block
 * image in one fixed order, five 4-byte floats followed by a BlockId/ValSel byte pair for each
 * input, and InitBlockDetails, BlockDataDetailsUpdate and GetBlockDetails all read or write that
 * same order. Changes made locally go through the property setters, which send the four float
 * bytes to address Id*200 plus the value's offset and then raise PropertyChanged. Changes reported
 * by the device update only the backing fields, so a device value is never sent back to the
 * device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;

namespace valleLia.Blocks
{
    /// <summary>
    /// Wires the five inputs to the base block's generic value interface by index 0 to 4, which is
    /// also each input's InIndex and its position in InConnectionList.
    /// </summary>
    public class umsrBlock_Logggen_Und_Kommunikation__Modbus_Server : umsrBlock
    {
        /// <summary>
        /// Byte offsets of the five values inside the block's 200-byte address window, 4 bytes
        /// apart to match float size; only WriteInValaue reads these fields, while the property
        /// setters repeat the same numbers as literals, so both places must be kept equal.
        /// </summary>
        public int wert_1_var_memaddr = 68;
        public int wert_2_var_memaddr = 72;
        public int wert_3_var_memaddr = 76;
        public int wert_4_var_memaddr = 80;
        public int wert_5_var_memaddr = 84;
        #region BlockConstructors
        /// <summary>
        /// Calls SetDefaults but sets no Id, so any address computed later uses the base class's
        /// default Id until one is assigned.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Modbus_Server(valleLia.umsrSystem.umsrDevice dev):base(dev)
        {
            SetDefaults();
        }
        //Anlegen Dialog
        public umsrBlock_Logggen_Und_Kommunikation__Modbus_Server(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode=0):base(dev)
        {
            Id = id;
            SetDefaults();
            // ExtCode is set after SetDefaults because SetDefaults has already run InitByExtCode
            // with the default code; the second InitByExtCode call applies the code passed in.
            MetaInfo.ExtCode=ExtCode;
            InitByExtCode();
        }

        //System Loop
        public umsrBlock_Logggen_Und_Kommunikation__Modbus_Server(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba):base(dev)
        {
            Id = id;
            SetDefaults();
            // BlockInit receives the raw block bytes after the defaults are set, so values read
            // from the device replace the default values rather than the reverse.
            BlockInit(id, ba);
            InitByExtCode();
        }  
        #endregion

        public void SetDefaults()
        {
             // Serves both as the defaults for a new block and as a reset, and it rebuilds the
             // connection arrays, so it must run before anything reads InConnectionList or the
             // connection counts.
             DataLength = 28;
             BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
             BlockName = "Loggen / Kommunikation ";
             BlockLabel="dat";
             BlockDesc = "Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen";
  FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MODBUS_SERVER;
             Name = "Modbus Server";
             Desc = "Stellt Daten als Modbusserver bereit. \n\n(In dieser Version nicht vorhanden!)";
             Label = "ModS";
            SymbolFile = "block_image2/il_modbus2.png";
            ValueVataTyp = 31;
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;
            Param = 0;
             // Builds the connection arrays before InitByExtCode runs, so the ext-code step sees
             // this block's five inputs already registered.
             InitConnektionLists();
             InitByExtCode();
        }
        #region Block Device<->Local Data Sync
        /// <summary>
        /// Reads the device image into the backing fields and connection descriptors without
        /// raising change events or writing to the device. For example, starting at pos 10 the
        /// floats come from bytes 10 to 29, the five connection pairs from bytes 30 to 39, and pos
        /// ends at 40.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
			_wert_1_var=BitConverter.ToSingle(ba, pos);pos +=4;
			_wert_2_var=BitConverter.ToSingle(ba, pos);pos +=4;
			_wert_3_var=BitConverter.ToSingle(ba, pos);pos +=4;
			_wert_4_var=BitConverter.ToSingle(ba, pos);pos +=4;
			_wert_5_var=BitConverter.ToSingle(ba, pos);pos +=4;

            // BlockId and ValSel name the source block and output feeding this input, one byte
            // each, in the order in which GetBlockDetails writes them.
            Wert_1_Connection.BlockId = ba[pos]; pos++;
            Wert_1_Connection.ValSel = ba[pos]; pos++;
            Wert_2_Connection.BlockId = ba[pos]; pos++;
            Wert_2_Connection.ValSel = ba[pos]; pos++;
            Wert_3_Connection.BlockId = ba[pos]; pos++;
            Wert_3_Connection.ValSel = ba[pos]; pos++;
            Wert_4_Connection.BlockId = ba[pos]; pos++;
            Wert_4_Connection.ValSel = ba[pos]; pos++;
            Wert_5_Connection.BlockId = ba[pos]; pos++;
            Wert_5_Connection.ValSel = ba[pos]; pos++;
        }
        /// <summary>
        /// Reads only the five floats, not the connection bytes, so pos advances by exactly 20. A
        /// field is set and PropertyChanged raised only when the new float differs from the stored
        /// one, which leaves bound views untouched when nothing changed.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            float val= 0;
			val=BitConverter.ToSingle(ba, pos);pos +=4;
			// The backing field is written directly instead of through the wert_1_var setter,
			// because the setter would send the same value back to the device.
			if (_wert_1_var!=val) { _wert_1_var=val; OnPropertyChanged(new PropertyChangedEventArgs("wert_1_var"));  }
			val=BitConverter.ToSingle(ba, pos);pos +=4;
			if (_wert_2_var!=val) { _wert_2_var=val; OnPropertyChanged(new PropertyChangedEventArgs("wert_2_var"));  }
			val=BitConverter.ToSingle(ba, pos);pos +=4;
			if (_wert_3_var!=val) { _wert_3_var=val; OnPropertyChanged(new PropertyChangedEventArgs("wert_3_var"));  }
			val=BitConverter.ToSingle(ba, pos);pos +=4;
			if (_wert_4_var!=val) { _wert_4_var=val; OnPropertyChanged(new PropertyChangedEventArgs("wert_4_var"));  }
			val=BitConverter.ToSingle(ba, pos);pos +=4;
			if (_wert_5_var!=val) { _wert_5_var=val; OnPropertyChanged(new PropertyChangedEventArgs("wert_5_var"));  }
        }

        /// <summary>
        /// Serializes in the same order InitBlockDetails reads, so a round trip through both
        /// restores the same values. The caller's array must have room for 30 bytes from pos on,
        /// and BitConverter uses the machine's byte order.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
			byte[] cba=BitConverter.GetBytes(wert_1_var);
			System.Buffer.BlockCopy(cba, 0, ba, pos, cba.Length); pos+=(cba.Length);
			cba=BitConverter.GetBytes(wert_2_var);
			System.Buffer.BlockCopy(cba, 0, ba, pos, cba.Length); pos+=(cba.Length);
			cba=BitConverter.GetBytes(wert_3_var);
			System.Buffer.BlockCopy(cba, 0, ba, pos, cba.Length); pos+=(cba.Length);
			cba=BitConverter.GetBytes(wert_4_var);
			System.Buffer.BlockCopy(cba, 0, ba, pos, cba.Length); pos+=(cba.Length);
			cba=BitConverter.GetBytes(wert_5_var);
			System.Buffer.BlockCopy(cba, 0, ba, pos, cba.Length); pos+=(cba.Length);

            ba[pos] = Wert_1_Connection.BlockId; pos++;
            ba[pos] = Wert_1_Connection.ValSel; pos++;
            ba[pos] = Wert_2_Connection.BlockId; pos++;
            ba[pos] = Wert_2_Connection.ValSel; pos++;
            ba[pos] = Wert_3_Connection.BlockId; pos++;
            ba[pos] = Wert_3_Connection.ValSel; pos++;
            ba[pos] = Wert_4_Connection.BlockId; pos++;
            ba[pos] = Wert_4_Connection.ValSel; pos++;
            ba[pos] = Wert_5_Connection.BlockId; pos++;
            ba[pos] = Wert_5_Connection.ValSel; pos++;
        }
        #endregion

        #region Block Config Properties
    
        /// <summary>
        /// The setter sends the value to the device before storing it locally. It skips equal
        /// values, but NaN never equals itself, so assigning NaN sends the value again on every
        /// call.
        /// </summary>
        private float _wert_1_var = 0f;
        public float wert_1_var
        {
            get
            {
                return _wert_1_var;
            }
            set
            {
                if (_wert_1_var != value)
                {
                    if (Device != null && Device.commands != null)
                       Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4u, BitConverter.GetBytes(value));
                    _wert_1_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("wert_1_var"));
                }
            }
        }
        private float _wert_2_var = 0f;
        public float wert_2_var
        {
            get
            {
                return _wert_2_var;
            }
            set
            {
                if (_wert_2_var != value)
                {
                    if (Device != null && Device.commands != null)
                       Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4u, BitConverter.GetBytes(value));
                    _wert_2_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("wert_2_var"));
                }
            }
        }
        private float _wert_3_var = 0f;
        public float wert_3_var
        {
            get
            {
                return _wert_3_var;
            }
            set
            {
                if (_wert_3_var != value)
                {
                    if (Device != null && Device.commands != null)
                       Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76u, 4u, BitConverter.GetBytes(value));
                    _wert_3_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("wert_3_var"));
                }
            }
        }
        private float _wert_4_var = 0f;
        public float wert_4_var
        {
            get
            {
                return _wert_4_var;
            }
            set
            {
                if (_wert_4_var != value)
                {
                    if (Device != null && Device.commands != null)
                       Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80u, 4u, BitConverter.GetBytes(value));
                    _wert_4_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("wert_4_var"));
                }
            }
        }
        private float _wert_5_var = 0f;
        public float wert_5_var
        {
            get
            {
                return _wert_5_var;
            }
            set
            {
                if (_wert_5_var != value)
                {
                    if (Device != null && Device.commands != null)
                       Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84u, 4u, BitConverter.GetBytes(value));
                    _wert_5_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("wert_5_var"));
                }
            }
        }
        #endregion
        
        #region Block in/out Connection Properties
        /// <summary>
        /// Only this first connection has a description, and it covers all five inputs. BindingVar
        /// and BindingConnectionVar hold the names of the matching value property and connection
        /// property.
        /// </summary>
        public umsrBlockConnection Wert_1_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue="0", Desc="Eingangswerte 1 bis 5", BindingVar = "wert_1_var", BindingConnectionVar = "Wert_1_Connection", InIndex=0, IsIn=true, Label="Wert 1"};
        public umsrBlockConnection Wert_2_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue="0", Desc="", BindingVar = "wert_2_var", BindingConnectionVar = "Wert_2_Connection", InIndex=1, IsIn=true, Label="Wert 2"};
        public umsrBlockConnection Wert_3_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue="0", Desc="", BindingVar = "wert_3_var", BindingConnectionVar = "Wert_3_Connection", InIndex=2, IsIn=true, Label="Wert 3"};
        public umsrBlockConnection Wert_4_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue="0", Desc="", BindingVar = "wert_4_var", BindingConnectionVar = "Wert_4_Connection", InIndex=3, IsIn=true, Label="Wert 4"};
        public umsrBlockConnection Wert_5_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue="0", Desc="", BindingVar = "wert_5_var", BindingConnectionVar = "Wert_5_Connection", InIndex=4, IsIn=true, Label="Wert 5"};

        #endregion

        /// <summary>
        /// With five float inputs and an empty output list, the counts come out as
        /// NumericInConnectionCout 5, DigitalInConnectionCount 0 and both output counts 0. Every
        /// connection that is added gets this block as its parentblock, so a connection can be
        /// traced back to its owner.
        /// </summary>
        public void InitConnektionLists()
        {
             List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
             List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
             List<umsrInternVarDesc> interlist = new List<umsrInternVarDesc>();
inlist.Add(Wert_1_Connection);
inlist.Add(Wert_2_Connection);
inlist.Add(Wert_3_Connection);
inlist.Add(Wert_4_Connection);
inlist.Add(Wert_5_Connection);
    NumericOutConnectionCount = outlist.Where(b => { return b.DataType != BlockConnectionDataTyp.dig_type; }).Count();
    NumericInConnectionCout = inlist.Where(b => { return b.DataType != BlockConnectionDataTyp.dig_type; }).Count();
    DigitalOutConnectionCount = outlist.Where(b => { return b.DataType == BlockConnectionDataTyp.dig_type; }).Count();
    DigitalInConnectionCount = inlist.Where(b => { return b.DataType == BlockConnectionDataTyp.dig_type; }).Count();
            foreach (var v in inlist) { v.parentblock=this; }
            foreach (var v in outlist) { v.parentblock=this; }
             InConnectionList = inlist.ToArray();
             OutConnectionList = outlist.ToArray();
             InternVariableList = interlist.ToArray();
        }
        
        #region Value Interface Methods

        /// <summary>
        /// Reports nonzero as true, so 0.5 and -1 both give true and only 0 (including -0) gives
        /// false; an index outside 0 to 4 returns false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val= (wert_1_var != 0f); return true;
                case 1: val= (wert_2_var != 0f); return true;
                case 2: val= (wert_3_var != 0f); return true;
                case 3: val= (wert_4_var != 0f); return true;
                case 4: val= (wert_5_var != 0f); return true;
                default: return false;
            }
        }

        /// <summary>
        /// The cast truncates toward zero, so 2.9 gives 2 and -2.9 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            { 
                case 0: val= (int)wert_1_var; return true;
                case 1: val= (int)wert_2_var; return true;
                case 2: val= (int)wert_3_var; return true;
                case 3: val= (int)wert_4_var; return true;
                case 4: val= (int)wert_5_var; return true;
                default: return false;
            }
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val= (float)wert_1_var; return true;
                case 1: val= (float)wert_2_var; return true;
                case 2: val= (float)wert_3_var; return true;
                case 3: val= (float)wert_4_var; return true;
                case 4: val= (float)wert_5_var; return true;
                default: return false;
            }
        }

        /// <summary>
        /// An index out of range returns 0, which looks the same as an input whose value really is
        /// 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return wert_1_var;
                case 1: return wert_2_var;
                case 2: return wert_3_var;
                case 3: return wert_4_var;
                case 4: return wert_5_var;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns an empty label for every index because the block has no outputs.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            return "";
        }
        /// <summary>
        /// The labels returned here are the same strings as the Label values of the five
        /// connections.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "Wert 1";
                case 1: return "Wert 2";
                case 2: return "Wert 3";
                case 3: return "Wert 4";
                case 4: return "Wert 5";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Writes through the property setters, so a changed value is also sent to the device; true
        /// becomes 1 and false becomes 0, and an index out of range does nothing.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: wert_1_var = (val ? 1 : 0); break;
                case 1: wert_2_var = (val ? 1 : 0); break;
                case 2: wert_3_var = (val ? 1 : 0); break;
                case 3: wert_4_var = (val ? 1 : 0); break;
                case 4: wert_5_var = (val ? 1 : 0); break;
                default: break;
            }
        }

        /// <summary>
        /// The implicit int-to-float conversion loses precision above 2^24; for example, 16777217
        /// is stored as 16777216.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: wert_1_var = (val); break;
                case 1: wert_2_var = (val); break;
                case 2: wert_3_var = (val); break;
                case 3: wert_4_var = (val); break;
                case 4: wert_5_var = (val); break;
                default: break;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: wert_1_var = (float)val; break;
                case 1: wert_2_var = (float)val; break;
                case 2: wert_3_var = (float)val; break;
                case 3: wert_4_var = (float)val; break;
                case 4: wert_5_var = (float)val; break;
                default: break;
            }
        }

        /// <summary>
        /// Pushes the current local value of one input to the device under the shared
        /// DataUpdateLock. If the lock is not acquired within 1000 ms the method returns without
        /// writing anything.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                try
                {
                    byte[] inba=null;
                    int addr = 0;
                    // An index outside 0 to 4 matches no case, leaves inba null and sends nothing.
                    switch (valsel)
                    {
                        case 0: { inba= BitConverter.GetBytes(wert_1_var); addr=wert_1_var_memaddr; } break;
                        case 1: { inba= BitConverter.GetBytes(wert_2_var); addr=wert_2_var_memaddr; } break;
                        case 2: { inba= BitConverter.GetBytes(wert_3_var); addr=wert_3_var_memaddr; } break;
                        case 3: { inba= BitConverter.GetBytes(wert_4_var); addr=wert_4_var_memaddr; } break;
                        case 4: { inba= BitConverter.GetBytes(wert_5_var); addr=wert_5_var_memaddr; } break;
                    }
                    if (inba!=null)
                       Device.commands.umsr_BlockSetBlockConfig(Id * 200u+(uint)addr, (uint)inba.Length, inba);
			    }
			    finally
			    {
				    // Runs only when TryEnter succeeded, because the release sits inside the if
				    // that acquired the lock.
				    System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
			    }
            }
        }

        #endregion
        
        #region not used Value Interface Methods
        /// <summary>
        /// Always reports failure because the block has no output values to read.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            return false;
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            return false;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            return false;
        }
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Indices 0 to 4 match the five float inputs; any other index, including a negative one,
        /// gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            if (valsel >= 0 && valsel <= 4) return BlockConnectionDataTyp.float_type;
            return BlockConnectionDataTyp.No;
        }
        #endregion
    }
}
