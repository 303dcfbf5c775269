/*
 * Draws one bound SwitchBlock as a rounded card and turns touches on it into device writes or edit
 * requests. Draw picks a layout from the Mode property (Compact, Rich or the default value view)
 * and from the block's DesignerTyp string. The start, drag, end and cancel touch handlers share
 * the touch fields and either toggle or pulse the block, move a slider, or raise ActionRequested
 * for an external editor. The property-change subscription, the slider registration with
 * CLPageSwipeObserver and a 500 ms redraw timer for analog gauges are held only while the view is
 * loaded, has a handler and has not been released. Slider writes are merged through one pending
 * value so that only one device write runs at a time.
 */
using System.ComponentModel;
using Microsoft.Maui.Dispatching;
using CL_Bluetooth;
using Microsoft.Maui.Graphics.Platform;
using valleLia;
using valleLia.Blocks.Designer;

namespace mitedex;

/// <summary>
/// The view is its own drawable, so every repaint reads its data from BindingContext and Mode.
/// There is no separately stored model.
/// </summary>
public class CLDesignerItemView : GraphicsView, IDrawable
{
    /// <summary>
    /// A Mode change only triggers a repaint through OnModeChanged. Subscriptions and timers are
    /// left alone, because those depend on the block and not on the layout.
    /// </summary>
    public static readonly BindableProperty ModeProperty =
        BindableProperty.Create(nameof(Mode), typeof(CLDesignerItemMode),
            typeof(CLDesignerItemView), CLDesignerItemMode.Value,
            BindingMode.OneWay, propertyChanged: OnModeChanged);

    public CLDesignerItemMode Mode
    {
        // Setting the same Mode value again does not call OnModeChanged, because BindableProperty
        // raises propertyChanged only when the value actually differs.
        get => (CLDesignerItemMode)GetValue(ModeProperty);
        set => SetValue(ModeProperty, value);
    }

    /// <summary>
    /// Shared palette for the drawing helpers below. The card fill itself comes from InputCardColor
    /// or OutputCardColor through SurfaceColor.
    /// </summary>
    private static readonly Color BorderColor = Color.FromArgb("#DCE2E8");
    private static readonly Color TextColor = Color.FromArgb("#1F2933");
    private static readonly Color SecondaryColor = Color.FromArgb("#667085");
    private static readonly Color AccentColor = Color.FromArgb("#2F6FCE");
    private static readonly Color AccentSoftColor = Color.FromArgb("#EAF2FF");
    private static readonly Color InputColor = Color.FromArgb("#F7F9FB");
    private static readonly Color TrackColor = Color.FromArgb("#E6EAF0");
    private static readonly Color OffColor = Color.FromArgb("#B8BEC5");
    private static readonly Color InputCardColor = Color.FromArgb("#E7F0FF");
    private static readonly Color OutputCardColor = Color.FromArgb("#F2F4F7");

    /// <summary>
    /// The icon is read from the assembly's embedded resources on the first RGB draw and then
    /// reused. If the resource is missing, the InvalidateOperationException thrown here is cached
    /// by Lazy and rethrown on every later access.
    /// </summary>
    private static readonly Lazy<Microsoft.Maui.Graphics.IImage> RgbIcon = new(() =>
    {
        using var stream = typeof(CLDesignerItemView).Assembly
            .GetManifestResourceStream("CL_App.rgb_kl.png")
            ?? throw new InvalidOperationException("Eingebettetes RGB-Symbol fehlt.");
        return PlatformImage.FromStream(stream);
    });

    /// <summary>
    /// Keeps the exact object that was subscribed, so the handler can be removed even after
    /// BindingContext has already moved on to another object.
    /// </summary>
    private INotifyPropertyChanged? _notifier;
    /// <summary>
    /// Rolling window of the most recent finite samples, at most 40, filled by
    /// OnBlockPropertyChanged and plotted by DrawDiagram. It is cleared whenever the binding
    /// context changes.
    /// </summary>
    private readonly List<float> _trend = new(40);
    /// <summary>
    /// Set by the Loaded event and cleared by Unloaded. Together with _isReleased and Handler it
    /// gates all resource setup and all repaints.
    /// </summary>
    private bool _isViewLoaded;
    /// <summary>
    /// Once set by ReleaseResources it is never cleared in this class, so the view stays inert for
    /// good.
    /// </summary>
    private bool _isReleased;
    /// <summary>
    /// Touch position at the start of the gesture, in view coordinates. Both the 18 px movement
    /// test and the slider hit zones are measured from here.
    /// </summary>
    private PointF _touchStart;
    private PointF _touchLast;
    /// <summary>
    /// True between an accepted touch start and its end or cancel. OnEndInteraction acts only when
    /// it is set.
    /// </summary>
    private bool _interactionActive;
    /// <summary>
    /// Set once the finger has moved more than 18 px on either axis. A moved gesture is no longer
    /// treated as a tap.
    /// </summary>
    private bool _touchMoved;
    /// <summary>
    /// True only while a slider touch began on the track rather than on a +/- button, so drag
    /// events move the value.
    /// </summary>
    private bool _sliderDrag;
    /// <summary>
    /// Cancels the auto-repeat loop started by holding a slider +/- button.
    /// </summary>
    private CancellationTokenSource? _sliderRepeatCts;
    private IDispatcherTimer? _selfRefreshTimer;
    /// <summary>
    /// Newest slider value that has not been written yet; null means nothing is queued.
    /// QueueSliderValue drains it and ChangeSliderValue steps from it.
    /// </summary>
    private float? _pendingSliderValue;
    /// <summary>
    /// Guards QueueSliderValue so that only one write loop runs. Values arriving during a write
    /// just replace _pendingSliderValue.
    /// </summary>
    private bool _sliderWriteRunning;

    /// <summary>
    /// Raised on a tap over an editable input type with the action the host should perform. This
    /// view never edits those values itself.
    /// </summary>
    public event EventHandler<CLDesignerActionEventArgs>? ActionRequested;

    /// <summary>
    /// Hooks up the GraphicsView touch events and the load/unload lifecycle. Resources are not
    /// acquired here but later, once Loaded and a handler both exist.
    /// </summary>
    public CLDesignerItemView()
    {
        Drawable = this;
        StartInteraction += OnStartInteraction;
        DragInteraction += OnDragInteraction;
        EndInteraction += OnEndInteraction;
        CancelInteraction += OnCancelInteraction;
        Loaded += View_Loaded;
        Unloaded += View_Unloaded;
    }

    /// <summary>
    /// Re-evaluates resources whenever the platform handler is attached or detached, because
    /// UpdateActiveResources refuses to run without a handler.
    /// </summary>
    protected override void OnHandlerChanged()
    {
        base.OnHandlerChanged();
        UpdateActiveResources();
    }

    /// <summary>
    /// The loaded flag must be set before UpdateActiveResources, which returns early while it is
    /// false.
    /// </summary>
    private void View_Loaded(object? sender, EventArgs e)
    {
        _isViewLoaded = true;
        UpdateActiveResources();
        InvalidateSafe();
    }

    /// <summary>
    /// Drops subscriptions, slider registration and the timer, so an off-screen view neither
    /// redraws nor stays reachable from the block's event.
    /// </summary>
    private void View_Unloaded(object? sender, EventArgs e)
    {
        _isViewLoaded = false;
        DeactivateResources();
    }

    /// <summary>
    /// Detaches from the stored notifier rather than from the current BindingContext, because the
    /// context may already have changed.
    /// </summary>
    private void DetachBlockEvents()
    {
        if (_notifier != null)
            _notifier.PropertyChanged -= OnBlockPropertyChanged;
        _notifier = null;
    }

    /// <summary>
    /// Idempotent teardown: each step checks for null or just clears a flag. It is therefore safe
    /// to call from every lifecycle path and at the start of UpdateActiveResources.
    /// </summary>
    private void DeactivateResources()
    {
        // Unregistering happens even if this view never registered as a slider.
        CLPageSwipeObserver.UnregisterSlider(this);
        DetachBlockEvents();
        // Stopping the repeat and clearing the pending value means a held +/- button cannot keep
        // writing to a block this view no longer shows.
        StopSliderRepeat();
        _pendingSliderValue = null;
        _interactionActive = false;
        _sliderDrag = false;
        if (_selfRefreshTimer != null)
        {
            _selfRefreshTimer.Stop();
            _selfRefreshTimer.Tick -= SelfRefreshTimer_Tick;
            _selfRefreshTimer = null;
        }
    }

    /// <summary>
    /// Tears everything down first and then re-acquires only what the current state allows. Calling
    /// it repeatedly therefore never subscribes twice or starts a second timer.
    /// </summary>
    private void UpdateActiveResources()
    {
        DeactivateResources();

        // Without this gate a view that was released, not yet loaded or has no handler would
        // subscribe to the block and run a timer.
        if (_isReleased || !_isViewLoaded || Handler == null)
            return;

        // Any INotifyPropertyChanged context is subscribed, even one that is not a SwitchBlock, so
        // its changes still cause a repaint.
        _notifier = BindingContext as INotifyPropertyChanged;
        if (_notifier != null)
            _notifier.PropertyChanged += OnBlockPropertyChanged;

        if (BindingContext is not SwitchBlock block)
            return;

        // Only slider blocks register with CLPageSwipeObserver. DeactivateResources undoes this on
        // every teardown.
        if (block.DesignerTyp.ToString() == "InNumSliderValue")
            CLPageSwipeObserver.RegisterSlider(this);

        // Only analog gauges get the periodic redraw, because DrawAnalogGauge reads its value on
        // each paint instead of waiting for a property-change notification.
        if (!IsAnalogGauge(block))
            return;

        // The timer comes from the view's Dispatcher, so Tick and the repaint it triggers run on
        // that dispatcher's thread.
        _selfRefreshTimer = Dispatcher.CreateTimer();
        _selfRefreshTimer.Interval = TimeSpan.FromMilliseconds(500);
        _selfRefreshTimer.Tick += SelfRefreshTimer_Tick;
        _selfRefreshTimer.Start();
    }

