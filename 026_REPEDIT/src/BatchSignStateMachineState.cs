/*
 * Six batch-sign states, Idle through End, implicitly numbered zero to five.
 */
namespace REPEDIT
{
    public enum BatchSignStateMachineState
    {
        Idle,
        LoopRenderSignDigitallySaveComplete,
        LoopRender,
        LoopSaveComplete,
        CombinedDigitalSignature,
        End
    }
}
