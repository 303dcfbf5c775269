/*
 * Keeps the variable-length extra data of documentation blocks in one fixed region of the device
 * configuration file and wires that region to the blocks that use it. Each DocSwitchBlock holds
 * its own record and stores the record's offset and length in UserData1. DesignerExtraDataStore
 * reads the region once, from a config image or from the device, and hands each block its slice.
 * PrepareForSave must run over all blocks before any write: it packs every record end to end and
 * rewrites the references. Then WritePreparedImage copies the region into an image, or
 * CommitDeviceWrite sends it to the device and verifies it by reading it back.
 * DesignerSwitchBlockFactory builds the right block subclass from a type or a 20-byte definition.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using valleLia.umsrSystem;

namespace valleLia.Blocks.Designer.DocBlock
{
    public sealed class DesignerExtraDataStore
    {
        /// <summary>
        /// The region spans 58100 to 65000 inclusive, which gives a capacity of 6901 bytes; offsets
        /// in block references are relative to StartAddress.
        /// </summary>
        public const int StartAddress = 58100;
        public const int EndAddress = 65000;
        public const int Capacity = EndAddress - StartAddress + 1;
        public const int MaximumRecordSize = 256;
        private const string ConfigFileName = "umsrconf.bin";
        private readonly umsrDevice device;
        /// <summary>
        /// Region buffer of Capacity bytes, shared by all blocks of the device. It stays null until
        /// first loaded or packed, and each later load reuses it.
        /// </summary>
        private byte[] bytes;
        /// <summary>
        /// Count of bytes in the buffer that came from a real source. Block references must end
        /// within this count.
        /// </summary>
        private int availableLength;
        private bool prepared;
        private bool pendingDeviceWrite;
        /// <summary>
        /// Set once any block has loaded from the region or it was packed. A save with no records
        /// then still rewrites the region, clearing it, instead of leaving old bytes in place.
        /// </summary>
        private bool ownsArea;

        public int UsedLength { get; private set; }
        public bool HasPendingDeviceWrite { get { return pendingDeviceWrite; } }
        public DesignerExtraDataStore(umsrDevice device)
        {
            this.device = device as umsrDevice ?? throw new ArgumentNullException(nameof(device));
        }

        public void Reset()
        {
            // Drops the cached region so the next load reads the source again, and clears any
            // prepared or pending write.
            bytes = null; availableLength = 0; prepared = false; pendingDeviceWrite = false;
            ownsArea = false; UsedLength = 0;
        }

        private void LoadImage(byte[] image)
        {
            if (image == null) throw new ArgumentNullException(nameof(image));
            // Only the first image is copied; later calls keep the buffer already loaded, even if
            // a different image is passed.
            if (bytes != null) return;
            // Takes as much of the region as the image actually holds; the rest stays zero. For
            // example, a 60000-byte image gives 1900 bytes of available data.
            bytes = new byte[Capacity]; availableLength = Math.Min(Capacity, Math.Max(0, image.Length - StartAddress));
            if (availableLength > 0) Buffer.BlockCopy(image, StartAddress, bytes, 0, availableLength);
        }

        public void LoadBlockFromConfigFile(DocSwitchBlock block, byte[] image)
        {
            LoadImage(image);
            LoadBlock(block);
        }

        public void LoadBlockFromDevice(DocSwitchBlock block)
        {
            if (bytes == null)
            {
                RequireConnection();
                // The checked cast throws an OverflowException if the reported file size does not
                // fit an int. A size of 0 is taken as a failed lookup.
                int configSize = checked((int)device.commands.umsr_FileGetfilesize(ConfigFileName));
                if (configSize == 0)
                    throw new IOException("Konfigurationsdatei konnte nicht ermittelt werden.");
                // Reads only the part of the region the file really contains, at most Capacity
                // bytes.
                int count = Math.Min(Capacity, Math.Max(0, configSize - StartAddress));
                byte[] loaded = new byte[Capacity];
                ReadDevice(loaded, count);
                // The buffer is assigned only after a full read succeeds, so a failed read leaves
                // the store unloaded and the next call retries.
                bytes = loaded;
                availableLength = count;
            }
            LoadBlock(block);
        }

        private void LoadBlock(DocSwitchBlock block)
        {
            if (block == null) throw new ArgumentNullException(nameof(block));
            int offset = block.AdditionalDataOffset;
            int length = block.AdditionalDataLength;
            // Rejects records over 256 bytes, references past the region, and non-empty references
            // that reach beyond the bytes actually loaded. An empty reference is accepted anywhere
            // inside the region.
            if (length > MaximumRecordSize || offset > Capacity || length > Capacity - offset ||
                (length > 0 && offset + length > availableLength))
                throw new InvalidDataException($"Ungültiger Zusatzdatenverweis für Designerblock {block.Id}.");
            byte[] data = new byte[length];
            if (length > 0) Buffer.BlockCopy(bytes, offset, data, 0, length);
            block.SetLoadedAdditionalData(data);
            ownsArea = true;
            // UsedLength tracks the furthest end of any loaded record.
            UsedLength = Math.Max(UsedLength, offset + length);
        }

        public void PrepareForSave(IEnumerable<DocSwitchBlock> blocks, bool forDevice)
        {
            if (blocks == null) throw new ArgumentNullException(nameof(blocks));
            // AdditionalData returns a copy, so the snapshot taken here cannot be changed by later
            // edits during packing.
            var records = blocks.Select(block => new { Block = block, Data = block.AdditionalData }).ToArray();
            // With no records and a region that was never loaded or packed, nothing is prepared
            // and the region in the image is left as it is.
            if (records.Length == 0 && !ownsArea)
            {
                prepared = false; pendingDeviceWrite = false; return;
            }
            int used = 0;
            foreach (var record in records)
            {
                if (record.Data.Length > MaximumRecordSize)
                    throw new InvalidDataException("Ein Dokumentationsdatensatz darf höchstens 256 Bytes enthalten.");
                // A block that still points to data but holds none was never loaded. Packing it
                // would drop its data, so saving stops instead.
                if (record.Data.Length == 0 && record.Block.AdditionalDataLength != 0)
                    throw new InvalidOperationException("Referenzierte Zusatzdaten müssen vor dem Speichern geladen werden.");
                used = checked(used + record.Data.Length);
            }
            if (used > Capacity)
                throw new InvalidOperationException($"Dokumentationsspeicher voll: {used} von {Capacity} Bytes benötigt.");
            // Records are packed from offset 0 with no gaps, and the rest of the region is zero.
            // For example, records of 10, 0 and 20 bytes get offsets 0, 10 and 10, and UsedLength
            // becomes 30.
            byte[] packedBytes = new byte[Capacity];
            int offset = 0;
            foreach (var record in records)
            {
                Buffer.BlockCopy(record.Data, 0, packedBytes, offset, record.Data.Length);
                offset += record.Data.Length;
            }
            offset = 0;
            // References are rewritten only after all size checks have passed, so a failed check
            // leaves every block's old reference unchanged.
            foreach (var record in records)
            {
                record.Block.SetAdditionalDataReference(offset, record.Data.Length);
                offset += record.Data.Length;
            }
            bytes = packedBytes; availableLength = Capacity; UsedLength = used; this.prepared = true; ownsArea = true;
            // A device write is armed only when the caller asks for it; CommitDeviceWrite does
            // nothing otherwise.
            pendingDeviceWrite = forDevice;
        }

        public void SaveBlockToConfigFile(byte[] image, ref int nextOffset)
        {
            // Each call copies the whole prepared region, so repeated calls for several blocks
            // write the same bytes.
            WritePreparedImage(image);
            // nextOffset receives the packed length relative to the region start, not an absolute
            // file position.
            nextOffset = UsedLength;
        }

        public void WritePreparedImage(byte[] image)
        {
            // Without a prior PrepareForSave this is a no-op, leaving the image region untouched.
            if (!prepared) return;
            // The image must contain index EndAddress, so it needs at least 65001 bytes.
            if (image == null || image.Length <= EndAddress)
                throw new InvalidDataException("Konfigurationsabbild ist für den Dokumentationsbereich zu kurz.");
            Buffer.BlockCopy(bytes, 0, image, StartAddress, Capacity);
        }

        public void RequirePreparedDeviceWrite()
        {
            // Block-level device writes only confirm that the shared region was packed for the
            // device; the transfer itself happens once in CommitDeviceWrite.
            if (!prepared || !pendingDeviceWrite)
                throw new InvalidOperationException("Zusatzdaten müssen vor der Geräteübertragung gemeinsam gepackt werden.");
        }

        public void CommitDeviceWrite()
        {
            if (!pendingDeviceWrite) return;
            RequireConnection();
            int packetSize = PacketSize;
            // Sends the full region, unused zero bytes included, in packets. With a packet size of
            // 4096 that is one packet of 4096 bytes and one of 2805.
            for (int offset = 0; offset < Capacity;)
            {
                int count = Math.Min(packetSize, Capacity - offset);
                byte[] payload = new byte[count];
                Buffer.BlockCopy(bytes, offset, payload, 0, count);
                device.commands.umsr_FileWriteConfigFileData(ConfigFileName, (uint)(StartAddress + offset), (uint)count, payload);
                offset += count;
            }
            // Reads back the whole region and compares it byte for byte. On a mismatch the pending
            // flag stays set, so the write can be retried.
            byte[] readback = new byte[Capacity];
            ReadDevice(readback, Capacity);
            if (!bytes.SequenceEqual(readback))
                throw new IOException("Dokumentationsdaten konnten nicht durch Zurücklesen bestätigt werden.");
            pendingDeviceWrite = false;
        }

        private int PacketSize
        {
            get
            {
                // Packets are capped at 4096 bytes and kept 32 bytes below the connection's send
                // limit; a limit of 1024 gives 992.
                int value = Math.Min(4096, device.connection.maximal_senddata_size - 32);
                if (value <= 0) throw new InvalidOperationException("Paketgröße reicht nicht für den Dateizugriff.");
                return value;
            }
        }

        private void ReadDevice(byte[] target, int length)
        {
            int packetSize = PacketSize;
            for (int offset = 0; offset < length;)
            {
                int count = Math.Min(packetSize, length - offset);
                byte[] response = device.commands.umsr_FileGetConfigFileData(ConfigFileName, (uint)(StartAddress + offset), (uint)count);
                // Each packet answer must have exactly the requested length; a short or missing
                // answer aborts the whole read.
                if (response == null || response.Length != count) throw new IOException("Unvollständige Dokumentationsdaten-Antwort.");
                Buffer.BlockCopy(response, 0, target, offset, count);
                offset += count;
            }
        }

        private void RequireConnection()
        {
            if (device.connection == null || device.commands == null)
                throw new InvalidOperationException("Kein Geräteinterface für die Dokumentationsdaten vorhanden.");
        }
    }
    public static class DesignerSwitchBlockFactory
    {
        /// <summary>
        /// Documentation types get their own subclasses; every other type gets a plain SwitchBlock.
        /// </summary>
        private static SwitchBlock CreateNew(umsrDevice device, byte id, DesignerItemType type)
        {
            switch (type)
            {
                case DesignerItemType.DocTitle: return new TitleSwitchBlock(device, id);
                case DesignerItemType.DocMessage: return new MessageSwitchBlock(device, id);
                case DesignerItemType.DocText: return new TextSwitchBlock(device, id);
                case DesignerItemType.DocNote: return new NoteSwitchBlock(device, id);
                case DesignerItemType.DocList: return new ListSwitchBlock(device, id);
                default: return new SwitchBlock(device, id, type);
            }
        }

        public static SwitchBlock Create(umsrDevice device, byte id, DesignerItemType type)
        {
            var block = CreateNew(device, id, type);
            // Lists and the integer, number and bit-integer output types start hidden in the app;
            // all other new blocks are shown.
            block.ShowInApp = type != DesignerItemType.DocList && type != DesignerItemType.OutIntValue &&
                              type != DesignerItemType.OutNumValue && type != DesignerItemType.OutBitIntValue;
            return block;
        }

        public static SwitchBlock Create(umsrDevice device, byte id, byte[] bytes)
        {
            // A stored block definition is exactly 20 bytes. Its type is the low 12 bits of the
            // first two bytes, and the upper 4 bits are ignored.
            if (bytes == null || bytes.Length != 20)
                throw new ArgumentException("Designerblock benötigt genau 20 Bytes.", nameof(bytes));
            DesignerItemType type = (DesignerItemType)
                (BitConverter.ToUInt16(bytes, 0) & 0x0FFF);
            switch (type)
            {
                case DesignerItemType.DocTitle: return new TitleSwitchBlock(device, id, bytes);
                case DesignerItemType.DocMessage: return new MessageSwitchBlock(device, id, bytes);
                case DesignerItemType.DocText: return new TextSwitchBlock(device, id, bytes);
                case DesignerItemType.DocNote: return new NoteSwitchBlock(device, id, bytes);
                case DesignerItemType.DocList: return new ListSwitchBlock(device, id, bytes);
                default: return new SwitchBlock(device, id, bytes);
            }
        }
    }

    public abstract class DocSwitchBlock : SwitchBlock
    {
        /// <summary>
        /// Holds the whole record, header included. It is never null; empty means the block has no
        /// extra data.
        /// </summary>
        private byte[] additionalData = System.Array.Empty<byte>();
        protected static readonly System.Text.Encoding Utf8 = new System.Text.UTF8Encoding(false, true);
        const int HeaderLength = 4;
        public byte[] AdditionalData
        {
            // Returns a copy so callers cannot change the stored record without going through the
            // setter.
            get { return (byte[])additionalData.Clone(); }
            set
            {
                if (value == null) throw new System.ArgumentNullException(nameof(value));
                if (value.Length > 256) throw new System.ArgumentException("Ein Dokumentationsdatensatz darf höchstens 256 Bytes enthalten.");
                additionalData = (byte[])value.Clone();
                // Clearing the data also clears the reference, so an empty block no longer counts
                // as holding unloaded data when saving.
                if (value.Length == 0) SetAdditionalDataReference(0, 0);
                IsConfEdit = true; NotifyContentChanged();
            }
        }
        /// <summary>
        /// UserData1 packs the reference with the offset in the low 16 bits and the length in the
        /// high 16 bits.
        /// </summary>
        public int AdditionalDataOffset { get { return UserData1 & 0xFFFF; } }
        public int AdditionalDataLength { get { return (UserData1 >> 16) & 0xFFFF; } }

        protected DocSwitchBlock(umsrDevice device, byte id, DesignerItemType type, int fontSize = 14) : base(device, id)
        {
            DesignerTyp = type;
            // BlockId 255 means not connected, which TryGetConnectedValue checks for. Every user
            // data field starts at 0, so a new block has no extra data reference.
            BlockId = 255; ValSel = 0; UserData1 = 0; UserData2 = 0; FontSize = fontSize;
            InitConnektionLists();
        }
        protected DocSwitchBlock(umsrDevice device, byte id, byte[] bytes) : base(device, id, bytes) { }

        /// <summary>
        /// A record is either empty or begins with a 4-byte header: version 1, this block's
        /// designer type, a flags byte and a zero byte.
        /// </summary>
        protected void ValidateRecord()
        {
            if (additionalData.Length == 0) return;
            if (additionalData.Length < HeaderLength || additionalData[0] != 1 ||
                additionalData[1] != (byte)DesignerTyp || additionalData[3] != 0)
                throw new InvalidDataException("Ungültiger Dokumentationsdatensatz.");
        }
        protected byte RecordFlags
        { get { ValidateRecord(); return additionalData.Length == 0 ? (byte)0 : additionalData[2]; } }
        protected byte[] ReadPayload()
        {
            ValidateRecord();
            if (additionalData.Length == 0) return System.Array.Empty<byte>();
            byte[] result = new byte[additionalData.Length - HeaderLength];
            System.Buffer.BlockCopy(additionalData, HeaderLength, result, 0, result.Length);
            return result;
        }
        /// <summary>
        /// The payload may be at most 252 bytes, so payload plus header fits the 256-byte record
        /// limit.
        /// </summary>
        protected void SetPayload(byte[] payload, byte flags = 0)
        {
            if (payload == null) throw new System.ArgumentNullException(nameof(payload));
            if (payload.Length > 252) throw new System.ArgumentException("Dokumentationsdaten benötigen mehr als 256 Bytes.");
            byte[] result = new byte[HeaderLength + payload.Length];
            result[0] = 1; result[1] = (byte)DesignerTyp; result[2] = flags;
            System.Buffer.BlockCopy(payload, 0, result, HeaderLength, payload.Length);
            AdditionalData = result;
        }
        public virtual string Text
        {
            // The encoder is built to throw on invalid bytes, so a record with invalid UTF-8 makes
            // the getter throw instead of returning replacement characters.
            get { return Utf8.GetString(ReadPayload()); }
            set
            {
                if (value == null) throw new System.ArgumentNullException(nameof(value));
                // Subclasses can reject text in ValidateText; the current flags are read back and
                // kept when the payload is replaced.
                ValidateText(value); SetPayload(Utf8.GetBytes(value), RecordFlags);
            }
        }
        protected virtual void ValidateText(string text) { }
        public int FontSize
        {
            // A stored 0 means no size was set, and 14 is used instead.
            get { return ViewSettings == 0 ? 14 : ViewSettings; }
            set
            {
                // Only sizes from 8 to 96 are accepted; the byte cast is therefore lossless.
                if (value < 8 || value > 96) throw new ArgumentOutOfRangeException(nameof(value));
                ViewSettings = (byte)value; IsConfEdit = true; OnPropertyChanged(nameof(FontSize));
            }
        }
        public virtual string DisplayText { get { return Text; } }
        public virtual bool IsVisible { get { return true; } }
        protected virtual void NotifyContentChanged()
        {
            OnPropertyChanged(nameof(AdditionalData)); OnPropertyChanged(nameof(Text));
            RefreshDisplayedValue();
        }
        public virtual void RefreshDisplayedValue()
        { OnPropertyChanged(nameof(DisplayText)); OnPropertyChanged(nameof(IsVisible)); }
        public override void PropertyChangedMonitoring() { RefreshDisplayedValue(); }
        /// <summary>
        /// Reads the current value of the output connected to this block as a double. It finds the
        /// source's out-connection whose InIndex equals ValSel and reads it as digital (1 or 0),
        /// float or integer, according to that connection.
        /// </summary>
        protected bool TryGetConnectedValue(out double value)
        {
            value = 0;
            if (BlockId == 255 || Device.BlockList == null) return false;
            umsrBlock source = ConBlock;
            if (source == null || source.OutConnectionList == null) return false;
            var connection = source.OutConnectionList.FirstOrDefault(c => c.InIndex == ValSel);
            if (connection == null) return false;
            bool hasValue;
            if (connection.DataType == BlockConnectionDataTyp.dig_type)
            {
                bool b = false; hasValue = source.GetConValue(ValSel, ref b); value = b ? 1 : 0;
            }
            else if (connection.IsFloatValue)
            {
                float f = 0f; hasValue = source.GetConValue(ValSel, ref f); value = f;
            }
            else
            {
                int i = 0; hasValue = source.GetConValue(ValSel, ref i); value = i;
            }
            // Fails when the source gives no value or when the value is NaN or infinite.
            return hasValue && !double.IsNaN(value) && !double.IsInfinity(value);
        }

        internal void SetAdditionalDataReference(int offset, int length)
        {
            // Each part must fit 16 bits; for example, offset 10 and length 20 are stored as
            // 0x0014000A.
            if (offset < 0 || offset > 0xFFFF || length < 0 || length > 0xFFFF)
                throw new ArgumentOutOfRangeException();
            UserData1 = offset | (length << 16);
        }
        /// <summary>
        /// Unlike the AdditionalData setter, this does not mark the block as edited, since the data
        /// comes straight from storage.
        /// </summary>
        internal void SetLoadedAdditionalData(byte[] data)
        {
            additionalData = (byte[])data.Clone();
            NotifyContentChanged();
        }
        public override void LoadAdditionalDataFromConfigFile(byte[] configImage)
        { Device.DesignerExtraDataStore.LoadBlockFromConfigFile(this, configImage); }
        public override void SaveAdditionalDataToConfigFile(byte[] configImage, ref int nextOffset)
        { Device.DesignerExtraDataStore.SaveBlockToConfigFile(configImage, ref nextOffset); }
        public override void LoadAdditionalDataFromDevice()
        { Device.DesignerExtraDataStore.LoadBlockFromDevice(this); }
        /// <summary>
        /// Only checks that the shared region was packed; the bytes are sent later by the store's
        /// CommitDeviceWrite.
        /// </summary>
        public override void WriteAdditionalDataToDevice()
        { Device.DesignerExtraDataStore.RequirePreparedDeviceWrite(); }
    }
}
