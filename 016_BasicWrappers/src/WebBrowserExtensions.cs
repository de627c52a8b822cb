/*
 * Turns a WebBrowser's next DocumentCompleted event into a task that completes with the loaded
 * URL. The handler removes itself, so it fires only once.
 */
using System.Resources;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Basic.Wrappers
{
    public static class WebBrowserExtensions
    {
        public static Task<System.Uri> DocumentCompletedAsync(this WebBrowser wb)
        {
            var tcs = new TaskCompletionSource<System.Uri>();
            // Declared as null first so that the lambda can refer to itself when it unsubscribes.
            WebBrowserDocumentCompletedEventHandler handler = null;
            handler = (_, e) =>
            {
                wb.DocumentCompleted -= handler;
                tcs.TrySetResult(e.Url);
            };

            wb.DocumentCompleted += handler;

            return tcs.Task;
        }
    }
}
