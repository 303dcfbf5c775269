/*
 * Defines concrete document blocks built on DocSwitchBlock, each passing its DesignerItemType and
 * a fixed number to the base or rebuilding itself from stored bytes. The list block stores its
 * entries as a count byte followed by length-prefixed UTF-8 strings, and it shows the entry picked
 * by the connected value. The message block becomes visible on any non-zero connected value. The
 * note block keeps its expanded state in bit 0 of the record flags. The title block puts the
 * connected value into a single {ValN.M} placeholder.
 */
namespace valleLia.Blocks.Designer.DocBlock
{
	using System;
    using System.Buffers.Binary;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;

    using valleLia.BlockData;
    using valleLia.umsrSystem;

    public class ListSwitchBlock : DocSwitchBlock
    {
        public ListSwitchBlock(umsrDevice device) : this(device, 0) { }
        public ListSwitchBlock(umsrDevice device, byte id) : base(device, id, DesignerItemType.DocList, 14) { }
        public ListSwitchBlock(umsrDevice device, byte id, byte[] bytes) : base(device, id, bytes) { }

        public IReadOnlyList<string> Entries
        {
            get
            {
                var bytes = ReadPayload();
                var result = new List<string>();
                // An empty payload reads as no entries, although SetEntries writes a single 0 byte
                // for that case.
                if (bytes.Length == 0) return result.AsReadOnly();
                // Byte 0 is the count, then each entry is one length byte and that many UTF-8
                // bytes; the entries "ab" and "c" are stored as 2, 2, 'a', 'b', 1, 'c'.
                int offset = 1;
                for (int i = 0; i < bytes[0]; i++)
                {
                    // Every length byte and text is bounds-checked, so a count larger than the
                    // stored entries throws instead of reading past the end.
                    if (offset >= bytes.Length) throw new InvalidDataException("Abgeschnittene Textliste.");
                    int length = bytes[offset++];
                    if (length > bytes.Length - offset) throw new InvalidDataException("Abgeschnittener Listentext.");
                    string text = Utf8.GetString(bytes, offset, length);
                    if (text.Contains('\r') || text.Contains('\n')) throw new InvalidDataException("Listentext muss einzeilig sein.");
                    result.Add(text);
                    offset += length;
                }
                // Bytes left over after the counted entries also make the payload invalid.
                if (offset != bytes.Length) throw new InvalidDataException("Ungültige Textlistenlänge.");
                return result.AsReadOnly();
            }
        }

        public void SetEntries(IEnumerable<string> entries)
        {
            if (entries == null) throw new ArgumentNullException(nameof(entries));
            var values = entries.ToArray();
            // The count and every length must fit in one byte, so there can be at most 255 entries
            // of at most 255 UTF-8 bytes each.
            if (values.Length > 255) throw new ArgumentException("Zu viele Listeneinträge.");
            var payload = new List<byte> { (byte)values.Length };
            foreach (string value in values)
            {
                // Line breaks are refused because Text joins entries with newlines and would split
                // such an entry apart again.
                if (value == null || value.Contains('\r') || value.Contains('\n')) throw new ArgumentException("Listentexte müssen einzeilig sein.");
                byte[] text = Utf8.GetBytes(value);
                if (text.Length > 255) throw new ArgumentException("Listeneintrag zu lang.");
                payload.Add((byte)text.Length);
                payload.AddRange(text);
            }
            SetPayload(payload.ToArray());
            OnPropertyChanged(nameof(Entries));
        }

        public override string Text
        {
            get => string.Join("\n", Entries);
            set
            {
                if (value == null) throw new ArgumentNullException(nameof(value));
                // CRLF is normalized first; an empty string becomes no entries because Split would
                // return one empty entry, and a lone carriage return left over is refused by
                // SetEntries.
                SetEntries(value.Length == 0 ? Array.Empty<string>() : value.Replace("\r\n", "\n").Split('\n'));
            }
        }

        public int SelectedIndex
        {
            get
            {
                int count = Entries.Count;
                // -1 means nothing is selected, either because there are no entries or because
                // there is no connected value.
                if (count == 0 || !TryGetConnectedValue(out double value)) return -1;
                // Out-of-range values are clamped and fractions truncated: with three entries, -2
                // gives 0, 1.7 gives 1 and 5 gives 2.
                if (value < 0) return 0;
                if (value >= count) return count - 1;
                return (int)Math.Truncate(value);
            }
        }

        /// <summary>
        /// Shows "???" both when nothing is selected and when the selected entry is empty.
        /// </summary>
        public override string DisplayText => SelectedIndex is var index && index >= 0 ? Entries[index] is { Length: > 0 } text ? text : "???" : "???";
        /// <summary>
        /// A content change replaces the payload, so Entries is announced as well.
        /// </summary>
        protected override void NotifyContentChanged() { base.NotifyContentChanged(); OnPropertyChanged(nameof(Entries)); }
        /// <summary>
        /// A new connected value can move the selection, so SelectedIndex is announced too.
        /// </summary>
        public override void RefreshDisplayedValue() { base.RefreshDisplayedValue(); OnPropertyChanged(nameof(SelectedIndex)); }
    }

