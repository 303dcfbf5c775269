/*
 * Keeps a process-wide list of calibration sets in an XML file next to the executable and turns
 * sets into binary blocks. ATMCalibrationManager.Instance loads the file when the class is first
 * used, or writes an empty file when none exists, and Save writes the live collection back. For
 * binary output, each set is copied field by field into ATM90_Cal_t and marshalled to bytes,
 * giving one fixed-size block per set in collection order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using valleLia.umsrSystem;

namespace valleLia.Blocks.SPI_Sensoren.M90E36_Calibration
{
    /// <summary>
    /// XML root wrapper: the list element is named dadalist and holds one ATMCalibrationDS element
    /// per set.
    /// </summary>
    [XmlRoot("ATMCalibrationDataList")]
    public class ATMCalibrationDataList
    {
        [XmlElement("Dateiname")]
        public string Dateiname { get; set; }

        [XmlArray("dadalist")]
        [XmlArrayItem("ATMCalibrationDS")]
        public ObservableCollection<ATMCalibrationDS> DADAs { get; set; } = new ObservableCollection<ATMCalibrationDS>();
    }
    public class ATMCalibrationManager
    {
        private bool isLoaded = false;
        /// <summary>
        /// Resolved against the application base directory, not the working directory.
        /// </summary>
        private readonly string FilePath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "ATM90e36aCalibrationData.XML");

        public ObservableCollection<ATMCalibrationDS> CalibrationData { get; private set; } = new ObservableCollection<ATMCalibrationDS>();

        /// <summary>
        /// Created on first access to the class, and its constructor runs Load, so an exception
        /// from a malformed file surfaces as a TypeInitializationException.
        /// </summary>
        public static ATMCalibrationManager Instance { get; } = new ATMCalibrationManager();

        private ATMCalibrationManager()
        {
            if (!isLoaded)
            {
                Load();
                isLoaded = true;
            }
        }

        /// <summary>
        /// Refills CalibrationData in place instead of replacing it, so views bound to the
        /// collection see the new items. When the file is missing, Save creates it from the
        /// current, usually empty, collection and nothing is loaded.
        /// </summary>
        public void Load()
        {
            if (!File.Exists(FilePath))
            {
                Save();
                return;
            }
            XmlSerializer serializer = new XmlSerializer(typeof(ATMCalibrationDataList));
            using (StreamReader reader = new StreamReader(FilePath))
            {
                var data = (ATMCalibrationDataList)serializer.Deserialize(reader);
                CalibrationData.Clear();
                foreach (var ds in data.DADAs)
                {
                    CalibrationData.Add(ds);
                }
            }
        }

        public void Save()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ATMCalibrationDataList));
            ATMCalibrationDataList data = new ATMCalibrationDataList
            {
                Dateiname = Path.GetFileName(FilePath),
                DADAs = this.CalibrationData
            };
            // StreamWriter overwrites the whole file on each save.
            using (StreamWriter writer = new StreamWriter(FilePath))
            {
                serializer.Serialize(writer, data);
            }
        }


        /// <summary>
        /// Byte size of one marshalled block; the instance form of CreateBinaryCalibrationData
        /// returns this size times the number of sets.
        /// </summary>
        public static int GetDataBlockSize()
        {
            return Marshal.SizeOf(typeof(ATM90_Cal_t));
        }

        /// <summary>
        /// Copies the struct through a temporary unmanaged buffer; the finally block frees the
        /// buffer even when marshalling throws.
        /// </summary>
        private static byte[] StructToBytes<T>(T data) where T : struct
        {
            int size = Marshal.SizeOf<T>();
            byte[] bytes = new byte[size];

            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(data, ptr, false);
                Marshal.Copy(ptr, bytes, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }

            return bytes;
        }

        /// <summary>
        /// Concatenates one block per set in collection order; with no sets the result is an empty
        /// array.
        /// </summary>
        public byte[] CreateBinaryCalibrationData()
        {
            var list = new List<byte>();

            foreach (var item in CalibrationData)
            {
                ATM90_Cal_t block = CreateATM90_SclParamStruct(item);
                var bytes = StructToBytes(block);
                list.AddRange(bytes);
            }
            return list.ToArray();
        }

        public static byte[] CreateBinaryCalibrationData(ATMCalibrationDS item)
        {
            return StructToBytes(CreateATM90_SclParamStruct(item));
        }

        /// <summary>
        /// Unlike WriteConfigToDevice, this also copies ScaleI and reserve.
        /// </summary>
        static private ATM90_Cal_t CreateATM90_SclParamStruct(ATMCalibrationDS item)
        {
            return new ATM90_Cal_t
            {
                Atm90_Gain_UA = item.Atm90_Gain_UA,
                Atm90_Gain_UB = item.Atm90_Gain_UB,
                Atm90_Gain_UC = item.Atm90_Gain_UC,
                Atm90_Gain_IA = item.Atm90_Gain_IA,
                Atm90_Gain_IB = item.Atm90_Gain_IB,
                Atm90_Gain_IC = item.Atm90_Gain_IC,
                Atm90_Gain_IN = item.Atm90_Gain_IN,
                Atm90_Offset_UA = item.Atm90_Offset_UA,
                Atm90_Offset_UB = item.Atm90_Offset_UB,
                Atm90_Offset_UC = item.Atm90_Offset_UC,
                Atm90_Offset_IA = item.Atm90_Offset_IA,
                Atm90_Offset_IB = item.Atm90_Offset_IB,
                Atm90_Offset_IC = item.Atm90_Offset_IC,
                Atm90_Offset_IN = item.Atm90_Offset_IN,

                PLConstH = item.Atm90_PLConstH,
                PLConstL = item.Atm90_PLConstL,
                MMode0 = item.Atm90_MMode0,
                MMode1 = item.Atm90_MMode1,

                PoffsetA = item.Atm90_PoffsetA_41H,
                QoffsetA = item.Atm90_QoffsetA_42H,

                PoffsetB = item.Atm90_POffsetB_43H,
                QoffsetB = item.Atm90_QOffsetB_44H,

                PoffsetC = item.Atm90_POffsetC_45H,
                QoffsetC = item.Atm90_QOffsetC_46H,

                GainA = item.Atm90_GainA_47H,
                PhiA = item.Atm90_PhiA_48H,

                GainB = item.Atm90_GainB_49H,
                PhiB = item.Atm90_PhiB_4AH,

                GainC = item.Atm90_GainC_4BH,
                PhiC = item.Atm90_PhiC_4CH,

                ScaleI = item.Atm90_ScaleI,
                reserve = item.Atm90_reserve,
            };
        }
    }
}
