/*
 * Orders the used blocks of a device for execution by a depth-first walk over their input
 * connections, so each block is listed after the executable blocks that feed it. Calculate clears
 * the shared executed and processing sets and the Steps list. It then starts the walk from each
 * qualifying block in BlockList order, and ProcessBlock recurses into sources before appending its
 * own step. Executed blocks are skipped, and so is a block met again while still in progress,
 * which cuts a feedback loop there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valleLia.Blocks;
using valleLia.umsrSystem;

namespace valleLia.Analyse
{
    public sealed class BlockExecutionOrderAnalyzer
    {
        private readonly umsrDevice device;
        private readonly HashSet<byte> executed = new HashSet<byte>();
        private readonly HashSet<byte> processing = new HashSet<byte>();

        public List<ExecutionStep> Steps { get; } = new List<ExecutionStep>();

        public BlockExecutionOrderAnalyzer(umsrDevice device)
        {
            this.device = device;
        }

        public IReadOnlyList<ExecutionStep> Calculate()
        {
            Steps.Clear();
            executed.Clear();
            processing.Clear();

            foreach (umsrBlock block in device.BlockList)
            {
                if (block.IsBlockUse && IsExecutableBlock(block))
                    ProcessBlock(block, null, null, 0, new List<ExecutionRequest>());
            }

            return Steps;
        }

        private static bool IsExecutableBlock(umsrBlock block)
        {
            if (block == null) return false;
            if (!block.IsBlockUse) return false;

            // A missing MetaInfo gives -1, so such a block never qualifies; only BlattNummer 0 to
            // 4 counts.
            int category = block.MetaInfo?.BlattNummer ?? -1;
            return category >= 0 && category <= 4;
        }

        private void ProcessBlock(umsrBlock block, umsrBlock requestedBy, umsrBlockConnection requestedByConnection, int depth, List<ExecutionRequest> requestChain)
        {
            if (executed.Contains(block.Id))
                return;

            // Meeting a block that is still on the recursion path means a loop; returning here
            // lets the earlier call finish that block later.
            if (processing.Contains(block.Id))
                return;

            processing.Add(block.Id);

            if (block.InConnectionList != null)
            {
                foreach (umsrBlockConnection conn in block.InConnectionList)
                {
                    if (conn.BlockId == 0xFF)
                        continue;

                    umsrBlock source = device.BlockList.GetBlockById(conn.BlockId);
                    // A null source fails IsExecutableBlock, so that input is skipped.
                    if (!IsExecutableBlock(source))
                        continue;

                    List<ExecutionRequest> nextChain = new List<ExecutionRequest>(requestChain)
                    {
                        new ExecutionRequest
                        {
                            Block = block,
                            Connection = conn
                        }
                    };

                    // Example: A reads B and B reads C; starting at A gives C (order 1, depth 2),
                    // then B (order 2, depth 1), then A (order 3, depth 0).
                    ProcessBlock(source, block, conn, depth + 1, nextChain);
                }
            }

            processing.Remove(block.Id);
            executed.Add(block.Id);
            Steps.Add(new ExecutionStep
            {
                Order = Steps.Count + 1,
                Block = block,
                RequestedBy = requestedBy,
                RequestedByConnection = requestedByConnection,
                Depth = depth,
                RequestChain = requestChain.ToArray()
            });
        }
    }

    public class ExecutionRequest
    {
        public umsrBlock Block { get; set; }
        public umsrBlockConnection Connection { get; set; }
    }

    public class ExecutionStep
    {
        public int Order { get; set; }
        public umsrBlock Block { get; set; }
        public umsrBlock RequestedBy { get; set; }
        public umsrBlockConnection RequestedByConnection { get; set; }
        public int Depth { get; set; }

        public byte BlockId => Block.Id;
        public string Name => Block.MetaInfo?.Name ?? Block.Name;
        /// <summary>
        /// True for steps reached through another block's input, false for steps started from
        /// Calculate's loop.
        /// </summary>
        public bool IsRecursive => RequestedBy != null;

        public IReadOnlyList<ExecutionRequest> RequestChain { get; set; }
    }
}
