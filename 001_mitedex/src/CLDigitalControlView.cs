/*
 * Custom-drawn MAUI control that shows a label plus one of three visuals chosen by Kind: a toggle
 * switch, a push button or a signal lamp. Text, IsOn and Kind all route their change callbacks to
 * Redraw, which invalidates the view so Draw repaints it. Taps act only for Switch and Pushbutton,
 * and only when BindingContext is a SwitchBlock. They go through DeviceActions.RunAsync. A tap
 * never sets IsOn itself, so the drawn state changes only when the bound IsOn value changes.
 */
using valleLia.Blocks.Designer;

namespace mitedex
{
    public class CLDigitalControlView : GraphicsView, IDrawable
    {
        /// <summary>
        /// Two-way binding, default empty string. Every change triggers a repaint.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(CLDigitalControlView), "", BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => Redraw(bindable, oldValue, newValue));

        /// <summary>
        /// One-way, so the view only reflects the source's on/off state and never writes it back.
        /// </summary>
        public static readonly BindableProperty IsOnProperty =
            BindableProperty.Create(nameof(IsOn), typeof(bool), typeof(CLDigitalControlView), false, BindingMode.OneWay,
                propertyChanged: (bindable, oldValue, newValue) => Redraw(bindable, oldValue, newValue));

        public static readonly BindableProperty KindProperty =
            BindableProperty.Create(nameof(Kind), typeof(CLDigitalControlKind), typeof(CLDigitalControlView), CLDigitalControlKind.Signal, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => Redraw(bindable, oldValue, newValue));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public bool IsOn
        {
            get => (bool)GetValue(IsOnProperty);
            set => SetValue(IsOnProperty, value);
        }

        public CLDigitalControlKind Kind
        {
            get => (CLDigitalControlKind)GetValue(KindProperty);
            set => SetValue(KindProperty, value);
        }

        public CLDigitalControlView()
        {
            // The view is its own drawable, so GraphicsView calls Draw below whenever Invalidate
            // is called.
            Drawable = this;

            var tap = new TapGestureRecognizer();
            tap.Tapped += OnTapped;
            GestureRecognizers.Add(tap);
        }

        /// <summary>
        /// Shared by all three properties. It ignores the old and new values and just schedules a
        /// full repaint.
        /// </summary>
        private static void Redraw(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is CLDigitalControlView view)
                view.Invalidate();
        }

        /// <summary>
        /// Signal, and any other Kind value, falls through to the empty default, so only switches
        /// and push buttons react to taps.
        /// </summary>
        private async void OnTapped(object? sender, TappedEventArgs e)
        {
            switch (Kind)
            {
                case CLDigitalControlKind.Switch:
                    // Flips OutSet on the block. Without a SwitchBlock context the tap does
                    // nothing.
                    if (BindingContext is SwitchBlock switchBlock)
                        await DeviceActions.RunAsync(() => switchBlock.OutSet = !switchBlock.OutSet);
                    break;

                case CLDigitalControlKind.Pushbutton:
                    if (BindingContext is SwitchBlock buttonBlock)
                        await DeviceActions.RunAsync(() => buttonBlock.DoImpuls());
                    break;

                case CLDigitalControlKind.Signal:
                default:
                    // Signale sind Ausgänge/Anzeige und werden durch Bindung aktualisiert.
                    break;
            }
        }

        public void Draw(ICanvas canvas, RectF dirtyRect)
        {
            // The whole layout is computed from dirtyRect, treating it as the full drawing area.
            float x = dirtyRect.Left;
            float y = dirtyRect.Top;
            float w = dirtyRect.Width;
            float h = dirtyRect.Height;

            canvas.FillColor = Color.FromArgb("#FFFFFF");
            canvas.FillRoundedRectangle(x, y, w, h, 10);

            canvas.StrokeColor = Color.FromArgb("#DCE2E8");
            canvas.StrokeSize = 1;
            // The half-pixel inset keeps the 1-pixel border inside the fill. Math.Max prevents
            // negative sizes on views under 1 unit.
            canvas.DrawRoundedRectangle(x + 0.5f, y + 0.5f, Math.Max(0, w - 1), Math.Max(0, h - 1), 10);

            canvas.FontColor = Color.FromArgb("#1F2933");
            canvas.FontSize = 13;
            canvas.Font = Microsoft.Maui.Graphics.Font.DefaultBold;

            // Space reserved at the right edge for the control. The switch is 82 wide plus a 10
            // margin, so 104 also leaves a gap before the text.
            float controlWidth = Kind switch
            {
                CLDigitalControlKind.Switch => 104,
                CLDigitalControlKind.Pushbutton => 72,
                _ => 58
            };

            // Text width is w minus the control and 18 of margins, never below 20. For example,
            // with w = 300 and Switch it is 300 − 104 − 18 = 178. With w = 100 it would be −22, so
            // it becomes 20 and may overlap the control.
            var textRect = new RectF(x + 10, y + 5, Math.Max(20, w - controlWidth - 18), Math.Max(20, h - 10));
            canvas.DrawString(Text ?? "", textRect.X, textRect.Y, textRect.Width, textRect.Height,
                HorizontalAlignment.Left, VerticalAlignment.Center, TextFlow.ClipBounds);

            // No default branch, so an unknown Kind draws only the frame and the label.
            switch (Kind)
            {
                case CLDigitalControlKind.Switch:
                    DrawSwitch(canvas, x, y, w, h);
                    break;

                case CLDigitalControlKind.Pushbutton:
                    DrawPushbutton(canvas, x, y, w, h);
                    break;

                case CLDigitalControlKind.Signal:
                    DrawSignal(canvas, x, y, w, h);
                    break;
            }
        }

