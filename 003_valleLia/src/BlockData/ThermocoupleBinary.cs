/*
 * Decodes and evaluates thermocouple lookup data kept in one BlockData area. Read first checks the
 * area through BlockDataArea. It then validates a package header, a CRC over the used payload, a
 * directory of curve entries and the float tables they point to. Reserved fields, gaps between
 * tables and bytes after the used length must be zero, and no two tables may overlap. Each
 * accepted curve has a cold-junction table on a temperature grid and a measurement table on a
 * regular voltage grid. Evaluate adds the interpolated cold-junction voltage to the measured
 * voltage and looks the sum up in the measurement table.
 */
namespace valleLia.BlockData
{
    using System;
    using System.Buffers.Binary;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// Immutable pair of a temperature and a voltage.
    /// </summary>
    public readonly struct ThermocouplePoint
    {
        public double TemperatureC { get; }
        public double VoltageMv { get; }
        public ThermocouplePoint(double temperatureC, double voltageMv) { TemperatureC = temperatureC; VoltageMv = voltageMv; }
    }

    /// <summary>Validated regular-grid table; the voltage range includes both endpoints.</summary>
    public sealed class ThermocoupleLookupTable
    {
        public float VoltageStartMv { get; }
        public float VoltageStepMv { get; }
        /// <summary>
        /// Example: start -1.0, step 0.5 and five values give an end of -1.0 + 0.5 × 4 = 1.0; the
        /// step is widened to double first so the product isn't rounded as float.
        /// </summary>
        public double VoltageEndMv => VoltageStartMv + (double)VoltageStepMv * (Values.Count - 1);
        public IReadOnlyList<float> Values { get; }

        /// <summary>
        /// Scales with the larger endpoint magnitude: endpoints -1 and 50 give 50 × 2.4e-07 =
        /// 1.2e-05.
        /// </summary>
        internal double Tolerance => ThermocoupleBinary.VoltageTolerance(System.Math.Max(System.Math.Abs(VoltageStartMv), System.Math.Abs(VoltageEndMv)));

        internal ThermocoupleLookupTable(float start, float step, float[] values)
        {
            // The values are copied, so the caller's array can't change the table afterwards.
            VoltageStartMv = start; VoltageStepMv = step; Values = System.Array.AsReadOnly((float[])values.Clone());
        }

        /// <summary>
        /// Clamping maps a voltage just outside the grid, as Evaluate's tolerance allows, to the
        /// nearest edge value instead of letting Interpolate throw.
        /// </summary>
        internal double InterpolateClamped(double voltage) => ThermocoupleBinary.Interpolate(VoltageStartMv, VoltageStepMv, Values, System.Math.Max((double)VoltageStartMv, System.Math.Min(VoltageEndMv, voltage)));
    }

    public sealed class ThermocoupleLookupCurve
    {
        public ushort Id { get; internal set; }
        public string Name { get; internal set; }
        public float MinimumTemperatureC { get; internal set; }
        public float MaximumTemperatureC { get; internal set; }
        public float ColdJunctionStartC { get; internal set; }
        public float ColdJunctionStepC { get; internal set; }
        public IReadOnlyList<float> ColdJunctionValuesMv { get; internal set; }
        public ThermocoupleLookupTable Measurement { get; internal set; }
        /// <summary>
        /// A fixed 64 bytes plus four bytes per float; 10 cold-junction and 100 measurement values
        /// take 64 + 440 = 504 bytes.
        /// </summary>
        public int StorageBytes => 64 + 4 * (ColdJunctionValuesMv.Count + Measurement.Values.Count);

        public double Evaluate(double measuredVoltageMv, double coldJunctionTemperatureC)
        {
            if (!ThermocoupleSource.Finite(measuredVoltageMv)) throw new System.ArgumentOutOfRangeException(nameof(measuredVoltageMv));
            // Interpolate throws if the cold-junction temperature lies outside its table, so there
            // is no extrapolation on that side.
            double coldVoltage = ThermocoupleBinary.Interpolate(ColdJunctionStartC, ColdJunctionStepC, ColdJunctionValuesMv, coldJunctionTemperatureC);
            // Example: a measured 2.0 mV with a cold-junction voltage of 0.8 mV is looked up as
            // 2.8 mV.
            double compensated = measuredVoltageMv + coldVoltage;
            var table = Measurement;
            // Only sums within Tolerance of the grid pass this check, and they are then clamped
            // onto it.
            if (compensated < table.VoltageStartMv - table.Tolerance || compensated > table.VoltageEndMv + table.Tolerance) throw new System.ArgumentOutOfRangeException(nameof(measuredVoltageMv), "Kompensierte Spannung ausserhalb des Messbereichs.");
            return table.InterpolateClamped(compensated);
        }
    }

