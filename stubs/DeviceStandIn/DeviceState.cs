// Device stand-in (stubs/DeviceStandIn): the state of a stand-in for the embedded controller device,
// which cannot be had here, and its answers to the frames that valleLia's Commands sends
// (['@', AccessCode u16 LE, code, payload], see 003_valleLia/src/Command/Commands.cs and README.md).
// Every answer is made from the state below: reads return its bytes, writes change them. Errors are
// "error<n>": 1 bad frame or access code, 2 file missing, 3 address or length out of range, 4 unknown
// command.
using System.Text;
using valleLia.Config;

namespace DeviceStandIn
{
    public sealed class DeviceState
    {
        public const ushort AccessCode = 11111;
        public const string ConfigFileName = "umsrconf.bin";
        public const string EventLogFile = "log/l_0.txt", PreviousEventLogFile = "log/l_1.txt";
        /// <summary>
        /// Layout of the config file image: the config area (umsrConfig, 2048 bytes) at 0, designer
        /// records at 3072, block records after them.
        /// </summary>
        public const int DesignerOffset = 3072, DesignerRecordSize = 20, BlockRecordSize = 200, TableSize = 1024;
        /// <summary>
        /// In a block record: DataLength at 3, the live data (DigiStateIn, DigiStateOut, ...) from 60.
        /// </summary>
        public const int DataLengthOffset = 3, LiveDataOffset = 60;

        public readonly object Sync = new object();
        public byte[] Config = new byte[umsrConfig.ConfigSize];
        public byte[] Designer = new byte[0];
        public byte[] Blocks = new byte[0];
        public byte[] ConstData = new byte[TableSize];
        public byte[] GsmConfig = new byte[TableSize];
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly Dictionary<(byte Pin, int Register), uint> SpiRegisters = new Dictionary<(byte, int), uint>();
        /// <summary>
        /// The device clock runs with the host clock, shifted by what command 9 set.
        /// </summary>
        public TimeSpan ClockOffset;
        public DateTime DeviceTime => DateTime.Now + ClockOffset;
        public byte GsmState, GsmPrevState, GsmRequester;
        public DateTime GsmSince = DateTime.Now;
        /// <summary>
        /// Why the device last started (config byte 299: 1 power on, 3 software reset), and whether
        /// command 13 has not yet reported that start.
        /// </summary>
        public byte ResetReason = 1;
        public bool ResetPending = true;
        /// <summary>
        /// Identity for commands 3 and 14; firmware version and serial number hash come from the config.
        /// </summary>
        public string Name = "StandIn", Hardware = "device stand-in (stubs/DeviceStandIn)";
        public int HardwareVersion = 1, SystemId = 1000;

        public int BlockCount => Blocks.Length / BlockRecordSize;

        public static DeviceState FromImage(byte[] image)
        {
            var state = new DeviceState();
            state.LoadImage(image);
            return state;
        }

        /// <summary>
        /// Takes a config file image as the working configuration and as umsrconf.bin.
        /// </summary>
        public void LoadImage(byte[] image)
        {
            var config = new umsrConfig(image);
            int designer = config.Config_Designer_Block_Cnt * DesignerRecordSize;
            int blocks = (config.Config_Real_Block_Cnt + config.Config_Intern_Block_Cnt) * BlockRecordSize;
            if (image.Length < DesignerOffset + designer + blocks)
                throw new InvalidDataException("config file image shorter than its counts say");
            Config = image[..umsrConfig.ConfigSize];
            Designer = image[DesignerOffset..(DesignerOffset + designer)];
            Blocks = image[(DesignerOffset + designer)..(DesignerOffset + designer + blocks)];
            Files[ConfigFileName] = (byte[])image.Clone();
        }

        /// <summary>
        /// umsrconf.bin with the working areas written into it; what lies after them (DocBlock data,
        /// block data areas) stays.
        /// </summary>
        public byte[] FlashImage()
        {
            Files.TryGetValue(ConfigFileName, out var old);
            old ??= new byte[0];
            var image = new byte[Math.Max(DesignerOffset + Designer.Length + Blocks.Length, old.Length)];
            old.CopyTo(image, 0);
            Config.CopyTo(image, 0);
            Designer.CopyTo(image, DesignerOffset);
            Blocks.CopyTo(image, DesignerOffset + Designer.Length);
            return image;
        }

