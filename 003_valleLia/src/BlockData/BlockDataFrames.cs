/*
 * Defines 16-bit codes for block data area types and one-byte result codes for block data
 * operations.
 */
namespace valleLia.BlockData
{
	public enum BlockDataType : ushort
	{
		Free = 0x0000,
		DisplayGui = 0x0001,
		LookupTable = 0x0002,
		Thermocouple = 0x0003,
		InfluxDb = 0x0004
	}

	public enum BlockDataResult : byte
	{
		Ok = 0,
		Invalid = 1,
		IoError = 2,
		Truncated = 3,
		NoMemory = 4,
		Busy = 5
	}
}
