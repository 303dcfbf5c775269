/*
 * Holds a complete application calibration as 32 consecutive 16-bit values. Sequential layout with
 * Pack = 1 gives a 64-byte image with no padding, so the field order is the byte order, and
 * reordering fields changes the binary image.
 */
using System.Runtime.InteropServices;

namespace valleLia.Blocks.SPI_Sensoren.M90E36_Calibration
{
	/// <summary>
	/// Struct fuer das vollstaendige Speichern der Applikationskalibrierung nach P46, P47 und P48.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct ATM90_Cal_t
	{
		public ushort	Atm90_Gain_UA;
		public ushort	Atm90_Gain_UB;
		public ushort	Atm90_Gain_UC;
		public ushort	Atm90_Gain_IA;
		public ushort	Atm90_Gain_IB;
		public ushort	Atm90_Gain_IC;
		public ushort	Atm90_Gain_IN;

		public ushort	Atm90_Offset_UA;
		public ushort	Atm90_Offset_UB;
		public ushort	Atm90_Offset_UC;
		public ushort	Atm90_Offset_IA;
		public ushort	Atm90_Offset_IB;
		public ushort	Atm90_Offset_IC;
		public ushort	Atm90_Offset_IN;

		public ushort	PLConstH;
		public ushort	PLConstL;
		public ushort	MMode0;
		public ushort	MMode1;

		public ushort	PoffsetA;
		public ushort	QoffsetA;
		public ushort	PoffsetB;
		public ushort	QoffsetB;
		public ushort	PoffsetC;
		public ushort	QoffsetC;
		public ushort	GainA;
		public ushort	PhiA;
		public ushort	GainB;
		public ushort	PhiB;
		public ushort	GainC;
		public ushort	PhiC;
		public ushort	ScaleI;
		/// <summary>
		/// The reserve field counts toward the 64 bytes; removing it shrinks the image to 62 bytes.
		/// </summary>
		public ushort	reserve;
	}
}
