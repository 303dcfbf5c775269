/*
 * Edits a color kept as a packed 0xRRGGBB integer in the "IntValue" property of any object, which
 * it reaches by reflection, using hue, saturation and lightness sliders. The constructor reads
 * that integer and converts it to HSL to set up the sliders and the preview. It detaches the
 * slider handlers while doing so. After that, each slider change repaints the preview and queues
 * the new integer. A single write loop, guarded by _writingColor, pushes only the newest queued
 * value through DeviceActions.RunAsync and stops when a write fails. Going back discards anything
 * still queued.
 */
using Microsoft.Maui.Controls.Shapes;
using valleLia.Blocks.Designer;
using System.Reflection;

namespace mitedex;

public partial class ColorEditPage : ContentPage
{
    private readonly object _boundItem;
    private readonly PropertyInfo _colorIntProp;
    /// <summary>
    /// Newest color waiting to be written; every slider change overwrites it, so values passed over
    /// during a write are never written.
    /// </summary>
    private int? _pendingColor;
    /// <summary>
    /// True while the write loop runs, so overlapping slider events only queue their value instead
    /// of starting a second loop.
    /// </summary>
    private bool _writingColor;

    /// <summary>
    /// Hue is held in degrees 0..360, saturation and lightness as 0..1 fractions.
    /// </summary>
    private float hue;
    private float saturation;
    private float lightness;

    public ColorEditPage(object item)
    {
        InitializeComponent();
        _boundItem = item ?? throw new ArgumentNullException(nameof(item));
        // GetProperty gives null when no such property exists; every later use is
        // null-conditional, so the sliders then keep their defaults and no write happens.
        _colorIntProp = item.GetType().GetProperty("IntValue");
        // Setting slider values below raises ValueChanged, so detaching first keeps the initial
        // values from being written straight back.
        HueSlider.ValueChanged -= OnSliderChanged;
        SaturationSlider.ValueChanged -= OnSliderChanged;
        LightnessSlider.ValueChanged -= OnSliderChanged;
        if (_colorIntProp?.GetValue(_boundItem) is int colorInt)
        {
            var color = IntToColor(colorInt);
            color.ToHsl(out hue, out saturation, out lightness);
            // ToHsl yields hue as a 0..1 fraction; scaling to degrees matches the hue slider and
            // the later division by 360.
            hue *= 360f;
            HueSlider.Value = hue;
            SaturationSlider.Value = saturation;
            LightnessSlider.Value = lightness;
            UpdatePreview();
        }
        HueSlider.ValueChanged += OnSliderChanged;
        SaturationSlider.ValueChanged += OnSliderChanged;
        LightnessSlider.ValueChanged += OnSliderChanged;

    }

    private async void OnSliderChanged(object sender, ValueChangedEventArgs e)
    {
        hue = (float)HueSlider.Value;
        saturation = (float)SaturationSlider.Value;
        lightness = (float)LightnessSlider.Value;

        var color = Color.FromHsla(hue / 360.0, saturation, lightness, 1.0);
        PreviewBox.BackgroundColor = color;

        _pendingColor = ColorToInt(color);
        if (_writingColor)
        {
            return;
        }

        _writingColor = true;
        try
        {
            // Each pass takes the latest pending value and clears it. Values queued during the
            // await are picked up by the next pass: if A is being written while B then C arrive,
            // only C is written next.
            while (_pendingColor is int next)
            {
                _pendingColor = null;
                // When RunAsync reports failure, the queued value is dropped and the loop ends,
                // leaving the property at its last successful value.
                if (!await DeviceActions.RunAsync(() => _colorIntProp?.SetValue(_boundItem, next)))
                {
                    _pendingColor = null;
                    break;
                }
            }
        }
        finally
        {
            _writingColor = false;
        }
    }


    private void UpdatePreview()
    {
        PreviewBox.BackgroundColor = Color.FromHsla(hue / 360.0, saturation, lightness, 1.0);
    }

    private static Color IntToColor(int colorInt)
    {
        byte r = (byte)((colorInt >> 16) & 0xFF);
        byte g = (byte)((colorInt >> 8) & 0xFF);
        byte b = (byte)(colorInt & 0xFF);
        return Color.FromRgb(r, g, b);
    }

    private static int ColorToInt(Color color)
    {
        // Channels are rounded to the nearest 0..255 step, for example Red 0.5 becomes 128.
        int r = (int)Math.Round(color.Red * 255);
        int g = (int)Math.Round(color.Green * 255);
        int b = (int)Math.Round(color.Blue * 255);
        // Example: r 255, g 128, b 0 packs to 0xFF8000.
        return (r << 16) | (g << 8) | b;
    }

    private async void OnBackClicked(object sender, EventArgs e)
    {
        // Clearing the queue makes a running write loop end after its current write instead of
        // writing a later value.
        _pendingColor = null;
        await Navigation.PopAsync();
    }
}