    /// <summary>
    /// Each tick goes through InvalidateSafe, so a tick that arrives after unload or release draws
    /// nothing.
    /// </summary>
    private void SelfRefreshTimer_Tick(object? sender, EventArgs e)
    {
        InvalidateSafe();
    }

    /// <summary>
    /// Permanent shutdown. Setting BindingContext to null afterwards raises
    /// OnBindingContextChanged, which tears down again, clears the trend, and then finds nothing to
    /// re-acquire because _isReleased is set.
    /// </summary>
    internal void ReleaseResources()
    {
        _isReleased = true;
        _isViewLoaded = false;
        DeactivateResources();
        BindingContext = null;
    }

    /// <summary>
    /// Teardown runs before base.OnBindingContextChanged so the old notifier is detached while
    /// still referenced. The trend is cleared so samples from the previous block are never plotted
    /// for the new one.
    /// </summary>
    protected override void OnBindingContextChanged()
    {
        DeactivateResources();
        _trend.Clear();
        base.OnBindingContextChanged();
        UpdateActiveResources();
        InvalidateSafe();
    }

    private static void OnModeChanged(BindableObject bindable,
        object oldValue, object newValue)
    {
        if (bindable is CLDesignerItemView view)
            view.InvalidateSafe();
    }

    /// <summary>
    /// Only a "TrendSample" notification adds a point, and only while ConBlock is set and the value
    /// is finite. The 41st sample removes index 0, so the window stays at 40. Every notification,
    /// whatever its name, triggers a repaint.
    /// </summary>
    private void OnBlockPropertyChanged(object? sender,
        PropertyChangedEventArgs e)
    {
        if (e.PropertyName == "TrendSample" && BindingContext is SwitchBlock block)
        {
            var value = block.FloatValue;
            if (block.ConBlock != null && float.IsFinite(value))
            {
                _trend.Add(value);
                if (_trend.Count > 40)
                    _trend.RemoveAt(0);
            }
        }
        InvalidateSafe();
    }

    /// <summary>
    /// Posts the repaint to the dispatcher when called off its thread. The gate is checked again
    /// inside the posted lambda, because the view can be unloaded or released between posting and
    /// running.
    /// </summary>
    private void InvalidateSafe()
    {
        if (_isReleased || !_isViewLoaded || Handler == null)
            return;
        if (Dispatcher.IsDispatchRequired)
            Dispatcher.Dispatch(() =>
            {
                if (!_isReleased && _isViewLoaded && Handler != null)
                    Invalidate();
            });
        else
            Invalidate();
    }

    /// <summary>
    /// Paint entry point. It returns without drawing anything when there is no SwitchBlock or the
    /// area is under 24×16. In Rich mode a type that CLControlPresentation marks as tall also needs
    /// at least 140×100; smaller areas stay blank.
    /// </summary>
    public void Draw(ICanvas canvas, RectF dirtyRect)
    {
        if (BindingContext is not SwitchBlock block)
            return;
        if (dirtyRect.Width < 24 || dirtyRect.Height < 16)
            return;

        var type = block.DesignerTyp.ToString();
        if (Mode == CLDesignerItemMode.Rich && CLControlPresentation.IsTall(type)
            && (dirtyRect.Width < 140 || dirtyRect.Height < 100))
            return;

        // GSM state blocks are drawn without a card: DrawValueLike renders them as a single large
        // line of text.
        if (!IsGSMState(block))
            DrawCard(canvas, dirtyRect, SurfaceColor(block, type), CLControlPresentation.IsInput(type));

        // Any Mode other than Compact or Rich, including the default Value, uses the value layout.
        switch (Mode)
        {
            case CLDesignerItemMode.Compact:
                DrawCompact(canvas, dirtyRect, block, type);
                break;
            case CLDesignerItemMode.Rich:
                DrawRich(canvas, dirtyRect, block, type);
                break;
            default:
                DrawValue(canvas, dirtyRect, block, type);
                break;
        }
    }

    /// <summary>
    /// The colour depends only on whether the type string is an input; the block argument is not
    /// used.
    /// </summary>
    private static Color SurfaceColor(SwitchBlock block, string type) =>
        CLControlPresentation.IsInput(type) ? InputCardColor : OutputCardColor;

    /// <summary>
    /// The border is drawn inset by half a pixel with a width reduced by one, so the 1 px stroke
    /// falls inside the card bounds. Math.Max keeps the size non-negative when the rect is under 1
    /// px.
    /// </summary>
    private static void DrawCard(ICanvas canvas, RectF r, Color fill, bool input)
    {
        canvas.FillColor = fill;
        canvas.FillRoundedRectangle(r.Left, r.Top, r.Width, r.Height, 10);
        canvas.StrokeColor = Color.FromArgb(input ? "#9BB8E3" : "#D1D8E0");
        canvas.StrokeSize = 1;
        canvas.DrawRoundedRectangle(r.Left + .5f, r.Top + .5f,
            Math.Max(0, r.Width - 1), Math.Max(0, r.Height - 1), 10);
    }

    /// <summary>
    /// Picks the first non-blank title in this order: the FullText property read by reflection,
    /// then ConBlock.MetaInfo.Name (exceptions are swallowed), then a fixed label for gauges or
    /// GSM, and finally the DesignerTyp name.
    /// </summary>
    private static string Title(SwitchBlock block)
    {
        var text = GetString(block, "FullText");
        if (!string.IsNullOrWhiteSpace(text))
            return text;
        try
        {
            var meta = block.ConBlock?.MetaInfo?.Name;
            if (!string.IsNullOrWhiteSpace(meta))
                return meta;
        }
        catch
        {
        }

        if (IsAnalogGauge(block))
            return "Messwert";
        if (IsGSMState(block))
            return "GSM";
        return block.DesignerTyp.ToString();
    }

    /// <summary>
    /// Reads a public instance property by name through reflection and returns its ToString. A
    /// missing property, a null value or any exception all give an empty string, which callers
    /// treat as "not set".
    /// </summary>
    private static string GetString(object source, string property)
    {
        try
        {
            return source.GetType()
                .GetProperty(property, System.Reflection.BindingFlags.Public
                    | System.Reflection.BindingFlags.Instance)?
                .GetValue(source)?.ToString() ?? "";
        }
        catch
        {
            return "";
        }
    }

    /// <summary>
    /// Like GetString, but converts the property value with the invariant culture. A missing
    /// property, null or a failed conversion returns fallback.
    /// </summary>
    private static double GetDouble(object source, string property, double fallback = 0)
    {
        try
        {
            var value = source.GetType()
                .GetProperty(property, System.Reflection.BindingFlags.Public
                    | System.Reflection.BindingFlags.Instance)?.GetValue(source);
            return value == null
                ? fallback
                : Convert.ToDouble(value,
                    System.Globalization.CultureInfo.InvariantCulture);
        }
        catch
        {
            return fallback;
        }
    }

    /// <summary>
    /// Matches either by enum name or by numeric value against DesignerItemType.OutAnalogGauge, so
    /// a DesignerTyp whose name differs but whose number matches is still recognised. A conversion
    /// failure counts as false.
    /// </summary>
    private static bool IsAnalogGauge(SwitchBlock block)
    {
        if (block.DesignerTyp.ToString() == "OutAnalogGauge")
            return true;
        try { return Convert.ToInt32(block.DesignerTyp) == (int)DesignerItemType.OutAnalogGauge; }
        catch { return false; }
    }

    /// <summary>
    /// Same two-way match as IsAnalogGauge, here for DesignerItemType.OutGSMState.
    /// </summary>
    private static bool IsGSMState(SwitchBlock block)
    {
        if (block.DesignerTyp.ToString() == "OutGSMState")
            return true;
        try { return Convert.ToInt32(block.DesignerTyp) == (int)DesignerItemType.OutGSMState; }
        catch { return false; }
    }

    /// <summary>
    /// Returns "n.d." when there is no state machine, the state number is negative, or reading it
    /// throws. Otherwise it gives "3: Name", or "State 3" when the state has no name.
    /// </summary>
    private static string GetGSMStateText(SwitchBlock block)
    {
        try
        {
            if (block.Device?.gStateMachine == null)
                return "n.d.";

            var number = block.Device.gStateMachine.CurrentStateNr;
            if (number < 0)
                return "n.d.";

            var name = block.Device.gStateMachine.CurrentState?.Name;
            return string.IsNullOrWhiteSpace(name)
                ? $"State {number}"
                : $"{number}: {name}";
        }
        catch
        {
            return "n.d.";
        }
    }

    /// <summary>
    /// Looks up the unit through reflection, first as ConBlock.MetaInfo.Unit and then as a Unit
    /// property on the block itself. Anything missing or throwing gives an empty string, and the
    /// caller then skips the unit line.
    /// </summary>
    private static string GaugeUnit(SwitchBlock block)
    {
        try
        {
            var meta = block.GetType()
                .GetProperty("ConBlock", System.Reflection.BindingFlags.Public
                    | System.Reflection.BindingFlags.Instance)?.GetValue(block);
            var metaInfo = meta?.GetType()
                .GetProperty("MetaInfo", System.Reflection.BindingFlags.Public
                    | System.Reflection.BindingFlags.Instance)?.GetValue(meta);
            if (metaInfo != null)
            {
                var unit = GetString(metaInfo, "Unit");
                if (!string.IsNullOrWhiteSpace(unit))
                    return unit;
            }
            var directUnit = GetString(block, "Unit");
            if (!string.IsNullOrWhiteSpace(directUnit))
                return directUnit;
        }
        catch
        {
        }
        return "";
    }

    /// <summary>
    /// Sets font, size and colour together, so a helper never inherits a colour left over from the
    /// previous draw call. The colour defaults to TextColor.
    /// </summary>
    private static void SetFont(ICanvas canvas, float size,
        bool bold = false, Color? color = null)
    {
        canvas.Font = bold ? Microsoft.Maui.Graphics.Font.DefaultBold
            : Microsoft.Maui.Graphics.Font.Default;
        canvas.FontSize = size;
        canvas.FontColor = color ?? TextColor;
    }

    /// <summary>
    /// Two label lines of ControlLabelLineHeight each. Several layouts also reuse this value as a
    /// vertical offset or box width.
    /// </summary>
    private const float ControlLabelHeight = 30;
    private const float ControlLabelLineHeight = 15;

