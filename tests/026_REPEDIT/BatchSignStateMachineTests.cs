using REPEDIT;
using Xunit;

namespace Tests.REPEDIT
{
    public class BatchSignStateMachineTests
    {
        // Batch sign in the default (normal) mode: render, sign and save in one loop, then end and back to idle.
        [Fact]
        public void NormalModeRunsOneLoopThenEnds()
        {
            BatchSignStateMachine sm = new BatchSignStateMachine();
            Assert.Equal(BatchSignStateMachineMode.Normal, sm.Mode);
            Assert.Equal(BatchSignStateMachineState.LoopRenderSignDigitallySaveComplete, sm.NextStete());
            Assert.Equal(BatchSignStateMachineState.End, sm.NextStete());
            Assert.Equal(BatchSignStateMachineState.Idle, sm.NextStete());
            Assert.Equal(1, sm.CurrentPhase);
        }
    }
}
