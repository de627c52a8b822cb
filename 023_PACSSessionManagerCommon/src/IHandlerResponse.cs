/*
 * Result contract for a handler: a boolean outcome, numeric code and message text.
 */
using PACS.SessionManager.Common.DataArgs;

namespace PACS.SessionManager.Common
{
    public interface IHandlerResponse
    {
        bool Value { get; }

        int   Code { get; }

        string Message { get; }
    }
}
