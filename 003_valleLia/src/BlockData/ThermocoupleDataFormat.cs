using System;
using System.Runtime.InteropServices;

namespace valleLia.BlockData
{
	/// <summary>
	/// Kennliniendeskriptor eines Thermoelement-Pakets im externen Flash.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 64, Pack = 4)]
	public struct ThermocoupleCurveEntry
	{
		/// <summary>
		/// Field offsets must match Curve constants below; the struct is 64 bytes to equal
		/// CurveEntrySize.
		/// </summary>
		[FieldOffset(0)] public ushort Id;

		/// <summary>
		/// Kaltstellen-/Umgebungsstart.
		/// </summary>
		[FieldOffset(28)] public float ColdStart;

		[FieldOffset(32)] public float ColdStep;
		[FieldOffset(36)] public ushort ColdCount;

		/// <summary>
		/// Byteoffset der Kaltstellenwerte relativ zum Start des
		/// kompletten Tabellenpakets.
		/// </summary>
		[FieldOffset(38)] public ushort ColdOffset;

		/// <summary>
		/// Thermospannung in Millivolt.
		/// </summary>
		[FieldOffset(40)] public float MeasurementStart;

		/// <summary>
		/// Step is in millivolts like MeasurementStart; Count values of ValueSize bytes follow at
		/// MeasurementOffset.
		/// </summary>
		[FieldOffset(44)] public float MeasurementStep;
		[FieldOffset(48)] public ushort MeasurementCount;
		/// <summary>
		/// Byte offset from the start of the whole package, as with ColdOffset.
		/// </summary>
		[FieldOffset(50)] public ushort MeasurementOffset;

		/// <summary>
		/// Temperatur in Grad Celsius.
		/// </summary>
		[FieldOffset(52)] public float MinimumTemperature;

		[FieldOffset(56)] public float MaximumTemperature;
	}

	public static class ThermocoupleDataFormat
	{
		public const string AreaLabel = "TC_Data";
        public const BlockDataType AreaType =  BlockDataType.Thermocouple;
        ///<summary>
        /// Kompatibilitätsnummer für den gemischten TC_Data-Datenbereich.
        /// </summary>
        public const ushort Version =2;
		/// <summary>
		/// Two 4096-byte areas minus 64 bytes; 8192 - 64 = 8128 bytes for the package.
		/// </summary>
		public const int PayloadCapacity = 4096 * 2 - 64;

		///<summary>
		/// Automatisch geladenes Standardpaket in der PC-Datenbank.
		/// </summary>
		public const string StandardArchiveFileName = "Thermocouples.Standard.zip";

		///<summary>
		/// CSV-Erweiterung für einzelne Kennlinien im Paket-Archiv.
		/// </summary>
		public const string CsvExtension = ".csv";

		///<summary>
		/// CSV-Kopfzeile einer einzelnen Paket-Kennlinie.
		/// </summary>
		public const string CsvHeader = "temperature_C;voltage_mV";

		/// <summary>
		/// CSV-Trennzeichen der Paket-Specherformate.
		/// </summary>
		public const char CsvSeparator = ';';

		/// <summary>
		/// Byteoffset relativ zum Startadresse des kompletten Tabellenpakets.
		/// </summary>
		public static class Header
		{
			public const int Magic = 0;
			public const int Version = 4;
			public const int Size = 6;
			public const int UsedLength = 8;
			public const int CurveCount = 10;
			public const int CurveEntrySize = 12;
			public const int DirectoryOffset = 14;
			public const int Crc32 = 16;
			/// <summary>
			/// Bytes 20..31 fill the header to HeaderSize 32.
			/// </summary>
			public const int Reserved = 20;
		}

		/// <summary>
		/// Byteoffset relativ zum Startadresse des Kennliniendeskriptors.
		/// </summary>
		public static class Curve
		{
			public const int Id = 0;
			public const int Reserved1 = 2;
			/// <summary>
			/// Name spans bytes 4..27, which is NameCapacity 24.
			/// </summary>
			public const int Name = 4;
			public const int ColdJunctionStartC = 28;
			public const int ColdJunctionStepC = 32;
			public const int ColdJunctionValueCount = 36;
			public const int ColdJunctionValuesOffset = 38;
			public const int MeasurementStartMv = 40;
			public const int MeasurementStepMv = 44;
			public const int MeasurementValueCount = 48;
			public const int MeasurementValuesOffset = 50;
			public const int MeasurementMinC = 52;
			public const int MeasurementMaxC = 56;
			/// <summary>
			/// Bytes 60..63 are padding up to the 64-byte entry size.
			/// </summary>
			public const int Reserved2 = 60;
		}

		///<summary>
		/// Gültigkeitsheader am ersten Byte des TC_Data-Bereichs.
		/// </summary>
		public const uint Magic = 0x43544C43u; // "CLTC" in Little-Endian auf Flash
		/// <summary>
		/// Must equal the Size of ThermocouplePackageHeader and the first curve offset counting.
		/// </summary>
		public const int HeaderSize = 32;

		/// <summary>
		/// Feste Länge eines Kennliniendeskriptors.
		/// </summary>
		public const int CurveEntrySize = 64;
        /// <summary>
		/// Maximale Stringlänge für den Name einer Kennlinie.
		/// </summary>
        public const int NameCapacity = 24;
		/// <summary>
		/// 32-Bit Messwerts je Tabelleneintrag.
		/// </summary>
		public const int ValueSize = 4;

		/// <summary>
		/// CRC32-Parameter (reflektiertes Polynom 0xEDB88320).
		/// </summary>
		public const uint Crc32Polynomial = 0xEDB88320u;
		/// <summary>
		/// Standard CRC-32: reflected polynomial, initial and final XOR of all ones.
		/// </summary>
		public const uint Crc32Initial = 0xFFFFFFFFu;
		public const uint Crc32FinalXor = 0xFFFFFFFFu;
	}

	/// <summary>
	/// Fester 32-Byte-Header des Thermoelement-Pakets.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Pack = 4, Size = 32)]
	public struct ThermocouplePackageHeader
	{
		/// <summary>
		/// Offsets must match the Header constants; bytes 20..31 stay reserved.
		/// </summary>
		[FieldOffset(0)] public uint Magic;
		[FieldOffset(4)] public ushort Version;
		[FieldOffset(6)] public ushort Size;
		[FieldOffset(8)] public ushort UsedLength;
		[FieldOffset(10)] public ushort CurveCount;
		[FieldOffset(12)] public ushort CurveEntrySize;
		[FieldOffset(14)] public ushort DirectoryOffset;
		[FieldOffset(16)] public uint Crc;
	}
}
