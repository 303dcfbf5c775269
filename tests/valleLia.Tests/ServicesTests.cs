using System.Text;
using DeviceStandIn;
using valleLia.Analyse;
using valleLia.BlockData;
using valleLia.Blocks;
using valleLia.Blocks.Designer;
using valleLia.Blocks.Designer.DocBlock;
using valleLia.Blocks.SPI_Sensoren.M90E36_Calibration;
using valleLia.Command;
using valleLia.Config;
using valleLia.ConstData;
using valleLia.umsrSystem;
using Xunit;

[Collection(DeviceStandInFixture.Collection)]
public class ServicesTests
{
    private readonly DeviceStandInFixture device;
    public ServicesTests(DeviceStandInFixture device) { this.device = device; }

    private umsrDevice Load()
    {
        var dev = new umsrDevice(device.Tcp());
        Assert.True(dev.LoadDeviceConfig());
        return dev;
    }

    private void LogFile(string name, string text)
    {
        lock (device.State.Sync)
            device.State.Files[name] = Encoding.UTF8.GetBytes(text);
    }

    [Fact]
    public void EventLogArchiveReadsBothLogFiles()
    {
        LogFile(DeviceState.PreviousEventLogFile, "1;0;2024-05-01 08:00:00;Taster;1;0;0;0;0;0\n");
        LogFile(DeviceState.EventLogFile, "Neustart\r\n1;2;2024-05-02 09:30:15;Lampe;1;1;0;0;0;2.5\n");
        // The previous log holds one entry, for block 0. The current log holds a plain text line
        // and an entry for block 2.
        var snapshot = new BlockEventLogReader(new Commands(device.Tcp())).ReadArchive();

        // Entries come newest first: block 2 from the current log, then block 0. Lines keep the
        // oldest-first order, and the text line "Neustart" has no BlockId.
        Assert.Equal(new[] { 2, 0 }, snapshot.Entries.Select(e => (int)e.BlockId));
        var newest = snapshot.Entries[0];
        Assert.Equal(new DateTime(2024, 5, 2, 9, 30, 15), newest.DeviceTime);
        Assert.Equal(("Lampe", "1", "2.5"), (newest.Label, newest.In1, newest.In6));
        Assert.Equal(new byte?[] { 0, null, 2 }, snapshot.Lines.Select(l => l.BlockId));
        Assert.Equal("Neustart", snapshot.Lines[1].Text);
        // The first CSV line is a header, so index 1 is the first entry. It matches its source
        // line field for field.
        Assert.Equal("1;2;2024-05-02 09:30:15;Lampe;1;1;0;0;0;2.5",
            BlockEventLogReader.ToCsv(snapshot.Entries.Take(1)).Split("\r\n")[1]);
        device.Reset();
    }

    [Fact]
    public void EventLogArchiveWithoutPreviousLog()
    {
        // With no previous log, the archive holds only the three entries of the sample's current
        // log.
        lock (device.State.Sync)
            device.State.Files.Remove(DeviceState.PreviousEventLogFile);
        var snapshot = new BlockEventLogReader(new Commands(device.Tcp())).ReadArchive();
        Assert.Equal(3, snapshot.Entries.Count);
        Assert.Equal("Taster", snapshot.Entries[0].Label);
        device.Reset();
    }

    [Fact]
    public void GlobalStateChosenFromTheDesignerItemAndStateConfigWrittenBack()
    {
        var dev = Load();
        // The item lists the states of the loaded state machine. Setting SelectVal to 2 and
        // running DoSystemStateUpdate makes 2 the current state.
        var item = new SwitchBlock(dev, 7, DesignerItemType.InGSMStateNr);
        Assert.Equal("Betrieb", item.GSM_StateList[1].Name);

        item.SelectVal = 2;
        dev.DoSystemStateUpdate();
        Assert.Equal(2, item.GSMCurrentStateNr);

        dev.gStateMachine.States[2].Name = "Wartung";
        dev.gStateMachine.WriteGSM_StateMachineData();
        Assert.Equal("Wartung", Load().gStateMachine.GetStateName(2));
        device.Reset();
    }

