/*
 * Sends the current report text to a configured HTTP service for language analysis and hands the
 * returned alerts back to subscribers. SendReportForProcessing builds a request from report tags
 * and text, counts it against a concurrency limit and queues T_SendProcessingRequest on the thread
 * pool. That worker posts JSON, parses the reply and calls NLPRespond_Received, which raises
 * NLPResponseReceived only for the newest request ID. The last sent text and last received alerts
 * are kept between calls and sent with the next request. A timer built from configuration is
 * switched on and off by the session methods, and static helpers map alert severities and types to
 * images and localized text.
 */
using Qualerex.Infra.LogMinfra.Replacement;
using CFGLib;
using LNGM;
using REPEDIT.Properties;
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace REPEDIT
{
    public class NLUHelper
    {
        /// <summary>
        /// Backed by a static field, so every constructed instance overwrites the value seen by all
        /// callers; defaults to 20 when no configuration is read.
        /// </summary>
        public static int FindTextOffset { get => m_nFindTextOffset; }

        public event EventHandler<NLPResponseEventArgs> NLPResponseReceived;

        public Timer NLUTimer { get => m_NLUTimer; }

        private int m_nMaxConcurrentThreads;
        private int m_nTimerInterval;
        /// <summary>
        /// Raised before a request is queued and lowered by the worker on each exit path;
        /// SendReportForProcessing compares it with m_nMaxConcurrentThreads.
        /// </summary>
        private int m_numOfThreadsInUse;

        /// <summary>
        /// Holds the ID of the newest request sent and is raised again by accepted responses;
        /// responses with a smaller ID are dropped.
        /// </summary>
        private int m_nLastRequestID;
        private static int m_nFindTextOffset = 20;

        private string m_strServiceAddress;

        /// <summary>
        /// Text of the last report sent, compared with the current text to skip unchanged reports
        /// and sent as PreviousReportText.
        /// </summary>
        private string m_prevRepText;
        /// <summary>
        /// Alerts from the last response, or the empty array from a simulated or failed response,
        /// sent back as PreviousAlerts.
        /// </summary>
        private NLPAlert[] m_prevAlerts;

        private Timer m_NLUTimer;

        public NLUHelper(CFG_ITree up)
        {
            // Get NLP config values
            m_nMaxConcurrentThreads = 1;
            m_strServiceAddress = string.Empty;
            m_prevRepText = "";
            m_prevAlerts = new NLPAlert[0];

            // Each value read here falls back to the value already in the field. m_nTimerInterval
            // has no earlier assignment, so without configuration it stays 0 and no timer is
            // created.
            m_nMaxConcurrentThreads = up.get_DefaultIntValue("reports\\nlp\\max_concurrent_threads", m_nMaxConcurrentThreads);
            m_nTimerInterval = up.get_DefaultIntValue("reports\\nlp\\request_timer_interval", m_nTimerInterval);
            m_nFindTextOffset = up.get_DefaultIntValue("reports\\nlp\\find_text_offset", m_nFindTextOffset);
            m_strServiceAddress = up.get_DefaultValue("reports\\nlp\\service_address", m_strServiceAddress);
            Log.Debug(PackageID.REPEDIT, $"read NLP configuration: service_address <{m_strServiceAddress}>, request_timer_interval <{m_nTimerInterval}>, " +
                $"max_concurrent_threads <{m_nMaxConcurrentThreads}>, find_text_offset <{m_nFindTextOffset}>");

            if(m_nTimerInterval > 0)
            {
                m_NLUTimer = new Timer();
                m_NLUTimer.Enabled = false;
                // The configured interval is in seconds, so 3 becomes 3000 milliseconds.
                m_NLUTimer.Interval = m_nTimerInterval * 1000;
                Log.Debug(PackageID.REPEDIT, $"NLU timer timer created");
            }
        }

        /// <summary>
        /// Replaces any timer built by the constructor with one that is already enabled, using 5
        /// seconds when no positive interval was configured.
        /// </summary>
        public void CreateNLUTimer()
        {
            m_NLUTimer = new Timer();
            m_NLUTimer.Enabled = true;
            m_NLUTimer.Interval = (m_nTimerInterval > 0) ? (m_nTimerInterval * 1000) : 5000;
        }

        /// <summary>
        /// Runs on a thread-pool thread, so the completion handler and the NLPResponseReceived
        /// subscribers it reaches also run off the UI thread.
        /// </summary>
        private void T_SendProcessingRequest(object obj)
        {
            NLPRequest request = obj as NLPRequest;

            // Blank text gets an empty success response without any network call; the counter must
            // still be lowered here because this path returns before the shared decrement at the
            // end.
            if (string.IsNullOrWhiteSpace(request.Data.ReportText))
            {
                Log.Debug(PackageID.REPEDIT, "Document text is empty. Simulating 0 alerts response without sending the request to server.\n");
                SendZeroAlertsResponse(request);
                Interlocked.Decrement(ref m_numOfThreadsInUse);
                return;
            }

            // Pool threads are reused and a thread's name can only be set once, so the name is set
            // only the first time a thread runs this.
            if (Thread.CurrentThread.Name == null)
                Thread.CurrentThread.Name = "NLP request " + m_numOfThreadsInUse;

            string requestString = SerializeJson(request.Data);

            try
            {
                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(m_strServiceAddress);
                httpRequest.ContentType = "application/json; charset=UTF-8";
                httpRequest.Accept = "application/json";
                httpRequest.Method = "POST";

                using (StreamWriter httpRequestWriter = new StreamWriter(httpRequest.GetRequestStream()))
                {
                    Log.Debug(PackageID.REPEDIT, $"(NLP) Sending JSON string to server, requestID = {request.Data.RequestID}");

                    httpRequestWriter.Write(requestString);
                    httpRequestWriter.Flush();
                    httpRequestWriter.Close();

                    // When the status is not OK or the content length is not positive, no response
                    // is passed on for this request.
                    HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                    if (httpResponse.StatusCode == HttpStatusCode.OK && httpResponse.ContentLength > 0)
                    {
                        using (StreamReader httpResponseReader = new StreamReader(httpResponse.GetResponseStream()))
                        {
                            NLPResponseData dataResponse = DeserializeJson<NLPResponseData>(
                                httpResponseReader.ReadToEnd());

                            Log.Debug(PackageID.REPEDIT, $"(NLP) Received JSON response from server <{m_strServiceAddress}>, responseID = {dataResponse.RequestID}, number of alerts = {dataResponse.Alerts.Length}");

                            // Stored before the handler runs, so the next request carries these
                            // alerts even if the response is later dropped as stale.
                            m_prevAlerts = dataResponse.Alerts;
                            NLPResponseEventArgs response = new NLPResponseEventArgs()
                            {
                                Data = dataResponse,
                                StatusCode = NLPResponseCode.SUCCESS,
                                ErrorCode = string.Empty,
                                DocumentMgr = request.DocumentMgr
                            };

                            request.CompletionHandler.Invoke(this, response);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, ex.Message);
                // Any failure while sending or parsing is reported as an empty alert list with
                // FAIL and the exception message, so subscribers still get an answer.
                SendZeroAlertsResponse(request, NLPResponseCode.FAIL, ex.Message);
            }

            // Reached after both success and failure, keeping the in-use count in step with the
            // increment in SendReportForProcessing.
            Interlocked.Decrement(ref m_numOfThreadsInUse);
        }

        /// <summary>
        /// The response takes the current m_nLastRequestID instead of the request's own ID, so it
        /// always passes the staleness check in NLPRespond_Received.
        /// </summary>
        private void SendZeroAlertsResponse(NLPRequest request, NLPResponseCode statusCode = NLPResponseCode.SUCCESS, string errorCode = "")
        {
            NLPResponseData dataResponse = new NLPResponseData()
            {
                Alerts = new NLPAlert[] { },
                RequestID = m_nLastRequestID.ToString()
            };

            m_prevAlerts = dataResponse.Alerts;
            NLPResponseEventArgs response = new NLPResponseEventArgs()
            {
                Data = dataResponse,
                StatusCode = statusCode,
                ErrorCode = errorCode,
                DocumentMgr = request.DocumentMgr
            };

            request.CompletionHandler.Invoke(this, response);
        }

        private void NLPRespond_Received(object sender, EventArgs e)
        {
            NLPResponseEventArgs response = (e as NLPResponseEventArgs);
            // Request IDs are the decimal strings made in SendReportForProcessing. If requests 5
            // and 6 are both sent, m_nLastRequestID is 6, so a late reply for 5 is dropped and the
            // reply for 6 is raised.
            int requestID = int.Parse(response.Data.RequestID);

            // With no subscriber attached, the response is discarded and m_nLastRequestID is left
            // unchanged.
            if (NLPResponseReceived != null && requestID >= m_nLastRequestID)
            {
                m_nLastRequestID = requestID;
                NLPResponseReceived(sender, response);
            }
        }

        public bool SendReportForProcessing(DocumentManager Document, REPSTOR.Report Order, bool bForce = false)
        {
            // When the quota is reached the report is not sent, yet the method still returns true;
            // false is returned only for unchanged text.
            if (m_numOfThreadsInUse < m_nMaxConcurrentThreads)
            {
                if (Document != null)
                {
                    string currRepText = Document.Document.Text;

                    /// If not forcing request, check document text hasn't changed since last request
                    if(!bForce && m_prevRepText == currRepText)
                    {
                        Log.Debug(PackageID.REPEDIT, "Document text is did not change since last request to server. New request will not be sent.\n");
                        return false;
                    }

                    string bodyPart = Document.Report.GetTag("TAMAR_STUDY_BODY_PART");
                    // Our service expects some body part even if we don't really know which one, so send "unknown"
                    if (bodyPart.Length == 0) bodyPart = "unknown";

                    string exam = Order.GetTag("REQUESTED_PROCEDURE_DESCRIPTION");

                    NLPRequestData dataRequest = new NLPRequestData()
                    {
                        Gender = Document.Report.GetTag("PATIENTS_SEX") == "F" ? "Female" : "Male",
                        BodyPart = bodyPart,
                        PatientName = Document.Report.GetTag("PATIENTS_NAME"),
                        StudyUID = Document.Report.GetTag("STUDY_INSTANCE_UID"),
                        ReportText = currRepText,
                        PreviousReportText = m_prevRepText,
                        PreviousAlerts = m_prevAlerts,
                        RequestID = $"{++m_nLastRequestID}"
                    };

                    // Saved before the request completes, so an identical text is skipped next
                    // time even if this request fails, unless bForce is set.
                    m_prevRepText = currRepText;

                    NLPRequest request = new NLPRequest()
                    {
                        Data = dataRequest,
                        DocumentMgr = Document,
                        CompletionHandler = NLPRespond_Received
                    };

                    // Counted before queuing so that a second call made before the worker starts
                    // already sees this request.
                    Interlocked.Increment(ref m_numOfThreadsInUse);
                    ThreadPool.QueueUserWorkItem(T_SendProcessingRequest, request);
                }
            }
            else
            {
                Log.Debug(PackageID.REPEDIT, "NLP processing request will not be sent, maximum quota has been reached");
            }

            return true;
        }

        public void NewSession()
        {
            // Does nothing when no timer exists, that is, when the interval is 0 and
            // CreateNLUTimer was never called.
            if(m_NLUTimer != null)
                m_NLUTimer.Enabled = true;
        }

        public void Dismiss()
        {
            if (m_NLUTimer != null)
                m_NLUTimer.Enabled = false;
        }

        public void Confirm()
        {
            if (m_NLUTimer != null)
                m_NLUTimer.Enabled = false;
        }

        /// <summary>
        /// obj must not be null, since its runtime type picks the serializer. The bytes written by
        /// the serializer are decoded as UTF-8.
        /// </summary>
        public static string SerializeJson<T>(T obj)
        {
            string strSerialized;
            using (MemoryStream serializeStream = new MemoryStream())
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType());
                serializer.WriteObject(serializeStream, obj);
                strSerialized = Encoding.UTF8.GetString(serializeStream.ToArray());
            }
            return strSerialized;
        }

        public static T DeserializeJson<T>(string json)
        {
            // T must have a public parameterless constructor. This instance only supplies the type
            // for the serializer and is replaced by the parsed object.
            T obj = Activator.CreateInstance<T>();
            using (MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(json)))
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType());
                ms.Position = 0;
                obj = (T)serializer.ReadObject(ms);
            }
            return obj;
        }

        public static Bitmap GetTopSeverityImage(NLPResponseData data = null)
        {
            // Show V if no alerts were returned
            if(data == null || data.Alerts.Length == 0)
            {
                return Resources.ok;
            }

            // Figure out top alert severity and return proper image
            NLPAlertSeverity topSeverity = NLPAlertSeverity.UNSPECIFIED;
            foreach (NLPAlert alert in data.Alerts)
            {
                if(Enum.TryParse(alert.AlertSeverity, out NLPAlertSeverity alertSeverity))
                {
                    if (alertSeverity < topSeverity) topSeverity = alertSeverity;
                    
                }
            }

            return GetSeverityImage(topSeverity);
        }

        /// <summary>
        /// Severities not matched below return null.
        /// </summary>
        public static Bitmap GetSeverityImage(NLPAlertSeverity severity)
        {
            Bitmap img = null;

            if (severity == NLPAlertSeverity.UNSPECIFIED || severity == NLPAlertSeverity.SEVERE
                || severity == NLPAlertSeverity.CRITICAL || severity == NLPAlertSeverity.ERROR)
            {
                img = Resources.error;
            }
            else if (severity == NLPAlertSeverity.WARNING)
            {
                img = Resources.warning;
            }
            else if (severity == NLPAlertSeverity.NOTICE || severity == NLPAlertSeverity.INFORMATION)
            {
                img = Resources.info;
            }
            else if (severity == NLPAlertSeverity.DEBUG)
            {
                img = Resources.debug;
            }

            return img;
        }

        /// <summary>
        /// Alert types other than the three handled here return null.
        /// </summary>
        public static Bitmap GetAlertTypeImage(NLPAlertType type)
        {
            Bitmap img = null;

            switch(type)
            {
                case NLPAlertType.BODY_PART_MISMATCH:
                    img = Resources.body_part;
                    break;
                case NLPAlertType.GENDER_MISMATCH:
                    img = Resources.gender;
                    break;
                case NLPAlertType.CRITICAL_RESULT:
                    img = Resources.crn;
                    break;
            }

            return img;
        }

        public static string GetAlertType(NLPAlertType type)
        {
            // Starts from the localized unknown text, which is returned for any type not matched
            // by the switch.
            string str = LanguageSupport.Instance.GetGeneralString("IDS_REP_ALERT_TYPE_UNKNOWN");

            switch (type)
            {
                case NLPAlertType.BODY_PART_MISMATCH:
                    str = LanguageSupport.Instance.GetGeneralString("IDS_REP_ALERT_TYPE_BODY_PART");
                    break;
                case NLPAlertType.GENDER_MISMATCH:
                    str = LanguageSupport.Instance.GetGeneralString("IDS_REP_ALERT_TYPE_GENDER");
                    break;
                case NLPAlertType.CRITICAL_RESULT:
                    str = LanguageSupport.Instance.GetGeneralString("IDS_REP_ALERT_TYPE_CRITICAL");
                    break;
            }

            return str;
        }
    }
}
