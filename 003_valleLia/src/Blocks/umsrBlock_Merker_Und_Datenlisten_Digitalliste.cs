/*
 * Models one device block with eight digital inputs, sixteen digital outputs (eight plain, eight
 * inverted) and one integer value. Input states are kept as bits of the inherited DigiStateIn,
 * output states are read from bits of DigiStateOut, and the integer lives in _wert_var, which the
 * wert_var property and the configuration and update methods share. Each connection is addressed
 * by a valsel number: 0–7 for the plain bits, 16–23 for the inverted outputs and 32 for the
 * integer. Every constructor runs SetDefaults, which builds the connection arrays.
 * InitBlockDetails reads configuration bytes, GetBlockDetails writes them back in the same layout,
 * BlockDataDetailsUpdate takes live values, and input changes reach the device through
 * SetInConValue followed by WriteInValaue.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Block of the Merker und Datenlisten function group. The valsel numbers used in the switch
    /// statements below match the InIndex values of the connection objects: 0–7 for inputs and
    /// plain outputs, 16–23 for inverted outputs and 32 for the integer.
    /// </summary>
    public class umsrBlock_Merker_Und_Datenlisten_Digitalliste : umsrBlock
    {
        /// <summary>
        /// Holds 68, the same number the wert_var setter adds as the literal 68u to Id * 200 when
        /// it writes the value to the device.
        /// </summary>
        public int wert_var_memaddr = 68;
        /// <summary>
        /// Backing store for wert_var. InitBlockDetails and BlockDataDetailsUpdate fill it directly
        /// rather than through the setter, so neither of those writes is sent back to the device.
        /// </summary>
        private int _wert_var;
        
        /// <summary>
        /// First of eight digital inputs. In1..In8 differ only in Desc, the BindingVar bit name,
        /// BindingConnectionVar, InIndex 0–7 and Label. Each InIndex is the bit number in
        /// DigiStateIn that GetInConValue and SetInConValue use for that input. BlockId and ValSel
        /// are not set here; InitBlockDetails fills them from configuration bytes.
        /// </summary>
        public umsrBlockConnection In1_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Eingangswerte",
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "In1_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "in1",
    };
        
        public umsrBlockConnection In2_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "",
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "In2_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "in2",
    };
        
        public umsrBlockConnection In3_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "",
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "In3_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "in3",
    };
        
        public umsrBlockConnection In4_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "",
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "In4_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "in4",
    };
        
        public umsrBlockConnection In5_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "",
            BindingVar = "DigiStateIn_Bit4",
            BindingConnectionVar = "In5_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "in5",
    };
        
        public umsrBlockConnection In6_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "",
            BindingVar = "DigiStateIn_Bit5",
            BindingConnectionVar = "In6_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "in6",
    };
        
        public umsrBlockConnection In7_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "",
            BindingVar = "DigiStateIn_Bit6",
            BindingConnectionVar = "In7_Connection",
            InIndex = 6,
            IsIn = true,
            Label = "in7",
    };
        
        /// <summary>
        /// Last input. Its InIndex 7 is the highest bit number that the input getters and setters
        /// handle.
        /// </summary>
        public umsrBlockConnection In8_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "",
            BindingVar = "DigiStateIn_Bit7",
            BindingConnectionVar = "In8_Connection",
            InIndex = 7,
            IsIn = true,
            Label = "in8",
    };
        
        /// <summary>
        /// Plain digital outputs Out1..Out8 use InIndex 0–7, which GetConValue maps to bits 0–7 of
        /// DigiStateOut. All eight share the BindingVar DigiStateIOut rather than a per-bit name.
        /// </summary>
        public umsrBlockConnection Out1_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Ausgangswerte",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Out1_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "out1",
    };
        
        /// <summary>
        /// Inverted outputs NotOut1..NotOut8 use InIndex 16–23, the plain index plus 16. For these,
        /// GetConValue returns the complement of bit (valsel − 16) of DigiStateOut. They are the
        /// only connections here with IsNot and CanInSet set.
        /// </summary>
        public umsrBlockConnection NotOut1_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Ausgangswerte",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotOut1_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "! out1",
    };
        
        public umsrBlockConnection Out2_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Out2_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "out2",
    };
        
        public umsrBlockConnection NotOut2_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  ",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotOut2_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "! out2",
    };
        
        public umsrBlockConnection Out3_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Out3_OutConnection",
            InIndex = 2,
            IsIn = false,
            Label = "out3",
    };
        
        public umsrBlockConnection NotOut3_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  ",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotOut3_OutConnection",
            CanInSet = true,
            InIndex = 18,
            IsIn = false,
            Label = "! out3",
    };
        
        public umsrBlockConnection Out4_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Out4_OutConnection",
            InIndex = 3,
            IsIn = false,
            Label = "out4",
    };
        
        public umsrBlockConnection NotOut4_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  ",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotOut4_OutConnection",
            CanInSet = true,
            InIndex = 19,
            IsIn = false,
            Label = "! out4",
    };
        
        public umsrBlockConnection Out5_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Out5_OutConnection",
            InIndex = 4,
            IsIn = false,
            Label = "out5",
    };
        
        public umsrBlockConnection NotOut5_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  ",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotOut5_OutConnection",
            CanInSet = true,
            InIndex = 20,
            IsIn = false,
            Label = "! out5",
    };
        
        public umsrBlockConnection Out6_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Out6_OutConnection",
            InIndex = 5,
            IsIn = false,
            Label = "out6",
    };
        
        public umsrBlockConnection NotOut6_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  ",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotOut6_OutConnection",
            CanInSet = true,
            InIndex = 21,
            IsIn = false,
            Label = "! out6",
    };
        
        public umsrBlockConnection Out7_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Out7_OutConnection",
            InIndex = 6,
            IsIn = false,
            Label = "out7",
    };
        
        public umsrBlockConnection NotOut7_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  ",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotOut7_OutConnection",
            CanInSet = true,
            InIndex = 22,
            IsIn = false,
            Label = "! out7",
    };
        
        public umsrBlockConnection Out8_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Out8_OutConnection",
            InIndex = 7,
            IsIn = false,
            Label = "out8",
    };
        
        public umsrBlockConnection NotOut8_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  ",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotOut8_OutConnection",
            CanInSet = true,
            InIndex = 23,
            IsIn = false,
            Label = "! out8",
    };
        
        /// <summary>
        /// Integer connection at InIndex 32, bound to the wert_var property. InitConnektionLists
        /// adds it to the output list, where it is the only int_type entry. Valsel 32 is answered
        /// by GetConValue, GetOutLabel and GetOutConnectionDataTyp.
        /// </summary>
        public umsrBlockConnection Wert_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Wert_OutConnection",
            Desc = "Das Eingangsmuster als Bit-Code",
            BindingVar = "wert_var",
            InIndex = 32,
            IsIn = true,
            Label = "Wert",
    };
        
        /// <summary>
        /// Creates a block with defaults only; Id and MetaInfo.ExtCode are not assigned in this
        /// constructor.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Digitalliste(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// Creates a block for a given Id and extension code.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Digitalliste(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            // ExtCode is assigned after SetDefaults has already run InitByExtCode once. The second
            // InitByExtCode call therefore sees this value rather than the one present during the
            // first call.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Creates a block from stored configuration bytes. BlockInit receives the id and the array
        /// only after SetDefaults has run, so values it sets are not overwritten by the defaults.
        /// InitByExtCode then runs again with whatever state BlockInit left.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Digitalliste(umsrDevice dev, byte id, byte[] ba) : base(dev) 
        {
            this.Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }
        /// <summary>
        /// Resets the block's identity, display texts, meta data and input bits, then builds the
        /// connection arrays and runs InitByExtCode with whatever ExtCode is present at that
        /// moment. Every constructor calls it before applying any block-specific id, code or bytes.
        /// </summary>
        public void SetDefaults()
        {
            DataLength = 12;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            BlockName = "Merker und Datenlisten";
            BlockLabel = "M";

            BlockDesc = "Funktionsgruppe der Merker und Datenlisten\n Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben.\n In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden .\n";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_DIGITALLISTE;
            Name = "DigitalListe";
            Desc = "Digitale Liste zur Aufnahme von 8 Eingangswerten und 8 Ausgangswerten.";
            Label = "dL";
            SymbolFile = "block_image/boolmerker.png";
            ValueVataTyp = 0;
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "" ;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535 ;

            // The connection properties were created by their initializers before any constructor
            // body runs, so InitConnektionLists can collect them here.
            this.Param = 0;
            DigiStateIn = 0;
            
            InitConnektionLists();
            // Runs after InitConnektionLists, so the connection arrays already exist when it is
            // called.
            InitByExtCode();
        }
        /// <summary>
        /// Reads this block's part of a configuration record starting at pos: a 4-byte integer for
        /// _wert_var, then a BlockId byte and a ValSel byte for each of In1..In8. That is 20 bytes
        /// in all, and pos is left just past them. Example: with pos = 10, the integer comes from
        /// bytes 10–13, In1 uses bytes 14 and 15, In8 uses 28 and 29, and pos ends at 30. The array
        /// must hold at least pos + 20 bytes, or the read throws. GetBlockDetails writes the same
        /// layout.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // BitConverter reads the four bytes in the machine's byte order. _wert_var is set
            // directly, so no PropertyChanged is raised and nothing is sent to the device.
            _wert_var = System.BitConverter.ToInt32(ba, pos); pos += 4;
            // BlockId and ValSel of each input are stored as raw bytes with no range check.
            In1_Connection.BlockId = ba[pos]; pos += 1;
            In1_Connection.ValSel = ba[pos]; pos += 1;
            In2_Connection.BlockId = ba[pos]; pos += 1;
            In2_Connection.ValSel = ba[pos]; pos += 1;
            In3_Connection.BlockId = ba[pos]; pos += 1;
            In3_Connection.ValSel = ba[pos]; pos += 1;
            In4_Connection.BlockId = ba[pos]; pos += 1;
            In4_Connection.ValSel = ba[pos]; pos += 1;
            In5_Connection.BlockId = ba[pos]; pos += 1;
            In5_Connection.ValSel = ba[pos]; pos += 1;
            In6_Connection.BlockId = ba[pos]; pos += 1;
            In6_Connection.ValSel = ba[pos]; pos += 1;
            In7_Connection.BlockId = ba[pos]; pos += 1;
            In7_Connection.ValSel = ba[pos]; pos += 1;
            In8_Connection.BlockId = ba[pos]; pos += 1;
            In8_Connection.ValSel = ba[pos]; pos += 1;
        }
        /// <summary>
        /// Takes the live integer from a data update at pos and advances pos by 4. PropertyChanged
        /// for wert_var is raised only when the value differs from the stored one, so repeated
        /// identical updates cause no notifications. The backing field is set directly, which keeps
        /// the incoming value from being written back to the device through the setter.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos) 
        {
            int wert_var = 0;
            wert_var = System.BitConverter.ToInt32(ba, pos); pos += 4;
            if (_wert_var != wert_var)
            {
                _wert_var = wert_var;
                OnPropertyChanged(new PropertyChangedEventArgs("wert_var"));
            }
        }
        /// <summary>
        /// Writes the same 20-byte layout that InitBlockDetails reads: 4 bytes of _wert_var, then
        /// BlockId and ValSel for In1..In8, advancing pos past them. The caller must supply an
        /// array with room for pos + 20 bytes. With pos = 0, the integer fills bytes 0–3 and In8's
        /// ValSel lands at byte 19.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // GetBytes of an int gives 4 bytes in machine order, matching the ToInt32 read in
            // InitBlockDetails; BlockCopy places them at pos.
            byte[] ba_0 = System.BitConverter.GetBytes(_wert_var);
            System.Buffer.BlockCopy(ba_0, 0,ba, pos, ba_0.Length);
            // The literal 4 equals ba_0.Length for an int.
            pos += 4;
            ba[pos] = (In1_Connection.BlockId); pos += 1;
            ba[pos] = (In1_Connection.ValSel); pos += 1;
            ba[pos] = (In2_Connection.BlockId); pos += 1;
            ba[pos] = (In2_Connection.ValSel); pos += 1;
            ba[pos] = (In3_Connection.BlockId); pos += 1;
            ba[pos] = (In3_Connection.ValSel); pos += 1;
            ba[pos] = (In4_Connection.BlockId); pos += 1;
            ba[pos] = (In4_Connection.ValSel); pos += 1;
            ba[pos] = (In5_Connection.BlockId); pos += 1;
            ba[pos] = (In5_Connection.ValSel); pos += 1;
            ba[pos] = (In6_Connection.BlockId); pos += 1;
            ba[pos] = (In6_Connection.ValSel); pos += 1;
            ba[pos] = (In7_Connection.BlockId); pos += 1;
            ba[pos] = (In7_Connection.ValSel); pos += 1;
            ba[pos] = (In8_Connection.BlockId); pos += 1;
            ba[pos] = (In8_Connection.ValSel); pos += 1;
        }
        /// <summary>
        /// Integer value of the block. Assigning a new value first sends its 4 bytes to the device
        /// at address Id * 200 + 68, computed as uint, then stores the value and raises
        /// PropertyChanged. Example: Id = 3 and value 5 send the bytes of 5 to address 668.
        /// </summary>
        public int wert_var
        {
            get
            {
                return _wert_var;
            }
            set
            {
                // The comparison comes before the device write, so assigning the current value
                // sends nothing and raises no event.
                if (_wert_var != value)
                {
                    // Without a device or command object, the new value is still stored and
                    // announced locally, but nothing is sent.
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 68u,
                                                           4,
                                                           System.BitConverter.GetBytes(value));
                    // The field is updated only after the send call returns. If that call throws,
                    // the old value stays and no notification is raised.
                    _wert_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("wert_var"));
                }
            }
        }
        /// <summary>
        /// Builds the arrays the base class reads for connections: eight inputs in In1..In8 order,
        /// and seventeen outputs in which each plain output is followed by its inverted partner and
        /// Wert comes last. The order of the Add calls fixes the array positions, which differ from
        /// the InIndex numbers; for example, NotOut1 sits at position 1 but has InIndex 16. No
        /// internal variables are declared, so InternVariableList becomes an empty array.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> varlist = new List<umsrInternVarDesc>();

            inlist.Add(In1_Connection);
            inlist.Add(In2_Connection);
            inlist.Add(In3_Connection);
            inlist.Add(In4_Connection);
            inlist.Add(In5_Connection);
            inlist.Add(In6_Connection);
            inlist.Add(In7_Connection);
            inlist.Add(In8_Connection);

            outlist.Add(Out1_OutConnection);
            outlist.Add(NotOut1_Connection);
            outlist.Add(Out2_OutConnection);
            outlist.Add(NotOut2_Connection);
            outlist.Add(Out3_OutConnection);
            outlist.Add(NotOut3_Connection);
            outlist.Add(Out4_OutConnection);
            outlist.Add(NotOut4_Connection);
            outlist.Add(Out5_OutConnection);
            outlist.Add(NotOut5_Connection);
            outlist.Add(Out6_OutConnection);
            outlist.Add(NotOut6_Connection);
            outlist.Add(Out7_OutConnection);
            outlist.Add(NotOut7_Connection);
            outlist.Add(Out8_OutConnection);
            outlist.Add(NotOut8_Connection);
            outlist.Add(Wert_OutConnection);

            // Each count is taken from the DataType of the entries. With the lists above this
            // gives 1 numeric output (Wert), 0 numeric inputs, 16 digital outputs and 8 digital
            // inputs. A connection added to a list is counted without changing these lines.
            NumericOutConnectionCount = (from b in outlist where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();
            NumericInConnectionCout = (from b in inlist where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();
            DigitalOutConnectionCount = (from b in outlist where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();
            DigitalInConnectionCount = (from b in inlist where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();


            // Gives every connection a back reference to this block.
            foreach (var b in inlist) b.parentblock = this;
            foreach (var b in outlist) { b.parentblock = this; }

            // ToArray copies the lists, so later changes to inlist or outlist would not reach
            // these arrays. The connection objects themselves are shared, not copied.
            InConnectionList = inlist.ToArray();
            OutConnectionList = outlist.ToArray();
            InternVariableList = varlist.ToArray();
        }
        /// <summary>
        /// Reports input bit valsel (0–7) of DigiStateIn as a bool and returns true. For any other
        /// valsel, including 16–23 and 32, val is left unchanged and false is returned. Example:
        /// DigiStateIn = 5 (binary 101) gives true for valsel 0 and 2 and false for valsel 1.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: { val = (DigiStateIn & (1 << 0)) != 0; return true; }
                case 1: { val = (DigiStateIn & (1 << 1)) != 0; return true; }
                case 2: { val = (DigiStateIn & (1 << 2)) != 0; return true; }
                case 3: { val = (DigiStateIn & (1 << 3)) != 0; return true; }
                case 4: { val = (DigiStateIn & (1 << 4)) != 0; return true; }
                case 5: { val = (DigiStateIn & (1 << 5)) != 0; return true; }
                case 6: { val = (DigiStateIn & (1 << 6)) != 0; return true; }
                case 7: { val = (DigiStateIn & (1 << 7)) != 0; return true; }
            }
            return false;
        }
        /// <summary>
        /// Same bit test as the bool overload, reported as 1 or 0. An unknown valsel leaves val
        /// untouched and returns false.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: { val = ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0; return true; }
                case 1: { val = ((DigiStateIn & (1 << 1)) != 0) ? 1 : 0; return true; }
                case 2: { val = ((DigiStateIn & (1 << 2)) != 0) ? 1 : 0; return true; }
                case 3: { val = ((DigiStateIn & (1 << 3)) != 0) ? 1 : 0; return true; }
                case 4: { val = ((DigiStateIn & (1 << 4)) != 0) ? 1 : 0; return true; }
                case 5: { val = ((DigiStateIn & (1 << 5)) != 0) ? 1 : 0; return true; }
                case 6: { val = ((DigiStateIn & (1 << 6)) != 0) ? 1 : 0; return true; }
                case 7: { val = ((DigiStateIn & (1 << 7)) != 0) ? 1 : 0; return true; }

            }
            return false;
        }
        /// <summary>
        /// Float form of the input bit, 1 or 0. Returns false for a valsel outside 0–7 without
        /// touching val.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: { val = ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0; return true; }
                case 1: { val = ((DigiStateIn & (1 << 1)) != 0) ? 1 : 0; return true; }
                case 2: { val = ((DigiStateIn & (1 << 2)) != 0) ? 1 : 0; return true; }
                case 3: { val = ((DigiStateIn & (1 << 3)) != 0) ? 1 : 0; return true; }
                case 4: { val = ((DigiStateIn & (1 << 4)) != 0) ? 1 : 0; return true; }
                case 5: { val = ((DigiStateIn & (1 << 5)) != 0) ? 1 : 0; return true; }
                case 6: { val = ((DigiStateIn & (1 << 6)) != 0) ? 1 : 0; return true; }
                case 7: { val = ((DigiStateIn & (1 << 7)) != 0) ? 1 : 0; return true; }

            }
            return false;
        }
        /// <summary>
        /// Returns input bit valsel as 1.0 or 0.0. Unlike the ref overloads it has no success flag,
        /// so an unknown valsel also yields 0 and cannot be told apart from a cleared bit.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: { return ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0; }
                case 1: { return ((DigiStateIn & (1 << 1)) != 0) ? 1 : 0; }
                case 2: { return ((DigiStateIn & (1 << 2)) != 0) ? 1 : 0; }
                case 3: { return ((DigiStateIn & (1 << 3)) != 0) ? 1 : 0; }
                case 4: { return ((DigiStateIn & (1 << 4)) != 0) ? 1 : 0; }
                case 5: { return ((DigiStateIn & (1 << 5)) != 0) ? 1 : 0; }
                case 6: { return ((DigiStateIn & (1 << 6)) != 0) ? 1 : 0; }
                case 7: { return ((DigiStateIn & (1 << 7)) != 0) ? 1 : 0; }

            }
            return 0;
        }
        /// <summary>
        /// Display text for an output valsel: out1–out8 for 0–7, !out1–!out8 for 16–23 and Wert for
        /// 32. Any other number gives an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: { return "out1"; }
                case 16: { return "!out1"; }
                case 1: { return "out2"; }
                case 17: { return "!out2"; }
                case 2: { return "out3"; }
                case 18: { return "!out3"; }
                case 3: { return "out4"; }
                case 19: { return "!out4"; }
                case 4: { return "out5"; }
                case 20: { return "!out5"; }
                case 5: { return "out6"; }
                case 21: { return "!out6"; }
                case 6: { return "out7"; }
                case 22: { return "!out7"; }
                case 7: { return "out8"; }
                case 23: { return "!out8"; }
                case 32: { return "Wert"; }

            }
            return "";
        }
        /// <summary>
        /// Display text in1–in8 for input valsel 0–7; any other number, including 16–23 and 32,
        /// gives an empty string.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: { return "in1"; }
                case 1: { return "in2"; }
                case 2: { return "in3"; }
                case 3: { return "in4"; }
                case 4: { return "in5"; }
                case 5: { return "in6"; }
                case 6: { return "in7"; }
                case 7: { return "in8"; }

            }
            return "";
        }
        /// <summary>
        /// Sets (val true) or clears (val false) bit valsel of DigiStateIn for valsel 0–7; other
        /// numbers change nothing. This method only updates the local bit and sends nothing itself;
        /// WriteInValaue sends the register to the device.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                // The clearing mask is ~(1 << n) cast to a 16-bit unsigned value. The cast needs
                // unchecked because ~(1 << n) is a negative int constant. Example for n = 3: ~8 is
                // −9, which as ushort is 0xFFF7, so and-ing clears bit 3 and keeps the other
                // fifteen bits.
                case 0: { if (val) DigiStateIn |= (1 << 0); else DigiStateIn &= unchecked((ushort)~(1 << 0)); break; }
                case 1: { if (val) DigiStateIn |= (1 << 1); else DigiStateIn &= unchecked((ushort)~(1 << 1)); break; }
                case 2: { if (val) DigiStateIn |= (1 << 2); else DigiStateIn &= unchecked((ushort)~(1 << 2)); break; }
                case 3: { if (val) DigiStateIn |= (1 << 3); else DigiStateIn &= unchecked((ushort)~(1 << 3)); break; }
                case 4: { if (val) DigiStateIn |= (1 << 4); else DigiStateIn &= unchecked((ushort)~(1 << 4)); break; }
                case 5: { if (val) DigiStateIn |= (1 << 5); else DigiStateIn &= unchecked((ushort)~(1 << 5)); break; }
                case 6: { if (val) DigiStateIn |= (1 << 6); else DigiStateIn &= unchecked((ushort)~(1 << 6)); break; }
                case 7: { if (val) DigiStateIn |= (1 << 7); else DigiStateIn &= unchecked((ushort)~(1 << 7)); break; }

            }
            return;
        }
        /// <summary>
        /// Any nonzero int sets the bit, so 1, 2 and −1 all count as on; only 0 clears it.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: { if (val!=0) DigiStateIn |= (1 << 0); else DigiStateIn &= unchecked((ushort)~(1 << 0)); break; }
                case 1: { if (val!=0) DigiStateIn |= (1 << 1); else DigiStateIn &= unchecked((ushort)~(1 << 1)); break; }
                case 2: { if (val!=0) DigiStateIn |= (1 << 2); else DigiStateIn &= unchecked((ushort)~(1 << 2)); break; }
                case 3: { if (val!=0) DigiStateIn |= (1 << 3); else DigiStateIn &= unchecked((ushort)~(1 << 3)); break; }
                case 4: { if (val!=0) DigiStateIn |= (1 << 4); else DigiStateIn &= unchecked((ushort)~(1 << 4)); break; }
                case 5: { if (val!=0) DigiStateIn |= (1 << 5); else DigiStateIn &= unchecked((ushort)~(1 << 5)); break; }
                case 6: { if (val!=0) DigiStateIn |= (1 << 6); else DigiStateIn &= unchecked((ushort)~(1 << 6)); break; }
                case 7: { if (val!=0) DigiStateIn |= (1 << 7); else DigiStateIn &= unchecked((ushort)~(1 << 7)); break; }

            }
            return;
        }
        /// <summary>
        /// A float counts as on when it differs from 0.0. So 0.5 and −1 set the bit, 0.0 and −0.0
        /// clear it, and NaN sets it because NaN compares unequal to everything.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: { if (val!=0.0) DigiStateIn |= (1 << 0); else DigiStateIn &= unchecked((ushort)~(1 << 0)); break; }
                case 1: { if (val!=0.0) DigiStateIn |= (1 << 1); else DigiStateIn &= unchecked((ushort)~(1 << 1)); break; }
                case 2: { if (val!=0.0) DigiStateIn |= (1 << 2); else DigiStateIn &= unchecked((ushort)~(1 << 2)); break; }
                case 3: { if (val!=0.0) DigiStateIn |= (1 << 3); else DigiStateIn &= unchecked((ushort)~(1 << 3)); break; }
                case 4: { if (val!=0.0) DigiStateIn |= (1 << 4); else DigiStateIn &= unchecked((ushort)~(1 << 4)); break; }
                case 5: { if (val!=0.0) DigiStateIn |= (1 << 5); else DigiStateIn &= unchecked((ushort)~(1 << 5)); break; }
                case 6: { if (val!=0.0) DigiStateIn |= (1 << 6); else DigiStateIn &= unchecked((ushort)~(1 << 6)); break; }
                case 7: { if (val!=0.0) DigiStateIn |= (1 << 7); else DigiStateIn &= unchecked((ushort)~(1 << 7)); break; }
            }
            return;
        }
        /// <summary>
        /// Sends the current DigiStateIn register to the device for input valsel 0–7. Each of those
        /// cases writes the whole register, so bits changed earlier by SetInConValue for other
        /// inputs are written at the same time. The shared static DataUpdateLock is taken first. If
        /// it cannot be had within 1000 ms, the method returns without writing anything and without
        /// signalling this to the caller.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            bool lockTaken = System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000 );
            if (!lockTaken)
                return;
            try
            {

                {
                    byte[] ba = null;
                    int wrOffs = 0;
                    // Any valsel other than 0–7 leaves ba null, so nothing is sent.
                    switch (valsel)
                    {
                        // GetBytes gives the register bytes in machine order; their count, not a
                        // fixed number, becomes the write length.
                        case 0: { ba = System.BitConverter.GetBytes(DigiStateIn); wrOffs = DigiStateInAddrOffset; break; }
                        case 1: { ba = System.BitConverter.GetBytes(DigiStateIn); wrOffs = DigiStateInAddrOffset; break; }
                        case 2: { ba = System.BitConverter.GetBytes(DigiStateIn); wrOffs = DigiStateInAddrOffset; break; }
                        case 3: { ba = System.BitConverter.GetBytes(DigiStateIn); wrOffs = DigiStateInAddrOffset; break; }
                        case 4: { ba = System.BitConverter.GetBytes(DigiStateIn); wrOffs = DigiStateInAddrOffset; break; }
                        case 5: { ba = System.BitConverter.GetBytes(DigiStateIn); wrOffs = DigiStateInAddrOffset; break; }
                        case 6: { ba = System.BitConverter.GetBytes(DigiStateIn); wrOffs = DigiStateInAddrOffset; break; }
                        case 7: { ba = System.BitConverter.GetBytes(DigiStateIn); wrOffs = DigiStateInAddrOffset; break; }

                    }
                    if (ba != null && Device != null && Device.commands != null)
                    {
                        // The target address is Id * 200 plus DigiStateInAddrOffset, the same Id *
                        // 200 scheme the wert_var setter uses with its offset 68.
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)wrOffs, (uint)ba.Length, ba);
                    }
                }
            }
            finally
            {
                // Exit is reached only when TryEnter succeeded, because the early return comes
                // before the try block. Calling Exit without owning the lock would throw.
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }
        /// <summary>
        /// Reads output states from DigiStateOut: valsel 0–7 give bit valsel, 16–23 give the
        /// inverse of bit valsel − 16, and 32 gives true when wert_var is nonzero. Example:
        /// DigiStateOut = 2 gives true for valsel 1 and 16 and false for valsel 0 and 17. An
        /// unknown valsel leaves val unchanged and returns false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: { val = (DigiStateOut & (1 << 0)) != 0; return true; }
                case 16: { val = (DigiStateOut & (1 << 0))== 0; return true; }
                case 1: { val = (DigiStateOut & (1 << 1)) != 0; return true; }
                case 17: { val = (DigiStateOut & (1 << 1))== 0; return true; }
                case 2: { val = (DigiStateOut & (1 << 2)) != 0; return true; }
                case 18: { val = (DigiStateOut & (1 << 2))== 0; return true; }
                case 3: { val = (DigiStateOut & (1 << 3)) != 0; return true; }
                case 19: { val = (DigiStateOut & (1 << 3))== 0; return true; }
                case 4: { val = (DigiStateOut & (1 << 4)) != 0; return true; }
                case 20: { val = (DigiStateOut & (1 << 4))== 0; return true; }
                case 5: { val = (DigiStateOut & (1 << 5)) != 0; return true; }
                case 21: { val = (DigiStateOut & (1 << 5))== 0; return true; }
                case 6: { val = (DigiStateOut & (1 << 6)) != 0; return true; }
                case 22: { val = (DigiStateOut & (1 << 6))== 0; return true; }
                case 7: { val = (DigiStateOut & (1 << 7)) != 0; return true; }
                case 23: { val = (DigiStateOut & (1 << 7))== 0; return true; }
                case 32: { val = wert_var != 0; return true; }
            }
            return false;
        }
        /// <summary>
        /// Integer form of the output states: 1 or 0 for the plain and inverted bits, and the full
        /// wert_var value for valsel 32.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: { val = ((DigiStateOut & (1 << 0)) != 0) ? 1 : 0; return true; }
                case 16: { val = ((DigiStateOut & (1 << 0)) != 0) ? 0 : 1; return true; }
                case 1: { val = ((DigiStateOut & (1 << 1)) != 0) ? 1 : 0; return true; }
                case 17: { val = ((DigiStateOut & (1 << 1)) != 0) ? 0 : 1; return true; }
                case 2: { val = ((DigiStateOut & (1 << 2)) != 0) ? 1 : 0; return true; }
                case 18: { val = ((DigiStateOut & (1 << 2)) != 0) ? 0 : 1; return true; }
                case 3: { val = ((DigiStateOut & (1 << 3)) != 0) ? 1 : 0; return true; }
                case 19: { val = ((DigiStateOut & (1 << 3)) != 0) ? 0 : 1; return true; }
                case 4: { val = ((DigiStateOut & (1 << 4)) != 0) ? 1 : 0; return true; }
                case 20: { val = ((DigiStateOut & (1 << 4)) != 0) ? 0 : 1; return true; }
                case 5: { val = ((DigiStateOut & (1 << 5)) != 0) ? 1 : 0; return true; }
                case 21: { val = ((DigiStateOut & (1 << 5)) != 0) ? 0 : 1; return true; }
                case 6: { val = ((DigiStateOut & (1 << 6)) != 0) ? 1 : 0; return true; }
                case 22: { val = ((DigiStateOut & (1 << 6)) != 0) ? 0 : 1; return true; }
                case 7: { val = ((DigiStateOut & (1 << 7)) != 0) ? 1 : 0; return true; }
                case 23: { val = ((DigiStateOut & (1 << 7)) != 0) ? 0 : 1; return true; }
                case 32: { val = wert_var; return true; }
            }
            return false;
        }
        /// <summary>
        /// Float form. For valsel 32, wert_var is converted to float, which is exact only up to
        /// 16777216 in magnitude; beyond that, nearby integers round to the same float.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: { val = ((DigiStateOut & (1 << 0)) != 0) ? 1 : 0; return true; }
                case 16: { val = ((DigiStateOut & (1 << 0)) != 0) ? 0 : 1; return true; }
                case 1: { val = ((DigiStateOut & (1 << 1)) != 0) ? 1 : 0; return true; }
                case 17: { val = ((DigiStateOut & (1 << 1)) != 0) ? 0 : 1; return true; }
                case 2: { val = ((DigiStateOut & (1 << 2)) != 0) ? 1 : 0; return true; }
                case 18: { val = ((DigiStateOut & (1 << 2)) != 0) ? 0 : 1; return true; }
                case 3: { val = ((DigiStateOut & (1 << 3)) != 0) ? 1 : 0; return true; }
                case 19: { val = ((DigiStateOut & (1 << 3)) != 0) ? 0 : 1; return true; }
                case 4: { val = ((DigiStateOut & (1 << 4)) != 0) ? 1 : 0; return true; }
                case 20: { val = ((DigiStateOut & (1 << 4)) != 0) ? 0 : 1; return true; }
                case 5: { val = ((DigiStateOut & (1 << 5)) != 0) ? 1 : 0; return true; }
                case 21: { val = ((DigiStateOut & (1 << 5)) != 0) ? 0 : 1; return true; }
                case 6: { val = ((DigiStateOut & (1 << 6)) != 0) ? 1 : 0; return true; }
                case 22: { val = ((DigiStateOut & (1 << 6)) != 0) ? 0 : 1; return true; }
                case 7: { val = ((DigiStateOut & (1 << 7)) != 0) ? 1 : 0; return true; }
                case 23: { val = ((DigiStateOut & (1 << 7)) != 0) ? 0 : 1; return true; }
                case 32: { val = wert_var; return true; }
            }
            return false;
        }
        /// <summary>
        /// Type of each output valsel: digital for 0–7 and 16–23, integer for 32, and No for any
        /// other number. This matches the DataType set on the connection objects.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: { return BlockConnectionDataTyp.dig_type; }
                case 16: { return BlockConnectionDataTyp.dig_type; }
                case 1: { return BlockConnectionDataTyp.dig_type; }
                case 17: { return BlockConnectionDataTyp.dig_type; }
                case 2: { return BlockConnectionDataTyp.dig_type; }
                case 18: { return BlockConnectionDataTyp.dig_type; }
                case 3: { return BlockConnectionDataTyp.dig_type; }
                case 19: { return BlockConnectionDataTyp.dig_type; }
                case 4: { return BlockConnectionDataTyp.dig_type; }
                case 20: { return BlockConnectionDataTyp.dig_type; }
                case 5: { return BlockConnectionDataTyp.dig_type; }
                case 21: { return BlockConnectionDataTyp.dig_type; }
                case 6: { return BlockConnectionDataTyp.dig_type; }
                case 22: { return BlockConnectionDataTyp.dig_type; }
                case 7: { return BlockConnectionDataTyp.dig_type; }
                case 23: { return BlockConnectionDataTyp.dig_type; }
                case 32: { return BlockConnectionDataTyp.int_type; }
            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Type of an input valsel: digital for 0–7 and also for 16–23, and No for everything else,
        /// including 32.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: { return BlockConnectionDataTyp.dig_type; }
                case 16: { return BlockConnectionDataTyp.dig_type; }
                case 1: { return BlockConnectionDataTyp.dig_type; }
                case 17: { return BlockConnectionDataTyp.dig_type; }
                case 2: { return BlockConnectionDataTyp.dig_type; }
                case 18: { return BlockConnectionDataTyp.dig_type; }
                case 3: { return BlockConnectionDataTyp.dig_type; }
                case 19: { return BlockConnectionDataTyp.dig_type; }
                case 4: { return BlockConnectionDataTyp.dig_type; }
                case 20: { return BlockConnectionDataTyp.dig_type; }
                case 5: { return BlockConnectionDataTyp.dig_type; }
                case 21: { return BlockConnectionDataTyp.dig_type; }
                case 6: { return BlockConnectionDataTyp.dig_type; }
                case 22: { return BlockConnectionDataTyp.dig_type; }
                case 7: { return BlockConnectionDataTyp.dig_type; }
                case 23: { return BlockConnectionDataTyp.dig_type; }
            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Text shown for the block's value: wert_var as a decimal number, so 37 becomes "37".
        /// </summary>
        public override string GetBlockValueText() { return (wert_var).ToString(); }
    }
}
