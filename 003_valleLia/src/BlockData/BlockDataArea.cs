/*
 * Models one fixed-size BlockData area held in a single byte buffer: the first 64 bytes form a
 * little-endian header and the rest is payload, while BlockDataFormat supplies the sizes and the
 * file arithmetic that places areas after a fixed base offset. An area is first built from its
 * header alone so it can be listed. Load then supplies the full 8192 bytes and takes the snapshot
 * that IsModified, Discard and MarkSaved compare against or restore. Every method that reads the
 * payload or edits the area refuses to run before Load. A non-free header with a bad magic, length
 * or label is rejected both at construction and on load.
 */
namespace valleLia.BlockData
{
    using System;
    using System.Buffers.Binary;
    using System.IO;
    using System.Linq;
    using System.Text;

    /// <summary>One BlockData area: 64-byte header plus 8128-byte payload.</summary>
    public sealed class BlockDataArea
    {
        /// <summary>
        /// Strict UTF-8 without a byte-order mark, so invalid label bytes throw instead of being
        /// replaced; ValidateHeader relies on this.
        /// </summary>
        static readonly UTF8Encoding Utf8 = new UTF8Encoding(false, true);

        /// <summary>
        /// Starts all zero, so an area built from a header alone has a zero payload until Load
        /// replaces the whole buffer.
        /// </summary>
        byte[] bytes = new byte[BlockDataFormat.AreaSize];
        /// <summary>
        /// Snapshot taken by Load and MarkSaved; it is null until the first Load, which is why
        /// IsModified checks IsLoaded first.
        /// </summary>
        byte[] original;

        public ushort Index { get; }
        public bool IsLoaded { get; private set; }
        public bool IsModified => IsLoaded && !bytes.SequenceEqual(original);

        /// <summary>An all-zero first header (including type, zero length and empty label) is free.</summary>
        public bool IsFree => bytes.Take(BlockDataFormat.HeaderSize).All(b => b == 0);
        /// <summary>
        /// Free areas count as supported; otherwise magic, header version and a defined type must
        /// all match, and SetMetadata and SetPayload refuse anything else.
        /// </summary>
        public bool IsSupported => IsFree || (Read32(0) == BlockDataFormat.Magic && Read16(4) == BlockDataFormat.HeaderVersion && Enum.IsDefined(typeof(BlockDataType), Type));

        /// <summary>Unknown readable future values are reported here and displayed, but not writable.</summary>
        public BlockDataType Type => IsFree ? BlockDataType.Free : (BlockDataType)Read16(6);
        public uint PayloadLength => IsFree ? 0 : Read32(8);
        public ushort DataVersion => IsFree ? (ushort)0 : Read16(44);
        public string Label
        {
            get
            {
                if (IsFree) return "";
                // The label field spans bytes 12 to 43 and must contain a zero, so a stored label
                // holds at most 31 bytes.
                int terminator = Array.IndexOf(bytes, (byte)0, 12, 32);
                if (terminator < 0) throw new InvalidDataException("Der Kurzbezeichner ist nicht nullterminiert.");
                return Utf8.GetString(bytes, 12, terminator - 12);
            }
        }

        public string DisplayName => $"{Index}  ·  {Type}  ·  {Label}" + (IsModified ? " *" : "");

        public BlockDataArea(ushort index, byte[] header)
        {
            // Only the header is copied; ValidateHeader then throws for a non-free header with a
            // wrong magic, a length above 8128 or a bad label.
            if (header == null || header.Length != BlockDataFormat.HeaderSize) throw new ArgumentException("Ein Header muss genau 64 Byte enthalten.");
            Index = index;
            Buffer.BlockCopy(header, 0, bytes, 0, header.Length);
            ValidateHeader();
        }

        public void Load(byte[] data)
        {
            if (data == null || data.Length != BlockDataFormat.AreaSize) throw new ArgumentException("Ein Bereich muss genau 8192 Byte enthalten.");
            // Cloned so later changes to the caller's array don't alter the area; validation runs
            // before the snapshot is taken and IsLoaded is set.
            bytes = (byte[])data.Clone();
            ValidateHeader();
            original = (byte[])bytes.Clone();
            IsLoaded = true;
        }

        void ValidateHeader()
        {
            // Header version and type aren't checked here, so an unknown header still loads and is
            // only blocked from writing through IsSupported.
            if (IsFree) return;
            if (Read32(0) != BlockDataFormat.Magic) throw new InvalidDataException("Ungültige Block-Daten-Kennung.");
            if (PayloadLength > BlockDataFormat.PayloadSize) throw new InvalidDataException("Ungültige Nutzdatenlänge.");
            // Reading Label throws for a missing terminator or invalid UTF-8.
            _ = Label;
        }

