/*
 * Builds a flat list of GPIO claims from the block list and the global bus setup, then sums up one
 * pin's firmware state and claims for display. BuildBlockUsages walks the blocks in list order.
 * For each in-use real-I/O block it adds the primary pin, the extra pins for that block type and,
 * for blocks that use a bus, the shared bus pins read from the configuration. Each claim becomes a
 * GpioUsage whose ConfigPath, Group and BlockId all come from the block's position in the list.
 * GpioPinInfo takes one pin's firmware state byte and the claims passed in for it, sorts them, and
 * derives the status, conflict and text columns from them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using valleLia.Blocks;

namespace valleLia.Config
{
    /// <summary>
    /// Stateless: every method only appends to the caller's result list, so two calls to
    /// BuildBlockUsages give independent lists.
    /// </summary>
    public static class GpioBlockUsageResolver
    {
        /// <summary>
        /// Highest list position still scanned. Positions 0 through 50 are checked, so at most 51
        /// blocks are looked at, and the loop stops at position 51 even if later blocks are real
        /// I/O.
        /// </summary>
        public const int MaxRealIoBlockIndex = 50;

        public static List<GpioUsage> BuildBlockUsages(umsrConfig config, IEnumerable<valleLia.Blocks.umsrBlock> blockList)
        {
            List<GpioUsage> result = new List<GpioUsage>();

            // A missing config or a missing block list gives an empty list rather than an
            // exception.
            if (config == null || blockList == null)
            {
                return result;
            }

            // idx counts every element, including null, unused and non-real-I/O blocks. It
            // therefore stays equal to the block's position in the list, and that position is the
            // BlockList[...] index written into ConfigPath.
            int idx = 0;
            foreach (valleLia.Blocks.umsrBlock block in blockList)
            {
                if (idx > MaxRealIoBlockIndex)
                {
                    break;
                }

                // Only blocks that are both in use and real I/O claim pins. The three adders run
                // in this order, so a block's own pins come before its bus pins in the result.
                if (block != null && block.IsBlockUse && block.IsRealIO)
                {
                    AddPrimaryPin(block, idx, result);
                    AddSpecialPins(block, idx, result);
                    AddSharedHardwarePins(config, block, idx, result);
                }

                idx++;
            }

            return result;
        }

        private static void AddPrimaryPin(valleLia.Blocks.umsrBlock block, int blockIndex, List<GpioUsage> result)
        {
            // Blocks with UseGPIOPin false add no primary pin. The int cast lets AddBlockPin drop
            // negative values.
            if (!block.UseGPIOPin) return;
            AddBlockPin(result, block, blockIndex, (int)block.GPIO_Config.Pinnr, GetPrimaryFunction(block), block.GPIOPinDesc, "GPIO_Config.Pinnr", GpioUsageMode.Exclusive);
        }

        /// <summary>
        /// Tests run top to bottom and the first match wins. The SPI check uses the block code
        /// rather than the type, and any other block falls back to the generic label.
        /// </summary>
        private static string GetPrimaryFunction(valleLia.Blocks.umsrBlock block)
        {
            if (block is umsrBlock_DIN_DIN) return "Digital IN";
            if (block is umsrBlock_DIN_Impulse_Time) return "Impulse IN";
            if (block is umsrBlock_DIN_S0_Impulse) return "S0 IN";
            if (block is umsrBlock_DIN_Speed_Counter) return "Counter IN";
            if (block is umsrBlock_Digital_Out_Dout) return "Digital OUT";
            if (block is umsrBlock_Analog_Ios_Analogin) return "ADC IN";
            if (block is umsrBlock_Analog_Ios_PWM_Ausgang) return "PWM OUT";
            if (block is umsrBlock_Analog_Ios_Song) return "Buzzer OUT";
            if (block is umsrBlock_Digital_Out_Steppercl || block is umsrBlock_Digital_Out_Steppercl_Motor) return "PUL OUT";
            if (block.BlockCode == UMSR_BLOCKCODE.UMSR_BLOCKCODE_SPI_SENSOREN) return "SPI CS";
            return "GPIO";
        }

        /// <summary>
        /// Each type test is independent, so a block that matches several casts collects the pins
        /// of every matching section. The skip rule differs per field: DIP and encoder pins skip
        /// 255, stepper pins skip zero and below, and the remaining fields only skip negatives
        /// inside AddBlockPin.
        /// </summary>
        private static void AddSpecialPins(valleLia.Blocks.umsrBlock block, int blockIndex, List<GpioUsage> result)
        {
            umsrBlock_Digital_Out_FREQ_Out freq = block as umsrBlock_Digital_Out_FREQ_Out;
            if (freq != null)
            {
                AddBlockPin(result, block, blockIndex, freq.gpio_num_var, "FREQ OUT", "GPIO des Frequenzausgangs", "gpio_num_var", GpioUsageMode.Exclusive);
            }

            umsrBlock_DIN_DIP_IN dip = block as umsrBlock_DIN_DIP_IN;
            if (dip != null)
            {
                AddBlockPinUnless255(result, block, blockIndex, dip.bit0_var, "DIP IN Bit 0", "Digitaler Eingang", "bit0_var");
                AddBlockPinUnless255(result, block, blockIndex, dip.bit1_var, "DIP IN Bit 1", "Digitaler Eingang", "bit1_var");
                AddBlockPinUnless255(result, block, blockIndex, dip.bit2_var, "DIP IN Bit 2", "Digitaler Eingang", "bit2_var");
                AddBlockPinUnless255(result, block, blockIndex, dip.bit3_var, "DIP IN Bit 3", "Digitaler Eingang", "bit3_var");
            }

            umsrBlock_DIN_HX711 hx = block as umsrBlock_DIN_HX711;
            if (hx != null)
            {
                AddBlockPin(result, block, blockIndex, hx.dout_pin_var, "HX711 DOUT", "Serielle Daten vom HX711", "dout_pin_var", GpioUsageMode.Exclusive);
                AddBlockPin(result, block, blockIndex, hx.sck_pin_var, "HX711 SCK", "Takt zum HX711", "sck_pin_var", GpioUsageMode.Exclusive);
            }

            umsrBlock_DIN_Rotary_Button rotaryButton = block as umsrBlock_DIN_Rotary_Button;
            if (rotaryButton != null)
            {
                AddBlockPinUnless255(result, block, blockIndex, rotaryButton.pina_var, "Encoder A", "Rotary Button Kanal A", "pina_var");
                AddBlockPinUnless255(result, block, blockIndex, rotaryButton.pinb_var, "Encoder B", "Rotary Button Kanal B", "pinb_var");
            }

            umsrBlock_DIN_Rotary_Encoder rotaryEncoder = block as umsrBlock_DIN_Rotary_Encoder;
            if (rotaryEncoder != null)
            {
                AddBlockPinUnless255(result, block, blockIndex, rotaryEncoder.pina_var, "Encoder A", "Rotary Encoder Kanal A", "pina_var");
                AddBlockPinUnless255(result, block, blockIndex, rotaryEncoder.pinb_var, "Encoder B", "Rotary Encoder Kanal B", "pinb_var");
            }

            umsrBlock_Digital_Out_Steppercl stepper = block as umsrBlock_Digital_Out_Steppercl;
            if (stepper != null)
            {
                // The same four auxiliary pins are read from both stepper block types, and each
                // one passes through the zero-or-below filter.
                AddBlockPinUnlessZero(result, block, blockIndex, stepper.dir_out_pin_var, "DIR OUT", "Stepper Richtung", "dir_out_pin_var");
                AddBlockPinUnlessZero(result, block, blockIndex, stepper.en_out_pin_var, "ENA OUT", "Stepper Enable", "en_out_pin_var");
                AddBlockPinUnlessZero(result, block, blockIndex, stepper.alm_in_pin_var, "ALM IN", "Stepper Alarm", "alm_in_pin_var");
                AddBlockPinUnlessZero(result, block, blockIndex, stepper.ped_in_pin_var, "PED IN", "Stepper Position/Error Detect", "ped_in_pin_var");
            }

            umsrBlock_Digital_Out_Steppercl_Motor motor = block as umsrBlock_Digital_Out_Steppercl_Motor;
            if (motor != null)
            {
                AddBlockPinUnlessZero(result, block, blockIndex, motor.dir_out_pin_var, "DIR OUT", "Stepper Richtung", "dir_out_pin_var");
                AddBlockPinUnlessZero(result, block, blockIndex, motor.en_out_pin_var, "ENA OUT", "Stepper Enable", "en_out_pin_var");
                AddBlockPinUnlessZero(result, block, blockIndex, motor.alm_in_pin_var, "ALM IN", "Stepper Alarm", "alm_in_pin_var");
                AddBlockPinUnlessZero(result, block, blockIndex, motor.ped_in_pin_var, "PED IN", "Stepper Position/Error Detect", "ped_in_pin_var");
            }

            umsrBlock_I2C_Sensoren_Aout_XTR200 xtr = block as umsrBlock_I2C_Sensoren_Aout_XTR200;
            if (xtr != null)
            {
                AddBlockPin(result, block, blockIndex, xtr.mode_gpio_var, "MODE GPIO", "XTR200 Mode-Steuerung", "mode_gpio_var", GpioUsageMode.Exclusive);
                AddBlockPin(result, block, blockIndex, xtr.status_gpio_var, "STATUS GPIO", "XTR200 Status", "status_gpio_var", GpioUsageMode.Exclusive);
                AddBlockPin(result, block, blockIndex, xtr.enable_gpio_var, "ENABLE GPIO", "XTR200 Enable", "enable_gpio_var", GpioUsageMode.Exclusive);
            }
        }


        /// <summary>
        /// The four checks are separate ifs, so a block is tested against every bus kind. Each bus
        /// adder reads its pins from the global config, not from the block.
        /// </summary>
        private static void AddSharedHardwarePins(umsrConfig config, valleLia.Blocks.umsrBlock block, int blockIndex, List<GpioUsage> result)
        {
            if (block.BlockCode == UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN)
            {
                AddI2cBusPins(config, block, blockIndex, result);
            }

            if (block.BlockCode == UMSR_BLOCKCODE.UMSR_BLOCKCODE_SPI_SENSOREN)
            {
                AddSpiBusPins(config, block, blockIndex, result);
            }

            if (block.BlockCode == UMSR_BLOCKCODE.UMSR_BLOCKCODE_ONEWIRE)
            {
                AddOneWirePin(config, block, blockIndex, result);
            }

            if (IsRgbLedBlock(block))
            {
                AddRgbLedPin(config, block, blockIndex, result);
            }
        }

        private static void AddI2cBusPins(umsrConfig config, valleLia.Blocks.umsrBlock block, int blockIndex, List<GpioUsage> result)
        {
            uint sclPin = config.Setup_I2C_Master.SCL_Pin;
            uint sdaPin = config.Setup_I2C_Master.SDA_Pin;

            // I²C pins are recorded only as a pair: if either SCL or SDA is 0, neither is added.
            if (sclPin == 0 || sdaPin == 0)
            {
                return;
            }

            // Both pins get one share key built from the pair, so the SCL and SDA claims of all
            // I²C blocks on that pair carry the same key.
            string shareKey = GpioUsageResolver.BuildI2cShareKey(sclPin, sdaPin);

            AddBlockBusPin(result, block, blockIndex, sclPin, "I²C SCL", "gemeinsamer I²C-Bus", "Setup_I2C_Master.SCL_Pin", shareKey, "SCL");
            AddBlockBusPin(result, block, blockIndex, sdaPin, "I²C SDA", "gemeinsamer I²C-Bus", "Setup_I2C_Master.SDA_Pin", shareKey, "SDA");
        }

        private static void AddSpiBusPins(umsrConfig config, valleLia.Blocks.umsrBlock block, int blockIndex, List<GpioUsage> result)
        {
            // Unlike I²C, each SPI line is checked on its own, so a zero MISO still lets MOSI and
            // SCLK be recorded. All three lines use the fixed key SPI_MASTER_CONFIG.
            if (config.Setup_SPI_Master.MOSI_PIN != 0)
            {
                AddBlockBusPin(result, block, blockIndex, config.Setup_SPI_Master.MOSI_PIN, "SPI MOSI", "gemeinsamer SPI-Master-Bus", "Setup_SPI_Master.MOSI_PIN", "SPI_MASTER_CONFIG", "MOSI");
            }

            if (config.Setup_SPI_Master.MISO_PIN != 0)
            {
                AddBlockBusPin(result, block, blockIndex, config.Setup_SPI_Master.MISO_PIN, "SPI MISO", "gemeinsamer SPI-Master-Bus", "Setup_SPI_Master.MISO_PIN", "SPI_MASTER_CONFIG", "MISO");
            }

            if (config.Setup_SPI_Master.SCLK_PIN != 0)
            {
                AddBlockBusPin(result, block, blockIndex, config.Setup_SPI_Master.SCLK_PIN, "SPI SCLK", "gemeinsamer SPI-Master-Bus", "Setup_SPI_Master.SCLK_PIN", "SPI_MASTER_CONFIG", "SCLK");
            }
        }


        private static void AddOneWirePin(umsrConfig config, valleLia.Blocks.umsrBlock block, int blockIndex, List<GpioUsage> result)
        {
            uint oneWirePin = config.Setup_Onewire.Pin;

            if (oneWirePin == 0)
            {
                return;
            }

            // The OneWire key depends on the pin alone, so every OneWire block on that pin gets
            // the same key.
            string shareKey = GpioUsageResolver.BuildOneWireShareKey(oneWirePin);

            AddBlockBusPin(result, block, blockIndex, oneWirePin, "OneWire DATA", "gemeinsamer OneWire-Bus", "Setup_Onewire.Pin", shareKey, "DATA");
        }

        private static void AddRgbLedPin(umsrConfig config, valleLia.Blocks.umsrBlock block, int blockIndex, List<GpioUsage> result)
        {
            // No pin is claimed when the LED count is zero or the pin is 0, even for an RGB block.
            if (config.Setup_RGB_LED.Count == 0 || config.Setup_RGB_LED.Pin == 0)
            {
                return;
            }

            uint rgbPin = config.Setup_RGB_LED.Pin;
            string shareKey = GpioUsageResolver.BuildRgbLedShareKey(rgbPin);

            AddBlockBusPin(result, block, blockIndex, rgbPin, "RGB DATA", "gemeinsame RGB-LED-Datenleitung", "Setup_RGB_LED.Pin", shareKey, "DATA");
        }

        /// <summary>
        /// This type list decides which blocks take the shared RGB data line. A block type missing
        /// from it gets no RGB pin.
        /// </summary>
        private static bool IsRgbLedBlock(valleLia.Blocks.umsrBlock block)
        {
            return block is umsrBlock_Analog_Ios_RGB_Animation
                || block is umsrBlock_Analog_Ios_RGB_Flow_Animation
                || block is umsrBlock_Analog_Ios_RGB_Led
                || block is umsrBlock_Analog_Ios_RGB_Line
                || block is umsrBlock_Analog_Ios_RGB_Position
                || block is umsrBlock_Analog_Ios_RGB_Progress_Bar
                || block is umsrBlock_Analog_Ios_RGB_Status_LED;
        }

        private static void AddBlockPinUnless255(List<GpioUsage> result, valleLia.Blocks.umsrBlock block, int blockIndex, byte gpio, string function, string detail, string memberName)
        {
            // 255 marks these byte fields as unset. Any other value, including 0, is recorded as
            // an exclusive claim.
            if (gpio == 255) return;
            AddBlockPin(result, block, blockIndex, gpio, function, detail, memberName, GpioUsageMode.Exclusive);
        }

        private static void AddBlockPinUnlessZero(List<GpioUsage> result, valleLia.Blocks.umsrBlock block, int blockIndex, sbyte gpio, string function, string detail, string memberName)
        {
            // Zero and negative values are both treated as unset, so these sbyte fields never
            // record GPIO 0.
            if (gpio <= 0) return;
            AddBlockPin(result, block, blockIndex, gpio, function, detail, memberName, GpioUsageMode.Exclusive);
        }

        /// <summary>
        /// Bus claims always get SharedBus mode and IsBusConsumer true. GpioPinInfo uses that flag
        /// to hide them in FunctionText and to list them by block in AssignmentText. The uint pin
        /// is cast to int, and no negative filter applies here.
        /// </summary>
        private static void AddBlockBusPin(
            List<GpioUsage> result,
            valleLia.Blocks.umsrBlock block,
            int blockIndex,
            uint gpio,
            string function,
            string detail,
            string sourceMember,
            string shareKey,
            string shareRole)
        {
            // The path uses " -> " before the config member, e.g. "BlockList[3] ->
            // Setup_I2C_Master.SCL_Pin", whereas AddBlockPin writes "BlockList[3].bit0_var".
            result.Add(new GpioUsage
            {
                Gpio = (int)gpio,
                Group = BuildBlockGroup(block, blockIndex),
                Function = function,
                Detail = detail,
                ConfigPath = "BlockList[" + blockIndex.ToString(CultureInfo.InvariantCulture) + "] -> " + sourceMember,
                Source = GpioUsageSource.Block,
                Mode = GpioUsageMode.SharedBus,
                ShareKey = shareKey,
                ShareRole = shareRole,
                BlockId = blockIndex,
                BlockName = GetBlockDisplayName(block),
                IsBusConsumer = true
            });
        }

        private static void AddBlockPin(List<GpioUsage> result, valleLia.Blocks.umsrBlock block, int blockIndex, int gpio, string function, string detail, string memberName, GpioUsageMode mode)
        {
            // Negative pins are dropped here. This is the only filter applied to primary, FREQ,
            // HX711 and XTR200 pins. ShareKey and ShareRole stay null and IsBusConsumer stays
            // false.
            if (gpio < 0) return;

            result.Add(new GpioUsage
            {
                Gpio = gpio,
                Group = BuildBlockGroup(block, blockIndex),
                Function = function,
                Detail = detail,
                ConfigPath = "BlockList[" + blockIndex.ToString(CultureInfo.InvariantCulture) + "]." + memberName,
                Source = GpioUsageSource.Block,
                Mode = mode,
                BlockId = blockIndex,
                BlockName = GetBlockDisplayName(block)
            });
        }

        private static string BuildBlockGroup(valleLia.Blocks.umsrBlock block, int blockIndex)
        {
            // Gives text such as "Block 3: Sensor" or "Block 3: Sensor / Tank", which GpioPinInfo
            // sorts by and shows in DisplayText.
            return "Block " + blockIndex.ToString(CultureInfo.InvariantCulture) + ": " + GetBlockDisplayName(block);
        }

        private static string GetBlockDisplayName(valleLia.Blocks.umsrBlock block)
        {
            // A null block falls back to "RealIO". The meta name is appended only when it is not
            // blank and differs from the base name ignoring case under the current culture: Name
            // "Sensor" with meta "sensor" gives "Sensor", and with meta "Tank" gives "Sensor /
            // Tank".
            string baseName = block == null ? "RealIO" : block.Name;
            string metaName = block == null || block.MetaInfo == null ? "" : block.MetaInfo.Name;
            if (string.IsNullOrWhiteSpace(metaName) || string.Equals(metaName, baseName, StringComparison.CurrentCultureIgnoreCase))
            {
                return baseName;
            }

            return baseName + " / " + metaName;
        }
    }

    /// <summary>
    /// One claim of one GPIO by one source. The block adders above fill BlockId and BlockName;
    /// ShareKey and ShareRole are set only by AddBlockBusPin.
    /// </summary>
    public sealed class GpioUsage
    {
        public int Gpio { get; set; }
        public string Group { get; set; }
        public string Function { get; set; }
        public string Detail { get; set; }
        public string ConfigPath { get; set; }
        public GpioUsageSource Source { get; set; }
        public GpioUsageMode Mode { get; set; }
        public int? BlockId { get; set; }
        public string BlockName { get; set; }
        public bool IsBusConsumer { get; set; }
        public string ShareKey { get; set; }
        public string ShareRole { get; set; }

        public string DisplayText
        {
            get
            {
                // Example: "Block 2: Scale - HX711 SCK (Takt zum HX711)". A blank detail drops the
                // parenthesised part.
                if (string.IsNullOrWhiteSpace(Detail))
                {
                    return Group + " - " + Function;
                }

                return Group + " - " + Function + " (" + Detail + ")";
            }
        }
    }

    public sealed class GpioPinInfo
    {
        public GpioPinInfo(int gpio, byte firmwareState, IEnumerable<GpioUsage> usages)
        {
            Gpio = gpio;
            FirmwareStateValue = firmwareState;
            // A null sequence becomes an empty list, so the properties below use Usages without
            // null checks. Otherwise the claims go into a new list sorted by Group, then by
            // Function, with the default string comparer.
            Usages = usages == null ? new List<GpioUsage>() : usages.OrderBy(x => x.Group).ThenBy(x => x.Function).ToList();
        }

        public int Gpio { get; private set; }
        public byte FirmwareStateValue { get; private set; }
        public List<GpioUsage> Usages { get; private set; }

        public GpioFirmwareState FirmwareState
        {
            // The raw byte is cast without validation, so codes that have no named member pass
            // through. FirmwareFunctionText covers those in its default case.
            get { return (GpioFirmwareState)FirmwareStateValue; }
        }

        public bool IsFirmwareUnavailable
        {
            get { return FirmwareStateValue == (byte)GpioFirmwareState.Unavailable; }
        }

        public bool IsFirmwareReserved
        {
            // Reserved means any code numerically above Usable, so this depends on the enum's
            // numeric order. Unavailable is tested on its own by IsFirmwareUnavailable.
            get { return FirmwareStateValue > (byte)GpioFirmwareState.Usable; }
        }

        public bool IsFree
        {
            // Free needs both a Usable firmware state and no claims at all, startup-only claims
            // included.
            get { return FirmwareStateValue == (byte)GpioFirmwareState.Usable && Usages.Count == 0; }
        }

        public bool IsUsed
        {
            get { return IsFirmwareReserved || Usages.Count > 0; }
        }

        public bool HasConflict
        {
            get
            {
                // Any claim on a pin whose firmware state is not Usable is a conflict. Only on a
                // usable pin are the claims compared by GpioUsageResolver.HasConflict.
                if (Usages.Count > 0 && FirmwareStateValue != (byte)GpioFirmwareState.Usable)
                {
                    return true;
                }

                return GpioUsageResolver.HasConflict(Usages);
            }
        }


        public bool IsShared
        {
            get
            {
                // StartupTemporary claims are not counted, so a pin is shared only when it has two
                // or more other claims that do not conflict. One exclusive claim plus one startup
                // claim is not shared, and HasConflict is not even evaluated in that case.
                int realConsumers = Usages.Count(x => x.Mode != GpioUsageMode.StartupTemporary);
                return realConsumers > 1 && !HasConflict;
            }
        }

        public string Status
        {
            get
            {
                // Checks run in priority order and the first hit wins. Example: a usable pin with
                // one Exclusive and one StartupTemporary claim is not free and not shared (one
                // real claim), so it reads "Belegt + Start". A pin with only a startup claim falls
                // through to "Belegt".
                if (IsFirmwareUnavailable) return "Nicht verfügbar";
                if (IsFirmwareReserved && Usages.Count == 0) return "Firmware";
                if (IsFree) return "Frei";
                if (IsShared) return "Geteilt";
                if (Usages.Any(x => x.Mode == GpioUsageMode.StartupTemporary))
                {
                    bool hasRealConsumers = Usages.Any(x => x.Mode != GpioUsageMode.StartupTemporary);
                    if (hasRealConsumers) return "Belegt + Start";
                }
                return "Belegt";
            }
        }

        public string FunctionText
        {
            get
            {
                List<string> parts = new List<string>();

                string firmwareText = FirmwareFunctionText;
                if (!string.IsNullOrWhiteSpace(firmwareText))
                {
                    parts.Add(firmwareText);
                }

                // Bus-consumer claims are hidden when the pin also has other claims. If every
                // claim is a bus consumer, all are shown, so a claimed pin never reads "-".
                // Distinct then drops texts that are identical.
                List<GpioUsage> displayUsages = Usages.Where(x => !x.IsBusConsumer).ToList();
                if (displayUsages.Count == 0 && Usages.Count > 0)
                {
                    displayUsages = Usages.ToList();
                }

                parts.AddRange(displayUsages.Select(x => x.DisplayText).Distinct());

                if (parts.Count == 0)
                {
                    return "-";
                }

                return string.Join(Environment.NewLine, parts);
            }
        }

        private string FirmwareFunctionText
        {
            get
            {
                // Usable returns null, so FunctionText adds no firmware line. Codes without a case
                // get a generic reserved text that shows the numeric code.
                switch (FirmwareStateValue)
                {
                    case (byte)GpioFirmwareState.Unavailable:
                        return "Firmware - GPIO nicht verfügbar";
                    case (byte)GpioFirmwareState.Usable:
                        return null;
                    case (byte)GpioFirmwareState.BootButton:
                        return "Firmware - Boot-Taster";
                    case (byte)GpioFirmwareState.DebugSerialTx:
                        return "Firmware - Debug Serial TX";
                    case (byte)GpioFirmwareState.DebugSerialRx:
                        return "Firmware - Debug Serial RX";
                    case (byte)GpioFirmwareState.SystemMemory:
                        return "Firmware - System-Speicher";
                    case (byte)GpioFirmwareState.BoardInternal:
                        return "Board intern";
                    case (byte)GpioFirmwareState.BoardDisplay:
                        return "Board Display";
                    case (byte)GpioFirmwareState.BoardTouch:
                        return "Board Touch";
                    case (byte)GpioFirmwareState.BoardClock:
                        return "Board Quarz";
                    case (byte)GpioFirmwareState.BoardEsp32:
                        return "Board ESP32-C6";
                    case (byte)GpioFirmwareState.BoardAudio:
                        return "Board ES8311";
                    case (byte)GpioFirmwareState.BoardEthernet:
                        return "Board ETH PHY";
                    case (byte)GpioFirmwareState.BoardSd:
                        return "Board SD";
                    case (byte)GpioFirmwareState.BoardAmplifier:
                        return "Board NS4150B";
                    default:
                        return "Firmware - reserviert (Code " + FirmwareStateValue.ToString(CultureInfo.InvariantCulture) + ")";
                }
            }
        }

        public string SourceText
        {
            get
            {
                List<string> parts = new List<string>();
                // Any non-Usable code, Unavailable included, adds "Firmware". The final Distinct
                // also merges a claim source whose name is itself "Firmware".
                if (FirmwareStateValue != (byte)GpioFirmwareState.Usable)
                {
                    parts.Add("Firmware");
                }

                parts.AddRange(Usages.Select(x => x.Source.ToString()).Distinct());
                return string.Join(", ", parts.Distinct());
            }
        }

        public string ConfigPathText
        {
            get
            {
                if (Usages.Count == 0) return "";
                // Paths stay in sort order; blank paths are skipped and duplicates are kept.
                return string.Join("   |   ", Usages.Where(x => !string.IsNullOrWhiteSpace(x.ConfigPath)).Select(x => x.ConfigPath));
            }
        }

        public string AssignmentText
        {
            get
            {
                // A pin with no claims gives an empty string, even when the firmware reserves it.
                if (Usages.Count == 0) return "";

                List<string> parts = new List<string>();

                // Bus consumers come first, ordered by BlockId with null ids first. Each appears
                // once as "Block n: name", or as its Group when the name or id is missing.
                foreach (GpioUsage usage in Usages.Where(x => x.IsBusConsumer).OrderBy(x => x.BlockId))
                {
                    string text = !string.IsNullOrWhiteSpace(usage.BlockName) && usage.BlockId != null
                        ? "Block " + usage.BlockId.Value.ToString(CultureInfo.InvariantCulture) + ": " + usage.BlockName
                        : usage.Group;

                    if (!string.IsNullOrWhiteSpace(text) && !parts.Contains(text))
                    {
                        parts.Add(text);
                    }
                }

                bool hasBusConsumers = Usages.Any(x => x.IsBusConsumer);

                foreach (GpioUsage usage in Usages.Where(x => !x.IsBusConsumer))
                {
                    // Once bus consumers are listed, other block claims in SharedBus mode are
                    // skipped so the bus is not listed a second time by path. The remaining claims
                    // each add their ConfigPath once.
                    if (hasBusConsumers && usage.Source == GpioUsageSource.Block && usage.Mode == GpioUsageMode.SharedBus)
                    {
                        continue;
                    }

                    if (!string.IsNullOrWhiteSpace(usage.ConfigPath) && !parts.Contains(usage.ConfigPath))
                    {
                        parts.Add(usage.ConfigPath);
                    }
                }

                return string.Join(Environment.NewLine, parts);
            }
        }
    }
}
