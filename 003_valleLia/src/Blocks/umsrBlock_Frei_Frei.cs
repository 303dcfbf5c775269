/*
 * Defines a placeholder block for a block position or an unused input, with no connections, no
 * detail bytes and no values. All its connection lists are empty, so every connection count is 0,
 * and its detail readers and writers leave pos where it is. Every getter returns false, 0, an
 * empty string or BlockConnectionDataTyp.No, and the setters do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    public class umsrBlock_Frei_Frei : umsrBlock
    {
        /// <summary>
        /// Builds a block with default settings only; Id is not assigned here.
        /// </summary>
        public umsrBlock_Frei_Frei(umsrDevice dev)
            : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// InitByExtCode runs again after MetaInfo.ExtCode is set, because the call inside
        /// SetDefaults came before that assignment.
        /// </summary>
        public umsrBlock_Frei_Frei(umsrDevice dev, byte id, int ExtCode = 0)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// SetDefaults runs before BlockInit is given the record, and InitByExtCode then runs once
        /// more.
        /// </summary>
        public umsrBlock_Frei_Frei(umsrDevice dev, byte id, byte[] ba)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        public override void SetDefaults()
        {
            // DataLength is the 8 state bytes from record offset 60.
            DataLength = 8; //aus branotro - umsrBlock - UMSR_BLOCK_DATA_LENGTH 
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FREI; //aus branotro - umsrSystem.h - UMSR_BLOCKCODE 
            BlockName = "Frei"; //aus branotro - umsrBlock - UMSRBLOCK_NAME 
            BlockLabel = ""; //aus branotro - umsrBlock - UMSRBLOCK_LABEL 
            BlockDesc = "Nur ein Platzhalter für eine nicht verwendeten Eingang bzw. Blockposition"; //aus branotro - umsrBlock - UMSRBLOCK_DESC 

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FREI_FREI; //aus branotro - umsrSystem.h - UMSR_BLOCKFUNCTION_CODE 
            Name = "frei"; //aus branotro - umsrBlock - UMSRBLOCK_NAME 
            Desc = "Nur ein Platzhalter für eine nicht verwendeten Eingang bzw. Blockposition"; //aus branotro - umsrBlock - UMSRBLOCK_DESC 
            Label = ""; //aus branotro - umsrBlock - UMSRBLOCK_LABEL 
            SymbolFile = "block_image/paramoption.png";
            ValueVataTyp = 0x00000000; //aus branotro - umsrSystem.h - UMSR_VALUE_DATA_TYP_... 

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

            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Consumes no bytes from the record, so pos comes back unchanged.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
        }

        /// <summary>
        /// No detail data to refresh; pos is not moved.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
        }

        /// <summary>
        /// Writes no detail bytes and leaves pos unchanged.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
        }

        /// <summary>
        /// All three lists stay empty, so each count is 0 and the arrays are empty rather than
        /// null.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> il = new List<umsrBlockConnection>();
            List<umsrBlockConnection> ol = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> vl = new List<umsrInternVarDesc>();

            NumericOutConnectionCount = ol.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = il.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = ol.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = il.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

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
        /// No inputs: every valsel returns false and val is left as passed in.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            return false;
        }

        public override bool GetInConValue(int valsel, ref int val)
        {
            return false;
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            return false;
        }

        /// <summary>
        /// Returns 0 for every valsel.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            return 0;
        }

        public override string GetOutLabel(int valsel)
        {
            return "";
        }

        public override string GetInLabel(int valsel)
        {
            return "";
        }
        /// <summary>
        /// Input writes are ignored because there are no inputs.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
        }

        public override void SetInConValue(int valsel, int val)
        {
        }

        public override void SetInConValue(int valsel, float val)
        {
        }

        /// <summary>
        /// Takes and releases DataUpdateLock as the other blocks do, but writes nothing because b
        /// stays null; if the lock is not free within 1000 ms, it returns at once.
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

                if (b != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + memoffset), (uint)(b.Length), b);
            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }

        /// <summary>
        /// No outputs: each overload returns false and leaves val as passed in.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            return false;
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            return false;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            return false;
        }

        /// <summary>
        /// No connection has a type here, so both type queries return No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            return BlockConnectionDataTyp.No;
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            return BlockConnectionDataTyp.No;
        }
    }
}
