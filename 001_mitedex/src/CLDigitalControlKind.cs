/*
 * Lists three digital control kinds, with Switch as the zero default.
 */
namespace mitedex
{
	public enum CLDigitalControlKind
	{
		Switch,
		Pushbutton,
		Signal
	}
}
