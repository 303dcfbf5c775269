/*
 * Manages the device's designer elements alongside its block list. ReadAllSwitchBlocks rebuilds
 * SwitchBlockList from one bulk read of 20-byte records, and WriteAllSwitchBlocks sends each
 * record back. AddSwitchBlock gives a new element the lowest free id and writes it, and
 * RemoveSwitchBlock detaches an element from all blocks. Both bulk transfers reset the device and
 * wrap the transfer in matching DigitalAusgang calls. After each change, Device is set to null and
 * back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

using valleLia.Blocks;
using valleLia.Blocks.Designer;

namespace valleLia.umsrSystem
{
    public partial class umsrBlockList
    {

        #region Switchblock Read Write Sync

        public void ReadAllSwitchBlocks()
        {
            if (Device.commands == null) return;
            if (Device.commands.Ports == null) return;

            Device.commands.umsr_10_Reset();
            Device.commands.umsr_04_DigitalAusgang(0, 3);
            Device.commands.umsr_04_DigitalAusgang(0, 7);

            // 2000 bytes hold 100 records. Record i lies at i*20, so the loop index becomes the
            // element id, matching the Id*20 offset that SwitchBlock.ReadBlockData uses. A
            // trailing partial record does not become an element.
            byte[] ba = Device.commands.umsr_BlockGetDesignerBlocksConfig(0, 2000);
            SwitchBlockList.Clear();
            byte[] baTmp;
            for (int i = 0; i < (ba.Length / 20); i++)
            {
                baTmp = new byte[20];
                Buffer.BlockCopy(ba, i * 20, baTmp, 0, 20);
                SwitchBlockList.Add(new SwitchBlock(Device, (byte)i, baTmp));
            }

            Device.commands.umsr_04_DigitalAusgang(3, 3);
            Device.commands.umsr_04_DigitalAusgang(7, 3);

            ReadSwitchBlocksCompleted();
        }
        private void ReadSwitchBlocksCompleted()
        {
            // Re-enables configuration edits and data updates, then lets every block finish its
            // read.
            Device.commands.umsrBlockConfEditsEnable();
            Device.commands.umsrDataUpdateEnable();
            foreach (umsrBlock mb in this.GetAllBlocks())
            {
                mb.ReadBlockDataCompleted();
            }

            umsrDevice t = Device;
            Device = null;
            Device = t;
        }
        public void WriteAllSwitchBlocks()
        {
            if (Device.commands == null) return;
            if (Device.commands.Ports == null) return;

            Device.commands.umsr_10_Reset();
            Device.commands.umsr_04_DigitalAusgang(0, 3);
            Device.commands.umsr_04_DigitalAusgang(0, 7);

            // Each element writes its own record at Id*20, one transfer per element.
            foreach (SwitchBlock mb in SwitchBlockList)
            {
                mb.WriteBlockData();
            }
            Device.commands.umsr_04_DigitalAusgang(3, 3);
            Device.commands.umsr_04_DigitalAusgang(7, 3);
            WriteSwitchBlocksCompleted();
        }

        private void WriteSwitchBlocksCompleted()
        {
        }
        #endregion



        public void AddSwitchBlock(SwitchBlock newBlock)
        {
            if (Device.commands != null)
            {
                if (Device.commands.Ports != null)
                    if (Device.commands.ReInitBlockListed)
                    {
                        Device.commands.UpdateMutexOff();
                        Device.commands.umsr_10_Reset();
                        Device.commands.umsr_04_DigitalAusgang(0, 3);
                        Device.commands.umsr_04_DigitalAusgang(0, 7);
                        Device.commands.ReInitBlockListed = false;
                    }
            }

            newBlock.InitConnektionLists();

            // The pins are rebuilt even when the element is already listed; in that case nothing
            // else happens.
            if (SwitchBlockList.Contains(newBlock)) return;

            int idx = 0;
            byte free_id = 0;
            // Finds the lowest id that no element uses: with ids 0, 1 and 3 the search stops at
            // free_id 2, and an empty list gives 0.
            while (true)
            {
                if (idx >= SwitchBlockList.Count)
                    break;
                SwitchBlock mb_i = SwitchBlockList.Find(m => m.Id == free_id);
                if (mb_i == null)
                    break;

                free_id++;
                idx = 0;
            }

            newBlock.Id = free_id;

            // Written before it joins the list, so the device holds the record under the new id.
            newBlock.WriteBlockData();


            SwitchBlockList.Add(newBlock);
            newBlock.ReadBlockDataCompleted();

            // Neue Liste veröffentlichen
            umsrDevice t = Device;
            Device = null;
            Device = t;
        }
        private void NeuBlockTypChangedCallBack(Object sender, PropertyChangedEventArgs e)
        {
            // Replaces the block whose Type changed with a new block of that type at the same list
            // position, named after the type's label.
            if (e.PropertyName == "Type")
            {
                int idx = List.IndexOf((umsrBlock)sender);
                umsrBlockType type = ((umsrBlock)sender).Type;
                umsrBlock neu = umsrBlock.CreateNeuBlock(Device, type);
                neu.Name = type.Label;
                List[idx] = neu;
                umsrDevice t = Device;
                Device = null;
                Device = t;
            }
        }
        public void RemoveSwitchBlock(SwitchBlock block)
        {
            SwitchBlockList.Remove(block);
            // Removes every statistic entry of this block's type, not just one.
            Device.SubBlockTypeStatistic.RemoveAll((sb) => (sb.BlockType) == block.Type);

            List<umsrBlock> mblist = Device.BlockList.GetAllBlocks();
            foreach (umsrBlock mb in mblist)
            {
                // Every block drops its connections to this element's id.
                mb.SetBlockConnectionToNotConnected((byte)block.Id);
            }

            umsrDevice t = Device;
            Device = null;
            Device = t;
        }
    }
}