    public sealed class ThermocoupleLookupPackage
    {
        public int UsedPayloadBytes { get; internal set; }
        public IReadOnlyList<ThermocoupleLookupCurve> Curves { get; internal set; }
        /// <summary>
        /// Read accepts only strictly ascending IDs, so at most one curve matches; a missing ID
        /// throws instead of returning null.
        /// </summary>
        public ThermocoupleLookupCurve GetCurve(ushort id) => Curves.FirstOrDefault(c => c.Id == id) ?? throw new KeyNotFoundException($"Kennlinien-ID {id} fehlt im Paket.");
    }

    public static class ThermocoupleBinary
    {
        static readonly UTF8Encoding Utf8 = new UTF8Encoding(false, true);
        /// <summary>
        /// Relative tolerance proportional to the magnitude, with a floor of 1e-8 for magnitudes
        /// near zero.
        /// </summary>
        internal static double VoltageTolerance(double u) => System.Math.Max(1e-8, System.Math.Abs(u) * 2.4e-07);
        /// <summary>
        /// checked makes a value outside 0 to 65535 throw OverflowException instead of being
        /// truncated.
        /// </summary>
        internal static void Write16(byte[] b, int p, int value) => BinaryPrimitives.WriteUInt16LittleEndian(b.AsSpan(p, 2), checked((ushort)value));
        internal static void Write32(byte[] b, int p, uint value) => BinaryPrimitives.WriteUInt32LittleEndian(b.AsSpan(p, 4), value);
        /// <summary>
        /// The BitConverter round-trip keeps the float's exact bit pattern, which is then stored
        /// little-endian.
        /// </summary>
        internal static void WriteFloat(byte[] b, int p, float value) => Write32(b, p, System.BitConverter.ToUInt32(System.BitConverter.GetBytes(value), 0));
        static uint Read32(byte[] b, int p) => BinaryPrimitives.ReadUInt32LittleEndian(b.AsSpan(p, 4));
        /// <summary>
        /// Reverses WriteFloat and throws for any value that fails ThermocoupleSource.Finite, which
        /// is how bad table entries are caught while reading.
        /// </summary>
        static float ReadFloat(byte[] b, int p) { float v = System.BitConverter.ToSingle(System.BitConverter.GetBytes(Read32(b, p)), 0); if (!ThermocoupleSource.Finite(v)) throw new InvalidDataException("Nicht endlicher Tabellenwert."); return v; }

        public static uint ComputeCrc32(byte[] bytes, int offset, int count)
        {
            if (bytes == null) throw new System.ArgumentNullException(nameof(bytes));
            // Written as offset > Length - count so the bounds test can't overflow the way offset
            // + count could.
            if (offset < 0 || count < 0 || offset > bytes.Length - count) throw new System.ArgumentOutOfRangeException(nameof(count));
            // Bitwise CRC, least significant bit first: each byte is XORed into the low bits, then
            // eight right shifts each XOR in the polynomial when the bit shifted out was 1; an
            // empty range returns the initial value XORed with the final value.
            uint crc = ThermocoupleDataFormat.Crc32Initial; for (int i = offset; i < offset + count; i++) { crc ^= bytes[i]; for (int b = 0; b < 8; b++) crc = (crc >> 1) ^ ((crc & 1) != 0 ? ThermocoupleDataFormat.Crc32Polynomial : 0); }
            return crc ^ ThermocoupleDataFormat.Crc32FinalXor;
        }

