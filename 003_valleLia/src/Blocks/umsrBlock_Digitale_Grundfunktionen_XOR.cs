/*
 * Describes an XOR gate block on a umsrDevice. It has four digital inputs, held as bits 0 to 3 of
 * DigiStateIn, and three outputs chosen by selector: 0 (out, bit 0 of DigiStateOut), 16 (the
 * inverse of that bit) and 32 (the integer bin_var). Output values are read from DigiStateOut and
 * bin_var rather than derived from the inputs in this class. Input setters change only local state
 * until WriteInValaue sends it, while assigning bin_var sends it at once, both to Id * 200 plus an
 * offset. InitBlockDetails and GetBlockDetails share one 12-byte detail layout, and
 * BlockDataDetailsUpdate refreshes only bin_var from live data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using valleLia.umsrSystem;
namespace valleLia.Blocks {

    
    public class umsrBlock_Digitale_Grundfunktionen_XOR : umsrBlock
    {

  
        /// <summary>
        /// InIndex 0 is the selector this input answers to in the GetInConValue, SetInConValue and
        /// GetInLabel switches, and BindingVar ties it to bit 0 of DigiStateIn; IN_B to IN_D follow
        /// the same pattern with selectors 1 to 3 and bits 1 to 3.
        /// </summary>
        public umsrBlockConnection IN_A_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            IsIn = true,
            Label = "IN_A",
            Desc = "Eingangswerte",

            InIndex = 0,
            DefaultValue = "0",
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "IN_A_Connection"
        };

        public umsrBlockConnection IN_B_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            IsIn = true,
            Label = "IN_B",
            Desc = "Eingangswert",
       
            InIndex = 1,
            DefaultValue = "0",
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "IN_B_Connection"
        };

        public umsrBlockConnection IN_C_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            IsIn = true,
            Label = "IN_C",
            Desc = "Eingangswert",
 
            InIndex = 2,
            DefaultValue = "0",
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "IN_C_Connection"
        };

        public umsrBlockConnection IN_D_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            IsIn = true,
            Label = "IN_D",
            Desc = "Eingangswert",
 
            InIndex = 3,
            DefaultValue = "0",
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "IN_D_Connection"
        };

 

        /// <summary>
        /// Selector 0 output: GetConValue case 0 reports bit 0 of DigiStateOut, so with
        /// DigiStateOut = 0x1 this output reads true, 1 or 1.0f.
        /// </summary>
        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            
            IsIn = false,
            Label = "out",
            Desc = "Ausgangswert",
          
            InIndex = 0,
            DefaultValue = "0",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Out_OutConnection"
        };

        /// <summary>
        /// Shares its BindingVar with Out_OutConnection and differs by IsNot and selector 16;
        /// GetConValue case 16 returns the inverse of bit 0, so DigiStateOut = 0x1 reads false, 0
        /// or 0.0f here.
        /// </summary>
        public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            IsNot = true,
            IsIn = false,
            Label = "! out",
       
            Desc = "NICHT  Ausgangswert",
        
            InIndex = 16,
            DefaultValue = "0",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotOut_OutConnection",
            CanInSet = true
        };

        
        /// <summary>
        /// Selector 32 must match the case-32 branches that return bin_var.
        /// </summary>
        public umsrBlockConnection Bin_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            BindingConnectionVar = "Bin_OutConnection",
            IsIn = false,
            Label = "bin",
            Desc = "Ausgangswert als Binärzahl",

            InIndex = 32,
            DefaultValue = "0",
            BindingVar = "bin_var"
        };

        /// <summary>
        /// The bin_var setter writes to Id * 200 + 68 with a literal 68, so changing this field
        /// alone does not move the device address.
        /// </summary>
        public int bin_var_memaddr = 68;
        public umsrBlock_Digitale_Grundfunktionen_XOR(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// SetDefaults already ran InitByExtCode before ExtCode was stored, so InitByExtCode is
        /// called again to apply the given code.
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_XOR(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Defaults are set before BlockInit so that whatever BlockInit takes from ba is not
        /// overwritten by them afterward; InitByExtCode then runs once more on the resulting state.
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_XOR(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets names, descriptions, metadata and input state to the XOR defaults and rebuilds
        /// the connection lists; DigiStateIn starts at zero, so every input reads false until set.
        /// </summary>
        public void SetDefaults()
        {
            DataLength = 12;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            BlockName = "Digitale Grundfunktionen";
            BlockLabel = "d";
            BlockDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_XOR;
            Name = "XOR";
            Desc = "Entweder-ODER-Verknüpfung\nDer Ausgang 'out' eines XOR-Gatters ist dann 1, wenn GENAU EIN Eingang 'IN' den Wert 1 hat. In allen anderen Fällen ist die Ausgangsvariable out gleich 0.";
            Label = "XOR";
            SymbolFile = "block_image/dg_xor.png";
            ValueVataTyp = 0x00;
            MetaInfo.Format = 0x03;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;
            Param = 0x00;
            DigiStateIn = 0x00000000;
            // The lists hold the same connection objects as the properties, so a later change to
            // BlockId or ValSel through either one is seen by both.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads the block detail layout: bin_var as 4 bytes in BitConverter byte order, then one
        /// BlockId byte and one ValSel byte for each input A to D. That is 12 bytes in all. The
        /// order must stay the same as in GetBlockDetails.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // The backing field is set directly, so loading a record neither sends a device write
            // nor raises PropertyChanged.
            _bin_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            IN_A_Connection.BlockId = ba[pos];
            pos += 1;
            IN_A_Connection.ValSel = ba[pos];
            pos += 1;
            IN_B_Connection.BlockId = ba[pos];
            pos += 1;
            IN_B_Connection.ValSel = ba[pos];
            pos += 1;
            IN_C_Connection.BlockId = ba[pos];
            pos += 1;
            IN_C_Connection.ValSel = ba[pos];
            pos += 1;
            IN_D_Connection.BlockId = ba[pos];
            pos += 1;
            IN_D_Connection.ValSel = ba[pos];
            pos += 1;
        }


        /// <summary>
        /// Consumes only the 4-byte bin_var from live data and advances pos by 4; the connection
        /// bytes are not part of this update.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32 val = 0;
            val = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // Writing the backing field instead of the property keeps a value that came from the
            // device from being sent back to it; PropertyChanged fires only when the value
            // differs.
            if (_bin_var != val) { _bin_var = val;  OnPropertyChanged(new PropertyChangedEventArgs("bin_var")); }
        }


        /// <summary>
        /// Writes the same 12-byte layout that InitBlockDetails reads and advances pos by 12; ba
        /// must have room for 12 bytes from pos, or Buffer.BlockCopy or the indexers throw.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] v;
             
            // BitConverter uses the machine byte order both here and in BitConverter.ToInt32 when
            // reading, so a write followed by a read restores the same value.
            v = BitConverter.GetBytes(bin_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            ba[pos] = IN_A_Connection.BlockId;
            pos += 1;
            ba[pos] = IN_A_Connection.ValSel;
            pos += 1;
            ba[pos] = IN_B_Connection.BlockId;
            pos += 1;
            ba[pos] = IN_B_Connection.ValSel;
            pos += 1;
            ba[pos] = IN_C_Connection.BlockId;
            pos += 1;
            ba[pos] = IN_C_Connection.ValSel;
            pos += 1;
            ba[pos] = IN_D_Connection.BlockId;
            pos += 1;
            ba[pos] = IN_D_Connection.ValSel;
            pos += 1;
        }


        private Int32 _bin_var;
        public Int32 bin_var
        {
            get { return _bin_var; }
            // An unchanged value returns early, so there is no device write and no PropertyChanged
            // event.
            set { if (_bin_var == value) return;
                // The value is sent before it is stored locally: with Id 5 the four bytes go to 5
                // * 200 + 68 = 1068. Without a Device or its commands only the local value and the
                // event change.
                if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)68, 4, System.BitConverter.GetBytes(value));
                _bin_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("bin_var"));
            }
        }

  


        /// <summary>
        /// Rebuilds InConnectionList, OutConnectionList, InternVariableList and the per-kind
        /// counts; list order is inputs A to D, then out, !out and bin.
        /// </summary>
        public void InitConnektionLists()
        {


            var _inlist = new List<umsrBlockConnection>();
            var _outlist = new List<umsrBlockConnection>();
            var _variablelist = new List<umsrInternVarDesc>();


            _inlist.Add(IN_A_Connection);
            _inlist.Add(IN_B_Connection);
            _inlist.Add(IN_C_Connection);
            _inlist.Add(IN_D_Connection);

            _outlist.Add(Out_OutConnection);
            _outlist.Add(NotOut_Connection);
            _outlist.Add(Bin_OutConnection);

            // Counts split on dig_type, giving 4 digital inputs, 0 numeric inputs, 2 digital
            // outputs and 1 numeric output (bin).
            NumericOutConnectionCount = _outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = _inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = _outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = _inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();


            // Each connection is linked back to this block through parentblock.
            foreach (var cv in _inlist) cv.parentblock = this;
            foreach (var cv in _outlist) cv.parentblock = this;


            // InternVariableList ends up empty because nothing is added to _variablelist.
            InConnectionList = _inlist.ToArray();
            OutConnectionList = _outlist.ToArray();
            InternVariableList = _variablelist.ToArray();
        }

        /// <summary>
        /// Tests input bit valsel (0 to 3) of DigiStateIn; any other selector returns false and
        /// leaves val unchanged. With DigiStateIn = 0x5, selectors 0 and 2 give true and 1 and 3
        /// give false.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 0x00000001) != 0; return true;
                case 1: val = (DigiStateIn & 0x00000002) != 0; return true;
                case 2: val = (DigiStateIn & 0x00000004) != 0; return true;
                case 3: val = (DigiStateIn & 0x00000008) != 0; return true;
            }
            return false;
        }
        /// <summary>
        /// Same bit test as the bool overload, returned as 0 or 1.
        /// </summary>
        public override bool GetInConValue(int valsel, ref Int32 val)
        {
            switch (valsel) 
            {
                case 0: val = (DigiStateIn & 0x00000001) == 0 ? 0 : 1; return true ;
                case 1: val = (DigiStateIn & 0x00000002) == 0 ? 0 : 1; return true ;
                case 2: val = (DigiStateIn & 0x00000004) == 0 ? 0 : 1; return true ;
                case 3: val = (DigiStateIn & 0x00000008) == 0 ? 0 : 1; return true ;
            }
            return false;

        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 0x00000001) != 0 ? 1 : 0; return true;
                case 1: val = (DigiStateIn & 0x00000002) != 0 ? 1 : 0; return true;
                case 2: val = (DigiStateIn & 0x00000004) != 0 ? 1 : 0; return true;
                case 3: val = (DigiStateIn & 0x00000008) != 0 ? 1 : 0; return true;

            }
            return false;
        }

        /// <summary>
        /// Unlike the ref overloads there is no success flag: an unknown selector returns 0, the
        /// same as a cleared input.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return  (DigiStateIn & 0x00000001) == 0 ? 0 : 1;
                case 1: return (DigiStateIn & 0x00000002) == 0 ? 0 : 1;
                case 2: return (DigiStateIn & 0x00000004) == 0 ? 0 : 1;
                case 3: return (DigiStateIn & 0x00000008) == 0 ? 0 : 1;

            }
            return 0;
        }

        /// <summary>
        /// Output selectors 0, 16 and 32 have labels; any other selector gives an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {

            switch (valsel)
            {
                case 0:  return "out";
                case 16:  return "!out";
                case 32:  return "bin";


            }
            return "";
        }

        /// <summary>
        /// Input selectors 0 to 3 map to IN_A to IN_D; others give an empty string.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:  return "IN_A";
                case 1:  return "IN_B";
                case 2:  return "IN_C";
                case 3:  return "IN_D";



            }
            return "";

        }

        /// <summary>
        /// Changes only the local DigiStateIn; WriteInValaue must be called to send it. Example:
        /// DigiStateIn = 0x5 and SetInConValue(1, true) gives 0x7. Unknown selectors return without
        /// a change.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: if (val) DigiStateIn |=  0x00000001;  else DigiStateIn &= 0xFFFE; break;
                case 1: if (val) DigiStateIn |=  0x00000002;  else DigiStateIn &= 0xFFFD; break;
                case 2: if (val) DigiStateIn |=  0x00000004;  else DigiStateIn &= 0xFFFB; break;
                case 3: if (val) DigiStateIn |=  0x00000008;  else DigiStateIn &= 0xFFF7; break;

                default:return;
            }
           
        }

        /// <summary>
        /// Any nonzero value sets the bit and zero clears it, as in the bool overload.
        /// </summary>
        public override void SetInConValue(int valsel, Int32 val)
        {
            switch (valsel)
            {
                case 0: if (val != 0) DigiStateIn |= 0x00000001; else DigiStateIn &= 0xFFFE; break;
                case 1: if (val != 0) DigiStateIn |= 0x00000002; else DigiStateIn &= 0xFFFD; break;
                case 2: if (val != 0) DigiStateIn |= 0x00000004; else DigiStateIn &= 0xFFFB; break;
                case 3: if (val != 0) DigiStateIn |= 0x00000008; else DigiStateIn &= 0xFFF7; break;

                default: return;
            }

        }

        /// <summary>
        /// Any nonzero float, even 0.1f, sets the bit; only 0 clears it.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: if (val != 0) DigiStateIn |= 0x00000001; else DigiStateIn &= 0xFFFE; break;
                case 1: if (val != 0) DigiStateIn |= 0x00000002; else DigiStateIn &= 0xFFFD; break;
                case 2: if (val != 0) DigiStateIn |= 0x00000004; else DigiStateIn &= 0xFFFB; break;
                case 3: if (val != 0) DigiStateIn |= 0x00000008; else DigiStateIn &= 0xFFF7; break;

                default: return;
            }
        }

        /// <summary>
        /// Every input selector 0 to 3 sends the whole DigiStateIn word, so all four input bits are
        /// written together; with Id 2 the address is 400 + DigiStateInAddrOffset.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // If DataUpdateLock is not free within 1000 ms the write is skipped without notice and
            // the device keeps its previous input state.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock,1000)) return;
            try
            {
                byte[] v = null;
                int addr = 0;

                switch (valsel)
                {
                    case 0: v = System.BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 1: v = System.BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 2: v = System.BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 3: v = System.BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;

                }
                // v stays null for selectors outside 0 to 3, so nothing is sent for them.
                if (v != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)addr, (uint)v.Length, v);
             }
            finally
            {
                // Reached only after TryEnter succeeded, so the lock is released even if the send
                // throws.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
   
        }


        /// <summary>
        /// Selector 0 reads bit 0 of DigiStateOut, 16 its inverse and 32 whether bin_var is
        /// nonzero; other selectors return false with val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & 0x00000001) != 0; return true;
                case 16: val = (DigiStateOut & 0x00000001) == 0; return true;
                case 32: val = bin_var != 0; return true;


            }
            return false;
        }
        public override bool GetConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & 0x00000001) == 0 ? 0 : 1; return true;
                case 16: val = (DigiStateOut & 0x00000001) != 0 ? 0 : 1; return true;
                case 32: val = bin_var; return true;

            }
            return false;
        }
        /// <summary>
        /// For selector 32 the int bin_var is converted to float, which is exact only up to
        /// 16777216 in magnitude.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & 0x00000001) != 0 ? 1 : 0; return true;
                case 16: val = (DigiStateOut & 0x00000001) != 0 ? 0 : 1; return true;
                case 32: val = bin_var; return true;

            }
            return false;
        }


        /// <summary>
        /// Reports dig_type for the two gate outputs and int_type for bin; unknown selectors give
        /// No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {

            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 32: return BlockConnectionDataTyp.int_type;



            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Besides input selectors 0 to 3 this also reports selectors 16 to 19 as dig_type;
        /// anything else gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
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


            }

            return BlockConnectionDataTyp.No;
        }

    }
}
