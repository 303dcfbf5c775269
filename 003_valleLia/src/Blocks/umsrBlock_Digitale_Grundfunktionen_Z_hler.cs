/*
 * Describes a counter block with two digital inputs, set and reset, held as bits 0 and 1 of
 * DigiStateIn, and one integer output cnt behind selector 32. The count is not derived from the
 * inputs in this class. InitBlockDetails loads cnt_var from the detail record and
 * BlockDataDetailsUpdate refreshes it from live data, while assigning cnt_var sends it to the
 * device at Id * 200 + 68. Input changes stay local until WriteInValaue sends the DigiStateIn
 * word. InitBlockDetails and GetBlockDetails share an 8-byte layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using valleLia.umsrSystem;
namespace valleLia.Blocks {

    
    public class umsrBlock_Digitale_Grundfunktionen_Zähler : umsrBlock
    {
        /// <summary>
        /// Selector 0, bound to bit 0 of DigiStateIn.
        /// </summary>
        public umsrBlockConnection Set_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            IsIn = true,
            Label = "set",
            Desc = "Setzen / Einschalten",

            InIndex = 0,
            DefaultValue = "0",
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Set_Connection"
        };

        /// <summary>
        /// Selector 1, bound to bit 1 of DigiStateIn.
        /// </summary>
        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            IsIn = true,
            Label = "reset",
            Desc = "Zurücksetzen ",

            InIndex = 1,
            DefaultValue = "0",
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Reset_Connection"
        };

        /// <summary>
        /// The only output. Selector 32 must match the case-32 branches that return cnt_var.
        /// </summary>
        public umsrBlockConnection Cnt_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            BindingConnectionVar = "Cnt_OutConnection",
            IsIn = false,
            Label = "cnt",
            Desc = "Zählwert seit Beginn der Zählung oder seit dem letzten reset.",

            InIndex = 32,
            DefaultValue = "0",
            BindingVar = "cnt_var"
        };

        /// <summary>
        /// The cnt_var setter uses a literal 68, so changing this field alone does not move the
        /// device address.
        /// </summary>
        public int cnt_var_memaddr = 68;
        public umsrBlock_Digitale_Grundfunktionen_Zähler(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// SetDefaults already ran InitByExtCode before ExtCode was stored, so it runs again to
        /// apply the given code.
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_Zähler(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Defaults come before BlockInit so they do not overwrite what BlockInit takes from ba.
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_Zähler(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// DataLength is the live data from record offset 60: 8 state bytes and the 4-byte count
        /// (bytes 60..71). The connection bytes follow it.
        /// </summary>
        public void SetDefaults()
        {
            DataLength = 12;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            BlockName = "Digitale Grundfunktionen";
            BlockLabel = "d";
            BlockDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_ZAEHLER;
            Name = "Zähler";
            Desc = "Zähler";
            Label = "Cnt";
            SymbolFile = "block_image/counter.png";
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
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads 8 bytes: cnt_var as 4 bytes in BitConverter order, then BlockId and ValSel for set
        /// and then for reset; GetBlockDetails must keep the same order. The field is set directly,
        /// so loading neither writes to the device nor raises PropertyChanged.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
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
        /// Refreshes only the count from 4 live bytes. The backing field is used so the value is
        /// not sent back to the device, and PropertyChanged fires only on a change, for example
        /// from 41 to 42.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32 val = 0;
            val = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_cnt_var != val) { _cnt_var = val;  OnPropertyChanged(new PropertyChangedEventArgs("cnt_var")); }
        }


        /// <summary>
        /// Writes the 8-byte layout and advances pos by 8; ba needs that much room from pos, or the
        /// copy or the indexers throw.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] v;
             
            v = BitConverter.GetBytes(cnt_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            ba[pos] = Set_Connection.BlockId;
            pos += 1;
            ba[pos] = Set_Connection.ValSel;
            pos += 1;
            ba[pos] = Reset_Connection.BlockId;
            pos += 1;
            ba[pos] = Reset_Connection.ValSel;
            pos += 1;
        }


        private Int32 _cnt_var;
        public Int32 cnt_var
        {
            get { return _cnt_var; }
            // An equal value returns early; otherwise the value is sent to Id * 200 + 68 (Id 3
            // gives 668) before it is stored and announced. Without Device or its commands only
            // the local state changes.
            set { if (_cnt_var == value) return;
                if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)68, 4, System.BitConverter.GetBytes(value));
                _cnt_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("cnt_var"));
            }
        }

  


        /// <summary>
        /// Produces counts of 2 digital inputs, 0 numeric inputs, 0 digital outputs and 1 numeric
        /// output; InternVariableList stays empty because nothing is added to it.
        /// </summary>
        public void InitConnektionLists()
        {


            var _inlist = new List<umsrBlockConnection>();
            var _outlist = new List<umsrBlockConnection>();
            var _variablelist = new List<umsrInternVarDesc>();


            _inlist.Add(Set_Connection);
            _inlist.Add(Reset_Connection);

            _outlist.Add(Cnt_OutConnection);

            NumericOutConnectionCount = _outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = _inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = _outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = _inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();


            // Each connection is linked back to this block through parentblock.
            foreach (var cv in _inlist) cv.parentblock = this;
            foreach (var cv in _outlist) cv.parentblock = this;


            InConnectionList = _inlist.ToArray();
            OutConnectionList = _outlist.ToArray();
            InternVariableList = _variablelist.ToArray();
        }

        /// <summary>
        /// Tests bit 0 (set) or bit 1 (reset) of DigiStateIn; other selectors return false and
        /// leave val unchanged. DigiStateIn = 0x2 means reset is true and set is false.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 0x00000001) != 0; return true;
                case 1: val = (DigiStateIn & 0x00000002) != 0; return true;
  
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref Int32 val)
        {
            switch (valsel) 
            {
                case 0: val = (DigiStateIn & 0x00000001) == 0 ? 0 : 1; return true ;
                case 1: val = (DigiStateIn & 0x00000002) == 0 ? 0 : 1; return true ;
              }
            return false;

        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 0x00000001) != 0 ? 1 : 0; return true;
                case 1: val = (DigiStateIn & 0x00000002) != 0 ? 1 : 0; return true;
 

            }
            return false;
        }

        /// <summary>
        /// An unknown selector returns 0, the same as a cleared input.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return  (DigiStateIn & 0x00000001) == 0 ? 0 : 1;
                case 1: return (DigiStateIn & 0x00000002) == 0 ? 0 : 1;

            }
            return 0;
        }

        /// <summary>
        /// Only selector 32 has a label; all others give an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {

            switch (valsel)
            {
                case 32:  return "cnt";
  
            }
            return "";
        }

        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:  return "set";
                case 1:  return "reset";
   



            }
            return "";

        }

        /// <summary>
        /// Updates only the local DigiStateIn, which WriteInValaue sends. With DigiStateIn = 0x1,
        /// SetInConValue(1, true) gives 0x3; unknown selectors change nothing.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: if (val) DigiStateIn |=  0x00000001;  else DigiStateIn &= 0xFFFE; break;
                case 1: if (val) DigiStateIn |=  0x00000002;  else DigiStateIn &= 0xFFFD; break;
  
                default:return;
            }
           
        }

        /// <summary>
        /// Nonzero sets the bit and zero clears it.
        /// </summary>
        public override void SetInConValue(int valsel, Int32 val)
        {
            switch (valsel)
            {
                case 0: if (val != 0) DigiStateIn |= 0x00000001; else DigiStateIn &= 0xFFFE; break;
                case 1: if (val != 0) DigiStateIn |= 0x00000002; else DigiStateIn &= 0xFFFD; break;
 

                default: return;
            }

        }

        /// <summary>
        /// Any nonzero float sets the bit; only 0 clears it.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: if (val != 0) DigiStateIn |= 0x00000001; else DigiStateIn &= 0xFFFE; break;
                case 1: if (val != 0) DigiStateIn |= 0x00000002; else DigiStateIn &= 0xFFFD; break;
  
                default: return;
            }
        }

        /// <summary>
        /// Both selectors send the whole DigiStateIn word, set and reset together, to Id * 200 +
        /// DigiStateInAddrOffset; if DataUpdateLock is not free within 1000 ms nothing is sent.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock,1000)) return;
            try
            {
                byte[] v = null;
                int addr = 0;

                switch (valsel)
                {
                    case 0: v = System.BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 1: v = System.BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
 
                }
                // v stays null for selectors other than 0 and 1, so nothing is sent for them.
                if (v != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)addr, (uint)v.Length, v);
             }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
   
        }


        /// <summary>
        /// Only selector 32 exists; as a bool it is true for any nonzero count, negative ones
        /// included.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 32: val = cnt_var != 0; return true;

            }
            return false;
        }
        public override bool GetConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                case 32: val = cnt_var; return true;

            }
            return false;
        }
        /// <summary>
        /// The int count is converted to float, which is exact only up to 16777216 in magnitude.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 32: val = cnt_var; return true;

            }
            return false;
        }


        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {

            switch (valsel)
            {
                case 32: return BlockConnectionDataTyp.int_type;

            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Also reports selectors 16 and 17 as dig_type alongside input selectors 0 and 1; anything
        /// else gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.dig_type;
                case 17: return BlockConnectionDataTyp.dig_type;

            }

            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Gives the count as text, for example 42 becomes "42".
        /// </summary>
        public override string GetBlockValueText()
        {
            return cnt_var.ToString();
        }

    }
}
