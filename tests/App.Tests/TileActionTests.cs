using DeviceStandIn;
using mitedex;
using valleLia.Blocks;
using valleLia.Blocks.Designer;
using valleLia.umsrSystem;
using Xunit;
using static AppHost.AppHost;
using static DeviceStandIn.SampleDevice;

/// <summary>
/// Each kind of tile: a tap or an entry on the device page reaches the stand-in's block.
/// </summary>
public class TileActionTests : AppTestBase
{
    public TileActionTests(DeviceStandInFixture device) : base(device) { }

    /// <summary>
    /// Puts a designer item of the given kind in the stand-in's record of item 3, linked to a block.
    /// </summary>
    private void ShowOnDevice(DesignerItemType type, byte block, byte valsel = 0, ushort flags = 0)
    {
        var record = new byte[DeviceState.DesignerRecordSize];
        // The record's layout: the item type as a ushort at byte 0, the flags as a ushort at byte
        // 10, the block at byte 18 and the value selector at byte 19. All other bytes stay zero.
        BitConverter.GetBytes((ushort)type).CopyTo(record, 0);
        BitConverter.GetBytes(flags).CopyTo(record, 10);
        record[18] = block;
        record[19] = valsel;
        lock (State.Sync) record.CopyTo(State.Designer, 3 * DeviceState.DesignerRecordSize);
    }

    private (AppHost.AppHost App, CL_Device_Page Page, CLDesignerItemView Tile) OpenTile(DesignerItemType type)
    {
        var (app, page) = OpenDevicePage();
        // Index 5 is "Alle Anzeigen", the sheet that shows every tile, so a tile is found whatever
        // sheet its item is on.
        app.Run(() => page.AusgewählteKategorie = page.Kategorien[5]);
        // The first tile whose block has the wanted designer type is taken. If none exists, First
        // throws.
        return (app, page, app.Run(() => Find<CLDesignerItemView>(page).First(t => ((SwitchBlock)t.BindingContext).DesignerTyp == type)));
    }

    /// <summary>
    /// For example, DeviceInt(IntMerker) reads the int at byte IntMerker*200+68, and DeviceInt(And,
    /// 60) reads byte 60 of the AND block onward.
    /// </summary>
    private int DeviceInt(int block, int at = 68) { lock (State.Sync) return BitConverter.ToInt32(State.Blocks, block * 200 + at); }
    private float DeviceFloat(int block) { lock (State.Sync) return BitConverter.ToSingle(State.Blocks, block * 200 + 68); }

    [Fact]
    public void SwitchTapReachesTheDevice()
    {
        // Item 3 becomes a documentation note with no linked block. The switch tile that is opened
        // is another item.
        ShowOnDevice(DesignerItemType.DocNote, 255);
        var (app, page, tile) = OpenTile(DesignerItemType.Switch);
        // The test checks bit 1 of byte 60 of the AND block. The touch toggles it, so the test
        // compares against its starting value.
        var before = DeviceInt(And, 60) & 2; // the AND block's inputs start high
        app.Run(() => Touch(tile, 200, 60));
        app.WaitFor(() => (DeviceInt(And, 60) & 2) != before, what: "the switch's input on the device");

        var note = app.Run(() => Find<CLDocumentationView>(page).Single());
        Assert.False(app.Run(() => Find<Label>(note).Single().IsVisible));
        app.Run(() => Click(Find<Button>(note).Single()));
        // The note's button opens the note: its text turns to "▾ Notiz schließen" and the hidden
        // label shows.
        Assert.Equal(("▾ Notiz schließen", true), app.Run(() => (Find<Button>(note).Single().Text, Find<Label>(note).Single().IsVisible)));
    }

    [Fact]
    public void PushButtonSendsAPulse()
    {
        ShowOnDevice(DesignerItemType.Pushbutton, And);
        var (app, _, tile) = OpenTile(DesignerItemType.Pushbutton);
        app.Run(() => Touch(tile, 200, 60));
        // The bit is polled every millisecond for up to 5 seconds, because it is high only until
        // the pulse ends, which the next wait checks.
        var end = DateTime.Now.AddSeconds(5);
        while ((DeviceInt(And, 60) & 1) == 0)
        {
            Assert.True(DateTime.Now < end, "the pulse never reached the device");
            Thread.Sleep(1);
        }
        app.WaitFor(() => (DeviceInt(And, 60) & 1) == 0, what: "the end of the pulse");
    }

    [Fact]
    public void SliderSetsTheDevicesValue()
    {
        ShowOnDevice(DesignerItemType.InNumSliderValue, FloatMerker, flags: 7 << 5); // range 0..100
        var (app, _, tile) = OpenTile(DesignerItemType.InNumSliderValue);
        // The touch lands at half the tile's width, which is half of the range 0 to 100, so the
        // value is 50.
        app.Run(() => Touch(tile, (float)tile.Width / 2, 60));
        app.WaitFor(() => DeviceFloat(FloatMerker) == 50, what: "the slider's value on the device");
    }

