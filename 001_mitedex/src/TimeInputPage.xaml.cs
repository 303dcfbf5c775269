/*
 * Lets the user edit the time value stored on a block. The constructor reads the mode from the
 * block and shows only the panels that mode uses. It then loads the decoded value into the fields
 * and wires change handlers so every edit refreshes a preview. Each refresh re-reads all fields
 * through CurrentSeconds, which clamps them and encodes them for the mode. Saving writes the
 * encoded value through DeviceActions.RunAsync, raises change notifications on the block only when
 * that call succeeds, and pops the page.
 */
using System.ComponentModel;
using valleLia.Blocks.Designer;

namespace mitedex;

public partial class TimeInputPage : ContentPage
{
    private readonly SwitchBlock _block;
    private readonly CLTimeMode _mode;
    /// <summary>
    /// While true, UpdatePreview and the month-driven day correction do nothing, so values set
    /// programmatically in LoadValue don't trigger them.
    /// </summary>
    private bool _initializing;

    private static readonly string[] Weekdays =
    {
        "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun"
    };

    private static readonly string[] Months =
    {
        "Jan", "Feb", "Mar", "Apr", "May", "Jun",
        "Jul", "Aug", "Sep", "Oct", "Nov", "Dec"
    };

    public TimeInputPage(SwitchBlock block, string? title = null)
    {
        InitializeComponent();
        _block = block;
        _mode = CLTimeValueHelper.GetMode(block);

        Title = "Zeit einstellen";
        NameLabel.Text = string.IsNullOrWhiteSpace(title) ? "Zeitwert" : title;
        ModeLabel.Text = CLTimeValueHelper.ModeText(_mode);

        WeekdayPicker.ItemsSource = Weekdays;
        MonthPicker.ItemsSource = Months;
        WeekdayPanel.IsVisible = _mode == CLTimeMode.Week;
        MonthPanel.IsVisible = _mode == CLTimeMode.Year;
        DayPanel.IsVisible = _mode == CLTimeMode.Month || _mode == CLTimeMode.Year;

        // The value is loaded before the handlers on the next lines are attached, and
        // UpdatePreview runs once afterwards to show the loaded value.
        LoadValue();
        HoursEntry.TextChanged += TimeField_TextChanged;
        MinutesEntry.TextChanged += TimeField_TextChanged;
        SecondsEntry.TextChanged += TimeField_TextChanged;
        WeekdayPicker.SelectedIndexChanged += Selector_Changed;
        UpdatePreview();
    }

    private void LoadValue()
    {
        _initializing = true;
        CLTimeValueHelper.Decode(_block.IntValue, _mode, out var weekday, out var month, out var day, out var hours, out var minutes, out var seconds);
        WeekdayPicker.SelectedIndex = weekday;
        // Decode yields months 1–12 while the picker index is zero-based, so March (3) selects
        // index 2.
        MonthPicker.SelectedIndex = month - 1;
        DayEntry.Text = day.ToString();
        HoursEntry.Text = hours.ToString("00");
        MinutesEntry.Text = minutes.ToString("00");
        SecondsEntry.Text = seconds.ToString("00");
        _initializing = false;
    }

    /// <summary>
    /// Non-numeric or empty text takes the fallback before clamping, so "75" in minutes becomes 59
    /// and "" becomes 0.
    /// </summary>
    private int Parse(Entry entry, int min, int max, int fallback)
    {
        if (!int.TryParse(entry.Text, out var value))
            value = fallback;
        return Math.Clamp(value, min, max);
    }

    private int CurrentSeconds()
    {
        // An unselected picker has index -1, which maps here to weekday 0 and month 1.
        var weekday = Math.Max(0, WeekdayPicker.SelectedIndex);
        var month = Math.Max(1, MonthPicker.SelectedIndex + 1);
        // 2024 is a leap year, so February allows day 29 in Year mode; other modes cap the day at
        // 31.
        var maximumDay = _mode == CLTimeMode.Year ? DateTime.DaysInMonth(2024, month) : 31;
        var day = Parse(DayEntry, 1, maximumDay, 1);
        var hours = Parse(HoursEntry, 0, 23, 0);
        var minutes = Parse(MinutesEntry, 0, 59, 0);
        var seconds = Parse(SecondsEntry, 0, 59, 0);

        return CLTimeValueHelper.Encode(_mode, weekday, month, day, hours, minutes, seconds);
    }

    private void UpdatePreview()
    {
        if (_initializing)
            return;
        PreviewLabel.Text = CLTimeValueHelper.Format(CurrentSeconds(), _mode);
    }

    private void TimeField_TextChanged(object? sender, TextChangedEventArgs e)
    {
        UpdatePreview();
    }

    private void Selector_Changed(object? sender, EventArgs e)
    {
        UpdatePreview();
    }

    private void DayEntry_TextChanged(object? sender, TextChangedEventArgs e)
    {
        UpdatePreview();
    }

    private void MonthPicker_SelectionChanged(object? sender, EventArgs e)
    {
        if (_initializing)
            return;

        var month = Math.Max(1, MonthPicker.SelectedIndex + 1);
        var maximumDay = DateTime.DaysInMonth(2024, month);
        var day = Parse(DayEntry, 1, maximumDay, 1);
        // Text is rewritten only when clamping changed it, for example switching to April with day
        // "31" writes "30".
        if (DayEntry.Text != day.ToString())
            DayEntry.Text = day.ToString();
        UpdatePreview();
    }

    private async void Save_Clicked(object? sender, EventArgs e)
    {
        var seconds = CurrentSeconds();
        // If RunAsync reports failure, the page stays open and no change notifications are raised.
        if (!await DeviceActions.RunAsync(new System.Action(() => _block.IntValue = seconds)))
            return;
        _block.OnPropertyChanged(new PropertyChangedEventArgs(nameof(_block.IntValue)));
        _block.OnPropertyChanged(new PropertyChangedEventArgs(nameof(_block.InIntValueFormat)));
        await Navigation.PopAsync();
    }

    private async void Cancel_Clicked(object? sender, EventArgs e)
    {
        await Navigation.PopAsync();
    }
}
