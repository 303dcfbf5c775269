/*
 * Keeps the device's block table as an observable collection in memory and moves it to and from
 * the device through Device.commands. ReadBlockData pulls one fixed-size configuration record per
 * block and Init turns each record into a block through umsrBlockFactory, while WriteBlockData
 * packs the records back with GetAllBlocksData and sends them in chunks the connection allows.
 * UpdateBlockData fetches only the live values of blocks in use and hands them to UpdateData,
 * guarded by the lock shared with umsrBlock. Slots below Config_Real_Block_Cnt hold real blocks
 * that are never replaced; free internal slots above them take inserted blocks.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Text;
using System.Threading;
using valleLia.Config;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    public class umsrBlockList : ObservableCollection<umsrBlock>
    {

        /// <summary>
        /// Number of slots (real plus internal) taken from the configuration; ReadBlockData and
        /// GetAllBlocksData read it again from Device.config before use.
        /// </summary>
        private int BlockCnt;
        private umsrDevice Device { get; set; }

        public event Action BlocklistChangeEvent;

        /// <summary>
        /// Raises BlocklistChangeEvent only when a handler is attached, so calling it with no
        /// subscribers does nothing.
        /// </summary>
        private void OnBlocklistChangeEvent()
        {
            if (BlocklistChangeEvent != null)
            {
                BlocklistChangeEvent();
            }
        }

        /// <summary>
        /// Filled by RefreshUnusedHarwarelist with real blocks that are in use but sit on sheet 7.
        /// </summary>
        public ObservableCollection<umsrBlock> UnUsedRealBlocks = new ObservableCollection<umsrBlock>();

        /// <summary>
        /// Size in bytes of one block's configuration record; reads, writes and the Init split all
        /// use this fixed stride.
        /// </summary>
        private int CONFIGSIZE = 200;

        /// <summary>
        /// Leaves Device null, so any method that touches Device or Device.config needs one of the
        /// other constructors.
        /// </summary>
        public umsrBlockList(umsrConfig config)
        {
            Device = null;
            BlockCnt = config.Config_Real_Block_Cnt + config.Config_Intern_Block_Cnt;
        }
        public umsrBlockList(umsrConfig config, umsrDevice dev)
        {
            Device = dev;
            BlockCnt = config.Config_Real_Block_Cnt + config.Config_Intern_Block_Cnt;
        }

        public umsrBlockList(umsrDevice dev)
        {
            Device = dev;
            BlockCnt = Device.config.Config_Real_Block_Cnt + Device.config.Config_Intern_Block_Cnt;
        }

        /// <summary>
        /// Reads all configuration records from offset 0 and rebuilds the list; a count of 0 or
        /// above 250 returns without reading, leaving the list as it was.
        /// </summary>
        public void ReadBlockData()
        {
            if (Device.commands == null)
            {
                throw new Exception("ReadBlockData hat kein Interface!");
            }
            //Lese BlockConfiguration
            BlockCnt = Device.config.Config_Real_Block_Cnt + Device.config.Config_Intern_Block_Cnt;
            if (BlockCnt > 250 || BlockCnt == 0)
            {
                return;
            }
            // Requests BlockCnt * 200 bytes, e.g. 10 slots give a 2000-byte read.
            byte[] ba = Device.commands.umsr_BlockGetBlocksConfig(0, (UInt32)(BlockCnt * CONFIGSIZE));

            Init(ba);
        }

        /// <summary>
        /// Liest die Werte aller benutzten Blöcke. False, wenn das Lesen scheiterte oder die Werte
        /// gerade anderweitig gesperrt sind.
        /// </summary>
        public bool UpdateBlockData()
        {
            if (Device.commands == null)
            {
                throw new Exception("ReadBlockData hat kein Interface!");
            }

            // Sums the value lengths of blocks in use, in list order, which is also the order
            // UpdateData expects the values in.
            UInt32 readlen = 0;

            foreach (umsrBlock b in this)
            {
                if (b.IsBlockUse)
                {
                    readlen += (UInt32)b.DataLength;
                }
            }

            // Nothing in use means no device read at all, which still counts as success.
            if (readlen == 0)
            {
                return true;
            }

            //Lese BlockDaten
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                return false;
            }

            try
            {
                byte[] ba = Device.commands.umsr_BlockGetBlockValues(255, readlen);


                // A response of only zero bytes is not applied, so blocks keep their previous
                // values, yet the call still returns true.
                bool dataok = false;
                if (ba != null)
                {
                    foreach (var bi in ba)
                    {
                        if (bi != 0)
                        {
                            dataok = true;
                            break;
                        }
                    }
                }

                if (dataok)
                {
                    UpdateData(ba);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        /// <summary>
        /// The values arrive packed back to back with no gaps for unused blocks; e.g. if blocks 0
        /// and 2 are used with lengths 4 and 8, block 0 gets bytes 0 to 3 and block 2 gets bytes 4
        /// to 11.
        /// </summary>
        public void UpdateData(byte[] ba)
        {
            try
            {
                byte[] baBlock = new byte[CONFIGSIZE];
                int Offset = 0;

                for (byte i = 0; i < BlockCnt; i++)
                {
                    umsrBlock b = (umsrBlock)this[i];

                    if (b.IsBlockUse)
                    {
                        Buffer.BlockCopy(ba, Offset, baBlock, 0, (int)b.DataLength);
                        Offset += (int)b.DataLength;

                        b.BlockDataUpdate(baBlock);
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns null for any id outside the list instead of throwing.
        /// </summary>
        public umsrBlock GetBlockById(int id)
        {
            if (id < 0 || id >= Count)
            {
                return null;
            }
            return this[id];
        }

        /// <summary>
        /// Each block is placed at a fixed 200-byte stride, so block n starts at n * 200; building
        /// the buffer also clears every block's IsConfEdit flag.
        /// </summary>
        public byte[] GetAllBlocksData()
        {
            BlockCnt = Device.config.Config_Real_Block_Cnt + Device.config.Config_Intern_Block_Cnt;
            byte[] baAllBlocks = new byte[CONFIGSIZE * BlockCnt];
            int startIdx = 0;
            foreach (umsrBlock item in this)
            {
                byte[] baBlock = item.GetBlockBytes();
                item.IsConfEdit = false;
                Buffer.BlockCopy(baBlock, 0, baAllBlocks, startIdx, baBlock.Length);
                startIdx += CONFIGSIZE;
            }

            return baAllBlocks;
        }

        /// <summary>
        /// With reinit true the device is told to reinitialise after accepting the configuration;
        /// otherwise the configuration is only stored.
        /// </summary>
        public void WriteBlockData(bool reinit = true)
        {
            if (Device.commands == null)
            {
                throw new Exception("ReadBlockData hat kein Interface!");
            }

            byte[] baBlocks = GetAllBlocksData();

            int SendOffset = 0;
            int length = 0;
            int SendLength = baBlocks.Length;
            int maxlen = Device.connection.maximal_senddata_size;

            Stopwatch s = new Stopwatch();
            s.Start();
            // Sends full chunks while data remains; e.g. 2000 bytes with a maximum of 512 go out
            // as 512, 512, 512 and 464 at offsets 0, 512, 1024 and 1536.
            do
            {
                if (SendLength >= maxlen)
                {
                    length = maxlen;
                    SendLength -= maxlen;
                }
                else
                {
                    length = SendLength;
                }

                byte[] ba = new byte[length];
                Buffer.BlockCopy(baBlocks, SendOffset, ba, 0, length);
                if (reinit)
                {
                    Device.commands.umsr_BlockSetBlocksConfigAndReinit((uint)SendOffset, (uint)length, ba);
                }
                else
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)SendOffset, (uint)length, ba);
                }
                SendOffset += length;
            }
            while (SendLength != 0 && length == maxlen);
            s.Stop();
            Console.WriteLine("WriteBlockData ElapsedMilliseconds: {0}", s.ElapsedMilliseconds);
        }

        /// <summary>
        /// Expects at least BlockCnt * 200 bytes; slot i is built from bytes i * 200 to i * 200 +
        /// 199 and gets id i.
        /// </summary>
        public void Init(byte[] ba)
        {
            Clear();

            byte[] baBlock = new byte[CONFIGSIZE];
            int Offset = 0;
            for (byte i = 0; i < BlockCnt; i++)
            {
                Buffer.BlockCopy(ba, Offset, baBlock, 0, CONFIGSIZE);
                Offset += CONFIGSIZE;
                umsrBlock block = umsrBlockFactory.GetBlock(Device, i, baBlock);

                // A freshly read block starts unedited so only later changes mark it as needing a
                // write.
                if (block != null)
                {
                    block.IsConfEdit = false;
                }
                Add(block);
            }
            RefreshUnusedHarwarelist();

        }

        /// <summary>
        /// Only real slots are scanned, and nothing is collected when there is no device.
        /// </summary>
        public void RefreshUnusedHarwarelist()
        {
            UnUsedRealBlocks.Clear();
            if (Device != null)
            {
                //Alle Realen Blöcke
                for (int i = 0; i < Device.config.Config_Real_Block_Cnt; i++)
                {
                    if (this[i] != null && this[i].IsBlockUse && this[i].IsRealIO && this[i].MetaInfo.BlattNummer == 7)
                    {
                        UnUsedRealBlocks.Add(this[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces every slot with a free block in memory only, keeping the slot count; nothing is
        /// sent to the device here.
        /// </summary>
        public void ClearConfig()
        {
            int i = Count;
            Clear();
            for (byte b = 0; b < i; b++)
            {
                Add(new umsrBlock_Frei_Frei(Device, b, 0));
            }
        }

        /// <summary>
        /// Takes the first unused internal slot, gives the block that slot's id and writes it to
        /// the device with reinit; throws if every internal slot is in use.
        /// </summary>
        public bool InsertNewBlock(umsrBlock block)
        {
            for (byte b = Device.config.Config_Real_Block_Cnt; b < Count; b++)
            {
                if (!(this[b]).IsBlockUse)
                {
                    block.Id = b;
                    this[b] = block;
                    this[b].WriteBlockDataAndReinit();
                    return true;
                }
            }
            throw new Exception("InsertNewBlock is  full");
        }

        /// <summary>
        /// Runs the same search as InsertNewBlock without changing anything, so callers can check
        /// before inserting.
        /// </summary>
        public bool CanBlockInsert()
        {
            for (byte b = Device.config.Config_Real_Block_Cnt; b < Count; b++)
            {
                if (!(this[b]).IsBlockUse)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Real blocks cannot be removed, so they are moved to sheet 7 and show up again in
        /// UnUsedRealBlocks; internal slots are overwritten with a free block that is written to
        /// the device.
        /// </summary>
        public void ClearBlock(byte id)
        {
            if (id < Device.config.Config_Real_Block_Cnt)
            {
                //wird nicht verwendet, aber im schaltplan so angelegt
                this[id].MetaInfo.BlattNummer = 7;

                RefreshUnusedHarwarelist();
            }
            else
            {
                this[id] = new umsrBlock_Frei_Frei(Device, id, 0);
                this[id].WriteBlockData();
            }
        }

        //Sucht Blöcke welche auf den Block zeigen
        public string GetConnectedBlocksAsText(int bid)
        {
            StringBuilder sb = new StringBuilder();
            bool foundconnection = false;
            foreach (umsrBlock b in this)
            {
                foreach (umsrBlockConnection umsrBlockConnection in b.InConnectionList)
                {
                    if (umsrBlockConnection.BlockId == bid)
                    {
                        sb.AppendFormat("Block: {0}, Anschluss: {1}, Blatt: {2}\n", b.NameIdText, umsrBlockConnection.Label, b.MetaInfo.BlattNummer);
                        foundconnection = true;
                    }
                }
            }

            if (!foundconnection)
            {
                return null;
            }
            return sb.ToString();
        }
        //Sucht Blöcke zu einem Block welche auf einem anderen Blatt liegen.
        public string GetConnectedBlocksFromOtherSheetAsText(umsrBlock block)
        {
            if (block == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            bool foundconnection = false;
            foreach (umsrBlock b in this)
            {
                foreach (umsrBlockConnection umsrBlockConnection in b.InConnectionList)
                {
                    if (umsrBlockConnection.BlockId == block.Id)
                    {
                        if (block.MetaInfo.BlattNummer != b.MetaInfo.BlattNummer)
                        {
                            sb.AppendFormat("Block: {0}, Anschluss: {1}, Blatt: {2}\n", b.NameIdText, umsrBlockConnection.Label, b.MetaInfo.BlattNummer);
                            foundconnection = true;
                        }
                    }
                }
            }

            if (!foundconnection)
            {
                return null;
            }
            return sb.ToString();

        }
        public void SwapBlockPosition(byte id1, byte id2)
        {

        }


        public void UpdateMerkerValues()
        {

        }



    }
}
