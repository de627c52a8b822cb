/*
 * These tests check that a report's text is posted to the NLP service named in configuration and
 * that the service's reply comes back through the NLPResponseReceived event. Each test copies the
 * settings and initialises configuration and temp files from the copy. OpenReport then builds a
 * document manager for a sample study, and Process sends that document and waits for the reply.
 * The first test names a local HttpListener in system.xml and answers with fixed JSON; the second
 * names no address and expects FAIL. Both reset ComponentInfra and the settings folder in finally,
 * because that state outlives the test.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_nlp
{
    /// <summary>NLP alerts: the report text posted to the configured NLP service, its alerts read back.</summary>
    [Collection("CFG store")]
    public class NlpTests
    {
        const string StudyUID = "1.2.826.0.1.3680043.8.498.1001";

        /// <summary>
        /// Binding to port 0 makes the operating system pick an unused port. The probe is stopped
        /// right away so that the HttpListener below can take the same port.
        /// </summary>
        static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        // The report of the sample study, opened in a document manager over the editor stand-in,
        // is sent to the NLP service that configuration names (here a listener on this machine);
        // the service's alerts come back with the request's id.
        [Fact]
        public void ReportTextIsPostedAndTheServicesAlertsComeBack()
        {
            int port = FreePort();
            string settings = NewSettings("nlp");
            string system = Path.Combine(settings, "cfg", "system.xml");
            // The service address goes in just before the closing cfg tag and matches the
            // listener's prefix exactly, port included.
            File.WriteAllText(system, File.ReadAllText(system).Replace("</cfg>",
                "  <value path=\"applications\\mediprime\\reports\\nlp\\service_address\">http://127.0.0.1:" + port + "/nlp/</value>\n</cfg>"));
            // Configuration is read from the copied settings before OpenReport runs, because
            // OpenReport builds the editor configuration from it.
            global::Infra.ObjectFactory.InitCFG(settings, "mediprime", "host", "radiologist", "radiologists");
            global::Infra.TempFileManager.Instance.Init(Path.Combine(settings, "temp"));

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/nlp/");
            listener.Start();
            string posted = null;
            // The server thread handles exactly one request. GetContext blocks until the post
            // arrives, the body is kept in posted, and the fixed reply is written back.
            Thread server = new Thread(() =>
            {
                try
                {
                    HttpListenerContext context = listener.GetContext();
                    using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        posted = reader.ReadToEnd();
                    // The reply carries one alert and requestID "1", which are the values the
                    // assertions below compare against.
                    byte[] reply = Encoding.UTF8.GetBytes("{\"alerts\":[{\"alertReference\":\"r1\",\"alertSeverity\":\"WARNING\",\"alertType\":\"GENDER_MISMATCH\",\"comments\":[\"uterus in a male patient\"],\"isTurnedOn\":true,\"keywords\":[]}],\"requestID\":\"1\"}");
                    context.Response.ContentType = "application/json";
                    context.Response.ContentLength64 = reply.Length;
                    context.Response.OutputStream.Write(reply, 0, reply.Length);
                    // Closing the output stream completes the response. ContentLength64 was set
                    // beforehand to the reply's byte count.
                    context.Response.OutputStream.Close();
                }
                catch (Exception) { } // the listener was stopped
            }) { IsBackground = true };
            server.Start();
            try
            {
                global::REPEDIT.DocumentManager document = OpenReport(settings, "Uterus normal in size.");

                global::REPEDIT.NLUHelper nlu = new global::REPEDIT.NLUHelper(new UPLib.UP_ManagerClass());
                global::REPEDIT.NLPResponseEventArgs response = Process(nlu, document);

                // posted is written on the server thread. The server reads the body before it
                // replies, and Process waited for the reply, so the body is already there.
                Assert.Contains("\"reportText\":\"Uterus normal in size.", posted);
                // "Female" comes from PATIENTS_SEX "F", which OpenReport sets on the sample study.
                Assert.Contains("\"gender\":\"Female\"", posted);
                Assert.Equal(global::REPEDIT.NLPResponseCode.SUCCESS, response.StatusCode);
                Assert.Equal("1", response.Data.RequestID);
                global::REPEDIT.NLPAlert alert = Assert.Single(response.Data.Alerts);
                Assert.Equal("GENDER_MISMATCH", alert.AlertType);
                Assert.Equal("uterus in a male patient", Assert.Single(alert.Comments));
            }
            finally
            {
                // Abort stops the listener and unblocks a server thread still waiting in
                // GetContext. Join then waits up to five seconds for that thread to end.
                listener.Abort();
                server.Join(TimeSpan.FromSeconds(5));
                // ComponentInfra is a shared instance that OpenReport initialised with this test's
                // configuration, so it is cleared here before the other tests run.
                global::REPINFRA.ComponentInfra.Instance.Initialize(null, null, null, null);
                CFGLib.CFG_Store.SettingsFolder = null;
            }
        }

        // With no service address in configuration the request is not posted: the failure comes
        // back as a reply without alerts, and the request's slot is freed for the next one.
        [Fact]
        public void MissingServiceAddressComesBackAsAFailedReply()
        {
            string settings = NewSettings("nlp-noaddress");
            global::Infra.ObjectFactory.InitCFG(settings, "mediprime", "host", "radiologist", "radiologists");
            global::Infra.TempFileManager.Instance.Init(Path.Combine(settings, "temp"));
            try
            {
                global::REPEDIT.DocumentManager document = OpenReport(settings, "Uterus normal in size.");

                global::REPEDIT.NLUHelper nlu = new global::REPEDIT.NLUHelper(new UPLib.UP_ManagerClass());
                global::REPEDIT.NLPResponseEventArgs response = Process(nlu, document);

                Assert.Equal(global::REPEDIT.NLPResponseCode.FAIL, response.StatusCode);
                Assert.Empty(response.Data.Alerts);
                // The private counter is read by reflection. SpinWait polls it for up to 5000 ms,
                // since the slot may be freed only after the reply event has already fired.
                var inUse = typeof(global::REPEDIT.NLUHelper).GetField("m_numOfThreadsInUse", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                Assert.True(SpinWait.SpinUntil(() => (int)inUse.GetValue(nlu) == 0, 5000), "the request's slot is not freed");
            }
            finally
            {
                global::REPINFRA.ComponentInfra.Instance.Initialize(null, null, null, null);
                CFGLib.CFG_Store.SettingsFolder = null;
            }
        }

        // The document's report sent for processing, and the reply that comes back for it.
        static global::REPEDIT.NLPResponseEventArgs Process(global::REPEDIT.NLUHelper nlu, global::REPEDIT.DocumentManager document)
        {
            global::REPEDIT.NLPResponseEventArgs response = null;
            // The handler is attached before SendReportForProcessing, so a reply that arrives
            // quickly still sets the event. WaitOne fails the test after 20 seconds without one.
            ManualResetEvent received = new ManualResetEvent(false);
            nlu.NLPResponseReceived += (s, e) => { response = e; received.Set(); };
            Assert.True(nlu.SendReportForProcessing(document, document.Report));
            Assert.True(received.WaitOne(TimeSpan.FromSeconds(20)), "no NLP response");
            return response;
        }

        // The document manager of a new report of the sample patient's study, as the report
        // processing helper prepares it for the editor.
        static global::REPEDIT.DocumentManager OpenReport(string settings, string text)
        {
            global::Infra.IOD_MsgWrapper study = new global::Infra.IOD_MsgWrapper();
            study.SetTag("STUDY_INSTANCE_UID", StudyUID);
            study.SetTag("PATIENT_ID", "P0001");
            study.SetTag("PATIENTS_SEX", "F");
            study.SetTag("TAMAR_STUDY_BODY_PART", "PELVIS");
            WLLib.WL_SessionContext session = new WLLib.WL_SessionContext();
            session.SetPrimaryStudy(StudyUID, study.GetCore());
            session.CurrentStatus = "UNREAD";
            global::REPSTOR.ReportStorage storage = new global::REPSTOR.ReportStorage();
            storage.Init(new global::REPSTOR.ReportStorageConfiguration { ArchiveFolder = Path.Combine(settings, "nlp-archive") });
            global::REPINFRA.IEditorConfiguration configuration = new global::REPEDIT.EditorConfigurationBuilder().BuildEditorConfiguration(global::REPINFRA.ConfigurationUserRole.USER, "radiologist", "radiologists");

            // The helper steps below read the editor configuration from ComponentInfra, so it is
            // initialised first.
            global::REPINFRA.ComponentInfra.Instance.Initialize(configuration, null, null, null);
            global::REPEDIT.ReportProcessingHelper helper = new global::REPEDIT.ReportProcessingHelper(false, 5000);
            string error = null;
            // Each step's assertion passes the last error captured from ReportProcessingError, so
            // a failing step shows its reason code and exception.
            helper.ReportProcessingError += (s, e) => error = e.ErrorReasonCode + " " + e.Exception;
            global::REPCORE.ReportProcessingData data = helper.CreateReportProcessingData(new global::REPCORE.SessionContextWrapper(session), global::Infra.TransitionID.SIGN_TRNS);
            // The steps run in a fixed sequence: lock the session context, start the workflow
            // engine, load the procedure, and create a new report holding the given text. After
            // that come templates, linked studies and finally the document manager, each using the
            // data built by the steps before it.
            Assert.True(helper.LockSessionContext(data), error);
            Assert.True(helper.InitializeWorkflowEngine(data, session.WorkFlowPath, IntPtr.Zero), error);
            Assert.True(helper.LoadProcedure(data, storage), error);
            Assert.True(helper.CreateNewReport(data, storage, text), error);
            global::REPCORE.TemplateManagerBase templates = new global::REPCORE.TemplateManagerBase();
            templates.Init("mediprime", "radiologist", "radiologists", true);
            Assert.True(helper.InitializeTemplates(data, templates, null), error);
            global::REPCORE.MultipleAccessionsManagerBase accessions = new global::REPCORE.MultipleAccessionsManagerBase();
            accessions.Init(new global::REPCORE.CFGManager(), "radiologist", "radiologists");
            Assert.True(helper.LoadLinkedStudies(data, accessions, storage, global::REPINFRA.EditorMode.CreateNewReport), error);
            global::ReportTextEditor.TextEditor editor = new global::ReportTextEditor.TextEditor();
            // The text editor is initialised empty; the report's text reaches the document only
            // through CreateNewReport above.
            editor.Init(string.Empty, null, false, false, null);
            Assert.True(helper.InitializeDocumentManager(data, global::REPINFRA.EditorMode.CreateNewReport, editor, null, templates, string.Empty, null, "typing", (bool?)null,
                null, null, new global::REPCORE.SECMBManager(false), storage, new UPLib.UP_ManagerClass(), configuration));
            return (global::REPEDIT.DocumentManager)data.DocumentManager;
        }
    }
}