        /// <summary>
        /// Appends a line to the current event log: Number;BlockId;yyyy-MM-dd HH:mm:ss;Label;In1..In6.
        /// </summary>
        public void LogEvent(string file, int blockId, DateTime time, string label, params int[] inputs)
        {
            Files.TryGetValue(file, out var old);
            var text = old == null ? "" : Encoding.UTF8.GetString(old);
            int number = text.Count(c => c == '\n') + 1;
            var values = Enumerable.Range(0, 6).Select(i => i < inputs.Length ? inputs[i] : 0);
            text += $"{number};{blockId};{time:yyyy-MM-dd HH:mm:ss};{label};{string.Join(";", values)}\n";
            Files[file] = Encoding.UTF8.GetBytes(text);
        }

        public static byte[] Error(int n) => Encoding.ASCII.GetBytes("error" + n);
        private static readonly byte[] Ack = { 0 };

        /// <summary>
        /// The reply to one request frame (without its length prefix).
        /// </summary>
        public byte[] Answer(byte[] frame)
        {
            if (frame.Length < 4 || frame[0] != '@' || BitConverter.ToUInt16(frame, 1) != AccessCode)
                return Error(1);
            lock (Sync)
            {
                try
                {
                    return Execute(frame[3], frame) ?? Error(3);
                }
                catch (ArgumentException)
                {
                    // a payload shorter than the command needs
                    return Error(1);
                }
            }
        }

        private byte[] Execute(byte code, byte[] f)
        {
            switch (code)
            {
                case 101: return SetInputBit(U16(f, 4), U16(f, 6));
                case 1: return OutputBit(U16(f, 4), U16(f, 6));
                case 2: return Reset();
                case 3: return Encoding.UTF8.GetBytes(DiscoveryText());
                case 4: Refresh(); return Read(Config, U32(f, 4), U32(f, 8));
                case 5: return Write(Config, U32(f, 4), U32(f, 8), f, 12);
                case 6: Files[ConfigFileName] = FlashImage(); return Ack;
                case 102: return InitDeviceConfig(U32(f, 4), U32(f, 8), U32(f, 12));
                case 201: return Read(Blocks, U32(f, 4), U32(f, 8));
                case 202:
                case 7: return Write(Blocks, U32(f, 4), U32(f, 8), f, 12);
                case 203: return Read(Designer, U32(f, 4), U32(f, 8));
                case 204: return Write(Designer, U32(f, 4), U32(f, 8), f, 12);
                case 8: return LiveData(f[4], U32(f, 5));
                case 9: return SetClock(f);
                case 10: return Read(ConstData, 0, U32(f, 4));
                case 11: return Write(ConstData, 0, U32(f, 4), f, 8);
                case 12: return InstalledFunctions();
                case 13:
                    Refresh();
                    ResetPending = false;
                    return Config[umsrConfig.StateOffset..(umsrConfig.StateOffset + umsrConfig.StateSize)];
                case 14: return Encoding.ASCII.GetBytes(VersionText());
                case 15: return Ack;
                case 16: return Read(GsmConfig, U32(f, 4), U32(f, 8));
                case 17: return Write(GsmConfig, U32(f, 4), U32(f, 8), f, 12);
                case 18:
                    GsmPrevState = GsmState;
                    GsmState = f[4];
                    GsmRequester = f[5];
                    GsmSince = DateTime.Now;
                    return Ack;
                case 19: return SpiRead(f[4], U16(f, 5), U16(f, 7));
                case 20: return SpiWrite(f[4], U16(f, 5), U16(f, 7), f, 10);
                default: return FileCommand(code, f);
            }
        }

        private byte[] FileCommand(byte code, byte[] f)
        {
            int pos = 4;
            string name = ReadName(f, ref pos);
            Files.TryGetValue(name, out var file);
            switch (code)
            {
                case 205:
                    // the configuration files, not the event logs in their folder
                    return Encoding.UTF8.GetBytes(string.Join("\n", Files.Keys.Where(k => !k.Contains('/')).OrderBy(k => k)));
                case 206: return file == null ? Error(2) : (byte[])file.Clone();
                case 207:
                    {
                        uint addr = U32(f, pos), cnt = U32(f, pos + 4);
                        if (addr + (long)cnt > 1 << 24 || pos + 8 + cnt > f.Length) return null;
                        file ??= new byte[0];
                        if (file.Length < addr + cnt) Array.Resize(ref file, (int)(addr + cnt));
                        Buffer.BlockCopy(f, pos + 8, file, (int)addr, (int)cnt);
                        Files[name] = file;
                        return Ack;
                    }
                case 208:
                    if (file == null) return Error(2);
                    LoadImage(file);
                    return Ack;
                case 209:
                    if (!Files.TryGetValue(ConfigFileName, out var current)) return new byte[] { 1 };
                    Files[name] = (byte[])current.Clone();
                    return Ack;
                case 210: return new byte[] { (byte)(Files.Remove(name) ? 0 : 1) };
                case 211:
                    {
                        string newName = ReadName(f, ref pos);
                        if (file == null || newName.Length == 0 || Files.ContainsKey(newName)) return new byte[] { 1 };
                        Files.Remove(name);
                        Files[newName] = file;
                        return Ack;
                    }
                case 212: return BitConverter.GetBytes((uint)(file?.Length ?? 0));
                case 213:
                    {
                        if (file == null) return Error(2);
                        uint addr = U32(f, pos), len = U32(f, pos + 4);
                        if (addr >= file.Length || len == 0) return null;
                        return file[(int)addr..(int)Math.Min(file.Length, addr + (long)len)];
                    }
                default: return Error(4);
            }
        }

