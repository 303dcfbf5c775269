/*
 * Loads temperature-to-voltage characteristic curves from single CSV files or from a ZIP of CSVs,
 * validates them, and packs selected curves into a binary lookup package inside a BlockData area.
 * ThermocoupleCsv produces ThermocoupleSource objects, and ThermocoupleCurve adds the stored ID.
 * ThermocoupleGenerator.Generate takes one settings object per curve. Build samples each curve
 * into a cold-junction voltage table over temperature and an inverse temperature table over an
 * evenly spaced voltage grid, and estimates the error of both. Serialize then lays out the header,
 * directory entries, names and float tables, writes a CRC and wraps the payload in a
 * BlockDataArea. Pack sends curves that are already rasterized through the same Serialize path.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace valleLia.BlockData
{
    /// <summary>Eine interpolierbare CSV-Kennlinie. Temperaturen müssen streng aufsteigen.</summary>
    public class ThermocoupleSource
    {
        /// <summary>
        /// Validated snapshot of the input. Points wraps this same array read-only, and the
        /// constructor guarantees at least two entries with strictly ascending temperatures, so
        /// MinimumTemperatureC and MaximumTemperatureC can read the first and last element.
        /// </summary>
        private readonly ThermocouplePoint[] points;
        public string Name { get; }
        public IReadOnlyList<ThermocouplePoint> Points { get; }
        public double MinimumTemperatureC => points[0].TemperatureC;
        public double MaximumTemperatureC => points[points.Length - 1].TemperatureC;
        public ThermocoupleSource(string name, IEnumerable<ThermocouplePoint> values)
        {
            if (string.IsNullOrWhiteSpace(name) || name.IndexOf('\0') >= 0) throw new ArgumentException("Name fehlt.");
            // ToArray enumerates the input once, so every later check and all lookups see the same
            // fixed set of points.
            points = (values ?? throw new ArgumentNullException(nameof(values))).ToArray();
            if (points.Length < 2) throw new InvalidDataException("Mindestens zwei U/T-Punkte erforderlich.");
            for (int i = 0; i < points.Length; i++)
            {
                // Using <= also rejects equal neighbouring temperatures, so every segment used by
                // GetVoltageMv has a non-zero width and its division is defined. NaN or infinite
                // values that were parsed from text are rejected here.
                if (!Finite(points[i].TemperatureC) || !Finite(points[i].VoltageMv) || (i > 0 && points[i].TemperatureC <= points[i - 1].TemperatureC))
                {
                    throw new InvalidDataException("Temperaturen muessen endlich und streng aufsteigend sein; Spannungen endlich.");
                }
            }
            Name = name; Points = Array.AsReadOnly(points);
        }
        internal static bool Finite(double value) => !double.IsNaN(value) && !double.IsInfinity(value);
        /// <summary>
        /// Binary search for the bracketing segment, then linear interpolation. Example with points
        /// (0 °C, 0 mV), (100, 4), (200, 8) and t = 150: lo=0, hi=2, mid=1 (100 &lt;= 150, so
        /// lo=1). The loop stops, and the result is 4 + 50/100·4 = 6 mV. At exactly the maximum
        /// temperature the last segment is used with a fraction of 1.
        /// </summary>
        public double GetVoltageMv(double temperatureC)
        {
            if (!Finite(temperatureC) || temperatureC < MinimumTemperatureC || temperatureC > MaximumTemperatureC) throw new ArgumentOutOfRangeException(nameof(temperatureC), "Temperatur ausserhalb der CSV-Kennlinie.");
            int lo = 0, hi = points.Length - 1;
            while (hi - lo > 1) { int mid = (lo + hi) / 2; if (points[mid].TemperatureC <= temperatureC) lo = mid; else hi = mid; }
            var a = points[lo]; var b = points[hi];
            return a.VoltageMv + (temperatureC - a.TemperatureC) / (b.TemperatureC - a.TemperatureC) * (b.VoltageMv - a.VoltageMv);
        }
    }

    /// <summary>Quellkennlinie mit dem Kennlinienbezeichner, der in TC_Data gespeichert wird.</summary>
    public sealed class ThermocoupleCurve : ThermocoupleSource
    {
        public ushort Id { get; }
        public ThermocoupleCurve(ushort id, string name, IEnumerable<ThermocouplePoint> values) : base(name, values)
        {
            // A name of 23 bytes or less leaves room for the limit that Serialize checks again
            // when it copies the name into the directory entry. The strict encoder throws on
            // unpaired surrogates instead of counting replacement bytes.
            if (id == 0) throw new ArgumentException("Kennlinien-ID 0 ist reserviert.");
            if (new UTF8Encoding(false, true).GetByteCount(name) >= 24) throw new ArgumentException("Kennlinienname darf hoechstens 23 UTF-8-Bytes enthalten.");
            Id = id;
        }
    }

    /// <summary>CSV- und ZIP-Leser; Dateinamen definieren die Kennlinienamen.</summary>
    public static class ThermocoupleCsv
    {
        /// <summary>
        /// Per-file limit. Read enforces it on the bytes it actually reads, and ReadArchive also
        /// enforces it on the declared entry length.
        /// </summary>
        public const int MaximumCsvBytes = 4_194_304;
        /// <summary>
        /// Limit on the sum of the declared uncompressed lengths of all CSV entries in one archive.
        /// </summary>
        public const int MaximumArchiveCsvBytes = 32 * 1024 * 1024;
        private static readonly UTF8Encoding Utf8 = new UTF8Encoding(false, true);

        /// <summary>
        /// The file name must be a bare name ending in the CSV extension, and the part before the
        /// extension becomes the curve name. The stream is copied into memory in 8192-byte chunks.
        /// Each chunk is checked before it is written, so the buffer never grows past
        /// MaximumCsvBytes.
        /// </summary>
        public static ThermocoupleSource Read(string fileName, Stream input)
        {
            if (input == null) throw new ArgumentNullException(nameof(input));
            if (string.IsNullOrWhiteSpace(fileName) || fileName.IndexOfAny(new[] { '/', '\\' }) >= 0 || !fileName.EndsWith(ThermocoupleDataFormat.CsvExtension, StringComparison.OrdinalIgnoreCase)) throw new InvalidDataException("CSV-Dateiname erforderlich.");
            string name = Path.GetFileNameWithoutExtension(fileName);
            using (var memory = new MemoryStream())
            {
                byte[] buffer = new byte[8192]; int n;
                while ((n = input.Read(buffer, 0, buffer.Length)) != 0)
                {
                    if (memory.Length + n > MaximumCsvBytes) throw new InvalidDataException("CSV ist zu gross.");
                    memory.Write(buffer, 0, n);
                }
                // Strict UTF-8 decoding throws on invalid byte sequences. A leading
                // byte-order-mark character is removed so that the header comparison can succeed.
                using (var reader = new StringReader(Utf8.GetString(memory.ToArray()).TrimStart('\uFEFF')))
                {
                    string line; int number = 0; bool header = false; var values = new List<ThermocouplePoint>();
                    while ((line = reader.ReadLine()) != null)
                    {
                        number++;
                        // Blank lines are skipped anywhere but still counted, so the line number
                        // in error messages matches the physical line in the file.
                        if (string.IsNullOrWhiteSpace(line)) continue;
                        // The first non-blank line must match the header exactly, with no trimming
                        // or case folding.
                        if (!header) { if (line != ThermocoupleDataFormat.CsvHeader) throw new InvalidDataException("CSV-Kopf muss temperature_C;voltage_mV sein."); header = true; continue; }
                        var parts = line.Split(ThermocoupleDataFormat.CsvSeparator);
                        // Each data line needs exactly two fields. Invariant culture means a
                        // decimal point and no thousands separators. NumberStyles.Float allows
                        // surrounding whitespace, a sign and an exponent.
                        if (parts.Length != 2 || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double temp) || !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double u)) throw new InvalidDataException($"Ungueltige CSV-Zeile {number} in {fileName}.");
                        values.Add(new ThermocouplePoint(temp, u));
                    }
                    // Ordering, finiteness and the two-point minimum are checked by the
                    // ThermocoupleSource constructor. A file that holds only the header therefore
                    // fails there.
                    return new ThermocoupleSource(name, values);
                }
            }
        }

        public static IReadOnlyList<ThermocoupleSource> ReadArchive(Stream input)
        {
            var result = new List<ThermocoupleSource>();
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            long expanded = 0;
            // leaveOpen is true, so the caller's stream stays open after the archive is disposed.
            using (var archive = new ZipArchive(input, ZipArchiveMode.Read, true))
            {
                foreach (var entry in archive.Entries)
                {
                    // Entries that are not CSV files are ignored. A CSV entry in a subfolder
                    // aborts the whole read.
                    if (!entry.FullName.EndsWith(ThermocoupleDataFormat.CsvExtension, StringComparison.OrdinalIgnoreCase)) continue;
                    if (entry.FullName.IndexOfAny(new[] { '/', '\\' }) >= 0) throw new InvalidDataException("CSV-Dateien muessen in der ZIP-Wurzel liegen.");
                    // The sum is updated before the entry is opened, so an oversized library is
                    // rejected before its data is decompressed.
                    expanded += entry.Length;
                    if (entry.Length > MaximumCsvBytes || expanded > MaximumArchiveCsvBytes) throw new InvalidDataException("CSV-Bibliothek ist zu gross.");
                    using (var csv = entry.Open())
                    {
                        var source = Read(entry.FullName, csv);
                        // Duplicates are compared case-insensitively on the curve name, so "K.csv"
                        // and "k.CSV" collide.
                        if (!names.Add(source.Name)) throw new InvalidDataException("Doppelter CSV-Dateiname " + entry.FullName + ".");
                        result.Add(source);
                    }
                }
            }
            // An archive with no CSV entries at the root is an error.
            if (result.Count == 0) throw new InvalidDataException("ZIP enthaelt keine Kennlinien.");
            // The result is sorted by name, ignoring case, so the order does not depend on the
            // order of entries in the archive.
            return Array.AsReadOnly(result.OrderBy(c => c.Name, StringComparer.OrdinalIgnoreCase).ToArray());
        }
    }

    /// <summary>
    /// One request per curve. The cold-junction span must be a whole multiple of the step: the
    /// defaults -10..50 with a step of 2 give 30 steps and 31 table values. The measurement limits
    /// default to 0 and 0, which Build rejects, so they must be set. MaximumTemperatureErrorC is an
    /// optional upper limit for the estimated total error.
    /// </summary>
    public sealed class ThermocoupleGenerationSettings
    {
        public ThermocoupleCurve Curve { get; set; }
        public double ColdJunctionMinimumC { get; set; } = -10;
        public double ColdJunctionMaximumC { get; set; } = 50;
        public double ColdJunctionStepC { get; set; } = 2;
        public double MeasurementMinimumC { get; set; }
        public double MeasurementMaximumC { get; set; }
        public int MeasurementPointCount { get; set; } = 128;
        public double? MaximumTemperatureErrorC { get; set; }
    }

    /// <summary>
    /// Build fills all fields. Curves passed through Pack get only CurveId, and their other values
    /// stay 0.
    /// </summary>
    public sealed class ThermocoupleGenerationReport
    {
        public ushort CurveId { get; internal set; }
        public double MeasurementInterpolationErrorC { get; internal set; }
        public double ColdJunctionInterpolationErrorMv { get; internal set; }
        public double MaximumTemperatureErrorC { get; internal set; }
        public int TableBytes { get; internal set; }
    }

    public sealed class ThermocoupleGenerationResult
    {
        private readonly byte[] area;
        public int UsedPayloadBytes { get; }
        public int RemainingPayloadBytes => BlockDataFormat.PayloadSize - UsedPayloadBytes;
        public IReadOnlyList<ThermocoupleGenerationReport> Reports { get; }
        internal ThermocoupleGenerationResult(byte[] bytes, int used, ThermocoupleGenerationReport[] reports) { area = bytes; UsedPayloadBytes = used; Reports = Array.AsReadOnly(reports); }
        /// <summary>Vollständiger BlockData-Bereich: Zone 0, Metadaten und 8128-Byte-Nutzdaten.</summary>
        public byte[] GetAreaBytes() => (byte[])area.Clone();
    }

    public static class ThermocoupleGenerator
    {
        private sealed class GeneratedCurve
        {
            /// <summary>
            /// Source is set only by Build and stays null for curves from Pack. Serialize reads
            /// only Id, Name, the cold-junction fields and Measurement.
            /// </summary>
            internal ThermocoupleCurve Source; internal ushort Id; internal string Name; internal float ColdStart, ColdStep; internal float[] ColdValues; internal ThermocoupleLookupTable Measurement;
            internal readonly ThermocoupleGenerationReport Report = new ThermocoupleGenerationReport();
        }

        public static ThermocoupleGenerationResult Generate(IEnumerable<ThermocoupleGenerationSettings> settings)
        {
            if (settings == null) throw new ArgumentNullException(nameof(settings));
            var requests = settings.ToArray();
            if (requests.Length == 0 || requests.Any(r => r == null || r.Curve == null)) throw new ArgumentException("Mindestens eine vollstaendige Kennlinienauslegung erforderlich.");
            // Duplicate names (ignoring case), duplicate IDs and an oversized directory are
            // rejected before any table is built.
            if (requests.Select(r => r.Curve.Name).Distinct(StringComparer.OrdinalIgnoreCase).Count() != requests.Length) throw new InvalidDataException("Doppelte Kennliniennamen.");
            if (requests.Select(r => r.Curve.Id).Distinct().Count() != requests.Length) throw new InvalidDataException("Doppelte Kennlinien-ID.");
            if (ThermocoupleDataFormat.HeaderSize + requests.Length * ThermocoupleDataFormat.CurveEntrySize > BlockDataFormat.PayloadSize) throw new InvalidDataException("Kennlinienverzeichnis ueberschreitet den BlockData-Bereich.");
            // Requests are sorted by ID before building, so the directory order and the report
            // order are both ascending by ID.
            return Serialize(requests.OrderBy(r => r.Curve.Id).Select(Build).ToArray());
        }


        /// <summary>Serialisiert bereits gerasterte Kennlinien deterministisch nach aufsteigender ID.</summary>
        public static byte[] Pack(IEnumerable<ThermocoupleLookupCurve> curves)
        {
            // Uses curves that already carry their tables. Cold-junction values are copied into a
            // new array, and the Measurement table is passed on as is. Only the area bytes are
            // returned.
            if (curves == null) throw new ArgumentNullException(nameof(curves));
            var list = curves.ToArray();
            if (list.Any(c => c == null) || list.Select(c => c.Id).Distinct().Count() != list.Length) throw new ArgumentException("Kennlinien mit eindeutiger ID erforderlich.");
            if (list.Select(c => c.Name).Distinct(StringComparer.OrdinalIgnoreCase).Count() != list.Length) throw new InvalidDataException("Doppelte Kennliniennamen.");
            return Serialize(list.OrderBy(c => c.Id).Select(c => new GeneratedCurve { Id = c.Id, Name = c.Name, ColdStart = c.ColdJunctionStartC, ColdStep = c.ColdJunctionStepC,
                ColdValues = c.ColdJunctionValuesMv.ToArray(), Measurement = c.Measurement, Report = { CurveId = c.Id } }).ToArray()).GetAreaBytes();
        }
        private static ThermocoupleGenerationResult Serialize(GeneratedCurve[] generated)
        {
            const int HeaderBytes = ThermocoupleDataFormat.HeaderSize, EntryBytes = ThermocoupleDataFormat.CurveEntrySize, PayloadBytes = BlockDataFormat.PayloadSize;
            if (HeaderBytes + (long)generated.Length * EntryBytes > PayloadBytes) throw new InvalidDataException("Kennlinienverzeichnis ueberschreitet den BlockData-Bereich.");
            // Layout: the header at 0, then one fixed-size directory entry per curve, then data
            // blocks appended at cursor. With two curves, the first cold-junction table starts at
            // HeaderSize + 2·CurveEntrySize.
            var payload = new byte[PayloadBytes]; int cursor = HeaderBytes + generated.Length * EntryBytes;
            // Bump allocator. It returns the current cursor and advances it, and checked
            // arithmetic plus the bound check stop any block that would run past the payload.
            int Allocate(int size)
            {
                int offset = cursor;
                cursor = checked(cursor + size);
                if (cursor > payload.Length) throw new InvalidDataException($"TC_Data benoetigt mehr als {payload.Length} Nutzdatenbytes.");
                return offset;
            }
            for (int i = 0; i < generated.Length; i++)
            {
                var c = generated[i]; int entryOffset = HeaderBytes + i * EntryBytes;
                int coldOffset = Allocate(c.ColdValues.Length * 4);
                var table = c.Measurement;
                int tableOffset = Allocate(table.Values.Count * 4);
                // Offsets and counts are stored as ushort with checked casts. The table's
                // temperatures are monotonic in voltage in either direction, so the smaller and
                // larger of the two end values give the temperature range.
                var entry = new ThermocoupleCurveEntry { Id = c.Id, ColdStart = c.ColdStart, ColdStep = c.ColdStep, ColdCount = checked((ushort)c.ColdValues.Length), ColdOffset = checked((ushort)coldOffset), MeasurementStart = table.VoltageStartMv, MeasurementStep = table.VoltageStepMv, MeasurementCount = checked((ushort)table.Values.Count), MeasurementOffset = checked((ushort)tableOffset), MinimumTemperature = Math.Min(table.Values[0], table.Values[table.Values.Count - 1]), MaximumTemperature = Math.Max(table.Values[0], table.Values[table.Values.Count - 1]) };
                ThermocoupleBinaryLayout.Write(payload, entryOffset, entry);
                byte[] name = new UTF8Encoding(false, true).GetBytes(c.Name);
                // The name is validated after the entry is written, but any failure aborts the
                // whole serialization, so no partial result escapes.
                if (string.IsNullOrWhiteSpace(c.Name) || c.Name != c.Name.Trim() || name.Length >= 24 || c.Name.Contains("\0")) throw new InvalidDataException("Kennlinienname muss eindeutig, ohne Rand-Leerzeichen und höchstens 23 UTF-8-Bytes lang sein.");
                // The name bytes go at byte 4 of the entry. The payload starts zero-filled, and
                // the bytes after the name are not written here.
                Buffer.BlockCopy(name, 0, payload, entryOffset + 4, name.Length);
                for (int v = 0; v < c.ColdValues.Length; v++) ThermocoupleBinary.WriteFloat(payload, coldOffset + v * 4, c.ColdValues[v]);
                for (int v = 0; v < table.Values.Count; v++) ThermocoupleBinary.WriteFloat(payload, tableOffset + v * 4, table.Values[v]);
            }
            var header = new ThermocouplePackageHeader { Magic = ThermocoupleDataFormat.Magic, Version = ThermocoupleDataFormat.Version, Size = ThermocoupleDataFormat.HeaderSize, UsedLength = checked((ushort)cursor), CurveCount = checked((ushort)generated.Length), CurveEntrySize = ThermocoupleDataFormat.CurveEntrySize, DirectoryOffset = ThermocoupleDataFormat.HeaderSize };
            // The CRC is computed after the header is in place and covers every byte up to cursor.
            // It is then stored at byte 16.
            ThermocoupleBinaryLayout.Write(payload, 0, header); ThermocoupleBinary.Write32(payload, 16, ThermocoupleBinary.ComputeCrc32(payload, 0, cursor));
            // A zero-filled area receives the metadata (type, label, used length, version) and the
            // payload.
            var area = new BlockDataArea(0, new byte[BlockDataFormat.HeaderSize]);
            area.Load(new byte[BlockDataFormat.AreaSize]);
            area.SetMetadata(BlockDataType.Thermocouple, ThermocoupleDataFormat.AreaLabel, (uint)cursor, ThermocoupleDataFormat.Version);
            area.SetPayload(payload);
            byte[] bytes = area.GetBytes();
            // The finished bytes are parsed once more before returning, and the parsed result is
            // not kept.
            ThermocoupleBinary.Read(bytes);
            return new ThermocoupleGenerationResult(bytes, cursor, System.Linq.Enumerable.Select(generated, c => c.Report).ToArray());
        }
        private static GeneratedCurve Build(ThermocoupleGenerationSettings request)
        {
            var c = new GeneratedCurve { Source = request.Curve, Id = request.Curve.Id, Name = request.Curve.Name };
            // The cold-junction span must be finite, with a positive step and a maximum above the
            // minimum.
            if (!ThermocoupleSource.Finite(request.ColdJunctionMinimumC) || !ThermocoupleSource.Finite(request.ColdJunctionMaximumC) || !ThermocoupleSource.Finite(request.ColdJunctionStepC) || request.ColdJunctionStepC <= 0 || request.ColdJunctionMaximumC <= request.ColdJunctionMinimumC) throw new ArgumentException("Ungueltiger Kaltstellenbereich.");
            // Example: (50 - (-10)) / 2 = 30. The 1e-7 tolerance accepts quotients such as
            // 2.9999999999999996 that floating-point division gives for spans that divide evenly.
            double steps = (request.ColdJunctionMaximumC - request.ColdJunctionMinimumC) / request.ColdJunctionStepC;
            if (!ThermocoupleSource.Finite(steps) || steps < 1 || steps > 2000 || Math.Abs(steps - Math.Round(steps)) > 1e-7) throw new ArgumentException("Kaltstellenbereich muss ein ganzzahliges Vielfaches der Schrittweite sein und in den Speicher passen.");
            // The grid is rebuilt from the float start and step widened to double, so the sampled
            // nodes are the ones a reader of the stored floats reconstructs.
            c.ColdStart = Float(request.ColdJunctionMinimumC); c.ColdStep = Float(request.ColdJunctionStepC);
            // A step that is positive as a double can round to 0 as a float.
            if (c.ColdStep <= 0) throw new ArgumentException("Kaltstellen-Schrittweite ist nicht als Float darstellbar.");
            int count = checked((int)Math.Round(steps) + 1); c.ColdValues = new float[count];
            for (int i = 0; i < count; i++) c.ColdValues[i] = Float(SourceVoltage(c.Source, c.ColdStart + (double)c.ColdStep * i));
            double last = c.ColdStart + (double)c.ColdStep * (count - 1);
            // The maximum error in mV between the cold-junction table and the source is taken over
            // every source node inside the grid and every grid node.
            foreach (var node in c.Source.Points.Select(p => p.TemperatureC).Concat(Enumerable.Range(0, count).Select(i => c.ColdStart + (double)c.ColdStep * i))) if (node >= c.ColdStart && node <= last) c.Report.ColdJunctionInterpolationErrorMv = Math.Max(c.Report.ColdJunctionInterpolationErrorMv, Math.Abs(ThermocoupleBinary.Interpolate(c.ColdStart, c.ColdStep, c.ColdValues, node) - SourceVoltage(c.Source, node)));
            if (!ThermocoupleSource.Finite(request.MeasurementMinimumC) || !ThermocoupleSource.Finite(request.MeasurementMaximumC) || request.MeasurementMinimumC >= request.MeasurementMaximumC || request.MeasurementPointCount < 2 || request.MeasurementPointCount > 2000) throw new ArgumentException("Messbereich und 2..2000 Tabellenpunkte erforderlich.");
            // The range end points are interpolated from the source, and the source nodes strictly
            // inside the range are added. The inverse is therefore piecewise linear over exactly
            // the source segments.
            var points = new List<ThermocouplePoint> { new ThermocouplePoint(request.MeasurementMinimumC, c.Source.GetVoltageMv(request.MeasurementMinimumC)) };
            points.AddRange(c.Source.Points.Where(p => p.TemperatureC > request.MeasurementMinimumC && p.TemperatureC < request.MeasurementMaximumC));
            points.Add(new ThermocouplePoint(request.MeasurementMaximumC, c.Source.GetVoltageMv(request.MeasurementMaximumC)));
            int direction = Math.Sign(points.Last().VoltageMv - points[0].VoltageMv); if (direction == 0) throw new InvalidDataException("Messbereich ist nicht eindeutig umkehrbar.");
            // Temperatures ascend, so this sign is the sign of each segment's voltage change.
            // Example: voltages 0, 4, 3 mV give an overall direction of +1, but the segment from 4
            // to 3 has -1 and is rejected. Flat segments give 0 and are rejected too.
            for (int i = 1; i < points.Count; i++) if (Math.Sign((points[i].VoltageMv - points[i - 1].VoltageMv) / (points[i].TemperatureC - points[i - 1].TemperatureC)) != direction) throw new InvalidDataException("Messbereich enthaelt gleiche Spannungen oder einen Richtungswechsel.");
            // Falling curves are reversed so that voltages ascend, as Invert requires.
            if (direction < 0) points.Reverse();
            // Example: 0..8 mV with 5 points gives step = 8/4 = 2 and the grid 0, 2, 4, 6, 8 mV.
            float start = Float(points[0].VoltageMv), step = Float((points.Last().VoltageMv - points[0].VoltageMv) / (request.MeasurementPointCount - 1));
            // The check is whether adding one step to start in double arithmetic leaves it
            // unchanged, in which case the grid would not advance.
            if (step <= 0 || (double)start + step == start) throw new ArgumentException("Spannungsraster ist nicht darstellbar.");
            var values = new float[request.MeasurementPointCount]; for (int i = 0; i < values.Length; i++) values[i] = Float(Invert(points, start + (double)step * i));
            // The grid ends can drift from the exact end voltages through float rounding, so the
            // end temperatures are pinned to the exact range limits.
            values[0] = Float(points[0].TemperatureC); values[values.Length - 1] = Float(points.Last().TemperatureC);
            var table = new ThermocoupleLookupTable(start, step, values);
            // Error at the source nodes, where the linear segments of the inverse change slope.
            foreach (var p in points) c.Report.MeasurementInterpolationErrorC = Math.Max(c.Report.MeasurementInterpolationErrorC, Math.Abs(table.InterpolateClamped(p.VoltageMv) - p.TemperatureC));
            // Error from storing the table as floats: each stored value against the exact inverse
            // at its grid voltage.
            for (int i = 0; i < values.Length; i++) c.Report.MeasurementInterpolationErrorC = Math.Max(c.Report.MeasurementInterpolationErrorC, Math.Abs(values[i] - Invert(points, start + (double)step * i)));
            c.Measurement = table; c.Report.CurveId = c.Source.Id; double maxSlope = Enumerable.Range(1, values.Length - 1).Max(i => Math.Abs(((double)values[i] - values[i - 1]) / step));
            // Cold-junction voltage error is converted to temperature with the steepest table
            // slope in °C per mV. Example: 0.01 °C + 0.002 mV × 25 °C/mV = 0.06 °C.
            c.Report.MaximumTemperatureErrorC = c.Report.MeasurementInterpolationErrorC + c.Report.ColdJunctionInterpolationErrorMv * maxSlope;
            c.Report.TableBytes = (c.ColdValues.Length + values.Length) * 4;
            // A given limit must be finite and positive, and the estimate must not exceed it.
            if (request.MaximumTemperatureErrorC.HasValue && (!ThermocoupleSource.Finite(request.MaximumTemperatureErrorC.Value) || request.MaximumTemperatureErrorC.Value <= 0 || c.Report.MaximumTemperatureErrorC > request.MaximumTemperatureErrorC.Value)) throw new InvalidDataException($"Kennlinie {c.Source.Id}: Tabellenfehler {c.Report.MaximumTemperatureErrorC:G6} C ueberschreitet das Fehlerlimit.");
            return c;
        }
        /// <summary>
        /// Rejects values whose float conversion overflows to infinity or is NaN.
        /// </summary>
        private static float Float(double value) { float result = (float)value; if (!ThermocoupleSource.Finite((float)value)) throw new InvalidDataException("Wert ist nicht als Float darstellbar."); return result; }
        private static double SourceVoltage(ThermocoupleCurve curve, double t)
        {
            // The tolerance is 2.4e-7 times |t|, and never below 2.4e-7. Example: at t = 1000 it
            // is 2.4e-4 °C.
            double epsilon = Math.Max(1.0, Math.Abs(t)) * 2.4e-7;
            if (t < curve.MinimumTemperatureC - epsilon || t > curve.MaximumTemperatureC + epsilon) throw new ArgumentOutOfRangeException(nameof(t), "Kaltstellenbereich ausserhalb der CSV.");
            // Temperatures inside the tolerance are clamped to the curve ends, so grid nodes that
            // overshoot slightly through float rounding map to the end voltages.
            return curve.GetVoltageMv(Math.Max(curve.MinimumTemperatureC, Math.Min(curve.MaximumTemperatureC, t)));
        }
        /// <summary>
        /// Expects points sorted by ascending voltage. The tolerance covers grid voltages that fall
        /// just outside the range through float rounding, and such voltages are clamped to the end
        /// temperatures. Otherwise a binary search finds the bracketing segment: with (0 mV, 0 °C),
        /// (4, 100), (8, 200), a voltage of u = 6 gives 100 + 2/4·100 = 150 °C.
        /// </summary>
        private static double Invert(List<ThermocouplePoint> points, double u)
        {
            double tolerance = ThermocoupleBinary.VoltageTolerance(Math.Max(Math.Abs(points[0].VoltageMv), Math.Abs(points.Last().VoltageMv)));
            if (u < points[0].VoltageMv - tolerance || u > points.Last().VoltageMv + tolerance) throw new InvalidDataException("Float-Raster verlaesst die Ausgangskennlinie.");
            if (u <= points[0].VoltageMv) return points[0].TemperatureC;
            if (u >= points.Last().VoltageMv) return points.Last().TemperatureC;
            int lo = 0, hi = points.Count - 1;
            while (hi - lo > 1) { int m = (lo + hi) / 2; if (points[m].VoltageMv <= u) lo = m; else hi = m; }
            var a = points[lo]; var b = points[hi];
            return a.TemperatureC + (u - a.VoltageMv) / (b.VoltageMv - a.VoltageMv) * (b.TemperatureC - a.TemperatureC);
        }
    }
}
