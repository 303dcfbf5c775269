/*
 * Models a float comparison block with inputs x1 and x2, ten digital outputs for <, <=, ==, >= and
 * > plus their negations, and a float delta output (x1 - x2). The three floats live in fields:
 * InitBlockDetails fills them from a byte record, BlockDataDetailsUpdate refreshes them from live
 * data, and GetBlockDetails writes them back in the same layout. The digital outputs are not
 * computed here; GetConValue reads them as bits of DigiStateOut. Setting a value through a
 * property also sends it to the device at Id * 200 plus the field's offset, and WriteInValaue
 * resends an input under DataUpdateLock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    public class umsrBlock_Fließkommazahl_Arithmetik_Vergleich : umsrBlock
    {
        /// <summary>
        /// Local copies of the device's three floats; the detail readers assign them directly,
        /// without the device write the properties perform.
        /// </summary>
        float _x1_var = 0;
        float _x2_var = 0;
        float _delta_var = 0;

        /// <summary>
        /// Input connections; InIndex 0 and 1 are the valsel values that GetInConValue,
        /// SetInConValue and WriteInValaue accept for x1 and x2.
        /// </summary>
        public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Vergleichswert 1", BindingVar = "x1_var", BindingConnectionVar = "X1_Connection", InIndex = 0, IsIn = true, Label = "x1" };
        public umsrBlockConnection X2_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Vergleichswert 2", BindingVar = "x2_var", BindingConnectionVar = "X2_Connection", InIndex = 1, IsIn = true, Label = "x2" };

        /// <summary>
        /// Each comparison output has an InIndex n from 0 to 4 and a negated twin at n + 16, all
        /// bound to DigiStateIOut; GetConValue reads output n from bit 1 &lt;&lt; n of
        /// DigiStateOut, e.g. index 3 (&gt;=) tests 0x0008 and index 19 returns its inverse.
        /// </summary>
        public umsrBlockConnection Kleiner_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Vergleichswert 'x1' < Vergleichswert 'x2' ", BindingVar = "DigiStateIOut", BindingConnectionVar = "Kleiner_OutConnection", InIndex = 0, IsIn = false, Label = "kleiner" };
        /// <summary>
        /// Negated outputs set IsNot and CanInSet, which the plain outputs leave at their defaults.
        /// </summary>
        public umsrBlockConnection NotKleiner_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  Vergleichswert 'x1' < Vergleichswert 'x2' ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotKleiner_Connection", CanInSet = true, InIndex = 16, IsIn = false, Label = "! kleiner" };
        public umsrBlockConnection Kl_Gleich_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Vergleichswert 'x1' <= Vergleichswert 'x2' ", BindingVar = "DigiStateIOut", BindingConnectionVar = "Kl_Gleich_OutConnection", InIndex = 1, IsIn = false, Label = "kl gleich" };
        public umsrBlockConnection NotKl_Gleich_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  Vergleichswert 'x1' <= Vergleichswert 'x2' ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotKl_Gleich_Connection", CanInSet = true, InIndex = 17, IsIn = false, Label = "! kl gleich" };
        public umsrBlockConnection Gleich_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Vergleichswert 'x1' == Vergleichswert 'x2' ", BindingVar = "DigiStateIOut", BindingConnectionVar = "Gleich_OutConnection", InIndex = 2, IsIn = false, Label = "gleich" };
        public umsrBlockConnection NotGleich_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  Vergleichswert 'x1' == Vergleichswert 'x2' ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotGleich_Connection", CanInSet = true, InIndex = 18, IsIn = false, Label = "! gleich" };
        public umsrBlockConnection Gr_Gleich_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Vergleichswert 'x1' >= Vergleichswert 'x2' ", BindingVar = "DigiStateIOut", BindingConnectionVar = "Gr_Gleich_OutConnection", InIndex = 3, IsIn = false, Label = "gr gleich" };
        public umsrBlockConnection NotGr_Gleich_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  Vergleichswert 'x1' >= Vergleichswert 'x2' ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotGr_Gleich_Connection", CanInSet = true, InIndex = 19, IsIn = false, Label = "! gr gleich" };
        public umsrBlockConnection Größer_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Vergleichswert 'x1' > Vergleichswert 'x2' ", BindingVar = "DigiStateIOut", BindingConnectionVar = "Größer_OutConnection", InIndex = 4, IsIn = false, Label = "größer" };
        public umsrBlockConnection NotGrößer_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  Vergleichswert 'x1' > Vergleichswert 'x2' ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotGrößer_Connection", CanInSet = true, InIndex = 20, IsIn = false, Label = "! größer" };

        /// <summary>
        /// InIndex 34 is the one float output, and GetConValue and GetOutConnectionDataTyp treat it
        /// that way.
        /// </summary>
        public umsrBlockConnection Delta_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Delta_OutConnection", Desc = "Delta von Vergleichswert x1 und Vergleichswert x2 (x1 - x2)", BindingVar = "delta_var", InIndex = 34, IsIn = false, Label = "delta" };

        /// <summary>
        /// Offsets added to Id * 200 to address each float; 68 is record offset 60 plus the 8 state
        /// bytes, and each following float is 4 bytes further on.
        /// </summary>
        public int x1_var_memaddr = 68; // 0x00000044
        public int x2_var_memaddr = 72; // 0x00000048
        public int delta_var_memaddr = 76; // 0x0000004C		

        /// <summary>
        /// Builds a block with default settings only; Id is not assigned here.
        /// </summary>
        public umsrBlock_Fließkommazahl_Arithmetik_Vergleich(umsrDevice dev)
            : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is set before SetDefaults runs; InitByExtCode is called again after MetaInfo.ExtCode
        /// is assigned, because the call inside SetDefaults ran before that assignment.
        /// </summary>
        public umsrBlock_Fließkommazahl_Arithmetik_Vergleich(umsrDevice dev, byte id, int ExtCode = 0)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// SetDefaults runs first, so the defaults and connection lists exist before BlockInit is
        /// given the record ba; InitByExtCode then runs once more.
        /// </summary>
        public umsrBlock_Fließkommazahl_Arithmetik_Vergleich(umsrDevice dev, byte id, byte[] ba)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the three
            // floats (bytes 60..79). The connection bytes follow it.
            DataLength = 20; //aus branotro - umsrBlock - UMSR_BLOCK_DATA_LENGTH 
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK; //aus branotro - umsrSystem.h - UMSR_BLOCKCODE 
            BlockName = "Fließkommazahl Arithmetik"; //aus branotro - umsrBlock - UMSRBLOCK_NAME 
            BlockLabel = "R"; //aus branotro - umsrBlock - UMSRBLOCK_LABEL 
            BlockDesc = "Berechnungsfunktionen mit reelen Zahlen (float, 32 Bit)."; //aus branotro - umsrBlock - UMSRBLOCK_DESC 

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_VERGLEICH; //aus branotro - umsrSystem.h - UMSR_BLOCKFUNCTION_CODE 
            Name = "Vergleich"; //aus branotro - umsrBlock - UMSRBLOCK_NAME 
            Desc = "Vergleich von zwei Zahlenwerten"; //aus branotro - umsrBlock - UMSRBLOCK_DESC 
            Label = ">=<"; //aus branotro - umsrBlock - UMSRBLOCK_LABEL 
            SymbolFile = "block_image2/function_float_vergl_0000.png";
            ValueVataTyp = 0x00000007; //aus branotro - umsrSystem.h - UMSR_VALUE_DATA_TYP_... 

            // Format is the number of decimals GetBlockValueText rounds delta_var to.
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0; //UMSRBLOCK_POS_X
            MetaInfo.PosY = 0; //UMSRBLOCK_POS_Y
            MetaInfo.ImgAlt = 0; //Bilderaltersangabe für die alternative Offline-Darstellung des Blocks: 0=keine Alt.Img verfügbar, 1=einmalige Flankenbildung der Bitanzeige (out-Anzeige), 2=permamente Flankenbildung der Bitanzeige (out-Anzeige)
            MetaInfo.SizeY = 100; //Horizontale Breite in Pixel der Symbolgröße dieses Blocks innerhalb der P	
            MetaInfo.Category = ""; //Block Kategorie für eine hierarchische Sortierung
            MetaInfo.Unit = "";//Anzeigeeinheit für eine einindende Fließkommazahl
            MetaInfo.Setting = 65535; // Eigenschaften bei der Anzeige im Programm und in der Anlagenoberfläche	

            Param = 0;

            // The lists are rebuilt from the same connection objects on every call, so BlockId and
            // ValSel values already stored in those objects are kept.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads 16 bytes from pos: x1, x2 and delta as 4-byte floats in the machine's byte order,
        /// then one byte each for the source BlockId and ValSel of x1 and of x2. The fields are set
        /// directly, so nothing is sent to the device and no change event is raised.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _x1_var = BitConverter.ToSingle(ba, pos);
            pos += 4; //Zahl Lenght(Single) 
            _x2_var = BitConverter.ToSingle(ba, pos);
            pos += 4; //Zahl Lenght(Single) 
            _delta_var = BitConverter.ToSingle(ba, pos);
            pos += 4; //Zahl Lenght(Single) 

            X1_Connection.BlockId = (ba[pos]);
            pos++;

            X1_Connection.ValSel = (ba[pos]);
            pos++;

            X2_Connection.BlockId = (ba[pos]);
            pos++;

            X2_Connection.ValSel = (ba[pos]);
            pos++;
        }

        /// <summary>
        /// Refreshes the three floats from live data and advances pos by 12; the connection bytes
        /// are not read here. The fields are written directly, so a changed value raises
        /// PropertyChanged with the property's name but is not sent back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            float f = 0;
            f = BitConverter.ToSingle(ba, pos);
            pos += 4; //float 
            // Exact float compare: an unchanged value raises no event, and because NaN never
            // equals itself, a NaN reading raises the event every time.
            if (_x1_var != f)
            {
                _x1_var = f;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x1_var"));
            }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4; //float 
            if (_x2_var != f)
            {
                _x2_var = f;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x2_var"));
            }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4; //float 

            if (_delta_var != f)
            {
                _delta_var = f;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("delta_var"));
            }
        }

        /// <summary>
        /// Writes the same 16-byte layout that InitBlockDetails reads, in the same order, so a
        /// record written here reads back unchanged; ba needs at least pos + 16 bytes.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] b = BitConverter.GetBytes(this.x1_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4; //Zahl Lenght(Single) 

            b = BitConverter.GetBytes(this.x2_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4; //Zahl Lenght(Single) 

            b = BitConverter.GetBytes(this.delta_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4; //Zahl Lenght(Single) 

            ba[pos] = X1_Connection.BlockId;
            pos++;

            ba[pos] = X1_Connection.ValSel;
            pos++;

            ba[pos] = X2_Connection.BlockId;
            pos++;

            ba[pos] = X2_Connection.ValSel;
            pos++;
        }

        /// <summary>
        /// A different value is first sent as 4 bytes to the device at Id * 200 + 68 (for Id 3,
        /// address 668), the same offset as x1_var_memaddr; it is then stored and PropertyChanged
        /// is raised. With no Device or no commands, only the local value changes and the event
        /// fires.
        /// </summary>
        public float x1_var
        {
            get { return _x1_var; }
            set
            {
                // An equal value returns at once, with no device write and no event; NaN always
                // passes on to the write.
                if (_x1_var == value)
                    return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value));

                _x1_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x1_var"));
            }
        }

        /// <summary>
        /// Same pattern as x1_var with offset 72, e.g. address 672 for Id 3.
        /// </summary>
        public float x2_var
        {
            get { return _x2_var; }
            set
            {
                if (_x2_var == value)
                    return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value));

                _x2_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x2_var"));
            }
        }

        /// <summary>
        /// Same pattern with offset 76, e.g. address 676 for Id 3.
        /// </summary>
        public float delta_var
        {
            get { return _delta_var; }
            set
            {
                if (_delta_var == value)
                    return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), 4, BitConverter.GetBytes(value));

                _delta_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("delta_var"));
            }
        }

        /// <summary>
        /// Builds fresh connection arrays with 2 inputs and 11 outputs. That gives 2 numeric
        /// inputs, 0 digital inputs, 10 digital outputs and 1 numeric output (delta); the internal
        /// variable list stays empty.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> il = new List<umsrBlockConnection>();
            List<umsrBlockConnection> ol = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> vl = new List<umsrInternVarDesc>();

            il.Add(X1_Connection);
            il.Add(X2_Connection);

            ol.Add(Kleiner_OutConnection);
            ol.Add(NotKleiner_Connection);
            ol.Add(Kl_Gleich_OutConnection);
            ol.Add(NotKl_Gleich_Connection);
            ol.Add(Gleich_OutConnection);
            ol.Add(NotGleich_Connection);
            ol.Add(Gr_Gleich_OutConnection);
            ol.Add(NotGr_Gleich_Connection);
            ol.Add(Größer_OutConnection);
            ol.Add(NotGrößer_Connection);
            ol.Add(Delta_OutConnection);

            // Every type other than dig_type counts as numeric.
            NumericOutConnectionCount = ol.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = il.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = ol.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = il.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Links each connection back to this block.
            foreach (umsrBlockConnection bc in il)
            {
                bc.parentblock = this;
            }
            foreach (umsrBlockConnection bc in ol)
            {
                bc.parentblock = this;
            }

            InConnectionList = il.ToArray();
            OutConnectionList = ol.ToArray();
            InternVariableList = vl.ToArray();
        }

        /// <summary>
        /// Bool view of an input: any nonzero float is true, e.g. 0.5 gives true, while 0 and -0
        /// give false. A valsel other than 0 or 1 returns false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (this.x1_var != 0) ? true : false; return true;
                case 1: val = (this.x2_var != 0) ? true : false; return true;
            }
            return false;
        }

        /// <summary>
        /// The cast truncates toward zero, e.g. 2.9 gives 2 and -2.9 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (int)this.x1_var; return true;
                case 1: val = (int)this.x2_var; return true;
            }
            return false;
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (float)this.x1_var; return true;
                case 1: val = (float)this.x2_var; return true;
            }
            return false;
        }

        /// <summary>
        /// Returns 0 for an unknown valsel, the same result as an input that holds 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return this.x1_var;
                case 1: return this.x2_var;
            }
            return 0;
        }

        /// <summary>
        /// Labels are keyed by the same InIndex values as the output connections; any other valsel
        /// gives an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "kleiner";
                case 16: return "!kleiner";
                case 1: return "kl gleich";
                case 17: return "!kl gleich";
                case 2: return "gleich";
                case 18: return "!gleich";
                case 3: return "gr gleich";
                case 19: return "!gr gleich";
                case 4: return "größer";
                case 20: return "!größer";
                case 34: return "delta";
            }
            return "";
        }

        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "x1";
                case 1: return "x2";
            }
            return "";
        }
        /// <summary>
        /// Input writes go through the properties, so a changed value is also sent to the device;
        /// true becomes 1 and false becomes 0.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: this.x1_var = (val) ? (float)1 : (float)0; break;
                case 1: this.x2_var = (val) ? (float)1 : (float)0; break;
            }
        }

        /// <summary>
        /// Converting int to float loses precision above 2^24, e.g. 16777217 is stored as 16777216.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: this.x1_var = (float)val; break;
                case 1: this.x2_var = (float)val; break;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: this.x1_var = (float)val; break;
                case 1: this.x2_var = (float)val; break;
            }
        }

        /// <summary>
        /// Resends the current x1 (valsel 0) or x2 (valsel 1) to the device at Id * 200 plus its
        /// offset, e.g. Id 2 with valsel 1 writes 4 bytes at 472. If DataUpdateLock cannot be taken
        /// within 1000 ms, the call returns without writing.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
            {
                return;
            }

            try
            {
                byte[] b = null;
                int memoffset = 0;

                switch (valsel)
                {
                    case 0: b = BitConverter.GetBytes(this.x1_var); memoffset = x1_var_memaddr; break;
                    case 1: b = BitConverter.GetBytes(this.x2_var); memoffset = x2_var_memaddr; break;
                }

                // Any other valsel leaves b null, and nothing is written.
                if (b != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + memoffset), (uint)(b.Length), b);
            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }

        /// <summary>
        /// Index n tests bit 1 &lt;&lt; n and index n + 16 returns the inverse; e.g. DigiStateOut
        /// 0x0006 makes kl gleich and gleich true, kleiner false and !kleiner true. Index 34 is
        /// true when delta is nonzero, and an unknown valsel returns false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (((this.DigiStateOut & 0x0001) != 0) ? 1 : 0) != 0 ? true : false; return true;
                case 16: val = !((((this.DigiStateOut & 0x0001) != 0) ? 1 : 0) != 0 ? true : false); return true;
                case 1: val = (((this.DigiStateOut & 0x0002) != 0) ? 1 : 0) != 0 ? true : false; return true;
                case 17: val = !((((this.DigiStateOut & 0x0002) != 0) ? 1 : 0) != 0 ? true : false); return true;
                case 2: val = (((this.DigiStateOut & 0x0004) != 0) ? 1 : 0) != 0 ? true : false; return true;
                case 18: val = !((((this.DigiStateOut & 0x0004) != 0) ? 1 : 0) != 0 ? true : false); return true;
                case 3: val = (((this.DigiStateOut & 0x0008) != 0) ? 1 : 0) != 0 ? true : false; return true;
                case 19: val = !((((this.DigiStateOut & 0x0008) != 0) ? 1 : 0) != 0 ? true : false); return true;
                case 4: val = (((this.DigiStateOut & 0x0010) != 0) ? 1 : 0) != 0 ? true : false; return true;
                case 20: val = !((((this.DigiStateOut & 0x0010) != 0) ? 1 : 0) != 0 ? true : false); return true;
                case 34: val = ((float)this.delta_var) != 0 ? true : false; return true;
            }
            return false;
        }

        /// <summary>
        /// Same bit mapping as 1 or 0; delta is truncated toward zero, e.g. -1.7 gives -1.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (((this.DigiStateOut & 0x0001) != 0) ? 1 : 0); return true;
                case 16: val = (((this.DigiStateOut & 0x0001) != 0) ? 0 : 1); return true;
                case 1: val = (((this.DigiStateOut & 0x0002) != 0) ? 1 : 0); return true;
                case 17: val = (((this.DigiStateOut & 0x0002) != 0) ? 0 : 1); return true;
                case 2: val = (((this.DigiStateOut & 0x0004) != 0) ? 1 : 0); return true;
                case 18: val = (((this.DigiStateOut & 0x0004) != 0) ? 0 : 1); return true;
                case 3: val = (((this.DigiStateOut & 0x0008) != 0) ? 1 : 0); return true;
                case 19: val = (((this.DigiStateOut & 0x0008) != 0) ? 0 : 1); return true;
                case 4: val = (((this.DigiStateOut & 0x0010) != 0) ? 1 : 0); return true;
                case 20: val = (((this.DigiStateOut & 0x0010) != 0) ? 0 : 1); return true;
                case 34: val = (int)this.delta_var; return true;
            }
            return false;
        }

        /// <summary>
        /// Same bit mapping as 1.0f or 0.0f, with delta passed through unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (((this.DigiStateOut & 0x0001) != 0) ? 1.0f : 0.0f); return true;
                case 16: val = (((this.DigiStateOut & 0x0001) != 0) ? 0.0f : 1.0f); return true;
                case 1: val = (((this.DigiStateOut & 0x0002) != 0) ? 1.0f : 0.0f); return true;
                case 17: val = (((this.DigiStateOut & 0x0002) != 0) ? 0.0f : 1.0f); return true;
                case 2: val = (((this.DigiStateOut & 0x0004) != 0) ? 1.0f : 0.0f); return true;
                case 18: val = (((this.DigiStateOut & 0x0004) != 0) ? 0.0f : 1.0f); return true;
                case 3: val = (((this.DigiStateOut & 0x0008) != 0) ? 1.0f : 0.0f); return true;
                case 19: val = (((this.DigiStateOut & 0x0008) != 0) ? 0.0f : 1.0f); return true;
                case 4: val = (((this.DigiStateOut & 0x0010) != 0) ? 1.0f : 0.0f); return true;
                case 20: val = (((this.DigiStateOut & 0x0010) != 0) ? 0.0f : 1.0f); return true;
                case 34: val = (float)this.delta_var; return true;
            }

            return false;
        }

        /// <summary>
        /// The ten comparison outputs are digital, index 34 is float, and any other valsel gives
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
                case 2: return BlockConnectionDataTyp.dig_type;
                case 18: return BlockConnectionDataTyp.dig_type;
                case 3: return BlockConnectionDataTyp.dig_type;
                case 19: return BlockConnectionDataTyp.dig_type;
                case 4: return BlockConnectionDataTyp.dig_type;
                case 20: return BlockConnectionDataTyp.dig_type;
                case 34: return BlockConnectionDataTyp.float_type;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Only valsel 0 and 1 are inputs, and both are float.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            if (valsel == 0 || valsel == 1)
                return BlockConnectionDataTyp.float_type;
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Shows delta rounded to MetaInfo.Format decimals, e.g. 1.23456 with Format 3 gives 1.235.
        /// Math.Round rounds halves to even and throws if Format is outside 0 to 15; ToString uses
        /// the current culture, so the decimal separator may be a comma.
        /// </summary>
        public override string GetBlockValueText()
        {
            return Math.Round(this.delta_var, MetaInfo.Format).ToString();
        }
    }
}
