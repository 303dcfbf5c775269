/*
 * Holds one calibration set of 16-bit register values with change notification, and moves it
 * between a device and the object. GetConfigFromDevice reads three register ranges over the
 * device's SPI commands, keeps the low 16 bits of each 4-byte word and fills a new instance.
 * WriteConfigToDevice packs the same three ranges back in the same order. CurrentFactor and
 * Atm90_ScaleI share one value, so setting either updates and announces both. ScaleI and the
 * reserve word live only in the object and its serialized forms and are not written to the device.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using valleLia.Blocks.SPI_Sensoren.M90E36_Calibration;
using valleLia.umsrSystem;

namespace valleLia.Blocks.SPI_Sensoren.M90E36_Calibration
{
    /// <summary>
    /// Serialized by XmlSerializer through ATMCalibrationDataList, so every public read-write
    /// property ends up in the XML file, including both CurrentFactor and Atm90_ScaleI; when both
    /// are loaded, whichever is set last decides currentFactor.
    /// </summary>
    public class ATMCalibrationDS : INotifyPropertyChanged
    {
        private uint version;
        private uint currentRatio;
        /// <summary>
        /// Full 32-bit factor; _atm90_ScaleI mirrors its low 16 bits whenever it is set through
        /// CurrentFactor.
        /// </summary>
        private uint currentFactor;
        private string titel;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given name; with no subscriber, as on an instance that
        /// is still being filled, nothing happens.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Version, CurrentRatio and Titel raise a notice on every set, even when the value is
        /// unchanged, unlike the Atm90_ register properties.
        /// </summary>
        public uint Version { get { return version; } set { version = value; OnPropertyChanged(nameof(Version)); } }

        public uint CurrentRatio { get { return currentRatio; } set { currentRatio = value; OnPropertyChanged(nameof(CurrentRatio)); } }

        /// <summary>
        /// Keeps _atm90_ScaleI in step: the cast keeps only the low 16 bits, so 70000 gives ScaleI
        /// 4464 (70000 − 65536) while CurrentFactor stays 70000. Writing the backing field directly
        /// skips the Atm90_ScaleI setter, which would copy the truncated value back into
        /// currentFactor. Both names are announced so views bound to either refresh.
        /// </summary>
        public uint CurrentFactor 
        { 
            get { return currentFactor; } 
            set 
            { 
                currentFactor = value; 
                _atm90_ScaleI = (ushort)value;
                OnPropertyChanged(nameof(CurrentFactor)); 
                OnPropertyChanged(nameof(Atm90_ScaleI));
            } 
        }

        public string Titel { get { return titel; } set { titel = value; OnPropertyChanged(nameof(Titel)); } }

        /// <summary>
        /// Lets list controls show the set by its title; a null Titel yields null.
        /// </summary>
        public override string ToString()
        {
            return Titel;
        }

        /// <summary>
        /// One 16-bit backing field per register value; the properties below raise PropertyChanged
        /// only when the stored value actually changes.
        /// </summary>
        ushort _atm90_Gain_UA;
        ushort _atm90_Gain_UB;
        ushort _atm90_Gain_UC;
        ushort _atm90_Gain_IA;
        ushort _atm90_Gain_IB;
        ushort _atm90_Gain_IC;
        ushort _atm90_Gain_IN;
        ushort _atm90_Offset_UA;
        ushort _atm90_Offset_UB;
        ushort _atm90_Offset_UC;
        ushort _atm90_Offset_IA;
        ushort _atm90_Offset_IB;
        ushort _atm90_Offset_IC;
        ushort _atm90_Offset_IN;
        ushort _atm90_PLConstH;
        ushort _atm90_PLConstL;
        ushort _atm90_MMode0;
        ushort _atm90_MMode1;
        ushort _atm90_PoffsetA_41H;
        ushort _atm90_QoffsetA_42H;
        ushort _atm90_POffsetB_43H;
        ushort _atm90_QOffsetB_44H;
        ushort _atm90_POffsetC_45H;
        ushort _atm90_QOffsetC_46H;
        ushort _atm90_GainA_47H;
        ushort _atm90_PhiA_48H;
        ushort _atm90_GainB_49H;
        ushort _atm90_PhiB_4AH;
        ushort _atm90_GainC_4BH;
        ushort _atm90_PhiC_4CH;
        ushort _atm90_ScaleI;
        ushort _atm90_reserve;

        /// <summary>
        /// The gain and offset properties for UA, UB, UC, IA, IB, IC and IN share this pattern: the
        /// equality check keeps a repeated assignment of the same value from raising a notice.
        /// </summary>
        public ushort Atm90_Gain_UA
        {
            get { return _atm90_Gain_UA; }
            set
            {
                if (_atm90_Gain_UA != value)
                {
                    _atm90_Gain_UA = value;
                    OnPropertyChanged(nameof(Atm90_Gain_UA));
                }
            }
        }

        public ushort Atm90_Gain_UB
        {
            get { return _atm90_Gain_UB; }
            set
            {
                if (_atm90_Gain_UB != value)
                {
                    _atm90_Gain_UB = value;
                    OnPropertyChanged(nameof(Atm90_Gain_UB));
                }
            }
        }

        public ushort Atm90_Gain_UC
        {
            get { return _atm90_Gain_UC; }
            set
            {
                if (_atm90_Gain_UC != value)
                {
                    _atm90_Gain_UC = value;
                    OnPropertyChanged(nameof(Atm90_Gain_UC));
                }
            }
        }

        public ushort Atm90_Gain_IA
        {
            get { return _atm90_Gain_IA; }
            set
            {
                if (_atm90_Gain_IA != value)
                {
                    _atm90_Gain_IA = value;
                    OnPropertyChanged(nameof(Atm90_Gain_IA));
                }
            }
        }

        public ushort Atm90_Gain_IB
        {
            get { return _atm90_Gain_IB; }
            set
            {
                if (_atm90_Gain_IB != value)
                {
                    _atm90_Gain_IB = value;
                    OnPropertyChanged(nameof(Atm90_Gain_IB));
                }
            }
        }

        public ushort Atm90_Gain_IC
        {
            get { return _atm90_Gain_IC; }
            set
            {
                if (_atm90_Gain_IC != value)
                {
                    _atm90_Gain_IC = value;
                    OnPropertyChanged(nameof(Atm90_Gain_IC));
                }
            }
        }

        public ushort Atm90_Gain_IN
        {
            get { return _atm90_Gain_IN; }
            set
            {
                if (_atm90_Gain_IN != value)
                {
                    _atm90_Gain_IN = value;
                    OnPropertyChanged(nameof(Atm90_Gain_IN));
                }
            }
        }

        /// <summary>
        /// Offsets sit at indexes 2, 3, 6, 7, 10, 11 and 13 of the first register range, which both
        /// device methods read and write in one order.
        /// </summary>
        public ushort Atm90_Offset_UA
        {
            get { return _atm90_Offset_UA; }
            set
            {
                if (_atm90_Offset_UA != value)
                {
                    _atm90_Offset_UA = value;
                    OnPropertyChanged(nameof(Atm90_Offset_UA));
                }
            }
        }

        public ushort Atm90_Offset_UB
        {
            get { return _atm90_Offset_UB; }
            set
            {
                if (_atm90_Offset_UB != value)
                {
                    _atm90_Offset_UB = value;
                    OnPropertyChanged(nameof(Atm90_Offset_UB));
                }
            }
        }

        public ushort Atm90_Offset_UC
        {
            get { return _atm90_Offset_UC; }
            set
            {
                if (_atm90_Offset_UC != value)
                {
                    _atm90_Offset_UC = value;
                    OnPropertyChanged(nameof(Atm90_Offset_UC));
                }
            }
        }

        public ushort Atm90_Offset_IA
        {
            get { return _atm90_Offset_IA; }
            set
            {
                if (_atm90_Offset_IA != value)
                {
                    _atm90_Offset_IA = value;
                    OnPropertyChanged(nameof(Atm90_Offset_IA));
                }
            }
        }

        public ushort Atm90_Offset_IB
        {
            get { return _atm90_Offset_IB; }
            set
            {
                if (_atm90_Offset_IB != value)
                {
                    _atm90_Offset_IB = value;
                    OnPropertyChanged(nameof(Atm90_Offset_IB));
                }
            }
        }

        public ushort Atm90_Offset_IC
        {
            get { return _atm90_Offset_IC; }
            set
            {
                if (_atm90_Offset_IC != value)
                {
                    _atm90_Offset_IC = value;
                    OnPropertyChanged(nameof(Atm90_Offset_IC));
                }
            }
        }

        public ushort Atm90_Offset_IN
        {
            get { return _atm90_Offset_IN; }
            set
            {
                if (_atm90_Offset_IN != value)
                {
                    _atm90_Offset_IN = value;
                    OnPropertyChanged(nameof(Atm90_Offset_IN));
                }
            }
        }

        /// <summary>
        /// PLConstH, PLConstL, MMode0 and MMode1 form the second range, four consecutive registers
        /// starting at address 49 in this order.
        /// </summary>
        public ushort Atm90_PLConstH
        {
            get { return _atm90_PLConstH; }
            set
            {
                if (_atm90_PLConstH != value)
                {
                    _atm90_PLConstH = value;
                    OnPropertyChanged(nameof(Atm90_PLConstH));
                }
            }
        }

        public ushort Atm90_PLConstL
        {
            get { return _atm90_PLConstL; }
            set
            {
                if (_atm90_PLConstL != value)
                {
                    _atm90_PLConstL = value;
                    OnPropertyChanged(nameof(Atm90_PLConstL));
                }
            }
        }

        /// <summary>
        /// Stored and transferred as a plain 16-bit word; no bits are interpreted here.
        /// </summary>
        public ushort Atm90_MMode0
        {
            get { return _atm90_MMode0; }
            set
            {
                if (_atm90_MMode0 != value)
                {
                    _atm90_MMode0 = value;
                    OnPropertyChanged(nameof(Atm90_MMode0));
                }
            }
        }

        public ushort Atm90_MMode1
        {
            get { return _atm90_MMode1; }
            set
            {
                if (_atm90_MMode1 != value)
                {
                    _atm90_MMode1 = value;
                    OnPropertyChanged(nameof(Atm90_MMode1));
                }
            }
        }

        /// <summary>
        /// The twelve properties with suffixes 41H to 4CH form the third range, read and written
        /// from address 65 upward in this order; 65 is 0x41 and 76 is 0x4C, so each suffix matches
        /// that property's register address.
        /// </summary>
        public ushort Atm90_PoffsetA_41H
        {
            get { return _atm90_PoffsetA_41H; }
            set
            {
                if (_atm90_PoffsetA_41H != value)
                {
                    _atm90_PoffsetA_41H = value;
                    OnPropertyChanged(nameof(Atm90_PoffsetA_41H));
                }
            }
        }

        public ushort Atm90_QoffsetA_42H
        {
            get { return _atm90_QoffsetA_42H; }
            set
            {
                if (_atm90_QoffsetA_42H != value)
                {
                    _atm90_QoffsetA_42H = value;
                    OnPropertyChanged(nameof(Atm90_QoffsetA_42H));
                }
            }
        }

        public ushort Atm90_POffsetB_43H
        {
            get { return _atm90_POffsetB_43H; }
            set
            {
                if (_atm90_POffsetB_43H != value)
                {
                    _atm90_POffsetB_43H = value;
                    OnPropertyChanged(nameof(Atm90_POffsetB_43H));
                }
            }
        }

        public ushort Atm90_QOffsetB_44H
        {
            get { return _atm90_QOffsetB_44H; }
            set
            {
                if (_atm90_QOffsetB_44H != value)
                {
                    _atm90_QOffsetB_44H = value;
                    OnPropertyChanged(nameof(Atm90_QOffsetB_44H));
                }
            }
        }

        public ushort Atm90_POffsetC_45H
        {
            get { return _atm90_POffsetC_45H; }
            set
            {
                if (_atm90_POffsetC_45H != value)
                {
                    _atm90_POffsetC_45H = value;
                    OnPropertyChanged(nameof(Atm90_POffsetC_45H));
                }
            }
        }

        public ushort Atm90_QOffsetC_46H
        {
            get { return _atm90_QOffsetC_46H; }
            set
            {
                if (_atm90_QOffsetC_46H != value)
                {
                    _atm90_QOffsetC_46H = value;
                    OnPropertyChanged(nameof(Atm90_QOffsetC_46H));
                }
            }
        }

        /// <summary>
        /// Gain and Phi values alternate per letter: GainA at 47H, PhiA at 48H, then B and C in the
        /// same way.
        /// </summary>
        public ushort Atm90_GainA_47H
        {
            get { return _atm90_GainA_47H; }
            set
            {
                if (_atm90_GainA_47H != value)
                {
                    _atm90_GainA_47H = value;
                    OnPropertyChanged(nameof(Atm90_GainA_47H));
                }
            }
        }

        public ushort Atm90_PhiA_48H
        {
            get { return _atm90_PhiA_48H; }
            set
            {
                if (_atm90_PhiA_48H != value)
                {
                    _atm90_PhiA_48H = value;
                    OnPropertyChanged(nameof(Atm90_PhiA_48H));
                }
            }
        }

        public ushort Atm90_GainB_49H
        {
            get { return _atm90_GainB_49H; }
            set
            {
                if (_atm90_GainB_49H != value)
                {
                    _atm90_GainB_49H = value;
                    OnPropertyChanged(nameof(Atm90_GainB_49H));
                }
            }
        }

        public ushort Atm90_PhiB_4AH
        {
            get { return _atm90_PhiB_4AH; }
            set
            {
                if (_atm90_PhiB_4AH != value)
                {
                    _atm90_PhiB_4AH = value;
                    OnPropertyChanged(nameof(Atm90_PhiB_4AH));
                }
            }
        }

        public ushort Atm90_GainC_4BH
        {
            get { return _atm90_GainC_4BH; }
            set
            {
                if (_atm90_GainC_4BH != value)
                {
                    _atm90_GainC_4BH = value;
                    OnPropertyChanged(nameof(Atm90_GainC_4BH));
                }
            }
        }

        public ushort Atm90_PhiC_4CH
        {
            get { return _atm90_PhiC_4CH; }
            set
            {
                if (_atm90_PhiC_4CH != value)
                {
                    _atm90_PhiC_4CH = value;
                    OnPropertyChanged(nameof(Atm90_PhiC_4CH));
                }
            }
        }

        /// <summary>
        /// Assigning a different value overwrites currentFactor with it, dropping any bits above
        /// 16; assigning the value already held changes nothing. So a CurrentFactor of 70000
        /// survives a ScaleI assignment of 4464, but becomes 100 after ScaleI = 100.
        /// </summary>
        public ushort Atm90_ScaleI
        {
            get { return _atm90_ScaleI; }
            set
            {
                if (_atm90_ScaleI != value)
                {
                    // Aktualisiere nun direkt das eigentliche Backing-Field 'currentFactor'
                    // und benachrichtige die neue Property 'CurrentFactor'
                    currentFactor = value;
                    _atm90_ScaleI = value;
                    OnPropertyChanged(nameof(Atm90_ScaleI));
                    OnPropertyChanged(nameof(CurrentFactor));
                }
            }
        }
        /// <summary>
        /// Never read from or written to the device; GetConfigFromDevice sets it to 0 and it
        /// travels only in the XML and binary forms.
        /// </summary>
        public ushort Atm90_reserve
        {
            get { return _atm90_reserve; }
            set
            {
                if (_atm90_reserve != value)
                {
                    _atm90_reserve = value;
                    OnPropertyChanged(nameof(Atm90_reserve));
                }
            }
        }

        /// <summary>
        /// Builds a fresh set from the live registers of the chip selected by block.Pin. As in
        /// ICRegDesc.ReadRegisterValue, each call passes a start address and a register count and
        /// gets 4 bytes per register. A reply shorter than count × 4 bytes makes the indexing below
        /// throw IndexOutOfRangeException.
        /// </summary>
        public static ATMCalibrationDS GetConfigFromDevice(umsrDevice device, umsrBlock_SPI_Sensoren_M90E36 block)
        {
            var ds = new ATMCalibrationDS();
            // 14 registers from address 97, so 56 bytes are expected; this order must match
            // values0 in WriteConfigToDevice.
            byte[] x = device.commands.umsr_SystemSpi_Read_Registers((byte)block.Pin, 97, 14, 10);
            // MemoryMarshal.Cast reinterprets each 4 bytes as one uint in machine byte order,
            // dropping any trailing bytes that do not fill a word; ToArray then copies the result.
            uint[] r = System.Runtime.InteropServices.MemoryMarshal.Cast<byte, uint>(x).ToArray();
            // The mask keeps the low half of the word, so 0x00018000 becomes 0x8000.
            ds.Atm90_Gain_UA = (ushort)(r[0] & 0xFFFF);
            ds.Atm90_Gain_IA = (ushort)(r[1] & 0xFFFF);
            ds.Atm90_Offset_UA = (ushort)(r[2] & 0xFFFF);
            ds.Atm90_Offset_IA = (ushort)(r[3] & 0xFFFF);
            ds.Atm90_Gain_UB = (ushort)(r[4] & 0xFFFF);
            ds.Atm90_Gain_IB = (ushort)(r[5] & 0xFFFF);
            ds.Atm90_Offset_UB = (ushort)(r[6] & 0xFFFF);
            ds.Atm90_Offset_IB = (ushort)(r[7] & 0xFFFF);
            ds.Atm90_Gain_UC = (ushort)(r[8] & 0xFFFF);
            ds.Atm90_Gain_IC = (ushort)(r[9] & 0xFFFF);
            ds.Atm90_Offset_UC = (ushort)(r[10] & 0xFFFF);
            ds.Atm90_Offset_IC = (ushort)(r[11] & 0xFFFF);
            ds.Atm90_Gain_IN = (ushort)(r[12] & 0xFFFF);
            ds.Atm90_Offset_IN = (ushort)(r[13] & 0xFFFF);

            // Four registers from address 49, so 16 bytes are expected.
            x = device.commands.umsr_SystemSpi_Read_Registers((byte)block.Pin, 49, 4, 10);
            r = System.Runtime.InteropServices.MemoryMarshal.Cast<byte, uint>(x).ToArray();
            ds.Atm90_PLConstH = (ushort)(r[0] & 0xFFFF);
            ds.Atm90_PLConstL = (ushort)(r[1] & 0xFFFF);
            ds.Atm90_MMode0 = (ushort)(r[2] & 0xFFFF);
            ds.Atm90_MMode1 = (ushort)(r[3] & 0xFFFF);

            // Twelve registers from address 65, so 48 bytes are expected.
            x = device.commands.umsr_SystemSpi_Read_Registers((byte)block.Pin, 65, 12, 10);
            r = System.Runtime.InteropServices.MemoryMarshal.Cast<byte, uint>(x).ToArray();
            ds.Atm90_PoffsetA_41H = (ushort)(r[0] & 0xFFFF);
            ds.Atm90_QoffsetA_42H = (ushort)(r[1] & 0xFFFF);
            ds.Atm90_POffsetB_43H = (ushort)(r[2] & 0xFFFF);
            ds.Atm90_QOffsetB_44H = (ushort)(r[3] & 0xFFFF);
            ds.Atm90_POffsetC_45H = (ushort)(r[4] & 0xFFFF);
            ds.Atm90_QOffsetC_46H = (ushort)(r[5] & 0xFFFF);
            ds.Atm90_GainA_47H = (ushort)(r[6] & 0xFFFF);
            ds.Atm90_PhiA_48H = (ushort)(r[7] & 0xFFFF);
            ds.Atm90_GainB_49H = (ushort)(r[8] & 0xFFFF);
            ds.Atm90_PhiB_4AH = (ushort)(r[9] & 0xFFFF);
            ds.Atm90_GainC_4BH = (ushort)(r[10] & 0xFFFF);
            ds.Atm90_PhiC_4CH = (ushort)(r[11] & 0xFFFF);

            // ScaleI comes from the block, not from the chip. The inner assignment through the
            // ScaleI setter already sets currentFactor, and the outer one stores the same ushort
            // again, so CurrentFactor ends up equal to ScaleI.
            ds.currentFactor = ds.Atm90_ScaleI = (ushort)block.scale_i_var;
            ds.Atm90_reserve = 0;

            // Fixed markers identify a set read from hardware: Version 9999, title device-data and
            // ratio 0.
            ds.Version = 9999;
            ds.Titel = "device-data";
            ds.CurrentRatio = 0;
            return ds;
        }

        /// <summary>
        /// Writes the three register ranges to the same addresses and in the same order as
        /// GetConfigFromDevice reads them, so a read followed by a write leaves those registers as
        /// they were. Each 16-bit value is widened to a 4-byte word whose upper half is zero.
        /// ScaleI, reserve, Version, Titel and both factors are not sent. The ranges go out one
        /// call after another, so if a later call throws, the earlier ranges are already written.
        /// </summary>
        public void WriteConfigToDevice(umsrDevice device, umsrBlock_SPI_Sensoren_M90E36 block)
        {

            // Same index layout as r in GetConfigFromDevice: gains and offsets per letter, with IN
            // last.
            uint[] values0 = new uint[]
            {
                this.Atm90_Gain_UA,
                this.Atm90_Gain_IA,
                this.Atm90_Offset_UA,
                this.Atm90_Offset_IA,
                this.Atm90_Gain_UB,
                this.Atm90_Gain_IB,
                this.Atm90_Offset_UB,
                this.Atm90_Offset_IB,
                this.Atm90_Gain_UC,
                this.Atm90_Gain_IC,
                this.Atm90_Offset_UC,
                this.Atm90_Offset_IC,
                this.Atm90_Gain_IN,
                this.Atm90_Offset_IN
            };

            byte[] dataToWrite = new byte[values0.Length * 4]; // Umwandlung von uint[] in ein Byte-Array
            // BlockCopy lays out each uint in machine byte order, so 14 values give 56 bytes.
            System.Buffer.BlockCopy(values0, 0, dataToWrite, 0, dataToWrite.Length);
            device.commands.umsr_SystemSpi_Write_Registers((byte)block.Pin, 97, 14, 10, dataToWrite);


            // Four words, 16 bytes, written to address 49.
            uint[] values1 = new uint[]
            {
                this.Atm90_PLConstH,
                this.Atm90_PLConstL,
                this.Atm90_MMode0,
                this.Atm90_MMode1
            };
            dataToWrite = new byte[values1.Length * 4]; // Umwandlung von uint[] in ein Byte-Array
            System.Buffer.BlockCopy(values1, 0, dataToWrite, 0, dataToWrite.Length);
            device.commands.umsr_SystemSpi_Write_Registers((byte)block.Pin, 49, 4, 10, dataToWrite);


            // Twelve words, 48 bytes, written to address 65.
            uint[] values2 = new uint[]
            {
                this.Atm90_PoffsetA_41H,
                this.Atm90_QoffsetA_42H,
                this.Atm90_POffsetB_43H,
                this.Atm90_QOffsetB_44H,
                this.Atm90_POffsetC_45H,
                this.Atm90_QOffsetC_46H,
                this.Atm90_GainA_47H,
                this.Atm90_PhiA_48H,
                this.Atm90_GainB_49H,
                this.Atm90_PhiB_4AH,
                this.Atm90_GainC_4BH,
                this.Atm90_PhiC_4CH
            };
            dataToWrite = new byte[values2.Length * 4]; // Umwandlung von uint[] in ein Byte-Array
            System.Buffer.BlockCopy(values2, 0, dataToWrite, 0, dataToWrite.Length);
            device.commands.umsr_SystemSpi_Write_Registers((byte)block.Pin, 65, 12, 10, dataToWrite);

        }
    }
}