    private static void SetControlLabelFont(ICanvas canvas)
    {
        SetFont(canvas, 13, true, TextColor);
    }

    /// <summary>
    /// Wraps a title into at most two 15 px lines using bold 13 pt. A line ends at an explicit
    /// newline, or at the last space that fits within the width, or mid-word if there is no such
    /// space. If text is still left after the second line, that line is shortened until it fits
    /// with "…". Example: for "Temperatur Kessel" where 12 characters fit, the first line is
    /// "Temperatur" and the second is "Kessel".
    /// </summary>
    private static void DrawControlLabel(ICanvas canvas, string text, float x, float y,
        float width, HorizontalAlignment alignment = HorizontalAlignment.Left)
    {
        SetControlLabelFont(canvas);
        // Width is forced to at least 1, so the measuring loops always work on a positive width.
        width = Math.Max(1, width);
        var remaining = text.Replace("\r", "").Trim();
        for (var line = 0; line < 2 && remaining.Length > 0; line++)
        {
            var newline = remaining.IndexOf('\n');
            var segment = newline < 0 ? remaining : remaining[..newline];
            var prefixLength = LabelPrefixLength(canvas, segment, width);
            var breakAt = prefixLength;
            if (prefixLength < segment.Length)
            {
                // Searches backward through the whole fitting prefix. A space at index 0 is
                // ignored, because breaking there would produce an empty line.
                var lastSpace = segment.LastIndexOf(' ',
                    Math.Max(0, prefixLength - 1), prefixLength);
                if (lastSpace > 0)
                    breakAt = lastSpace;
            }
            var current = segment[..breakAt].TrimEnd();
            var consumed = breakAt;
            // The newline is consumed only when the line ended exactly at it. A line broken
            // earlier leaves the newline to end the next line.
            if (breakAt == segment.Length && newline >= 0)
                consumed++;
            var rest = remaining[consumed..].TrimStart();
            if (line == 1 && rest.Length > 0)
            {
                // Removes characters until the text plus "…" fits. If nothing fits, the line is
                // just "…".
                while (current.Length > 0 && LabelWidth(canvas, current + "…") > width)
                    current = current[..^1].TrimEnd();
                current += "…";
            }
            canvas.DrawString(current, x, y + line * ControlLabelLineHeight,
                width, ControlLabelLineHeight, alignment,
                VerticalAlignment.Center);
            remaining = rest;
        }
    }

    /// <summary>
    /// Measures with the same bold 13 pt font that SetControlLabelFont sets, so measuring and
    /// drawing agree.
    /// </summary>
    private static float LabelWidth(ICanvas canvas, string text)
    {
        return canvas.GetStringSize(text, Microsoft.Maui.Graphics.Font.DefaultBold, 13).Width;
    }

    /// <summary>
    /// Returns how many leading characters fit in width, measuring each prefix in turn. Non-empty
    /// text always gets at least 1, so a very narrow label still moves forward one character per
    /// line and never stalls.
    /// </summary>
    private static int LabelPrefixLength(ICanvas canvas, string text, float width)
    {
        var count = 0;
        while (count < text.Length && LabelWidth(
            canvas, text[..(count + 1)]) <= width)
            count++;
        return text.Length == 0 ? 0 : Math.Max(1, count);
    }

    /// <summary>
    /// A colour signal has its own centred layout. Every other compact type draws the title
    /// top-left and a control in the bottom-right corner, and unknown types fall back to the signal
    /// lamp.
    /// </summary>
    private static void DrawCompact(ICanvas canvas, RectF r,
        SwitchBlock block, string type)
    {
        if (type == "OutColorSignal")
        {
            DrawColorSignal(canvas, r, block);
            return;
        }

        DrawControlLabel(canvas, Title(block), r.Left + 10,
            r.Top + 7, r.Width - 20);

        switch (type)
        {
            case "Switch":
                DrawSwitch(canvas, r, block.OutSet);
                break;
            case "Pushbutton":
                DrawPushbutton(canvas, r);
                break;
            case "Signal":
                DrawSignal(canvas, r, block.OutSet);
                break;
            case "OutLRSignal":
                DrawLRSignal(canvas, r, block.OutSet);
                break;
            default:
                DrawSignal(canvas, r, block.OutSet);
                break;
        }
    }

    /// <summary>
    /// Draws a 66×36 pill 10 px from the right and 8 px from the bottom, with a thumb of radius 14.
    /// When on, the thumb centre is at x + 48; when off, it is at x + 18.
    /// </summary>
    private static void DrawSwitch(ICanvas canvas, RectF r, bool on)
    {
        var width = 66f;
        var height = 36f;
        var x = r.Right - width - 10;
        var y = r.Bottom - height - 8;
        canvas.FillColor = on ? AccentColor : OffColor;
        canvas.FillRoundedRectangle(x, y, width, height, height / 2);
        canvas.FillColor = Colors.White;
        var thumbX = on ? x + width - (height - 8) / 2 - 4 : x + (height - 8) / 2 + 4;
        canvas.FillCircle(thumbX, y + height / 2, (height - 8) / 2);
    }

    /// <summary>
    /// A fixed 64×42 button at the bottom right. Tapping it is handled in OnEndInteraction, not
    /// here.
    /// </summary>
    private static void DrawPushbutton(ICanvas canvas, RectF r)
    {
        var width = 64f;
        var height = 42f;
        var x = r.Right - width - 10;
        var y = r.Bottom - height - 8;
        canvas.FillColor = AccentColor;
        canvas.FillRoundedRectangle(x, y, width, height, 8);
        SetFont(canvas, 13, true, Colors.White);
        canvas.DrawString("Tasten", x, y, width, height,
            HorizontalAlignment.Center, VerticalAlignment.Center);
    }

    /// <summary>
    /// The lamp centre is 58 px from the right edge and 30 px above the bottom. The translucent
    /// halo of radius 25 appears only when on, followed by rings of radius 22 and 19 and a state
    /// word to the right.
    /// </summary>
    private static void DrawSignal(ICanvas canvas, RectF r, bool on)
    {
        var center = new PointF(r.Right - 58, r.Bottom - ControlLabelHeight);
        if (on)
        {
            canvas.FillColor = Color.FromRgba(32, 239, 104, 50);
            canvas.FillCircle(center.X, center.Y, 25);
        }
        canvas.FillColor = Color.FromArgb(on ? "#B7F8CB" : "#E1E6EC");
        canvas.FillCircle(center.X, center.Y, 22);
        canvas.FillColor = Color.FromArgb(on ? "#20EF68" : "#AEB7C3");
        canvas.FillCircle(center.X, center.Y, 19);
        SetFont(canvas, 11, false, SecondaryColor);
        canvas.DrawString(on ? "Ein" : "Aus", center.X + 26,
            center.Y - 10, ControlLabelHeight, 20,
            HorizontalAlignment.Left, VerticalAlignment.Center);
    }

    /// <summary>
    /// Two 28 px arrows share the rightmost 66 px. When left is true the first arrow takes the
    /// accent colour, otherwise the second does, so exactly one is lit.
    /// </summary>
    private static void DrawLRSignal(ICanvas canvas, RectF r, bool left)
    {
        var centerY = r.Bottom - 28;
        var width = 66f;
        var x = r.Right - width;
        SetFont(canvas, 24, true, left ? AccentColor : OffColor);
        canvas.DrawString("◀", x, centerY - 18, 28, 36,
            HorizontalAlignment.Center, VerticalAlignment.Center);
        SetFont(canvas, 24, true, !left ? AccentColor : OffColor);
        canvas.DrawString("▶", x + 28, centerY - 18, 28, 36,
            HorizontalAlignment.Center, VerticalAlignment.Center);
    }

    /// <summary>
    /// SelectVal chooses both the bar width and its colour. A width value of 1 gives the full card
    /// minus 10 px; any other value is a fraction of width − 20. The colour index uses only the low
    /// four bits, and with OutSet false the bar is transparent, so only the title shows.
    /// </summary>
    private static void DrawColorSignal(ICanvas canvas, RectF r,
        SwitchBlock block)
    {
        DrawControlLabel(canvas, Title(block), r.Left + 10,
            r.Top + 7, r.Width - 20, HorizontalAlignment.Center);
        var selected = Convert.ToInt32(block.SelectVal);
        var inset = CLControlPresentation.SignalWidth(selected);
        var width = inset == 1 ? r.Width - 10 : (r.Width - 20) * (float)inset;
        canvas.FillColor = block.OutSet
            ? Color.FromArgb(CLControlPresentation.SignalColors[selected & 15])
            : Colors.Transparent;
        canvas.FillRoundedRectangle(r.Center.X - width / 2,
            r.Bottom - 40, width, 32, 5);
    }

    /// <summary>
    /// Analog gauges are checked before the type switch because IsAnalogGauge also matches by
    /// number. Types without a rich layout fall back to a non-editable value display.
    /// </summary>
    private void DrawRich(ICanvas canvas, RectF r,
        SwitchBlock block, string type)
    {
        if (IsAnalogGauge(block))
        {
            DrawAnalogGauge(canvas, r, block);
            return;
        }

        switch (type)
        {
            case "InNumSliderValue":
                DrawSlider(canvas, r, block);
                break;
            case "OutPercentValue":
                DrawPercent(canvas, r, block);
                break;
            case "InRGB":
            case "OutRGB":
                DrawRgb(canvas, r, block);
                break;
            case "OutBarIndicator":
                // The explicit 0–100 fallback is needed because TryRange can return false after it
                // has already copied an empty range from the lookup into min and max.
                if (TryRange(block, out var min, out var max))
                    DrawBar(canvas, r, block, min, max);
                else
                    DrawBar(canvas, r, block, 0, 100);
                break;
            case "OutPosition":
                DrawPosition(canvas, r, block);
                break;
            case "OutRotate":
                DrawRotate(canvas, r, block);
                break;
            case "OutDiagram":
                DrawDiagram(canvas, r, block);
                break;
            default:
                DrawValueLike(canvas, r, block, type, false);
                break;
        }
    }

