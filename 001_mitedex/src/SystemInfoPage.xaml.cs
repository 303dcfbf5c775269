/*
 * Shows a live key/value table of device status, refreshed once a second while the page is visible
 * and on demand from a button. BuildLayout runs once and creates one caption/value row per key,
 * storing each value label in _values. RefreshAsync then reads fresh state from the device on a
 * worker thread, and UpdateValues writes formatted text and colors into those stored labels
 * through Set and SetBool. A shared busy flag keeps timer ticks and button clicks from starting
 * overlapping reads.
 */
using valleLia.Config;
using valleLia.GlobalStateMachine;
using valleLia.umsrSystem;

namespace mitedex;

/// <summary>
/// Dedicated diagnostic page for all device-status information,
/// shown as a key/value table.
/// </summary>
public partial class SystemInfoPage : ContentPage
{
    /// <summary>
    /// Palette for all labels: primary and secondary text, plus the green, amber and red used by
    /// SetBool to flag good, suspicious and faulty values.
    /// </summary>
    private static readonly Color TextPrimary = Color.FromArgb("#1F2933");
    private static readonly Color TextSecondary = Color.FromArgb("#667085");
    private static readonly Color Good = Color.FromArgb("#25834E");
    private static readonly Color Warning = Color.FromArgb("#B15B00");
    private static readonly Color Error = Color.FromArgb("#B42318");

    private readonly umsrDevice _device;
    /// <summary>
    /// Maps each row key to its value label. Filled by AddRow and read by Set, so the key strings
    /// in BuildLayout and UpdateValues must match exactly.
    /// </summary>
    private readonly Dictionary<string, Label> _values = new();
    /// <summary>
    /// Non-null only while the page is shown; OnAppearing uses it to avoid starting a second timer.
    /// </summary>
    private IDispatcherTimer? _timer;
    /// <summary>
    /// True while a read is in flight. Set and cleared on the calling thread around the awaited
    /// device update, so later callers return at once.
    /// </summary>
    private bool _updateRunning;

    public SystemInfoPage(umsrDevice device)
    {
        // BuildLayout must run after InitializeComponent, because it adds rows to InfoStack, which
        // comes from the XAML. Every value shows "–" until the first refresh completes.
        InitializeComponent();
        _device = device;
        BuildLayout();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Starts a read immediately rather than waiting a second for the first tick; RefreshAsync
        // catches its own exceptions, so discarding the task loses no error reporting.
        _ = RefreshAsync();

        if (_timer != null)
            return;

        _timer = Dispatcher.CreateTimer();
        _timer.Interval = TimeSpan.FromSeconds(1);
        // Ticks that arrive while a slow read is still running are dropped by the _updateRunning
        // guard rather than queued.
        _timer.Tick += async (_, _) => await RefreshAsync();
        _timer.Start();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        _timer?.Stop();
        // Clearing the field lets the next OnAppearing create and start a fresh timer.
        _timer = null;
    }

