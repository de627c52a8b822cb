/*
 * Tests the events client over each transport named by client_type in tmr/events.ini: the log
 * file, an HTTP POST to a local listener, the in-process Kafka queue record, a mock for unknown
 * values, and a named-pipe relay. The constructor builds a fresh settings folder whose system.xml
 * enables events by default, disables studydeleted and points HTTP at a free loopback port. It
 * then resets the client's static state, and Dispose undoes the global settings and deletes the
 * folder. Init writes events.ini and initializes the client, and it has to run before any event is
 * sent.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CFGLib;
using Qualerex.Client.Events;
using Qualerex.Common.Utils.CFG;
using Qualerex.DataGrid.AnalyticsGridTransmitter;
using Qualerex.DataGrid.Queue.KafkaQueue;
using Qualerex.Model.Events;
using Xunit;

namespace Tests.QualerexClientEvents
{
    /// <summary>Each test gets a fresh settings folder (cfg/system.xml and tmr/events.ini) and an uninitialized client.</summary>
    [Collection("CFG store")]
    public class ClientEventsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance per test, so each test gets its own folder and study UID of
        /// the form "1.2." plus eight hex characters.
        /// </summary>
        readonly string settings = Path.Combine(Path.GetTempPath(), "cfg008-" + Guid.NewGuid().ToString("N"));
        readonly string uid = "1.2." + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly int port;

        public ClientEventsTests()
        {
            // Port 0 lets the system pick a free port. The listener is stopped at once so that
            // HttpListener can bind the port later in the HTTP test.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Directory.CreateDirectory(Path.Combine(settings, "cfg"));
            Directory.CreateDirectory(Path.Combine(settings, "tmr"));
            File.WriteAllText(Path.Combine(settings, "cfg", "system.xml"), "<cfg>" +
                "<value path=\"applications\\events\\activation\\default\">true</value>" +
                "<value path=\"applications\\events\\activation\\studydeleted\">false</value>" +
                $"<value path=\"applications\\events\\http\\uri\">http://127.0.0.1:{port}/events/</value></cfg>");
            CFG_Store.SettingsFolder = settings;
            // The environment variable and CFG_Store both point at the new folder. ClearCache
            // drops configuration read from an earlier test's folder.
            Environment.SetEnvironmentVariable("CFG_SETTINGS_DIR", settings);
            Configuration.Instance.ClearCache();
            // Any client left from an earlier test is shut down. Its status is then reset through
            // reflection so that Init runs its setup again.
            QualerexEventsClient.DomainUnload(null, EventArgs.Empty);
            typeof(QualerexEventsClient).GetProperty("InitializationStatus").SetValue(null, InitializationStatus.Uninitialized);
        }

        public void Dispose()
        {
            QualerexEventsClient.DomainUnload(null, EventArgs.Empty);
            Environment.SetEnvironmentVariable("CFG_SETTINGS_DIR", null);
            CFG_Store.SettingsFolder = null;
            Configuration.Instance.ClearCache();
            Directory.Delete(settings, true);
        }

        void Init(string clientType)
        {
            File.WriteAllText(Path.Combine(settings, "tmr", "events.ini"), "enabled=true\nclient_type=" + clientType + "\nkafka_topic=events-test\n");
            QualerexEventsClient.Init("tests");
            Assert.True(QualerexEventsClient.IsInitialized);
        }

        [Fact]
        public void EventIsSentThroughTheLogClient()
        {
            Init("log");
            Assert.Equal("LogClient", QualerexEventsClient.ClientName);
            Assert.True(QualerexEvent.StudyArrived(uid, "P1", "ISS").Send());
            // StudyDeleted is switched off in system.xml, so this send returns false.
            Assert.False(QualerexEvent.StudyDeleted(uid, "P1", "ISS", "ann", "ann").Send());
            QualerexEventsClient.DomainUnload(null, EventArgs.Empty);
            string line;
            // FileShare.ReadWrite lets this read open a log that another handle may still have
            // open. Single requires exactly one line with this UID, so the refused StudyDeleted
            // event must not appear in the log.
            using (var log = new FileStream(Path.Combine(Path.GetTempPath(), "QualerexEvents.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                line = new StreamReader(log).ReadToEnd().Split('\n').Single(l => l.Contains(uid));
            Assert.Contains("\"EventName\":\"StudyArrived\"", line);
            Assert.Contains("\"NodeName\":\"" + Environment.MachineName + "\"", line);
        }

        [Fact]
        public void EventIsPostedThroughTheHttpClient()
        {
            Init("HTTP");
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add($"http://127.0.0.1:{port}/events/");
                listener.Start();
                // The listener task serves exactly one request, answers 200 and returns the method
                // and body for the assertions.
                Task<string> received = Task.Run(() =>
                {
                    var ctx = listener.GetContext();
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    ctx.Response.StatusCode = 200;
                    ctx.Response.Close();
                    return ctx.Request.HttpMethod + " " + body;
                });
                // The "grp|ann" user identifier is expected to be split into GroupId "grp" and
                // UserId "ann".
                Assert.True(QualerexEvent.StudyArrived(uid, "P1", null).Add(IdentifierType.UserId, "grp|ann").Send());
                Assert.True(received.Wait(10000));
                Assert.StartsWith("POST {", received.Result);
                Assert.Contains($"\"StudyInstanceUid\":\"{uid}\"", received.Result);
                Assert.Contains("\"GroupId\":\"grp\"", received.Result);
                Assert.Contains("\"UserId\":\"ann\"", received.Result);
            }
        }

        [Fact]
        public void TransportFollowsTheSetting_UnknownValueGivesMock()
        {
            Init("Kafka");
            Assert.Equal("KafkaClient", QualerexEventsClient.ClientName);
            Assert.True(QualerexEvent.StudyArrived(uid, "P1", "ISS").Send());
            // Sent gives the messages recorded for a topic, which is taken from kafka_topic in
            // events.ini.
            Assert.Contains(KafkaQueue<string>.Sent("events-test"), m => m.Contains(uid));

            // The same reset as in the constructor is needed before a second Init in the same
            // test.
            QualerexEventsClient.DomainUnload(null, EventArgs.Empty);
            typeof(QualerexEventsClient).GetProperty("InitializationStatus").SetValue(null, InitializationStatus.Uninitialized);
            // "pigeon" names no known transport, so the client falls back to the mock.
            Init("pigeon");
            Assert.True(QualerexEventsClient.IsMock);
        }

        [Fact]
        public void RemoteKafkaRelaysEventsFromTheNamedPipe()
        {
            Init("RemoteKafka");
            using (var pipe = new NamedPipeClientStream(".", "EventsPipe_0", PipeDirection.Out))
            {
                pipe.Connect(5000);
                var writer = new StreamWriter(pipe) { AutoFlush = true };
                // The event spans two lines and ends with the end-of-event marker. The poll waits
                // up to 50 × 100 ms, 5 seconds, for the relay.
                writer.WriteLine("{\"from\":\"cpp\",");
                writer.WriteLine("\"uid\":\"" + uid + "\"}" + PipeEventsConstants.PIPE_END_OF_EVENT_STRING);
                for (int i = 0; i < 50 && !ClientToKafkaManager.Sent.Any(m => m.Contains(uid)); i++)
                    Thread.Sleep(100);
            }
            // The relayed text is expected to keep the newline between the two lines and to drop
            // the marker.
            Assert.Contains("{\"from\":\"cpp\",\n\"uid\":\"" + uid + "\"}", ClientToKafkaManager.Sent);
        }
    }
}