    /// <summary>
    /// The title gets the card width minus 170 px, but at least 40. The value is right-aligned in a
    /// 136 px box at the top right.
    /// </summary>
    private static void DrawHeader(ICanvas canvas, RectF r,
        SwitchBlock block, string value)
    {
        SetControlLabelFont(canvas);
        DrawControlLabel(canvas, Title(block), r.Left + 10,
            r.Top + 7, Math.Max(40, r.Width - 170), HorizontalAlignment.Left);
        SetFont(canvas, 18, true, AccentColor);
        canvas.DrawString(value, r.Right - 146, r.Top + 7,
            136, 28, HorizontalAlignment.Right, VerticalAlignment.Center);
    }

    /// <summary>
    /// Draws a −/+ button pair with a track between them. This geometry must match the touch
    /// hit-testing: the buttons sit at top + 44 with height 32 (the touch band is 42..80), the −
    /// zone reaches 58 px, and the track runs from 68 px to Width − 68.
    /// </summary>
    private void DrawSlider(ICanvas canvas, RectF r, SwitchBlock block)
    {
        if (!TryRange(block, out var min, out var max))
        {
            min = 0;
            max = 100;
        }

        var value = Convert.ToSingle(block.FloatValue);
        DrawHeader(canvas, r, block,
            value.ToString("0.###", System.Globalization.CultureInfo.CurrentCulture));

        var buttonY = r.Top + 44;
        var buttonHeight = 32f;
        DrawSmallButton(canvas, r.Left + 10, buttonY, 46, buttonHeight, "−");
        DrawSmallButton(canvas, r.Right - 56, buttonY, 46, buttonHeight, "+");

        var left = r.Left + 68;
        var right = r.Right - 68;
        var trackY = buttonY + buttonHeight / 2;
        canvas.StrokeColor = TrackColor;
        canvas.StrokeSize = 7;
        canvas.DrawLine(left, trackY, right, trackY);

        // Maps the value into 0..1 along the track. Example: with range 0..200 and value 50 the
        // fraction is 0.25, so the knob sits a quarter of the way from the left. Values outside
        // the range are pinned to the ends.
        var fraction = max <= min ? 0
            : Math.Clamp((value - min) / (max - min), 0, 1);
        var knobX = left + (right - left) * fraction;
        canvas.StrokeColor = AccentColor;
        canvas.StrokeSize = 7;
        canvas.DrawLine(left, trackY, knobX, trackY);
        canvas.FillColor = AccentColor;
        canvas.FillCircle(knobX, trackY, 11);

        var labelY = buttonY + buttonHeight + 3;
        SetFont(canvas, 10.5f, false, SecondaryColor);
        canvas.DrawString(min.ToString("0.##",
            System.Globalization.CultureInfo.CurrentCulture), left, labelY,
            60, 14, HorizontalAlignment.Left, VerticalAlignment.Center);
        canvas.DrawString(max.ToString("0.##",
            System.Globalization.CultureInfo.CurrentCulture), right - 60, labelY,
            60, 14, HorizontalAlignment.Right, VerticalAlignment.Center);
    }

    /// <summary>
    /// Shared look for the slider's − and + buttons: a soft fill, a 1 px border and a 20 pt bold
    /// glyph.
    /// </summary>
    private static void DrawSmallButton(ICanvas canvas, float x, float y,
        float w, float h, string text)
    {
        canvas.FillColor = AccentSoftColor;
        canvas.FillRoundedRectangle(x, y, w, h, 8);
        canvas.StrokeColor = BorderColor;
        canvas.StrokeSize = 1;
        canvas.DrawRoundedRectangle(x, y, w, h, 8);
        SetFont(canvas, 20, true, AccentColor);
        canvas.DrawString(text, x, y, w, h, HorizontalAlignment.Center,
            VerticalAlignment.Center);
    }

    /// <summary>
    /// Splits width into three equal columns showing min, midpoint and max. For example, 0 and 100
    /// are labelled "0", "50" and "100".
    /// </summary>
    private static void DrawRangeLabels(ICanvas canvas, float x, float y,
        float width, float min, float max)
    {
        SetFont(canvas, 11, false, SecondaryColor);
        canvas.DrawString(min.ToString("0.##",
            System.Globalization.CultureInfo.CurrentCulture), x, y,
            width / 3, 18, HorizontalAlignment.Left,
            VerticalAlignment.Center);
        canvas.DrawString(((min + max) / 2).ToString("0.##",
            System.Globalization.CultureInfo.CurrentCulture), x + width / 3, y,
            width / 3, 18,
            HorizontalAlignment.Center, VerticalAlignment.Center);
        canvas.DrawString(max.ToString("0.##",
            System.Globalization.CultureInfo.CurrentCulture),
            x + width * 2 / 3, y, width / 3, 18,
            HorizontalAlignment.Right, VerticalAlignment.Center);
    }

    /// <summary>
    /// Percent bar with a fixed 0–100 range. The fill width comes from
    /// CLControlPresentation.Fraction and its colour from PercentColor, with blue 50 and alpha 204.
    /// There are ticks every 10%, the 50% tick runs full height, and a swatch and the numeric value
    /// sit to the right of the bar. Without ConBlock or with a non-finite value, the bar stays
    /// white and the text shows "–".
    /// </summary>
    private static void DrawPercent(ICanvas canvas, RectF r, SwitchBlock block)
    {
        DrawControlLabel(canvas, Title(block), r.Left + 10,
            r.Top + 7, r.Width - 20);
        var value = block.FloatValue;
        var valid = block.ConBlock != null && float.IsFinite(value);
        var barX = r.Left + 12;
        var barY = r.Top + 56;
        var barW = Math.Max(20, r.Width - 112);
        var barH = 28f;
        canvas.FillColor = Colors.White;
        canvas.FillRectangle(barX, barY, barW, barH);
        var (red, green) = CLControlPresentation.PercentColor(value);
        canvas.FillColor = Color.FromRgba(red, green, 50, 204);
        if (valid)
            canvas.FillRectangle(barX, barY,
                barW * (float)CLControlPresentation.Fraction(value, 0, 100), barH);
        canvas.StrokeColor = BorderColor;
        canvas.StrokeSize = 1;
        canvas.DrawRectangle(barX, barY, barW, barH);
        // Ticks 1..9 only, because positions 0 and 10 coincide with the frame drawn just above.
        for (var i = 1; i < 10; i++)
        {
            canvas.StrokeColor = Color.FromArgb("#B8C1CC");
            var length = i == 5 ? barH : 9f;
            canvas.DrawLine(barX + barW * i / 10f, barY + barH - length,
                barX + barW * i / 10f, barY + barH);
        }
        DrawRangeLabels(canvas, barX, barY + barH + 3, barW, 0, 100);
        canvas.FillColor = valid ? Color.FromRgba(red, green, 50, 204) : OffColor;
        canvas.FillRectangle(barX + barW + 6, barY + 3, 4, barH - 6);
        SetFont(canvas, 18, true, TextColor);
        canvas.DrawString(valid
            ? value.ToString("0.0",
                System.Globalization.CultureInfo.CurrentCulture) + " %"
            : "–", barX + barW + ControlLabelLineHeight, barY,
            77, barH, HorizontalAlignment.Right, VerticalAlignment.Center);
    }

    /// <summary>
    /// Horizontal bar with a 32-strip colour scale, a marker at the current value and range labels
    /// below. The marker and its text appear only with ConBlock set, a finite value and max &gt;
    /// min.
    /// </summary>
    private static void DrawBar(ICanvas canvas, RectF r,
        SwitchBlock block, float min, float max)
    {
        DrawControlLabel(canvas, Title(block), r.Left + 10,
            r.Top + 7, r.Width - 20);
        var value = block.FloatValue;
        var valid = block.ConBlock != null && float.IsFinite(value) && max > min;
        var x = r.Left + 12;
        var y = r.Top + 70;
        var width = r.Width - 24;
        for (var i = 0; i < 32; i++)
        {
            // Distance of the strip centre from the middle of the bar, from 0 to 1. For i = 0 it
            // is 0.969 (mostly red) and for i = 15 it is 0.031 (mostly green), so both ends are
            // red and the centre green.
            var position = Math.Abs((i + .5f) / 16 - 1);
            canvas.FillColor = Color.FromRgb(position, 1 - position, .18f);
            // Each strip is widened by half a pixel so rounding cannot leave visible gaps between
            // neighbours.
            canvas.FillRectangle(x + width * i / 32, y, width / 32 + .5f, 28);
        }
        if (valid)
        {
            var markerX = x + width * (float)
                CLControlPresentation.Fraction(value, min, max);
            canvas.StrokeColor = TextColor;
            canvas.StrokeSize = 3;
            canvas.DrawLine(markerX, y - 7, markerX, y + 34);
            var text = CLControlPresentation.CleanText(block.InFloatValueFormat).Trim();
            var labelWidth = Math.Min(110f, width);
            SetFont(canvas, 17, true, TextColor);
            // The label is centred over the marker but clamped so it never extends past either end
            // of the bar.
            canvas.DrawString(text,
                Math.Clamp(markerX - labelWidth / 2, x, Math.Max(x, x + width - labelWidth)),
                y - ControlLabelHeight, labelWidth, 22,
                HorizontalAlignment.Center, VerticalAlignment.Center);
        }
        DrawRangeLabels(canvas, x, y + 34, width, min, max);
    }

