/*
 * Represents one spooled report transaction as a folder on disk and decides whether it is
 * complete, stuck, due for a notification, or current enough to replay. The constructor derives
 * the folder from the study's transactions directory plus the item name. Metadata lives in a
 * meta_data file inside that folder and is loaded either lazily by MetaData or eagerly by
 * GetMetaData. Run locks the transaction through the spooler and checks that it is the newest
 * folder for the study. It then rebuilds a serialized document manager from the folder and invokes
 * the stored method by reflection. Static settings read once in the type initializer govern stuck
 * detection and notification timing.
 */
namespace REPEDIT
{
    using CFGLib;
    using Infra;
    using REPINFRA;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using UPLib;

    public class SpoolTransaction : IDisposable
    {
        private bool disposed;
        /// <summary>
        /// Document manager restored by Run or supplied by the base-type SetDocumentManager
        /// overload. Dispose releases it only when m_bOwnDocumentManager is set, and only Run sets
        /// that flag.
        /// </summary>
        private DocumentManagerBase m_documentManager;
        protected SpoolTransactionMetaData m_metaData;
        private string m_Name = string.Empty;
        private string m_Path = string.Empty;
        private string m_StudyInstanceUID = string.Empty;
        protected static bool m_ShouldCheckForStuckTransaction;
        protected static TimeSpan m_CompletionWaitTime;
        protected static string[] m_DefaultFullFileList;
        private bool m_bOwnDocumentManager;
        private bool m_bMultipleStudies;
        /// <summary>
        /// Extra study folders that receive a completion marker when IsComplete is assigned. It
        /// stays null until the first AddMultipleStudyPath call.
        /// </summary>
        private List<string> m_sMultiplePaths;
        private string m_sUIDPath = string.Empty;
        private string m_sWorkItemID = string.Empty;
        private static int m_iNotificationRetryCount;
        private static TimeSpan m_NotificationWaitTime;
        /// <summary>
        /// Fallback for the stuck-transaction wait, in seconds, used when no configured value
        /// exists.
        /// </summary>
        private static readonly int MIN_WAIT_IN_SECONDS = 300;
        /// <summary>
        /// File names a fully written transaction folder holds. IsStuckInQueue treats a folder as
        /// stuck only if every name here is present.
        /// </summary>
        private static readonly string[] DEFAULT_FULL_FILE_LIST = new string[] {
            "context_properties.txt", "document_manager.xml", "meta_data.xml", "original_primary_study.dcm", "primary_study.dcm", "procedure.dcm", "procedure.xml", "report.dcm", "save_token.dcm", "speech_magic_doc.doc", 
            "speech_magic_sync.srr", "speech_magic_wav.wav", "word_document.bin"
        };

        /// <summary>
        /// Reads spooler settings once per process, falling back to these defaults: stuck checking
        /// on (1), a 300-second completion wait, 7 notification retries and a 20-minute
        /// notification wait. Convert.ToBoolean turns any nonzero configured int into true.
        /// </summary>
        static SpoolTransaction()
        {
            UP_ManagerClass upManager = new UP_ManagerClass();
            m_ShouldCheckForStuckTransaction = Convert.ToBoolean(upManager.get_DefaultIntValue(@"reports\spooler\check_for_stuck_transaction", 1));
            int completionWaitSeconds = upManager.get_DefaultIntValue(@"reports\spooler\transaction_completion_wait_time", MIN_WAIT_IN_SECONDS);
            // The value is passed as the seconds argument, so values above 59 roll into minutes;
            // for example 600 yields 00:10:00.
            m_CompletionWaitTime = new TimeSpan(0, 0, completionWaitSeconds);
            m_DefaultFullFileList = DEFAULT_FULL_FILE_LIST;
            m_iNotificationRetryCount = upManager.get_DefaultIntValue(@"reports\spooler\notification_retry_count", 7);
            int notificationWaitMinutes = upManager.get_DefaultIntValue(@"reports\spooler\notification_wait_time", 20);
            // The setting is passed as minutes, so the default of 20 yields 00:20:00.
            m_NotificationWaitTime = new TimeSpan(0, notificationWaitMinutes, 0);
            Log.Notice(PackageID.REPEDIT, string.Format("SpoolTransaction static ctor ended, m_ShouldCheckForStuckTransaction = {0} m_CompletionWaitTime = {1}", m_ShouldCheckForStuckTransaction, m_CompletionWaitTime));
            Log.Notice(PackageID.REPEDIT, string.Format("m_iNotificationRetryCount = {0} m_NotificationWaitTime = {1}", m_iNotificationRetryCount, m_NotificationWaitTime));
        }

