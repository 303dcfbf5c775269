using DeviceStandIn;
using mitedex;
using valleLia.Blocks.Designer;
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
    private void ShowOnDevice(DesignerItemType type, byte block, ushort flags = 0)
    {
        var record = new byte[DeviceState.DesignerRecordSize];
        BitConverter.GetBytes((ushort)type).CopyTo(record, 0);
        BitConverter.GetBytes(flags).CopyTo(record, 10);
        record[18] = block;
        lock (State.Sync) record.CopyTo(State.Designer, 3 * DeviceState.DesignerRecordSize);
    }

    private (AppHost.AppHost App, CL_Device_Page Page, CLDesignerItemView Tile) OpenTile(DesignerItemType type)
    {
        var (app, page) = OpenDevicePage();
        app.Run(() => page.AusgewählteKategorie = page.Kategorien[5]);
        return (app, page, app.Run(() => Find<CLDesignerItemView>(page).First(t => ((SwitchBlock)t.BindingContext).DesignerTyp == type)));
    }

    private int DeviceInt(int block, int at = 68) { lock (State.Sync) return BitConverter.ToInt32(State.Blocks, block * 200 + at); }
    private float DeviceFloat(int block) { lock (State.Sync) return BitConverter.ToSingle(State.Blocks, block * 200 + 68); }

    [Fact]
    public void SwitchTapReachesTheDevice()
    {
        var (app, _, tile) = OpenTile(DesignerItemType.Switch);
        app.Run(() => Touch(tile, 200, 60));
        app.WaitFor(() => (DeviceInt(And, 60) & 2) != 0, what: "the switch's input on the device");
    }

    [Fact]
    public void PushButtonSendsAPulse()
    {
        ShowOnDevice(DesignerItemType.Pushbutton, And);
        var (app, _, tile) = OpenTile(DesignerItemType.Pushbutton);
        app.Run(() => Touch(tile, 200, 60));
        var end = DateTime.Now.AddSeconds(5);
        while ((DeviceInt(And, 60) & 1) == 0)
            Assert.True(DateTime.Now < end, "the pulse never reached the device");
        app.WaitFor(() => (DeviceInt(And, 60) & 1) == 0, what: "the end of the pulse");
    }

    [Fact]
    public void SliderSetsTheDevicesValue()
    {
        ShowOnDevice(DesignerItemType.InNumSliderValue, FloatMerker, flags: 7 << 5); // range 0..100
        var (app, _, tile) = OpenTile(DesignerItemType.InNumSliderValue);
        app.Run(() => Touch(tile, (float)tile.Width / 2, 60));
        app.WaitFor(() => DeviceFloat(FloatMerker) == 50, what: "the slider's value on the device");
    }

    [Fact]
    public void IntAndFloatValuesAreEnteredOnTheDevice()
    {
        var (app, page, tile) = OpenTile(DesignerItemType.InIntValue);
        app.Dialogs.Answer("17");
        app.Run(() => Touch(tile, 100, 60));
        app.WaitFor(() => DeviceInt(IntMerker) == 17, what: "the int value on the device");

        tile = app.Run(() => Find<CLDesignerItemView>(page).First(t => ((SwitchBlock)t.BindingContext).DesignerTyp == DesignerItemType.InNumValue));
        app.Dialogs.Answer("3.25");
        app.Run(() => Touch(tile, 100, 60));
        app.WaitFor(() => DeviceFloat(FloatMerker) == 3.25f, what: "the float value on the device");
        Assert.Equal(new[] { "Wert ändern: Zaehler", "Wert ändern: Sollwert" }, app.Dialogs.Shown);
    }

    [Fact]
    public void TimeIsEnteredOnTheDevice()
    {
        ShowOnDevice(DesignerItemType.InTimeSecounds, IntMerker);
        var (app, _, tile) = OpenTile(DesignerItemType.InTimeSecounds);
        app.Run(() => Touch(tile, 100, 60));
        app.WaitFor(() => app.Shell.CurrentPage is TimeInputPage, what: "the time editor");
        var editor = app.CurrentPage;
        app.Run(() =>
        {
            var entries = Find<Entry>(editor).ToList(); // day, hours, minutes, seconds
            entries[1].Text = "01";
            entries[2].Text = "02";
            entries[3].Text = "03";
            Click(Find<Button>(editor).Single(b => b.Text == "Übernehmen"));
        });
        app.WaitFor(() => DeviceInt(IntMerker) == 3723 && app.Shell.CurrentPage is CL_Device_Page, what: "the time on the device");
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
        app.WaitFor(() => DeviceInt(IntMerker) == 0x00FF00, what: "the colour on the device");
    }

    [Fact]
    public void ConstantAndGlobalStateAreChosenOnTheDevice()
    {
        ShowOnDevice(DesignerItemType.InGSMStateNr, IntMerker);
        var (app, page, tile) = OpenTile(DesignerItemType.InConst);
        app.Dialogs.Answer("Grenzwert = 100");
        app.Run(() => Touch(tile, 100, 60));
        app.WaitFor(() => DeviceInt(IntMerker) == 100, what: "the constant on the device");

        tile = app.Run(() => Find<CLDesignerItemView>(page).First(t => ((SwitchBlock)t.BindingContext).DesignerTyp == DesignerItemType.InGSMStateNr));
        app.Dialogs.Answer("0: Start (t->1)");
        app.Run(() => Touch(tile, 100, 60));
        app.WaitFor(() => { lock (State.Sync) return State.GsmState == 0 && State.GsmPrevState == 1; }, what: "the global state on the device");
    }
}
