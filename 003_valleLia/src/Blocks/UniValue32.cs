/*
 * Overlays a signed integer, a float and a raw unsigned word on the same 4 bytes, converting
 * between a stored raw word and a double.
 */
using System;
using System.Runtime.InteropServices;

namespace valleLia.Blocks
{
	[StructLayout(LayoutKind.Explicit, Size =4)]
	public struct UniValue32
	{
		[FieldOffset(0)]
		public Int32 i32;
		[FieldOffset(0)]
		public float f32;
		[FieldOffset(0)]
		public UInt32 Raw;

		public static double ToNumber(uint raw, bool isFloat)
		{
			UniValue32 temp = new UniValue32();
			temp.Raw = raw;
			// Integer mode reads the bits as signed, so raw 0xFFFFFFFF returns -1.
			if (!isFloat)
				return temp.i32;
			else return temp.f32;
		}
		public static uint FromNumber(double number, bool isFloat)
		{
			UniValue32 temp = new UniValue32();
			if (isFloat)
				temp.f32 = (float)number;
			else
				temp.i32 = (Int32)number;
			return temp.Raw;
		}
	}
}