    /// <summary>
    /// Shows the low 24 bits of IntValue as a colour plus its hex text; for example, 0x12FF8040
    /// gives "#FF8040". An output type gets a round indicator whose radius is limited by half the
    /// free height and by 20% of the width. An input type gets a full-width swatch strip.
    /// </summary>
    private static void DrawRgb(ICanvas canvas, RectF r, SwitchBlock block)
    {
        var value = block.IntValue;
        var hex = "#" + ((uint)(value & 0xffffff)).ToString("X6");
        if (block.DesignerTyp.ToString() == "OutRGB")
        {
            var indicatorWidth = Math.Min((r.Height - 32) / 2,
                r.Width * .2f);
            var indicatorRight = r.Right - indicatorWidth - 8;
            var indicatorY = r.Top + r.Height / 2 + 8;
            var labelWidth = Math.Max(1f,
                r.Width - 2 * indicatorWidth - 54);
            canvas.DrawImage(RgbIcon.Value, r.Left + 10, r.Top + 7, 20, 20);
            DrawControlLabel(canvas, Title(block), r.Left + 36,
                r.Top + 7, labelWidth);
            canvas.FillColor = RgbColor(value);
            canvas.FillCircle(indicatorRight, indicatorY, indicatorWidth);
            canvas.StrokeColor = BorderColor;
            canvas.StrokeSize = 1;
            canvas.DrawCircle(indicatorRight, indicatorY, indicatorWidth);
            SetFont(canvas, 12, false, SecondaryColor);
            canvas.DrawString(hex, r.Left + 12, r.Bottom - 24,
                Math.Max(1f, r.Width - 2 * indicatorWidth - ControlLabelHeight), 16,
                HorizontalAlignment.Left, VerticalAlignment.Center);
        }
        else
        {
            canvas.DrawImage(RgbIcon.Value, r.Left + 10, r.Top + 7, 20, 20);
            DrawControlLabel(canvas, Title(block), r.Left + 36,
                r.Top + 7, r.Width - 46);
            canvas.FillColor = RgbColor(value);
            canvas.FillRoundedRectangle(r.Left + 12, r.Top + 43,
                r.Width - 24, 22, 6);
            SetFont(canvas, 12, false, SecondaryColor);
            canvas.DrawString(hex, r.Left + 10, r.Bottom - 20,
                r.Width - 20, 16, HorizontalAlignment.Center,
                VerticalAlignment.Center);
        }
    }

    /// <summary>
    /// Dial showing the angle CLControlPresentation derives from the step count, with the angle and
    /// step number as text on the left. The dial radius is the smaller of (height − 16)/2 and 24%
    /// of the width, and the needle appears only while ConBlock is set.
    /// </summary>
    private static void DrawRotate(ICanvas canvas, RectF r,
        SwitchBlock block)
    {
        var valid = block.ConBlock != null;
        var steps = block.IntValue;
        var angle = CLControlPresentation.RotationDegrees(steps);
        var gaugeWidth = Math.Min((r.Height - 16) / 2, r.Width * .24f);
        var centerX = r.Right - gaugeWidth - 8;
        var centerY = r.Top + r.Height / 2;
        var labelWidth = Math.Max(1f, centerX - gaugeWidth - r.Left - 24);
        DrawControlLabel(canvas, Title(block), r.Left + 10,
            r.Top + 7, labelWidth);
        canvas.StrokeColor = Color.FromArgb("#8C9BA5");
        canvas.StrokeSize = 1.5f;
        canvas.DrawCircle(centerX, centerY, gaugeWidth);
        canvas.DrawLine(centerX - gaugeWidth, centerY, centerX + gaugeWidth, centerY);
        canvas.DrawLine(centerX, centerY - gaugeWidth, centerX, centerY + gaugeWidth);
        if (valid)
        {
            // Subtracting 90 turns 0° into straight up, since with screen y pointing down, an
            // angle of −90° gives cos 0 and sin −1.
            var rad = (angle - 90) * Math.PI / 180;
            var tipX = centerX + (float)Math.Cos(rad) * (gaugeWidth - 3);
            var tipY = centerY + (float)Math.Sin(rad) * (gaugeWidth - 3);
            var path = new PathF();
            path.MoveTo(centerX, centerY);
            path.LineTo(tipX, tipY);
            // The third point is offset 13 px at right angles to the needle, which turns the line
            // into a filled wedge.
            path.LineTo(tipX + (float)Math.Sin(rad) * 13,
                tipY - (float)Math.Cos(rad) * 13);
            path.Close();
            canvas.FillColor = Color.FromArgb("#F59A28");
            canvas.FillPath(path);
        }
        canvas.FillColor = SecondaryColor;
        canvas.FillCircle(centerX, centerY, 2);

        SetFont(canvas, 20, true, TextColor);
        canvas.DrawString(valid
            ? angle.ToString("0.#",
                System.Globalization.CultureInfo.CurrentCulture) + "°" : "–",
            r.Left + 12, r.Top + 46, labelWidth, 24,
            HorizontalAlignment.Left, VerticalAlignment.Center);
        SetFont(canvas, 12, false, SecondaryColor);
        canvas.DrawString(valid ? "Pos.: " + steps : "Pos.: –",
            r.Left + 12, r.Top + 76, labelWidth, 18,
            HorizontalAlignment.Left, VerticalAlignment.Center);
        canvas.DrawString("1000 Schritte / U",
            r.Left + 12, r.Top + 100, labelWidth, 18,
            HorizontalAlignment.Left, VerticalAlignment.Center);
    }

    /// <summary>
    /// Position scale whose range comes from UserData1 and UserData2. There are 11 ticks, with the
    /// long ones at 0, 5 and 10. A pentagon pointer marks IntValue, and the value with its unit
    /// appears above the scale. With max ≤ min or no ConBlock, only the scale and "–" are drawn.
    /// </summary>
    private static void DrawPosition(ICanvas canvas, RectF r,
        SwitchBlock block)
    {
        DrawControlLabel(canvas, Title(block), r.Left + 10,
            r.Top + 7, r.Width - 20);
        float min = block.UserData1;
        float max = block.UserData2;
        var valid = block.ConBlock != null && max > min;
        var barX = r.Left + 12;
        var barW = r.Width - 24;
        var barY = r.Top + 70;
        canvas.FillColor = Color.FromArgb("#B9CECB");
        canvas.FillRectangle(barX, barY, barW, 16);
        canvas.StrokeColor = Color.FromArgb("#81969B");
        canvas.StrokeSize = 1;
        for (var i = 0; i <= 10; i++)
            canvas.DrawLine(barX + barW * i / 10f, barY,
                barX + barW * i / 10f, barY + (i % 5 == 0 ? 15 : 7));
        if (valid)
        {
            var x = barX + barW * (float)
                CLControlPresentation.Fraction(block.IntValue, min, max);
            var path = new PathF();
            path.MoveTo(x - 6, barY);
            path.LineTo(x + 6, barY);
            path.LineTo(x + 6, barY + 23);
            path.LineTo(x, barY + 32);
            path.LineTo(x - 6, barY + 23);
            path.Close();
            canvas.FillColor = Color.FromArgb("#F59A28");
            canvas.FillPath(path);
        }

        SetFont(canvas, 18, false, TextColor);
        var unit = CLControlPresentation.CleanText(
            block.ConBlock?.MetaInfo?.Unit).Trim();
        canvas.DrawString(valid
            ? block.IntValue.ToString(
                System.Globalization.CultureInfo.CurrentCulture)
              + (unit.Length > 0 ? " " + unit : "") : "–",
            barX, barY - 32, barW, 26, HorizontalAlignment.Center,
            VerticalAlignment.Center);
        DrawRangeLabels(canvas, barX, barY + 34, barW, min, max);
    }

    /// <summary>
    /// Line chart of _trend, which is why this method is not static. With no samples only the empty
    /// plot area and the title are drawn. The y axis auto-scales to the smallest and largest
    /// sample.
    /// </summary>
    private void DrawDiagram(ICanvas canvas, RectF r, SwitchBlock block)
    {
        DrawControlLabel(canvas, Title(block), r.Left + 10,
            r.Top + 7, r.Width - 20);
        var graphX = r.Left + 48;
        var graphY = r.Top + 52;
        var graphW = r.Width - 60;
        var graphH = r.Height - 87;
        canvas.FillColor = InputColor;
        canvas.FillRoundedRectangle(graphX, graphY, graphW, graphH, 5);

        if (_trend.Count == 0)
            return;

        var minimum = _trend.Min();
        var maximum = _trend.Max();
        // A flat series would divide by zero below, so the range is widened by 1 on each side. For
        // example, all samples at 5 give the range 4..6 and a line through the middle.
        if (Math.Abs(maximum - minimum) < 0.0001f)
        {
            minimum--;
            maximum++;
        }

        SetFont(canvas, 10, false, SecondaryColor);
        canvas.DrawString(maximum.ToString("0.##",
            System.Globalization.CultureInfo.CurrentCulture), r.Left + 3, graphY,
            40, ControlLabelLineHeight, HorizontalAlignment.Right, VerticalAlignment.Top);
        canvas.DrawString(minimum.ToString("0.##",
            System.Globalization.CultureInfo.CurrentCulture), r.Left + 3,
            graphY + graphH - ControlLabelLineHeight, 40, ControlLabelLineHeight,
            HorizontalAlignment.Right, VerticalAlignment.Bottom);

        canvas.StrokeColor = BorderColor;
        canvas.StrokeSize = 1;
        canvas.DrawLine(graphX, graphY, graphX, graphY + graphH);
        canvas.DrawLine(graphX, graphY + graphH, graphX + graphW, graphY + graphH);
        canvas.DrawLine(graphX, graphY + graphH / 2, graphX + graphW, graphY + graphH / 2);

        canvas.StrokeColor = AccentColor;
        canvas.StrokeSize = 2;
        // Points are evenly spaced across the width. With a single sample the loop does not run,
        // so (_trend.Count − 1) is never zero here.
        for (var i = 1; i < _trend.Count; i++)
        {
            var x0 = graphX + (i - 1) * graphW / (_trend.Count - 1);
            var y0 = graphY + graphH - (_trend[i - 1] - minimum)
                / (maximum - minimum) * graphH;
            var x = graphX + i * graphW / (_trend.Count - 1);
            var y = graphY + graphH
                - (_trend[i] - minimum) / (maximum - minimum) * graphH;
            canvas.DrawLine(x0, y0, x, y);
        }
        SetFont(canvas, 11, false, SecondaryColor);
        var unit = CLControlPresentation.CleanText(
            block.InFloatValueFormat).Trim();
        var title = $"Letzte {_trend.Count} Messpunkte · {unit}";
        canvas.DrawString(title, r.Left + 10, r.Bottom - 27,
            r.Width - 20, 20, HorizontalAlignment.Center,
            VerticalAlignment.Center);
    }

