namespace valleLia.hardwaredesc
{
    /// <summary>
    /// Alternative Symbolbilder, die ein Block über MetaInfo.ImgAlt wählt.
    /// </summary>
    public static class img_resource_tools
    {
        /// <summary>
        /// Die Bibliothek liefert keine alternativen Bilder mit: null lässt dem Block sein eigenes
        /// Symbol (SymbolFile).
        /// </summary>
        public static string GetAlternateImageByID(ushort id)
        {
            return null;
        }
    }
}