    [Fact]
    public void ConstDataChangedAndWrittenBack()
    {
        var dev = Load();
        // ClearBlock(0) sets entry 0 to type No. Entry 1 keeps its name "Sollwert" after the write
        // and reload.
        dev.ConstDataList.ClearBlock(0);
        dev.ConstDataList.WriteConstData();

        var read = Load().ConstDataList;
        Assert.Equal(ConstDataTyp.No, read[0].DataType);
        Assert.Equal("Sollwert", read[1].Name);
        device.Reset();
    }

    [Fact]
    public void GpioUsageOfTheDeviceBlocks()
    {
        var dev = Load();
        // Blocks 7 and 8 both use pin 10. Block 9 is an RGB LED, blocks 10 and 11 are VL53L4CD
        // sensors, digital in and out share pin 12, and analog in uses pin 34.
        foreach (byte id in new byte[] { 7, 8 })
        {
            var freq = new umsrBlock_Digital_Out_FREQ_Out(dev, id);
            freq.GPIO_Config.Pinnr = 10;
            dev.BlockList[id] = freq;
        }
        dev.BlockList[9] = new umsrBlock_Analog_Ios_RGB_Led(dev, 9);
        dev.BlockList[10] = new umsrBlock_I2C_Sensoren_VL53L4CD(dev, 10);
        dev.BlockList[11] = new umsrBlock_I2C_Sensoren_VL53L4CD(dev, 11);
        dev.BlockList[SampleDevice.DigitalIn].GPIO_Config.Pinnr = 12;
        dev.BlockList[SampleDevice.DigitalOut].GPIO_Config.Pinnr = 12;
        dev.BlockList[SampleDevice.AnalogIn].GPIO_Config.Pinnr = 34;
        dev.BlockList.WriteBlockData();
        lock (device.State.Sync)
        {
            new byte[] { 21, 22 }.CopyTo(device.State.Config, 24);       // Setup_I2C_Master: SCL, SDA
            new byte[] { 21, 0, 8, 0 }.CopyTo(device.State.Config, 36);  // Setup_RGB_LED: pin 21 (I2C SCL), 8 LEDs
        }

        dev = Load();
        // Usages are grouped by GPIO number, and each pin gets a GpioPinInfo whose firmware state
        // is Free.
        var pins = GpioBlockUsageResolver.BuildBlockUsages(dev.config, dev.BlockList)
            .GroupBy(u => u.Gpio)
            .ToDictionary(g => g.Key, g => new GpioPinInfo(g.Key, (byte)GpioFirmwareState.Free, g));

        Assert.Equal(new[] { 10, 12, 21, 22, 34 }, pins.Keys.OrderBy(p => p));
        // Pins 10 and 12 are each claimed by two blocks, and pin 21 by the RGB LED and the I2C
        // master's SCL. Pin 22, the SDA pin, is not a conflict and shows "Geteilt".
        Assert.Equal(new[] { 10, 12, 21 }, pins.Values.Where(p => p.HasConflict).Select(p => p.Gpio).OrderBy(p => p));
        Assert.Equal("Geteilt", pins[22].Status);
        device.Reset();
    }

