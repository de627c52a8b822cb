/*
 * Payload of type SessionContext carrying one context; each constructor gives it its own instance,
 * empty, filled from another context, or holding a single key/value pair.
 */
using global::PACS.SessionManager.Common.DataArgs;
using global::Newtonsoft.Json;


namespace PACS.SessionManager.Common.DataArgs
{
    public class SessionContextDataArgs : BaseDataArgs
    {
        public override Types.DataArgsType Type { get { return Types.DataArgsType.SessionContext; } }

        [JsonProperty("context")] public SessionContext Context { get; set; }        

        /// <summary>
        /// Json.NET uses this constructor, so Context is non-null before the JSON properties are
        /// applied.
        /// </summary>
        [JsonConstructor]
        public SessionContextDataArgs()
        {
            Context = new SessionContext();
        }

        public SessionContextDataArgs(SessionContext context)
        {
            Context = new SessionContext();
            // The given context's entries are added to the new one, so the caller's object is not
            // kept as the reference.
            Context.AddRange(context);
        }

        public SessionContextDataArgs(string key, string value)
        {
            Context = new SessionContext();
            Context[key] = value;
        }

       
    }
}
