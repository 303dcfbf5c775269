using System;
using System.Collections.Generic;
using System.IO;
using valleLia.BlockData;
using valleLia.Blocks.Designer;
using valleLia.Blocks.Designer.DocBlock;
using valleLia.Command;
using valleLia.Config;
using valleLia.ConstData;
using valleLia.GlobalStateMachine;
using valleLia.Interface;
using valleLia.Log;

namespace valleLia.umsrSystem
{
    /// <summary>
    /// Letzte Reset-Ursache des Geräts, in der Reihenfolge des ESP-IDF.
    /// </summary>
    public enum ResetReason
    {
        Resetreason_UNKNOWN,
        Resetreason_POWERON,
        Resetreason_EXT,
        Resetreason_SW,
        Resetreason_PANIC,
        Resetreason_INT_WDT,
        Resetreason_TASK_WDT,
        Resetreason_WDT,
        Resetreason_DEEPSLEEP,
        Resetreason_BROWNOUT,
        Resetreason_SDIO
    }

    /// <summary>
    /// Ein Gerät: seine Verbindung, seine Befehle und die gelesene Konfiguration mit Blöcken,
    /// Designer-Elementen, Konstanten und globaler Zustandsmaschine.
    /// </summary>
    public partial class umsrDevice
    {
        private const string ConfigFileName = "umsrconf.bin";

        /// <summary>
        /// Konfigurationsdatei: Konfigurationsbereich ab 0, die Designer-Elemente (je 20 Byte) ab
        /// 3072, danach die Blöcke (je 200 Byte).
        /// </summary>
        private const int DesignerFileOffset = 3072;

        public UMSRInterface connection { get; private set; }
        public Commands commands { get; private set; }
        public umsrConfig config { get; private set; }
        public Blocks.umsrBlockList BlockList { get; private set; }
        public DesignerItemList DesignerItems { get; private set; }
        public ConstDataList ConstDataList { get; private set; }
        public GSM_StateMachine gStateMachine { get; private set; }
        public DesignerExtraDataStore DesignerExtraDataStore { get; private set; }
        public List<BlockDataArea> BlockDataAreas { get; } = new List<BlockDataArea>();

        /// <summary>
        /// Anzahl der gelesenen Zustände (DoSystemStateUpdate).
        /// </summary>
        public uint GetStateCounter { get; private set; }
        public ResetReason LastResetReason { get { return (ResetReason)config.System_Resetreason; } }
        public bool IsConfigSaveToFlash { get { return (config.System_Status & 0x01) != 0; } }
        public bool IsReset { get { return (config.System_Status & 0x02) != 0; } }
        public bool EmergencyMode { get { return (config.System_Status & 0x04) != 0; } }
        public bool WrongHardware { get { return (config.System_Status & 0x08) != 0; } }
        public bool DifferentBlockConfiguration { get { return (config.System_Status & 0x10) != 0; } }
        public bool DifferentDesignerBlockConfiguration { get { return (config.System_Status & 0x20) != 0; } }
        public bool WrongConfig { get { return (config.System_Status & 0x40) != 0; } }

        public umsrDevice(UMSRInterface con)
        {
            connection = con;
            commands = new Commands(con);
            Init(new umsrConfig());
        }

        /// <summary>
        /// Gerät aus einem Konfigurationsdatei-Abbild, ohne Verbindung (commands bleibt null).
        /// </summary>
        public umsrDevice(byte[] configFileImage)
        {
            Init(new umsrConfig(configFileImage));
            int blockOffset = DesignerFileOffset + config.Config_Designer_Block_Cnt * 20;
            BlockList.Init(configFileImage.SubArray(blockOffset, (config.Config_Real_Block_Cnt + config.Config_Intern_Block_Cnt) * 200));
            DesignerItems.Init(configFileImage.SubArray(DesignerFileOffset, config.Config_Designer_Block_Cnt * 20));
            foreach (SwitchBlock item in DesignerItems)
                item.LoadAdditionalDataFromConfigFile(configFileImage);
        }

        private void Init(umsrConfig conf)
        {
            config = conf;
            BlockList = new Blocks.umsrBlockList(this);
            DesignerItems = new DesignerItemList(this);
            ConstDataList = new ConstDataList(this);
            gStateMachine = new GSM_StateMachine(this);
            DesignerExtraDataStore = new DesignerExtraDataStore(this);
        }

