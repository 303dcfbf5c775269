/*
 * Carries the switch block and the designer action that an event reports, both set once at
 * construction.
 */
namespace mitedex;

using valleLia.Blocks.Designer;

public sealed class CLDesignerActionEventArgs : EventArgs
{
    public SwitchBlock Block { get; }
    public CLDesignerAction Action { get; }

    public CLDesignerActionEventArgs(SwitchBlock block, CLDesignerAction action)
    {
        Block = block;
        Action = action;
    }
}
