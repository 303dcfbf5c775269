/*
 * Holds one 32-bit integer value for a device block, with the same construction order and
 * serialisation layout as umsrBlock_Merker_Und_Datenlisten_Float. SetDefaults builds the
 * connections, and BlockInit plus InitBlockDetails restore stored configuration.
 * BlockDataDetailsUpdate takes values from the device, while the setter and WriteInValaue write 4
 * bytes back at Id * 200 + 68. Selectors 0 and 32 report the same integer, and float inputs are
 * truncated when stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    public class umsrBlock_Merker_Und_Datenlisten_Integer : umsrBlock
    {
        /// <summary>
        /// Backing field behind selectors 0 and 32. Parsing and device updates write it directly,
        /// which avoids a device write.
        /// </summary>
        int _merker_var;
        /// <summary>
        /// The input link's BlockId and ValSel are the connection fields that InitBlockDetails and
        /// GetBlockDetails serialise.
        /// </summary>
        public umsrBlockConnection Merker_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangs-/Ausgangswert", BindingVar = "merker_var", BindingConnectionVar = "Merker_Connection", InIndex = 0, IsIn = true, Label = "merker" };
        public umsrBlockConnection Merker_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Merker_OutConnection", Desc= "Eingangs-/Ausgangswert", BindingVar = "merker_var", InIndex = 32, IsIn = true, Label = "merker" };
        /// <summary>
        /// WriteInValaue adds this offset to Id * 200, matching the literal 68 used in the setter.
        /// </summary>
        public int merker_var_memaddr = 68;
        public umsrBlock_Merker_Und_Datenlisten_Integer(umsrDevice dev) : base(dev) { SetDefaults(); }
        public umsrBlock_Merker_Und_Datenlisten_Integer(umsrDevice dev, byte id, int ExtCode = 0) : base(dev) { Id = id; SetDefaults(); MetaInfo.ExtCode = ExtCode; InitByExtCode(); }
        /// <summary>
        /// The connections must exist before BlockInit fills them, and InitByExtCode runs after
        /// parsing.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Integer(umsrDevice dev, byte id, byte[] ba) : base(dev) { Id = id; SetDefaults(); BlockInit(id, ba); InitByExtCode(); }


        public void SetDefaults()
        {
            DataLength = 12;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            BlockName = "Merker und Datenlisten";
            BlockLabel = "M";
            BlockDesc = "Funktionsgruppe der Merker und Datenlisten\n Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben.\n " +
                        "In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden .\n";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_INTEGER;
            Name = "Integer";
            Desc = "Digitaler Merker für Ganzzahlen.";
            Label = "i";
            SymbolFile = "block_image/intmerker.png";
            // GetBlockValueText prints the integer directly, so the Format value set below does
            // not affect its display.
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
            Param = 0x00;
            InitConnektionLists();
            InitByExtCode();
        }
        /// <summary>
        /// Reads a 4-byte Int32 in machine byte order, then two link bytes, leaving pos 6 bytes
        /// further on.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _merker_var = BitConverter.ToInt32(ba, pos); pos += 4;
            Merker_Connection.BlockId = ba[pos];
            pos += 1;
            Merker_Connection.ValSel = ba[pos];
            pos += 1;
        }
        /// <summary>
        /// Change notification fires only when the incoming integer differs, and the value is not
        /// written back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int tmp = 0;
            tmp = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_merker_var != tmp)
            {
                _merker_var = tmp;
                OnPropertyChanged(new PropertyChangedEventArgs("merker_var"));
            }
        }

        /// <summary>
        /// Writes the same 6-byte layout that InitBlockDetails reads.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] array = BitConverter.GetBytes(merker_var);
            Buffer.BlockCopy(array, 0, ba, pos, array.Length);
            pos +=4;
            ba[pos] = Merker_Connection.BlockId;
            pos += 1;
            ba[pos] = Merker_Connection.ValSel;
            pos += 1;
        }

        public int merker_var
        {
            get { return _merker_var; }
            set {
                // An equal value returns early with no command and no notification.
                if (_merker_var == value) { return; }
                if ((Device != null) && (Device.commands != null))
                {
                    // Sends 4 bytes to Id * 200 + 68; for example, Id 5 gives address 1068.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + (uint)68, 0x4, BitConverter.GetBytes(value));
                }
                _merker_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("merker_var"));
            }
        }
        public void InitConnektionLists()
        {
            var inAll = new List<umsrBlockConnection>();
            var outAll = new List<umsrBlockConnection>();
            var internVar = new List<umsrInternVarDesc>();

            inAll.Add(Merker_Connection);
            outAll.Add(Merker_OutConnection);


            // An int input and an int output count as numeric; none count as digital.
            NumericOutConnectionCount = outAll.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inAll.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = outAll.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inAll.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            foreach (var c in inAll) { c.parentblock = this; }
            foreach (var c in outAll) { c.parentblock = this; }

            InConnectionList =inAll.ToArray();
            OutConnectionList = outAll.ToArray();
            InternVariableList = internVar.ToArray();
        }
        #region IUmsrConnectionInterface implementation

        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Any nonzero integer reads as true.
            if (valsel == 0) {val = !(merker_var == 0); return true; }
            return false;
        }

        public override bool GetInConValue(int valsel, ref int val)
        { 
            if (valsel == 0) { val = (int)merker_var; return true; }
            return false;
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            // Conversion to float is exact only up to 16777216 in magnitude; 16777217 becomes
            // 16777216.
            if (valsel == 0) { val = (float)merker_var; return true; }
            return false;
        }

        public override double GetInConValue(int valsel)
        {
            // An unknown selector returns 0.
            if (valsel == 0) { return (double)merker_var; }
            return 0;
        }

        public override string GetOutLabel(int valsel)
        {
            if (valsel == 32) { return "merker"; }
            return "";
        }

        public override string GetInLabel(int valsel)
        {
            if (valsel == 0) { return "merker"; }
            return "";
        }

        #endregion

        #region IUmsrOutConnectionInterface implementation
        public override void SetInConValue(int valsel, bool val)
        {
            // Goes through the setter, so the device receives 1 for true and 0 for false.
            if (valsel == 0) { this.merker_var = (val)?1:0; return; }
            return;
        }

        public override void SetInConValue(int valsel, int val)
        {
            if (valsel == 0) { this.merker_var = (int)val; return; }
            return;
        }

        public override void SetInConValue(int valsel, float val)
        {
            // Truncates toward zero before storing: 2.7 becomes 2 and -2.7 becomes -2, both
            // locally and on the device.
            if (valsel == 0) { this.merker_var = (int)val; return; }
            return;
        }

        public override void WriteInValaue(int valsel)
        {
            // If DataUpdateLock is not acquired within 1000 ms, nothing is written.
            if (!Monitor.TryEnter(DataUpdateLock, 1000)) { return; }
            try
            {
                byte[] array = null;
                int memaddr = 0;
                // Only selector 0 produces bytes to send; other selectors send nothing.
                if (valsel == 0) { array = BitConverter.GetBytes((int)this.merker_var); memaddr = merker_var_memaddr; }
                if (array != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + (uint)(memaddr), (uint)array.Length, array);
                }
            }
            finally
            {
                Monitor.Exit(DataUpdateLock);
            }

            return;
        }
        #endregion

        //GetConValue Out intern Variable Value

        public override bool GetConValue(int valsel, ref bool val)
        {
            // Output selector 32 uses the same conversions as input selector 0.
            if (valsel == 32) { val = !(merker_var == 0); return true; }
            return false;
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            // Returns the stored integer unchanged.
            if (valsel == 32) { val = (int)merker_var; return true; }
            return false;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            if (valsel == 32) { val = (float)merker_var; return true; }
            return false;
        }

        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Both directions report int_type; any other selector gets No.
            if (valsel == 32) { return BlockConnectionDataTyp.int_type; }
            return BlockConnectionDataTyp.No;
        }
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            if (valsel == 0) { return BlockConnectionDataTyp.int_type; }
            return BlockConnectionDataTyp.No;
        }
        public override string GetBlockValueText()
        {
            // Uses the default integer formatting, with no rounding or unit.
            return merker_var.ToString();
        }


    }
}
