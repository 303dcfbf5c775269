/*
 * Keeps a device's constant data as 32 blocks of 32 bytes each, exchanged with the device as one
 * contiguous buffer. ReadConstData fetches the buffer through the device's commands object and
 * Init cuts it into indexed entries. GetAllConstDataBytes packs the entries back in list order for
 * WriteConstData.
 */
using System;
using System.Collections.ObjectModel;
using valleLia.umsrSystem;
using valleLia.ConstData;
using System.Xml.Serialization;


namespace valleLia.ConstData
{
    public class ConstDataList : ObservableCollection<ConstData>
    {
        private umsrDevice Device { get; set; }
        private int CONFIGSIZE = (32);
        private int ConstDataCnt = (32);

        public ConstDataList(umsrDevice dev)
        {
            Device=dev;
        }

        public void ReadConstData()
        {
            if (Device.commands == null)
            {
                throw new Exception("ReadBlockData hat kein Interface!");
            }
            byte[] conf = Device.commands.umsr_SystemGetConstData((UInt32)(ConstDataCnt * CONFIGSIZE));

            Init(conf);
        }

        public byte[] GetAllConstDataBytes()
        {
            // Each entry gets a fixed 32-byte slot by position, so entry 3 starts at offset 96
            // whatever its own byte length.
            byte[] data = new byte[CONFIGSIZE * ConstDataCnt];
            int offset = 0;
            foreach (ConstData cd in this)
            {
                byte[] dat = cd.GetConstDataBytes();
                System.Buffer.BlockCopy(dat, 0, data, offset, dat.Length); 
                offset += CONFIGSIZE; 
            }
            return data;
        }

        public void WriteConstData()
        {
            if (Device.commands == null)
            {
                throw new Exception("ReadBlockData hat kein Interface!");
            }

            byte[] conf = GetAllConstDataBytes();
            Device.commands.umsr_SystemSetConstData((UInt32)(conf.Length), conf);
        }

        /// <summary>
        /// The buffer must hold at least 32 × 32 = 1024 bytes, or BlockCopy throws partway after
        /// Clear has already emptied the list.
        /// </summary>
        public void Init(byte[] ba)
        {
            Clear();
            byte[] data = new byte[CONFIGSIZE];
            int offset = 0;
            for(byte i = 0; i < ConstDataCnt; i++)
            {
                System.Buffer.BlockCopy(ba, offset, data, 0, CONFIGSIZE);
                offset += CONFIGSIZE; 

                ConstData tmp = new ConstData(Device, i, data);
                Add(tmp);
            }
        }

        public void ClearConfig()
        {
            int anz = ConstDataCnt;
            Clear();
            for (byte i =0; i < anz; i++)
            {
                Add(new ConstData(Device, i));
            }
        }

        public void ClearBlock(byte id)
        {
            // The id is a list index, so it must be below Count or the indexer throws.
            this[id] = new ConstData(Device, id);
        }

    }
}