        private static ushort U16(byte[] f, int pos) => BitConverter.ToUInt16(f, pos);
        private static uint U32(byte[] f, int pos) => BitConverter.ToUInt32(f, pos);

        private static string ReadName(byte[] f, ref int pos)
        {
            int end = Array.IndexOf(f, (byte)0, pos);
            if (end < 0) end = f.Length;
            var name = Encoding.ASCII.GetString(f, pos, end - pos);
            pos = Math.Min(end + 1, f.Length);
            return name;
        }

        private static byte[] Read(byte[] area, uint addr, uint len)
        {
            if (len == 0 || addr + (long)len > area.Length) return null;
            return area[(int)addr..(int)(addr + len)];
        }

        private static byte[] Write(byte[] area, uint addr, uint cnt, byte[] f, int pos)
        {
            if (addr + (long)cnt > area.Length || pos + (long)cnt > f.Length) return null;
            Buffer.BlockCopy(f, pos, area, (int)addr, (int)cnt);
            return Ack;
        }

        private byte[] SetInputBit(ushort block, ushort valsel)
        {
            if (block >= BlockCount || valsel > 15) return null;
            int at = block * BlockRecordSize + LiveDataOffset;
            BitConverter.GetBytes((ushort)(U16(Blocks, at) | 1 << valsel)).CopyTo(Blocks, at);
            return Ack;
        }

        private byte[] OutputBit(ushort block, ushort valsel)
        {
            if (block >= BlockCount || valsel > 15) return null;
            return new[] { (byte)(U16(Blocks, block * BlockRecordSize + LiveDataOffset + 2) >> valsel & 1) };
        }

        /// <summary>
        /// The device starts again from its flash: the working areas come back from umsrconf.bin.
        /// </summary>
        private byte[] Reset()
        {
            if (Files.TryGetValue(ConfigFileName, out var image))
                LoadImage(image);
            ResetReason = 3;
            ResetPending = true;
            return new byte[] { 1 };
        }

        /// <summary>
        /// Command 102: the device gets room for io real and func internal blocks and desig designer
        /// records, all of them free.
        /// </summary>
        private byte[] InitDeviceConfig(uint io, uint func, uint desig)
        {
            if (io > 255 || func > 255 || desig > 255) return null;
            Config[1] = (byte)io;
            Config[2] = (byte)func;
            Config[3] = (byte)desig;
            Blocks = new byte[(io + func) * BlockRecordSize];
            Designer = new byte[desig * DesignerRecordSize];
            for (int rec = 0; rec < Designer.Length; rec += DesignerRecordSize)
                Designer[rec + 18] = 255;
            return Ack;
        }

        /// <summary>
        /// Kennung, Name, HW version, FW version, system id and serial number, one a line, as the
        /// device discovery reads them.
        /// </summary>
        private string DiscoveryText()
        {
            return $"UMSR\n{Name}\n{HardwareVersion}\n{Config[0]}\n{SystemId}\n{U32(Config, 40):X8}\n";
        }

        private string VersionText()
        {
            return $"umsr\t{Config[0]}.0\nfw\t{Config[0]}.0\nhw\t{Hardware}\n";
        }

