/*
 * Reads a file from a device into memory through three injected delegates: one flushes, one
 * returns the file size and one returns a byte range. Read calls them in that order and fetches
 * chunks until the reported size is filled. It reports percentage progress and checks cancellation
 * between steps. For two log file names it afterwards checks whether the file changed during the
 * read.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace valleLia.Command
{
    public sealed class EventLogFileReader
    {
        private readonly Action flush;
        private readonly Func<string, uint> size;
        private readonly Func<string, uint, uint, byte[]> read;

        /// <param name="commands">Befehle der bestehenden Verbindung vom Typ branotro.</param>
        public EventLogFileReader(Commands commands) : this(
            () => commands.umsr_SystemFlashEventLogFile(),
            commands.umsr_FileGetfilesize,
            commands.umsr_FileGetConfigFileData)
        { }

        public EventLogFileReader(Action flush, Func<string, uint> size, Func<string, uint, uint, byte[]> read)
        {
            this.flush = flush ?? throw new ArgumentNullException(nameof(flush));
            this.size = size ?? throw new ArgumentNullException(nameof(size));
            this.read = read ?? throw new ArgumentNullException(nameof(read));
        }

        public byte[] Read(string filename, CancellationToken cancellation = default, IProgress<int> progress = null)
        {
            cancellation.ThrowIfCancellationRequested();
            flush();
            cancellation.ThrowIfCancellationRequested();
            uint unsignedSize = size(filename);
            // Sizes above int.MaxValue become -1, so the range check below rejects them as well.
            int total = unsignedSize <= int.MaxValue ? (int)unsignedSize : -1;
            // Obergrenze schützt vor RAM-Erschöpfung bei fehlerhafter Geräteantwort.
            if (total <= 0 || total > 8 * 1024 * 1024) throw new IOException("Datei leer, nicht vorhanden oder größer als 8 MiB.");

            var bytes = new byte[total];
            int done = 0;
            while (done < total)
            {
                cancellation.ThrowIfCancellationRequested();
                // Chunks are at most 1024 bytes; a 2500-byte file is requested as 1024, 1024 and
                // 452.
                int requested = Math.Min(1024, total - done);
                var part = read(filename, (uint)done, (uint)requested);
                // A shorter part is accepted, and the next request starts where it ended. An empty
                // part throws, so the loop cannot spin without progress.
                if (part == null || part.Length == 0 || part.Length > requested)
                    throw new IOException("Ungültige oder unvollständige Dateiantwort.");
                Buffer.BlockCopy(part, 0, bytes, done, part.Length);
                done += part.Length;
                // done * 100 cannot overflow because total is at most 8 MiB.
                progress?.Report(done * 100 / total);
            }
            cancellation.ThrowIfCancellationRequested();
            // The size must not have shrunk and the first 64 bytes must match the data already
            // read; otherwise the log is treated as rotated or deleted.
            if (filename == "log/l_0.txt" || filename == "log/l_1.txt")
            {
                int prefixLength = Math.Min(64, bytes.Length);
                var firstBlock = read(filename, 0, (uint)prefixLength);
                if ((ulong)size(filename) < (ulong)total || firstBlock == null ||
                    firstBlock.Length != prefixLength || !bytes.Take(prefixLength).SequenceEqual(firstBlock))
                    throw new IOException("Logdatei wurde während des Lesens rotiert oder gelöscht. Bitte erneut öffnen.");
            }
            cancellation.ThrowIfCancellationRequested();
            return bytes;
        }
    }
}
