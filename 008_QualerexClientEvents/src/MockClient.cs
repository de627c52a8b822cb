/*
 * Discards every message while reporting success, and identifies itself as a mock.
 */
namespace Qualerex.Client.Events
{
    internal class MockClient : BaseClient
    {
        public override bool Send(string message)
        {
            return true;
        }
        public override bool IsMock()
        {
            return true;
        }
    }
}
