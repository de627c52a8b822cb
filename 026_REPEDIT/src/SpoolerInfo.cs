/*
 * Defines the stored metadata for spooled report transactions and for their recovery, plus two
 * exception types for a locked or unsynced transaction. Each of the three metadata classes stamps
 * the format version from SpoolerInfo into new instances and writes every field under a
 * class-prefixed name in GetObjectData. Each reads those fields back in a protected constructor.
 * SpoolTransactionMetaData and RecoveryMetaData consult the stored version there to decide which
 * later-added fields to expect. Every class saves and loads itself as SOAP through
 * SerializationHelper: Serialize reports a Status, and Deserialize returns null when nothing of
 * the right type is read. SpoolTransactionMetaData also tracks retries, alert state, a grace
 * period and linked-study info.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Globalization;

using UPLib;
using Infra;
using REPINFRA;

namespace REPEDIT
{
    /// <summary>
    /// General info on the spooler.
    /// </summary>
    public class SpoolerInfo
    {
        /// <summary>
        /// Current format version, stamped into every new metadata object through field
        /// initializers and written out with it. IsEqualOrAboveVersion compares a stored pair
        /// against literals of this same shape, so a newer version must compare greater as text
        /// than the older ones.
        /// </summary>
        internal static String MajorVersion = "mp_11.4";
        internal static String MinorVersion = "0.5";
    }

    /// <summary>
    /// Exception thrown when transaction lock is held by another process.
    /// </summary>
    public class SpoolTransactionLockedException : Exception
    {
        public SpoolTransactionLockedException(String message)
            : base(message)
        {
        }

        public SpoolTransactionLockedException(String message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Exception thrown when the transaction could not be synced to remote server.
    /// </summary>
    public class SpoolTransactionNotSyncedException : Exception
    {
        public SpoolTransactionNotSyncedException(String message)
            : base(message)
        {
        }

        public SpoolTransactionNotSyncedException(String message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Holds data about a transaction.
    /// </summary>
    [Serializable]
    public class SpoolTransactionMetaData : ISerializable
    {
        /// <summary>
        /// Leaves the field defaults: empty strings, zero retries, m_lastRetry and m_CreationTime
        /// at DateTime.MinValue, a grace period of 0, a blank linked-study record and a null
        /// m_cfgPathExtension.
        /// </summary>
        public SpoolTransactionMetaData()
        {
        }

        /// <summary>
        /// Retry count, retry time, stage and the notification and alert flags are not parameters;
        /// they start from their field defaults and change later through the properties and retry
        /// methods.
        /// </summary>
        public SpoolTransactionMetaData(String method, String user, String speech_user, String group, String accessionNumber, String cfgPathExtension, Boolean bTransactionEncrypted, Int32 iGracePeriod, DateTime CreationTime, Boolean bApplyColorCoding, LinkedStudiesInfo linkedStudyInfo)
        {
            m_method = method;
            m_user = user;
            m_speechUser = speech_user;
            m_group = group;
            m_accessionNumber = accessionNumber;
            m_cfgPathExtension = cfgPathExtension;
            m_bTransactionEncrypted = bTransactionEncrypted;
            m_iGracePeriod = iGracePeriod;
            m_CreationTime = CreationTime;
            m_bApplyColorCoding = bApplyColorCoding;
            m_linkedStudyInfo = linkedStudyInfo;
        }

        /// <summary>
        /// Copies each data field into an object built by the parameterless constructor, so the
        /// clone's version fields come from SpoolerInfo rather than from this object.
        /// m_linkedStudyInfo is a class reference, so the clone and the original share one
        /// LinkedStudiesInfo instance.
        /// </summary>
        public SpoolTransactionMetaData Clone()
        {
            return new SpoolTransactionMetaData()
            {
                m_method = this.m_method,
                m_stage = this.m_stage,
                m_user = this.m_user,
                m_speechUser = this.m_speechUser,
                m_group = this.m_group,
                m_nRetries = this.m_nRetries,
                m_accessionNumber = this.m_accessionNumber,
                m_lastRetry = this.m_lastRetry,
                m_bNotificationShown = this.m_bNotificationShown,
                m_bAlertShown = this.m_bAlertShown,
                m_cfgPathExtension = this.m_cfgPathExtension,
                m_bTransactionEncrypted = this.m_bTransactionEncrypted,
                m_iGracePeriod = this.m_iGracePeriod,
                m_CreationTime = this.m_CreationTime,
                m_bApplyColorCoding = this.m_bApplyColorCoding,
                m_linkedStudyInfo = this.m_linkedStudyInfo
            };
        }

        // Deserialization ctor.
        //
        protected SpoolTransactionMetaData(SerializationInfo info, StreamingContext ctxt)
        {
            // The version must be read first, because every IsEqualOrAboveVersion check below
            // compares against these two fields.
            m_majorVersion = info.GetString("SpoolTransactionMetaData.m_majorVersion");
            m_minorVersion = info.GetString("SpoolTransactionMetaData.m_minorVersion");

            // Members present in every version are read without a guard, so a missing one throws
            // out of the constructor.
            m_method = info.GetString("SpoolTransactionMetaData.m_method");
            m_stage = (enTransactionStage)info.GetValue("SpoolTransactionMetaData.m_stage", (typeof(enTransactionStage)));
            m_user = info.GetString("SpoolTransactionMetaData.m_user");
            m_speechUser = info.GetString("SpoolTransactionMetaData.m_speechUser");
            m_group = info.GetString("SpoolTransactionMetaData.m_group");
            m_nRetries = info.GetInt32("SpoolTransactionMetaData.m_nRetries");
            m_accessionNumber = info.GetString("SpoolTransactionMetaData.m_accessionNumber");
            m_lastRetry = info.GetDateTime("SpoolTransactionMetaData.m_lastRetry");
            // Each of these two flags is wrapped on its own: when the member is absent, the read
            // throws, a warning is logged and only that flag falls back to false.
            try
            {
                m_bNotificationShown = info.GetBoolean("SpoolTransactionMetaData.m_bNotificationShown");
            }
            catch (Exception ex)
            {
                Log.Warning(PackageID.REPEDIT, "SpoolTransactionMetaData failed to deserialize " + "m_bNotificationShown", ex);
                m_bNotificationShown = false; // For serialization backwards-compatibility
            }
            try
            {
                m_bAlertShown = info.GetBoolean("SpoolTransactionMetaData.m_bAlertShown");
            }
            catch (Exception ex)
            {
                Log.Warning(PackageID.REPEDIT, "SpoolTransactionMetaData failed to deserialize " + "m_bAlertShown", ex);
                m_bAlertShown = false; // For serialization backwards-compatibility
            }


            // Example: an object stamped mp_11.4 / 0.5 passes because mp_11.4 compares greater
            // than mp_11.3; one stamped mp_11.3 / 1.0 fails, and m_cfgPathExtension stays null.
            if (IsEqualOrAboveVersion("mp_11.3", "1.5"))
            {
                Log.Info(PackageID.REPEDIT, "SpoolTransactionMetaData ctor Entered version 11.3.1.5 and up");
                try
                {
                    m_cfgPathExtension = info.GetString("SpoolTransactionMetaData.m_cfgPathExtension");
                }
                catch (Exception ex)
                {
                    Log.Warning(PackageID.REPEDIT, "SpoolTransactionMetaData failed to deserialize " + "m_cfgPathExtension", ex);
                    m_cfgPathExtension = enReportingApplicationType.IC.ToString(); // For serialization backwards-compatibility
                }
            }

            // Files older than 11.3 / 2.0 skip this block, and m_bTransactionEncrypted keeps its
            // default false.
            if (IsEqualOrAboveVersion("mp_11.3", "2.0"))
            {
                Log.Info(PackageID.REPEDIT, "SpoolTransactionMetaData ctor Entered version 11.3.2 and up");
                try
                {
                    m_bTransactionEncrypted = info.GetBoolean("SpoolTransactionMetaData.m_bTransactionEncrypted");
                }
                catch (Exception ex)
                {
                    Log.Warning(PackageID.REPEDIT, "SpoolTransactionMetaData failed to deserialize " + "m_bTransactionEncrypted", ex);
                    m_bTransactionEncrypted = false; // For serialization backwards-compatibility
                }
            }

            // For files older than 11.4 the grace period stays 0, so ShouldCheckGracePeriod is
            // false and the default creation time of DateTime.MinValue is never consulted.
            if (this.IsEqualOrAboveVersion("mp_11.4", "0.0"))
            {
                Log.Info(PackageID.REPEDIT, "SpoolTransactionMetaData ctor Entered version 11.4 and up");
                try
                {
                    m_iGracePeriod = info.GetInt32("SpoolTransactionMetaData.m_iGracePeriod");
                }
                catch (Exception ex)
                {
                    Log.Warning(PackageID.REPEDIT, "SpoolTransactionMetaData failed to deserialize " + "m_iGracePeriod", ex);
                    m_iGracePeriod = 0; // For serialization backwards-compatibility
                }

                try
                {
                    m_CreationTime = info.GetDateTime("SpoolTransactionMetaData.m_CreationTime");
                }
                catch (Exception ex)
                {
                    // A missing creation time is logged as an error rather than a warning and is
                    // replaced by the load time, so any grace period is then measured from when
                    // the file was read.
                    Log.Error(PackageID.REPEDIT, "SpoolTransactionMetaData failed to deserialize " + "m_CreationTime", ex);
                    m_CreationTime = DateTime.Now; // For serialization backwards-compatibility
                }

                try
                {
                    m_bApplyColorCoding = info.GetBoolean("SpoolTransactionMetaData.m_bApplyColorCoding");
                }
                catch (Exception ex)
                {
                    Log.Warning(PackageID.REPEDIT, "SpoolTransactionMetaData failed to deserialize " + "m_bApplyColorCoding", ex);
                    m_bApplyColorCoding = false; // For serialization backwards-compatibility
                }
            }

            // linked studies - Start
            m_linkedStudyInfo = new LinkedStudiesInfo();
            // The blank record assigned just above stays in place for files older than 11.4 / 0.5
            // and whenever either linked-study member fails to read, leaving IsLinkedStudies false
            // and TransactionsCount at 1.
            if (this.IsEqualOrAboveVersion("mp_11.4", "0.5"))
            {
                Log.Info(PackageID.REPEDIT, "SpoolTransactionMetaData ctor Entered version 11.4.0.5 and up");
                try
                {
                    // Both members are read before the record is built, so a failure on either one
                    // leaves the blank default rather than a half-filled record.
                    m_linkedStudyInfo = new LinkedStudiesInfo(info.GetString("SpoolTransactionMetaData.m_linkedStudyInfo.WorkItemID"),
                                                              info.GetInt32("SpoolTransactionMetaData.m_linkedStudyInfo.TransactionsCount"));
                }
                catch (Exception ex)
                {
                    Log.Warning(PackageID.REPEDIT, "SpoolTransactionMetaData failed to deserialize m_linkedStudyInfo", ex);
                }
            }
            // linked studies - End
        }

        /// <summary>
        /// Compares the stored major text first and uses the minor text only on a tie, with
        /// String.Compare ordering them as text, not as numbers. Example: stored mp_11.4 / 0.5
        /// against mp_11.4 / 0.0 ties on major, then 0.5 against 0.0 compares positive, so the
        /// result is true.
        /// </summary>
        private bool IsEqualOrAboveVersion(String majorVersion, String minorVersion)
        {
            return ( String.Compare(m_majorVersion, majorVersion) > 0  ||
                    (String.Compare(m_majorVersion, majorVersion) == 0 && String.Compare(m_minorVersion, minorVersion) >= 0) );
        }

        /// <summary>
        /// Writes every field whatever its stored version, under the same names the deserialization
        /// constructor reads, so renaming a key on one side only loses that field on load. A
        /// deserialized object keeps the version strings it was read with, so writing it again
        /// stamps that version, and a later read skips the fields gated above it.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("SpoolTransactionMetaData.m_majorVersion", m_majorVersion);
            info.AddValue("SpoolTransactionMetaData.m_minorVersion", m_minorVersion);

            info.AddValue("SpoolTransactionMetaData.m_method", m_method);
            info.AddValue("SpoolTransactionMetaData.m_stage", m_stage);
            info.AddValue("SpoolTransactionMetaData.m_user", m_user);
            info.AddValue("SpoolTransactionMetaData.m_speechUser", m_speechUser);
            info.AddValue("SpoolTransactionMetaData.m_group", m_group);
            info.AddValue("SpoolTransactionMetaData.m_nRetries", m_nRetries);
            info.AddValue("SpoolTransactionMetaData.m_accessionNumber", m_accessionNumber);
            // Dates are written as round-trip text, which GetDateTime reads back: Mono's SOAP formatter
            // cannot read an xsd:dateTime member back.
            info.AddValue("SpoolTransactionMetaData.m_lastRetry", m_lastRetry.ToString("o"));
            info.AddValue("SpoolTransactionMetaData.m_bNotificationShown", m_bNotificationShown);
            info.AddValue("SpoolTransactionMetaData.m_bAlertShown", m_bAlertShown);
            info.AddValue("SpoolTransactionMetaData.m_cfgPathExtension", m_cfgPathExtension);
            info.AddValue("SpoolTransactionMetaData.m_bTransactionEncrypted", m_bTransactionEncrypted);
            info.AddValue("SpoolTransactionMetaData.m_iGracePeriod", m_iGracePeriod);
            // Written as round-trip text for the same reason as m_lastRetry.
            info.AddValue("SpoolTransactionMetaData.m_CreationTime", m_CreationTime.ToString("o"));
            info.AddValue("SpoolTransactionMetaData.m_bApplyColorCoding", m_bApplyColorCoding);

            // Only the work item ID and the count are written; CompletedTransactions is not part
            // of the stored form and reads back as -1.
            info.AddValue("SpoolTransactionMetaData.m_linkedStudyInfo.WorkItemID", m_linkedStudyInfo.WorkItemID);
            info.AddValue("SpoolTransactionMetaData.m_linkedStudyInfo.TransactionsCount", m_linkedStudyInfo.TransactionsCount);
        }

        /// <summary>
        /// Writes this object as XML to a file with the given path.
        /// </summary>
        /// <returns>Returns whether the operation completed successfully.</returns>
        /// <param name="path">Pathname of file</param>
        public Infra.Status Serialize(String path)
        {
            // Maps the helper's true or false onto Status.SUCCESS or Status.FAILURE.
            if (SerializationHelper.Serialize(this, path, SerializationMethod.SOAP))
                return Status.SUCCESS;
            else
                return Status.FAILURE;
        }

        /// <summary>
        /// Deserializes a SpoolTransactionMetaData object from the file at the given path.
        /// </summary>
        /// <returns>Returns the object deserialized from the file. If an error occurs, null is returned.</returns>
        /// <param name="path">Pathname of file</param>
        public static SpoolTransactionMetaData Deserialize(String path)
        {
            // The as cast also yields null when the file holds an object of another type, so
            // callers need only a null check.
            Object obj = SerializationHelper.Deserialize(path, SerializationMethod.SOAP);
            return (obj == null) ? null : (obj as SpoolTransactionMetaData);
        }

        public String Method { get { return m_method; } }
        /// <summary>
        /// Unlike the fields above it, stage has a public setter; a change is kept on disk only
        /// after the next Serialize call.
        /// </summary>
        public enTransactionStage TransactionStage { get { return m_stage; } set { m_stage = value; } }
        public String User { get { return m_user; } }
        public String Group { get { return m_group; } }
        public Int32 Retries { get { return m_nRetries; } }

        /// <summary>
        /// Counts one more attempt, stamps the attempt time with local DateTime.Now, and clears the
        /// alert flag, so AlertShown reads false after every retry.
        /// </summary>
        public void IncrementRetries()
        {
            ++m_nRetries;
            m_lastRetry = DateTime.Now;
            m_bAlertShown = false;
        }

        /// <summary>
        /// Clears only the counter; LastRetryTime and the alert flag keep their values.
        /// </summary>
        public void ResetRetries()
        {
            m_nRetries = 0;
        }

        private String m_method = String.Empty;
        private enTransactionStage m_stage;
        private String m_user = String.Empty;
        private String m_speechUser = String.Empty;
        private String m_group = String.Empty;
        private Int32 m_nRetries = 0;
        private DateTime m_lastRetry = DateTime.MinValue;
        private String m_accessionNumber = String.Empty;
        private Boolean m_bNotificationShown = false;
        private Boolean m_bAlertShown = false;
        /// <summary>
        /// No initializer, so this is null after the parameterless constructor and for files older
        /// than 11.3 / 1.5.
        /// </summary>
        private String m_cfgPathExtension;
        private Boolean m_bTransactionEncrypted;
        /// <summary>
        /// Grace period length in seconds, as IsGracePeriodExpired converts it; a value of 0 or
        /// less turns the check off through ShouldCheckGracePeriod.
        /// </summary>
        private Int32 m_iGracePeriod;
        private DateTime m_CreationTime;
        private Boolean m_bApplyColorCoding;

        // linked studies - Start
        private LinkedStudiesInfo m_linkedStudyInfo = new LinkedStudiesInfo();
        // linked studies - End

        // Values of major & minor version are saved for serialization backwards-compatibility.
        private String m_majorVersion = SpoolerInfo.MajorVersion;
        private String m_minorVersion = SpoolerInfo.MinorVersion;

        public String AccessionNumber { get { return m_accessionNumber; } }
        public String SpeechUser { get { return m_speechUser; } }
        public DateTime LastRetryTime { get { return m_lastRetry; } }

        /// <summary>
        /// Public setters let callers record that a notification or an alert was shown; both flags
        /// are saved with the transaction.
        /// </summary>
        public Boolean NotificationShown { get { return m_bNotificationShown; } set { m_bNotificationShown = value; } }

        public Boolean AlertShown { get { return m_bAlertShown; } set { m_bAlertShown = value; } }

        public String CfgPathExtension { get { return m_cfgPathExtension; } }

        public Boolean TransactionEncrypted { get { return m_bTransactionEncrypted; } }

        public bool ShouldCheckGracePeriod
        {
            get{return m_iGracePeriod > 0;}
        }

        /// <summary>
        /// Subtracts the creation time from local DateTime.Now and compares the result with
        /// m_iGracePeriod seconds. Example: for a transaction created at 10:00:00 with a 300-second
        /// period, 10:04:59 gives 299 s and false, and 10:05:00 gives 300 s and true.
        /// </summary>
        public bool IsGracePeriodExpired {get{ 
                    TimeSpan now = new TimeSpan(DateTime.Now.Ticks);
                    TimeSpan Creation = new TimeSpan(m_CreationTime.Ticks);
                    TimeSpan FromCreation = now - Creation;
                    // TimeSpan(0, 0, seconds) takes whole seconds, and a period of 0 makes any
                    // non-negative elapsed time count as expired.
                    TimeSpan gracePeriod = new TimeSpan(0, 0, m_iGracePeriod);
                    if(FromCreation >= gracePeriod)
                        return true;
                    return false;
        }}
        /// <summary>
        /// Setting the period to 0 makes ShouldCheckGracePeriod false from then on.
        /// </summary>
        public void ResetGracePeriod()
        {
            m_iGracePeriod = 0;
        }
        public Boolean ApplyColorCoding { get { return m_bApplyColorCoding; } }

        // linked studies - Start
        public LinkedStudiesInfo LinkedStudyInfo { get { return m_linkedStudyInfo; } }
        // linked studies - End
    }


    /// <summary>
    /// this class add some important parameters to the basic transaction metadata.
    /// These parameters are neccessary for the Recovery and restore transaction
    /// </summary>
    [Serializable]
    public class RecoveryMetaData
    {
        /// <summary>
        /// Leaves m_data null; only the other constructor sets it to RawData.Empty.
        /// </summary>
        public RecoveryMetaData()
        {
        }

        /// <summary>
        /// m_data starts as RawData.Empty and is filled in later through Data. It is marked
        /// NonSerialized, so it is never saved with the other fields.
        /// </summary>
        public RecoveryMetaData(EditorMode editorMode, string accession, string studyStatus, string headerAutoText, string footerAutoText, string userId, bool bTransactionEncrypted)
        {
            this.m_editorMode = editorMode;
            this.m_accession = accession;
            this.m_studyStatus = studyStatus;
            this.m_headerAutoText = headerAutoText;
            this.m_footerAutoText = footerAutoText;
            this.m_userId = userId;
            this.m_data = RawData.Empty;
            this.m_bTransactionEncrypted = bTransactionEncrypted;
        }

        // Deserialization ctor.
        //
        protected RecoveryMetaData(SerializationInfo info, StreamingContext ctxt)
        {
            // Read first because the switch and the encryption check below depend on them.
            m_majorVersion = info.GetString("RecoveryMetaData.m_majorVersion");
            m_minorVersion = info.GetString("RecoveryMetaData.m_minorVersion");
            
            Log.Info(PackageID.REPEDIT, "RecoveryMetaData ctor, entered version 11.1 and up");
            // The mp_11.1 case and the default share one body, so every stored major version reads
            // the same core fields, and a missing one throws out of the constructor.
            switch ( m_majorVersion)
            {
                case "mp_11.1": 
                default: //Since version 11.1
                    m_editorMode = (EditorMode)info.GetValue("RecoveryMetaData.m_editorMode", (typeof(EditorMode)));
                    m_accession = info.GetString("RecoveryMetaData.m_accession");
                    m_studyStatus = info.GetString("RecoveryMetaData.m_studyStatus");
                    m_headerAutoText = info.GetString("RecoveryMetaData.m_headerAutoText");
                    m_footerAutoText = info.GetString("RecoveryMetaData.m_footerAutoText");
                    m_userId = info.GetString("RecoveryMetaData.m_userId");
                    Log.Debug(PackageID.REPEDIT, "RecoveryMetaData deserialize RecoveryMetaData.m_userId = " + m_userId);
                    // Only the exact major text mp_11.3 enters this branch; for any other major
                    // version m_bTransactionEncrypted keeps its default false. The minor text is
                    // parsed as a number with a small tolerance: 2.0 gives 0 > -0.0001 and enters,
                    // while 1.5 gives -0.5 and does not. A minor text that is not a number makes
                    // Double.Parse throw outside the try.
                    if ((m_majorVersion == "mp_11.3") &&
                            (((Double.Parse(m_minorVersion, CultureInfo.InvariantCulture) - Double.Parse("2", CultureInfo.InvariantCulture)) > -0.0001)))
                    {
                        Log.Info(PackageID.REPEDIT, "RecoveryMetaData ctor, entered version 11.3.2 and up");
                        try
                        {
                            m_bTransactionEncrypted = info.GetBoolean("RecoveryMetaData.m_bTransactionEncrypted");
                        }
                        catch (Exception ex)
                        {
                            Log.Warning(PackageID.REPEDIT, "RecoveryMetaData failed to deserialize " + "m_bTransactionEncrypted", ex);
                            m_bTransactionEncrypted = false; // For serialization backwards-compatibility
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes the version pair and every saved field under RecoveryMetaData-prefixed names;
        /// m_data is not written.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("RecoveryMetaData.m_majorVersion", m_majorVersion);
            info.AddValue("RecoveryMetaData.m_minorVersion", m_minorVersion);

            info.AddValue("RecoveryMetaData.m_editorMode", m_editorMode);
            info.AddValue("RecoveryMetaData.m_accession", m_accession);
            info.AddValue("RecoveryMetaData.m_studyStatus", m_studyStatus);
            info.AddValue("RecoveryMetaData.m_headerAutoText", m_headerAutoText);
            info.AddValue("RecoveryMetaData.m_footerAutoText", m_footerAutoText);
            info.AddValue("RecoveryMetaData.m_userId", m_userId);
            info.AddValue("RecoveryMetaData.m_bTransactionEncrypted", m_bTransactionEncrypted);
            Log.Debug(PackageID.REPEDIT, "RecoveryMetaData serialize RecoveryMetaData.m_userId = " + m_userId);

        }

        /// <summary>
        /// Writes this object as XML to a file with the given path.
        /// </summary>
        /// <returns>Returns whether the operation completed successfully.</returns>
        /// <param name="path">Pathname of file</param>
        public Infra.Status Serialize(String path)
        {
            if (SerializationHelper.Serialize(this, path, SerializationMethod.SOAP))
                return Status.SUCCESS;
            else
                return Status.FAILURE;
        }

        /// <summary>
        /// Deserializes a RecoveryMetaData object from the file at the given path.
        /// </summary>
        /// <returns>Returns the object deserialized from the file. If an error occurs, null is returned.</returns>
        /// <param name="path">Pathname of file</param>
        public static RecoveryMetaData Deserialize(String path)
        {
            Object obj = SerializationHelper.Deserialize(path, SerializationMethod.SOAP);
            return (obj == null) ? null : (obj as RecoveryMetaData);
        }


        public EditorMode EditorType { get { return m_editorMode; } }
        public String Accession { get { return m_accession; } }
        public String StudyStatus { get { return m_studyStatus; } }
        public String HeaderAutoText { get { return m_headerAutoText; } }
        public String FooterAutoText { get { return m_footerAutoText; } }
        public String UserId { get { return m_userId; } }
        public RawData Data { get { return m_data; } set { m_data = value; } }
        public Boolean TransactionEncrypted { get { return m_bTransactionEncrypted; } } 

        private EditorMode m_editorMode;
        private String m_accession;
        private String m_studyStatus;
        private String m_headerAutoText;
        private String m_footerAutoText;
        private String m_userId;
        private Boolean m_bTransactionEncrypted;

        /// <summary>
        /// Raw report content kept only in memory; an object built by the deserialization
        /// constructor has it null until Data is set.
        /// </summary>
        [NonSerialized]
        private RawData m_data;

        // Values of major & minor version are saved for serialization backwards-compatibility.
        private String m_majorVersion = SpoolerInfo.MajorVersion;
        private String m_minorVersion = SpoolerInfo.MinorVersion;
    }

    /// <summary>
    /// this class add some important parameters to the basic transaction metadata.
    /// These parameters are neccessary for the linked studies Recovery and restore transaction
    /// </summary>
    [Serializable]
    public class LinkedRecoveryMetaData
    {
        /// <summary>
        /// Stores the primary study's identifying values as plain strings, unchanged; this class
        /// has no parameterless constructor.
        /// </summary>
        public LinkedRecoveryMetaData(EditorMode editorMode, string sPrimaryAccession, string sPrimaryTime, string sPrimaryDate, string sPrimaryDescription, string sPrimaryModality, string sPrimaryUID, string sUserId)
        {
            this.m_editorMode = editorMode;
            this.m_sPrimaryAccession = sPrimaryAccession;
            this.m_sPrimaryTime = sPrimaryTime;
            this.m_sPrimaryDate = sPrimaryDate;
            this.m_sPrimaryDescription = sPrimaryDescription;
            this.m_sPrimaryModality = sPrimaryModality;
            this.m_sPrimaryUID = sPrimaryUID;
            this.m_userId = sUserId;
        }
        // Deserialization ctor.
        //
        protected LinkedRecoveryMetaData(SerializationInfo info, StreamingContext ctxt)
        {
            // Every member, including the version pair, is read without a guard. The version is
            // stored but not consulted, so a file missing any member throws out of this
            // constructor.
            m_majorVersion = info.GetString("LinkedRecoveryMetaData.m_majorVersion");
            m_minorVersion = info.GetString("LinkedRecoveryMetaData.m_minorVersion");

            Log.Info(PackageID.REPEDIT, "LinkedRecoveryMetaData ctor, entered version 11.4 and up");

            m_editorMode = (EditorMode)info.GetValue("LinkedRecoveryMetaData.m_editorMode", (typeof(EditorMode)));
            m_sPrimaryAccession = info.GetString("LinkedRecoveryMetaData.m_sPrimaryAccession");
            m_sPrimaryTime = info.GetString("LinkedRecoveryMetaData.m_sPrimaryTime");
            m_sPrimaryDate = info.GetString("LinkedRecoveryMetaData.m_sPrimaryDate");
            m_sPrimaryDescription = info.GetString("LinkedRecoveryMetaData.m_sPrimaryDescription");
            m_sPrimaryModality = info.GetString("LinkedRecoveryMetaData.m_sPrimaryModality");
            m_sPrimaryUID = info.GetString("LinkedRecoveryMetaData.m_sPrimaryUID");
            m_userId = info.GetString("LinkedRecoveryMetaData.m_userId");
        }

        /// <summary>
        /// The key names here must match the reads in the deserialization constructor one for one.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("LinkedRecoveryMetaData.m_majorVersion", m_majorVersion);
            info.AddValue("LinkedRecoveryMetaData.m_minorVersion", m_minorVersion);

            info.AddValue("LinkedRecoveryMetaData.m_editorMode", m_editorMode);
            info.AddValue("LinkedRecoveryMetaData.m_sPrimaryAccession", m_sPrimaryAccession);
            info.AddValue("LinkedRecoveryMetaData.m_sPrimaryTime", m_sPrimaryTime);
            info.AddValue("LinkedRecoveryMetaData.m_sPrimaryDate", m_sPrimaryDate);
            info.AddValue("LinkedRecoveryMetaData.m_sPrimaryDescription", m_sPrimaryDescription);
            info.AddValue("LinkedRecoveryMetaData.m_sPrimaryModality", m_sPrimaryModality);
            info.AddValue("LinkedRecoveryMetaData.m_sPrimaryUID", m_sPrimaryUID);
            info.AddValue("LinkedRecoveryMetaData.m_userId", m_userId);
        }

        /// <summary>
        /// Writes this object as XML to a file with the given path.
        /// </summary>
        /// <returns>Returns whether the operation completed successfully.</returns>
        /// <param name="path">Pathname of file</param>
        public Infra.Status Serialize(String path)
        {
            // Uses the same SOAP route as the other metadata classes, with the helper's boolean
            // turned into a Status.
            if (SerializationHelper.Serialize(this, path, SerializationMethod.SOAP))
                return Status.SUCCESS;
            else
                return Status.FAILURE;
        }

        /// <summary>
        /// Deserializes a LinkedRecoveryMetaData object from the file at the given path.
        /// </summary>
        /// <returns>Returns the object deserialized from the file. If an error occurs, null is returned.</returns>
        /// <param name="path">Pathname of file</param>
        public static LinkedRecoveryMetaData Deserialize(String path)
        {
            Object obj = SerializationHelper.Deserialize(path, SerializationMethod.SOAP);
            return (obj == null) ? null : (obj as LinkedRecoveryMetaData);
        }

        public EditorMode EditorType { get { return m_editorMode; } }
        public String PrimaryAccession { get { return m_sPrimaryAccession; } }
        public String PrimaryTime { get { return m_sPrimaryTime; } }
        public String PrimaryDate { get { return m_sPrimaryDate; } }
        public String PrimaryDescription { get { return m_sPrimaryDescription; } }
        public String PrimaryModality { get { return m_sPrimaryModality; } }
        public String PrimaryUID { get { return m_sPrimaryUID; } }
        public String UserId { get { return m_userId; } }

        private EditorMode m_editorMode;
        private String m_sPrimaryAccession;
        private String m_sPrimaryTime;
        private String m_sPrimaryDate;
        private String m_sPrimaryDescription;
        private String m_sPrimaryModality;
        private String m_sPrimaryUID;
        private String m_userId;
        // Values of major & minor version are saved for serialization backwards-compatibility.
        private String m_majorVersion = SpoolerInfo.MajorVersion;
        private String m_minorVersion = SpoolerInfo.MinorVersion;
    }
}