        public static ThermocoupleLookupPackage Read(byte[] areaBytes)
        {
            if (areaBytes == null || areaBytes.Length != BlockDataFormat.AreaSize) throw new InvalidDataException("TC_Data-Abbild muss genau 8192 Byte enthalten.");
            // The header-only constructor validates the header, and Load then supplies the payload
            // that GetPayload requires.
            var reserved = new BlockDataArea(0, areaBytes.Take(BlockDataFormat.HeaderSize).ToArray());
            reserved.Load(areaBytes);
            if (!reserved.IsSupported || reserved.Type != BlockDataType.Thermocouple || reserved.Label != ThermocoupleDataFormat.AreaLabel) throw new InvalidDataException("Ungueltiger TC_Data-BlockData-Header.");
            if (reserved.DataVersion != ThermocoupleDataFormat.Version) throw new InvalidDataException("TC_Data benoetigt Formatversion 2. Alte Kennlinien aus den CSV-Daten neu erzeugen.");
            // GetPayload returns a new array, so zeroing the CRC field below leaves areaBytes
            // unchanged.
            var p = reserved.GetPayload();
            var h = ThermocoupleBinaryLayout.Read<ThermocouplePackageHeader>(p, 0);
            int used = h.UsedLength, count = h.CurveCount;
            // Throws if any byte in [offset, offset + size) is non-zero.
            void Zero(int offset, int size) { for (int x = offset; x < offset + size; x++) if (p[x] != 0) throw new InvalidDataException("Reservierte oder unbenutzte Bytes muessen null sein."); }
            // Each tuple is a half-open byte range already claimed; the package header and the
            // curve directory are claimed first.
            var ranges = new List<Tuple<int, int>> { Tuple.Create(0, ThermocoupleDataFormat.HeaderSize + count * ThermocoupleDataFormat.CurveEntrySize) };
            // A table must start on a 4-byte boundary after the directory, end within used and not
            // intersect any claimed range; if [0,100) is the directory, a table at 96 is refused
            // while one at 100 is accepted.
            void Range(int offset, int size) { if (offset % 4 != 0 || size <= 0 || offset < ThermocoupleDataFormat.HeaderSize + count * ThermocoupleDataFormat.CurveEntrySize || offset > used - size || ranges.Any(r => offset < r.Item2 && offset + size > r.Item1)) throw new InvalidDataException("Ungueltiger oder ueberlappender Tabellenoffset."); ranges.Add(Tuple.Create(offset, offset + size)); }
            // Fewer than two values can't form an interval, so such tables are refused before
            // their range is claimed.
            float[] Values(int offset, int count0) { if (count0 < 2) throw new InvalidDataException("Tabelle benoetigt mindestens zwei Werte."); Range(offset, count0 * 4); float[] r = new float[count0]; for (int i = 0; i < count0; i++) r[i] = ReadFloat(p, offset + i * 4); return r; }

            // used must cover the header and directory, fit in the payload and equal the BlockData
            // header's length, compared as long so the uint length isn't narrowed.
            if (h.Magic != ThermocoupleDataFormat.Magic || h.Version != ThermocoupleDataFormat.Version || h.Size != ThermocoupleDataFormat.HeaderSize || h.CurveEntrySize != ThermocoupleDataFormat.CurveEntrySize || h.DirectoryOffset != ThermocoupleDataFormat.HeaderSize || used < ThermocoupleDataFormat.HeaderSize + count * ThermocoupleDataFormat.CurveEntrySize || used > p.Length || used != (long)reserved.PayloadLength) throw new InvalidDataException("Ungueltiger CLTC-Paketkopf.");
            // The CRC covers bytes 0 to used with its own field at offset 16 counted as zero, so a
            // writer must compute it the same way.
            uint expectedCrc = h.Crc; Write32(p, 16, 0); if (expectedCrc != ComputeCrc32(p, 0, used)) throw new InvalidDataException("TC_Data-Pruefsumme stimmt nicht.");
            // Bytes 20 to 31 of the package header are reserved, and everything after used must be
            // zero.
            Zero(20, 12); Zero(used, p.Length - used);
            // previousId starts at 0, so every ID must be at least 1.
            var names = new List<ThermocoupleLookupCurve>(); int previousId = 0;
            for (int n = 0; n < count; n++)
            {
                int co = ThermocoupleDataFormat.HeaderSize + n * ThermocoupleDataFormat.CurveEntrySize; var e = ThermocoupleBinaryLayout.Read<ThermocoupleCurveEntry>(p, co);
                int id = e.Id; if (id <= previousId) throw new InvalidDataException("Kennlinien-IDs muessen eindeutig aufsteigend sein."); previousId = id;
                // The name takes 24 bytes from co+4 and needs a terminator there; a zero first
                // byte or no zero at all is refused, leaving at most 23 name bytes.
                int end = System.Array.IndexOf(p, (byte)0, co + 4, 24); if (end <= co + 4) throw new InvalidDataException("Ungueltiger Kennlinienname.");
                string name = Utf8.GetString(p, co + 4, end - co - 4);
                // Names compare case-insensitively, so "Typ K" and "TYP K" can't coexist; the
                // bytes after the terminator up to co+28, bytes co+2 to co+3 and bytes co+60 to
                // co+63 must be zero.
                if (string.IsNullOrWhiteSpace(name) || name != name.Trim() || names.Any(curve => string.Equals(curve.Name, name, System.StringComparison.OrdinalIgnoreCase))) throw new InvalidDataException("Kennlinienname leer oder doppelt."); Zero(end, co + 28 - end); Zero(co + 2, 2); Zero(co + 60, 4);
                var c = new ThermocoupleLookupCurve { Id = (ushort)id, Name = name, ColdJunctionStartC = e.ColdStart, ColdJunctionStepC = e.ColdStep, MinimumTemperatureC = e.MinimumTemperature, MaximumTemperatureC = e.MaximumTemperature };
                if (!ThermocoupleSource.Finite(c.ColdJunctionStartC) || !ThermocoupleSource.Finite(c.ColdJunctionStepC) || !ThermocoupleSource.Finite(c.MinimumTemperatureC) || !ThermocoupleSource.Finite(c.MaximumTemperatureC) || c.ColdJunctionStepC <= 0 || c.MinimumTemperatureC >= c.MaximumTemperatureC) throw new InvalidDataException("Ungueltige Bereiche oder Schrittweiten.");
                // Values claims the table's byte range, so an overlap with any earlier table,
                // including another curve's, is detected here.
                c.ColdJunctionValuesMv = System.Array.AsReadOnly(Values(e.ColdOffset, e.ColdCount));
                float mStart = e.MeasurementStart, mStep = e.MeasurementStep; var mValues = Values(e.MeasurementOffset, e.MeasurementCount);
                if (!ThermocoupleSource.Finite(mStart) || !ThermocoupleSource.Finite(mStep) || mStep <= 0) throw new InvalidDataException("Spannungsraster muss endlich sein und eine positive Schrittweite haben.");
                // The first step sets the direction, so tables may rise or fall: 0, 25, 50 and 50,
                // 25, 0 pass, while 0, 25, 25 fails.
                int direction = System.Math.Sign((double)mValues[1] - mValues[0]); if (direction == 0) throw new InvalidDataException("Temperaturtabelle ist nicht streng monoton.");
                for (int i = 1; i < mValues.Length; i++) if (System.Math.Sign((double)mValues[i] - mValues[i - 1]) != direction) throw new InvalidDataException("Temperaturtabelle ist nicht streng monoton.");
                // A monotonic table has its extremes at its ends, and these must equal the stored
                // temperature range exactly as floats.
                if (System.Math.Min(mValues[0], mValues.Last()) != c.MinimumTemperatureC || System.Math.Max(mValues[0], mValues.Last()) != c.MaximumTemperatureC) throw new InvalidDataException("Messbereich stimmt nicht mit der Tabelle ueberein.");
                c.Measurement = new ThermocoupleLookupTable(mStart, mStep, mValues); names.Add(c);
            }
            // Walks the claimed ranges in order and zero-checks every gap and the tail up to used;
            // ranges [0,100) and [104,120) with used 128 check bytes 100 to 103 and 120 to 127.
            var sorted = ranges.OrderBy(r => r.Item1).ToArray(); int pos = 0; foreach (var r in sorted) { Zero(pos, r.Item1 - pos); pos = r.Item2; } Zero(pos, used - pos);
            return new ThermocoupleLookupPackage { UsedPayloadBytes = used, Curves = names.AsReadOnly() };
        }

