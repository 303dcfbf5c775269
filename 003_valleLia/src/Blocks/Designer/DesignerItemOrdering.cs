/*
 * Moves one block to a new place among only those list entries that the included predicate
 * selects. Entries that are not selected keep their slots. The selected entries are reordered as a
 * logical sub-list and written back into their original slots. Only slots whose occupant changed
 * are rewritten, and each moved block gets its new slot index as Id and is marked as edited.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace valleLia.Blocks.Designer
{
    public static class DesignerItemOrdering
    {
        public static bool MoveToPosition(IList<SwitchBlock> items, SwitchBlock block,
            int position, Func<SwitchBlock, bool> included)
        {
            // Remembers which physical slots belong to the filtered view, so the reordered blocks
            // can go back into the same slots later.
            int[] originalIndexes = Enumerable.Range(0, items.Count).Where(i => included(items[i])).ToArray();
            List<SwitchBlock> logicalItems = originalIndexes.Select(i => items[i]).ToList();
            int currentPosition = logicalItems.FindIndex(b => ReferenceEquals(b, block));
            // Returns false without changes when the block is not in the filtered view or fewer
            // than two entries are selected. It also returns false when any selected slot is above
            // 255, since that slot number could not be stored in the byte Id.
            if (currentPosition < 0 || logicalItems.Count < 2 || originalIndexes.Any(i => i > 255))
                return false;
            // Out-of-range targets are clamped to the first or last logical position, and a move
            // that ends where it started reports no change.
            position = Math.Max(0, Math.Min(position, logicalItems.Count - 1));
            if (currentPosition == position)
                return false;

            logicalItems.RemoveAt(currentPosition);
            logicalItems.Insert(position, block);

            // Example: items [A, x, B, C], where x is filtered out, and C moves to 0. The slots
            // are [0, 2, 3], and the logical order becomes [C, A, B]. Result: [C, x, A, B], with
            // C.Id = 0, A.Id = 2 and B.Id = 3.
            for (int i = 0; i < originalIndexes.Length; i++)
            {
                int itemIndex = originalIndexes[i];
                if (!ReferenceEquals(items[itemIndex], logicalItems[i]))
                {
                    items[itemIndex] = logicalItems[i];
                    logicalItems[i].Id = (byte)itemIndex;
                    logicalItems[i].IsConfEdit = true;
                }
            }
            return true;
        }
    }
}