    [Fact]
    public void M90E36CalibrationReadAndWrittenThroughSpiRegisters()
    {
        var dev = Load();
        // SpiRegisters is keyed by (pin, register address), so Pin = 12 selects the registers
        // filled below.
        var block = new umsrBlock_SPI_Sensoren_M90E36(dev, 9) { Pin = 12 };
        lock (device.State.Sync)
        {
            device.State.SpiRegisters[(12, 97)] = 0x1_8000;  // Gain_UA
            device.State.SpiRegisters[(12, 49)] = 0x0861;    // PLConstH
        }
        var ds = ATMCalibrationDS.GetConfigFromDevice(dev, block);
        // 0x1_8000 has a bit above 16 bits, yet Gain_UA reads as 0x8000, so only the low 16 bits
        // are kept.
        Assert.Equal(((ushort)0x8000, (ushort)0x0861), (ds.Atm90_Gain_UA, ds.Atm90_PLConstH));

        ds.Atm90_PhiC_4CH = 0x1234;
        ds.WriteConfigToDevice(dev, block);
        // PhiC_4CH lands in register 0x4C.
        lock (device.State.Sync)
            Assert.Equal(0x1234u, device.State.SpiRegisters[(12, 0x4C)]);

        // ICRegDesc reads and writes through this static device, so it must be set before
        // ReadRegisterValue or WriteRegisterValue.
        ATM90e36_RegisterList.umsr_device = dev;
        var register = new ICRegDesc { Adresse = 0x4C };
        register.ReadRegisterValue(12);
        Assert.Equal(0x1234, register.Wert);
        register.Wert = 0x4321;
        register.WriteRegisterValue(12);
        var readBack = new ICRegDesc { Adresse = 0x4C };
        readBack.ReadRegisterValue(12);
        Assert.Equal(0x4321, readBack.Wert);

        byte[] bytes = ATMCalibrationManager.CreateBinaryCalibrationData(ds);
        Assert.Equal(ATMCalibrationManager.GetDataBlockSize(), bytes.Length);
        // In the binary calibration data, Gain_UA is the first 16-bit word. PhiC_4CH is word 29,
        // at byte 58.
        Assert.Equal((ushort)0x8000, BitConverter.ToUInt16(bytes, 0));
        Assert.Equal((ushort)0x1234, BitConverter.ToUInt16(bytes, 29 * 2));
        device.Reset();
    }

    [Fact]
    public void DocBlockTextWrittenToTheConfigFileAndReadBack()
    {
        var dev = Load();
        var doc = new TextSwitchBlock(dev, 7) { Text = "Wartung: Filter tauschen" };
        dev.DesignerItems[7] = doc;
        // The steps run in this order: prepare the extra data of the doc blocks, write the doc
        // block's own data, write the designer records, then commit. After that, a reload finds
        // the text again.
        dev.DesignerExtraDataStore.PrepareForSave(dev.DesignerItems.OfType<DocSwitchBlock>(), true);
        doc.WriteAdditionalDataToDevice();
        dev.DesignerItems.WriteDesignerBlockData();
        dev.DesignerExtraDataStore.CommitDeviceWrite();

        Assert.Equal("Wartung: Filter tauschen", Assert.IsType<TextSwitchBlock>(Load().DesignerItems[7]).Text);
        device.Reset();
    }

    [Fact]
    public void ThermocoupleCsvPackedIntoTheConfigFileGivesTheBlockItsCurve()
    {
        // Range(-2, 15) gives 15 points from -20 °C to 120 °C, each with i * 0.41 mV; for example,
        // i = -2 gives -20;-0.82.
        var csv = "temperature_C;voltage_mV\n" + string.Join("\n",
            Enumerable.Range(-2, 15).Select(i => $"{i * 10};{i * 0.41:0.00}"));
        var source = ThermocoupleCsv.Read("TypK.csv", new MemoryStream(Encoding.UTF8.GetBytes(csv)));
        // The curve gets number 3, which the block later selects through Kennlinie = 3.
        var curve = new ThermocoupleCurve(3, source.Name, source.Points);
        var packed = ThermocoupleGenerator.Generate(new[]
        {
            new ThermocoupleGenerationSettings { Curve = curve, MeasurementMinimumC = 0, MeasurementMaximumC = 100 }
        }).GetAreaBytes();
        lock (device.State.Sync)
        {
            var file = device.State.Files[DeviceState.ConfigFileName];
            // The config file is cut to BlockDataFormat.BaseOffset and the generated area is
            // appended. LoadBlockData(0) then returns these bytes.
            Array.Resize(ref file, BlockDataFormat.BaseOffset);
            device.State.Files[DeviceState.ConfigFileName] = file.Concat(packed).ToArray();
        }

        var dev = Load();
        var tc = new umsrBlock_Messwertverarbeitung_Thermoelement(dev, 7);
        dev.BlockList[7] = tc;
        ((Param_Messwertverarbeitung_ThermoelementClass)tc.ParamBitField).Kennlinie = 3;
        // The block's limits come from the generation settings, 0 and 100.
        Assert.Equal((0f, 100f), (tc.min_c_var, tc.max_c_var));
        Assert.Equal("TypK", ThermocoupleBinary.Read(dev.LoadBlockData(0).GetBytes()).GetCurve(3).Name);
        device.Reset();
    }

