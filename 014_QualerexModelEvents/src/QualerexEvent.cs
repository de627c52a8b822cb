using Qualerex.Common.Utils.Helpers;
using Qualerex.Infra.Log;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

namespace Qualerex.Model.Events
{
    public partial class QualerexEvent
    {
        /// <summary>
        /// Round-trip format: literal 'T' separator, up to three fractional-second digits with
        /// trailing zeros dropped (FFF), then K, which gives the offset, "Z" for UTC, or nothing
        /// for an unspecified kind.
        /// </summary>
        public static readonly string DATE_TIME_FORMAT = "yyyy-MM-dd'T'HH:mm:ss.FFFK";

        /// <summary>
        /// Process-wide map from a value type to a converter; the shared Dictionary has no lock, so
        /// register converters before events are built on other threads.
        /// </summary>
        private static Dictionary<Type, Func<Object, Object>> _TypeConverters = new Dictionary<Type, Func<object, object>>();
        public static Dictionary<Type, Func<Object, Object>> TypeConverters { get { return _TypeConverters; } }

        /// <summary>
        /// Hooks run by PreProcess on every event. A HashSet keeps the same delegate from being
        /// registered twice, and the set has no lock around it.
        /// </summary>
        private static HashSet<Action<QualerexEvent>> _Processors = new HashSet<Action<QualerexEvent>>();
        public static HashSet<Action<QualerexEvent>> Processors { get { return _Processors; } }

        /// <summary>
        /// Per-thread series state, keyed by managed thread id. It is written and read under
        /// ThreadMapsLock. A thread id is reused once its thread ends, so a
        /// series that is never ended can carry over to a later thread.
        /// </summary>
        private static Dictionary<int, string> s_threadToEventContextIdMap = new Dictionary<int, string>();
        private static Dictionary<int, EventName> s_threadToEventNameMap = new Dictionary<int, EventName>();
        private static Dictionary<int, string> s_threadToEventSeriesDescriptionMap = new Dictionary<int, string>();
        private static object ThreadMapsLock = new object();

        private EventDictionary<IdentifierType> Identifiers;
        private EventDictionary<FieldType> Fields;

        public bool RequireIdentifiers = true;
        private static string _processId;
        private static string _localHostname;
        private static string _localIp;
        private static string _localIdentifier;
        private static string _callingAssembly;

        /// <summary>
        /// Modalities that AddMainModality drops before choosing a main modality.
        /// </summary>
        private static readonly string[] irrelevantModalities = { "SR", "OT", "SD", "PR", "DOC", "KO", "RG", "AU" };
        /// <summary>
        /// If every remaining modality is in this set, AddMainModality reports X-Ray.
        /// </summary>
        private static readonly string[] xRayModalities = { "CR", "DR", "DX", "XR" };

        public static string Application { get; set; }

        /// <summary>
        /// Host, process and caller details are looked up once per process and copied into every
        /// event. A DNS failure here makes the type initializer throw, and after that the type
        /// cannot be used.
        /// </summary>
        static QualerexEvent()
        {
            _processId = Process.GetCurrentProcess().Id.ToString();
            _localHostname = Dns.GetHostName();
            _localIp = GetLocalIPAddress();
            _localIdentifier = $"{_localHostname}[{_localIp}]";
            // This runs inside the static constructor, so it names the assembly that triggered
            // type initialization, not the caller of each later event.
            _callingAssembly = GetCallingAssemblyName();
        }