        /// <summary>
        /// Writes the device's running state into the state area (256..319) of the config, as the
        /// layout in umsrConfig gives it.
        /// </summary>
        private void Refresh()
        {
            var now = DeviceTime;
            new[] { (byte)(now.Year - 2000), (byte)now.Month, (byte)now.Day, (byte)now.DayOfWeek, (byte)now.Hour, (byte)now.Minute, (byte)now.Second }.CopyTo(Config, 256);
            // network up over Ethernet, the task function running
            Put(264, 1u << 2 | 1u << 5 | 4u << 8);
            Put(268, 0);
            // it runs on the hardware its config was made for
            Put(276, U32(Config, 40));
            var flash = FlashImage();
            Files.TryGetValue(ConfigFileName, out var saved);
            saved ??= new byte[0];
            uint blocksRam = Hash(flash, DesignerOffset + Designer.Length, Blocks.Length);
            uint blocksFlash = Hash(saved, DesignerOffset + Designer.Length, Blocks.Length);
            uint designerRam = Hash(flash, DesignerOffset, Designer.Length);
            uint designerFlash = Hash(saved, DesignerOffset, Designer.Length);
            Put(280, blocksRam);
            Put(284, blocksFlash);
            Put(288, designerRam);
            Put(292, designerFlash);
            Config[296] = GsmState;
            Config[297] = GsmPrevState;
            Config[298] = GsmRequester;
            Config[299] = ResetReason;
            Put(300, (uint)(DateTime.Now - GsmSince).TotalMilliseconds);
            bool settingsSaved = Hash(flash, 0, umsrConfig.StateOffset) == Hash(saved, 0, umsrConfig.StateOffset);
            Put(304, (settingsSaved && blocksRam == blocksFlash && designerRam == designerFlash ? 1u : 0)
                | (ResetPending ? 2u : 0) | (blocksRam != blocksFlash ? 16u : 0) | (designerRam != designerFlash ? 32u : 0));
        }

        private void Put(int pos, uint value) => BitConverter.GetBytes(value).CopyTo(Config, pos);

        /// <summary>
        /// FNV-1a over count bytes from pos (what lies past the end counts as missing).
        /// </summary>
        private static uint Hash(byte[] data, int pos, int count)
        {
            uint hash = 2166136261;
            for (int i = pos; i < pos + count && i < data.Length; i++)
                hash = (hash ^ data[i]) * 16777619;
            return hash;
        }

        /// <summary>
        /// Each used block's live data from its record, in block order, to exactly len bytes.
        /// </summary>
        private byte[] LiveData(byte blocknr, uint len)
        {
            var live = new List<byte>();
            for (int i = 0; i < BlockCount; i++)
            {
                int rec = i * BlockRecordSize;
                int functionCode = Blocks[rec] << 8 | Blocks[rec + 1];
                if ((blocknr != 255 && blocknr != i) || functionCode == 0 || functionCode == 0xFFFF)
                    continue;
                live.AddRange(Blocks.AsSpan(rec + LiveDataOffset, Math.Min((int)Blocks[rec + DataLengthOffset], BlockRecordSize - LiveDataOffset)).ToArray());
            }
            if (len == 0) return live.Count == 0 ? null : live.ToArray();
            var reply = new byte[len];
            live.CopyTo(0, reply, 0, Math.Min(live.Count, reply.Length));
            return reply;
        }

        /// <summary>
        /// Command 9 gives the time as System_Datetime holds it: yy-2000, MM, dd, weekday, HH, mm, ss.
        /// </summary>
        private byte[] SetClock(byte[] f)
        {
            if (f.Length < 11) return null;
            try
            {
                var time = new DateTime(2000 + f[4], f[5], f[6], f[8], f[9], f[10]);
                ClockOffset = time - DateTime.Now;
                return Ack;
            }
            catch (ArgumentOutOfRangeException)
            {
                return null;
            }
        }

        /// <summary>
        /// The function codes of the blocks the device holds, two bytes each as in the block records.
        /// </summary>
        private byte[] InstalledFunctions()
        {
            var codes = new List<byte>();
            for (int rec = 0; rec < Blocks.Length; rec += BlockRecordSize)
            {
                int functionCode = Blocks[rec] << 8 | Blocks[rec + 1];
                if (functionCode != 0 && functionCode != 0xFFFF && !Enumerable.Range(0, codes.Count / 2).Any(i => codes[2 * i] == Blocks[rec] && codes[2 * i + 1] == Blocks[rec + 1]))
                    codes.AddRange(new[] { Blocks[rec], Blocks[rec + 1] });
            }
            return codes.Count == 0 ? Ack : codes.ToArray();
        }

        private byte[] SpiRead(byte pin, ushort first, ushort count)
        {
            if (count == 0) return null;
            var reply = new byte[count * 4];
            for (int i = 0; i < count; i++)
            {
                SpiRegisters.TryGetValue((pin, first + i), out var value);
                BitConverter.GetBytes(value).CopyTo(reply, i * 4);
            }
            return reply;
        }

        private byte[] SpiWrite(byte pin, ushort first, ushort count, byte[] f, int pos)
        {
            if (pos + count * 4 > f.Length) return null;
            for (int i = 0; i < count; i++)
                SpiRegisters[(pin, first + i)] = U32(f, pos + i * 4);
            return Ack;
        }
    }
}
