/*
 * Shows a device's block event log archive, either as a fixed-width table of entries filtered by
 * block or as the full raw log text with the selected block's lines in green. RefreshAsync reads
 * the archive on a background task and keeps the one running load in `request`. While that load
 * runs, Refresh and Export are disabled and Cancel is shown. The result is stored in `archive` and
 * `blockIds`, which back the block picker, and Render rebuilds both views from them. The `visible`
 * flag, set by OnAppearing and OnDisappearing, stops status updates once the page is left, and
 * leaving also cancels the load.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using valleLia.Command;
using valleLia.umsrSystem;

namespace mitedex;

public sealed class EventLogsPage : ContentPage
{
    private readonly umsrDevice device;
    /// <summary>
    /// Null until the first successful load. Render does nothing while it is null, and OnAppearing
    /// starts a load only in that case.
    /// </summary>
    private BlockEventLogSnapshot? archive;
    /// <summary>
    /// Non-null exactly while RefreshAsync runs. It blocks overlapping loads, is the target of
    /// Cancel, and is compared by identity in the progress callback.
    /// </summary>
    private CancellationTokenSource? request;
    private bool visible;
    /// <summary>
    /// Distinct block ids in ascending order. Picker item i (i ≥ 1) stands for blockIds[i - 1].
    /// </summary>
    private byte[] blockIds = [];

    private sealed record TextLine(string Text, Color Color);
    private readonly Picker filter = new()
        { Title = "Block", TextColor = Color.FromArgb("#1F2933") };

    private readonly Button refresh = new() { Text = "Aktualisieren" };
    private readonly Button export = new() { Text = "CSV exportieren", IsEnabled = false };
    private readonly Button cancel = new() { Text = "Abbrechen", IsVisible = false };
    private readonly Label status = new()
    {
        TextColor = Color.FromArgb("#667085"),
        FontSize = 12
    };

    private readonly Label hint = new()
    {
        TextColor = Color.FromArgb("#667085"),
        FontSize = 12
    };

    private readonly CollectionView table = new() { SelectionMode = SelectionMode.None };
    private readonly CollectionView text = new() { SelectionMode = SelectionMode.None };
    private readonly ScrollView tablePane;
    private readonly ScrollView textPane;

    public EventLogsPage(umsrDevice device)
    {
        this.device = device;
        Title = "Ereignis-Log";
        BackgroundColor = Color.FromArgb("#F3F5F7");
        refresh.Clicked += async (_, _) => await RefreshAsync();
        export.Clicked += async (_, _) => await ExportAsync();
        // Cancel only signals the token. RefreshAsync's finally block resets the buttons once the
        // reader stops.
        cancel.Clicked += (_, _) =>
        {
            request?.Cancel();
            status.Text = "Abbruch nach der laufenden Anfrage …";
        };
        filter.SelectedIndexChanged += (_, _) => Render();
        var buttons = new FlexLayout
        {
            Direction = Microsoft.Maui.Layouts.FlexDirection.Column,
            Wrap = Microsoft.Maui.Layouts.FlexWrap.Wrap
        };
        foreach (var button in new[] { refresh, export, cancel })
        {
            button.Margin = new Thickness(0, 0, 6, 4);
            buttons.Children.Add(button);
        }

        var viewButtons = new HorizontalStackLayout { Spacing = 8 };
        var tableMode = new Button { Text = "Tabelle" };
        var textMode = new Button { Text = "Gesamtes Log – Text" };
        viewButtons.Children.Add(tableMode);
        viewButtons.Children.Add(textMode);

        // Data rows and the header row both come from MakeRow, so their column widths match. The
        // widths add up to 1070, and the fixed 1080 content width lets the horizontal ScrollView
        // scroll.
        table.ItemTemplate = new DataTemplate(() => MakeRow(false));
        var tableContent = new Grid { WidthRequest = 1080, RowDefinitions =
        {
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Star)
        } };
        tableContent.Add(MakeRow(true));
        tableContent.Add(table, 0, 1);
        tablePane = new ScrollView { Orientation = ScrollOrientation.Horizontal, Content = tableContent };

        text.ItemTemplate = new DataTemplate(() =>
        {
            // A monospace font without wrapping keeps raw log lines aligned. The 1600 width is
            // reached by scrolling sideways.
            var l = new Label { FontSize = 12, Padding = new Thickness(6, 2),
                FontFamily = DeviceInfo.Platform == DevicePlatform.WinUI ? "Consolas" : "monospace",
                LineBreakMode = LineBreakMode.NoWrap };
            l.SetBinding(Label.TextProperty, nameof(TextLine.Text));
            l.SetBinding(Label.TextColorProperty, nameof(TextLine.Color));
            return l;
        });
        text.WidthRequest = 1600;
        textPane = new ScrollView { Orientation = ScrollOrientation.Horizontal, Content = text, IsVisible = false };
        tableMode.Clicked += (_, _) => SetView(false);
        textMode.Clicked += (_, _) => SetView(true);
        // Starts in table view and sets the matching hint text.
        SetView(false);

        // Both panes sit in the same cell, and SetView keeps exactly one of them visible.
        var data = new Grid();
        data.Add(tablePane);
        data.Add(textPane);
        var root = new Grid
        {
            Padding = 12,
            RowSpacing = 8,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Auto)
            }
        };
        root.Add(buttons, 0, 0);
        root.Add(filter, 0, 1);
        root.Add(viewButtons, 0, 2);
        root.Add(hint, 0, 3);
        root.Add(data, 0, 4);
        root.Add(status, 0, 5);
        Content = root;
    }

    /// <summary>
    /// Header cells get fixed text. Data cells bind to BlockEventLogEntry properties by name,
    /// through the item's binding context.
    /// </summary>
    private static Grid MakeRow(bool header)
    {
        (string Head, string Bind, int Width)[] cols =
        [
            ("Nr.", nameof(BlockEventLogEntry.Number), 55),
            ("Block", nameof(BlockEventLogEntry.BlockId), 50),
            ("Gerätezeit", nameof(BlockEventLogEntry.DeviceTime), 155),
            ("Name", nameof(BlockEventLogEntry.Label), 120),
            ("In1", nameof(BlockEventLogEntry.In1), 115),
            ("In2", nameof(BlockEventLogEntry.In2), 115),
            ("In3", nameof(BlockEventLogEntry.In3), 115),
            ("In4", nameof(BlockEventLogEntry.In4), 115),
            ("In5", nameof(BlockEventLogEntry.In5), 115),
            ("In6", nameof(BlockEventLogEntry.In6), 115),
        ];
        var grid = new Grid
        {
            BackgroundColor = Color.FromArgb(header ? "#E6ECF3" : "#FFFFFF"),
            Padding = new Thickness(0, 5)
        };
        for (var i = 0; i < cols.Length; i++)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition(cols[i].Width));
            var label = new Label
            {
                FontSize = 12,
                Padding = new Thickness(5, 2),
                TextColor = Color.FromArgb("#1F2933"),
                FontAttributes = header ? FontAttributes.Bold : FontAttributes.None
            };
            if (header)
            {
                label.Text = cols[i].Head;
            }
            else
            {
                label.SetBinding(Label.TextProperty, cols[i].Bind);
            }
            grid.Add(label, i);
        }

        return grid;
    }

    /// <summary>
    /// Index -1 (nothing selected) or 0 ("all blocks") gives null. Index i in 1..blockIds.Length
    /// maps to blockIds[i - 1], so with blockIds [3, 7], index 2 gives 7.
    /// </summary>
    private byte? SelectedBlock => filter.SelectedIndex is > 0 and var i && i <= blockIds.Length
        ? blockIds[i - 1]
        : null;

    /// <summary>
    /// Lazy: it is evaluated again on every enumeration. Without an archive it is empty, with no
    /// block selected it yields all entries, and otherwise only entries with the selected BlockId.
    /// </summary>
    private IEnumerable<BlockEventLogEntry> Filtered =>
        archive?.Entries.Where(r => SelectedBlock is not { } id || r.BlockId == id)
        ?? [];

    private void Render()
    {
        if (archive is null)
        {
            return;
        }

        table.ItemsSource = Filtered.ToArray();
        var id = SelectedBlock;
        // The text view always lists every line. The filter only changes which lines are green.
        text.ItemsSource = archive.Lines
            .Select(l => new TextLine(
                l.Text,
                id is not null && l.BlockId == id ? Color.FromArgb("#16783D") : Color.FromArgb("#1F2933")))
            .ToArray();
        // Export is enabled only when no load is running and the filter leaves at least one entry.
        export.IsEnabled = request is null && Filtered.Any();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        visible = true;
        if (archive is null)
        {
            // Loads automatically only the first time. Later visits show the kept archive until
            // Refresh is pressed. RefreshAsync catches its own exceptions, so the task is
            // discarded.
            _ = RefreshAsync();
        }
    }

    protected override void OnDisappearing()
    {
        // Cleared before cancelling, so the cancelled load does not write its status text to a
        // hidden page.
        visible = false;
        request?.Cancel();
        base.OnDisappearing();
    }

    private async Task RefreshAsync()
    {
        // A second Refresh while a load runs is ignored.
        if (request is not null)
        {
            return;
        }

        // Kept in a local so the finally block disposes this exact source and the progress
        // callback can tell whether it is still current.
        var cancellation = new CancellationTokenSource();
        request = cancellation;
        refresh.IsEnabled = export.IsEnabled = false;
        cancel.IsVisible = true;
        try
        {
            // Progress<T> posts reports to the context it was created on, here the UI. Reports
            // arriving after the page is hidden or after the load ended are dropped.
            var progress = new Progress<string>(s =>
            {
                if (visible && request == cancellation)
                {
                    status.Text = s;
                }
            });
            // The reader runs on the thread pool. The same token can stop both the queued task and
            // the read itself.
            var snapshot = await Task.Run(() =>
                new BlockEventLogReader(device.commands).ReadArchive(cancellation.Token, progress),
                cancellation.Token);
            // If the page was left during the read, the result is thrown away. With a null
            // archive, the next OnAppearing loads again.
            if (!visible)
            {
                return;
            }

            archive = snapshot;
            blockIds = snapshot.Entries.Select(r => r.BlockId).Distinct().OrderBy(id => id).ToArray();
            // Each block is labelled with the Label of its first entry plus its id, for example
            // "Label [7]". Item 0 means all blocks.
            filter.ItemsSource = new[] { "Alle Blöcke" }
                .Concat(blockIds.Select(id =>
                    $"{snapshot.Entries.First(r => r.BlockId == id).Label} [{id}]"))
                .ToList();
            // Resets to all blocks. Render is also called directly, so the views refresh even when
            // the index does not change.
            filter.SelectedIndex = 0;
            Render();
            status.Text = $"{snapshot.Entries.Count} Ereignisse; {snapshot.Lines.Count} Logzeilen geladen.";
        }
        catch (OperationCanceledException)
        {
            // Reached through Cancel or by leaving the page.
            if (visible)
            {
                status.Text = "Laden abgebrochen.";
            }
        }
        catch (Exception ex)
        {
            if (visible)
            {
                status.Text = $"Lesen fehlgeschlagen: {ex.Message}";
            }
        }
        finally
        {
            // Runs on every path, including the early return above. Clearing request before Render
            // lets Export be enabled again, and clearing it before Dispose keeps a later Cancel
            // from reaching a disposed source.
            request = null;
            cancellation.Dispose();
            refresh.IsEnabled = true;
            cancel.IsVisible = false;
            // Does nothing if no archive was ever loaded.
            Render();
        }
    }

    private async Task ExportAsync()
    {
        try
        {
            // Fixed name in the cache folder, so each export overwrites the previous file.
            var file = Path.Combine(FileSystem.CacheDirectory, "CL-Ereignisse.csv");
            // Writes the entries matching the current filter as UTF-8 with a byte order mark.
            await File.WriteAllTextAsync(file, BlockEventLogReader.ToCsv(Filtered), new System.Text.UTF8Encoding(true));
            await Share.Default.RequestAsync(new ShareFileRequest
            {
                Title = "Ereignisse als CSV exportieren",
                File = new ShareFile(file, "text/csv")
            });
        }
        catch (Exception ex)
        {
            // Write and share errors are shown in an alert and not rethrown.
            await DisplayAlertAsync("CSV-Export", ex.Message, "OK");
        }
    }

    /// <summary>
    /// raw = true shows the full text log, false shows the table, and each choice sets its own hint
    /// text.
    /// </summary>
    private void SetView(bool raw)
    {
        tablePane.IsVisible = !raw;
        textPane.IsVisible = raw;
        hint.Text = raw
            ? "Alle Logzeilen, älteste zuerst. Grün: ausgewählter Block."
            : "Neueste Ereignisse zuerst. Gerätezeit wird unverändert angezeigt. CSV exportiert die gefilterte Tabelle.";
    }
}