    [Fact]
    public void IntAndFloatValuesAreEnteredOnTheDevice()
    {
        var (app, page, tile) = OpenTile(DesignerItemType.InIntValue);
        // The queued answer fills the value prompt that the touch opens.
        app.Dialogs.Answer("17");
        app.Run(() => Touch(tile, 100, 60));
        app.WaitFor(() => DeviceInt(IntMerker) == 17, what: "the int value on the device");

        tile = app.Run(() => Find<CLDesignerItemView>(page).First(t => ((SwitchBlock)t.BindingContext).DesignerTyp == DesignerItemType.InNumValue));
        app.Dialogs.Answer("3.25");
        app.Run(() => Touch(tile, 100, 60));
        app.WaitFor(() => DeviceFloat(FloatMerker) == 3.25f, what: "the float value on the device");
        // The prompts are titled with the names of the linked blocks, in touch order.
        Assert.Equal(new[] { "Wert ändern: Zaehler", "Wert ändern: Sollwert" }, app.Dialogs.Shown);
    }

    [Fact]
    public void TimeIsEnteredOnTheDevice()
    {
        // a weekly timer as block 7: the tile edits its first switch-on time, a time of the week
        lock (State.Sync)
        {
            var library = new umsrDevice(State.FlashImage());
            library.BlockList[7] = new umsrBlock_Zeit_Takt_Und_Alarm_Weekly_Timer(library, 7);
            library.BlockList.GetAllBlocksData().AsSpan(7 * 200, 200).CopyTo(State.Blocks.AsSpan(7 * 200));
        }
        ShowOnDevice(DesignerItemType.InTimeSecounds, 7, valsel: 3);
        var (app, _, tile) = OpenTile(DesignerItemType.InTimeSecounds);
        app.Run(() => Touch(tile, 100, 60));
        app.WaitFor(() => app.Shell.CurrentPage is TimeInputPage, what: "the time editor");
        var editor = app.CurrentPage;
        Assert.Contains("Wochenzeit", app.Run(() => Find<Label>(editor).Select(l => l.Text).ToList()));
        app.Run(() =>
        {
            Find<Picker>(editor).First().SelectedIndex = 2; // Wed
            var entries = Find<Entry>(editor).ToList(); // day, hours, minutes, seconds
            entries[1].Text = "01";
            entries[2].Text = "02";
            entries[3].Text = "03";
            Click(Find<Button>(editor).Single(b => b.Text == "Übernehmen"));
        });
        // Wednesday is day 2, and 2*86400 = 172800. Adding 1 h 2 min 3 s = 3723 gives 176523
        // seconds into the week.
        app.WaitFor(() => DeviceInt(7) == 2 * 86400 + 3723 && app.Shell.CurrentPage is CL_Device_Page, what: "the time on the device");
    }

    [Fact]
    public void SecondsWithoutATimeTypeShowTheValue()
    {
        ShowOnDevice(DesignerItemType.InTimeSecounds, IntMerker); // an int input, no time of day or week
        var (app, _, tile) = OpenTile(DesignerItemType.InTimeSecounds);
        // With no time type, the tile draws IntMerker's value, 42.
        Assert.Contains("42", app.Run(() => Draw(tile)));
    }

    [Fact]
    public void ColourIsSetOnTheDevice()
    {
        ShowOnDevice(DesignerItemType.InRGB, IntMerker);
        var (app, _, tile) = OpenTile(DesignerItemType.InRGB);
        Assert.Contains("Zaehler", app.Run(() => Draw(tile)));
        app.Run(() => Touch(tile, 100, 60));
        app.WaitFor(() => app.Shell.CurrentPage is ColorEditPage, what: "the colour editor");
        var editor = app.CurrentPage;
        app.Run(() =>
        {
            var sliders = Find<Slider>(editor).ToList(); // hue, saturation, lightness
            sliders[0].Value = 120;
            sliders[1].Value = 1;
            sliders[2].Value = 0.5;
        });
        // Hue 120°, saturation 1 and lightness 0.5 make pure green, written as 0x00FF00.
        app.WaitFor(() => DeviceInt(IntMerker) == 0x00FF00, what: "the colour on the device");
    }

    [Fact]
    public void ConstantAndGlobalStateAreChosenOnTheDevice()
    {
        // Grenzwert moves to slot 2, behind Sollwert (slot 1) and the now unused slot 0
        lock (State.Sync)
        {
            // Slots are 32 bytes, so offset 64 is slot 2. The constant can only be found in its
            // new place because slot 0 is cleared.
            State.ConstData.AsSpan(0, 32).CopyTo(State.ConstData.AsSpan(64));
            Array.Clear(State.ConstData, 0, 32);
        }
        ShowOnDevice(DesignerItemType.InGSMStateNr, IntMerker, flags: 1 << 5); // state 1 chosen
        // The InConst tile opened here is another item of the page, not the one written to record
        // 3.
        var (app, page, tile) = OpenTile(DesignerItemType.InConst);
        app.Dialogs.Answer("Grenzwert = 100");
        app.Run(() => Touch(tile, 100, 60));
        // Choosing the constant "Grenzwert = 100" writes its value, 100, into the int block.
        app.WaitFor(() => DeviceInt(IntMerker) == 100, what: "the constant on the device");
        Assert.Contains("Grenzwert = 100", app.Run(() => Draw(tile)));

        tile = app.Run(() => Find<CLDesignerItemView>(page).First(t => ((SwitchBlock)t.BindingContext).DesignerTyp == DesignerItemType.InGSMStateNr));
        Assert.Contains("1: Betrieb", app.Run(() => Draw(tile)));
        app.Dialogs.Answer("0: Start (t->1)");
        app.Run(() => Touch(tile, 100, 60));
        app.WaitFor(() => { lock (State.Sync) return State.GsmState == 0 && State.GsmPrevState == 1; }, what: "the global state on the device");
        Assert.Contains("0: Start (t->1)", app.Run(() => Draw(tile)));
    }
}
