/*
 * Host-side model of an edge block whose Desc says it gives a one-cycle pulse on rising and/or
 * falling input edges. Its three digital inputs, in, H and L, are packed into bits 0, 1 and 2 of
 * DigiStateIn. An output and its inverse are read from bit 0 of DigiStateOut. SetDefaults fills in
 * the descriptive data, sets H to 1 and builds the connection arrays, and the constructors then
 * apply an ExtCode or a byte record. The record tail holds only three BlockId/ValSel pairs, so
 * there is no live value to refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows;
using valleLia.umsrSystem;
using System.Threading;

namespace valleLia.Blocks

{
    public class umsrBlock_Digitale_Grundfunktionen_Flanke : umsrBlock
    {
        /// <summary>
        /// Signal input at valsel 0, held in bit 0 of DigiStateIn.
        /// </summary>
        public umsrBlockConnection In_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Je nach Einstellungen des H und L -Eingangs wird am Ausgang ein Impuls ausgegeben, wenn sich der Eingangswert ändert.",
            RisingEdgeIn = true,
            FallingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "In_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "in"
        };
        /// <summary>
        /// Input at valsel 1, held in bit 1; its Desc says a 1 selects the rising edge, and it
        /// defaults to 1.
        /// </summary>
        public umsrBlockConnection H_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = "Eine 1, dann soll die steigende Flanke ausgewertet werden.",
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "H_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "H"
        };
        /// <summary>
        /// Input at valsel 2, held in bit 2; its Desc says a 1 selects the falling edge, and it
        /// defaults to 0.
        /// </summary>
        public umsrBlockConnection L_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Eine 1, dann soll die fallende Flanke ausgewertet werden.",
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "L_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "L"
        };
        /// <summary>
        /// Direct output at valsel 0, read from bit 0 of DigiStateOut; ImpulsOut marks it as a
        /// pulse output.
        /// </summary>
        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Ausgangsimpuls für genau einen Zyklus.",
            BindingVar = "DigiStateIOut",
            ImpulsOut = true,
            BindingConnectionVar = "Out_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "out"
        };
        /// <summary>
        /// Shares BindingVar DigiStateIOut with Out_OutConnection; IsNot and InIndex 16 make
        /// GetConValue report the complement of bit 0.
        /// </summary>
        public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Ausgangsimpuls für genau einen Zyklus.",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotOut_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "! out"
        };
        

        /// <summary>
        /// Only applies defaults; Id is not assigned here.
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_Flanke(umsrDevice dev): base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// SetDefaults already ran InitByExtCode with the previous ExtCode, so InitByExtCode runs
        /// again once the new ExtCode is stored.
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_Flanke(umsrDevice dev, byte id, int ExtCode = 0):base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Defaults come first so that nothing BlockInit sets from ba is reset afterwards;
        /// InitByExtCode runs last.
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_Flanke(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();

        }

        public void SetDefaults()
        {
            // DataLength is the 8 state bytes from record offset 60; the three connection pairs
            // follow them.
            DataLength = 0x08;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            BlockName = "Digitale Grundfunktionen";
            BlockLabel = "d";
            BlockDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_FLANKE;
            Name = "Flanke";
            Desc = "Liefert einen Impuls bei einer steigenden und / oder fallenden Flanke am Ausgang.";
            Label = "Fl";
            SymbolFile = "block_image2/flank.png";
            ValueVataTyp = 0x00;
            //Default Meta Data
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;
            Param = 0;
            DigiStateIn = 0;
            // This matches H_Connection's DefaultValue of 1, while bit 2 (L) stays 0, so
            // DigiStateIn starts as 0x2.
            DigiStateIn |= 0x0002;  // Init H Eingang auf 1
            // Rebuilds the connection arrays, which hold the same objects as the properties,
            // before InitByExtCode runs.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads the three BlockId/ValSel pairs in the order In, H, L, 6 bytes in all.
        /// GetBlockDetails writes the same order, and indexing past the end of ba throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {

            In_Connection.BlockId = ba[pos];
            pos++;
            In_Connection.ValSel = ba[pos];
            pos++;
            H_Connection.BlockId = ba[pos];
            pos++;
            H_Connection.ValSel = ba[pos];
            pos++;
            L_Connection.BlockId = ba[pos];
            pos++;
            L_Connection.ValSel = ba[pos];
            pos++;

        }
        /// <summary>
        /// There is no block-specific live data, so pos is left unchanged.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {

        }

        /// <summary>
        /// Mirror of InitBlockDetails; ba needs 6 free bytes from pos.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {

            ba[pos] = In_Connection.BlockId;
            pos++;
            ba[pos] = In_Connection.ValSel;
            pos++;
            ba[pos] = H_Connection.BlockId;
            pos++;
            ba[pos] = H_Connection.ValSel;
            pos++;
            ba[pos] = L_Connection.BlockId;
            pos++;
            ba[pos] = L_Connection.ValSel;
            pos++;
        }



        /// <summary>
        /// Builds the input and output arrays in valsel order. All five connections are dig_type,
        /// so the numeric counts are 0, with three digital inputs and two digital outputs, and
        /// InternVariableList is an empty array.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> tmpin = new List<umsrBlockConnection>();
            List<umsrBlockConnection> tmpout = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> tmpvar = new List<umsrInternVarDesc>();

            tmpin.Add(In_Connection);
            tmpin.Add(H_Connection);
            tmpin.Add(L_Connection);



            tmpout.Add(Out_OutConnection);
            tmpout.Add(NotOut_Connection);


            // Anything that is not dig_type would count as numeric.
            NumericOutConnectionCount = tmpout.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = tmpin.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = tmpout.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = tmpin.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            In_Connection.parentblock = this;
            H_Connection.parentblock = this;
            L_Connection.parentblock = this;

            Out_OutConnection.parentblock = this;
            NotOut_Connection.parentblock = this;

            InConnectionList = tmpin.ToArray();
            OutConnectionList = tmpout.ToArray();
            InternVariableList = tmpvar.ToArray();
        }

        /// <summary>
        /// Each valsel tests its own bit: valsel 0 uses mask 0x1, valsel 1 uses 0x2 and valsel 2
        /// uses 0x4. DigiStateIn 0x3 gives in true, H true and L false. Other valsels return false
        /// and leave val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x1) != 0); return true;
                case 1: val = ((DigiStateIn & 0x2) != 0); return true;
                case 2: val = ((DigiStateIn & 0x4) != 0); return true;
                default: break;
            }
            return false;
        }
        /// <summary>
        /// Same bit tests, giving 0 or 1.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x1) == 0 ? 0 : 1); return true;
                case 1: val = ((DigiStateIn & 0x2) == 0 ? 0 : 1); return true;
                case 2: val = ((DigiStateIn & 0x4) == 0 ? 0 : 1); return true;
                default: break;
            }
            return false;
        }
        /// <summary>
        /// Same bit tests, giving 1.0 or 0.0.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x1) != 0 ? 1 : 0); return true;
                case 1: val = ((DigiStateIn & 0x2) != 0 ? 1 : 0); return true;
                case 2: val = ((DigiStateIn & 0x4) != 0 ? 1 : 0); return true;
                default: break;
            }
            return false;
        }
		/// <summary>
		/// Has no success flag, so an unknown valsel returns 0, the same as a cleared bit.
		/// </summary>
		public override double GetInConValue(int valsel) 
			{
				switch (valsel)
				{
					case 0: return ((DigiStateIn & 0x1) == 0 ? 0 : 1);
					case 1: return ((DigiStateIn & 0x2) == 0 ? 0 : 1);
					case 2: return ((DigiStateIn & 0x4) == 0 ? 0 : 1);
						
				}
				return 0;
			}
        /// <summary>
        /// Unknown valsels give an empty string, here and in GetInLabel.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "out";
                case 16: return "!out";
            }
            return "";
        }

        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "in";
                case 1: return "H";
                case 2: return "L";
            }
            return "";
        }

        /// <summary>
        /// Setting ORs the input's bit into DigiStateIn, and clearing ANDs it with a mask that
        /// keeps the other low bits. Starting from 0x2, valsel 0 true gives 0x3, then valsel 1
        /// false gives 0x1. These changes stay local until WriteInValaue sends them.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xfffe; //1111 1110
                    break;
                case 1:
                    if (val)
                        DigiStateIn |= 0x0002;
                    else
                        DigiStateIn &= 0xfffd; //1111 1101
                    break;
                case 2:
                    if (val)
                        DigiStateIn |= 0x0004;
                    else
                        DigiStateIn &= 0xfffb; //1111 1011
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// A nonzero int sets the bit; only 0 clears it.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xfffe; //1111 1110
                    break;
                case 1:
                    if (val != 0)
                        DigiStateIn |= 0x0002;
                    else
                        DigiStateIn &= 0xfffd; //1111 1101
                    break;
                case 2:
                    if (val != 0)
                        DigiStateIn |= 0x0004;
                    else
                        DigiStateIn &= 0xfffb; //1111 1011
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Any nonzero float sets the bit, so 0.5 counts as 1.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xfffe; //1111 1110
                    break;
                case 1:
                    if (val != 0)
                        DigiStateIn |= 0x0002;
                    else
                        DigiStateIn &= 0xfffd; //1111 1101
                    break;
                case 2:
                    if (val != 0)
                        DigiStateIn |= 0x0004;
                    else
                        DigiStateIn &= 0xfffb; //1111 1011
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// The three inputs share one word, so every valid valsel sends the whole DigiStateIn at
        /// DigiStateInAddrOffset. For Id 2 the address is 400 + DigiStateInAddrOffset.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Waits at most 1000 ms for the shared static lock; on timeout nothing is sent and
            // Exit is not called.
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;
            try
            {
                Byte[] data = null;
                int offset = 0;
                switch (valsel)
                {
                    case 0:
                        data = BitConverter.GetBytes(DigiStateIn);
                        offset = DigiStateInAddrOffset;
                        break;
                    case 1:
                        data = BitConverter.GetBytes(DigiStateIn);
                        offset = DigiStateInAddrOffset;
                        break;
                    case 2:
                        data = BitConverter.GetBytes(DigiStateIn);
                        offset = DigiStateInAddrOffset;
                        break;
                }

                // Valsels other than 0 to 2 leave data null, so nothing is sent.
                if (data != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)offset, (uint)data.Length, data);
                }
            }
            finally
            {
                // Reached only after a successful TryEnter, and releases the lock even if the send
                // throws.
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }
        /// <summary>
        /// Outputs come from bit 0 of DigiStateOut: valsel 0 reads it directly and valsel 16 reads
        /// its complement. Other valsels return false and leave val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateOut & 0x1) != 0); return true;
                case 16: val = ((DigiStateOut & 0x1) == 0); return true;
                default: break;
            }
            return false;
        }
        /// <summary>
        /// Returns 0 or 1; valsel 16 gives 1 when bit 0 is clear.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateOut & 0x1) == 0 ? 0 : 1); return true;
                case 16: val = ((DigiStateOut & 0x1) != 0 ? 0 : 1); return true;
                default: break;
            }
            return false;
        }
        /// <summary>
        /// Returns 1.0 or 0.0, inverted for valsel 16.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateOut & 0x1) != 0 ? 1 : 0); return true;
                case 16: val = ((DigiStateOut & 0x1) != 0 ? 0 : 1); return true;

                default: break;
            }

            return false;
        }

        /// <summary>
        /// Both outputs are dig_type, and any other valsel reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                default: break;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Valsels 0 to 2 and 16 to 18 report dig_type, and anything else reports No.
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
                default: break;
            }
            return BlockConnectionDataTyp.No;
        }




    }
}
