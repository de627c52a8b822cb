/*
 * Static entry point that turns configuration into one process-wide events transport and sends
 * events through it. Init picks the client type from configuration, falling back to Mock. Under
 * initLock it then loads synonyms, creates the client, initializes EventProcessing and the
 * per-event activation map, and hooks the unload handlers; if any step fails, the status stays at
 * Failure for the rest of the process. Send, an extension method on QualerexEvent, initializes
 * lazily through IsEventActive, then validates, preprocesses, serializes to JSON and hands the
 * text to the client. DomainUnload flushes and disposes the client and clears it.
 */
using Qualerex.Common.Utils.CFG;
using Qualerex.Common.Utils.Helpers;
using Qualerex.Infra.Log;
using Qualerex.Model.Events;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using Qualerex.Infra.Tmr.Events;

namespace Qualerex.Client.Events
{
    public static class QualerexEventsClient
    {
        /// <summary>
        /// Public, so other code can lock on it to serialize with initialization.
        /// </summary>
        public static readonly object initLock = new object();

        /// <summary>
        /// Passed to BusinessHelpers.Execute for the flush step and the dispose step in
        /// DomainUnload.
        /// </summary>
        private const int UNLOAD_TIMEOUT = 2000; // in milliseconds

        /// <summary>
        /// Used whenever the configured type string is empty or unparsable, so a missing setting
        /// gives a client that sends nothing.
        /// </summary>
        private static readonly ClientType defaultClientType = ClientType.Mock;

        /// <summary>
        /// Shared by all callers; assigned by CreateClient and cleared by DomainUnload.
        /// </summary>
        private static BaseClient Client;
        /// <summary>
        /// Null until a client is created; read in log messages and to notice a later Init asking
        /// for a different type.
        /// </summary>
        private static ClientType? Type;
        private static string ApplicationName;
        /// <summary>
        /// Keys are lowercase EventName names; LoadEventsActivationStatus replaces the whole
        /// dictionary.
        /// </summary>
        private static Dictionary<string, bool> EventsActivationStatus = new Dictionary<string, bool>();

        public static void RegisterAssemblyResolverCS() { BusinessHelpers.RegisterAssemblyResolverCS(); }


        /// <summary>
        /// The resolver is registered before any other member runs, since the client types
        /// below may need assemblies it resolves.
        /// </summary>
        static QualerexEventsClient()
        {
            RegisterAssemblyResolverCS();
        }
        /// <summary>
        /// Both properties dereference Client, so they throw NullReferenceException before a client
        /// is created or after DomainUnload.
        /// </summary>
        public static bool IsMock { get { return Client.IsMock(); } }
        public static string ClientName { get { return Client.GetType().Name; } }
        /// <summary>
        /// Checks Client as well as the status, because DomainUnload sets Client to null without
        /// changing the status.
        /// </summary>
        public static bool IsInitialized { get { return InitializationStatus == InitializationStatus.Success && Client != null; } }
        public static InitializationStatus InitializationStatus { get; private set; }