        /// <summary>
        /// UIDPath is the per-study transactions directory from Spooler.GetTransactionsPath, and
        /// Path is that directory joined with the item name. All transactions for a study therefore
        /// sit side by side as siblings, which IsTransactionSynced relies on.
        /// </summary>
        public SpoolTransaction(string spool_item_name, string study_instance_uid, string work_item_id, string spool_item_path)
        {
            Log.Notice(PackageID.REPEDIT, string.Format("SpoolTransaction ctor started, spool_item_name = {0} spool_item_path = {1} work_item_id{2}", spool_item_name, spool_item_path, work_item_id));
            this.m_Name = spool_item_name;
            this.m_StudyInstanceUID = study_instance_uid;
            this.m_sWorkItemID = work_item_id;
            this.m_sUIDPath = Spooler.GetTransactionsPath(spool_item_path, study_instance_uid, work_item_id);
            this.m_Path = System.IO.Path.Combine(this.m_sUIDPath, this.m_Name);
            Log.Notice(PackageID.REPEDIT, string.Format("SpoolTransaction ctor ended, m_Path = {0}", this.m_Path));
        }

        /// <summary>
        /// The first call marks the transaction as multi-study. From then on, assigning IsComplete
        /// writes a marker into each added path instead of this transaction's own folder. Duplicate
        /// paths are kept and simply written twice.
        /// </summary>
        public void AddMultipleStudyPath(string sPath)
        {
            if (this.m_sMultiplePaths == null)
            {
                this.m_bMultipleStudies = true;
                this.m_sMultiplePaths = new List<string>();
            }
            this.m_sMultiplePaths.Add(sPath);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes repeat calls no-ops. The document manager is disposed only if
        /// this transaction created it in Run.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if ((this.m_documentManager != null) && this.m_bOwnDocumentManager)
                {
                    this.m_documentManager.Dispose();
                }
                this.disposed = true;
            }
        }

        ~SpoolTransaction()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Path of the empty marker file whose existence signals that a transaction folder is
        /// finished; for example, folder X gives X\complete.
        /// </summary>
        public static string GetCompletePath(string sPath)
        {
            return System.IO.Path.Combine(sPath, "complete");
        }

        public static string GetMetaDataPath(string path)
        {
            return System.IO.Path.Combine(path, "meta_data");
        }

