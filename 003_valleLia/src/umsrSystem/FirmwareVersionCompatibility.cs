/*
 * Lists the possible outcomes of a firmware version comparison, and whether JSON export is compact
 * or full.
 */
namespace valleLia.umsrSystem
{
	public enum FirmwareVersionStatus
	{
		Unknown,
		Equal,
		FirmwareOlder,
		FirmwareNewer
	}

	public enum JsonExportMode
	{
		Compact,
		Full
	}
}