        /// <summary>
        /// Liest vom Gerät die Konfiguration, die Blöcke, die Designer-Elemente mit ihren
        /// Zusatzdaten, die Konstanten und (ab Firmware 6) die globale Zustandsmaschine.
        /// False, wenn ein Befehl scheitert.
        /// </summary>
        public bool LoadDeviceConfig()
        {
            try
            {
                config.InitConfig(commands.umsr_SystemGetConfig(0, umsrConfig.ConfigSize));
                BlockList.ReadBlockData();
                DesignerItems.ReadDesignerBlockData();
                foreach (SwitchBlock item in DesignerItems)
                    item.LoadAdditionalDataFromDevice();
                ConstDataList.ReadConstData();
                if (config.System_Firmwareversion >= 6)
                    gStateMachine.ReadGSM_StateMachineData();
                return true;
            }
            catch (Exception err)
            {
                Logging.getInstance().LogError("LoadDeviceConfig: " + err.Message);
                return false;
            }
        }

        /// <summary>
        /// Liest den Zustandsbereich der Konfiguration (Befehl 13) und übernimmt daraus den
        /// Zustand der globalen Zustandsmaschine.
        /// </summary>
        public void DoSystemStateUpdate()
        {
            byte[] state = commands.umsr_SystemGetState();
            byte[] conf = config.GetAllConfigBytes();
            Buffer.BlockCopy(state, 0, conf, umsrConfig.StateOffset, Math.Min(state.Length, umsrConfig.StateSize));
            config.InitConfig(conf);
            GetStateCounter++;

            gStateMachine.CurrentStateNr = config.gStateNr;
            gStateMachine.PrevStateNr = config.gStatePrevNr;
            gStateMachine.InStateTimeMS = config.gStateNrInTime;
            gStateMachine.LastRequester = config.LastRequester;
        }

        /// <summary>
        /// Schreibt eine Konfigurationsdatei unter ihrem Namen in den Dateispeicher des Geräts, in
        /// Stücken von maximal_senddata_size Bytes.
        /// </summary>
        public void WriteConfigFileToDevice(string filename)
        {
            byte[] data = File.ReadAllBytes(filename);
            string name = Path.GetFileName(filename);
            int maxlen = connection.maximal_senddata_size;
            for (int pos = 0; pos < data.Length; pos += maxlen)
            {
                int cnt = Math.Min(maxlen, data.Length - pos);
                commands.umsr_FileWriteConfigFileData(name, (uint)pos, (uint)cnt, data.SubArray(pos, cnt));
            }
        }

        /// <summary>
        /// Liest die Köpfe der Block-Daten-Bereiche von umsrconf.bin (ab Firmware 9); ohne reload
        /// nur, wenn noch keine gelesen sind.
        /// </summary>
        public void LoadBlockDataHeaders(bool reload)
        {
            if (!reload && BlockDataAreas.Count > 0)
                return;
            BlockDataAreas.Clear();
            if (config.System_Firmwareversion < BlockDataFormat.MinimumFirmwareVersion)
                return;
            int count = BlockDataFormat.GetAreaCount(checked((int)commands.umsr_FileGetfilesize(ConfigFileName)));
            for (ushort i = 0; i < count; i++)
            {
                byte[] header = commands.umsr_FileGetConfigFileData(ConfigFileName, (uint)BlockDataFormat.GetOffset(i), BlockDataFormat.HeaderSize);
                BlockDataAreas.Add(new BlockDataArea(i, header));
            }
        }

        /// <summary>
        /// Liest einen ganzen Block-Daten-Bereich (Kopf und Nutzdaten).
        /// </summary>
        public BlockDataArea LoadBlockData(ushort index)
        {
            byte[] bytes = commands.umsr_FileGetConfigFileData(ConfigFileName, (uint)BlockDataFormat.GetOffset(index), BlockDataFormat.AreaSize);
            var area = new BlockDataArea(index, bytes.SubArray(0, BlockDataFormat.HeaderSize));
            area.Load(bytes);
            return area;
        }
    }
}