    /// <summary>
    /// Tries three sources in order: the connected block's value for the selected channel, then the
    /// block's own input 1, and finally FloatValue. A source that throws is skipped, and a
    /// successful read returns immediately.
    /// </summary>
    private static float GetAnalogGaugeCurrentValue(SwitchBlock block)
    {
        var value = 0f;
        try
        {
            if (block.ConBlock != null)
            {
                block.ConBlock.GetConValue((int)block.ValSel, ref value);
                return value;
            }
        }
        catch
        {
        }

        try
        {
            block.GetInConValue(1, ref value);
            return value;
        }
        catch
        {
        }

        return Convert.ToSingle(block.FloatValue);
    }

    /// <summary>
    /// Semicircular gauge. The scale, limits and band colours are decoded from the bits of
    /// UserData1, and the numeric value and unit are drawn in a left column whose width is 34% of
    /// the card, clamped to 85..180 px.
    /// </summary>
    private static void DrawAnalogGauge(ICanvas canvas, RectF r, SwitchBlock block)
    {
        var gauge = DecodeAnalogGauge(GetInt32Property(block, nameof(SwitchBlock.UserData1)));

        // The decoded values must rise strictly from min through limit 1 and limit 2 to max, or
        // the default 0/30/70/100 scale is used. An all-zero UserData1 decodes to min = limit 1 =
        // −0.01 and so falls back to the default.
        if (gauge.Max <= gauge.Min ||
            gauge.Limit1 <= gauge.Min ||
            gauge.Limit2 <= gauge.Limit1 ||
            gauge.Max <= gauge.Limit2)
        {
            gauge = AnalogGaugeData.CreateDefault();
        }

        var rawValue = GetAnalogGaugeCurrentValue(block);
        // A NaN or infinite reading is shown as "---" and parks the needle at min.
        var noMeasurement = float.IsNaN(rawValue) ||
                            float.IsInfinity(rawValue);

        var leftX = r.Left + 12;
        var leftWidth = Math.Clamp(r.Width * .34f, 85, 180);
        var titleY = r.Top + 7;

        DrawControlLabel(canvas, Title(block), leftX, titleY, leftWidth - 12);

        var unit = CLControlPresentation.CleanText(GaugeUnit(block)).Trim();
        var valueText = noMeasurement
            ? "---"
            : rawValue.ToString("0.###",
                System.Globalization.CultureInfo.CurrentCulture);

        var valueAreaWidth = leftWidth - 12;

        SetFont(canvas, 18, true, Color.FromArgb("#344054"));
        DrawGaugeText(canvas, valueText,
            leftX, titleY + 36,
            valueAreaWidth, 22, 2, 18, true);

        if (!string.IsNullOrWhiteSpace(unit))
        {
            SetFont(canvas, 12, false, SecondaryColor);
            DrawGaugeText(canvas, unit,
                leftX, titleY + 86,
                valueAreaWidth, 16, 2, 12, false);
        }

        var innerX = r.Left + leftWidth + 8;
        var innerW = r.Right - innerX - 10;
        var innerTop = r.Top + 7;
        var innerH = r.Height - 20;

        var cx = innerX + innerW / 2;
        var cy = innerTop + innerH * 0.69f;
        var radiusFromWidth = (innerW - 48) / 2;
        var radiusFromHeight = innerH * 0.49f;
        var radius = Math.Min(radiusFromWidth, radiusFromHeight);
        // If the dial would be smaller than radius 20, only the left column is drawn.
        if (radius < 20)
            return;

        var min = (float)gauge.Min;
        var max = (float)gauge.Max;
        var span = max - min;

        var lim1 = (float)gauge.Limit1;
        var lim2 = (float)gauge.Limit2;

        // The angles run from 200° at min to −20° at max, sweeping 220° over the top. With the
        // default scale, limit 1 (30) falls at 200 − 0.3·220 = 134° and limit 2 (70) at 46°, which
        // splits the arc into three coloured bands.
        var fraction1 = Math.Clamp((lim1 - min) / span, 0f, 1f);
        var fraction2 = Math.Clamp((lim2 - min) / span, 0f, 1f);

        var arcFakeStart = 200f;
        var arcStart = 200f - fraction1 * 220f;
        var arcMid = 200f - fraction2 * 220f;
        var arcEnd = -20f;

        var arcThickness = Math.Max(8f, radius * .10f);

        DrawGaugeArc(canvas, cx, cy, radius, arcFakeStart, arcStart,
            GaugeColor(gauge.Color1), arcThickness);
        DrawGaugeArc(canvas, cx, cy, radius, arcStart, arcMid,
            GaugeColor(gauge.Color2), arcThickness);
        DrawGaugeArc(canvas, cx, cy, radius, arcMid, arcEnd,
            GaugeColor(gauge.Color3), arcThickness);
        DrawGaugeScale(canvas, cx, cy, radius, min, max,
            arcFakeStart, 220);

        // The needle is clamped to the scale, so a reading outside the range stops at an end
        // rather than swinging past it.
        var clampedValue = noMeasurement
            ? min
            : Math.Clamp(rawValue, min, max);

        var valueFraction = Math.Clamp((clampedValue - min) / span, 0f, 1f);
        var valueAngleOriginal = 200f - valueFraction * 220f;

        // The needle reaches 72% of the radius, so it stays inside the tick marks.
        var needleEnd = GaugePoint(cx, cy,
            radius * 0.72f,
            valueAngleOriginal);

        canvas.StrokeColor = Color.FromArgb("#3F4852");
        canvas.StrokeSize = Math.Max(2.4f, radius * .04f);
        canvas.DrawLine(cx, cy, needleEnd.X, needleEnd.Y);

        canvas.FillColor = Color.FromArgb("#667085");
        canvas.FillCircle(cx, cy, Math.Max(5, radius * .075f));

        canvas.FillColor = Color.FromArgb("#F3F5F7");
        canvas.FillCircle(cx, cy, Math.Max(2, radius * .032f));
    }

    /// <summary>
    /// Wraps text character by character, with no word breaks, into at most maxLines lines. At
    /// least one character is taken per line so the loop always advances, and the last line gets
    /// "…" when text is left over.
    /// </summary>
    private static void DrawGaugeText(
        ICanvas canvas,
        string text,
        float x,
        float y,
        float width,
        float lineHeight,
        int maxLines,
        float fontSize,
        bool bold)
    {
        var font = bold
            ? Microsoft.Maui.Graphics.Font.DefaultBold
            : Microsoft.Maui.Graphics.Font.Default;

        var remaining = text;
        for (var line = 0; line < maxLines && remaining.Length > 0; line++)
        {
            var len = 0;
            while (len < remaining.Length &&
                   canvas.GetStringSize(
                            remaining.Substring(0, len + 1),
                            font,
                            fontSize).Width <= width)
            {
                len++;
            }

            if (len == 0)
            {
                len = 1;
            }

            var current = remaining.Substring(0, len);
            remaining = remaining.Substring(len).TrimStart();

            if (line == maxLines - 1 && remaining.Length > 0)
            {
                while (current.Length > 0 &&
                       canvas.GetStringSize(current + "…", font, fontSize).Width > width)
                {
                    current = current.Substring(0, current.Length - 1);
                }
                current = current + "…";
            }

            canvas.DrawString(current,
                x,
                y + line * lineHeight,
                width,
                lineHeight,
                HorizontalAlignment.Left,
                VerticalAlignment.Center);
        }
    }

    /// <summary>
    /// Draws the arc as 36 straight segments between interpolated angles, so it works whichever
    /// direction angleFrom and angleTo run.
    /// </summary>
    private static void DrawGaugeArc(ICanvas canvas,
        float cx,
        float cy,
        float radius,
        float angleFrom,
        float angleTo,
        Color color,
        float thickness)
    {
        canvas.StrokeColor = color;
        canvas.StrokeSize = thickness;
        var previousPoint = GaugePoint(cx, cy, radius, angleFrom);
        const int segments = 36;
        for (var i = 1; i <= segments; i++)
        {
            var t = i / (float)segments;
            var angle = angleFrom + (angleTo - angleFrom) * t;
            var point = GaugePoint(cx, cy, radius, angle);
            canvas.DrawLine(previousPoint.X, previousPoint.Y, point.X, point.Y);
            previousPoint = point;
        }
    }

    /// <summary>
    /// Six labelled major ticks from startAngle, going clockwise over sweepAngle, with four minor
    /// ticks between each pair. For example, min 0 and max 100 are labelled 0, 20, 40, 60, 80 and
    /// 100, and the first minor tick sits at t = (0 + 1/5)/5 = 0.04.
    /// </summary>
    private static void DrawGaugeScale(ICanvas canvas,
        float cx,
        float cy,
        float radius,
        float min,
        float max,
        float startAngle,
        float sweepAngle)
    {
        var tickColor = Color.FromArgb("#4B5563");
        var minorTickColor = Color.FromArgb("#8B95A1");
        for (var i = 0; i <= 5; i++)
        {
            var t = i / 5f;
            var angle = startAngle - t * sweepAngle;
            var outerStart = GaugePoint(cx, cy, radius - 7, angle);
            var innerStart = GaugePoint(cx, cy, radius + 3, angle);
            canvas.StrokeColor = tickColor;
            canvas.StrokeSize = 2;
            canvas.DrawLine(outerStart.X, outerStart.Y,
                innerStart.X, innerStart.Y);

            var labelValue = min + (max - min) * t;
            var labelPoint = GaugePoint(cx, cy, radius + 13, angle);
            SetFont(canvas, 11.5f, false, tickColor);
            canvas.DrawString(
                labelValue.ToString("0.###",
                    System.Globalization.CultureInfo.CurrentCulture),
                labelPoint.X - 29, labelPoint.Y - 8,
                58, 16,
                HorizontalAlignment.Center, VerticalAlignment.Center);

            // The last major tick has no following interval, so no minor ticks are drawn after it.
            if (i == 5) continue;
            for (var j = 1; j < 5; j++)
            {
                var nt = (i + j / 5f) / 5f;
                var nAngle = startAngle - nt * sweepAngle;
                var into = GaugePoint(cx, cy, radius - 4, nAngle);
                var to = GaugePoint(cx, cy, radius + 2, nAngle);
                canvas.StrokeColor = minorTickColor;
                canvas.StrokeSize = 1;
                canvas.DrawLine(into.X, into.Y,
                    to.X, to.Y);
            }
        }
    }

