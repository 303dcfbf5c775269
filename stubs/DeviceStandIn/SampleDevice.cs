// Device stand-in (stubs/DeviceStandIn): the small sample device that the stand-in for the embedded
// controller holds when no config file image is named on its command line. It is made with valleLia's
// own classes: umsrConfig and umsrDevice for the image, the block classes and SwitchBlock for their
// records, GSM_StateMachine for the global state machine's config.
using System.Text;
using valleLia.Blocks;
using valleLia.Blocks.Designer;
using valleLia.Config;
using valleLia.ConstData;
using valleLia.umsrSystem;

namespace DeviceStandIn
{
    public static class SampleDevice
    {
        public const byte RealBlocks = 4, InternBlocks = 8, DesignerItems = 8, FirmwareVersion = 9;
        /// <summary>
        /// Block ids: on sheet 0 a digital input, an analog input, a digital output driven by an AND
        /// of the input and a switch; on sheet 1 a float and an integer Merker.
        /// </summary>
        public const byte DigitalIn = 0, AnalogIn = 1, DigitalOut = 2, And = 4, FloatMerker = 5, IntMerker = 6;

        public static DeviceState Create()
        {
            var config = new umsrConfig
            {
                Config_Real_Block_Cnt = RealBlocks,
                Config_Intern_Block_Cnt = InternBlocks,
                Config_Designer_Block_Cnt = DesignerItems,
            };
            config.System_Gsm_Settings.Enable = true;
            int blockOffset = DeviceState.DesignerOffset + DesignerItems * DeviceState.DesignerRecordSize;
            var image = new byte[blockOffset + (RealBlocks + InternBlocks) * DeviceState.BlockRecordSize];
            config.GetAllConfigBytes().CopyTo(image, 0);
            // the fields of umsrConfig's layout that have no setter
            image[0] = FirmwareVersion;
            BitConverter.GetBytes(1u | 1u << 1 | 1u << 3).CopyTo(image, 4); // System_Param: Run, autorun Start, Operator
            BitConverter.GetBytes(0x5A17D001u).CopyTo(image, 40);             // System_Serialnrhash
            Encoding.UTF8.GetBytes("Anlage").CopyTo(image, 64);                 // System_Blatt0titel
            Encoding.UTF8.GetBytes("Merker").CopyTo(image, 84);                 // System_Blatt1titel

            // a device of free blocks and designer items, without connection, to fill
            var device = new umsrDevice(image);
            var din = new umsrBlock_DIN_DIN(device, DigitalIn);
            din.DigiStateOut = 1;
            var ain = new umsrBlock_Analog_Ios_Analogin(device, AnalogIn) { wert_var = 2.15f, a1_var = 10f, scaled_var = 21.5f };
            ain.MetaInfo.Unit = "°C";
            var and = new umsrBlock_Digitale_Grundfunktionen_AND(device, And);
            and.InConnectionList[0].BlockId = DigitalIn;
            and.DigiStateOut = 1;
            var dout = new umsrBlock_Digital_Out_Dout(device, DigitalOut);
            dout.InConnectionList[0].BlockId = And;
            dout.DigiStateIn = 1;
            dout.DigiStateOut = 1;
            var floatMerker = new umsrBlock_Merker_Und_Datenlisten_Float(device, FloatMerker) { merker_var = 21.5f };
            var intMerker = new umsrBlock_Merker_Und_Datenlisten_Integer(device, IntMerker) { merker_var = 42 };
            Place(device, din, "Taster", 0, 0);
            Place(device, ain, "Temperatur", 0, 1);
            Place(device, and, "Freigabe", 0, 2);
            Place(device, dout, "Lampe", 0, 3);
            Place(device, floatMerker, "Sollwert", 1, 0);
            Place(device, intMerker, "Zaehler", 1, 1);
            device.BlockList.GetAllBlocksData().CopyTo(image, blockOffset);

            // each item takes the sheet of its block; the global state shows on sheet 0
            Show(device, 0, DesignerItemType.Signal, DigitalIn, 0);
            Show(device, 1, DesignerItemType.Switch, And, 1);
            Show(device, 2, DesignerItemType.Signal, DigitalOut, 0);
            Show(device, 3, DesignerItemType.OutNumValue, AnalogIn, 39);
            Show(device, 4, DesignerItemType.InNumValue, FloatMerker, 0);
            Show(device, 5, DesignerItemType.InIntValue, IntMerker, 0);
            Show(device, 6, DesignerItemType.InConst, IntMerker, 0);
            Show(device, 7, DesignerItemType.OutGSMState, 255, 0);
            device.DesignerItems.GetAllBlocksData().CopyTo(image, DeviceState.DesignerOffset);

            var state = DeviceState.FromImage(image);
            // const data 0 and 1 (ConstData has only getters): [0] type, [4..7] value, [8..31] name
            Constant(state.ConstData, 0, ConstDataTyp.int_type, BitConverter.GetBytes(100), "Grenzwert");
            Constant(state.ConstData, 1, ConstDataTyp.float_type, BitConverter.GetBytes(21.5f), "Sollwert");
            device.gStateMachine.SetDefault();
            device.gStateMachine.States[1].Name = "Betrieb";
            device.gStateMachine.States[1].Show = true;
            state.GsmConfig = device.gStateMachine.ToBinary();
            state.GsmState = 1;
            state.GsmPrevState = 0;

            var now = state.DeviceTime;
            state.LogEvent(DeviceState.PreviousEventLogFile, DigitalIn, now.AddDays(-1), "Taster", 1);
            state.LogEvent(DeviceState.PreviousEventLogFile, DigitalIn, now.AddDays(-1).AddMinutes(5), "Taster", 0);
            state.LogEvent(DeviceState.EventLogFile, AnalogIn, now.AddHours(-2), "Temperatur", 21, 22);
            state.LogEvent(DeviceState.EventLogFile, DigitalOut, now.AddHours(-1), "Lampe", 1, 1);
            state.LogEvent(DeviceState.EventLogFile, DigitalIn, now.AddMinutes(-10), "Taster", 1);
            return state;
        }

        private static void Place(umsrDevice device, umsrBlock block, string name, int sheet, int row)
        {
            block.MetaInfo.Name = name;
            block.MetaInfo.BlattNummer = sheet;
            block.MetaInfo.PosX = 40;
            block.MetaInfo.PosY = (ushort)(40 + 120 * row);
            device.BlockList[block.Id] = block;
        }

        private static void Show(umsrDevice device, byte id, DesignerItemType type, byte block, byte valsel)
        {
            var item = new SwitchBlock(device, id, type) { BlockId = block, ValSel = valsel };
            item.MetaInfo.PosX = 20;
            item.MetaInfo.PosY = (ushort)(20 + 60 * id);
            device.DesignerItems[id] = item;
        }

        private static void Constant(byte[] table, int id, ConstDataTyp type, byte[] value, string name)
        {
            table[id * 32] = (byte)type;
            value.CopyTo(table, id * 32 + 4);
            Encoding.UTF8.GetBytes(name).CopyTo(table, id * 32 + 8);
        }
    }
}
