/*
 * Checks the common session-manager helpers. DoneDataArgs must survive a JSON round trip with its
 * concrete payload. Gzip compression must apply only to long text. Transition IDs must carry the
 * session prefix, and a TaskPromise must run its success callback.
 */
using Newtonsoft.Json;
using PACS.SessionManager.Common;
using PACS.SessionManager.Common.DataArgs;
using Xunit;

namespace Tests.PACSSessionManagerCommon
{
    public class DataArgsTests
    {
        [Fact]
        public void DoneArgs_KeepsTheConcretePayloadThroughJson()
        {
            var done = new DoneDataArgs { DataArgs = new SessionContextDataArgs("session_id", "S1") };
            // The cast to SessionContextDataArgs below throws unless ToJSON keeps the payload's
            // concrete type in the JSON.
            var back = JsonConvert.DeserializeObject<DoneDataArgs>(done.ToJSON());
            // Status is never set, so Done is what the round trip must give back.
            Assert.Equal(DoneStatus.Done, back.Status);
            Assert.Equal("S1", ((SessionContextDataArgs)back.DataArgs).Context.SessionID);
        }

        [Fact]
        public void Gzip_CompressesOnlyAboveTheThreshold()
        {
            // 5000 characters is taken as above the compression threshold, so this string really
            // is compressed and then restored.
            string big = new string('a', 5000);
            Assert.Equal(big, Helpers.GzipDecompress(Helpers.GzipCompress(big)));
            // "short" is under the threshold, and GzipCompress then returns an empty string
            // instead of compressed bytes.
            Assert.Equal("", Helpers.GzipCompress("short"));
        }

        [Fact]
        public void TransitionIds_CarryTheSessionPrefix()
        {
            string id = Helpers.GetNextTransitionID();
            Assert.StartsWith(Helpers.GetTransitionIdPrefix() + "_", id);
            Assert.True(Helpers.ValidateTransitionID(id));
            // A foreign prefix fails validation even though it has the "prefix_number" shape.
            Assert.False(Helpers.ValidateTransitionID("other_1"));
        }

        [Fact]
        public void TaskPromise_RunsTheSuccessCallback()
        {
            bool ran = false;
            // Wait blocks until the callback has run, so ran is read after it was set.
            TaskPromise.Create(System.Threading.Tasks.Task.CompletedTask).OnCompleted(() => ran = true).Wait();
            Assert.True(ran);
        }
    }
}