        /// <summary>
        /// The track is 82×42, right-aligned with a 10 margin and vertically centered. The 34 knob
        /// leaves (42 − 34) / 2 = 4 above and below.
        /// </summary>
        private void DrawSwitch(ICanvas canvas, float x, float y, float w, float h)
        {
            const float knobSize = 34;
            const float switchWidth = 82;
            const float switchHeight = 42;
            const float rightMargin = 10;

            float switchX = x + w - switchWidth - rightMargin;
            float switchY = y + (h - switchHeight) / 2;

            canvas.FillColor = Color.FromArgb("#A9ADB1");
            canvas.FillRoundedRectangle(switchX, switchY, switchWidth, switchHeight, switchHeight / 2);

            canvas.StrokeColor = Color.FromArgb("#D2D5D8");
            canvas.StrokeSize = 1.5f;
            canvas.DrawRoundedRectangle(switchX, switchY, switchWidth, switchHeight, switchHeight / 2);

            canvas.Font = Microsoft.Maui.Graphics.Font.DefaultBold;
            canvas.FontSize = 12;
            canvas.FontColor = Colors.White;

            // The caption sits on the side the knob is not on. ON spans switchX+9..39 while the
            // knob is right. OFF spans switchX+39..75 while the knob is left at switchX+4..38.
            if (IsOn)
            {
                canvas.DrawString("ON", switchX + 9, switchY, 30, switchHeight,
                    HorizontalAlignment.Center, VerticalAlignment.Center, TextFlow.ClipBounds);
            }
            else
            {
                canvas.DrawString("OFF", switchX + 39, switchY, 36, switchHeight,
                    HorizontalAlignment.Center, VerticalAlignment.Center, TextFlow.ClipBounds);
            }

            // On puts the knob at switchX + 82 − 34 − 4 = switchX + 44, which mirrors the 4-unit
            // gap on the left.
            float knobX = IsOn
                ? switchX + switchWidth - knobSize - 4
                : switchX + 4;

            float knobY = switchY + 4;

            canvas.FillColor = IsOn
                ? Color.FromArgb("#FF8748")
                : Color.FromArgb("#C8CDD1");

            canvas.FillCircle(knobX + knobSize / 2, knobY + knobSize / 2, knobSize / 2);

            canvas.StrokeColor = Color.FromArgb("#E3E5E7");
            canvas.StrokeSize = 1.5f;
            canvas.DrawCircle(knobX + knobSize / 2, knobY + knobSize / 2, knobSize / 2);
        }

        /// <summary>
        /// Static, so it ignores IsOn. The button always looks the same: a 27-radius grey ring with
        /// an orange 21-radius center.
        /// </summary>
        private static void DrawPushbutton(ICanvas canvas, float x, float y, float w, float h)
        {
            const float diameter = 54;

            // Centers the button 10 from the right edge, so its right side lines up with the
            // switch's margin.
            float cx = x + w - 10 - diameter / 2;
            float cy = y + h / 2;

            canvas.FillColor = Color.FromArgb("#778189");
            canvas.FillCircle(cx, cy, diameter / 2);
            canvas.StrokeColor = Color.FromArgb("#AEB5BA");
            canvas.StrokeSize = 1;
            canvas.DrawCircle(cx, cy, diameter / 2);

            canvas.FillColor = Color.FromArgb("#FF8748");
            canvas.FillCircle(cx, cy, 21);
            canvas.StrokeColor = Color.FromArgb("#D7DADD");
            canvas.StrokeSize = 3;
            canvas.DrawCircle(cx, cy, 21);
        }

        private void DrawSignal(ICanvas canvas, float x, float y, float w, float h)
        {
            const float diameter = 34;

            // The lamp is centered 12 from the right edge with an outer radius of 17. Only the
            // inner 11-radius light follows IsOn.
            float cx = x + w - 12 - diameter / 2;
            float cy = y + h / 2;

            canvas.FillColor = Color.FromArgb("#7B858D");
            canvas.FillCircle(cx, cy, diameter / 2);
            canvas.StrokeColor = Color.FromArgb("#AEB5BA");
            canvas.StrokeSize = 1;
            canvas.DrawCircle(cx, cy, diameter / 2);

            canvas.FillColor = IsOn ? Color.FromArgb("#FF9551") : Colors.LightGray;
            canvas.FillCircle(cx, cy, 11);
            canvas.StrokeColor = Color.FromArgb("#D8DEE3");
            canvas.StrokeSize = 2;
            canvas.DrawCircle(cx, cy, 11);
        }
    }
}
