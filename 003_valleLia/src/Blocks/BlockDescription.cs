/*
 * Describes one block type for display and availability checks, combining a group code with a
 * function code.
 */
namespace valleLia.Blocks
{
    public class BlockDescription
    {
        public UMSR_BLOCKCODE BlockCode { get; set; } = UMSR_BLOCKCODE.UMSR_BLOCKCODE_UNUSED;
        public string BlockGroupName { get; set; } = "";
        public string BlockGroupLabel { get; set; } = "";
        public string BlockGroupDesc { get; set; } = "";
        public string BlockGroupSymbolFile { get; set; } = "";

        public UMSR_BLOCKFUNCTION_CODE FunctionCode { get; set; } = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ND;
        public string Name { get; set; } = "";
        public string Label { get; set; } = "";
        public string Desc { get; set; } = "";
        public string SymbolFile { get; set; } = "";

        public int Nr { get; set; }
        public bool IsReal { get; set; }

        public umsrBlockMetaInfo MetaInfo { get; set; } = new umsrBlockMetaInfo();

        public int ExtCode { get; set; }

        public string ToolTipTitel
        {
            // Shows group, name and label, e.g. "Logic - AND  [AND]" for those three values.
            get { return string.Format("{0} - {1}  [{2}]",BlockGroupName, Name, Label); }
        }
        public string ToolTipDesc
        {
            get { return Desc; }
        }

        public bool BlockAvailable { get; set; }

        public bool BlockReleased { get; set; }  //somit ist der Block freigegeben (verfügbar)
        /// <summary>
        /// True only when both BlockAvailable and BlockReleased are true; assigning to it changes
        /// nothing.
        /// </summary>
        public bool BlockCanUse //ist verwendbar
        {
            get
            {
                return (BlockAvailable==true && BlockReleased==true);
            }
            set { }
        }

            /// <summary>
            /// The label alone is the display text, so entries with equal labels look the same.
            /// </summary>
            public override string ToString()
        {
            return string.Format("{0}", Label);
        }

        /// <summary>
        /// Marks the entry available when bid and fid are its group and function code, as in
        /// BlockID; any other pair leaves it as it is.
        /// </summary>
        public void UpdateBlockAvailable(byte bid,byte fid)
        {
            if ((byte)BlockCode == bid && (byte)FunctionCode == fid)
            {
                BlockAvailable = true;
            }
        }
        /// <summary>
        /// Packs the group code into the high byte and the function code into the low byte, e.g.
        /// codes 0x05 and 0x02 give 0x0502; both are cast to byte first, so only their low eight
        /// bits count.
        /// </summary>
        public ushort BlockID
        {
            get { return (ushort)(((byte)BlockCode << 8) | ((byte)FunctionCode)); }
        }
    }
}
