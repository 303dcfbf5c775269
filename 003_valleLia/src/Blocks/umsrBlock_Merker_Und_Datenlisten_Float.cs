/*
 * Holds one float value for a device block and keeps it in step with the device. Every constructor
 * runs SetDefaults first, which sets the identity fields and builds the single input and output
 * connection. The byte-array constructor then parses stored configuration through BlockInit.
 * Values coming from the device enter through BlockDataDetailsUpdate, and GetBlockDetails
 * serialises them back. Changes made through the merker_var setter or WriteInValaue are written to
 * the device at Id * 200 + 68. Input selector 0 and output selector 32 both expose the same value,
 * converted to bool, int, float or double as asked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    public class umsrBlock_Merker_Und_Datenlisten_Float : umsrBlock
    {
        /// <summary>
        /// Backing field shared by both connections. Parsing and device updates write it directly,
        /// so those paths skip the setter's device write.
        /// </summary>
        float _merker_var;
        /// <summary>
        /// The input link's BlockId and ValSel are read by InitBlockDetails and written by
        /// GetBlockDetails, so the source link survives a save and reload.
        /// </summary>
        public umsrBlockConnection Merker_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangs-/Ausgangswert", BindingVar = "merker_var", BindingConnectionVar = "Merker_Connection", InIndex = 0, IsIn = true, Label = "merker" };
        public umsrBlockConnection Merker_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Merker_OutConnection", Desc= "Eingangs-/Ausgangswert", BindingVar = "merker_var", InIndex = 32, IsIn = true, Label = "merker" };
        /// <summary>
        /// WriteInValaue adds this offset to Id * 200. The setter uses 68 as a literal, so both
        /// reach the same address only while this stays 68.
        /// </summary>
        public int merker_var_memaddr = 68;
        public umsrBlock_Merker_Und_Datenlisten_Float(umsrDevice dev) : base(dev) { SetDefaults(); }
        public umsrBlock_Merker_Und_Datenlisten_Float(umsrDevice dev, byte id, int ExtCode = 0) : base(dev) { Id = id; SetDefaults(); MetaInfo.ExtCode = ExtCode; InitByExtCode(); }
        /// <summary>
        /// SetDefaults must create the connections before BlockInit fills them. InitByExtCode runs
        /// last so it sees the state BlockInit left behind.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Float(umsrDevice dev, byte id, byte[] ba) : base(dev) { Id = id; SetDefaults(); BlockInit(id, ba); InitByExtCode(); }


        /// <summary>
        /// Every constructor calls this before any parsing. It finishes by building the connection
        /// arrays and applying InitByExtCode.
        /// </summary>
        public void SetDefaults()
        {
            DataLength = 12;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            BlockName = "Merker und Datenlisten";
            BlockLabel = "M";
            BlockDesc = "Funktionsgruppe der Merker und Datenlisten\n Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben.\n " +
                        "In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden .\n";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_FLOAT;
            Name = "Float";
            Desc = "Digitaler Merker für Fließkommawerte.";
            Label = "f";
            SymbolFile = "block_image/floatmerker_0000.png";
            ValueVataTyp = 1;
            // GetBlockValueText rounds to this many decimals.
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
        /// Reads 6 bytes starting at pos: a 4-byte float in machine byte order, then the input
        /// link's block id and value selector. For example, pos 10 reads bytes 10 to 15 and leaves
        /// pos at 16 for the caller's next field.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _merker_var = BitConverter.ToSingle(ba, pos); pos += 4;
            Merker_Connection.BlockId = ba[pos];
            pos += 1;
            Merker_Connection.ValSel = ba[pos];
            pos += 1;
        }
        /// <summary>
        /// Writes the field directly, so a value received from the device is not sent back to it.
        /// PropertyChanged fires only when the value actually changed.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            float tmp = 0;
            tmp = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_merker_var != tmp)
            {
                _merker_var = tmp;
                OnPropertyChanged(new PropertyChangedEventArgs("merker_var"));
            }
        }

        /// <summary>
        /// Writes the same 6 bytes in the same order as InitBlockDetails reads them, so the output
        /// parses back to the same value and link.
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

        public float merker_var
        {
            get { return _merker_var; }
            set {
                // An equal value sends no device command and raises no notification.
                if (_merker_var == value) { return; }
                // With no device or command channel, the value is still stored locally and
                // observers are notified.
                if ((Device != null) && (Device.commands != null))
                {
                    // Sends 4 bytes to Id * 200 + 68; for example, Id 3 gives address 668.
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


            // Connections are split by whether their type is dig_type. One float input and one
            // float output give 1 numeric in, 1 numeric out and 0 digital.
            NumericOutConnectionCount = outAll.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inAll.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = outAll.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inAll.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Sets each connection's parentblock back-reference to this block.
            foreach (var c in inAll) { c.parentblock = this; }
            foreach (var c in outAll) { c.parentblock = this; }

            InConnectionList =inAll.ToArray();
            OutConnectionList = outAll.ToArray();
            InternVariableList = internVar.ToArray();
        }
        #region IUmsrConnectionInterface implementation

        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Any nonzero value reads as true. Other selectors return false and leave val
            // unchanged.
            if (valsel == 0) {val = !(merker_var == 0); return true; }
            return false;
        }

        public override bool GetInConValue(int valsel, ref int val)
        { 
            // The cast truncates toward zero: 3.9 gives 3 and -3.9 gives -3.
            if (valsel == 0) { val = (int)merker_var; return true; }
            return false;
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            if (valsel == 0) { val = (float)merker_var; return true; }
            return false;
        }

        public override double GetInConValue(int valsel)
        {
            if (valsel == 0) { return (double)merker_var; }
            // An unknown selector returns 0, which cannot be told apart from a stored zero.
            return 0;
        }

        public override string GetOutLabel(int valsel)
        {
            // The output answers only selector 32 and the input only selector 0, matching the
            // connections' InIndex values.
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
            // Assigns through the setter, so every change is also sent to the device. True becomes
            // 1 and false becomes 0.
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
            if (valsel == 0) { this.merker_var = (float)val; return; }
            return;
        }

        public override void WriteInValaue(int valsel)
        {
            // If DataUpdateLock is not acquired within 1000 ms, the method returns without writing
            // anything.
            if (!Monitor.TryEnter(DataUpdateLock, 1000)) { return; }
            try
            {
                byte[] array = null;
                int memaddr = 0;
                // Only selector 0 fills the array; any other selector leaves it null and nothing
                // is sent.
                if (valsel == 0) { array = BitConverter.GetBytes((float)this.merker_var); memaddr = merker_var_memaddr; }
                if (array != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + (uint)(memaddr), (uint)array.Length, array);
                }
            }
            finally
            {
                // Reached only after TryEnter succeeded, because the failure path returns before
                // the try block.
                Monitor.Exit(DataUpdateLock);
            }

            return;
        }
        #endregion

        //GetConValue Out intern Variable Value

        public override bool GetConValue(int valsel, ref bool val)
        {
            // Output-side reads use selector 32 but convert the value the same way as the
            // input-side reads.
            if (valsel == 32) { val = !(merker_var == 0); return true; }
            return false;
        }

        public override bool GetConValue(int valsel, ref int val)
        {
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
            if (valsel == 32) { return BlockConnectionDataTyp.float_type; }
            return BlockConnectionDataTyp.No;
        }
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            if (valsel == 0) { return BlockConnectionDataTyp.float_type; }
            return BlockConnectionDataTyp.No;
        }
        public override string GetBlockValueText()
        {
            // Rounds to MetaInfo.Format decimals; with 3, the value 2.71828 is shown as 2.718.
            return (Math.Round(merker_var, MetaInfo.Format)).ToString();
        }


    }
}