    /// <summary>
    /// Angle in degrees: 0 points right and 90 points up, because the sine term is subtracted from
    /// cy.
    /// </summary>
    private static PointF GaugePoint(float cx, float cy, float radius, float angle)
    {
        var rad = angle * Math.PI / 180;
        return new PointF(cx + (float)Math.Cos(rad) * radius,
            cy - (float)Math.Sin(rad) * radius);
    }

    /// <summary>
    /// Maps the 3-bit colour codes 1..7 to fixed colours; 0, or any other value, gives grey.
    /// </summary>
    private static Color GaugeColor(byte color) => color switch
    {
        1 => Color.FromArgb("#55BE5A"),
        2 => Color.FromArgb("#EBD237"),
        3 => Color.FromArgb("#F5A537"),
        4 => Color.FromArgb("#EB4B46"),
        5 => Color.FromArgb("#4691E1"),
        6 => Color.FromArgb("#41BECD"),
        7 => Color.FromArgb("#A564D7"),
        _ => Color.FromArgb("#919191")
    };

    /// <summary>
    /// Unsigned and 64-bit values are truncated unchecked, so their low 32 bits survive as the
    /// packed pattern instead of throwing an overflow. Any other type goes through Convert. A
    /// missing property or an exception gives 0.
    /// </summary>
    private static int GetInt32Property(object source, string property)
    {
        try
        {
            var value = source.GetType()
                .GetProperty(property, System.Reflection.BindingFlags.Public
                    | System.Reflection.BindingFlags.Instance)?.GetValue(source);

            return value switch
            {
                uint unsigned => unchecked((int)unsigned),
                long large => unchecked((int)large),
                ulong largeUnsigned => unchecked((int)largeUnsigned),
                _ => Convert.ToInt32(value ?? 0,
                    System.Globalization.CultureInfo.InvariantCulture)
            };
        }
        catch
        {
            return 0;
        }
    }

    /// <summary>
    /// Bit layout of the packed value: 0–4 min, 5–9 limit 1, 10–14 limit 2 and 15–19 max, each a
    /// 5-bit code; then 20–22 the scale index, and 23–25, 26–28 and 29–31 the three band colours.
    /// </summary>
    private static AnalogGaugeData DecodeAnalogGauge(int packed)
    {
        var bits = unchecked((uint)packed);
        var minCode = (byte)(bits & 0x1F);
        var limit1Code = (byte)((bits >> 5) & 0x1F);
        var limit2Code = (byte)((bits >> 10) & 0x1F);
        var maxCode = (byte)((bits >> 15) & 0x1F);
        var scale = GaugeScale((byte)((bits >> 20) & 0x07));
        return new AnalogGaugeData
        {
            Min = GaugeValue(minCode, scale),
            Limit1 = GaugeValue(limit1Code, scale),
            Limit2 = GaugeValue(limit2Code, scale),
            Max = GaugeValue(maxCode, scale),
            Color1 = (byte)((bits >> 23) & 0x07),
            Color2 = (byte)((bits >> 26) & 0x07),
            Color3 = (byte)((bits >> 29) & 0x07)
        };
    }

    /// <summary>
    /// Each code is clamped to 0..20 and shifted to −10..10 before scaling, so codes 21..31 behave
    /// like 20. For example, code 13 at scale 10 gives 30, and code 20 gives 100.
    /// </summary>
    private static double GaugeValue(byte code, double scale)
    {
        return (Math.Clamp((int)code, 0, 20) - 10) * scale;
    }

    /// <summary>
    /// Index 0..6 selects a power of ten from 0.001 to 1000; 7 selects 10000.
    /// </summary>
    private static double GaugeScale(byte index) => index switch
    {
        0 => .001,
        1 => .01,
        2 => .1,
        3 => 1,
        4 => 10,
        5 => 100,
        6 => 1000,
        _ => 10000
    };

    /// <summary>
    /// Decoded gauge settings. CreateDefault supplies the fallback used when the decoded values are
    /// not strictly increasing.
    /// </summary>
    private sealed class AnalogGaugeData
    {
        public required double Min { get; init; }
        public required double Limit1 { get; init; }
        public required double Limit2 { get; init; }
        public required double Max { get; init; }
        public required byte Color1 { get; init; }
        public required byte Color2 { get; init; }
        public required byte Color3 { get; init; }

        public static AnalogGaugeData CreateDefault() => new()
        {
            Min = 0,
            Limit1 = 30,
            Limit2 = 70,
            Max = 100,
            Color1 = 1,
            Color2 = 2,
            Color3 = 4
        };
    }

    /// <summary>
    /// The value layout adds an input box only for types IsEditableValue accepts. Rich mode reuses
    /// DrawValueLike without the box.
    /// </summary>
    private static void DrawValue(ICanvas canvas, RectF r,
        SwitchBlock block, string type)
    {
        DrawValueLike(canvas, r, block, type, IsEditableValue(type));
    }

    /// <summary>
    /// GSM blocks show "GSM – state" in one large centred line. Every other type shows a title and
    /// then the value, either centred inside a white box when editable or right-aligned when not.
    /// The value area starts 43 px down and is at least 30 px tall.
    /// </summary>
    private static void DrawValueLike(ICanvas canvas, RectF r,
        SwitchBlock block, string type, bool editable)
    {
        var text = DisplayValue(block, type);
        if (IsGSMState(block))
        {
            var compactGSM = $"GSM – {text}";
            SetFont(canvas, 24, false, TextColor);
            var stateWidth = Math.Max(1f, r.Width - 16);
            var stateHeight = Math.Max(1f, r.Height - 6);
            canvas.DrawString(compactGSM, r.Left + 8, r.Top + 3,
                stateWidth, stateHeight, HorizontalAlignment.Center,
                VerticalAlignment.Center);
            return;
        }

        var title = Title(block);
        DrawControlLabel(canvas, title, r.Left + 10,
            r.Top + 7, r.Width - 20);
        var valueY = r.Top + 43;
        var valueH = Math.Max(ControlLabelHeight, r.Height - 52);
        if (editable)
        {
            canvas.FillColor = Color.FromArgb("#FFFFFF");
            canvas.FillRoundedRectangle(r.Left + 9, valueY,
                r.Width - 18, valueH, 7);
            canvas.StrokeColor = Color.FromArgb("#D3DCE8");
            canvas.StrokeSize = 1;
            canvas.DrawRoundedRectangle(r.Left + 9, valueY,
                r.Width - 18, valueH, 7);
        }

        var fontSize = type == "InTimeSecounds" || type == "OutTimeSecounds"
            || type == "OutUnixTimeCode" ? 17f : 18f;
        // The font scales down in proportion when the text is too wide. For example, text 300 px
        // wide at 18 pt with 150 px available is drawn at 9 pt.
        var available = Math.Max(1, r.Width - (editable ? 28 : 20));
        var width = canvas.GetStringSize(text,
            Microsoft.Maui.Graphics.Font.DefaultBold, fontSize).Width;
        if (width > available)
            fontSize *= available / width;
        SetFont(canvas, fontSize, true, TextColor);
        if (editable)
        {
            canvas.DrawString(text, r.Left + 14, valueY,
                r.Width - 28, valueH, HorizontalAlignment.Center,
                VerticalAlignment.Center);
        }
        else
        {
            canvas.DrawString(text, r.Left + 10, valueY,
                r.Width - 20, valueH, HorizontalAlignment.Right,
                VerticalAlignment.Center);
        }
    }

    /// <summary>
    /// Types that get an input box. OnEndInteraction raises an edit action for each of them on tap.
    /// </summary>
    private static bool IsEditableValue(string type) => type switch
    {
        "InIntValue" or "InNumValue" or "InBitIntValue" or "InGSMStateMask"
            or "InTimeSecounds" or "InDTValue" or "InConst" or "InGSMStateNr"
            or "InIpAddr" or "InIPAddr" => true,
        _ => false
    };

    /// <summary>
    /// Prefers the block's preformatted string properties, read by reflection, and falls back to
    /// IntValue or FloatValue. Bit and mask types show the decimal value and its 32-bit hex form,
    /// so −1 becomes "-1   0xFFFFFFFF".
    /// </summary>
    private static string DisplayValue(SwitchBlock block, string type)
    {
        if (IsGSMState(block))
            return GetGSMStateText(block);

        return type switch
        {
            "OutIntValue" or "OutBitIntValue" =>
                FormattedInt(block, "InIntValueFormat"),
            "InNumValue" => Convert.ToSingle(block.FloatValue)
                .ToString("0.###", System.Globalization.CultureInfo.CurrentCulture),
            "OutNumValue" => FormattedFloat(block, "InFloatValueFormat"),
            "InTimeSecounds" => CLTimeValueHelper.Format(block.IntValue, block),
            "OutTimeSecounds" => FormattedInt(block, "InIntValueFormat"),
            "OutUnixTimeCode" => FormattedInt(block, "InIntValueFormat"),
            "InConst" or "InGSMStateNr" => GetString(block, "SelectValueFormat") is var format
                && !string.IsNullOrWhiteSpace(format)
                ? format : block.SelectVal.ToString(),
            "InIpAddr" or "InIPAddr" => FormattedInt(block, "InIntValueFormat"),
            "OutIPAddr" => FormattedInt(block, "InIntValueFormat"),
            "InGSMStateMask" or "InBitIntValue" => $"{block.IntValue}   0x{((uint)Convert.ToInt32(block.IntValue)):X8}",
            "InDTValue" => FormattedInt(block, "InIntValueFormat"),
            _ => block.IntValue.ToString()
        };
    }

    /// <summary>
    /// Uses the named format property when it is not blank, otherwise the plain IntValue.
    /// </summary>
    private static string FormattedInt(SwitchBlock block, string property)
    {
        var text = GetString(block, property);
        return string.IsNullOrWhiteSpace(text) ? block.IntValue.ToString() : text;
    }