    [Fact]
    public void ExecutionOrderOfTheLoadedDevice()
    {
        var steps = new BlockExecutionOrderAnalyzer(Load()).Calculate();
        Assert.Equal(new byte[] { SampleDevice.DigitalIn, SampleDevice.AnalogIn, SampleDevice.And, SampleDevice.DigitalOut,
            SampleDevice.FloatMerker, SampleDevice.IntMerker }, steps.Select(s => s.BlockId));
        // Step 2 is the And block, which is requested by DigitalOut.
        Assert.Equal(SampleDevice.DigitalOut, steps[2].RequestedBy.Id);
    }

    [Fact]
    public void ConfigFilesOfTheDevice()
    {
        var dev = Load();
        dev.commands.umsr_FileBackupToFile("backup_1.bin");
        var backup = dev.commands.umsr_FileGetConfigFileData("backup_1.bin");
        Assert.Equal("Lampe", new umsrDevice(backup).BlockList[SampleDevice.DigitalOut].MetaInfo.Name);

        Encoding.UTF8.GetBytes("Halle\0").CopyTo(backup, 64); // System_Blatt0titel
        var path = Path.Combine(Path.GetTempPath(), "services-halle.umsr");
        File.WriteAllBytes(path, backup);
        // The file is stored under its own name from the path, as the rename from
        // "services-halle.umsr" shows. The rename and the delete both return 0 here.
        dev.WriteConfigFileToDevice(path);
        Assert.Equal(0, dev.commands.umsr_FileReNameConfigFile("services-halle.umsr", "halle.bin"));
        Assert.Equal(0, dev.commands.umsr_FileDeleteConfigFile("backup_1.bin"));
        Assert.Equal(new[] { "halle.bin", "umsrconf.bin" },
            Encoding.UTF8.GetString(dev.commands.umsr_FileGetConfigFileList()).Split('\n'));

        // After the switch, a fresh load reads the config from halle.bin, which has the changed
        // title.
        dev.commands.umsr_FileSetConfigFileToWork("halle.bin");
        Assert.Equal("Halle", Load().config.System_Blatt0titel);
        device.Reset();
    }

    [Fact]
    public void CatalogDescribesTheDeviceBlocks()
    {
        var catalog = new BlockCatalog();
        // The sample device uses six blocks, and each has a catalog entry with a non-empty Desc.
        var used = Load().BlockList.Where(b => b.IsBlockUse).ToList();
        Assert.Equal(6, used.Count);
        Assert.All(used, b => Assert.NotEmpty(catalog.First(d => d.FunctionCode == b.FunctionCode).Desc));
        Assert.Equal("Digitaler Eingang", catalog.First(d => d.FunctionCode == used[0].FunctionCode).Desc);
    }

    [Fact]
    public void InstalledFunctionsMakeTheirCatalogEntriesAvailable()
    {
        var installed = new Commands(device.Tcp()).umsr_SystemGetInstalledFunc();
        var catalog = new BlockCatalog();
        // The reply is read as pairs of bytes, and each pair is given to every catalog entry. A
        // trailing odd byte is skipped.
        for (int i = 0; i + 1 < installed.Length; i += 2)
            foreach (var entry in catalog)
                entry.UpdateBlockAvailable(installed[i], installed[i + 1]);

        var used = Load().BlockList.Where(b => b.IsBlockUse).Select(b => b.FunctionCode);
        // The available function codes, with duplicates removed, must equal the codes of the
        // blocks in use.
        Assert.Equal(used.OrderBy(c => c), catalog.Where(d => d.BlockAvailable).Select(d => d.FunctionCode).Distinct().OrderBy(c => c));
    }
}