        /// <summary>
        /// The identifier and field dictionaries passed in are used as they are, not copied, so
        /// later Adds change the caller's instances too.
        /// </summary>
        public QualerexEvent(EventName eventName, EventDictionary<IdentifierType> identifiers = null,
            EventDictionary<FieldType> fields = null)
        {
            Identifiers = identifiers != null ? identifiers : new EventDictionary<IdentifierType>();
            Fields = fields != null ? fields : new EventDictionary<FieldType>();

            Name = eventName;

            // This writes the enum's type name as the key and its value as the value. The string
            // Add then sends the key to an IdentifierType or FieldType entry if one matches that
            // name, and otherwise writes it to both dictionaries.
            Add(eventName);
            Add(FieldType.EventId, GenerateId());
            // Local time, so the event time has Local kind.
            Add(FieldType.EventDateTime, DateTime.Now);
            Add(FieldType.ProcessId, _processId);
            int eventThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            Add(FieldType.ThreadId, eventThreadId.ToString());
            // Null when Application has not been set.
            Add(FieldType.ApplicationName, QualerexEvent.Application);
            
            // HostName and LocalHostname get the same value.
            Add(FieldType.HostName, _localHostname);
            Add(FieldType.LocalHostname, _localHostname);
            Add(FieldType.LocalIp, _localIp);
            Add(FieldType.EventCallingDllName, _callingAssembly);
            Add(FieldType.LocalMachineIdentifier, _localIdentifier);

            // If we are in the scope of an events series we'll also add these fields
            lock (ThreadMapsLock)
            {
                if (s_threadToEventContextIdMap.ContainsKey(eventThreadId))
                {
                    // Every event created on this thread while a series is open shares one context id.
                    Add(IdentifierType.EventContextId, s_threadToEventContextIdMap[eventThreadId]);
                    if (s_threadToEventNameMap.ContainsKey(eventThreadId))
                    {
                        // This overwrites the EventName field that Add(eventName) may have set above
                        // with the name given to the series.
                        Add(FieldType.EventName, s_threadToEventNameMap[eventThreadId].ToString());
                    }
                    if (s_threadToEventSeriesDescriptionMap.ContainsKey(eventThreadId))
                    {
                        Add(FieldType.EventSeriesDescription,
                            s_threadToEventSeriesDescriptionMap[eventThreadId].ToString());
                    }
                }
            }
        }

        public EventName Name { get; private set; }

