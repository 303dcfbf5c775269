/*
 * Models a two-point controller block with hysteresis on a device. It keeps a local copy of five
 * floats (in, line2, line1, mean, diff), an enable bit and four input wiring pairs.
 * InitBlockDetails parses these from a device record, BlockDataDetailsUpdate later refreshes the
 * floats, and GetBlockDetails writes the same layout back. Property setters, SetInConValue and
 * WriteInValaue push single values to the device at Id * 200 plus a fixed offset. The valsel-keyed
 * getters map each connection index to a bit of DigiStateIn or DigiStateOut, or to one of the
 * floats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;

using System.ComponentModel;
using valleLia.umsrSystem;
using System.Threading;

namespace valleLia.Blocks
{
    public class umsrBlock_Regler_Zweipunktregler : umsrBlock
    {
        /// <summary>
        /// The backing fields hold the last known device values. The parsers write them directly,
        /// so reading from the device never sends a value back through a setter.
        /// </summary>
        private float _in_var;
        /// <summary>
        /// The start values 100 and 10 match the DefaultValue strings of the line2 and line1
        /// connections.
        /// </summary>
        private float _line2_var = 100;
        private float _line1_var = 10;
        private float _mean_var;
        private float _diff_var;



        /// <summary>
        /// The InIndex of the four inputs (0..3) is the valsel handled by GetInConValue,
        /// SetInConValue and WriteInValaue. Enable is the only digital input and is backed by bit 0
        /// of DigiStateIn.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "1", Desc = "Schwellwertschalter verwenden", BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable" };
        public umsrBlockConnection In_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in_var", BindingConnectionVar = "In_Connection", InIndex = 1, IsIn = true, Label = "in" };
        public umsrBlockConnection Line2_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "100", Desc = "Obere Grenze", BindingVar = "line2_var", BindingConnectionVar = "Line2_Connection", InIndex = 2, IsIn = true, Label = "line2" };
        public umsrBlockConnection Line1_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "10", Desc = "Untere Grenze", BindingVar = "line1_var", BindingConnectionVar = "Line1_Connection", InIndex = 3, IsIn = true, Label = "line1" };
        /// <summary>
        /// Outputs 0 and 1 read bits 0 and 1 of DigiStateOut. The IsNot variants at 16 and 17 read
        /// the same bits inverted, and 33..36 expose the floats, matching the cases in GetConValue
        /// and GetOutLabel.
        /// </summary>
        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Schaltet EIN, wenn der Eingangswert 'in' über dem oberen Grenzwert 'line2' liegt.\nSchaltet AUS wenn der Eingangswert 'in' unter  dem unteren Grenzwert 'line1' liegt.", BindingVar = "DigiStateIOut", BindingConnectionVar = "Out_OutConnection", InIndex = 0, IsIn = false, Label = "out" };
        public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  Schaltet EIN, wenn der Eingangswert 'in' über dem oberen Grenzwert 'line2' liegt.\nSchaltet AUS wenn der Eingangswert 'in' unter  dem unteren Grenzwert 'line1' liegt.", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotOut_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "! out" };
        public umsrBlockConnection Intervall_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Schaltet EIN, wenn der Eingangswert 'in' im Intervall von 'line1' (untere Grenze) und 'line2' (obere Grenze) liegt.", BindingVar = "DigiStateIOut", BindingConnectionVar = "Intervall_OutConnection", InIndex = 1, IsIn = false, Label = "intervall" };
        public umsrBlockConnection NotIntervall_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  Schaltet EIN, wenn der Eingangswert 'in' im Intervall von 'line1' (untere Grenze) und 'line2' (obere Grenze) liegt.", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotIntervall_OutConnection", CanInSet = true, InIndex = 17, IsIn = false, Label = "! intervall" };
        public umsrBlockConnection Line2_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "100", BindingConnectionVar = "Line2_OutConnection", Desc = "Obere Grenze", BindingVar = "line2_var", InIndex = 33, IsIn = true, Label = "line2" };
        public umsrBlockConnection Line1_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "10", BindingConnectionVar = "Line1_OutConnection", Desc = "Untere Grenze", BindingVar = "line1_var", InIndex = 34, IsIn = true, Label = "line1" };
        public umsrBlockConnection Mean_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Mean_OutConnection", Desc = "Mittelwert des Intervalls", BindingVar = "mean_var", InIndex = 35, IsIn = true, Label = "mean" };
        public umsrBlockConnection Diff_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Diff_OutConnection", Desc = "Abweichung vom Mittelwert", BindingVar = "diff_var", InIndex = 36, IsIn = true, Label = "diff" };


        /// <summary>
        /// Offsets are relative to the block's 200-byte window, so the absolute address is Id * 200
        /// + offset; for Id 3, in_var sits at 668. The property setters repeat these numbers as
        /// literals, so both places must change together.
        /// </summary>
        public int in_var_memaddr = 68; // readonly memory address for 'in_var', use only for writing!
        public int line2_var_memaddr = 72; // readonly memory address for 'line2_var', use only for writing!
        public int line1_var_memaddr = 76; // readonly memory address for 'line1_var', use only for writing!
        public int mean_var_memaddr = 80; // readonly memory address for 'mean_var', use only for writing!
        public int diff_var_memaddr = 84; // readonly memory address for 'diff_var', use only for writing!



        /// <summary>
        /// Builds a block from defaults only; Id is not assigned here.
        /// </summary>
        public umsrBlock_Regler_Zweipunktregler(umsrDevice dev):base(dev)
        {
            SetDefaults();
        }
        public umsrBlock_Regler_Zweipunktregler(umsrDevice dev, byte id, Int32 ExtCode = 0) : base(dev)
        {
            // Id is assigned before SetDefaults, and ExtCode is stored afterwards. InitByExtCode
            // therefore runs again here, because the call inside SetDefaults saw the previous
            // ExtCode.
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        // Block initializieren über ein Byte-Array
        public umsrBlock_Regler_Zweipunktregler(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            // Defaults are set first so that any values BlockInit takes from ba replace them.
            // InitByExtCode then runs on whatever ExtCode that leaves.
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }
        // set defaults för a new block
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the five
            // floats (bytes 60..87). The connection bytes follow it.
            DataLength = 28;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            BlockName = "Regler";
            BlockLabel = "r";
            BlockDesc = "Funktionsgruppe der verfügbaren Regler.";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_ZWEIPUNKTREGLER;
            Name = "Zweipunktregler";
            Desc = "Zweipunktregler mit Hysterese. \nEin Zweipunktregler ist ein unstetig arbeitender Regler mit zwei Ausgangszuständen. \n'in' ist dabei der Eingangswert, 'line1' der untere Grenzwert und 'line 2' der obere Grenzwert.";
            Label = "2PRe";
            SymbolFile = "block_image2/regler2.png"; // path relative to the file 'block_images.res'
            ValueVataTyp = 31;
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100; // default sizeY 100
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;
            Param = 0;
            DigiStateIn = 0;
            // Bit 0 of DigiStateIn is the enable input. Setting it makes a new block enabled,
            // matching Enable_Connection's DefaultValue of 1.
            DigiStateIn |= (1 << 0);
            // Rebuilds the connection arrays and counts and sets each connection's parentblock to
            // this block.
            InitConnektionLists();
            InitByExtCode();
        }

        // Initialisierung der Blockdaten
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Reads in, line2, line1, mean and diff as 4-byte floats in that order, then four
            // BlockId/ValSel byte pairs. It advances the caller's cursor pos by 28 so parsing
            // continues after this block. ba must hold 28 bytes from pos, or BitConverter or the
            // indexer throws partway through.
            _in_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _line2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _line1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _mean_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _diff_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            // init der Connectionlist
            Enable_Connection.BlockId = (byte)ba[pos];
            pos++;
            Enable_Connection.ValSel = (byte)ba[pos];
            pos++;
            // The pairs come in input order (enable, in, line2, line1), the same order as InIndex
            // 0..3 and as GetBlockDetails writes them.
            In_Connection.BlockId = (byte)ba[pos];
            pos++;
            In_Connection.ValSel = (byte)ba[pos];
            pos++;
            Line2_Connection.BlockId = (byte)ba[pos];
            pos++;
            Line2_Connection.ValSel = (byte)ba[pos];
            pos++;
            Line1_Connection.BlockId = (byte)ba[pos];
            pos++;
            Line1_Connection.ValSel = (byte)ba[pos];
            pos++;
        }

        /// <summary>
        /// Consumes only the 20 float bytes, not the connection pairs. PropertyChanged is raised
        /// per field only when the value differs, so bound views refresh only on a real change.
        /// Fields are set directly, so nothing is written back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            float t = 0f;
            t = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_in_var != t)
            {
                _in_var = t;
                OnPropertyChanged(new PropertyChangedEventArgs("in_var"));
            }
            t = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_line2_var != t)
            {
                _line2_var = t;
                OnPropertyChanged(new PropertyChangedEventArgs("line2_var"));
            }
            t = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_line1_var != t)
            {
                _line1_var = t;
                OnPropertyChanged(new PropertyChangedEventArgs("line1_var"));
            }
            t = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_mean_var != t)
            {
                _mean_var = t;
                OnPropertyChanged(new PropertyChangedEventArgs("mean_var"));
            }
            t = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_diff_var != t)
            {
                _diff_var = t;
                OnPropertyChanged(new PropertyChangedEventArgs("diff_var"));
            }
        }

        /// <summary>
        /// Sources the floats through the public properties, which return the backing fields. ba
        /// must have room for 28 bytes from pos, or Buffer.BlockCopy throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Layout written here must match InitBlockDetails byte for byte: five 4-byte floats
            // (in, line2, line1, mean, diff) followed by four BlockId/ValSel pairs, 28 bytes in
            // total.
            byte[] t = BitConverter.GetBytes(in_var);
            Buffer.BlockCopy(t, 0, ba, pos, t.Length);
            pos += 4;
            t = BitConverter.GetBytes(line2_var);
            Buffer.BlockCopy(t, 0, ba, pos, t.Length);
            pos += 4;
            t = BitConverter.GetBytes(line1_var);
            Buffer.BlockCopy(t, 0, ba, pos, t.Length);
            pos += 4;
            t = BitConverter.GetBytes(mean_var);
            Buffer.BlockCopy(t, 0, ba, pos, t.Length);
            pos += 4;
            t = BitConverter.GetBytes(diff_var);
            Buffer.BlockCopy(t, 0, ba, pos, t.Length);
            pos += 4;

            // Only BlockId and ValSel of each input connection go into the record; the other
            // descriptor fields are not part of it.
            ba[pos] = Enable_Connection.BlockId;
            pos++;
            ba[pos] = Enable_Connection.ValSel;
            pos++;
            ba[pos] = In_Connection.BlockId;
            pos++;
            ba[pos] = In_Connection.ValSel;
            pos++;
            ba[pos] = Line2_Connection.BlockId;
            pos++;
            ba[pos] = Line2_Connection.ValSel;
            pos++;
            ba[pos] = Line1_Connection.BlockId;
            pos++;
            ba[pos] = Line1_Connection.ValSel;
            pos++;
        }

        /// <summary>
        /// A different value is first sent as 4 bytes to Id * 200 + 68 when a device and its
        /// command object exist, then stored, and PropertyChanged is raised. With no device the
        /// change is local only. Assigning the current value does nothing, so no write and no event
        /// follow.
        /// </summary>
        public float in_var
        {
            get { return _in_var; }
            set
            {
                if (_in_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + 68), (UInt32)4, BitConverter.GetBytes(value));
                    }
                    _in_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("in_var"));
                }
            }
        }
        /// <summary>
        /// Same pattern as in_var, writing to offset 72; for Id 1 the address is 272.
        /// </summary>
        public float line2_var
        {
            get { return _line2_var; }
            set
            {
                if (_line2_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + 72), (UInt32)4, BitConverter.GetBytes(value));
                    }
                    _line2_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("line2_var"));
                }
            }
        }
        /// <summary>
        /// Same pattern as in_var, writing to offset 76.
        /// </summary>
        public float line1_var
        {
            get { return _line1_var; }
            set
            {
                if (_line1_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + 76), (UInt32)4, BitConverter.GetBytes(value));
                    }
                    _line1_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("line1_var"));
                }
            }
        }
        /// <summary>
        /// Same pattern as in_var, writing to offset 80.
        /// </summary>
        public float mean_var
        {
            get { return _mean_var; }
            set
            {
                if (_mean_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + 80), (UInt32)4, BitConverter.GetBytes(value));
                    }
                    _mean_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("mean_var"));
                }
            }
        }
        /// <summary>
        /// Same pattern as in_var, writing to offset 84.
        /// </summary>
        public float diff_var
        {
            get { return _diff_var; }
            set
            {
                if (_diff_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + 84), (UInt32)4, BitConverter.GetBytes(value));
                    }
                    _diff_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("diff_var"));
                }
            }
        }

       
        
       

        // Init the connection list for binding
        public void InitConnektionLists()
        {
            var inv = new List<umsrBlockConnection>(); // create an empty list of connection objects
            var outv = new List<umsrBlockConnection>(); // create an empty list of connection objects
            // intv is never filled, so InternVariableList becomes an empty array.
            var intv = new List<umsrInternVarDesc>(); // create an empty list of internal variables
            // add all in connections
            inv.Add(Enable_Connection);
            inv.Add(In_Connection);
            inv.Add(Line2_Connection);
            inv.Add(Line1_Connection);
            // add all out connections
            outv.Add(Out_OutConnection);
            outv.Add(NotOut_Connection);
            outv.Add(Intervall_OutConnection);
            outv.Add(NotIntervall_Connection);
            outv.Add(Line2_OutConnection);
            outv.Add(Line1_OutConnection);
            outv.Add(Mean_OutConnection);
            outv.Add(Diff_OutConnection);
            // count the number of dig and num connections
            NumericOutConnectionCount = outv.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inv.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outv.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inv.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            foreach (var c in inv)
            {
                c.parentblock = this;
            }
            foreach (var c in outv)
            {
                c.parentblock = this;
            }
            // init the connection list for binding	
            InConnectionList = inv.ToArray();
            OutConnectionList = outv.ToArray();
            InternVariableList = intv.ToArray();
        }

        

        // Eingänge holen
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Returns true for a known valsel. For any other valsel it returns false and leaves
            // val unchanged. A float reads as true whenever it is nonzero, so in_var 0.2 gives
            // true.
            switch (valsel)
            {
                case 0: val = (DigiStateIn & (1 << 0)) != 0; return true;
                case 1: val = (in_var == 0) ? false : true; return true;// cast of float such as an integer
                case 2: val = (line2_var == 0) ? false : true; return true;// cast of float such as an integer
                case 3: val = (line1_var == 0) ? false : true; return true;// cast of float such as an integer
            }
            return false;
        }
        /// <summary>
        /// The float-to-int cast truncates toward zero, so in_var 9.7 gives 9 and -2.5 gives -2.
        /// The enable bit gives 0 or 1.
        /// </summary>
        public override bool GetInConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & (1 << 0)) == 0) ? 0 : 1; return true;
                case 1: val = (Int32)in_var; return true;// cast of float such as an integer
                case 2: val = (Int32)line2_var; return true;// cast of float such as an integer
                case 3: val = (Int32)line1_var; return true;// cast of float such as an integer
            }
            return false;
        }
        /// <summary>
        /// Enable maps to 1f or 0f; the floats pass through unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & (1 << 0)) != 0) ? 1f : 0f; return true;
                case 1: val = (float)in_var; return true;// cast of float such as an integer
                case 2: val = (float)line2_var; return true;// cast of float such as an integer
                case 3: val = (float)line1_var; return true;// cast of float such as an integer
            }
            return false;
        }
        /// <summary>
        /// Unlike the ref overloads, this one returns 0.0 for an unknown valsel, so that case looks
        /// the same as a real zero value.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return ((DigiStateIn & (1 << 0)) == 0) ? 0.0 : 1.0;
                case 1: return (double)in_var; // cast of float such as an integer
                case 2: return (double)line2_var; // cast of float such as an integer
                case 3: return (double)line1_var; // cast of float such as an integer
            }
            return 0.0;
        }

        /// <summary>
        /// Keys are the output valsel numbers; an unknown valsel gives an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "out";
                case 16: return "!out";
                case 1: return "intervall";
                case 17: return "!intervall";
                case 33: return "line2";
                case 34: return "line1";
                case 35: return "mean";
                case 36: return "diff";

            }
            return "";
        }
        /// <summary>
        /// Keys are the input valsel numbers 0..3; anything else gives an empty string.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "enable";
                case 1: return "in";
                case 2: return "line2";
                case 3: return "line1";

            }
            return "";
        }


        /// <summary>
        /// Floats are assigned through the property setters, so a changed value is sent to the
        /// device at once when connected; true becomes 1 and false 0. Bit 0 is set with OR and
        /// cleared by masking with 0xFFFE, which leaves bits 1..15 as they were.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: if (val) DigiStateIn |= 1; else DigiStateIn &= 0xFFFE; break;
                case 1: in_var = val ? 1 : 0; break;
                case 2: line2_var = val ? 1 : 0; break;
                case 3: line1_var = val ? 1 : 0; break;
            }
        }
        /// <summary>
        /// The int is converted to float, which is exact only up to 2^24 in magnitude; 16777217,
        /// for example, is stored as 16777216.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: if (val != 0) DigiStateIn |= 1; else DigiStateIn &= 0xFFFE; break;
                case 1: in_var = val; break;
                case 2: line2_var = val; break;
                case 3: line1_var = val; break;
            }
        }
        /// <summary>
        /// Any nonzero float, including 0.5 or -1, sets the enable bit.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: if (val != 0) DigiStateIn |= 1; else DigiStateIn &= 0xFFFE; break;
                case 1: in_var = (float)val; break;
                case 2: line2_var = (float)val; break;
                case 3: line1_var = (float)val; break;
            }
        }

        /// <summary>
        /// Waits up to 1000 ms for the shared static DataUpdateLock. If the lock is not obtained,
        /// nothing is written and no error is reported. Unlike the setters, this sends the current
        /// value even when it has not changed.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            byte[] ba;
            int memaddr = 0;
            if (Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                try
                {
                    switch (valsel)
                    {
                        // The enable bit is sent as the whole DigiStateIn value at
                        // DigiStateInAddrOffset. The floats use the memaddr fields, so their
                        // length is 4 bytes.
                        case 0: ba = BitConverter.GetBytes(DigiStateIn); memaddr = (int)DigiStateInAddrOffset; break;
                        case 1: ba = BitConverter.GetBytes(in_var); memaddr = in_var_memaddr; break;
                        case 2: ba = BitConverter.GetBytes(line2_var); memaddr = line2_var_memaddr; break;
                        case 3: ba = BitConverter.GetBytes(line1_var); memaddr = line1_var_memaddr; break;
                        // An unknown valsel leaves ba null, so nothing is sent.
                        default: ba = null; break;
                    }
                    if (ba != null)
                    {
                        // For Id 2 and valsel 2 this writes 4 bytes at 2 * 200 + 72 = 472. The
                        // finally block releases the lock even if the send throws.
                        Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + memaddr), (UInt32)ba.Length, ba);

                    }

                }
                finally { Monitor.Exit(umsrBlock.DataUpdateLock); }
            }

        }

     
        /// <summary>
        /// DigiStateOut 0b10 gives out false, !out true, intervall true and !intervall false. The
        /// float outputs read true when nonzero; an unknown valsel returns false and leaves val
        /// unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateOut & (1<<0)) != 0);return true;
                case 16: val = ((DigiStateOut & (1 << 0)) == 0); return true;
                case 1: val = ((DigiStateOut & (1 << 1)) != 0); return true;
                case 17: val = ((DigiStateOut & (1 << 1)) == 0); return true;
                case 33: val = (line2_var == 0) ? false : true; return true;// cast of float such as an integer
                case 34: val = (line1_var == 0) ? false : true; return true;// cast of float such as an integer
                case 35: val = (mean_var == 0) ? false : true; return true;// cast of float such as an integer
                case 36: val = (diff_var == 0) ? false : true; return true;// cast of float such as an integer

            }
            return false;
        }
        /// <summary>
        /// The float outputs truncate toward zero, so mean_var -0.9 gives 0 and diff_var 3.99 gives
        /// 3. Inverted outputs give 1 when their bit is clear.
        /// </summary>
        public override bool GetConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateOut & (1 << 0)) == 0) ? 0 : 1; return true;
                case 16: val = ((DigiStateOut & (1 << 0)) == 0) ? 1 : 0; return true;
                case 1: val = ((DigiStateOut & (1 << 1)) == 0) ? 0 : 1; return true;
                case 17: val = ((DigiStateOut & (1 << 1)) == 0) ? 1 : 0; return true;
                case 33: val = (Int32)line2_var; return true; // cast of float such as an integer
                case 34: val = (Int32)line1_var; return true; // cast of float such as an integer
                case 35: val = (Int32)mean_var; return true; // cast of float such as an integer
                case 36: val = (Int32)diff_var; return true; // cast of float such as an integer
            }
            return false;
        }
        /// <summary>
        /// Digital outputs map to 1f or 0f, inverted for 16 and 17; the floats pass through
        /// unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateOut & (1 << 0)) != 0) ? 1f : 0f; return true;
                case 16: val = ((DigiStateOut & (1 << 0)) != 0) ? 0f : 1f; return true;
                case 1: val = ((DigiStateOut & (1 << 1)) != 0) ? 1f : 0f; return true;
                case 17: val = ((DigiStateOut & (1 << 1)) != 0) ? 0f : 1f; return true;
                case 33: val = (float)line2_var; return true; // cast of float such as an integer
                case 34: val = (float)line1_var; return true; // cast of float such as an integer
                case 35: val = (float)mean_var; return true; // cast of float such as an integer
                case 36: val = (float)diff_var; return true; // cast of float such as an integer
            }
            return false;
        }
        // get the outputs variable type (BlockConnectionDataTyp Enum) of valsel
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // The cases mirror GetConValue, and an unknown valsel gives No.
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.dig_type;
                case 17: return BlockConnectionDataTyp.dig_type;
                case 33: return BlockConnectionDataTyp.float_type;
                case 34: return BlockConnectionDataTyp.float_type;
                case 35: return BlockConnectionDataTyp.float_type;
                case 36: return BlockConnectionDataTyp.float_type;
            }
            return BlockConnectionDataTyp.No;
        }

        // get the inputs variable type (BlockConnectionDataTyp Enum) of valsel
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // An unknown valsel gives No.
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.float_type;
                case 2: return BlockConnectionDataTyp.float_type;
                case 3: return BlockConnectionDataTyp.float_type;
            }
            return BlockConnectionDataTyp.No;
        }


        // returns the block text to be displayed in the block view window
        public override string GetBlockValueText()
        {
            // Shows diff_var rounded to MetaInfo.Format decimal places, which SetDefaults sets to
            // 3. Math.Round rounds halves to even and throws if the digit count is outside 0..15.
            // For diff_var 1.23456 and Format 3 the text is 1.235, with the current culture's
            // decimal separator.
            return ((double)Math.Round(diff_var, MetaInfo.Format)).ToString();
        }
    }
}
