/*
 * Builds a view for a documentation block from up to three parts: a source line for DocTitle and
 * DocList types, an expand button for notes, and the wrapped text. It listens to the block's
 * PropertyChanged only between Loaded and Unloaded, and marshals changes onto the UI thread before
 * calling Refresh. Refresh syncs text and visibility. It also computes a height through
 * GetStableHeight and reports it through LayoutHeightChanged. Note expansion is kept per block in
 * a weak table, so it survives the view being recreated.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using valleLia.Blocks.Designer;
using valleLia.Blocks.Designer.DocBlock;

namespace mitedex;

/// <summary>Render-only Ansicht für Titel und Standard-Info; berührt keine Pinlogik.</summary>
public sealed class CLDocumentationView : ContentView
{
    /// <summary>
    /// Keyed weakly by block: an entry lives as long as its block, and every view of the same block
    /// shares one NoteState.
    /// </summary>
    private static readonly ConditionalWeakTable<DocSwitchBlock, NoteState> NoteStates = new();
    private sealed class NoteState { public bool Expanded; }
    private readonly DocSwitchBlock _block;
    private readonly Label _text;
    private readonly Label? _source;
    private readonly Button? _noteButton;
    private readonly NoteState _noteState;
    /// <summary>
    /// Text width used for height measuring. It starts at 300 until OnSizeAllocated supplies the
    /// real width minus the 12+12 horizontal padding.
    /// </summary>
    private double _measureWidth = 300;
    /// <summary>
    /// Starting at −1 makes the first Refresh publish a height, as long as DocumentHeight returns a
    /// non-negative value.
    /// </summary>
    private double _lastHeight = -1;
    private bool _active;
    private bool _released;

    internal event EventHandler<double>? LayoutHeightChanged;

    public CLDocumentationView(DocSwitchBlock block)
    {
        _block = block;
        // The block's IsExpanded is read only when the table first creates the entry. Later
        // toggles live only in NoteState.
        _noteState = NoteStates.GetValue(block, b => new NoteState { Expanded = b is NoteSwitchBlock note && note.IsExpanded });
        // Font size is clamped to 10..48 whatever the block holds.
        _text = new Label
        {
            FontSize = Math.Clamp(block.FontSize, 10, 48),
            TextColor = Color.FromArgb("#1F2933"),
            LineBreakMode = LineBreakMode.WordWrap,
            FontAttributes = block is TitleSwitchBlock
                ? FontAttributes.Bold
                : FontAttributes.None
        };
        var body = new VerticalStackLayout { Spacing = 6 };
        // Matches on the type's name text, and GetStableHeight uses the same test, so the two stay
        // consistent.
        if (block.DesignerTyp.ToString() is "DocTitle" or "DocList")
        {
            _source = new Label
            {
                FontSize = 12,
                TextColor = Color.FromArgb("#667085"),
                LineBreakMode = LineBreakMode.TailTruncation
            };
            body.Children.Add(_source);
        }
        if (block is NoteSwitchBlock)
        {
            _noteButton = new Button
            {
                HorizontalOptions = LayoutOptions.Start,
                BackgroundColor = Colors.Transparent,
                TextColor = Color.FromArgb("#1F2933"),
                Padding = new Thickness(6, 2),
                MinimumHeightRequest = 0,
                HeightRequest = 32,
                FontSize = 16
            };
            _noteButton.Clicked += ToggleNote;
            body.Children.Add(_noteButton);
        }
        body.Children.Add(_text);
        Content = new Border
        {
            Padding = block is NoteSwitchBlock ? new Thickness(12, 6) : new Thickness(12, 10),
            BackgroundColor = block is NoteSwitchBlock ? Color.FromArgb("#FFF9C4") : Colors.White,
            StrokeThickness = 0,
            Content = body
        };
        // Refresh fills the view right away, but the block subscription waits for Loaded so an
        // unattached view holds no handler.
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
        Refresh();
    }

    private void ToggleNote(object? sender, EventArgs e)
    {
        _noteState.Expanded = !_noteState.Expanded;
        Refresh();
    }

    private void OnLoaded(object? sender, EventArgs e)
    {
        // Prevents a double subscription if Loaded fires twice, and any resubscription after
        // ReleaseResources.
        if (_released || _active) return;
        _active = true;
        _block.PropertyChanged += OnBlockChanged;
        Refresh();
    }

    private void OnUnloaded(object? sender, EventArgs e)
    {
        _active = false;
        _block.PropertyChanged -= OnBlockChanged;
    }

    private void OnBlockChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (!_active || _released) return;
        // The flags are checked again inside the dispatched action because the view may unload or
        // be released before it runs.
        if (Dispatcher.IsDispatchRequired)
            Dispatcher.Dispatch(() => { if (_active && !_released) Refresh(); });
        else
            Refresh();
    }

    internal static double GetStableHeight(DocSwitchBlock block, double width)
    {
        // Static so callers can get a height without a view. It shares the same NoteState lookup
        // as the view.
        var expanded = NoteStates.GetValue(block, b => new NoteState { Expanded = b is NoteSwitchBlock note && note.IsExpanded }).Expanded;
        var sourceLine = block.DesignerTyp.ToString() is "DocTitle" or "DocList";
        // Lists measure each entry. Other blocks measure their single Text.
        var documentLines = block is ListSwitchBlock list ? list.Entries : [block.Text];
        return CLControlPresentation.DocumentHeight(documentLines, block.FontSize, width,
            block is TitleSwitchBlock, block is NoteSwitchBlock, expanded,
            sourceLine && !string.IsNullOrWhiteSpace(block.ConBlock?.MetaInfo?.Name), block.IsVisible);
    }

    private void Refresh()
    {
        var visible = _block.IsVisible;
        if (Content is not null)
        {
            // A hidden block keeps its slot: it is transparent and ignores input rather than
            // collapsing.
            Content.Opacity = visible ? 1 : 0;
            Content.InputTransparent = !visible;
        }

        if (_source is not null)
        {
            _source.Text = CLControlPresentation.CleanText(_block.ConBlock?.MetaInfo?.Name).Trim();
            _source.IsVisible = !string.IsNullOrWhiteSpace(_source.Text);
        }
        var stableHeight = GetStableHeight(_block, _measureWidth);
        // Ignoring changes of 0.5 or less keeps tiny measuring differences from resetting
        // HeightRequest and raising the event again.
        if (Math.Abs(stableHeight - _lastHeight) > .5)
        {
            _lastHeight = stableHeight;
            HeightRequest = stableHeight;
            LayoutHeightChanged?.Invoke(this, stableHeight);
        }
        var text = _block.DisplayText;
        if (_text.Text != text)
            _text.Text = text;
        // A collapsed note shows only its button. Non-note blocks always show the text.
        _text.IsVisible = _noteButton is null || _noteState.Expanded;
        if (_noteButton is not null)
            _noteButton.Text = _noteState.Expanded ? "▾ Notiz schließen" : "ⓘ Notiz anzeigen";
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        // Skips widths of 24 or less and width changes of 0.5 or less. For example, width 324
        // gives 300, equal to the default, so nothing is refreshed.
        if (width <= 24 || Math.Abs(_measureWidth - (width - 24)) <= .5)
            return;
        _measureWidth = width - 24;
        Refresh();
    }

    /// <summary>
    /// Sets _released first so late Loaded or PropertyChanged callbacks do nothing. It then
    /// detaches every handler, and the view cannot be reactivated.
    /// </summary>
    internal void ReleaseResources()
    {
        _released = true;
        OnUnloaded(this, EventArgs.Empty);
        Loaded -= OnLoaded;
        Unloaded -= OnUnloaded;
        if (_noteButton is not null) _noteButton.Clicked -= ToggleNote;
    }
}