        #region Init
        /// <summary>
        /// Uses the logger's application name and the client type from the events configuration.
        /// </summary>
        public static void Init()
        {
            Init(Logger.GetApplicationName());
        }
        public static void Init(string applicationName)
        {
            Init(applicationName, EventsConfigurationsB.GetClientType());
        }
        /// <summary>
        /// Parsing ignores case, so 'kafka' selects Kafka. Blank text and unrecognized names both
        /// fall back to Mock and differ only in the log message. Enum.TryParse also accepts numeric
        /// text; a number that matches no member reaches the default branch of CreateClient and
        /// fails initialization.
        /// </summary>
        private static void Init(string applicationName, string clientTypeString)
        {
            ClientType clientType;
            if (!string.IsNullOrWhiteSpace(clientTypeString) && Enum.TryParse(clientTypeString, true, out clientType))
                Logger.Info(PkgID.ANALYTICS)("Received events client type string: '{0}', initializing client: '{1}'", clientTypeString, clientType);
            else if (string.IsNullOrWhiteSpace(clientTypeString))
            {
                clientType = defaultClientType;
                Logger.Notice(PkgID.ANALYTICS)("events client type is empty, initializing default client: '{0}'", clientType);
            }
            else
            {
                clientType = defaultClientType;
                Logger.Notice(PkgID.ANALYTICS)("Unknown events client type string: '{0}', initializing default client: '{1}'", clientTypeString, clientType);
            }

            Init(applicationName, clientType);
        }
        /// <summary>
        /// Double-checked: the unlocked test keeps later calls cheap, and the re-test inside the
        /// lock stops two threads that both saw Uninitialized from initializing twice. Only
        /// Uninitialized proceeds. After Success or Failure every further call merely logs, so a
        /// failed start is not retried in this process.
        /// </summary>
        private static void Init(string applicationName, ClientType clientType)
        {
            if (InitializationStatus == InitializationStatus.Uninitialized)
            {
                lock (initLock)
                {
                    if (InitializationStatus == InitializationStatus.Uninitialized)
                    {
                        Logger.Debug(PkgID.ANALYTICS)("Initializing Events Client...");

                        // Unlike the later failures, a missing name throws to the caller. The
                        // status is still set to Failure first, so later calls do not retry.
                        if (string.IsNullOrEmpty(applicationName))
                        {
                            InitializationStatus = InitializationStatus.Failure;
                            throw new ArgumentException("Application name is required.");
                        }

                        try
                        {
                            // Each step records Failure, logs and returns, so nothing after a
                            // failed step runs and no unload handlers are hooked.
                            SynonymsResolver.LoadSynonymsConfig();
                        }
                        catch (Exception ex)
                        {
                            InitializationStatus = InitializationStatus.Failure;
                            Logger.Error(PkgID.ANALYTICS)("Synonyms resolver initialization failed: {0}", StringHelpers.GetSummary(ex));
                            return;
                        }

                        try
                        {
                            CreateClient(applicationName, clientType);
                        }
                        catch (Exception ex)
                        {
                            InitializationStatus = InitializationStatus.Failure;
                            Logger.Error(PkgID.ANALYTICS)("Events client creation failed: {0}", StringHelpers.GetSummary(ex));
                            return;
                        }
                        // CreateClient either assigns Client or throws, so this test holds
                        // whenever it has returned.
                        if (Client != null)
                        {
                            ApplicationName = applicationName;
                            // The static QualerexEvent.Application is set too; Send warns if it is
                            // later changed to a different name.
                            QualerexEvent.Application = applicationName;

                            try
                            {
                                EventProcessing.Init();
                            }
                            catch (Exception ex)
                            {
                                InitializationStatus = InitializationStatus.Failure;
                                Logger.Error(PkgID.ANALYTICS)("Event processing initialization failed: {0}", StringHelpers.GetSummary(ex));
                                return;
                            }

                            try
                            {
                                LoadEventsActivationStatus();
                            }
                            catch (Exception ex)
                            {
                                InitializationStatus = InitializationStatus.Failure;
                                Logger.Error(PkgID.ANALYTICS)("Event activactions initialization failed: {0}", StringHelpers.GetSummary(ex));
                                return;
                            }

                            // Hooked on both events. After the first run Client is null, so
                            // IsInitialized is false and a second invocation skips the flush and
                            // dispose.
                            AppDomain.CurrentDomain.DomainUnload += DomainUnload;
                            AppDomain.CurrentDomain.ProcessExit += DomainUnload;

                            InitializationStatus = InitializationStatus.Success;

                            Logger.Info(PkgID.ANALYTICS)("Qualerex events client initialized");
                        }
                    }
                    else if (InitializationStatus == InitializationStatus.Success)
                        Logger.Notice(PkgID.ANALYTICS)("Already initialized events {0} client {1}", Type, clientType == Type.Value ? "" : ", multiple client types currently not supported");
                    else
                        Logger.Warning(PkgID.ANALYTICS)("Initialization previously failed!");
                }
            }
            else if (InitializationStatus == InitializationStatus.Success)
                Logger.Notice(PkgID.ANALYTICS)("Already initialized events {0} client {1}", Type, clientType == Type.Value ? "" : ", multiple client types currently not supported");
            else
                Logger.Warning(PkgID.ANALYTICS)("Initialization previously failed!");
        }
        /// <summary>
        /// Type is recorded only after a constructor returns, so a throwing constructor leaves it
        /// unchanged and the caller marks initialization as failed.
        /// </summary>
        private static void CreateClient(string applicationName, ClientType clientType)
        {
            Logger.Debug(PkgID.ANALYTICS)("Initializing events client type: " + clientType);

            switch (clientType)
            {
                case ClientType.Mock: Client = new MockClient(); break;
                case ClientType.Log: Client = new LogClient(); break;
                case ClientType.HTTP:
                    {
                        // The OR adds TLS 1.2 to the process-wide allowed protocols without
                        // removing those already enabled.
                        System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12;
                        Client = new HttpClient();
                        break;
                    }
                case ClientType.Kafka:
                    {
                        Client = new KafkaClient();
                        break;
                    }
                case ClientType.RemoteKafka:
                {
                    Client = new RemoteKafkaClient();
                    break;
                    }
                default:
                    throw new NotSupportedException("Unsupported events client type: " + clientType);
            }
            Type = clientType;
        }
        private static void LoadEventsActivationStatus()
        {
            // The global default, false when unset, is passed together with the lowercased name of
            // every EventName member, the same form IsEventActive looks up.
            bool defaultIsActive = Configuration.Instance.BoolGetter.GetValue("imaginet\\system\\applications\\events\\activation\\default", false);
            EventsActivationStatus = Configuration.Instance.GetLocalValues<bool>("applications\\events\\activation", Enum.GetValues(typeof(EventName)).Cast<EventName>().Select(en => en.ToString().ToLower()).ToList(), defaultIsActive);
        }

