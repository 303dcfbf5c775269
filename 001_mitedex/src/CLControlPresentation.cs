/*
 * Computes layout sizes, colors and cleaned text for control cells, and groups bound controls into
 * rows so that a numeric input shares a row with its single matching numeric output. CLControlRow
 * takes its height from its tallest cell, or 0 when it has no cells.
 */
namespace mitedex;

using System.Linq;
using System.Runtime.InteropServices;
using valleLia.Blocks.Designer;

internal static class CLControlPresentation
{
    public const double CellHeight = 88, TallHeight = 168, Gap = 8, CollapsedNoteHeight = 44;

    public static readonly string[] SignalColors =
        ["#00FFFF", "#0000FF", "#7FFF00", "#6495ED", "#00BFFF", "#FF00FF", "#FF0000", "#00FF00",
         "#C0C0C0", "#FFFAFA", "#FFFF00", "#FF4500", "#FF1493", "#90EE90", "#E0FFFF", "#FF00FF"];

    public static double HeightFor(string type) => type switch
    {
        "OutPosition" or "OutPercentValue" or "OutBarIndicator" or "OutRotate" => 128,
        "InNumSliderValue" => 96,
        "OutDiagram" or "OutAnalogGauge" => TallHeight,
        _ => CellHeight,
    };

    public static bool IsInput(string type) => type is "Switch" or "Pushbutton" || type.StartsWith("In", StringComparison.Ordinal);
    public static bool IsTall(string type) => type is "OutPercentValue" or "OutBarIndicator" or "OutDiagram" or "OutAnalogGauge" or "OutPosition" or "OutRotate";

    /// <summary>
    /// Only the remainder below 1000 counts, so 1250 gives 250/1000 of a turn, which is 90 degrees;
    /// negative positions yield negative angles.
    /// </summary>
    public static double RotationDegrees(int position) => position % 1000 / 1000.0 * 360;

    public static double Fraction(double value, double min, double max)
        => double.IsFinite(value) && max > min ? Math.Clamp((value - min) / (max - min), 0, 1) : 0;

    public static string CleanText(string text)
    {
        return new string((text ?? "").Where(c => !char.IsControl(c) && c != '\uFFFD').ToArray());
    }

    /// <summary>
    /// Red falls and green rises across the range. For 25 the fraction is 0.25, giving red 255 and
    /// green 128. At 50 both are 255, and values outside 0 to 100 clamp to the ends.
    /// </summary>
    public static (int Red, int Green) PercentColor(double value)
    {
        var fraction = Fraction(value, 0, 100);
        return ((int)Math.Round(Math.Min(1, 2 * (1 - fraction)) * 255),
                (int)Math.Round(Math.Min(1, 2 * fraction) * 255));
    }

    /// <summary>
    /// Hidden documents take no space and collapsed notes take a fixed height. Otherwise the width
    /// is split into columns 0.7 of the font wide, and the text needing the most wrapped lines sets
    /// the height. With font 14 and width 280 there are 28 columns, so a 60-character line takes 3
    /// lines.
    /// </summary>
    public static double DocumentHeight(IEnumerable<string> texts, double font, double width,
        bool title, bool note, bool expanded, bool source, bool visible)
    {
        if (!visible) return 0;
        if (note && !expanded) return CollapsedNoteHeight;
        font = Math.Clamp(font, 10, 48);
        var columns = Math.Max(1, (int)(Math.Max(1, width) / (font * 0.7)));
        var lines = texts.Select(text => (text ?? "").Replace("\r", "").Split('\n')
            .Sum(line => Math.Max(1, (int)Math.Ceiling(line.Length / (double)columns)))).DefaultIfEmpty(1).Max();
        return Math.Max(title ? 54 : CellHeight, 24 + lines * font * 1.6 + (note ? 48 : 0) + (source ? 20 : 0));
    }

    /// <summary>
    /// Bits 4 and 5 of settings pick the width, so 0x20 gives 0.6.
    /// </summary>
    public static double SignalWidth(int settings) => new[] { 0.4, 0.2, 0.6, 1.0 }[(settings >> 4) & 3];

    /// <summary>
    /// A connected InNumValue and OutNumValue on the same block (0 to 249) and sheet are paired
    /// only when each is the sole one of its type there. The output then joins the input's row and
    /// is skipped at its own index. Items A (input, block 3), B and C (output, block 3) give rows
    /// [A, C] and [B].
    /// </summary>
    public static List<List<T>> Arrange<T>(IReadOnlyList<T> items, Func<T, Binding> binding)
    {
        var numericPairs = items.Select((item, index) => (item, index, binding: binding(item)))
            .Where(x => x.binding.Connected && x.binding.Block is >= 0 and < 250
                && x.binding.Type is "InNumValue" or "OutNumValue")
            .GroupBy(x => (x.binding.Block, x.binding.Sheet));
        var pair = new Dictionary<int, int>();
        var submitted = new HashSet<int>();
        foreach (var group in numericPairs)
        {
            var inputs = group.Where(x => x.binding.Type == "InNumValue").ToArray();
            var outputs = group.Where(x => x.binding.Type == "OutNumValue").ToArray();
            if (inputs.Length == 1 && outputs.Length == 1)
            {
                pair[inputs[0].index] = outputs[0].index;
                submitted.Add(outputs[0].index);
            }
        }

        var rows = new List<List<T>>();
        for (var index = 0; index < items.Count; index++)
        {
            if (submitted.Contains(index)) continue;
            rows.Add(pair.TryGetValue(index, out var output) ? [items[index], items[output]] : [items[index]]);
        }
        return rows;
    }

    internal readonly record struct Binding(int Block, int Sheet, string Type, bool Connected);
}

public sealed class CLControlRow
{
    public int Capacity { get; init; } = 2;
    public List<CLControlCell> Cells { get; } = [];
    public int UsedUnits => Cells.Sum(c => c.WidthUnits);
    public double Height => Cells.Count == 0 ? 0 : Cells.Max(c => c.Height);
}