        /// <summary>
        /// Loads metadata eagerly, replacing any cached copy. Exceptions are logged and reported as
        /// false, whereas the lazy MetaData getter lets them propagate.
        /// </summary>
        public bool GetMetaData()
        {
            try
            {
                this.m_metaData = SpoolTransactionMetaData.Deserialize(this.MetaDataPath);
            }
            catch (Exception exception)
            {
                Log.Error(PackageID.REPEDIT, "GetMetaData failed.", exception);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false before the grace period ends, and false for an already shown notification
        /// when bFilterShown is set. It returns true once retries reach the configured count;
        /// otherwise it returns true only when the folder is older than the notification wait. With
        /// the defaults, 3 retries and a folder created 25 minutes ago give true, while 10 minutes
        /// ago gives false. Reading IsGracePeriodExpired can rewrite the metadata file.
        /// </summary>
        public bool IsNotificationRequired(bool bFilterShown)
        {
            if (!this.IsGracePeriodExpired)
            {
                return false;
            }
            if (this.MetaData.NotificationShown && bFilterShown)
            {
                return false;
            }
            if (this.MetaData.Retries >= m_iNotificationRetryCount)
            {
                return true;
            }
            DateTime creationTime = Directory.GetCreationTime(this.m_Path);
            return ((DateTime.Now - creationTime) > m_NotificationWaitTime);
        }

        /// <summary>
        /// A transaction counts as stuck when its folder is older than the completion wait and
        /// already holds every file of the default full list, so it looks fully written but has no
        /// complete marker. Any I/O error is logged and treated as not stuck.
        /// </summary>
        public bool IsStuckInQueue()
        {
            bool isStuck = false;
            try
            {
                DateTime time = Directory.GetCreationTime(this.m_Path);
                TimeSpan span = DateTime.Now - time;
                if (span > this.CompletionWaitTime)
                {
                    string[] fileNames = Directory.GetFiles(this.m_Path);
                    string[] defaultFullFileList = this.DefaultFullFileList;
                    // If there are fewer files than the list has names, at least one must be
                    // missing, so the per-name search is skipped.
                    if (fileNames.Length >= defaultFullFileList.Length)
                    {
                        for (int i = 0; i < fileNames.Length; i++)
                        {
                            // Directory.GetFiles returns full paths. Names are reduced to bare
                            // file names and then sorted, because BinarySearch needs input sorted
                            // with the same default comparer.
                            fileNames[i] = System.IO.Path.GetFileName(fileNames[i]);
                        }
                        Array.Sort<string>(fileNames);
                        bool fileMissing = false;
                        foreach (string str in defaultFullFileList)
                        {
                            if (Array.BinarySearch<string>(fileNames, str) < 0)
                            {
                                fileMissing = true;
                                break;
                            }
                        }
                        if (!fileMissing)
                        {
                            isStuck = true;
                            Log.Warning(PackageID.REPEDIT, string.Format("Transaction <{0}> stuck in spooler queue.", this.m_StudyInstanceUID));
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Log.Error(PackageID.REPEDIT, "IsStuckInQueue() failed.", exception);
            }
            return isStuck;
        }

        /// <summary>
        /// Lists the sibling folders under UIDPath and sorts them with
        /// Spooler.sort_directories_by_creation_time. It treats the last entry as the newest and
        /// compares that entry's name with this transaction's name. A listing failure or an empty
        /// directory yields false.
        /// </summary>
        private bool IsTransactionSynced()
        {
            Log.Info(PackageID.REPEDIT, "Entered IsTransactionSynced");
            string[] directories;
            try
            {
                directories = Directory.GetDirectories(this.m_sUIDPath);
            }
            catch (Exception exception)
            {
                Log.Error(PackageID.REPEDIT, string.Format("IsTransactionSynced GetDirectories failed for dir {0}.", this.m_sUIDPath), exception);
                return false;
            }
            if ((directories == null) || (directories.Length == 0))
            {
                Log.Error(PackageID.REPEDIT, string.Format("IsTransactionSynced GetDirectories empty dir {0}.", this.m_sUIDPath));
                return false;
            }
            Spooler.sort_directories_by_creation_time(directories);
            string path = directories[directories.Length - 1];
            DirectoryInfo info = new DirectoryInfo(path);
            Log.Debug(PackageID.REPEDIT, string.Format("IsTransactionSynced- comparing newest transaction {0} and current {1}", info.Name, this.m_Name));
            Log.Info(PackageID.REPEDIT, "Left IsTransactionSynced");
            // string.Equals here is ordinal and case-sensitive.
            return string.Equals(info.Name, this.m_Name);
        }

        /// <summary>
        /// Reads through MetaData, so calling it may trigger the lazy metadata load.
        /// </summary>
        public void Print(LogLevel level, string title)
        {
            Log.Write(PackageID.REPEDIT, level, string.Format("{0} ACCESSION({1}) USER({2}) GROUP({3}) STUDY UID({4}) STAGE({5}) METHOD({6}) RETRIES({7})", new object[] { title, this.MetaData.AccessionNumber, this.MetaData.User, this.MetaData.Group, this.m_StudyInstanceUID, this.MetaData.TransactionStage, this.MetaData.Method, this.MetaData.Retries }));
        }

        public void PrintError()
        {
            this.Print(LogLevel.Error, "<<<Transaction In Error>>>");
        }

        /// <summary>
        /// Taking the spooler lock comes first; if that fails, SpoolTransactionLockedException is
        /// thrown, and a newer sibling folder throws SpoolTransactionNotSyncedException. The
        /// manager is then restored via SOAP from the document_manager file and initialised with
        /// the editor, templates, user and metadata flags. Next it loads its content from the
        /// folder, and the public method named by the metadata's Method is invoked with the
        /// handler; its Status is returned.
        /// </summary>
        public Status Run(IEditor editor, TemplateManager templateManager, DocumentManagerBase.TransactionCompleteHandler handler, string userId)
        {
            Log.Notice(PackageID.REPEDIT, "Run started.");
            if (!Spooler.Instance.LockTransaction(this))
            {
                Log.Notice(PackageID.REPEDIT, "Run failed - transaction is locked!");
                throw new SpoolTransactionLockedException("Transaction is locked");
            }
            // The lock is released here only when an exception escapes. Returning FAILURE, or
            // returning the invoked method's result, keeps it held.
            try
            {
                if (!this.IsTransactionSynced())
                {
                    Log.Notice(PackageID.REPEDIT, "Run failed - a newer transaction exists");
                    throw new SpoolTransactionNotSyncedException("a newer transaction exists");
                }
                if (this.MetaData == null)
                {
                    Log.Error(PackageID.REPEDIT, "Run meta data is null.");
                    return Status.FAILURE;
                }
                this.m_documentManager = (DocumentManagerBase) SerializationHelper.Deserialize(System.IO.Path.Combine(this.m_Path, "document_manager"), SerializationMethod.SOAP);
                if (this.m_documentManager == null)
                {
                    Log.Error(PackageID.REPEDIT, "Run failed to create document manager.");
                    return Status.FAILURE;
                }
                // Ownership is claimed before Init so that Dispose releases the manager even if a
                // later step fails.
                this.m_bOwnDocumentManager = true;
                this.m_documentManager.Init(editor, templateManager, userId, this.MetaData.TransactionEncrypted, this.MetaData.LinkedStudyInfo);
                Log.Debug(PackageID.REPEDIT, "running transaction for path " + this.m_Path);
                Status status = this.m_documentManager.Deserialize(this.m_Path, this.m_metaData.TransactionEncrypted);
                if (status != Status.SUCCESS)
                {
                    Log.Error(PackageID.REPEDIT, "Run failed to deserialize document manager.");
                    return Status.FAILURE;
                }
                // GetMethod matches a public method by its exact stored name, and an ambiguous
                // overload set throws into the catch. Exceptions raised by the invoked method
                // arrive wrapped in TargetInvocationException.
                MethodInfo method = this.m_documentManager.GetType().GetMethod(this.MetaData.Method);
                if (method == null)
                {
                    Log.Error(PackageID.REPEDIT, string.Format("Run failed to obtain method {0}.", this.MetaData.Method));
                    return Status.FAILURE;
                }
                Log.Notice(PackageID.REPEDIT, "Run exit.");
                // A null or non-Status result makes this unboxing cast throw.
                return (Status) method.Invoke(this.m_documentManager, new object[] { handler });
            }
            catch
            {
                Spooler.Instance.UnlockTransaction(this);
                throw;
            }
        }

        /// <summary>
        /// Copies the document manager's current stage into the metadata before writing it back, so
        /// later reads see how far the transaction got. With no manager, the stored stage is
        /// written unchanged.
        /// </summary>
        public Status ReWriteMetaData()
        {
            Log.Notice(PackageID.REPEDIT, "ReWriteMetaData started");
            if (this.m_documentManager != null)
            {
                this.MetaData.TransactionStage = this.m_documentManager.TransactionStage;
            }
            else
            {
                Log.Warning(PackageID.REPEDIT, "ReWriteMetaData document manager is null!");
            }
            return this.m_metaData.Serialize(this.MetaDataPath);
        }

        /// <summary>
        /// Keeps the manager and has it write itself into the transaction folder. Ownership is not
        /// claimed here.
        /// </summary>
        public Status SetDocumentManager(DocumentManagerBase document_manager, string studyInstanceUID, LinkedStudiesInfo linkedStudyInfo)
        {
            this.m_documentManager = document_manager;
            return this.m_documentManager.Serialize(this.m_Path, studyInstanceUID, linkedStudyInfo);
        }

        /// <summary>
        /// The document manager on REPCORE's base writes itself into the transaction; a failed step throws.
        /// </summary>
        public Status SetDocumentManager(DocumentManager document_manager, string studyInstanceUID, LinkedStudiesInfo linkedStudyInfo)
        {
            // Unlike the other overload, this one does not keep the manager in m_documentManager;
            // it only serializes it and converts any exception into FAILURE.
            try
            {
                document_manager.Serialize(this.m_Path, studyInstanceUID, linkedStudyInfo);
                return Status.SUCCESS;
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT, "SetDocumentManager failed to serialize the document manager.", e);
                return Status.FAILURE;
            }
        }

        /// <summary>
        /// Replaces the cached metadata and persists it, so later MetaData reads use this instance
        /// without reloading from disk.
        /// </summary>
        public Status SetMetaData(SpoolTransactionMetaData meta_data)
        {
            this.m_metaData = meta_data;
            return this.m_metaData.Serialize(this.MetaDataPath);
        }

        /// <summary>
        /// Protected accessors over the static settings, giving subclasses per-instance access to
        /// them.
        /// </summary>
        protected TimeSpan CompletionWaitTime
        {
            get
            {
                return m_CompletionWaitTime;
            }
        }

        protected string[] DefaultFullFileList
        {
            get
            {
                return m_DefaultFullFileList;
            }
        }

        /// <summary>
        /// A transaction counts as complete when the marker exists in its own folder, or when stuck
        /// checking is on and the folder looks fully written but stale. The setter ignores the
        /// assigned value: any assignment writes empty markers, into every added path for a
        /// multi-study transaction or otherwise into its own folder.
        /// </summary>
        public bool IsComplete
        {
            get
            {
                return (File.Exists(this.IsCompletePath) || (this.ShouldCheckForStuckTransaction && this.IsStuckInQueue()));
            }
            set
            {
                if (this.IsMultipleStudies)
                {
                    foreach (string str in this.MultiplePaths)
                    {
                        File.WriteAllText(GetCompletePath(str), string.Empty);
                    }
                }
                else
                {
                    File.WriteAllText(this.IsCompletePath, string.Empty);
                }
            }
        }

        /// <summary>
        /// Returns true when the metadata defines no grace period. When a period applies and has
        /// run out, it resets the period and rewrites the metadata file before returning true, so
        /// reading this property has side effects.
        /// </summary>
        public bool IsGracePeriodExpired
        {
            get
            {
                if (!this.MetaData.ShouldCheckGracePeriod)
                {
                    Log.Debug(PackageID.REPEDIT, "IsGracePeriodExpired not defined.");
                    return true;
                }
                if (this.MetaData.IsGracePeriodExpired)
                {
                    Log.Debug(PackageID.REPEDIT, "IsGracePeriodExpired expired.");
                    this.MetaData.ResetGracePeriod();
                    this.MetaData.Serialize(this.MetaDataPath);
                    return true;
                }
                Log.Debug(PackageID.REPEDIT, "IsGracePeriodExpired not expired.");
                return false;
            }
        }

        public bool IsMultipleStudies
        {
            get
            {
                return this.m_bMultipleStudies;
            }
        }

        private string IsCompletePath
        {
            get
            {
                return GetCompletePath(this.Path);
            }
        }

        private string MetaDataPath
        {
            get
            {
                return GetMetaDataPath(this.m_Path);
            }
        }

        /// <summary>
        /// Loads metadata on first access and caches it. Later changes to the file are not seen
        /// until GetMetaData or SetMetaData replaces the cache.
        /// </summary>
        public SpoolTransactionMetaData MetaData
        {
            get
            {
                if (this.m_metaData == null)
                {
                    this.m_metaData = SpoolTransactionMetaData.Deserialize(this.MetaDataPath);
                }
                return this.m_metaData;
            }
        }

        public string Name
        {
            get
            {
                return this.m_Name;
            }
        }

        public List<string> MultiplePaths
        {
            get
            {
                return this.m_sMultiplePaths;
            }
        }

        public string Path
        {
            get
            {
                return this.m_Path;
            }
        }

        public string StudyInstanceUID
        {
            get
            {
                return this.m_StudyInstanceUID;
            }
        }

        protected bool ShouldCheckForStuckTransaction
        {
            get
            {
                return m_ShouldCheckForStuckTransaction;
            }
        }

        public string UIDPath
        {
            get
            {
                return this.m_sUIDPath;
            }
        }

        public string WorkItemID
        {
            get
            {
                return this.m_sWorkItemID;
            }
        }
    }
}