        public void SetMetadata(BlockDataType type, string label, uint length, ushort version = 1)
        {
            RequireLoaded();
            if (!IsSupported) throw new InvalidOperationException("Unbekannte Formate werden nur gelesen.");
            if (!Enum.IsDefined(typeof(BlockDataType), type)) throw new ArgumentException("Unbekannter Typ.");
            // Type zero is refused here; an area is freed only through Clear, which zeroes the
            // whole area.
            if ((ushort)type == 0) throw new InvalidOperationException("Zum Freigeben den Bereich leeren.");
            byte[] name = Utf8.GetBytes(label ?? "");
            // The 31-byte limit leaves room for the terminator in the 32-byte field; a label with
            // ten characters, two of them umlauts, encodes to 12 bytes and passes.
            if (name.Length >= 32 || Array.IndexOf(name, (byte)0) >= 0) throw new ArgumentException("Der Kurzbezeichner darf höchstens 31 UTF-8-Bytes enthalten.");
            if (length > BlockDataFormat.PayloadSize) throw new ArgumentOutOfRangeException(nameof(length));
            // A free area has no magic yet, so the whole known header is written; bytes 46 to 63
            // keep whatever they held.
            BinaryPrimitives.WriteUInt32LittleEndian(bytes.AsSpan(0), BlockDataFormat.Magic);
            BinaryPrimitives.WriteUInt16LittleEndian(bytes.AsSpan(4), BlockDataFormat.HeaderVersion);
            BinaryPrimitives.WriteUInt16LittleEndian(bytes.AsSpan(6), (ushort)type);
            BinaryPrimitives.WriteUInt32LittleEndian(bytes.AsSpan(8), length);
            // Clearing the full field first drops the tail of a longer previous label and puts the
            // terminator in place.
            Array.Clear(bytes, 12, 32); Buffer.BlockCopy(name, 0, bytes, 12, name.Length);
            BinaryPrimitives.WriteUInt16LittleEndian(bytes.AsSpan(44), version);
        }

        public byte[] GetPayload() { RequireLoaded(); return bytes.Skip(BlockDataFormat.HeaderSize).ToArray(); }

        public void SetPayload(byte[] data)
        {
            RequireLoaded();
            if (!IsSupported) throw new InvalidOperationException("Unbekannte Formate werden nur gelesen.");
            if (data == null || data.Length != BlockDataFormat.PayloadSize) throw new ArgumentException("Nutzdatenlänge.");
            // PayloadLength in the header is not changed here; it is set through SetMetadata.
            Buffer.BlockCopy(data, 0, bytes, BlockDataFormat.HeaderSize, data.Length);
        }

        /// <summary>
        /// Zeroing the header makes IsFree true, so Type, Label and PayloadLength then read as
        /// free.
        /// </summary>
        public void Clear() { RequireLoaded(); Array.Clear(bytes, 0, bytes.Length); }
        /// <summary>
        /// Restores the bytes from the last Load or MarkSaved.
        /// </summary>
        public void Discard() { RequireLoaded(); bytes = (byte[])original.Clone(); }
        public byte[] GetBytes() { RequireLoaded(); return (byte[])bytes.Clone(); }
        /// <summary>
        /// After saving, the current bytes become the new baseline, so IsModified turns false.
        /// </summary>
        public void MarkSaved() { RequireLoaded(); original = (byte[])bytes.Clone(); }

        void RequireLoaded() { if (!IsLoaded) throw new InvalidOperationException("Bereich zuerst laden."); }
        ushort Read16(int offset) => BinaryPrimitives.ReadUInt16LittleEndian(bytes.AsSpan(offset));
        uint Read32(int offset) => BinaryPrimitives.ReadUInt32LittleEndian(bytes.AsSpan(offset));
    }

    public static class BlockDataFormat
    {
        /// <summary>
        /// HeaderSize plus PayloadSize equals AreaSize (64 + 8128 = 8192), and LabelCapacity
        /// matches the 32-byte label field at offset 12.
        /// </summary>
        public const int BaseOffset = 0x00010000, AreaSize = 8192, HeaderSize = 64, PayloadSize = 8128, InitialCount = 8, LabelCapacity = 32;
        public const byte MinimumFirmwareVersion = 9;
        public const uint Magic = 0x44424C43; // "CLBD"
        public const ushort HeaderVersion = 1;

        /// <summary>Returns the byte offset of an area (0x10000, then 0x12000, ...).</summary>
        public static int GetOffset(ushort index) => checked(BaseOffset + index * AreaSize);

        /// <summary>Validates and returns the number of valid full additional areas. Absent area 0 is valid.</summary>
        public static int GetAreaCount(int fileLength)
        {
            // A file that ends at or before the base offset has no areas, not even area 0.
            if (fileLength <= BaseOffset) return 0;
            if ((fileLength - BaseOffset) % AreaSize != 0) throw new InvalidDataException("Der Zusatzbereich der Konfiguration ist abgeschnitten.");
            // Example: a file of 0x10000 + 3 × 8192 bytes yields 3, while one byte more fails the
            // remainder check above.
            int count = (fileLength - BaseOffset) / AreaSize;
            // Capping at 65535 keeps every area index within the ushort used by GetOffset and
            // BlockDataArea.
            if (count > 65535) throw new InvalidDataException("Zu viele Block-Daten-Bereiche.");
            return count;
        }
    }
}