    private void BuildLayout()
    {
        // Sections and rows appear in the order of these calls. Each tuple is (key, caption), and
        // the key is what UpdateValues later passes to Set or SetBool.
        AddSection("Gerät & SPS",
            ("device_time", "Gerätezeit"),
            ("state_counter", "Status-Zähler"),
            ("sps_run", "SPS-Hauptschleife"),
            ("sps_autorun", "SPS nach Reset"),
            ("access_mode", "Standard-Zugriffsmodus"),
            ("edit_mode", "Externes Editieren"),
            ("debug_log", "Debug-Log im RAM"),
            ("task_time", "SPS Schrittzeit"));

        AddSection("Systemzustand",
            ("config_flash", "Konfiguration im Flash aktuell"),
            ("reset_seen", "Reset erkannt"),
            ("reset_reason", "Letzte Reset-Ursache"),
            ("emergency", "Schwerwiegender Systemfehler"),
            ("start_init_error", "Fehler bei Start-Initialisierung"),
            ("last_init_block", "Letzter Initialisierungsblock"),
            ("last_function", "Letzte Funktion"),
            ("reinit_error", "Fehler bei Reinitialisierung"),
            ("config_file_error", "Konfigurationsdatei fehlerhaft"));

        AddSection("Netzwerk",
            ("network_ready", "Netzwerk initialisiert"),
            ("wifi", "WiFi verbunden"),
            ("ap", "Access Point aktiv"),
            ("ethernet", "Ethernet verbunden"));

        AddSection("Konfiguration & Hardware",
            ("hardware_match", "Hardware passend"),
            ("block_config_match", "Blockkonfiguration passend"),
            ("designer_config_match", "Designerkonfiguration passend"),
            ("overall_config", "Gesamtkonfiguration"),
            ("connected_serial_hash", "Verbundenes Gerät – Serial Hash"),
            ("system_serial_hash", "Konfiguration – Serial Hash"),
            ("block_hash_ram", "Block Hash RAM"),
            ("block_hash_flash", "Block Hash Flash"),
            ("designer_hash_ram", "Designer Hash RAM"),
            ("designer_hash_flash", "Designer Hash Flash"));

        AddSection("Global State Machine",
            ("gsm_current", "Aktueller Zustand"),
            ("gsm_previous", "Vorheriger Zustand"),
            ("gsm_time", "Zeit im aktuellen Zustand"),
            ("gsm_requester", "Letzter Anforderer"));

        AddSection("SD-Karte",
            ("sd_use", "SD-Funktion verwendet"),
            ("sd_mode", "Modus"),
            ("sd_present", "Karte vorhanden / bereit"),
            ("sd_mounted", "Karte gemountet"),
            ("sd_host", "Host-PC verbunden"),
            ("sd_log", "Logging aktiv"));

        AddSection("Touch",
            ("touch_use", "Touch vorhanden"),
            ("touch_type", "Touch-Typ"),
            ("touch_i2c", "I²C-Adresse"));

        AddSection("RTC / Zeit",
            ("rtc_use", "RTC verwendet"),
            ("rtc_type", "RTC-Typ"),
            ("rtc_ntp_client", "NTP-Abfrage"),
            ("rtc_ntp_server", "NTP-Server"));

        AddSection("Rohwerte",
            ("raw_system_param", "System_Param"),
            ("raw_system_state", "System_State"),
            ("raw_system_error", "System_Error"),
            ("raw_sd", "System_Sdcardconfig"),
            ("raw_touch", "Display_Touchconfig"),
            ("raw_rtc", "System_Rtcconfig"),
            ("raw_gsm", "GSM Rohdaten"));
    }

    private void AddSection(string title, params (string Key, string Caption)[] rows)
    {
        // The transparent spacer goes only between sections, so the first heading sits at the top
        // with no gap above it.
        if (InfoStack.Children.Count > 0)
        {
            InfoStack.Children.Add(new BoxView
            {
                HeightRequest = 8,
                BackgroundColor = Colors.Transparent
            });
        }

        InfoStack.Children.Add(new Label
        {
            Text = title,
            FontSize = 19,
            FontAttributes = FontAttributes.Bold,
            TextColor = TextPrimary,
            Margin = new Thickness(4, 5, 4, 3)
        });

        // Rows are appended straight after the heading, so a section is simply the run of grids
        // that follows its title label.
        foreach (var (key, caption) in rows)
            AddRow(key, caption);
    }

