/*
 * Declares three enums, for designer actions, item display modes and time modes.
 */
namespace mitedex
{
	public enum CLDesignerAction
	{
		EditInt,
		EditFloat,
		EditTime,
		SelectConst,
		SelectState,
		EditColor
	}

	public enum CLDesignerItemMode
	{
		Compact,
		Rich,
		Value
	}

	public enum CLTimeMode
	{
		/// <summary>
		/// As the zero value, Unknown is what an unset CLTimeMode holds.
		/// </summary>
		Unknown,
		Day,
		Week,
		Month,
		Year
	}
}
