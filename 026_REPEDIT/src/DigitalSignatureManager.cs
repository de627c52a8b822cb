/*
 * Drives smart-card signing of rendered reports through the card-signer calls of the active SECMB.
 * The constructor hooks the SECMB switch event and runs initialization, which reads user-profile
 * settings, asks whether card signing is enabled, initializes it, and loads the tag list and the
 * optional user-details blob. Sign wraps the private sign in an optional begin/end transaction
 * pair, and the batch methods let a caller bracket several Sign calls with one transaction. sign
 * builds one serialized tag dictionary per report, keyed by study instance UID, and sends them all
 * in one CardSignerSign call. It then writes the returned signature, container, types and card ID
 * back onto each report; a SECMB switch reruns initialization against the new active SECMB.
 */
namespace REPEDIT
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using REPCORE;
    using REPSTOR;
    using SECM_Bridge;
    using System.IO;
    using UILib;
    using Qualerex.Infra.LogMinfra.Replacement;
    using System.Runtime.Serialization.Formatters.Binary;
    using CFGLib;

    /// <summary>
    /// Holds per-user signing configuration loaded by init_digital_signature; each instance is
    /// bound to the SECMBManager and ReportingForm given to its constructor.
    /// </summary>
    public class DigitalSignatureManager
    {
        #region Constants

        /// <summary>
        /// Keys read from the dictionary that CardSignerSign returns. The card ID key stands alone,
        /// while the signed data, data type, container and container type keys are prefixed with a
        /// study instance UID and an underscore, e.g. UID 1.2.3 gives "1.2.3_SignedData".
        /// </summary>
        private const string CARD_OUTPUT_CARD_ID_KEY = "CardID";

        private const string CARD_OUTPUT_SIGNED_DATA_KEY = "SignedData";
        private const string CARD_OUTPUT_SIGNED_DATA_TYPE_KEY = "SignedDataType";

        private const string CARD_OUTPUT_SIGNED_CONTAINER_KEY = "SignedContainer";
        private const string CARD_OUTPUT_SIGNED_CONTAINER_TYPE_KEY = "SignedContainerType";

        /// <summary>
        /// Key under which the serialized user-details stream is added to the signing items, next
        /// to the per-study UID keys.
        /// </summary>
        private const string USER_DETAILS_KEY = "UserDetails";

        private const string USER_DETAILS_USER_ID_KEY = "UserID";
        private const string USER_DETAILS_USER_FIRST_NAME_KEY = "UserFirstName";
        private const string USER_DETAILS_USER_MIDDLE_NAME_KEY = "UserMiddleName";
        private const string USER_DETAILS_USER_LAST_NAME_KEY = "UserLastName";
        /// <summary>
        /// Format strings for per-external-application entries; {0} is the application key from the
        /// profile, so an application named X gives "UserExtApp-X-UserName" and
        /// "UserExtApp-X-Password".
        /// </summary>
        private const string USER_DETAILS_USER_EXT_APP_USER_KEY = "UserExtApp-{0}-UserName";
        private const string USER_DETAILS_USER_EXT_APP_PASSWORD_KEY = "UserExtApp-{0}-Password";

        /// <summary>
        /// Both flags are reset to false at the start of each init; the enabled flag comes from
        /// CardSignerIsEnabled, and the initialized flag is true only when CardSignerInit also
        /// succeeded.
        /// </summary>
        private bool m_digitalSignatureEnabled;
        private bool m_digitalSignatureIsItialized;
        #endregion

        #region Members
        
        // Members to init - C'tor params
        private SECMBManager m_SECMBManager;
        /// <summary>
        /// Passed to each CardSignerCallback created when a transaction begins.
        /// </summary>
        private ReportingForm m_ReportingForm;


        // Mambers to init - init_tags_for_sign
        private List<string> m_tagsListForSign = new List<string>();

        // Mambers to init - pass user details
        private bool m_bValidateContainerData;

        /// <summary>
        /// Read from the pass_user_details_on_sign profile value; when true, sign adds
        /// m_oUserDetailsMemoryStream under USER_DETAILS_KEY.
        /// </summary>
        private bool m_bPassUserDetailsOnSign;

        /// <summary>
        /// Built once per init by init_user_details and reused by reference on every sign call;
        /// null when user details are not passed.
        /// </summary>
        private MemoryStream m_oUserDetailsMemoryStream;

        #endregion

        /// <summary>
        /// constructor
        /// </summary>
        public DigitalSignatureManager(SECMBManager secmbManager, ReportingForm reportingForm)
        {
            // The manager is stored before init_digital_signature runs, because init reads
            // ActiveSECMB from it.
            m_SECMBManager = secmbManager;
            // A SECMB switch reruns the whole initialization, so the flags, tags and user details
            // follow the new active SECMB.
            m_SECMBManager.OnSECMBSwitch += new SECMBManager.SECMBEventHandler(m_SECMBManager_OnSECMBSwitch);
            m_ReportingForm = reportingForm;
            init_digital_signature();
        }

        /// <summary>
        /// Reflects only the last CardSignerIsEnabled answer; it can be true while CardSignerInit
        /// failed, so DigitalsignatureInitialized tells whether signing is ready.
        /// </summary>
        public bool DigitalSignatureEnabled
        {
            get
            {
                return m_digitalSignatureEnabled;
            }
        }

        public bool DigitalsignatureInitialized
        {
            get
            {
                return m_digitalSignatureIsItialized;
            }
        }

        /// <summary>
        /// Read from the security interface singleton on each access, not from state held by this
        /// manager.
        /// </summary>
        public bool AllowDigitalSignatureForOtherUsers
        {
            get
            {
                return Infra.SecurityInterface.Instance.AllowDigitalSignatureForOtherUsers;
            }
        }

        /// <summary>
        /// Asks the active SECMB on every read; if the call leaves the ref argument unchanged, the
        /// empty string is returned.
        /// </summary>
        public string CardID
        {
            get
            {
                string cardId = string.Empty;
                m_SECMBManager.ActiveSECMB.CardSignerGetCardId(ref cardId);

                return cardId;
            }
        }

        /// <summary>
        /// Reset to false by each begin_transaction and set from the callback's abort flag when the
        /// begin call fails, so callers can tell a user abort from an error.
        /// </summary>
        public bool DigitalSignatureAborted { get; set; }

        /// <summary>
        /// Wraps a single container in a one-item list so both overloads share the same path.
        /// </summary>
        public bool Sign(RenderedReportContainer renderedReportContainer, bool openTransaction)
        {
            List<RenderedReportContainer> renderedReportContainers = new List<RenderedReportContainer>();
            renderedReportContainers.Add(renderedReportContainer);
            return Sign(renderedReportContainers, openTransaction);
        }
        /// <summary>
        /// With openTransaction true, a begin/end pair brackets the signing and the result is true
        /// only if begin, sign and end all succeed; if begin fails, neither sign nor end runs. With
        /// openTransaction false no transaction is opened here.
        /// </summary>
        public bool Sign(List<RenderedReportContainer> renderedReportContainers, bool openTransaction)
        {
            Log.Debug(PackageID.REPEDIT, string.Format("Sign entered [openTransaction={0}]", openTransaction));
            bool transacionSuccess = true;
            bool bSignedSuccessfully = false;

            if (openTransaction)
            {
                transacionSuccess = begin_transaction();
            }

            if (transacionSuccess)
            {
                bSignedSuccessfully = sign(renderedReportContainers);
            }

            if (openTransaction && transacionSuccess)
            {
                // End runs even when sign failed, so a transaction opened by this call is closed
                // before returning.
                bool endTransactionSuccess = end_transaction();

                bSignedSuccessfully = bSignedSuccessfully && endTransactionSuccess;
            }
            Log.Debug(PackageID.REPEDIT, string.Format("Sign ended [signedSuccessfully={0}]", bSignedSuccessfully));

            return bSignedSuccessfully;
        }

        /// <summary>
        /// open a card signer transaction for signing several studies
        /// </summary>
        public bool BeginBatchSignTransaction()
        {
            return begin_transaction();
        }

        /// <summary>
        /// Closes the transaction opened by BeginBatchSignTransaction; returns false on a failed
        /// call or exception.
        /// </summary>
        public bool EndBatchSignTransaction()
        {
            return end_transaction();
        }
        #region don't call methods directly!
        //don't call methods directly!
        //don't call methods directly!
        //don't call methods directly!
        #region begin/end/sign transaction

        private bool begin_transaction()   //     <<<<<<<<<<<< to : DigitalSignature Begin>>>>>>>
        {
            Log.Debug(PackageID.REPEDIT, "begin_transaction entered");

            // Logs an error when initialization did not succeed, but the call goes on regardless.
            notify_if_not_initialized("begin_transaction");
        
            bool succrssfull = false;

            try
            {
                DigitalSignatureAborted = false;

                CardSignerCallback callback = new CardSignerCallback(m_ReportingForm);

				
                if (m_SECMBManager.ActiveSECMB.CardSignerBeginTransaction(callback))
                {
                    succrssfull = true;

                    Log.Debug(PackageID.REPEDIT, "CardSignerBeginTransaction succeeded");
                }
                else
                {
                    DigitalSignatureAborted = callback.callbackAborted;
                    if (DigitalSignatureAborted)
                    {
                        Log.Info(PackageID.REPEDIT, "CardSignerBeginTransaction aborted");
                    }
                    else
                    {
                        log_error(new Exception("CardSignerBeginTransaction failed"), "begin_transaction");
                    }
                }
            }
            catch (Exception ex)
            {
                log_error(ex, "begin_transaction");
            }

            return succrssfull;
        }

        /// <summary>
        /// Closes the card-signer transaction; a false result or an exception is logged with the
        /// SECM last error details and returned as false.
        /// </summary>
        private bool end_transaction()    //     <<<<<<<<<<<< to DigitalSignature End >>>>>>>
        {
            Log.Debug(PackageID.REPEDIT, "end_transaction entered");

            notify_if_not_initialized("end_transaction");

            bool succrssfull = false;

            try
            {
                if ( m_SECMBManager.ActiveSECMB.CardSignerEndTransaction())
                {
                    succrssfull = true;

                    Log.Debug(PackageID.REPEDIT, "CardSignerEndTransaction succeeded");
                }
                else
                {
                    log_error(new Exception("CardSignerEndTransaction failed"), "end_transaction");

                }

            }
            catch (Exception ex)
            {
                log_error(ex, "end_transaction");
            }

            return succrssfull;
        }

        //don't call methods directly!
        //don't call methods directly!
        //don't call methods directly!
        #region sign

        private bool sign(List<RenderedReportContainer> renderedReportContainers)
        {
            Log.Debug(PackageID.REPEDIT, "sign entered");

            notify_if_not_initialized("sign");

            try
            {
                // An empty list, an empty container or an entry without a report each abort the
                // whole call before anything is sent to the card.
                if (renderedReportContainers.Count == 0)
                {
                    throw new Exception("input renderedReportContainers is empty");
                }

                // Keyed by study instance UID; two reports with the same UID make Add throw, which
                // fails the whole call.
                Dictionary<string, MemoryStream> signingItems = new Dictionary<string, MemoryStream>();

                foreach (RenderedReportContainer renderedReportContainer in renderedReportContainers)
                {
                    if (renderedReportContainer.Count == 0)
                    {
                        throw new Exception("input renderedReportContainers.RenderedReportContainer is empty");
                    }
                    foreach (RenderedReport renderedReport in renderedReportContainer)
                    {
                        Report report = renderedReport.Report;
                        if (report == null)
                        {
                            throw new Exception("a report in the input renderedReportContainers.RenderedReportContainer was empty");
                        }

                        Dictionary<string, MemoryStream> reportTags = new Dictionary<string, MemoryStream>();

                        // Every configured tag gets an entry even when it has no value, so each
                        // report dictionary holds all keys of m_tagsListForSign.
                        foreach (string signTag in m_tagsListForSign)
                        {
                            byte[] data = null;

                            // OB tags are taken as raw bytes, other tags as the UTF-8 bytes of
                            // their string value; null, empty or RawData.Empty values fall through
                            // to an empty stream.
                            if (report.IsOBTag(signTag))
                            {
                                Infra.RawData dicomOBTagData = report.GetDicomOBTagData(signTag);
                                if (dicomOBTagData != null && dicomOBTagData != Infra.RawData.Empty)
                                {
                                    data = dicomOBTagData.GetBytes();
                                }
                            }
                            else
                            {
                                string tag = report.GetTag(signTag);
                                if( tag != null && tag.Length > 0)
                                {
                                    data = Encoding.UTF8.GetBytes(tag);
                                }
                            }

                            if (data != null)
                            {
                                reportTags.Add(signTag, new MemoryStream(data));
                                Log.Debug(PackageID.REPEDIT, "added tag for digital sign - tag name: " + signTag + " in study instance uid: " + report.GetTag("STUDY_INSTANCE_UID"));
                            }
                            else
                            {
                                reportTags.Add(signTag, new MemoryStream());
                                Log.Warning(PackageID.REPEDIT, "failed to fetch data for tag: " + signTag + " in study instance uid: " + report.GetTag("STUDY_INSTANCE_UID"));
                            }
                        }

                        // The per-report dictionary is binary-serialized into one stream; if
                        // serialization throws, serialize_to_stream returns null and that null is
                        // what gets added.
                        signingItems.Add(report.GetTag("STUDY_INSTANCE_UID"), serialize_to_stream(reportTags));
                    }
                }

                if (m_bPassUserDetailsOnSign)
                {
                    signingItems.Add(USER_DETAILS_KEY, m_oUserDetailsMemoryStream);
                }

                Dictionary<string, MemoryStream> signedItems = new Dictionary<string, MemoryStream>();

                // signedItems is passed by ref, so the card side may replace it; a null
                // replacement is treated as failure.
                if (m_SECMBManager.ActiveSECMB.CardSignerSign(signingItems, ref signedItems))
                {
                    if (signedItems == null)
                    {
                        throw new Exception("empty signed dictionary was received");
                    }

                    string cardId = string.Empty;

                    MemoryStream cardIdStream;
                    MemoryStream stream;
                    MemoryStream containerStream;
                    MemoryStream containerTypeStream;
                    // The card ID is read as text from the start of its stream; if it is missing,
                    // signing continues and every report gets an empty card ID.
                    if (signedItems.TryGetValue(CARD_OUTPUT_CARD_ID_KEY, out cardIdStream) && cardIdStream != null)
                    {
                        cardIdStream.Position = 0;
                        cardId =  new StreamReader(cardIdStream).ReadToEnd();

                    }
                    else
                    {
                        Log.Error(PackageID.REPEDIT, "failed to get card id");
                    }

                    foreach (RenderedReportContainer renderedReportContainer in renderedReportContainers)
                    {
                        foreach (RenderedReport renderedReport in renderedReportContainer)
                        {
                            Report report = renderedReport.Report;
                            // Signed data is mandatory: a missing, null or zero-length stream
                            // throws and fails the call, while reports earlier in the loop stay
                            // updated.
                            if (signedItems.TryGetValue(report.GetTag("STUDY_INSTANCE_UID") + "_" + CARD_OUTPUT_SIGNED_DATA_KEY, out stream) && stream != null && stream.Length > 0)
                            {
                                report.DigitallySignedReportData = new Infra.RawData(stream.ToArray());
                            }
                            else
                            {
                                throw new Exception("empty digitally signed data was received for study instance uid : " + report.GetTag("STUDY_INSTANCE_UID"));
                            }

                            MemoryStream signedDataTypeStream;
                            // The data type is optional; when it is missing, the report keeps its
                            // previous DigitallySignedReportDataType, unlike the container type,
                            // which is reset to empty.
                            if (signedItems.TryGetValue(report.GetTag("STUDY_INSTANCE_UID") + "_" + CARD_OUTPUT_SIGNED_DATA_TYPE_KEY, out signedDataTypeStream) && signedDataTypeStream != null)
                            {
                                signedDataTypeStream.Position = 0;
                                StreamReader sr = new StreamReader(signedDataTypeStream);
                                report.DigitallySignedReportDataType = sr.ReadToEnd();
                            }
                            else
                            {
                                Log.Warning(PackageID.REPEDIT, "failed to get signed data type for study instance uid : " + report.GetTag("STUDY_INSTANCE_UID"));
                            }


                            // A missing or empty container throws only when
                            // validate_container_data is 1 in the profile; otherwise the report
                            // gets an empty RawData and a warning is logged.
                            if (signedItems.TryGetValue(report.GetTag("STUDY_INSTANCE_UID") + "_" + CARD_OUTPUT_SIGNED_CONTAINER_KEY, out containerStream) && containerStream != null && containerStream.Length > 0)
                            {
                                report.DigitallySignedReportContainer = new Infra.RawData(containerStream.ToArray());
                            }
                            else
                            {
                                if (m_bValidateContainerData)
                                {
                                    throw new Exception("empty digitally signed container was received for study instance uid : " + report.GetTag("STUDY_INSTANCE_UID"));
                                }
                                else
                                {
                                    report.DigitallySignedReportContainer = new Infra.RawData();
                                    Log.Warning(PackageID.REPEDIT, "empty digitally signed container was received for study instance uid : " + report.GetTag("STUDY_INSTANCE_UID"));
                                }
                            }

                            if (signedItems.TryGetValue(report.GetTag("STUDY_INSTANCE_UID") + "_" + CARD_OUTPUT_SIGNED_CONTAINER_TYPE_KEY, out containerTypeStream) && containerTypeStream != null)
                            {
                                containerTypeStream.Position = 0;
                                StreamReader sr = new StreamReader(containerTypeStream);
                                report.DigitallySignedReportContainerType = sr.ReadToEnd();
                            }
                            else
                            {
                                report.DigitallySignedReportContainerType = string.Empty;
                                Log.Warning(PackageID.REPEDIT, "failed to get signed container type for study instance uid : " + report.GetTag("STUDY_INSTANCE_UID"));
                            }

                            // Set after all four fields, so SetHasDigitalSignature is reached only
                            // when the signed data and, if validated, the container were found.
                            report.DigitalSignCardID = cardId;
                            report.SetHasDigitalSignature();
                        }
					}
                }
                else
                {
                    throw new Exception("CardSignerSign failed");
                }
            }
            catch (Exception ex)
            {
                log_error(ex, "sign");
                return false;
            }


            Log.Debug(PackageID.REPEDIT, "sign complete");

            return true;
        }


        /// <summary>
        /// Rewinds first, since a stream just written by serialize_to_stream is positioned at its
        /// end; any failure, including a payload of another type, yields null.
        /// </summary>
        private Dictionary<string, MemoryStream> deserialize_from_stream(MemoryStream stream)
        {
            try
            {
                BinaryFormatter formatter = new BinaryFormatter();
                stream.Seek(0, SeekOrigin.Begin);
                return (Dictionary<string, MemoryStream>)formatter.Deserialize(stream);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Binary-serializes the dictionary into a new stream and returns it positioned after the
        /// written data, or null if serialization throws.
        /// </summary>
        private MemoryStream serialize_to_stream(Dictionary<string, MemoryStream> dictionary)
        {
            try
            {
                MemoryStream stream = new MemoryStream();
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, dictionary);
                return stream;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// String overload used for the user-detail fields, so the outer user-details dictionary
        /// holds one serialized stream per value.
        /// </summary>
        private MemoryStream serialize_to_stream(string str)
        {
            try
            {
                MemoryStream stream = new MemoryStream();
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, str);
                return stream;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region inits
        /// <summary>
        /// Reloads signing state from the active SECMB and the profile of its logged-in user. Tags
        /// and user details are loaded only when the card signer is both enabled and initialized;
        /// otherwise they keep the values of any earlier init. Failures inside the try are logged
        /// rather than thrown.
        /// </summary>
        private void init_digital_signature()
        {
            Log.Debug(PackageID.REPEDIT, "init_digital_signature entered");

            UPLib.UP_Manager upManager = new UPLib.UP_ManagerClass();
            upManager.InitializeUPWithParams(m_SECMBManager.ActiveSECMB.UserDetails.LoginName, m_SECMBManager.ActiveSECMB.UserDetails.GroupName);

            // Read before the try, so it is refreshed even when signing is disabled; only the
            // value 1 turns validation on.
            m_bValidateContainerData = upManager.get_DefaultIntValue("reports\\digital_signature\\validate_container_data", 0) == 1;

            m_digitalSignatureEnabled = false;
            m_digitalSignatureIsItialized = false;

            try
            {
                // Assignment inside the condition: the enabled flag is stored and tested in one
                // step.
                if (m_digitalSignatureEnabled = m_SECMBManager.ActiveSECMB.CardSignerIsEnabled())
                {
                    m_digitalSignatureIsItialized = m_SECMBManager.ActiveSECMB.CardSignerInit();
                    if (m_digitalSignatureIsItialized)
                    {
                        init_tags_for_sign();
                        init_user_details();
                    }
                    else
                    {
                        throw new Exception("Failed to initialized Digital Signature");
                    }
                }
            }
            catch (Exception ex)
            {
                log_error(ex, "init_digital_signature");
            }
        
            Log.Debug(PackageID.REPEDIT, string.Format("init_digital_signature ended, m_digitalSignatureIsItialized={0}, m_digitalSignatureEnabled={1} ", m_digitalSignatureIsItialized, m_digitalSignatureEnabled));

            
        }

        /// <summary>
        /// Rebuilds the tag list from the key names of the sign_tags profile subtree, upper-cased,
        /// e.g. key abc becomes ABC; null subtrees and empty keys are skipped. An empty result is
        /// only logged, and sign then sends reports with no tag entries.
        /// </summary>
        private void init_tags_for_sign()
        {
            Log.Debug(PackageID.REPEDIT, "init_tags_for_sign entered");

            m_tagsListForSign = new List<string>();
            UPLib.UP_Manager upManager = new UPLib.UP_ManagerClass();
            upManager.InitializeUPWithParams(m_SECMBManager.ActiveSECMB.UserDetails.LoginName, m_SECMBManager.ActiveSECMB.UserDetails.GroupName);

            CFG_ITree signTagsTree = upManager.get_SubTree(@"reports\digital_signature\sign_tags");
            if (signTagsTree != null)
            {
                int count = signTagsTree.get_SubTreeNum(string.Empty);
                for (int index = 0; index < count; index++)
                {
                    CFG_ITree tagTree = signTagsTree.get_SubTrees(string.Empty, index);

                    if (tagTree != null)
                    {
                        string key = tagTree.KeyName;

                        if (!string.IsNullOrEmpty(key))
                        {
                            Log.Debug(PackageID.REPEDIT, "init_tags_for_sign found tag for sign - " + key.ToUpper());

                            m_tagsListForSign.Add(key.ToUpper());
                        }
                    }
                }
            }

            if (m_tagsListForSign.Count < 1)
            {
                Log.Error(PackageID.REPEDIT, "failed to init tags list for digital sign");
            }

            Log.Debug(PackageID.REPEDIT, "init_tags_for_sign ended");
        }

        /// <summary>
        /// When pass_user_details_on_sign is set, serializes the login and name fields plus a user
        /// name and password for each external application listed in the profile that also appears
        /// in the user's t3rdPartyMap. Applications missing from the map, or with a null mapping,
        /// add nothing.
        /// </summary>
        private void init_user_details()
        {
            Log.Debug(PackageID.REPEDIT, "init_user_details entered");

            UPLib.UP_Manager upManager = new UPLib.UP_ManagerClass();
            upManager.InitializeUPWithParams(m_SECMBManager.ActiveSECMB.UserDetails.LoginName, m_SECMBManager.ActiveSECMB.UserDetails.GroupName);

            // Convert.ToBoolean treats any non-zero value as true, unlike validate_container_data,
            // which requires exactly 1.
            m_bPassUserDetailsOnSign = Convert.ToBoolean(upManager.get_DefaultIntValue(@"reports\digital_signature\pass_user_details_on_sign", 0));
            Log.Debug(PackageID.REPEDIT, "init_user_details m_bPassUserDetailsOnSign = " + m_bPassUserDetailsOnSign.ToString());

            if (m_bPassUserDetailsOnSign)
            {
                Dictionary<string, MemoryStream> dictionaryToAdd = new Dictionary<string, MemoryStream>();

                dictionaryToAdd.Add(USER_DETAILS_USER_ID_KEY, serialize_to_stream(m_SECMBManager.ActiveSECMB.UserDetails.LoginName));
                dictionaryToAdd.Add(USER_DETAILS_USER_FIRST_NAME_KEY, serialize_to_stream(m_SECMBManager.ActiveSECMB.UserDetails.FirstName));
                dictionaryToAdd.Add(USER_DETAILS_USER_MIDDLE_NAME_KEY, serialize_to_stream(m_SECMBManager.ActiveSECMB.UserDetails.MiddleName));
                dictionaryToAdd.Add(USER_DETAILS_USER_LAST_NAME_KEY, serialize_to_stream(m_SECMBManager.ActiveSECMB.UserDetails.LastName));

                CFG_ITree externalApplicationsTree = upManager.get_SubTree(@"reports\digital_signature\external_applications");
                if (externalApplicationsTree != null)
                {
                    int count = externalApplicationsTree.get_SubTreeNum(string.Empty);
                    for (int index = 0; index < count; index++)
                    {
                        CFG_ITree tagTree = externalApplicationsTree.get_SubTrees(string.Empty, index);

                        if (tagTree != null)
                        {
                            string key = tagTree.KeyName;

                            if (!string.IsNullOrEmpty(key))
                            {
                                if (m_SECMBManager.ActiveSECMB.UserDetails.t3rdPartyMap.ContainsKey(key))
                                {
                                    Log.Debug(PackageID.REPEDIT, "init_user_details found external application - " + key);

                                    Tuple<string, string> mapping = m_SECMBManager.ActiveSECMB.UserDetails.t3rdPartyMap[key];
                                    if( mapping != null)
                                    {
                                        // Two profile keys that are equal make Add throw; with no
                                        // catch here, the exception reaches the handler in
                                        // init_digital_signature and is logged there.
                                        string tmpKey = string.Format(USER_DETAILS_USER_EXT_APP_USER_KEY, key);
                                        dictionaryToAdd.Add(tmpKey, serialize_to_stream(mapping.Item1));
                                        tmpKey = string.Format(USER_DETAILS_USER_EXT_APP_PASSWORD_KEY, key); ;
                                        dictionaryToAdd.Add(tmpKey, serialize_to_stream(mapping.Item2));
                                    }
                                }
                                else
                                {
                                    Log.Debug(PackageID.REPEDIT, string.Format("init_user_details external application name {0} is not configured for the current user.", key));
                                }
                            }
                        }
                    }
                }

                m_oUserDetailsMemoryStream = serialize_to_stream(dictionaryToAdd);
            }
            else
            {
                m_oUserDetailsMemoryStream = null;
            }

            Log.Debug(PackageID.REPEDIT, "init_user_details ended");
        }
        #endregion

        /// <summary>
        /// Adds the active SECMB's last error details to the log entry; with no manager, SECMB or
        /// error context, the details part stays empty.
        /// </summary>
        private void log_error(Exception ex, string method)
        {
            string errorDetails = string.Empty;

            if (m_SECMBManager != null && m_SECMBManager.ActiveSECMB != null)
            {
                ErrorContextWrapper errorContext = m_SECMBManager.ActiveSECMB.GetLastError();

                if (errorContext != null)
                {
                    errorDetails = errorContext.Details();
                }
            }

            string errorMessage = string.Format("Failed to {0}, SECM last error details: {1}", method, errorDetails);
            Log.Error(PackageID.REPEDIT, errorMessage, ex);
        }

        /// <summary>
        /// Called at the top of begin_transaction, end_transaction and sign; it only logs.
        /// </summary>
        private void notify_if_not_initialized(string method)
        {
            if (!m_digitalSignatureIsItialized)
            {
                string errorMessegae = string.Format(@"Error: try to run ""{0}"" when digital signature was not initialized", method);
                Log.Error(PackageID.REPEDIT, errorMessegae);
            }
        }

        /// <summary>
        /// The isOnPrimarySECMB flag is not read; any switch triggers a full reinitialization.
        /// </summary>
        private void m_SECMBManager_OnSECMBSwitch(bool isOnPrimarySECMB)
        {
            init_digital_signature();
        }
        #endregion
        #endregion


    }

}