        #endregion

        /// <summary>
        /// The first use triggers the default Init, so checking or sending an event can initialize
        /// the whole client. An event missing from the dictionary counts as inactive, and any
        /// status other than Success makes every event inactive.
        /// </summary>
        public static bool IsEventActive(EventName name)
        {
            if (InitializationStatus == InitializationStatus.Uninitialized)
                Init();

            if (InitializationStatus == InitializationStatus.Success)
            {
                // Lowercased to match the dictionary keys, e.g. a member 'Xyz' is looked up as
                // 'xyz'.
                string eventName = name.ToString().ToLower();

                bool isActive;
                if (EventsActivationStatus.TryGetValue(eventName, out isActive))
                    return isActive;

                Logger.Warning(PkgID.ANALYTICS)("Could not find event '{0}' in the events activations dictionary generated from the cfg - the event will not be sent!", eventName);
            }
            else
                Logger.Notice(PkgID.ANALYTICS)("Events client intialization status is {0}! cannot send event.", InitializationStatus);

            return false;
        }
        /// <summary>
        /// Returns true only when the event is active and valid, preprocessing and serialization
        /// succeed, and the client reports success. Failures inside the try return false instead of
        /// throwing; exceptions from IsEventActive or Validate still reach the caller.
        /// </summary>
        public static bool Send(this QualerexEvent _event)
        {
            bool sent = false;

            if (IsEventActive(_event.Name))
            {
                Logger.Debug(PkgID.ANALYTICS)("Event: '{0}' is active - sending event...", _event.Name);

                Stopwatch sw = null;
                // The stopwatch exists only when debug logging is on, so timing costs nothing
                // otherwise, and the final log depends on it being non-null.
                if (Logger.IsLevelActive(PkgID.ANALYTICS, LogLevel.Debug))
                {
                    sw = new Stopwatch();
                    sw.Start();
                }

                string message = null;
                // An invalid event is skipped without a message here, leaving message null and
                // sent false.
                if (_event.Validate())
                {
                    // The mismatch is only logged; the event is still sent.
                    if (QualerexEvent.Application != ApplicationName)
                        Logger.Warning(PkgID.ANALYTICS)("Application name conflict: initialized with {0}, using {1}", ApplicationName, QualerexEvent.Application);

                    try
                    {
                        // Preprocessing changes the event before ToJson, so the fields it adds are
                        // part of the message. Exceptions from any of the three steps, including a
                        // transport error from the client, are logged and leave sent false.
                        EventProcessing.PreProcess(_event);
                        message = _event.ToJson();
                        sent = Client.Send(message);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(PkgID.ANALYTICS)("{0} event sending by {1} client failed: {2}", _event.Name, Type, StringHelpers.GetSummary(ex));
                    }
                }

                if (sw != null)
                {
                    sw.Stop();
                    Logger.Debug(PkgID.ANALYTICS)("{0} event {1} to {2} client, took {3} ms, content = {4}", _event.Name, sent ? "sent" : "failed to send", Type, DateTimeHelpers.HighResTotalMilliseconds(sw), message);
                }
            }
            else
                Logger.Debug(PkgID.ANALYTICS)("Event: '{0}' is not active or events client is uninitialized - doing nothing.", _event.Name);

            return sent;
        }

        #region end process

        #region WCF, Windows Services

        /// <summary>
        /// Public so it can also be called directly. It acts only while IsInitialized, and it
        /// flushes before disposing so that buffered messages are pushed out before the client is
        /// released.
        /// </summary>
        public static void DomainUnload(object sender, EventArgs e)
        {
            Logger.Debug(PkgID.ANALYTICS)("~IN");

            if (IsInitialized)
            {
                Logger.Info(PkgID.ANALYTICS)("Flush and dispose client");

                // flush
                try
                {
                    // Flush and dispose are tried separately, so a failing flush still lets
                    // dispose run.
                    BusinessHelpers.Execute(() => { Client.Flush(); }, UNLOAD_TIMEOUT);
                }
                catch (Exception ex)
                {
                    Logger.Error(PkgID.ANALYTICS)("Failed to flush {0} client: {1}", Type, StringHelpers.GetSummary(ex));
                }

                // dispose
                try
                {
                    BusinessHelpers.Execute(() => { Client.Dispose(); }, UNLOAD_TIMEOUT);
                }
                catch (Exception ex)
                {
                    Logger.Error(PkgID.ANALYTICS)("Failed to dispose {0} client: {1}", Type, StringHelpers.GetSummary(ex));
                }

                // remove client instance
                Client = null;
            }

            Logger.Debug(PkgID.ANALYTICS)("~OUT");
        }

        #endregion

        #endregion
    }
}
