/*
 * Reads the device's two event log files through EventLogFileReader, the previous one first and
 * then the current one, and splits their UTF-8 text into lines. Each line in the ten-field
 * semicolon format becomes an entry. ReadArchive keeps every non-empty line in file order, plus
 * the parsed entries, which it reverses at the end so the newest comes first. ToCsv writes entries
 * back in the same field order under a header, and FileProgress turns each file's percentage into
 * text for an optional progress sink.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace valleLia.Command
{
    /// <summary>
    /// Ein Ereignis des Logs: eine Zeile "Nummer;BlockId;yyyy-MM-dd HH:mm:ss;Name;In1;...;In6".
    /// </summary>
    public sealed class BlockEventLogEntry
    {
        public int Number { get; init; }
        public byte BlockId { get; init; }
        public DateTime DeviceTime { get; init; }
        public string Label { get; init; }
        /// <summary>
        /// The six input fields stay as the raw text of the line; nothing here checks or converts
        /// them.
        /// </summary>
        public string In1 { get; init; }
        public string In2 { get; init; }
        public string In3 { get; init; }
        public string In4 { get; init; }
        public string In5 { get; init; }
        public string In6 { get; init; }
    }

    /// <summary>
    /// Eine Zeile der Logdatei wie gelesen; BlockId nur, wenn sie ein Ereignis ist.
    /// </summary>
    public sealed class BlockEventLogLine
    {
        public string Text { get; init; }
        /// <summary>
        /// Null when the line did not parse as an event, so lines of any other form are kept with
        /// no block.
        /// </summary>
        public byte? BlockId { get; init; }
    }

    public sealed class BlockEventLogSnapshot
    {
        /// <summary>Neueste Ereignisse zuerst.</summary>
        public List<BlockEventLogEntry> Entries { get; } = new List<BlockEventLogEntry>();
        /// <summary>Alle Zeilen, älteste zuerst.</summary>
        public List<BlockEventLogLine> Lines { get; } = new List<BlockEventLogLine>();
    }

    /// <summary>
    /// Liest die Ereignis-Logdateien des Geräts (log/l_1.txt, dann die aktuelle log/l_0.txt).
    /// </summary>
    public sealed class BlockEventLogReader
    {
        public const string CurrentLogFile = "log/l_0.txt", PreviousLogFile = "log/l_1.txt";
        private const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        private readonly Commands commands;

        public BlockEventLogReader(Commands commands)
        {
            this.commands = commands ?? throw new ArgumentNullException(nameof(commands));
        }

        public BlockEventLogSnapshot ReadArchive(CancellationToken cancellation = default, IProgress<string> progress = null)
        {
            var reader = new EventLogFileReader(commands);
            var snapshot = new BlockEventLogSnapshot();
            // The previous file comes first, so Lines, and Entries before the final reverse, run
            // from older to newer.
            foreach (var file in new[] { PreviousLogFile, CurrentLogFile })
            {
                byte[] bytes;
                // An IOException is skipped only when the device reports a size of 0 for the file;
                // any other failure propagates and ends the whole read.
                try
                {
                    bytes = reader.Read(file, cancellation, new FileProgress(file, progress));
                }
                catch (IOException) when (commands.umsr_FileGetfilesize(file) == 0)
                {
                    // Eine leere oder fehlende Logdatei hat keine Zeilen.
                    continue;
                }
                foreach (var text in Encoding.UTF8.GetString(bytes).Split('\n'))
                {
                    // Trimming a trailing carriage return handles CRLF files; blank lines are
                    // dropped and appear in neither list.
                    var line = text.TrimEnd('\r');
                    if (line.Length == 0) continue;
                    var entry = Parse(line);
                    if (entry != null) snapshot.Entries.Add(entry);
                    snapshot.Lines.Add(new BlockEventLogLine { Text = line, BlockId = entry?.BlockId });
                }
            }
            // Example: entries 1 and 2 from the previous file and 3 from the current one give 3,
            // 2, 1.
            snapshot.Entries.Reverse();
            return snapshot;
        }

        /// <summary>
        /// Das Ereignis einer Zeile, oder null, wenn die Zeile dem Format nicht entspricht.
        /// </summary>
        private static BlockEventLogEntry Parse(string line)
        {
            var f = line.Split(';');
            // A line needs exactly ten fields, so a name containing a semicolon, or a block id
            // above 255, makes the whole line a non-event.
            if (f.Length != 10
                || !int.TryParse(f[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out int number)
                || !byte.TryParse(f[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out byte blockId)
                || !DateTime.TryParseExact(f[2], TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out var time))
                return null;
            return new BlockEventLogEntry
            {
                Number = number, BlockId = blockId, DeviceTime = time, Label = f[3],
                In1 = f[4], In2 = f[5], In3 = f[6], In4 = f[7], In5 = f[8], In6 = f[9]
            };
        }

        public static string ToCsv(IEnumerable<BlockEventLogEntry> entries)
        {
            // Fields are joined without quoting; entries from Parse cannot hold a semicolon,
            // because a split into exactly ten fields rules it out.
            var csv = new StringBuilder("Nr.;Block;Gerätezeit;Name;In1;In2;In3;In4;In5;In6\r\n");
            foreach (var e in entries)
                csv.Append(string.Join(";", e.Number, e.BlockId, e.DeviceTime.ToString(TimeFormat, CultureInfo.InvariantCulture),
                    e.Label, e.In1, e.In2, e.In3, e.In4, e.In5, e.In6)).Append("\r\n");
            return csv.ToString();
        }

        /// <summary>
        /// Meldet den Fortschritt einer Datei als Text ("log/l_0.txt: 60 %").
        /// </summary>
        private sealed class FileProgress : IProgress<int>
        {
            private readonly string file;
            private readonly IProgress<string> progress;

            public FileProgress(string file, IProgress<string> progress)
            {
                this.file = file;
                this.progress = progress;
            }

            /// <summary>
            /// With no sink given, the report is dropped; 60 for the current file becomes
            /// "log/l_0.txt: 60 %".
            /// </summary>
            public void Report(int value) => progress?.Report($"{file}: {value} %");
        }
    }
}
