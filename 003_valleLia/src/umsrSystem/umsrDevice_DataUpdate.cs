/*
 * On each update tick, asks every block marked IsDataUpdateBlock to refresh its data, in
 * block-list order.
 */
using System;

using valleLia.Blocks;

namespace valleLia.umsrSystem
{
    public partial class umsrDevice
    {
        #region Data Update
        private void UpdateTimerCallback(Object stateInfo)
        {
            foreach (umsrBlock mb in BlockList.GetAllBlocks())
            {
                if (mb.IsDataUpdateBlock)
                {
                    mb.UpdateBlockDatas();
                }
            }
        }
        #endregion
    }
}