    public class MessageSwitchBlock : DocSwitchBlock
    {
        public MessageSwitchBlock(umsrDevice device) : this(device, 0) { }
        public MessageSwitchBlock(umsrDevice device, byte id) : base(device, id, DesignerItemType.DocMessage, 14) { }
        public MessageSwitchBlock(umsrDevice device, byte id, byte[] bytes) : base(device, id, bytes) { }

        // Every non-zero value of the selected field shows the whole block.
        public override bool IsVisible => TryGetConnectedValue(out double value) && value != 0;
    }

    public class NoteSwitchBlock : DocSwitchBlock
    {
        /// <summary>
        /// The new modifier hides a base member of the same name, so code reading it through the
        /// base type gets the base value.
        /// </summary>
        public new const uint BackgroundColor = 0xFFFFF9C4;

        public NoteSwitchBlock(umsrDevice device) : this(device, 0) { }
        public NoteSwitchBlock(umsrDevice device, byte id) : base(device, id, DesignerItemType.DocNote, 14) { }
        public NoteSwitchBlock(umsrDevice device, byte id, byte[] bytes) : base(device, id, bytes) { }

        /// <summary>
        /// The expanded flag is stored with the content, so a content change is also announced as a
        /// possible change of IsExpanded.
        /// </summary>
        protected override void NotifyContentChanged() { base.NotifyContentChanged(); OnPropertyChanged(nameof(IsExpanded)); }

        public bool IsExpanded
        {
            // Expanded is bit 0 of RecordFlags.
            get => (RecordFlags & 0x01) != 0;
            // The current payload is written back unchanged together with the new flag byte.
            set { SetPayload(ReadPayload(), (byte)(value ? 0x01 : 0x00)); OnPropertyChanged(nameof(IsExpanded)); }
        }

        public void ToggleExpanded() => IsExpanded = !IsExpanded;
    }

    public class TextSwitchBlock : DocSwitchBlock
    {
        public TextSwitchBlock(umsrDevice device) : this(device, 0) { }
        public TextSwitchBlock(umsrDevice device, byte id) : base(device, id, DesignerItemType.DocText, 14) { }
        public TextSwitchBlock(umsrDevice device, byte id, byte[] bytes) : base(device, id, bytes) { }
    }

    public class TitleSwitchBlock : DocSwitchBlock
    {
        /// <summary>
        /// Matches {Val&lt;digits&gt;.&lt;digits&gt;}, such as {Val3.2}; ValidateText checks the
        /// digit counts.
        /// </summary>
        static readonly Regex Placeholder = new(@"\{Val([0-9]+)\.([0-9]+)\}", RegexOptions.CultureInvariant);
        public TitleSwitchBlock(umsrDevice device) : this(device, 0) { }
        public TitleSwitchBlock(umsrDevice device, byte id) : base(device, id, DesignerItemType.DocTitle, 24) { }
        public TitleSwitchBlock(umsrDevice device, byte id, byte[] bytes) : base(device, id, bytes) { }

        protected override void ValidateText(string text)
        {
            var matches = Placeholder.Matches(text);
            // After the one valid match is removed, any remaining "{Val" marks a malformed
            // placeholder such as "{Val3}"; with no match, any "{Val" at all is refused.
            if (matches.Count > 1 || text.Replace(matches.Count == 1 ? matches[0].Value : "\0", "").Contains("{Val")) throw new ArgumentException("Höchstens ein Platzhalter im Format {Val3.2} ist erlaubt.");
            // TryParse also fails on digit strings too long for int, so those are refused just
            // like counts above 16 or 9.
            if (matches.Count == 1 && (!int.TryParse(matches[0].Groups[1].Value, out int @int) || @int > 16 || !int.TryParse(matches[0].Groups[2].Value, out int @decimal) || @decimal > 9))
                throw new ArgumentException("Platzhalter: 0..16 Vorkommastellen und 0..9 Nachkommastellen.");
        }

        public string FormatText(double value, CultureInfo culture = null)
        {
            string text = Text;
            // Validating first ensures the int.Parse calls below see at most one well-formed
            // placeholder.
            ValidateText(text);
            return Placeholder.Replace(text, match =>
            {
                int @int = int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
                int @decimal = int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture);
                // Example: {Val3.2} builds "000.00", so 7.456 prints as "007.46", with a comma in
                // cultures that use one; {Val0.0} still gives "0".
                string format = new string('0', Math.Max(1, @int)) + (@decimal == 0 ? "" : "." + new string('0', @decimal));
                // Non-finite values print "?" in place of the placeholder, and the rest of the
                // text stays.
                return double.IsNaN(value) || double.IsInfinity(value) ? "?" : value.ToString(format, culture ?? CultureInfo.CurrentCulture);
            });
        }

        /// <summary>
        /// Without a connected value NaN is passed, so the placeholder shows "?".
        /// </summary>
        public override string DisplayText => FormatText(TryGetConnectedValue(out double value) ? value : double.NaN);
    }
}
