/*
 * Sends each event as a UTF-8 HTTP POST to a URI read from local configuration on every call,
 * blocking until the request completes.
 */
using Qualerex.Common.Utils.CFG;
using System.Net.Http;
using System.Text;

namespace Qualerex.Client.Events
{
    internal class HttpClient : BaseClient
    {
        public override bool Send(string message)
        {
            using (var client = new System.Net.Http.HttpClient())
            {
                using (var content = new StringContent(message, Encoding.UTF8))
                {
                    client.PostAsync(Configuration.Instance.StrGetter.GetLocalValue("applications\\events\\http\\uri"), content).Wait();
                }
            }

            // True whenever the post completes; exceptions from Wait propagate to the caller.
            return true;
        }
        public override bool IsMock()
        {
            return false;
        }
    }
}
