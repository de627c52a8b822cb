using REPCORE;
using Workflow;
using WLLib;
using Xunit;

namespace Tests.REPCORE
{
    public class SessionContextWrapperTests
    {
        // Two session contexts registered with the workflow engine get their own numbers, written
        // back to the contexts (their IDs start as text the engine has not numbered).
        [Fact]
        public void RegisterContext_NumbersEachContext()
        {
            var engine = new WorkflowEngine();
            var first = new WL_SessionContext();
            var second = new WL_SessionContext();
            var a = new SessionContextWrapper(first);
            var b = new SessionContextWrapper(second);

            a.RegisterContext(engine, true);
            b.RegisterContext(engine, false);

            Assert.NotEqual(a.Id, b.Id);
            Assert.Equal(a.Id.ToString(), first.ID);
            Assert.Equal(b.Id.ToString(), second.ID);
        }
    }
}
