/*
 * Models one device-side function block that limits a float input x1 between a min and a max
 * input, producing a float output y and two digital flags for whether min or max is reached.
 * Configuration travels as a fixed binary layout: InitBlockDetails and GetBlockDetails read and
 * write four floats (x1, min, max, y) followed by three connection pairs (block id, value
 * selector), and BlockDataDetailsUpdate re-reads only the four floats. Each float property's
 * setter passes the new value's 4 bytes to umsr_BlockSetBlockConfig at address Id*200 plus that
 * value's offset (68, 72, 76, 80) when a device and its commands are present. The value-selector
 * numbers 0, 1, 2 pick the inputs, and 0, 16, 1, 17, 35 pick the outputs. The getters, setters,
 * label and type lookups all switch on these same selector numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace valleLia.Blocks
{
    using System.ComponentModel;

    /// <summary>
    /// Block type for the float limit function; all wiring is fixed at construction by SetDefaults
    /// and InitConnektionLists.
    /// </summary>
    public class umsrBlock_Fließkommazahl_Arithmetik_Grenzwerte : umsrBlock
    {
        /// <summary>
        /// Builds a block with defaults only; Id keeps whatever the base class leaves in it.
        /// </summary>
        public umsrBlock_Fließkommazahl_Arithmetik_Grenzwerte(valleLia.umsrSystem.umsrDevice dev)
            : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is set before SetDefaults so that later address arithmetic (Id*200) uses it, and
        /// ExtCode is stored before InitByExtCode runs so that call can see the caller's value
        /// rather than the default.
        /// </summary>
        public umsrBlock_Fließkommazahl_Arithmetik_Grenzwerte(valleLia.umsrSystem.umsrDevice dev, byte id,int ExtCode=0)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            this.MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Builds the block from a serialized byte buffer.
        /// </summary>
        public umsrBlock_Fließkommazahl_Arithmetik_Grenzwerte(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            // BlockInit runs after SetDefaults, so whatever it takes from ba is not overwritten by
            // the defaults.
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets identity, display metadata and connection lists to this function's fixed values;
        /// the constructors depend on it running before any buffer parsing.
        /// </summary>
        public void SetDefaults()
        {
            DataLength = 24;

            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
            BlockName = "Fließkommazahl Arithmetik";
            BlockLabel = "R";
            BlockDesc = "Berechnungsfunktionen mit reelen Zahlen (float, 32 Bit).";

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_GRENZWERTE;
            Name = "Grenzwerte";
            Desc = "Ausgabe von Grenzwerten";
            Label = "limit";

            SymbolFile = "block_image2/function_float_limit.png";
            ValueVataTyp = 15u;

            // Format is later used by GetBlockValueText as the number of decimal digits when
            // rounding y, so 3 shows 1.23456 as 1.235.
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF; // Write all bits

            Param = 0;

            // Rebuilds the connection arrays from the connection properties, so the arrays hold
            // the same objects those properties return.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Parses this block's detail section starting at pos and leaves pos just past it: four
        /// 4-byte floats x1, min, max, y (16 bytes), then three id/selector byte pairs (6 bytes),
        /// 22 bytes in all. Byte order is the host's, as with any BitConverter call, and ba must
        /// hold at least 22 bytes from pos or BitConverter or the indexing throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
           
            // Assigns the backing field directly, so parsing never calls umsr_BlockSetBlockConfig
            // and raises no PropertyChanged.
            _x1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

           
            _min_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

           
            _max_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

           
            _y_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            // Connections 
            X1_Connection.BlockId = ba[pos]; pos++;
            X1_Connection.ValSel = ba[pos]; pos++;

            Min_Connection.BlockId = ba[pos]; pos++;
            Min_Connection.ValSel = ba[pos]; pos++;

            Max_Connection.BlockId = ba[pos]; pos++;
            Max_Connection.ValSel = ba[pos]; pos++;
        }

        /// <summary>
        /// Refreshes only the four floats (16 bytes) from a data update; the connection bytes are
        /// not read, so pos advances by 16, not 22.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            float tmpfloat = 0.0f;

           
            tmpfloat = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // Writing the field instead of the property skips the device write, so a value that
            // came from the device is not sent back; the event fires only when the value actually
            // changed, and a NaN never compares equal, so NaN raises it on every update.
            if (_x1_var != tmpfloat) { _x1_var = tmpfloat; OnPropertyChanged(new PropertyChangedEventArgs("x1_var")); }

         
            tmpfloat = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_min_var != tmpfloat) { _min_var = tmpfloat; OnPropertyChanged(new PropertyChangedEventArgs("min_var")); }

           
            tmpfloat = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_max_var != tmpfloat) { _max_var = tmpfloat; OnPropertyChanged(new PropertyChangedEventArgs("max_var")); }

         
            tmpfloat = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_y_var != tmpfloat) { _y_var = tmpfloat; OnPropertyChanged(new PropertyChangedEventArgs("y_var")); }
        }

        /// <summary>
        /// Serializes in the same order InitBlockDetails reads, 16 float bytes then 6 connection
        /// bytes; the two methods must stay in step or a round trip shifts every later field.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Goes through the public getters, which return the backing fields, so the bytes equal
            // the current stored values.
            byte[] bytes = BitConverter.GetBytes(this.x1_var);
            System.Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length); pos += 4;

            bytes = BitConverter.GetBytes(this.min_var);
            System.Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length); pos += 4;

            bytes = BitConverter.GetBytes(this.max_var);
            System.Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length); pos += 4;

            bytes = BitConverter.GetBytes(this.y_var);
            System.Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length); pos += 4;

            // Connections 
            ba[pos] = X1_Connection.BlockId; pos++;
            ba[pos] = X1_Connection.ValSel; pos++;

            ba[pos] = Min_Connection.BlockId; pos++;
            ba[pos] = Min_Connection.ValSel; pos++;

            ba[pos] = Max_Connection.BlockId; pos++;
            ba[pos] = Max_Connection.ValSel; pos++;

        }
        private float _x1_var;
        /// <summary>
        /// Input x1, the value to be limited; config offset 68.
        /// </summary>
        public float x1_var
        {
            get { return _x1_var; }
            set
            {
               
                // An equal value is ignored, so nothing is written and no event fires; NaN never
                // compares equal, so assigning NaN always goes through.
                if (_x1_var == value) return;

               
                // For Id 3 the address is 3*200+68 = 668, and 4 bytes are written; with no device
                // or no commands object only the local value and the event change.
                if ((this.Device != null) && (this.Device.commands != null))
                {
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200) + 68, 4, BitConverter.GetBytes(value));
                }

               
                // The local field changes after the device call, so if that call throws, the old
                // value stays.
                _x1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
               
            }
        }
        /// <summary>
        /// Input connector with selector 0, matching case 0 in the GetInConValue, SetInConValue and
        /// WriteInValaue switches.
        /// </summary>
        public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Eingangswert",
            BindingVar = "x1_var",
            BindingConnectionVar = "X1_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "x1"
        };
        /// <summary>
        /// Must equal the 68 used in the x1_var setter; WriteInValaue reads this field while the
        /// setter uses the literal.
        /// </summary>
        public int x1_var_memaddr = 68;

        private float _min_var;
        public float min_var
        {
            get { return _min_var; }
            set
            {
               
                if (_min_var == value) return;

               
                if ((this.Device != null) && (this.Device.commands != null))
                {
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200) + 72, 4, BitConverter.GetBytes(value));
                }

               
                _min_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("min_var"));
               
            }
        }
        public umsrBlockConnection Min_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Minimum",
            BindingVar = "min_var",
            BindingConnectionVar = "Min_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "min"
        };
        /// <summary>
        /// Offset of min, 4 bytes after x1; must match the 72 in the min_var setter.
        /// </summary>
        public int min_var_memaddr = 72;

        private float _max_var;
        public float max_var
        {
            get { return _max_var; }
            set
            {
               
                if (_max_var == value) return;

               
                if ((this.Device != null) && (this.Device.commands != null))
                {
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200) + 76, 4, BitConverter.GetBytes(value));
                }

               
                _max_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("max_var"));
               
            }
        }
        public umsrBlockConnection Max_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Maximum",
            BindingVar = "max_var",
            BindingConnectionVar = "Max_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "max"
        };
        /// <summary>
        /// Offset of max, 4 bytes after min; must match the 76 in the max_var setter.
        /// </summary>
        public int max_var_memaddr = 76;

      

        /// <summary>
        /// Digital output on selector 0, read from bit 0x01 of DigiStateOut in GetConValue.
        /// </summary>
        public umsrBlockConnection Is_Min_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Ist der Minimumwert erreicht.",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Is_Min_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "is min"
        };
        /// <summary>
        /// Inverted form of the min flag on selector 16, so 16 reads true when bit 0x01 of
        /// DigiStateOut is clear.
        /// </summary>
        public umsrBlockConnection NotIs_Min_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Ist der Minimumwert erreicht.",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotIs_Min_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "! is min"
        };

        public umsrBlockConnection Is_Max_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Ist der Maximumwert erreicht.",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Is_Max_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "is max"
        };
        /// <summary>
        /// Inverted form of the max flag on selector 17, read from bit 0x02 of DigiStateOut.
        /// </summary>
        public umsrBlockConnection NotIs_Max_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Ist der Maximumwert erreicht.",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotIs_Max_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "! is max"
        };

        private float _y_var;
        /// <summary>
        /// Output y; config offset 80 (Id 3 gives 680). It is never set from a connector here, but
        /// BlockDataDetailsUpdate refreshes it.
        /// </summary>
        public float y_var
        {
            get { return _y_var; }
            set
            {
               
                if (_y_var == value) return;

               
                if ((this.Device != null) && (this.Device.commands != null))
                {
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200) + 80, 4, BitConverter.GetBytes(value));
                }

               
                _y_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
               
            }
        }

        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Y_OutConnection",
            Desc = "Ausgabewert innerhalb der Grenzen von Minimum- und Maximumwert.",
            BindingVar = "y_var",
            InIndex = 35,
            IsIn = true,
            Label = "y"
        };
        public int y_var_memaddr = 80;

        

        /// <summary>
        /// With three float inputs and four digital plus one float output, the counts come out as 3
        /// numeric in, 0 digital in, 4 digital out and 1 numeric out.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internVarList = new List<umsrInternVarDesc>();

          
            inList.Add(X1_Connection);
            inList.Add(Min_Connection);
            inList.Add(Max_Connection);
        

            outList.Add(Is_Min_OutConnection);
            outList.Add(NotIs_Min_Connection);
            outList.Add(Is_Max_OutConnection);
            outList.Add(NotIs_Max_Connection);
            outList.Add(Y_OutConnection);
         
             
            this.NumericOutConnectionCount = outList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = inList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.DigitalOutConnectionCount = outList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            this.DigitalInConnectionCount = inList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
        
            // Add block reference
            foreach(umsrBlockConnection c in inList)
                c.parentblock = this;
            // Each connection gets a back reference to this block so code holding only the
            // connection can reach its owner.
            foreach(umsrBlockConnection c in outList)
                c.parentblock = this;

            // generate arrays
            InConnectionList = inList.ToArray();
            OutConnectionList = outList.ToArray();
            InternVariableList = internVarList.ToArray();


        }

        /// <summary>
        /// Reads an input as a bool: any nonzero float is true, so 0.5 gives true and -0.0 gives
        /// false. It returns false for an unknown selector and leaves val as it was.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (x1_var != 0) ? true : false; return true;
                case 1: val = (min_var != 0) ? true : false; return true;
                case 2: val = (max_var != 0) ? true : false; return true;

                default: break;
            }
            return false;
        }

        /// <summary>
        /// Casting to int truncates toward zero, so 2.7 gives 2 and -2.7 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (int)x1_var; return true;
                case 1: val = (int)min_var; return true;
                case 2: val = (int)max_var; return true;

                default: break;
            }
            return false;
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (float)x1_var; return true;
                case 1: val = (float)min_var; return true;
                case 2: val = (float)max_var; return true;

                default: break;
            }
            return false;
        }

        /// <summary>
        /// Returns 0.0 for an unknown selector, which cannot be told apart from an input that
        /// really is zero.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return (double)x1_var;
                case 1: return (double)min_var;
                case 2: return (double)max_var;
                default: break;
            }
            return 0.0;
        }

        /// <summary>
        /// Output labels keyed by the same selectors as GetConValue; any other selector gives an
        /// empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "is min";
                case 16: return "!is min";
                case 1: return "is max";
                case 17: return "!is max";
                case 35: return "y";
                default: break;
            }
            return "";
        }

        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "x1";
                case 1: return "min";
                case 2: return "max";
                default: break;
            }
            return "";
        }

        /// <summary>
        /// A bool becomes 1 or 0 and is assigned through the property, so a change is also written
        /// to the device.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: x1_var = (val == true) ? 1 : 0; break;
                case 1: min_var = (val == true) ? 1 : 0; break;
                case 2: max_var = (val == true) ? 1 : 0; break;
                default: break;
            }
        }

        /// <summary>
        /// The int is converted to float implicitly; above 2^24 precision is lost, so 16777217 is
        /// stored as 16777216.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: x1_var = val; break;
                case 1: min_var = val; break;
                case 2: max_var = val; break;
                default: break;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: x1_var = (float)val; break;
                case 1: min_var = (float)val; break;
                case 2: max_var = (float)val; break;
                default: break;
            }
        }

        /// <summary>
        /// Writes the current value of one input to the device at Id*200 plus its memaddr field,
        /// without comparing it to the old value.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Waits at most one second for the shared lock and returns without writing if it is
            // not free, so a busy lock silently drops this write.
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                return;
            }

            try
            {

                byte[] ba = null;
                int baMemaddr = 0;
                switch (valsel)
                {
                    case 0:
                        ba = BitConverter.GetBytes(x1_var);
                        baMemaddr = x1_var_memaddr;
                        break;
                    case 1:
                        ba = BitConverter.GetBytes(min_var);
                        baMemaddr = min_var_memaddr;
                        break;
                    case 2:
                        ba = BitConverter.GetBytes(max_var);
                        baMemaddr = max_var_memaddr;
                        break;
                    default: break;
                }
                // An unknown selector leaves ba null, so nothing is sent.
                if (ba != null)
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200) + (uint)baMemaddr, (uint)ba.Length, ba);

            }
            finally
            {
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }
        /// <summary>
        /// DigiStateOut packs the flags: bit 0x01 means min reached, bit 0x02 means max reached,
        /// and 16 and 17 invert them. With DigiStateOut = 0x02, selector 0 is false, 16 is true, 1
        /// is true and 17 is false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val =  (this.DigiStateOut & 0x01) == 0x01; return true;
                case 16: val = (this.DigiStateOut & 0x01) == 0; return true;
                case 1: val = (this.DigiStateOut & 0x02) == 0x02; return true;
                case 17: val = (this.DigiStateOut & 0x02) != 0x02; return true;
                case 35: val = (y_var != 0) ? true : false; return true;

                default: break;
            }
            return false;
        }

        /// <summary>
        /// Same bit rules as the bool overload, returned as 0 or 1; selector 35 truncates y toward
        /// zero.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (this.DigiStateOut & 0x01) == 0x00 ? 0 : 1; return true;
                case 16: val = (this.DigiStateOut & 0x01) == 0x01 ? 0 : 1; return true;
                case 1: val = (this.DigiStateOut & 0x02) == 0x00 ? 0 : 1; return true;
                case 17: val = (this.DigiStateOut & 0x02) == 0x02 ? 0 : 1; return true;
                case 35: val = (int)y_var; return true;

                default: break;
            }
            return false;
        }

        /// <summary>
        /// Same bit rules returned as 1f or 0f; selector 35 returns y unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (this.DigiStateOut & 0x01) == 0x01 ? 1f : 0f; return true;
                case 16: val = (this.DigiStateOut & 0x01) == 0x01 ? 0f : 1f; return true;
                case 1: val = (this.DigiStateOut & 0x02) == 0x02 ? 1f : 0f; return true;
                case 17: val = (this.DigiStateOut & 0x02) == 0x02 ? 0f : 1f; return true;
                case 35: val = (float)y_var; return true;

                default: break;
            }
            return false;
        }

        /// <summary>
        /// Output type per selector: the four flags are digital and y is float; anything else gives
        /// No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.dig_type;
                case 17: return BlockConnectionDataTyp.dig_type;
                case 35: return BlockConnectionDataTyp.float_type;
                default: break;
            }
            return BlockConnectionDataTyp.No;
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: case 1: case 2: return BlockConnectionDataTyp.float_type;
                default: break;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Math.Round on y (widened to double) with Format digits; Format must be 0 to 15 or
        /// Math.Round throws, and ToString uses the current culture's decimal separator.
        /// </summary>
        public override string GetBlockValueText()
        {
            return Math.Round(y_var, this.MetaInfo.Format).ToString();
        }

    }
}
