namespace valleLia.Blocks.Designer
{
    /// <summary>
    /// Fixed eight-step notification colors used by GUI gauges.
    /// 
    /// 0. Gray
    /// 1. Green
    /// 2. Yellow
    /// 3. Orange
    /// 4. Red
    /// 5. Blue
    /// 6. Cyan
    /// 7. Violet
    /// </summary>
	public enum GaugeColor : byte
	{
		/// <summary>
		/// Values are stored as one byte; keep the numbering fixed since the summary lists them by
		/// index.
		/// </summary>
		Gray = 0,
		Green = 1,
		Yellow = 2,
		Orange = 3,
		Red = 4,
		Blue = 5,
		Cyan = 6,
		Violet = 7,
	}

}
