/*
 * Models one random-number block of a device's float arithmetic group on the host side. It holds
 * the min, max, random and interval values, three digital inputs and the links of all six inputs,
 * and mirrors them to device memory. Each block owns 200 bytes per id, so offset 68 of block 3 is
 * 3 * 200 + 68 = 668. InitBlockDetails and GetBlockDetails read and write one byte layout, and
 * BlockDataDetailsUpdate refreshes only the live values. Property setters push single changes to
 * the device, and the GetInCon, SetInCon and GetCon methods read or set inputs and outputs by
 * selector number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;
using valleLia.Resources;
using System.ComponentModel;

namespace valleLia.Blocks
{
    public class umsrBlock_Fließkommazahl_Arithmetik_Zufallszahl : umsrBlock
    {
        // connection selectors: digital inputs by bit, numeric values at 15 + offset / 4 (min 68, max 72, random 76,
        // interval 80), as in the other blocks; 200 the status output
        private static class BLOCK_VARTAB
        {
            public const int ZUFALLSZAHL_ENABLE = 0, ZUFALLSZAHL_AUTO = 1, ZUFALLSZAHL_GENERATE = 2, ZUFALLSZAHL_MIN = 32, ZUFALLSZAHL_MAX = 33, ZUFALLSZAHL_INTERVAL_MS = 35;
            public const int ZUFALLSZAHL_RANDOM = 34, ZUFALLSZAHL_OUT_BLOCK_STATUS = 200;
        }
        // 0x10 is the FUNCTION_UNAVAILABLE init status of every block
        private enum BLOCK_STATUS_CODE : byte { UMSR_BLOCKSTATUS_CODE_FLIESSKOMMAZAHL_ARIPTHMETIK_ZUFALLSZAHL_FUNCTION_UNAVAILABLE = 0x10 }
        /// <summary>
        /// Builds a block with defaults only; Id is not set here.
        /// </summary>
        public umsrBlock_Fließkommazahl_Arithmetik_Zufallszahl(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// SetDefaults already runs InitByExtCode with the ExtCode that MetaInfo held before. It is
        /// called again once the passed ExtCode is stored.
        /// </summary>
        public umsrBlock_Fließkommazahl_Arithmetik_Zufallszahl(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// BlockInit runs after SetDefaults, which resets every value and input link. This way what
        /// BlockInit takes from ba is not overwritten by the defaults.
        /// </summary>
        public umsrBlock_Fließkommazahl_Arithmetik_Zufallszahl(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Set to true for this block, whose enable input is bit 0 of DigiStateIn (see
        /// IsEnableInSet).
        /// </summary>
        public override bool HasEnableFunctionIn { get; set;} = true;

        #region Property fields
        /// <summary>
        /// Backing fields for the four device values. _max_var and _interval_ms_var start at 100
        /// and 500, the same as the DefaultValue strings of Max_Connection and
        /// Interval_Ms_Connection. So the setters in SetDefaults find nothing to change on a fresh
        /// instance.
        /// </summary>
        private Single _min_var;
        private Single _max_var = (Single)100.0;
        private Single _random_var;
        private Int32 _interval_ms_var = 500;
        #endregion Property fields

        /// <summary>
        /// The three digital inputs share var_mem_offset_addr 60 and are told apart by the bit in
        /// BindingVar (DigiStateIn_Bit0 to Bit2). Their link bytes start at 84 and go up in steps
        /// of two.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,          // Fix
            DefaultValue = "0", // fix 
            Desc = API_Strings.BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__din__ENABLE_Desc,      // fix
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",     // Fix
            conection_mem_offset_addr = 84,
            var_mem_offset_addr = 60,
            ConID = BLOCK_VARTAB.ZUFALLSZAHL_ENABLE,
        };

        public umsrBlockConnection Auto_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,          // Fix
            DefaultValue = "0", // fix 
            Desc = API_Strings.BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__din__AUTO_Desc,      // fix
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Auto_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "auto",     // Fix
            conection_mem_offset_addr = 86,
            var_mem_offset_addr = 60,
            ConID = BLOCK_VARTAB.ZUFALLSZAHL_AUTO,
        };

        /// <summary>
        /// RisingEdgeIn is set only on this input among the block's connections.
        /// </summary>
        public umsrBlockConnection Generate_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,          // Fix
            DefaultValue = "0", // fix 
            Desc = API_Strings.BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__din__GENERATE_Desc,      // fix
            RisingEdgeIn = true,

            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "Generate_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "generate",     // Fix
            conection_mem_offset_addr = 88,
            var_mem_offset_addr = 60,
            ConID = BLOCK_VARTAB.ZUFALLSZAHL_GENERATE,
        };

        /// <summary>
        /// Each numeric input's var_mem_offset_addr matches the offset its property setter writes
        /// (68, 72, 80). conection_mem_offset_addr continues the two-byte steps with 90, 92 and 94.
        /// </summary>
        public umsrBlockConnection Min_Connection { get; set; } = new umsrBlockConnection
        {
            
            DataType = BlockConnectionDataTyp.float_type,          // Fix

            DefaultValue = "0", // fix
            ShowDiagramLine = false,
            Desc = API_Strings.BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__nin__MIN__Desc,      // fix
            BindingVar = "min_var",
            BindingConnectionVar = "Min_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "min",     // Fix
            conection_mem_offset_addr = 90,
            var_mem_offset_addr = 68,
            ConID = BLOCK_VARTAB.ZUFALLSZAHL_MIN,
        };


        public umsrBlockConnection Max_Connection { get; set; } = new umsrBlockConnection
        {
            
            DataType = BlockConnectionDataTyp.float_type,          // Fix

            DefaultValue = "100", // fix
            ShowDiagramLine = false,
            Desc = API_Strings.BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__nin__MAX__Desc,      // fix
            BindingVar = "max_var",
            BindingConnectionVar = "Max_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "max",     // Fix
            conection_mem_offset_addr = 92,
            var_mem_offset_addr = 72,
            ConID = BLOCK_VARTAB.ZUFALLSZAHL_MAX,
        };


        public umsrBlockConnection Interval_Ms_Connection { get; set; } = new umsrBlockConnection
        {
            
            DataType = BlockConnectionDataTyp.int_type,          // Fix

            DefaultValue = "500", // fix
            ShowDiagramLine = false,
            Desc = API_Strings.BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__nin__INTERVAL_MS__Desc,      // fix
            BindingVar = "interval_ms_var",
            BindingConnectionVar = "Interval_Ms_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "interval ms",     // Fix
            conection_mem_offset_addr = 94,
            var_mem_offset_addr = 80,
            ConID = BLOCK_VARTAB.ZUFALLSZAHL_INTERVAL_MS,
        };

        /// <summary>
        /// The single output has no conection_mem_offset_addr, because InitBlockDetails and
        /// GetBlockDetails store links only for the six inputs. Its value sits at offset 76.
        /// </summary>
        public umsrBlockConnection Random_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,          // Fix

            DefaultValue = "0", // fix 
            BindingConnectionVar = "Random_OutConnection",
            Desc = API_Strings.BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__nout__RANDOM__Desc,      // fix
            BindingVar = "random_var",
            InIndex = 34,
            IsIn = true,
            Label = "random",     // Fix
            var_mem_offset_addr = 76,
            ConID = BLOCK_VARTAB.ZUFALLSZAHL_RANDOM,
        };


        /// <summary>
        /// Restores the factory state in order: texts, MetaInfo, a zero Param, cleared digital
        /// inputs and default values. It then rebuilds the connection lists with every input link
        /// reset and finally applies InitByExtCode.
        /// </summary>
        public override void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the four
            // 4-byte values (bytes 60..83). The connection bytes follow it.
            DataLength = 24;          //Fix   Param + DigitalInput, int DigitalInput, 

            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
            BlockName = API_Strings.BFGroup__fliesskommazahl_arithmetik__Name;
            BlockLabel = "R";   // fix
            BlockDesc = API_Strings.BFGroup__fliesskommazahl_arithmetik__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_ZUFALLSZAHL;
            Name = API_Strings.BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__Name;                    // Yes, this name must be Local / I18 N adjusted !
            Desc = API_Strings.BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__Desc;                    // Yes, this desc must be Local / I18 N adjusted !
            Label = "rnd";
            SymbolFile = "block_image/pngegg.png";    // No-nul
            SymbolFileOrg = "block_image/pngegg.png"; // No-null

            // Only the number 7 is assigned here, and nothing else in the block reads it.
            ValueVataTyp = 7; // float, as in the other float blocks

            //
            // MetaInfo
            //
            MetaInfo.Format = 3; // three decimals, as in the other float blocks
            MetaInfo.Name = valleLia.Resources.API_Strings.BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;

            //
            // Parameter
            // 
            if (ParamBitField == null)
            {
                ParamBitField = new Param_Fließkommazahl_Arithmetik_ZufallszahlClass(this);
            }
    
            // Param is set directly, not through Disabled_Mode, so no WriteParam goes to the
            // device here. AllPropertychanged then tells listeners that Disabled_Mode now reads as
            // Hold (0).
            Param = 0;
            ParamBitField?.AllPropertychanged();


            //
            //  Digital Input
            //
            DigiStateIn  = 0;

            //
            // Digital Ouput
            //
            DigiStateIn  = 0;

            //
            // Properties
            //
            min_var = (Single)0;
            // These go through the property setters, so a value equal to the current one is
            // skipped. A different value is also written to the device when Device and its
            // commands exist.
            max_var = (Single)100.0;
            random_var = (Single)0;
            interval_ms_var = 500;

            // InitConnektionLists resets every input link, so it must run before any device record
            // is applied to the block.
            InitConnektionLists();

            InitByExtCode();
        }


        /// <summary>
        /// Byte offsets inside the block's 200-byte area: 0x44 = 68, 0x48 = 72, 0x4c = 76 and 0x50
        /// = 80. The property setters use the same offsets as decimal numbers, and WriteInValaue
        /// adds them to Id * 200.
        /// </summary>
        public int min_var_memaddr = 0x44;
        public int max_var_memaddr = 0x48;
        public int random_var_memaddr = 0x4c;
        public int interval_ms_var_memaddr = 0x50;
        #region Block details in device
        /// <summary>
        /// Reads four 4-byte values (min, max, random, interval) from pos, then a BlockId and
        /// ValSel byte for each input, advancing pos by 28 in all. It fills the backing fields
        /// directly, so no event fires and nothing is written back. The layout must stay in step
        /// with GetBlockDetails.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // BitConverter follows the host byte order, which is little-endian on common PCs.
            _min_var = System.BitConverter.ToSingle(ba, pos);
            pos += 4;

            _max_var = System.BitConverter.ToSingle(ba, pos);
            pos += 4;

            _random_var = System.BitConverter.ToSingle(ba, pos);
            pos += 4;

            _interval_ms_var = System.BitConverter.ToInt32(ba, pos);
            pos += 4;

            // The six link pairs follow in the order enable, auto, generate, min, max, interval,
            // matching conection_mem_offset_addr 84 to 94.
            Enable_Connection.BlockId = ba[pos];
            pos++;

            Enable_Connection.ValSel = ba[pos];
            pos++;

            Auto_Connection.BlockId = ba[pos];
            pos++;

            Auto_Connection.ValSel = ba[pos];
            pos++;

            Generate_Connection.BlockId = ba[pos];
            pos++;

            Generate_Connection.ValSel = ba[pos];
            pos++;

            Min_Connection.BlockId = ba[pos];
            pos++;

            Min_Connection.ValSel = ba[pos];
            pos++;

            Max_Connection.BlockId = ba[pos];
            pos++;

            Max_Connection.ValSel = ba[pos];
            pos++;

            Interval_Ms_Connection.BlockId = ba[pos];
            pos++;

            Interval_Ms_Connection.ValSel = ba[pos];
            pos++;
        }
        /// <summary>
        /// Refreshes only the four live values, 16 bytes; links are not part of this data. Each
        /// value raises PropertyChanged only when it differs, so an unchanged reading causes no
        /// event. A NaN float never equals itself, so it raises the event on every update.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int tmpint;
            float tmpsingle;

            tmpsingle = System.BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_min_var != tmpsingle)
            {
                _min_var = tmpsingle;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(min_var)));
            }
            tmpsingle = System.BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_max_var != tmpsingle)
            {
                _max_var = tmpsingle;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(max_var)));
            }
            tmpsingle = System.BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_random_var != tmpsingle)
            {
                _random_var = tmpsingle;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(random_var)));
            }
            // The interval is read as a signed 32-bit integer, unlike the three floats before it.
            tmpint = System.BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_interval_ms_var != tmpint)
            {
                _interval_ms_var = tmpint;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(interval_ms_var)));
            }
        }
        /// <summary>
        /// Writes the same 28-byte layout that InitBlockDetails reads, taking values through the
        /// property getters. The buffer needs room for 28 bytes from pos.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos) 
        {
            byte[] tmp = System.BitConverter.GetBytes(min_var);
            // GetBytes of a Single gives 4 bytes, and so does GetBytes of an Int32, so tmp.Length
            // and the step of 4 always agree here.
            System.Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);
            pos += 4;

            tmp = System.BitConverter.GetBytes(max_var);
            System.Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);
            pos += 4;

            tmp = System.BitConverter.GetBytes(random_var);
            System.Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);
            pos += 4;

            tmp = System.BitConverter.GetBytes(interval_ms_var);
            System.Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);
            pos += 4;

            ba[pos] = Enable_Connection.BlockId;
            pos++;

            ba[pos] = Enable_Connection.ValSel;
            pos++;

            ba[pos] = Auto_Connection.BlockId;
            pos++;

            ba[pos] = Auto_Connection.ValSel;
            pos++;

            ba[pos] = Generate_Connection.BlockId;
            pos++;

            ba[pos] = Generate_Connection.ValSel;
            pos++;

            ba[pos] = Min_Connection.BlockId;
            pos++;

            ba[pos] = Min_Connection.ValSel;
            pos++;

            ba[pos] = Max_Connection.BlockId;
            pos++;

            ba[pos] = Max_Connection.ValSel;
            pos++;

            ba[pos] = Interval_Ms_Connection.BlockId;
            pos++;

            ba[pos] = Interval_Ms_Connection.ValSel;
            pos++;

        }
        #endregion Block details in device

        #region Parameter
        /// <summary>
        /// Sets or clears bit 0 of DigiStateIn only when the state changes, then raises
        /// PropertyChanged. This changes local state only; WriteInValaue is what sends DigiStateIn
        /// to the device.
        /// </summary>
        public bool digin_Enable
        {
            get
            {
                return (DigiStateIn & 0x01u) != 0u;
            }
            set
            {
                bool org; 
                org =(DigiStateIn & 0x01u) != 0u;

                if (value !=org)
                {
                    // org is the old bit, so setting it when clear and clearing it otherwise flips
                    // exactly that bit. For example, DigiStateIn 0b110 with value true becomes
                    // 0b111.
                    if(!org)
                    {
                        DigiStateIn = (ushort)(DigiStateIn | 1u);
                    }
                    else
                    {
                        DigiStateIn = (ushort)(DigiStateIn & ~1u);
                    }
                    OnPropertyChanged( nameof(digin_Enable));
                }
            }
        }
        /// <summary>
        /// Reads bit 0 through the base DigiStateIn_Bit0. The setter ignores writes, so the enable
        /// state changes only through DigiStateIn.
        /// </summary>
        public override bool IsEnableInSet
        {
            get
            {
                return (DigiStateIn_Bit0 != 0);
            }
            set { ;}


        }
        /// <summary>
        /// Same pattern as digin_Enable, for bit 1 (mask 0x02).
        /// </summary>
        public bool digin_Auto
        {
            get
            {
                return (DigiStateIn & 0x02u) != 0u;
            }
            set
            {
                bool org; 
                org =(DigiStateIn & 0x02u) != 0u;

                if (value !=org)
                {
                    if(!org)
                    {
                        DigiStateIn = (ushort)(DigiStateIn | 2u);
                    }
                    else
                    {
                        DigiStateIn = (ushort)(DigiStateIn & ~2u);
                    }
                    OnPropertyChanged( nameof(digin_Auto));
                }
            }
        }
        /// <summary>
        /// Same pattern as digin_Enable, for bit 2 (mask 0x04).
        /// </summary>
        public bool digin_Generate
        {
            get
            {
                return (DigiStateIn & 0x04u) != 0u;
            }
            set
            {
                bool org; 
                org =(DigiStateIn & 0x04u) != 0u;

                if (value !=org)
                {
                    if(!org)
                    {
                        DigiStateIn = (ushort)(DigiStateIn | 4u);
                    }
                    else
                    {
                        DigiStateIn = (ushort)(DigiStateIn & ~4u);
                    }
                    OnPropertyChanged( nameof(digin_Generate));
                }
            }
        }
        #endregion Parameter

        #region Properties

        /// <summary>Lower border of random value
        /// <para>Connectionname="min" connectiontyp="float", MemAddr=68</para></summary>
        public Single min_var
        {
            get => _min_var;

            set
            {
                // An equal value returns early, so neither a device write nor an event happens.
                if (_min_var == value)
                    return;
  
                // Without a device or command channel, the value is still stored and announced
                // locally.
                if ((Device != null) && (Device.commands != null))
                {
                    // The device write happens before the field changes. The address is Id * 200 +
                    // 68, so for Id 5 it is 1068, and the four float bytes go there.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200u) + 68, 4u, System.BitConverter.GetBytes(value));
                }

                _min_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(min_var)));
            }
        }

        /// <summary>Upper border of random value
        /// <para>Connectionname="max" connectiontyp="float", MemAddr=72</para></summary>
        public Single max_var
        {
            get => _max_var;

            set
            {
                if (_max_var == value)
                    return;
  
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200u) + 72, 4u, System.BitConverter.GetBytes(value));
                }

                _max_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(max_var)));
            }
        }

        /// <summary>Random value
        /// <para>Connectionname="random" connectiontyp="float", MemAddr=76</para></summary>
        public Single random_var
        {
            // The output value has the same kind of setter as the inputs and writes offset 76.
            // BlockDataDetailsUpdate replaces it with each new value read from the device.
            get => _random_var;

            set
            {
                if (_random_var == value)
                    return;
  
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200u) + 76, 4u, System.BitConverter.GetBytes(value));
                }

                _random_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(random_var)));
            }
        }

        /// <summary>maximum time between two random value generations
        /// <para>Connectionname="interval ms" connectiontyp="int", MemAddr=80</para></summary>
        public Int32 interval_ms_var
        {
            get => _interval_ms_var;

            set
            {
                // No range check is made, so zero or negative intervals go to the device unchanged
                // as 4 bytes.
                if (_interval_ms_var == value)
                    return;
  
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200u) + 80, 4u, System.BitConverter.GetBytes(value));
                }

                _interval_ms_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(interval_ms_var)));
            }
        }
        #endregion Properties

        #region Connection
        /// <summary>
        /// Rebuilds InConnectionList and OutConnectionList from the connection properties. Each
        /// input link is first reset to BlockId 0xff and ValSel 0, so calling this after a device
        /// record has been read discards those links. The list order matches InIndex 0 to 5.
        /// </summary>
        public   void InitConnektionLists()
        {
            List<umsrBlockConnection> inconnections = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outconnections = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internvariable = new List<umsrInternVarDesc>();
        

            Enable_Connection.BlockId = 0xff;
            Enable_Connection.ValSel = 0;
            inconnections.Add(Enable_Connection);
            Auto_Connection.BlockId = 0xff;
            Auto_Connection.ValSel = 0;
            inconnections.Add(Auto_Connection);
            Generate_Connection.BlockId = 0xff;
            Generate_Connection.ValSel = 0;
            inconnections.Add(Generate_Connection);
            Min_Connection.BlockId = 0xff;
            Min_Connection.ValSel = 0;
            inconnections.Add(Min_Connection);
            Max_Connection.BlockId = 0xff;
            Max_Connection.ValSel = 0;
            inconnections.Add(Max_Connection);
            Interval_Ms_Connection.BlockId = 0xff;
            Interval_Ms_Connection.ValSel = 0;
            inconnections.Add(Interval_Ms_Connection);

    
            outconnections.Add(Random_OutConnection);


           //Counter
            NumericOutConnectionCount = outconnections.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            // With these connections the counts come to 1 numeric output, 3 numeric inputs, 0
            // digital outputs and 3 digital inputs.
            NumericInConnectionCout = inconnections.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outconnections.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inconnections.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // register parent block in connection
            foreach (umsrBlockConnection b in inconnections)
            {
                b.parentblock = this;
            }
            foreach (umsrBlockConnection b in outconnections)
            {
                b.parentblock = this;
            }



            
            InConnectionList = inconnections.ToArray();
            OutConnectionList = outconnections.ToArray();
            // This block has no internal variables, so the list is always empty.
            InternVariableList = internvariable.ToArray();



        }
        /// <summary>
        /// Selectors 0, 1 and 2 give bits 0, 1 and 2 of DigiStateIn, while 3, 4 and 5 give true for
        /// a nonzero min, max or interval. Any other selector returns false and leaves val
        /// unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case (int) BLOCK_VARTAB.ZUFALLSZAHL_ENABLE:
                    val = (DigiStateIn & 0x01u) != 0;
                    return true;

                case (int) BLOCK_VARTAB.ZUFALLSZAHL_AUTO:
                    val = (DigiStateIn & 0x02u) != 0;
                    return true;

                case (int) BLOCK_VARTAB.ZUFALLSZAHL_GENERATE:
                    val = (DigiStateIn & 0x04u) != 0;
                    return true;

                case 3:
                    val = (min_var != 0);
                    return true;

                case 4:
                    val = (max_var != 0);
                    return true;

                case 5:
                    val = (interval_ms_var != 0);
                    return true;


                default:
                    return false;
            }
        }
        /// <summary>
        /// Numeric inputs are truncated toward zero, so min 2.7 gives 2 and -2.7 gives -2. Digital
        /// inputs give 1 or 0.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case (int) BLOCK_VARTAB.ZUFALLSZAHL_ENABLE:
                    val = (((DigiStateIn & 0x01u) != 0) ? 1 : 0);
                    return true;

                case (int) BLOCK_VARTAB.ZUFALLSZAHL_AUTO:
                    val = (((DigiStateIn & 0x02u) != 0) ? 1 : 0);
                    return true;

                case (int) BLOCK_VARTAB.ZUFALLSZAHL_GENERATE:
                    val = (((DigiStateIn & 0x04u) != 0) ? 1 : 0);
                    return true;

                case 3:
                    val = (int)(min_var);
                    return true;

                case 4:
                    val = (int)(max_var);
                    return true;

                case 5:
                    val = (int)(interval_ms_var);
                    return true;


                default:
                    return false;
            }
        }
        /// <summary>
        /// An interval converts exactly to float up to 16777216 (2^24); larger values may round.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case (int) BLOCK_VARTAB.ZUFALLSZAHL_ENABLE:
                    val = (((DigiStateIn & 0x01u) != 0) ? 1.0F : 0.0F);
                    return true;

                case (int) BLOCK_VARTAB.ZUFALLSZAHL_AUTO:
                    val = (((DigiStateIn & 0x02u) != 0) ? 1.0F : 0.0F);
                    return true;

                case (int) BLOCK_VARTAB.ZUFALLSZAHL_GENERATE:
                    val = (((DigiStateIn & 0x04u) != 0) ? 1.0F : 0.0F);
                    return true;

                case 3:
                    val = (float)(min_var);
                    return true;

                case 4:
                    val = (float)(max_var);
                    return true;

                case 5:
                    val = (float)(interval_ms_var);
                    return true;


                default:
                    return false;
            }
        }
        /// <summary>
        /// This overload has no success flag, so an unknown selector gives 0, the same as a cleared
        /// input or a zero value.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case (int) BLOCK_VARTAB.ZUFALLSZAHL_ENABLE:
                    return ((((DigiStateIn & 0x01u) != 0)) ? 1.0 : 0.0);

                case (int) BLOCK_VARTAB.ZUFALLSZAHL_AUTO:
                    return ((((DigiStateIn & 0x02u) != 0)) ? 1.0 : 0.0);

                case (int) BLOCK_VARTAB.ZUFALLSZAHL_GENERATE:
                    return ((((DigiStateIn & 0x04u) != 0)) ? 1.0 : 0.0);

                case 3:
                    return ((double)min_var);

                case 4:
                    return ((double)max_var);

                case 5:
                    return ((double)interval_ms_var);


                default:
                    return 0;
            }
        }


        /// <summary>
        /// Selectors 0 to 2 change only the local DigiStateIn bit, with no event and no device
        /// write. Selectors 3 to 5 go through the property setters, storing 1 for true and 0 for
        /// false, and a change is written to the device.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case (int) BLOCK_VARTAB.ZUFALLSZAHL_ENABLE:
                    if (val)
                    {
                        DigiStateIn = (ushort)(DigiStateIn | 0x01u);
                    }
                    else
                    {
                        DigiStateIn = (ushort)(DigiStateIn & ~0x01u);
                    }
                    break;

                case (int) BLOCK_VARTAB.ZUFALLSZAHL_AUTO:
                    if (val)
                    {
                        DigiStateIn = (ushort)(DigiStateIn | 0x02u);
                    }
                    else
                    {
                        DigiStateIn = (ushort)(DigiStateIn & ~0x02u);
                    }
                    break;

                case (int) BLOCK_VARTAB.ZUFALLSZAHL_GENERATE:
                    if (val)
                    {
                        DigiStateIn = (ushort)(DigiStateIn | 0x04u);
                    }
                    else
                    {
                        DigiStateIn = (ushort)(DigiStateIn & ~0x04u);
                    }
                    break;

                case 3:
                    min_var = (val)?1.0F:0.0F;
                    break;

                case 4:
                    max_var = (val)?1.0F:0.0F;
                    break;

                case 5:
                    interval_ms_var = (val)?1:0;
                    break;


                default:
                    return;
            }
        }
        /// <summary>
        /// An int for min or max becomes a float, exact only up to 16777216. For example, 16777217
        /// is stored as 16777216.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case (int) BLOCK_VARTAB.ZUFALLSZAHL_ENABLE:
                    if (val != 0)
                    {
                        DigiStateIn = (ushort)(DigiStateIn | 0x01u);
                    }
                    else
                    {
                        DigiStateIn = (ushort)(DigiStateIn & ~0x01u);
                    }
                    break;

                case (int) BLOCK_VARTAB.ZUFALLSZAHL_AUTO:
                    if (val != 0)
                    {
                        DigiStateIn = (ushort)(DigiStateIn | 0x02u);
                    }
                    else
                    {
                        DigiStateIn = (ushort)(DigiStateIn & ~0x02u);
                    }
                    break;

                case (int) BLOCK_VARTAB.ZUFALLSZAHL_GENERATE:
                    if (val != 0)
                    {
                        DigiStateIn = (ushort)(DigiStateIn | 0x04u);
                    }
                    else
                    {
                        DigiStateIn = (ushort)(DigiStateIn & ~0x04u);
                    }
                    break;

                case 3:
                    min_var = (float)val;
                    break;

                case 4:
                    max_var = (float)val;
                    break;

                case 5:
                    interval_ms_var = (int)val;
                    break;


                default:
                    return;
            }
        }
        /// <summary>
        /// A float for the interval is truncated toward zero, so 499.9 becomes 499.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case (int) BLOCK_VARTAB.ZUFALLSZAHL_ENABLE:
                    if (val != 0)
                    {
                        DigiStateIn = (ushort)(DigiStateIn | 0x01u);
                    }
                    else
                    {
                        DigiStateIn = (ushort)(DigiStateIn & ~0x01u);
                    }
                    break;

                case (int) BLOCK_VARTAB.ZUFALLSZAHL_AUTO:
                    if (val != 0)
                    {
                        DigiStateIn = (ushort)(DigiStateIn | 0x02u);
                    }
                    else
                    {
                        DigiStateIn = (ushort)(DigiStateIn & ~0x02u);
                    }
                    break;

                case (int) BLOCK_VARTAB.ZUFALLSZAHL_GENERATE:
                    if (val != 0)
                    {
                        DigiStateIn = (ushort)(DigiStateIn | 0x04u);
                    }
                    else
                    {
                        DigiStateIn = (ushort)(DigiStateIn & ~0x04u);
                    }
                    break;

                case 3:
                    min_var = val;
                    break;

                case 4:
                    max_var = val;
                    break;

                case 5:
                    interval_ms_var = (int)val;
                    break;


                default:
                    return;
            }
        }
        /// <summary>
        /// Sends one input's current value to the device at Id * 200 plus its offset. If
        /// DataUpdateLock stays taken for 1000 ms, the method returns and the write is skipped. The
        /// three digital selectors all send the whole DigiStateIn, so one call carries all three
        /// bits. An unknown selector leaves buf null and nothing is sent.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if( !System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))  
            {
                return;
            }
            try
            {
                byte [] buf = null;
                int datapos = 0;

                switch (valsel)
                {
                    case (int) BLOCK_VARTAB.ZUFALLSZAHL_ENABLE:
                        buf = System.BitConverter.GetBytes(DigiStateIn);
                        datapos = DigiStateInAddrOffset;
                        break;

                    case (int) BLOCK_VARTAB.ZUFALLSZAHL_AUTO:
                        buf = System.BitConverter.GetBytes(DigiStateIn);
                        datapos = DigiStateInAddrOffset;
                        break;

                    case (int) BLOCK_VARTAB.ZUFALLSZAHL_GENERATE:
                        buf = System.BitConverter.GetBytes(DigiStateIn);
                        datapos = DigiStateInAddrOffset;
                        break;

                    // For example, Id 2 with selector 3 writes four bytes at 2 * 200 + 0x44 = 468.
                    case 3:
                        buf = System.BitConverter.GetBytes(min_var);
                        datapos = min_var_memaddr;
                        break;

                    case 4:
                        buf = System.BitConverter.GetBytes(max_var);
                        datapos = max_var_memaddr;
                        break;

                    case 5:
                        buf = System.BitConverter.GetBytes(interval_ms_var);
                        datapos = interval_ms_var_memaddr;
                        break;

                }
                if( buf != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((uint) Id * 200u) + (uint) datapos, (uint) buf.Length, buf);
                }
            }
            finally
            {
                // Exit runs in finally, so the lock is released even if the device command throws.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }
        /// <summary>
        /// Selector 34 is the random value and 200 the block Status; as bool, any nonzero value
        /// reads true.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case (int) BLOCK_VARTAB.ZUFALLSZAHL_RANDOM:
                    val = (random_var != 0);
                    return true;

                case (int) BLOCK_VARTAB.ZUFALLSZAHL_OUT_BLOCK_STATUS:
                    val = (Status != 0);
                    return true;


                default:
                    return false;
            }
        }
        /// <summary>
        /// The random value is truncated toward zero, so 57.9 gives 57.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case (int) BLOCK_VARTAB.ZUFALLSZAHL_RANDOM:
                    val = (int)(random_var);
                    return true;

                case (int) BLOCK_VARTAB.ZUFALLSZAHL_OUT_BLOCK_STATUS:
                    val = ((int)Status);
                    return true;


                default:
                    return false;
            }
        }
        /// <summary>
        /// Status is returned as its integer value converted to float.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case (int) BLOCK_VARTAB.ZUFALLSZAHL_RANDOM:
                    val = (float)(random_var);
                    return true;

                case (int) BLOCK_VARTAB.ZUFALLSZAHL_OUT_BLOCK_STATUS:
                    val = ((int)Status);
                    return true;


                default:
                    return false;
            }
        }

        /// <summary>
        /// The random output is float and Status is int; any other selector gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case (int) BLOCK_VARTAB.ZUFALLSZAHL_RANDOM:
                    return BlockConnectionDataTyp.float_type;

                case (int) BLOCK_VARTAB.ZUFALLSZAHL_OUT_BLOCK_STATUS:
                    return BlockConnectionDataTyp.int_type;


                default:
                    return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// Selectors 0 to 5 give three digital types, then float, float and int, matching the
        /// DataType of the connections in InIndex order.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case (int) BLOCK_VARTAB.ZUFALLSZAHL_ENABLE:
                    return BlockConnectionDataTyp.dig_type;

                case (int) BLOCK_VARTAB.ZUFALLSZAHL_AUTO:
                    return BlockConnectionDataTyp.dig_type;

                case (int) BLOCK_VARTAB.ZUFALLSZAHL_GENERATE:
                    return BlockConnectionDataTyp.dig_type;

                case 3:
                    return BlockConnectionDataTyp.float_type;

                case 4:
                    return BlockConnectionDataTyp.float_type;

                case 5:
                    return BlockConnectionDataTyp.int_type;


                default:
                    return BlockConnectionDataTyp.No;
            }
        }
        #endregion Connection

        #region Region for description of  diagnostic info in status field
        /// <summary>
        /// Maps code 0x10 to this block's own text and passes every other code to the base class.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            if (code == (int) BLOCK_STATUS_CODE.UMSR_BLOCKSTATUS_CODE_FLIESSKOMMAZAHL_ARIPTHMETIK_ZUFALLSZAHL_FUNCTION_UNAVAILABLE)
            {
                return valleLia.Resources.API_Strings.BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__Status_FUNCTION_UNAVAILABLE;
            }
            else
            {
                return base.GetInitStatusDescription(code);
            }
        }

        #endregion Region for description of  diagnostic info in status field
    }
}
