/*
 * Represents one diagram block that has five float inputs and no outputs, and mirrors a record
 * kept on the device. Each constructor calls SetDefaults, which fills in the block's identity, its
 * metadata and its input connections; one constructor can also parse a stored record with
 * BlockInit. InitBlockDetails and GetBlockDetails read and write the same 30-byte layout: five
 * floats followed by BlockId/ValSel pairs. BlockDataDetailsUpdate refreshes only the floats from
 * live data. Property setters and WriteInValaue send a float to the device at Id * 200 plus that
 * value's offset. The umsrBlock interface methods map a selector from 0 to 4 onto these five
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.ComponentModel;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// A block with input connections only. The out-connection list is empty, and every output
    /// query below returns false, an empty string or No.
    /// </summary>
    public class umsrBlock_Logggen_Und_Kommunikation__MQTT_SUBSCRIBE : umsrBlock
    {
        /// <summary>
        /// The five connections differ only in index, label and binding names. InIndex matches the
        /// valsel that the switch methods below use for the same value, and BindingVar is the
        /// property name that PropertyChanged reports for that value.
        /// </summary>
        public umsrBlockConnection Wert_1_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswerte 1 bis 5", BindingVar = "wert_1_var", BindingConnectionVar = "Wert_1_Connection", InIndex = 0, IsIn = true, Label = "Wert 1" };
        public umsrBlockConnection Wert_2_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "", BindingVar = "wert_2_var", BindingConnectionVar = "Wert_2_Connection", InIndex = 1, IsIn = true, Label = "Wert 2" };
        public umsrBlockConnection Wert_3_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "", BindingVar = "wert_3_var", BindingConnectionVar = "Wert_3_Connection", InIndex = 2, IsIn = true, Label = "Wert 3" };
        public umsrBlockConnection Wert_4_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "", BindingVar = "wert_4_var", BindingConnectionVar = "Wert_4_Connection", InIndex = 3, IsIn = true, Label = "Wert 4" };
        public umsrBlockConnection Wert_5_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "", BindingVar = "wert_5_var", BindingConnectionVar = "Wert_5_Connection", InIndex = 4, IsIn = true, Label = "Wert 5" };
        
        //########################### Block InputDent -> Internal variables ####################
        

        public int wert_1_var_memaddr = 0x44;
        /// <summary>
        /// Each offset is 4 bytes after the last, one float per value. Record offset 60 plus the 8
        /// state bytes gives 68 = 0x44 for the first value. WriteInValaue reads these fields, but
        /// the property setters use the same offsets as literals, so a change must be made in both
        /// places.
        /// </summary>
        public int wert_2_var_memaddr = 0x48;
        public int wert_3_var_memaddr = 0x4C;
        public int wert_4_var_memaddr = 0x50;
        public int wert_5_var_memaddr = 0x54;


        //###################### End Block InputDent -> Internal variables ####################
       
        public umsrBlock_Logggen_Und_Kommunikation__MQTT_SUBSCRIBE(umsrDevice dev) : base(dev)
        {
            // Only defaults are set here, so Id keeps whatever value the base constructor gives
            // it.
            SetDefaults();
        }

        /// <summary>
        /// Id is set before SetDefaults, so the block's device address (Id * 200) is correct for
        /// every later write.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__MQTT_SUBSCRIBE(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            // ExtCode is assigned after SetDefaults. InitByExtCode runs again on the next line
            // because the call inside SetDefaults happened before this code was set.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        public umsrBlock_Logggen_Und_Kommunikation__MQTT_SUBSCRIBE(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            // Defaults run first, so the values BlockInit takes from ba are not overwritten by
            // default values afterwards.
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets identity, metadata and connections. Param is set to 0, but the five values and
        /// the connection BlockId/ValSel bytes are not touched here.
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the five
            // floats (bytes 60..87). The connection bytes follow it.
            DataLength = 28;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            BlockName = "Loggen / Kommunikation ";
            BlockLabel = "dat";
            BlockDesc = "Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MQTT_SUBSCRIBE;

            Name = "MQTT SUBSCRIBE";
            Desc = "Holt Daten von einem MQTT-Broker.\n\n(In dieser Version nicht vorhanden!)";
            Label = "mqttS";
            SymbolFile = "block_image2/il_mqtt_wr.png";
            ValueVataTyp = 31;         // Für umsr_blocks_charakter.txt 
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;
            
            Param = 0;
            // Builds the connection arrays from the connection properties, which property
            // initializers have already created before any constructor body runs.
            InitConnektionLists();
            
            InitByExtCode();

        }

        //****************************************
        //Init details from device diagram
        //****************************************
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Reads 20 bytes of floats, then 10 connection bytes, advancing pos by 30 in total.
            // For example, pos = 10 on entry leaves pos = 40. The backing fields are written
            // directly, so parsing sends nothing to the device and raises no events.
            _wert_1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _wert_2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _wert_3_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _wert_4_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _wert_5_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // Each connection takes two bytes in the order BlockId then ValSel, in the same order
            // GetBlockDetails writes them.
            Wert_1_Connection.BlockId = ba[pos];
            pos++;
            Wert_1_Connection.ValSel = ba[pos];
            pos++;
            Wert_2_Connection.BlockId = ba[pos];
            pos++;
            Wert_2_Connection.ValSel = ba[pos];
            pos++;
            Wert_3_Connection.BlockId = ba[pos];
            pos++;
            Wert_3_Connection.ValSel = ba[pos];
            pos++;
            Wert_4_Connection.BlockId = ba[pos];
            pos++;
            Wert_4_Connection.ValSel = ba[pos];
            pos++;
            Wert_5_Connection.BlockId = ba[pos];
            pos++;
            Wert_5_Connection.ValSel = ba[pos];
            pos++;
        }

        /// <summary>
        /// Consumes only the five live floats (20 bytes) and no connection bytes, so pos advances
        /// by 20.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            float v = 0;
            v = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // Changes the backing field rather than the property, so a value read from the device
            // is not sent back to it. The event fires only when the value differs.
            if (_wert_1_var != v)
            {
                _wert_1_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("wert_1_var"));
            }
            v = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_wert_2_var != v)
            {
                _wert_2_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("wert_2_var"));
            }
            v = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_wert_3_var != v)
            {
                _wert_3_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("wert_3_var"));
            }
            v = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_wert_4_var != v)
            {
                _wert_4_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("wert_4_var"));
            }
            v = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_wert_5_var != v)
            {
                _wert_5_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("wert_5_var"));
            }
        }

        /// <summary>
        /// Writes the same 30-byte layout that InitBlockDetails reads, so the two must change
        /// together. ba needs at least 30 bytes free from pos, or Buffer.BlockCopy or the indexer
        /// throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // BitConverter uses the machine's byte order both here and when reading, so the record
            // round-trips on the same platform.
            byte[] src = BitConverter.GetBytes(wert_1_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;
            src = BitConverter.GetBytes(wert_2_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;
            src = BitConverter.GetBytes(wert_3_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;
            src = BitConverter.GetBytes(wert_4_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;
            src = BitConverter.GetBytes(wert_5_var);
            Buffer.BlockCopy(src, 0, ba, pos, src.Length);
            pos += 4;
            ba[pos] = Wert_1_Connection.BlockId;
            pos++;
            ba[pos] = Wert_1_Connection.ValSel;
            pos++;
            ba[pos] = Wert_2_Connection.BlockId;
            pos++;
            ba[pos] = Wert_2_Connection.ValSel;
            pos++;
            ba[pos] = Wert_3_Connection.BlockId;
            pos++;
            ba[pos] = Wert_3_Connection.ValSel;
            pos++;
            ba[pos] = Wert_4_Connection.BlockId;
            pos++;
            ba[pos] = Wert_4_Connection.ValSel;
            pos++;
            ba[pos] = Wert_5_Connection.BlockId;
            pos++;
            ba[pos] = Wert_5_Connection.ValSel;
            pos++;
        }

        //Variablen Deklaration


        //######################## Block InputDent -> Internal variables
        private float _wert_1_var;
        private float _wert_2_var;
        private float _wert_3_var;
        private float _wert_4_var;
        private float _wert_5_var;

        /// <summary>
        /// Each of the five properties follows one pattern: compare, send to the device if one is
        /// attached, then store and notify.
        /// </summary>
        public float wert_1_var
        {
            get => _wert_1_var;
            set
            {
                // An unchanged value causes neither device traffic nor a PropertyChanged event.
                if (_wert_1_var == value) return;
                // The address is the block base Id * 200 plus the value's offset. For example, Id
                // = 3 gives 600 + 0x44 = 668.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 0x44), sizeof(float), BitConverter.GetBytes(value));
                // The local value and the event still update when no device or command object is
                // present.
                _wert_1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("wert_1_var"));
            }
        }

        public float wert_2_var
        {
            get => _wert_2_var;
            set
            {
                if (_wert_2_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 0x48), sizeof(float), BitConverter.GetBytes(value));
                _wert_2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("wert_2_var"));
            }
        }

        public float wert_3_var
        {
            get => _wert_3_var;
            set
            {
                if (_wert_3_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 0x4C), sizeof(float), BitConverter.GetBytes(value));
                _wert_3_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("wert_3_var"));
            }
        }

        public float wert_4_var
        {
            get => _wert_4_var;
            set
            {
                if (_wert_4_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 0x50), sizeof(float), BitConverter.GetBytes(value));
                _wert_4_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("wert_4_var"));
            }
        }

        public float wert_5_var
        {
            get => _wert_5_var;
            set
            {
                if (_wert_5_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 0x54), sizeof(float), BitConverter.GetBytes(value));
                _wert_5_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("wert_5_var"));
            }
        }

        /// <summary>
        /// Registers the five inputs. The output and internal-variable lists stay empty.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> InConList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> OutConList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> InternVarList = new List<umsrInternVarDesc>();

            InConList.Add(Wert_1_Connection);
            InConList.Add(Wert_2_Connection);
            InConList.Add(Wert_3_Connection);
            InConList.Add(Wert_4_Connection);
            InConList.Add(Wert_5_Connection);

            // All inputs are float_type, so the counts come out as 5 numeric inputs and 0 for the
            // other three.
            this.NumericOutConnectionCount = OutConList.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            this.NumericInConnectionCout = InConList.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            this.DigitalOutConnectionCount = OutConList.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            this.DigitalInConnectionCount = InConList.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            // Points each connection back at this block before the lists are turned into arrays.
            foreach (var i in InConList) i.parentblock = this;
            foreach (var i in OutConList) i.parentblock = this;
            this.InConnectionList = InConList.ToArray();
            this.OutConnectionList = OutConList.ToArray();
            this.InternVariableList = InternVarList.ToArray();
        }

        //############################ umsrBlock Interface ################################


        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Any nonzero value reads as true. For example, -0.5 gives true and 0.0 gives false.
            switch (valsel)
            {
                case 0: val = (this.wert_1_var == 0) ? false : true; return true;
                case 1: val = (this.wert_2_var == 0) ? false : true; return true;
                case 2: val = (this.wert_3_var == 0) ? false : true; return true;
                case 3: val = (this.wert_4_var == 0) ? false : true; return true;
                case 4: val = (this.wert_5_var == 0) ? false : true; return true;
            }
            // An unknown selector returns false and leaves val as the caller passed it.
            return false;
        }

        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                // The cast truncates toward zero: 2.9 gives 2, and -2.9 gives -2.
                case 0: val = (int)(this.wert_1_var); return true;
                case 1: val = (int)(this.wert_2_var); return true;
                case 2: val = (int)(this.wert_3_var); return true;
                case 3: val = (int)(this.wert_4_var); return true;
                case 4: val = (int)(this.wert_5_var); return true;
            }
            return false;
        }

        public override bool GetInConValue(int valsel, ref Single val)
        {
            switch (valsel)
            {
                case 0: val = (Single)(this.wert_1_var); return true;
                case 1: val = (Single)(this.wert_2_var); return true;
                case 2: val = (Single)(this.wert_3_var); return true;
                case 3: val = (Single)(this.wert_4_var); return true;
                case 4: val = (Single)(this.wert_5_var); return true;
            }
            return false;
        }

        /// <summary>
        /// Widens the float to double. An unknown selector returns 0.0, which cannot be told apart
        /// from a real zero.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return this.wert_1_var;
                case 1: return this.wert_2_var;
                case 2: return this.wert_3_var;
                case 3: return this.wert_4_var;
                case 4: return this.wert_5_var;
            }
            return 0.0;
        }

        /// <summary>
        /// Returns an empty label for every selector because the block has no outputs.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            return "";
        }

        /// <summary>
        /// These labels match the Label values on the five connections.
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
            }
            return "";
        }

        /// <summary>
        /// Assigns through the properties, so each change also triggers the device write in the
        /// setter. true is stored as 1.0.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: this.wert_1_var = (val) ? 1 : 0; break;
                case 1: this.wert_2_var = (val) ? 1 : 0; break;
                case 2: this.wert_3_var = (val) ? 1 : 0; break;
                case 3: this.wert_4_var = (val) ? 1 : 0; break;
                case 4: this.wert_5_var = (val) ? 1 : 0; break;
            }
        }

        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                // A float keeps integers exactly only up to 2^24, so 16777217 is stored as
                // 16777216.
                case 0: this.wert_1_var = (int)(val); break;
                case 1: this.wert_2_var = (int)(val); break;
                case 2: this.wert_3_var = (int)(val); break;
                case 3: this.wert_4_var = (int)(val); break;
                case 4: this.wert_5_var = (int)(val); break;
            }
        }

        /// <summary>
        /// Unknown selectors are ignored silently by all three setters.
        /// </summary>
        public override void SetInConValue(int valsel, Single val)
        {
            switch (valsel)
            {
                case 0: this.wert_1_var = (Single)(val); break;
                case 1: this.wert_2_var = (Single)(val); break;
                case 2: this.wert_3_var = (Single)(val); break;
                case 3: this.wert_4_var = (Single)(val); break;
                case 4: this.wert_5_var = (Single)(val); break;
            }
        }

        /// <summary>
        /// Resends the current value of one input to its device address, whether or not it changed,
        /// unlike the property setters.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for the shared update lock. On timeout it returns without
            // writing and without any error.
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return;
            try
            {
                byte[] ba = null;
                int offset = 0;
                {
                    switch (valsel)
                    {
                        case 0x00: ba = BitConverter.GetBytes(this.wert_1_var); offset = wert_1_var_memaddr; break;
                        case 0x01: ba = BitConverter.GetBytes(this.wert_2_var); offset = wert_2_var_memaddr; break;
                        case 0x02: ba = BitConverter.GetBytes(this.wert_3_var); offset = wert_3_var_memaddr; break;
                        case 0x03: ba = BitConverter.GetBytes(this.wert_4_var); offset = wert_4_var_memaddr; break;
                        case 0x04: ba = BitConverter.GetBytes(this.wert_5_var); offset = wert_5_var_memaddr; break;
                    }
                    // ba stays null for a selector outside 0..4, so nothing is sent.
                    if (ba != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + offset), (uint)ba.Length, ba);
                }
            }
            finally
            {
                // Only reached once TryEnter has succeeded, so the lock is always released after
                // it was taken.
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        /// <summary>
        /// No outputs exist, so each output value query reports failure and leaves val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            return false;
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            return false;
        }

        public override bool GetConValue(int valsel, ref Single val)
        {
            return false;
        }

        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            return BlockConnectionDataTyp.No;
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Selectors 0 to 4 match the five float inputs. Anything else, including negative
            // values, gives No.
            if (valsel >= 0 && valsel <= 4) return BlockConnectionDataTyp.float_type;
            return BlockConnectionDataTyp.No;
        }
    }
}
