using valleLia.Blocks.Designer;

namespace mitedex;

/// <summary>
/// 1 行内の 1 つの枠（スロットの占有単位）を表します。
/// 枠は Block（DocSwitchBlock ならドキュメントとして描画）と
/// 表示モード、幅 (WidthUnits スロット分)、高さを持ちます。
/// </summary>
public sealed class CLControlCell
{
    /// <summary>この枠に収めるブロック。</summary>
    public SwitchBlock Block { get; init; } = null!;

    /// <summary>表示モード。</summary>
    public CLDesignerItemMode Mode { get; init; }

    /// <summary>枠が占有するスロット数。</summary>
    public int WidthUnits { get; set; } = 1;

    /// <summary>枠の高さ。</summary>
    public double Height { get; set; } = 100;
}