    /// <summary>
    /// Uses the named format property when it is not blank, otherwise FloatValue with up to three
    /// decimals in the current culture.
    /// </summary>
    private static string FormattedFloat(SwitchBlock block, string property)
    {
        var text = GetString(block, property);
        return string.IsNullOrWhiteSpace(text)
            ? Convert.ToSingle(block.FloatValue)
                .ToString("0.###", System.Globalization.CultureInfo.CurrentCulture)
            : text;
    }

    /// <summary>
    /// Only the low 24 bits are used and no alpha is given, so the result is an opaque colour.
    /// </summary>
    private static Color RgbColor(int raw)
    {
        var rgb = (uint)(raw & 0xffffff);
        return Color.FromArgb($"#{rgb:X6}");
    }

    /// <summary>
    /// Looks up the interval whose id is SelectVal as a ushort and uses its bounds as min and max.
    /// It returns false when the conversion or lookup throws, or when the range is empty. In that
    /// empty-range case the outputs already hold the copied bounds, so callers must not rely on
    /// them.
    /// </summary>
    private static bool TryRange(SwitchBlock block, out float min, out float max)
    {
        min = 0;
        max = 100;
        try
        {
            var interval = IOIntervalList.GetById(Convert.ToUInt16(block.SelectVal));
            min = interval.von;
            max = interval.bis;
            return max > min;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Accepts a touch only when the view is enabled and bound to a SwitchBlock. For a slider, only
    /// presses in the 42..80 px band count. A press at x ≤ 58 starts stepping −1, a press within 58
    /// px of the right edge starts stepping +1, and a press anywhere else starts a drag and jumps
    /// there at once.
    /// </summary>
    private void OnStartInteraction(object? sender, TouchEventArgs e)
    {
        if (!IsEnabled || e.Touches.Length == 0 ||
            BindingContext is not SwitchBlock block)
            return;

        _touchStart = e.Touches[0];
        _touchLast = _touchStart;
        _interactionActive = true;
        _touchMoved = false;
        _sliderDrag = false;

        if (block.DesignerTyp.ToString() != "InNumSliderValue")
            return;

        if (_touchStart.Y < 42 || _touchStart.Y > 80)
        {
            // A slider press outside the band leaves the interaction inactive, so the matching end
            // event does nothing.
            _interactionActive = false;
            return;
        }

        var x = _touchStart.X;
        var width = (float)Width;
        if (x <= 58)
        {
            StartSliderRepeat(block, -1);
        }
        else if (x >= width - 58)
        {
            StartSliderRepeat(block, 1);
        }
        else
        {
            _sliderDrag = true;
            SetSliderFromX(block, x);
        }
    }

    /// <summary>
    /// Keeps the movement test up to date for every type. Only a slider drag that started on the
    /// track writes values while the finger moves.
    /// </summary>
    private void OnDragInteraction(object? sender, TouchEventArgs e)
    {
        if (!_interactionActive || e.Touches.Length == 0 ||
            BindingContext is not SwitchBlock block)
            return;

        TrackTouch(e.Touches[0]);
        if (!_sliderDrag || block.DesignerTyp.ToString() != "InNumSliderValue")
            return;

        SetSliderFromX(block, _touchLast.X);
    }

    /// <summary>
    /// Always stops any +/- repeat first, then acts only for a touch that began as active, is
    /// enabled and is bound to a connected block. Every type except the slider acts only on a tap,
    /// that is, with no more than 18 px of movement. Switch and Pushbutton write through
    /// DeviceActions, and the editable types raise ActionRequested.
    /// </summary>
    private async void OnEndInteraction(object? sender, TouchEventArgs e)
    {
        StopSliderRepeat();

        if (!_interactionActive)
            return;

        _interactionActive = false;
        if (e.Touches.Length > 0)
            TrackTouch(e.Touches[0]);

        if (!IsEnabled || BindingContext is not SwitchBlock block ||
            block.ConBlock == null)
            return;

        switch (block.DesignerTyp.ToString())
        {
            case "InNumSliderValue":
                // Applies the release position, so the final value matches where the finger lifted
                // even if the last drag event was skipped.
                if (_sliderDrag && e.Touches.Length > 0)
                    SetSliderFromX(block, e.Touches[0].X);
                _sliderDrag = false;
                break;
            case "Switch":
                if (!_touchMoved)
                    await DeviceActions.RunAsync(
                        () => block.OutSet = !block.OutSet);
                break;
            case "Pushbutton":
                if (!_touchMoved)
                    await DeviceActions.RunAsync(block.DoImpuls);
                break;
            case "InTimeSecounds":
                if (!_touchMoved)
                    ActionRequested?.Invoke(this,
                        new CLDesignerActionEventArgs(block, CLDesignerAction.EditTime));
                break;
            case "InIntValue":
            case "InGSMStateMask":
            case "InBitIntValue":
            case "InDTValue":
            case "InIpAddr":
            case "InIPAddr":
                if (!_touchMoved)
                    ActionRequested?.Invoke(this,
                        new CLDesignerActionEventArgs(block, CLDesignerAction.EditInt));
                break;
            case "InNumValue":
                if (!_touchMoved)
                    ActionRequested?.Invoke(this,
                        new CLDesignerActionEventArgs(block, CLDesignerAction.EditFloat));
                break;
            case "InConst":
                if (!_touchMoved)
                    ActionRequested?.Invoke(this,
                        new CLDesignerActionEventArgs(block, CLDesignerAction.SelectConst));
                break;
            case "InGSMStateNr":
                if (!_touchMoved)
                    ActionRequested?.Invoke(this,
                        new CLDesignerActionEventArgs(block, CLDesignerAction.SelectState));
                break;
            case "InRGB":
                if (!_touchMoved)
                    ActionRequested?.Invoke(this,
                        new CLDesignerActionEventArgs(block, CLDesignerAction.EditColor));
                break;
        }
    }

    /// <summary>
    /// Once the finger strays more than 18 px on either axis, the flag stays set until the next
    /// start, so returning to the start point does not turn the gesture back into a tap.
    /// </summary>
    private void TrackTouch(PointF point)
    {
        _touchLast = point;
        if (Math.Abs(point.X - _touchStart.X) > 18 ||
            Math.Abs(point.Y - _touchStart.Y) > 18)
            _touchMoved = true;
    }

    /// <summary>
    /// Clears the pending value as well, so a write loop that is running stops after its current
    /// write instead of sending the cancelled value.
    /// </summary>
    private void OnCancelInteraction(object? sender, EventArgs e)
    {
        StopSliderRepeat();
        _pendingSliderValue = null;
        _interactionActive = false;
        _sliderDrag = false;
    }

    /// <summary>
    /// Maps a touch x onto the track from 68 to Width − 68 and queues the resulting value. For
    /// example, with Width 368 the track runs 68..300, so x = 184 gives fraction 0.5 and a value of
    /// 50 on 0..100. Nothing happens without a valid range. The right end is kept at least 1 px
    /// past the left so a narrow view never divides by zero.
    /// </summary>
    private void SetSliderFromX(SwitchBlock block, float x)
    {
        if (!TryRange(block, out var min, out var max))
            return;

        var width = (float)Width;
        var left = 68f;
        var right = Math.Max(left + 1, width - 68);
        var fraction = Math.Clamp((x - left) / (right - left), 0, 1);
        QueueSliderValue(block, min + (max - min) * fraction);
    }

    /// <summary>
    /// Applies one step at once so a short tap still changes the value, then starts the repeat loop
    /// under a fresh token.
    /// </summary>
    private void StartSliderRepeat(SwitchBlock block, float step)
    {
        StopSliderRepeat();
        ChangeSliderValue(block, step);
        _sliderRepeatCts = new CancellationTokenSource();
        _ = RepeatSliderAsync(block, step, _sliderRepeatCts.Token);
    }

    /// <summary>
    /// Waits 500 ms before repeating, then speeds up: 220 ms between steps 1–4, 140 ms for 5–11, 90
    /// ms for 12–24 and 55 ms after that. Cancellation ends the loop quietly.
    /// </summary>
    private async Task RepeatSliderAsync(SwitchBlock block, float step,
        CancellationToken token)
    {
        try
        {
            await Task.Delay(500, token);
            var count = 0;
            while (!token.IsCancellationRequested)
            {
                ChangeSliderValue(block, step);
                count++;
                await Task.Delay(count < 5 ? 220 : count < 12 ? 140
                    : count < 25 ? 90 : 55, token);
            }
        }
        catch (OperationCanceledException)
        {
        }
    }

    /// <summary>
    /// Steps from the queued value when one exists, otherwise from the block's current value, so
    /// fast repeats add up even before earlier writes finish. The result is clamped; for example,
    /// 99.5 + 1 on 0..100 gives 100.
    /// </summary>
    private void ChangeSliderValue(SwitchBlock block, float step)
    {
        if (!TryRange(block, out var min, out var max))
            return;
        var next = (_pendingSliderValue ?? Convert.ToSingle(block.FloatValue))
            + step;
        QueueSliderValue(block, Math.Clamp(next, min, max));
    }

    /// <summary>
    /// Stores the newest value and, unless a loop is already running, writes pending values one at
    /// a time until none is left. Intermediate values are skipped: if 20 and then 30 arrive while
    /// 10 is being written, only 30 is written next. If DeviceActions.RunAsync reports failure, the
    /// queue is dropped and the loop ends.
    /// </summary>
    private async void QueueSliderValue(SwitchBlock block, float value)
    {
        _pendingSliderValue = value;
        if (_sliderWriteRunning)
            return;

        _sliderWriteRunning = true;
        try
        {
            while (_pendingSliderValue.HasValue)
            {
                var next = _pendingSliderValue.Value;
                _pendingSliderValue = null;
                if (!await DeviceActions.RunAsync(() => block.FloatValue = next))
                {
                    _pendingSliderValue = null;
                    break;
                }
            }
        }
        finally
        {
            // Cleared in finally, so an exception during a write cannot block every later slider
            // write.
            _sliderWriteRunning = false;
        }
    }

    /// <summary>
    /// Cancels the delay loop before disposing its token source, then drops the reference so the
    /// next StartSliderRepeat creates a new one.
    /// </summary>
    private void StopSliderRepeat()
    {
        _sliderRepeatCts?.Cancel();
        _sliderRepeatCts?.Dispose();
        _sliderRepeatCts = null;
    }
}
