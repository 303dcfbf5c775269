/*
 * Models an integer comparison block that lives on a device. It has two Int32 inputs, x1 and x2,
 * ten digital outputs (five comparisons and their inverses) and one integer output, delta. Device
 * data comes in as a full record through InitBlockDetails or as live updates through
 * BlockDataDetailsUpdate, and GetBlockDetails writes the same layout back out. Setting x1_var,
 * x2_var or delta_var through the properties sends four bytes to the device at Id * 200 plus a
 * fixed offset, then raises PropertyChanged. Digital outputs are read from bits of DigiStateOut,
 * chosen by a valsel code whose 0x10 bit inverts the result. Every constructor runs SetDefaults,
 * which builds the connection arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    public class umsrBlock_Ganzzahl_Arithmetik_Vergleich : umsrBlock
    {
        // === Block Values ===
        int _x1_var;
        int _x2_var;
        int _delta_var;

        // === Block In / Out Connection objects ===
        // in
        public umsrBlockConnection X1_Connection { set; get; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            Desc = "Vergleichswert 1",
            BindingVar = "x1_var",
            BindingConnectionVar = "X1_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "x1"
        };

        /// <summary>
        /// The InIndex values 0 and 1 on the two inputs are the valsel codes accepted by
        /// GetInConValue, SetInConValue, GetInLabel and WriteInValaue.
        /// </summary>
        public umsrBlockConnection X2_Connection { set; get; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            Desc = "Vergleichswert 2",
            BindingVar = "x2_var",
            BindingConnectionVar = "X2_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "x2"
        };

        // out
        public umsrBlockConnection Kleiner_OutConnection { set; get; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Vergleichswert 'x1' < Vergleichswert 'x2' ",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Kleiner_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "kleiner"
        };
      
        /// <summary>
        /// Each inverted output has InIndex 16 to 20 (0x10 to 0x14), which is the valsel of its
        /// plain partner plus 0x10. GetConValue answers these codes by testing the same
        /// DigiStateOut bit for zero.
        /// </summary>
        public umsrBlockConnection NotKleiner_Connection { set; get; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Vergleichswert 'x1' < Vergleichswert 'x2' ",    
            IsNot = true, 
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotKleiner_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "! kleiner"
        };

        /// <summary>
        /// Plain comparison outputs use InIndex 0 to 4. GetConValue maps InIndex n to DigiStateOut
        /// bit 1 &lt;&lt; n, so this output (1) reads mask 0x02.
        /// </summary>
        public umsrBlockConnection Kl_Gleich_OutConnection { set; get; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Vergleichswert 'x1' <= Vergleichswert 'x2' ",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Kl_Gleich_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "kl gleich"
        };    
        
        
        public umsrBlockConnection NotKl_Gleich_Connection { set; get; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Vergleichswert 'x1' <= Vergleichswert 'x2' ",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotKl_Gleich_OutConnection",
            CanInSet = true,
            InIndex = 17, 
            IsIn = false,
            Label = "! kl gleich"
        };

        public umsrBlockConnection Gleich_OutConnection { set; get; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Vergleichswert 'x1' == Vergleichswert 'x2' ",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Gleich_OutConnection",
            InIndex = 2,
            IsIn = false,
            Label = "gleich"
        };

        public umsrBlockConnection NotGleich_Connection { set; get; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Vergleichswert 'x1' == Vergleichswert 'x2' ",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotGleich_OutConnection",
            CanInSet = true,
            InIndex = 18,
            IsIn = false,
            Label = "! gleich"
        };
        
        public umsrBlockConnection Gr_Gleich_OutConnection { set; get; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Vergleichswert 'x1' >= Vergleichswert 'x2' ",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Gr_Gleich_OutConnection",
            InIndex = 3,
            IsIn = false,
            Label = "gr gleich"
        };
        
        public umsrBlockConnection NotGr_Gleich_Connection { set; get; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Vergleichswert 'x1' >= Vergleichswert 'x2' ",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotGr_Gleich_OutConnection",
            CanInSet = true,
            InIndex = 19,
            IsIn = false,
            Label = "! gr gleich"
        };
        
        public umsrBlockConnection Größer_OutConnection { set; get; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Vergleichswert 'x1' > Vergleichswert 'x2' ",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Größer_OutConnection",
            InIndex = 4,
            IsIn = false,
            Label = "größer"
        };

        public umsrBlockConnection NotGrößer_Connection { set; get; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Vergleichswert 'x1' > Vergleichswert 'x2' ",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotGrößer_OutConnection",
            CanInSet = true,
            InIndex = 20,
            IsIn = false,
            Label = "! größer"
        }; 
        
        /// <summary>
        /// InIndex 34 is 0x22, the valsel for delta in GetConValue, GetOutLabel and
        /// GetOutConnectionDataTyp. This is the only output that is not digital, so
        /// NumericOutConnectionCount comes to 1.
        /// </summary>
        public umsrBlockConnection Delta_OutConnection { set; get; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Delta_OutConnection",
            Desc = "Delta von Vergleichswert x1 und Vergleichswert x2 (x1 - x2)",
            BindingVar="delta_var",
            InIndex = 34,
            IsIn = false,
            Label="delta"
        };


        // === Block Memory addresses ===
        public int x1_var_memaddr = 68;
        /// <summary>
        /// These are offsets inside the block's device record, and a device address is Id * 200 +
        /// offset. For example, Id 3 with x2 gives 600 + 72 = 672. The property setters use literal
        /// offsets, so changing these fields affects only WriteInValaue.
        /// </summary>
        public int x2_var_memaddr = 72;
        public int delta_var_memaddr = 76;


        // ===============================
        // ==== CONSTRUKTOR, DESTRUKTOR ==
        // ===============================

        public umsrBlock_Ganzzahl_Arithmetik_Vergleich(umsrDevice dev) : base(dev)
        {
            // This constructor leaves Id at its default and runs only SetDefaults, which calls
            // InitByExtCode once itself.
            SetDefaults();
        }

        /// <summary>
        /// This ist the "real block" constructor. Special block are hot touched from this Constructor
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="id"></param>
        /// <param name="ExtCode"></param>
        public umsrBlock_Ganzzahl_Arithmetik_Vergleich(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id; // hier noch wichtig!
            SetDefaults();
            // ExtCode is stored after SetDefaults has run. InitByExtCode is called again here
            // because the call inside SetDefaults happened before ExtCode was set.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

      
        /// <summary>
        /// This ist the "real block" constructor. From binary Data (read from branoTro)
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        public umsrBlock_Ganzzahl_Arithmetik_Vergleich(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            // BlockInit is inherited and receives the raw record. InitByExtCode runs after it, so
            // it sees the state BlockInit left behind.
            BlockInit(id, ba);
            InitByExtCode();
        }

        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the three
            // Int32 values (bytes 60..79). The connection bytes follow it.
            DataLength = 20;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            BlockName = "Ganzzahl Arithmetik";
            BlockLabel = "N";
            BlockDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_VERGLEICH;
            Name = "Vergleich";
            Desc = "Vergleich von zwei Zahlenwerten";
            Label = ">=<";
            SymbolFile = "block_image2/function_int_vergll.png";
            ValueVataTyp = 0;
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;
            Param = 0;
            // InitConnektionLists copies the current connection property instances into arrays. If
            // a connection property is replaced later, those arrays keep the old instance until
            // this method runs again.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// This methode is used if the block is getting new binary Data from branoTro
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public override void InitBlockDetails(Byte id, byte[] ba, ref int pos)
        {
            // Reads 16 bytes starting at pos. First come x1, x2 and delta as Int32 in the
            // machine's byte order, then BlockId and ValSel for x1, then BlockId and ValSel for
            // x2. pos ends 16 bytes further on, and no PropertyChanged is raised.
            _x1_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _x2_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            _delta_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            // Each input's source link is two bytes, BlockId followed by ValSel, matching the
            // order that GetBlockDetails writes.
            X1_Connection.BlockId = ba[pos];
            pos++;
            X1_Connection.ValSel = ba[pos];
            pos++;
            X2_Connection.BlockId = ba[pos];
            pos++;
            X2_Connection.ValSel = ba[pos];
            pos++;
        }

        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Reads only the three Int32 values (12 bytes), not the connection bytes.
            // PropertyChanged is raised for a value only when it differs from the cached one.
            // Writing the field directly instead of using the setter keeps the value from being
            // sent back to the device.
            int val = 0;

            val = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_x1_var != val)
            {
                _x1_var = val;
                base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x1_var"));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_x2_var != val)
            {
                _x2_var = val;
                base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x2_var"));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_delta_var != val)
            {
                _delta_var = val;
                base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("delta_var"));
            }
        }


        /// <summary>
        /// If Systen needs binary Data from Block
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public override void GetBlockDetails(Byte id, byte[] ba, ref int pos)
        {
            // The getters return the same fields. ba needs room for 16 bytes from pos; otherwise
            // Buffer.BlockCopy or the index writes throw.
            byte[] data = BitConverter.GetBytes(x1_var);
            Buffer.BlockCopy(data, 0, ba, pos, data.Length);
            pos += 4;
            data = BitConverter.GetBytes(x2_var);
            Buffer.BlockCopy(data, 0, ba, pos, data.Length);
            pos += 4;

            data = BitConverter.GetBytes(delta_var);
            Buffer.BlockCopy(data, 0, ba, pos, data.Length);
            pos += 4;

            ba[pos] = X1_Connection.BlockId;
            pos++;
            ba[pos] = X1_Connection.ValSel;
            pos++;
            ba[pos] = X2_Connection.BlockId;
            pos++;
            ba[pos] = X2_Connection.ValSel;
            pos++;
        }

        public int x1_var
        {
            set
            {
                // An unchanged value returns before any device write or event, so assigning the
                // same value twice sends at most one command.
                if (_x1_var == value)
                    return;

                // Without a device or command object, the value is only stored locally. With Id 2
                // the write goes to 2 * 200 + 68 = 468 and is four bytes long.
                if(Device != null
                    && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((Id * (uint)200) + (uint)68,
                    (ushort)4,
                    BitConverter.GetBytes(value));

                // The field and the event are updated after the device command is issued, so
                // listeners see the new value only once the write has been sent.
                _x1_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x1_var"));
            }
            get
            {
                return _x1_var;
            }
        }
        public int x2_var
        {
            set
            {
                if (_x2_var == value)
                    return;
                // Follows the same pattern as x1_var, with offset 72.
                if(Device != null
                    && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((Id * (uint)200) + (uint)72,
                    (ushort)4,
                    BitConverter.GetBytes(value));

                _x2_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x2_var"));
            }
            get
            {
                return _x2_var;
            }
        }
        public int delta_var
        {
            set
            {
                if (_delta_var == value)
                    return;
                // Follows the same pattern, with offset 76.
                if (Device != null
                    && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((Id * (uint)200) + (uint)76,
                    (ushort)4,
                    BitConverter.GetBytes(value));

                _delta_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("delta_var"));
            }
            get
            {
                return _delta_var;
            }
        }


        public void InitConnektionLists()
        {
            List<umsrBlockConnection> InConnList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> OutConnList = new List<umsrBlockConnection>();
            // No internal variables are added, so InternVariableList ends up as an empty array.
            List<umsrInternVarDesc> InVarList = new List<umsrInternVarDesc>();
           
            // Connections to other Blocks
            InConnList.Add(X1_Connection);
            InConnList.Add(X2_Connection);

            // The array order puts each comparison next to its inverse, with delta last. Valsel
            // codes come from InIndex, not from positions in this array.
            OutConnList.Add(Kleiner_OutConnection);
            OutConnList.Add(NotKleiner_Connection);
            OutConnList.Add(Kl_Gleich_OutConnection);
            OutConnList.Add(NotKl_Gleich_Connection);
            OutConnList.Add(Gleich_OutConnection);
            OutConnList.Add(NotGleich_Connection);
            OutConnList.Add(Gr_Gleich_OutConnection);
            OutConnList.Add(NotGr_Gleich_Connection);
            OutConnList.Add(Größer_OutConnection);
            OutConnList.Add(NotGrößer_Connection);
            
            OutConnList.Add(Delta_OutConnection);
         
           

            // For the connections above, this gives 1 numeric output (delta), 2 numeric inputs, 10
            // digital outputs and 0 digital inputs.
            this.NumericOutConnectionCount = OutConnList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count<umsrBlockConnection>();
            this.NumericInConnectionCout = InConnList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count<umsrBlockConnection>();
            this.DigitalOutConnectionCount = OutConnList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count<umsrBlockConnection>();
            this.DigitalInConnectionCount = InConnList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count<umsrBlockConnection>();

            // Each connection gets this block as its parentblock.
            foreach (umsrBlockConnection b in InConnList)
            { b.parentblock = this; }
            foreach (umsrBlockConnection b in OutConnList)
            { b.parentblock = this; }

            this.InConnectionList = InConnList.ToArray<umsrBlockConnection>();
            this.OutConnectionList = OutConnList.ToArray<umsrBlockConnection>();
            this.InternVariableList = InVarList.ToArray<umsrInternVarDesc>();
        }

        public override bool GetInConValue(int valsel, ref bool val)
        {
            // For a digital reader an input is true when nonzero; for example, x1 = -3 gives true.
            // Any valsel other than 0 or 1 returns false and leaves val unchanged.
            switch (valsel)
            {
                case 0x00: val = (x1_var != 0); return true;
                case 0x01: val = (x2_var != 0); return true;
                default: return false;
            }
        }
  
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0x00: val = (int)x1_var; return true;
                case 0x01: val = (int)x2_var; return true;
                default: return false;
            }
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            // The int is converted to float, which holds 24 significant bits. For example,
            // 16777217 becomes 16777216.
            switch (valsel)
            {
                case 0x00: val = (int)x1_var; return true;
                case 0x01: val = (int)x2_var; return true;
                default: return false;
            }
        }
        
        /// <summary>
        /// An unknown valsel returns 0 rather than a failure flag, so callers cannot tell it apart
        /// from an input that is zero.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0x00: return x1_var;
                case 0x01: return x2_var;
                default: return (double)0f;
            }
        }


        public override string GetOutLabel(int valsel)
        {
            // The codes follow the output InIndex values: 0x00 to 0x04 are plain, 0x10 to 0x14 are
            // inverted and 0x22 is delta. Any other code gives an empty string.
            switch (valsel)
            {
                case 0x00: return "kleiner";
                case 0x10: return "!kleiner";
                case 0x01: return "kl gleich";
                case 0x11: return "!kl gleich";
                case 0x02: return "gleich";
                case 0x12: return "!gleich";
                case 0x03: return "gr gleich";
                case 0x13: return "!gr gleich";
                case 0x04: return "größer";
                case 0x14: return "!größer";
                case 0x22: return "delta";
                default: break;
            }
            return "";
        }

        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                // Only the two input codes have labels; any other code gives an empty string.
                case 0x00: return "x1";
                case 0x01: return "x2";
                default: break;
            }
            return "";
        }


        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                // true becomes 1 and false becomes 0. The value goes through the property setters,
                // so a change is sent to the device and raises PropertyChanged.
                case 0x00: this.x1_var = val ? 1 : 0; break;
                case 0x01: this.x2_var = val ? 1 : 0; break;
                default: break;
            }
        }

        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0x00: this.x1_var = val; break;
                case 0x01: this.x2_var = val; break;
                default: break;
            }
        }
  
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                // The cast truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2, before the
                // value goes through the setter.
                case 0x00: this.x1_var = (int)val; break;
                case 0x01: this.x2_var = (int)val; break;
                default: break;
            }
        }

        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for a lock held statically on umsrBlock and shared by all
            // blocks. On timeout it returns without writing anything.
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;
            try
            {
                byte[] val = null;
                int addr = 0;
                // Only valsel 0 and 1 set val. Other codes leave it null, and nothing is sent.
                switch (valsel)
                {
                    case 0x00:
                        val = BitConverter.GetBytes(this.x1_var);
                        addr = x1_var_memaddr;
                        break;
                    case 0x01:
                        val = BitConverter.GetBytes(this.x2_var);
                        addr = x2_var_memaddr;
                        break;
                }
                if (val != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)addr, (ushort)val.Length, val);
            }
            finally
            {
                // The lock is released in finally, so it is freed even when the command throws.
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }


        public override bool GetConValue(int valsel, ref bool val)
        {
            // The low nibble 0 to 4 picks DigiStateOut bit 1 << n, and adding 0x10 inverts the
            // result. For example, DigiStateOut = 0x0E gives true for 0x01, 0x02, 0x03, 0x10 and
            // 0x14, and false for 0x00 and 0x04.
            switch (valsel)
            {
                case 0x00: val = (DigiStateOut & 0x01) != 0; return true;
                case 0x10: val = (DigiStateOut & 0x01) == 0; return true;
                case 0x01: val = (DigiStateOut & 0x02) != 0; return true;
                case 0x11: val = (DigiStateOut & 0x02) == 0; return true;
                case 0x02: val = (DigiStateOut & 0x04) != 0; return true;
                case 0x12: val = (DigiStateOut & 0x04) == 0; return true;
                case 0x03: val = (DigiStateOut & 0x08) != 0; return true;
                case 0x13: val = (DigiStateOut & 0x08) == 0; return true;
                case 0x04: val = (DigiStateOut & 0x10) != 0; return true;
                case 0x14: val = (DigiStateOut & 0x10) == 0; return true;
                // delta reads as true when it is nonzero.
                case 0x22: val = delta_var != 0; return true;
                default: return false;
            }
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            // Uses the same bit mapping as the bool overload, returned as 1 or 0. delta is
            // returned as its full value.
            switch (valsel)
            {
                case 0x00: val = ((DigiStateOut & 0x01) == 0x00) ? 0 : 1; return true;
                case 0x10: val = ((DigiStateOut & 0x01) != 0x00) ? 0 : 1; return true;
                case 0x01: val = ((DigiStateOut & 0x02) == 0x00) ? 0 : 1; return true;
                case 0x11: val = ((DigiStateOut & 0x02) != 0x00) ? 0 : 1; return true;
                case 0x02: val = ((DigiStateOut & 0x04) == 0x00) ? 0 : 1; return true;
                case 0x12: val = ((DigiStateOut & 0x04) != 0x00) ? 0 : 1; return true;
                case 0x03: val = ((DigiStateOut & 0x08) == 0x00) ? 0 : 1; return true;
                case 0x13: val = ((DigiStateOut & 0x08) != 0x00) ? 0 : 1; return true;
                case 0x04: val = ((DigiStateOut & 0x10) == 0x00) ? 0 : 1; return true;
                case 0x14: val = ((DigiStateOut & 0x10) != 0x00) ? 0 : 1; return true;
                case 0x22: val = delta_var; return true;
                default: return false;
            }
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            // Bits give 1.0f or 0f, and delta is converted to float.
            switch (valsel)
            {
                case 0x00: val = (DigiStateOut & 0x01) != 0 ? 1.0f : 0f; return true;
                case 0x10: val = (DigiStateOut & 0x01) != 0 ? 0.0f : 1f; return true;
                case 0x01: val = (DigiStateOut & 0x02) != 0 ? 1.0f : 0f; return true;
                case 0x11: val = (DigiStateOut & 0x02) != 0 ? 0.0f : 1f; return true;
                case 0x02: val = (DigiStateOut & 0x04) != 0 ? 1.0f : 0f; return true;
                case 0x12: val = (DigiStateOut & 0x04) != 0 ? 0.0f : 1f; return true;
                case 0x03: val = (DigiStateOut & 0x08) != 0 ? 1.0f : 0f; return true;
                case 0x13: val = (DigiStateOut & 0x08) != 0 ? 0.0f : 1f; return true;
                case 0x04: val = (DigiStateOut & 0x10) != 0 ? 1.0f : 0f; return true;
                case 0x14: val = (DigiStateOut & 0x10) != 0 ? 0.0f : 1f; return true;
                case 0x22: val = delta_var; return true;
                default: return false;
            }
        }

        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // The ten comparison codes are digital and only 0x22 is an integer. Unknown codes give
            // No.
            switch (valsel)
            {
                case 0x00: return BlockConnectionDataTyp.dig_type;
                case 0x10: return BlockConnectionDataTyp.dig_type;
                case 0x01: return BlockConnectionDataTyp.dig_type;
                case 0x11: return BlockConnectionDataTyp.dig_type;
                case 0x02: return BlockConnectionDataTyp.dig_type;
                case 0x12: return BlockConnectionDataTyp.dig_type;
                case 0x03: return BlockConnectionDataTyp.dig_type;
                case 0x13: return BlockConnectionDataTyp.dig_type;
                case 0x04: return BlockConnectionDataTyp.dig_type;
                case 0x14: return BlockConnectionDataTyp.dig_type;
                case 0x22: return BlockConnectionDataTyp.int_type;
                default: break;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// The x1 and x2 inputs (valsel 0 and 1) report int_type; any other valsel reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            if (valsel == 0 || valsel == 1) return BlockConnectionDataTyp.int_type;
            return BlockConnectionDataTyp.No;
        }

        public override string GetBlockValueText()
        {
            // Shows only delta, as a decimal string; for example, -5 gives "-5".
            return delta_var.ToString();
        }
    }
}