        private static string GetLocalIPAddress()
        {
            foreach (var ip in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            return "0.0.0.0";
        }

        /// <summary>
        /// This reports "[error]" instead of failing, so a problem looking up the caller never
        /// stops the type initializer.
        /// </summary>
        private static string GetCallingAssemblyName()
        {
            try
            {
                var ownAssembly = typeof(QualerexEvent).Assembly;
                foreach (var frame in new StackTrace().GetFrames() ?? new StackFrame[0])
                {
                    var assembly = frame.GetMethod()?.DeclaringType?.Assembly;
                    if (assembly != null && assembly != ownAssembly)
                    {
                        return assembly.FullName;
                    }
                }
                return Assembly.GetCallingAssembly().FullName;
            }
            catch
            {
                return "[error]";
            }
        }

        public QualerexEvent Add(IdentifierType identifier, Object value)
        {
            Identifiers.Add(identifier, value);
            return this;
        }

        public QualerexEvent Add(FieldType field, Object value)
        {
            Fields.Add(field, value);
            return this;
        }

        /// <summary>
        /// Lookup order: IdentifierType by name, ignoring case; then FieldType; otherwise the key
        /// goes to both dictionaries, so it appears in either view. Because case is ignored,
        /// "patientid" resolves to IdentifierType.PatientId.
        /// </summary>
        public QualerexEvent Add(string key, Object value)
        {
            IdentifierType identifier;
            if (Enum.TryParse(key, true, out identifier))
            {
                Add(identifier, value);
            }
            else
            {
                FieldType field;
                if (Enum.TryParse(key, true, out field))
                {
                    Add(field, value);
                }
                else
                {
                    Identifiers.Add(key, value);
                    Fields.Add(key, value);
                }
            }

            return this;
        }

        /// <summary>
        /// Prefixed field, for example prefix "OrchestratorPhase2Config" with
        /// SlaPercentageUsageToEnterPhase gives the key
        /// "OrchestratorPhase2Config.SlaPercentageUsageToEnterPhase".
        /// </summary>
        public QualerexEvent Add(string prefix, FieldType field, Object value)
        {
            Fields.Add(prefix + "." + field.ToString(), value);
            return this;
        }

        public QualerexEvent Remove(IdentifierType identifier)
        {
            Identifiers.Remove(identifier);
            return this;
        }

        public QualerexEvent Remove(FieldType field)
        {
            Fields.Remove(field);
            return this;
        }

        /// <summary>
        /// Stores the enum under its type name, for example EntityType.Study becomes key
        /// "EntityType" with value "Study".
        /// </summary>
        private QualerexEvent Add(Enum e)
        {
            return Add(e.GetType().Name, e.ToString());
        }

        public QualerexEvent AddAll<T>(IEnumerable<KeyValuePair<string, T>> entries)
        {
            return AddAll(entries.GetEnumerator());
        }

        /// <summary>
        /// This walks the enumerator forward and neither resets nor disposes it, so an enumerator
        /// that is already used up adds nothing.
        /// </summary>
        public QualerexEvent AddAll<T>(IEnumerator<KeyValuePair<string, T>> enumerator)
        {
            while (enumerator.MoveNext())
            {
                var entry = enumerator.Current;
                Add(entry.Key, entry.Value);
            }

            return this;
        }

        public QualerexEvent SetEntityType(EntityType entity)
        {
            return Add(entity);
        }

        public QualerexEvent SetEventCategory(EventCategory category)
        {
            return Add(category);
        }

        public QualerexEvent SetEventTrigger(EventTrigger trigger)
        {
            return Add(trigger);
        }

        public Object Get(IdentifierType identifier)
        {
            return Identifiers.Get(identifier);
        }

        public Object Get(FieldType field)
        {
            return Fields.Get(field);
        }

        /// <summary>
        /// Identifiers take precedence over fields. A null identifier value falls through to the
        /// field with the same key.
        /// </summary>
        public Object Get(string key)
        {
            var val = Identifiers.Get(key);
            return val != null ? val : Fields.Get(key);
        }

        /// <summary>
        /// Each processor runs on its own, so one that throws is logged and the rest still run. The
        /// order of the HashSet is not defined.
        /// </summary>
        public void PreProcess()
        {
            foreach (var processorFunc in Processors)
            {
                try
                {
                    processorFunc.Invoke(this);
                }
                catch (Exception e)
                {
                    Logger.CreateMessage(PkgID.ANALYTICS)
                        .Warning("Exception in event processor: {0}", e.GetSummary(false));
                }
            }
        }

        /// <summary>
        /// The result depends on how Merge settles a key that is present in both dictionaries.
        /// </summary>
        public string ToJson()
        {
            return Identifiers.Merge(Fields).ToJson();
        }

        /// <summary>
        /// Passes only when at least one key is a defined IdentifierType name and its value is not
        /// null. Keys added by the string Add fallback do not count.
        /// </summary>
        public bool Validate()
        {
            if (RequireIdentifiers)
            {
                if (Identifiers.Entries.Where(entry => Enum.IsDefined(typeof(IdentifierType), entry.Key) &&
                    entry.Value != null).Count() == 0)
                {
                    Logger.CreateMessage(PkgID.ANALYTICS)
                        .Error(Name.ToString() + " has no identifiers: " + Identifiers.ToJson());
                    return false;
                }
            }

            return true;
        }

        public static void StartEventsSeries(string eventSeriesDescription = null)
        {
            StartEventsSeries(eventSeriesDescription, null);
        }

        public static void StartEventsSeries(EventName? eventName)
        {
            StartEventsSeries(null, eventName);
        }

        /// <summary>
        /// Starting a new series on the same thread replaces the context id. The name and
        /// description are replaced only when new values are given, so values from the previous
        /// series can carry over when these are null.
        /// </summary>
        public static void StartEventsSeries(string eventSeriesDescription, EventName? eventName)
        {
            lock (ThreadMapsLock)
            {
                var threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
                if (s_threadToEventContextIdMap.ContainsKey(threadId))
                {
                    Logger.CreateMessage(PkgID.ANALYTICS)
                        .Warning("Previous event series not ended");
                }

                s_threadToEventContextIdMap[threadId] = GenerateId();
                if (eventName != null)
                {
                    s_threadToEventNameMap[threadId] = eventName.Value;
                }
                if (eventSeriesDescription != null)
                {
                    s_threadToEventSeriesDescriptionMap[threadId] = eventSeriesDescription;
                }
            }
        }

        /// <summary>
        /// Ending a series that was never started only logs a warning; the three removals below are
        /// no-ops in that case.
        /// </summary>
        public static void EndEventsSeries()
        {
            lock (ThreadMapsLock)
            {
                var threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
                if (!s_threadToEventContextIdMap.ContainsKey(threadId))
                {
                    Logger.CreateMessage(PkgID.ANALYTICS)
                        .Warning("Event series not started");
                }

                s_threadToEventContextIdMap.Remove(threadId);
                s_threadToEventNameMap.Remove(threadId);
                s_threadToEventSeriesDescriptionMap.Remove(threadId);
            }
        }

        /// <summary>
        /// 16 GUID bytes give a 24-character Base64 id that ends in "==" and may contain '+' and
        /// '/'.
        /// </summary>
        private static string GenerateId()
        {
            return Convert.ToBase64String(Guid.NewGuid().ToByteArray());
        }
    }
}