    private void AddRow(string key, string caption)
    {
        // The 1.15 : 0.85 star split gives the caption about 57.5 % of the row width and the value
        // about 42.5 %.
        var grid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(1.15, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength(0.85, GridUnitType.Star) }
            },
            BackgroundColor = Colors.White,
            Margin = new Thickness(0, 1),
            Padding = new Thickness(11, 8)
        };

        var captionLabel = new Label
        {
            Text = caption,
            FontSize = 14,
            TextColor = TextSecondary,
            VerticalOptions = LayoutOptions.Center
        };

        var valueLabel = new Label
        {
            Text = "–",
            FontSize = 14,
            FontAttributes = FontAttributes.Bold,
            TextColor = TextPrimary,
            HorizontalTextAlignment = TextAlignment.End,
            VerticalOptions = LayoutOptions.Center,
            LineBreakMode = LineBreakMode.CharacterWrap
        };

        Grid.SetColumn(valueLabel, 1);
        grid.Children.Add(captionLabel);
        grid.Children.Add(valueLabel);

        // A duplicate key would overwrite the earlier entry, leaving the first row's label stuck
        // at "–".
        _values[key] = valueLabel;
        InfoStack.Children.Add(grid);
    }

    private async void RefreshButton_Clicked(object? sender, EventArgs e)
    {
        await RefreshAsync();
    }

    private async Task RefreshAsync()
    {
        // Any call arriving during a read returns at once, including button clicks, so at most one
        // DoSystemStateUpdate runs at a time.
        if (_updateRunning)
            return;

        _updateRunning = true;
        try
        {
            UpdateStatusLabel.Text = "Gerätestatus wird gelesen ...";
            UpdateStatusLabel.TextColor = TextSecondary;

            // The device read runs off the UI thread. The await resumes on the UI context, which
            // is why UpdateValues can touch labels directly afterwards.
            await Task.Run(() => _device.DoSystemStateUpdate());
            UpdateValues();

            UpdateStatusLabel.Text = $"Aktualisiert: {DateTime.Now:HH:mm:ss}";
            UpdateStatusLabel.TextColor = Good;
        }
        catch (Exception exception)
        {
            // Any exception from the read or from formatting ends up here. Values already written
            // by UpdateValues stay, and only the status line turns red.
            UpdateStatusLabel.Text = $"Lesefehler: {exception.Message}";
            UpdateStatusLabel.TextColor = Error;
        }
        finally
        {
            // Reset in finally so a failed read does not block every later refresh.
            _updateRunning = false;
        }
    }

    /// <summary>
    /// Reads only values already fetched by DoSystemStateUpdate and turns each into display text;
    /// it does no device I/O itself. Enum members are converted with ToString and then mapped to
    /// German text by the Friendly* helpers.
    /// </summary>
    private void UpdateValues()
    {
        var config = _device.config;
        var param = config.System_Param;
        var systemState = config.System_State;
        var systemError = config.System_Error;
        var sd = config.System_Sdcardconfig;
        var touch = config.Display_Touchconfig;
        var rtc = config.System_Rtcconfig;
        var gsm = _device.gStateMachine;

        Set("device_time", FormatDeviceDateTime(config.System_Datetime));
        Set("state_counter", _device.GetStateCounter.ToString(System.Globalization.CultureInfo.CurrentCulture));
        SetBool("sps_run", param.Run, "Läuft", "Gestoppt");
        Set("sps_autorun", FriendlySpsAutorun(param.Spsautorun.ToString()));
        Set("access_mode", FriendlyAccessMode(param.Accessmode.ToString()));
        SetBool("edit_mode", param.Editmode, "Ja", "Nein", warningWhenTrue: true);
        SetBool("debug_log", param.Debuglogmode, "Aktiv", "Aus");
        // N0 adds the current culture's group separators and no decimals, e.g. 12345 becomes
        // "12.345 µs" under a German culture.
        Set("task_time", $"{config.Debug_Tasktime:N0} µs");

        SetBool("config_flash", _device.IsConfigSaveToFlash, "Ja", "Nein", warningWhenFalse: true);
        SetBool("reset_seen", _device.IsReset, "Ja", "Nein", warningWhenTrue: true);
        Set("reset_reason", FriendlyResetReason(_device.LastResetReason.ToString()));
        SetBool("emergency", _device.EmergencyMode, "FEHLER", "OK", errorWhenTrue: true);
        SetBool("start_init_error", systemState.Startiniterror, "FEHLER", "Nein", errorWhenTrue: true);
        Set("last_init_block", systemState.Lastinitblock.ToString(System.Globalization.CultureInfo.CurrentCulture));
        Set("last_function", FriendlyLastFunction(systemState.Lastfunction.ToString()));
        SetBool("reinit_error", systemState.Reiniterror, "FEHLER", "Nein", errorWhenTrue: true);
        SetBool("config_file_error", systemError.Configfileerror, "FEHLER", "Nein", errorWhenTrue: true);

        SetBool("network_ready", systemState.Isnetinit, "Ja", "Nein");
        SetBool("wifi", systemState.Iswifi, "Ja", "Nein");
        SetBool("ap", systemState.Isap, "Ja", "Nein");
        SetBool("ethernet", systemState.Iseth, "Ja", "Nein");

        // A connected serial hash of zero is treated as "no comparison data". The four match rows
        // then show a grey "n.v." instead of a possibly misleading OK/Abweichung.
        if (config.ConnectedSerialnrhash != 0)
        {
            // The device flags are negated so that true means "matches": a match shows green OK,
            // while a mismatch shows red for hardware and overall configuration and amber for the
            // block and designer configurations.
            SetBool("hardware_match", !_device.WrongHardware, "OK", "Abweichung", errorWhenFalse: true);
            SetBool("block_config_match", !_device.DifferentBlockConfiguration, "OK", "Abweichung", warningWhenFalse: true);
            SetBool("designer_config_match", !_device.DifferentDesignerBlockConfiguration, "OK", "Abweichung", warningWhenFalse: true);
            SetBool("overall_config", !_device.WrongConfig, "OK", "Abweichung", errorWhenFalse: true);
            Set("connected_serial_hash", Hex(config.ConnectedSerialnrhash));
        }
        else
        {
            SetUnavailable("hardware_match");
            SetUnavailable("block_config_match");
            SetUnavailable("designer_config_match");
            SetUnavailable("overall_config");
            Set("connected_serial_hash", "n.v.");
        }

        Set("system_serial_hash", Hex(config.System_Serialnrhash));
        Set("block_hash_ram", Hex(config.System_Blockconfighash_RAM));
        Set("block_hash_flash", Hex(config.System_Blockconfighash_Flash));
        Set("designer_hash_ram", Hex(config.System_Designerblockconfighash_RAM));
        Set("designer_hash_flash", Hex(config.System_Designerblockconfighash_Flash));

        // Negative state numbers are shown as "n.v.", and GetStateName is only called for values
        // zero or above.
        int currentState = gsm.CurrentStateNr;
        int previousState = gsm.PrevStateNr;
        Set("gsm_current", currentState >= 0 ? $"{currentState}: {gsm.GetStateName(currentState)}" : "n.v.");
        Set("gsm_previous", previousState >= 0 ? $"{previousState}: {gsm.GetStateName(previousState)}" : "n.v.");
        Set("gsm_time", FormatDuration(gsm.InStateTimeMS));
        Set("gsm_requester", gsm.LastRequester >= 0 ? gsm.LastRequester.ToString(System.Globalization.CultureInfo.CurrentCulture) : "n.v.");

        SetBool("sd_use", sd.Use, "Ja", "Nein");
        Set("sd_mode", FriendlyEnum(sd.Mode.ToString(), "Mode_"));
        SetBool("sd_present", sd.Issd, "Ja", "Nein");
        SetBool("sd_mounted", sd.Ismount, "Ja", "Nein");
        SetBool("sd_host", sd.Hostcon, "Ja", "Nein");
        SetBool("sd_log", sd.Log, "Aktiv", "Aus");

        SetBool("touch_use", touch.Use, "Ja", "Nein");
        Set("touch_type", FriendlyEnum(touch.Type.ToString(), "Type_"));
        // X2 gives two upper-case hex digits, e.g. 56 becomes "0x38".
        Set("touch_i2c", $"0x{touch.I2c_Addr:X2}");

        SetBool("rtc_use", rtc.Use, "Ja", "Nein");
        Set("rtc_type", FriendlyEnum(rtc.Type.ToString(), "Type_"));
        SetBool("rtc_ntp_client", rtc.Usentp, "Aktiv", "Aus");
        SetBool("rtc_ntp_server", rtc.Ntpserver, "Aktiv", "Aus");

        // The raw section shows the whole status words in hex next to the decoded flags above, so
        // individual bits can be checked by hand.
        Set("raw_system_param", Hex(param.System_Param));
        Set("raw_system_state", Hex(systemState.System_State));
        Set("raw_system_error", Hex(systemError.System_Error));
        Set("raw_sd", Hex(sd.System_Sdcardconfig));
        Set("raw_touch", Hex(touch.Display_Touchconfig));
        Set("raw_rtc", Hex(rtc.System_Rtcconfig));
        // Built from the config's own state fields rather than from gStateMachine, so both sources
        // can be compared on screen.
        Set("raw_gsm", $"cur={config.gStateNr}, prev={config.gStatePrevNr}, time={config.gStateNrInTime} ms, req={config.LastRequester}");
    }

    private void Set(string key, string value, Color? color = null)
    {
        // An unknown key is silently ignored, so a typo leaves its row showing "–" with no error.
        if (!_values.TryGetValue(key, out var label))
            return;

        label.Text = value;
        // With no color given, the text resets to primary, so a row that was red or amber on an
        // earlier refresh does not keep its old color.
        label.TextColor = color ?? TextPrimary;
    }

    private void SetUnavailable(string key)
    {
        Set(key, "n.v.", TextSecondary);
    }

    private void SetBool(
        string key,
        bool value,
        string trueText,
        string falseText,
        bool warningWhenTrue = false,
        bool warningWhenFalse = false,
        bool errorWhenTrue = false,
        bool errorWhenFalse = false)
    {
        // Error takes priority over warning. Without either flag, true is green and false is grey;
        // e.g. edit_mode true with warningWhenTrue gives amber "Ja".
        var color = (value && errorWhenTrue) || (!value && errorWhenFalse)
            ? Error
            : (value && warningWhenTrue) || (!value && warningWhenFalse)
                ? Warning
                : value ? Good : TextSecondary;

        Set(key, value ? trueText : falseText, color);
    }

    private static string FormatDeviceDateTime(byte[] dt)
    {
        // Seven bytes are required because indexes 0 to 6 are read below. A null or shorter array
        // shows "n.v." rather than throwing.
        if (dt is null || dt.Length < 7)
            return "n.v.";

        // Reads day from index 2, month from 1 and a two-digit year from 0 (prefixed with "20"),
        // then hours, minutes and seconds from 4, 5 and 6; index 3 is not used.
        return $"{dt[2]:00}.{dt[1]:00}.20{dt[0]:00}  {dt[4]:00}:{dt[5]:00}:{dt[6]:00}";
    }

    private static string FormatDuration(uint ms)
    {
        TimeSpan span = TimeSpan.FromMilliseconds(ms);
        // hh only holds 0–23, so whole days are printed separately: 90061000 ms gives "1 d
        // 01:01:01", and 3723000 ms gives "01:02:03".
        return span.TotalDays >= 1
            ? $"{(int)span.TotalDays} d {span:hh\\:mm\\:ss}"
            : span.ToString(@"hh\:mm\:ss");
    }

    /// <summary>
    /// Always eight zero-padded hex digits, e.g. 255 becomes "0x000000FF", so values line up in the
    /// column.
    /// </summary>
    private static string Hex(uint v) => $"0x{v:X8}";

    /// <summary>
    /// The Friendly* helpers match the exact ToString name of an enum member. Any name not listed
    /// falls back to FriendlyEnum, so new members still show readable text.
    /// </summary>
    private static string FriendlySpsAutorun(string v) => v switch
    {
        "Spsautorun_LastState" => "Letzten Zustand wiederherstellen",
        "Spsautorun_Start" => "Immer starten",
        "Spsautorun_Stop" => "Immer stoppen",
        _ => FriendlyEnum(v, "Spsautorun_")
    };

    private static string FriendlyAccessMode(string v) => v switch
    {
        "Accessmode_View" => "Nur ansehen",
        "Accessmode_Operator" => "Bediener",
        "Accessmode_Edit" => "Bearbeiten",
        "Accessmode_OEM" => "OEM",
        _ => FriendlyEnum(v, "Accessmode_")
    };

    private static string FriendlyResetReason(string v) => v switch
    {
        "Resetreason_UNKNOWN" => "Unbekannt",
        "Resetreason_POWERON" => "Power-On",
        "Resetreason_EXT" => "Externer Reset",
        "Resetreason_SW" => "Software-Reset",
        "Resetreason_PANIC" => "Exception / Panic",
        "Resetreason_INT_WDT" => "Interrupt-Watchdog",
        "Resetreason_TASK_WDT" => "Task-Watchdog",
        "Resetreason_WDT" => "Watchdog",
        "Resetreason_DEEPSLEEP" => "Deep-Sleep beendet",
        "Resetreason_BROWNOUT" => "Brownout",
        "Resetreason_SDIO" => "SDIO-Reset",
        _ => FriendlyEnum(v, "Resetreason_")
    };

    private static string FriendlyLastFunction(string v) => v switch
    {
        "Lastfunction_NULL" => "Keine",
        "Lastfunction_Init" => "Init",
        "Lastfunction_HardwareInit" => "Hardware Init",
        "Lastfunction_FreeFunction" => "FreeFunction",
        "Lastfunction_TaskFunction" => "TaskFunction",
        _ => FriendlyEnum(v, "Lastfunction_")
    };

    /// <summary>
    /// The prefix is matched case-sensitively and stripped only when present; underscores then
    /// become spaces, e.g. "Type_Foo_Bar" with prefix "Type_" gives "Foo Bar".
    /// </summary>
    private static string FriendlyEnum(string v, string prefix)
    {
        if (v.StartsWith(prefix, StringComparison.Ordinal))
            v = v.Substring(prefix.Length);
        return v.Replace('_', ' ');
    }
}