        internal static double Interpolate(double start, double step, IReadOnlyList<float> values, double x)
        {
            double end = start + step * (values.Count - 1);
            // Inputs outside [start, end] throw; only InterpolateClamped moves them inside first.
            if (!ThermocoupleSource.Finite(x) || x < start || x > end) throw new System.ArgumentOutOfRangeException(nameof(x), "Eingang ausserhalb des Tabellenbereichs.");
            // At x equal to end, position reaches the last index, which returns the last value
            // instead of reading past the array.
            double position = (x - start) / step; int index = (int)position; if (index >= values.Count - 1) return values[values.Count - 1];
            // Example: start 0, step 10 and values 0, 0.4, 0.8 at x = 15 give position 1.5, index
            // 1 and 0.4 + 0.5 × 0.4 = 0.6.
            return values[index] + (position - index) * (values[index + 1] - (double)values[index]);
        }
    }

    static class ThermocoupleBinaryLayout
    {
        /// <summary>
        /// MemoryMarshal copies bytes in host order while the data is little-endian, so this static
        /// constructor makes the first Read or Write throw on big-endian hosts.
        /// </summary>
        static ThermocoupleBinaryLayout() { if (!System.BitConverter.IsLittleEndian) throw new System.PlatformNotSupportedException("TC_Data benoetigt Little endian."); }
        /// <summary>
        /// Reinterprets the bytes at offset as T; MemoryMarshal.Read throws if fewer bytes remain
        /// than T needs.
        /// </summary>
        internal static T Read<T>(byte[] bytes, int offset) where T : unmanaged => MemoryMarshal.Read<T>(bytes.AsSpan(offset));
        internal static void Write<T>(byte[] bytes, int offset, T value) where T : unmanaged => MemoryMarshal.Write<T>(bytes.AsSpan(offset), ref value);
    }
}
