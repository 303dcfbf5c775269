/*
 * Describes one control type the designer offers: its kind, name, short label, symbol image and
 * description. The tooltip properties are computed from these fields.
 */
using System;

namespace valleLia.Blocks.Designer
{
    /// <summary>
    /// Beschreibung eines Steuerelements im Designer
    /// </summary>
    public class DesignerItemDescription
    {
        public DesignerItemType Type { get; set; }

        public string Name { get; set; } = "";

        public string Label { get; set; } = "";

        public string Desc { get; set; } = "";

        public string SymbolFile { get; set; } = "";

        public umsrBlockMetaInfo MetaInfo { get; set; } = new umsrBlockMetaInfo();

        public string ToolTip => Desc;

        /// <summary>
        /// For Name "Taster" and Label "T" this yields "Designer-Control - Taster  [T]".
        /// </summary>
        public string ToolTipTitel => $"Designer-Control - {Name}  [{Label}]";

        public string ToolTipDesc => Desc;

        public override string ToString()
        {
            return string.Format( Name );
        }
    }
}
