/*
 * A device block of the "frei" group with the FREI_ERR function code that has no input or output
 * connections and no internal variables. Its only readable value is selector 200, which exposes
 * the block's Status as bool, int or float and is reported as int-typed. Every constructor runs
 * SetDefaults first and InitByExtCode last, so defaults, any ExtCode or parsed bytes, and
 * ExtCode-dependent setup are applied in that order. Input reads report failure, input writes are
 * ignored, and the detail parse and serialize overrides leave pos unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    public class umsrBlock_Frei_Err : umsrBlock
    {
        // Init status codes of the device (the base texts use the same values).
        private static class UMSR_BLOCKINIT { public const byte UMSRBLOCK_OK = 0, UMSRBLOCK_ERR_FUNCTION_UNAVAILABLE = 0x10; }

        /// <summary>
        /// Returns an initialization status description.
        /// For additional initialization errors, this function is overwritten.
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        protected override string GetInitStatusDescription(byte code)
        {
            // Only 0x10 gets its own text; code 0 and any unlisted code fall through to the base
            // description, so 0x10 yields FUNCTION_UNAVAILABLE while 0x11 gets whatever the base
            // returns.
            switch (code)
            {
                case UMSR_BLOCKINIT.UMSRBLOCK_OK:
                    return base.GetInitStatusDescription(code);
                case UMSR_BLOCKINIT.UMSRBLOCK_ERR_FUNCTION_UNAVAILABLE:
                    return Resources.API_Strings.BF_frei__ERR__Status_FUNCTION_UNAVAILABLE;

                default:
                    return base.GetInitStatusDescription(code);
            }
        }

        public umsrBlock_Frei_Err(umsrDevice dev) : base(dev) => SetDefaults();
        /// <summary>
        /// SetDefaults already calls InitByExtCode, but with the ExtCode held before the assignment
        /// below, so InitByExtCode runs a second time to apply the new ExtCode.
        /// </summary>
        public umsrBlock_Frei_Err(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// BlockInit runs after SetDefaults so values parsed from ba replace the defaults;
        /// InitByExtCode then runs with whatever ExtCode that parse left in MetaInfo.
        /// </summary>
        public umsrBlock_Frei_Err(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        public override void SetDefaults()
        {
            DataLength = 8;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FREI;
            BlockName = Resources.API_Strings.BFGroup__frei__Name;
            BlockLabel = "";
            BlockDesc = Resources.API_Strings.BFGroup__frei__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FREI_ERR;
            Name = Resources.API_Strings.BF_frei__ERR__Name;
            Desc = Resources.API_Strings.BF_frei__ERR__Desc;
            Label = "";
            SymbolFile = "prog_img/unknown.png";
            SymbolFileOrg = "prog_img/unknown.png";
            ValueVataTyp = 0u;

            MetaInfo.Format = 3;
            MetaInfo.Name = Resources.API_Strings.BF_frei__ERR__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;

            // The null-conditional call skips the change notification when ParamBitField has not
            // been created yet, as can happen during construction.
            Param = 0; ParamBitField?.AllPropertychanged();

            InitConnektionLists();
            InitByExtCode();
        }

        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {

        }
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {

        }
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {

        }
        /// <summary>
        /// All three lists are built empty, so all four counts come out 0 and the connection and
        /// internal variable arrays are empty; entries whose DataType is not dig_type would count
        /// as numeric.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> In = new List<umsrBlockConnection>();
            List<umsrBlockConnection> Out = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> IntList = new List<umsrInternVarDesc>();

            NumericOutConnectionCount = Out.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = In.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = Out.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = In.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Each connection is given this block as parentblock before the lists are copied into
            // arrays.
            if (In != null) foreach (var item in In) { item.parentblock = this; }
            if (Out != null) foreach (var item in Out) { item.parentblock = this; }

            InConnectionList = In.ToArray();
            OutConnectionList = Out.ToArray();
            InternVariableList = IntList.ToArray();
        }

        //override for Block Access 
        public override bool GetInConValue(int valsel, ref bool val) { return false; }

        public override bool GetInConValue(int valsel, ref int val) { return false; }

        public override bool GetInConValue(int valsel, ref float val) { return false; }

        /// <summary>
        /// The double overload returns 0 for every selector.
        /// </summary>
        public override double GetInConValue(int valsel) { return 0; }

        //override for Block Access 
        public override void SetInConValue(int valsel, bool val)
        { }

        public override void SetInConValue(int valsel, int val)
        { }

        public override void SetInConValue(int valsel, float val)
        {}

       

        

        /// <summary>
        /// Waits up to 1000 ms for DataUpdateLock and returns silently on timeout; on success the
        /// lock is released at once and nothing is written.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(DataUpdateLock, 1000)) { return; }

            Monitor.Exit(DataUpdateLock);
        }

        /// <summary>
        /// Selector 200 maps to Status; for example Status 0x10 gives true here, 16 from the int
        /// overload and 16.0 from the float overload, while Status 0 gives false.
        /// </summary>
        public  override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 200:
                    val = Status != 0;
                    return true;
                default:
                    return false;
            }
        }

        public  override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 200:
                    val = (int)this.Status;
                    return true;
                default:
                    return false;
            }
        }

        public  override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200:
                    val = (float)Status;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Selector 200 is reported as int_type to match the int read of Status; every other
        /// selector reports No.
        /// </summary>
        public  override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 200:
                    return BlockConnectionDataTyp.int_type;
                default:
                    break;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Returns No for every selector because the block has no inputs.
        /// </summary>
        public  override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            return BlockConnectionDataTyp.No;
        }

    }
}
