/*
 * Two batch-sign state machine modes; Normal is the zero default.
 */
namespace REPEDIT
{
    public enum BatchSignStateMachineMode
    {
        Normal,
        Combined
    }
}
