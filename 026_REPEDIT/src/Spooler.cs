using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using System.Xml.Serialization;
using WLLib;
using Infra;
using MINFRA;
using REPSTOR;
using LNGM;
using UPLib;
using REPINFRA;

namespace REPEDIT
{
    public class Spooler
    {
        /// <summary>
        /// Single shared instance. The constructor is protected, so callers go through this field,
        /// and Init must run before any path-based member is used.
        /// </summary>
        public static readonly Spooler Instance = new Spooler();
        private string m_spooler_path = string.Empty;
        private string m_in_error_path = string.Empty;
        private string m_recovery_path = string.Empty;
        private string m_signed_path = string.Empty;
        private const string MP_USAGE_LOCK_STRING = "MP_USAGE_LOCK";
        private const uint DIRECTORY_NOT_EMPTY_EXCEPTION = 0x80070091;
        private const int WAIT_TIME = 100;
        private Mutex m_writeLock;
        /// <summary>
        /// Retry wait in seconds is this base times 2 raised to the retry count. With base 1 and 3
        /// retries, the wait is 8 seconds.
        /// </summary>
        private int m_retryBaseWaitTime = 1; // in seconds, <BaseWaitTime> * Power(2, <Retries>).
        private TimeSpan m_spooler_expired_timeout;
        private int m_iWaitForTransactionCount, m_iWaitForTransactionTimeout;
        private string m_sDefaultTimeFormat, m_sDefaultDateFormat;
        private List<int> m_RetryIds;

        protected Spooler()
        {
        }

        /// <summary>
        /// Reads the configured paths and timeouts, creates the four spool folders and opens the
        /// named write mutex. Returns UNKNOWN_ERROR at the first folder or mutex that cannot be
        /// created, so later settings then keep their defaults.
        /// </summary>
        public Status Init()
        {
            Log.Notice(PackageID.REPEDIT, "Init started.");
            UP_DXAppEnvParams AppEnv = new UP_DXAppEnvParamsClass();
            // All four areas sit under one report_spooler folder in the temp directory. Path
            // checks elsewhere, such as IsToSendPath and IsTransactionInError, test for these
            // prefixes with Contains.
            m_spooler_path = Path.Combine(AppEnv.DXTempDirectory, "report_spooler", "to_send");
            m_in_error_path = Path.Combine(AppEnv.DXTempDirectory, "report_spooler", "in_error");
            m_recovery_path = Path.Combine(AppEnv.DXTempDirectory, "report_spooler", "recovery");
            m_signed_path = Path.Combine(AppEnv.DXTempDirectory, "report_spooler", "signed");
            UP_ManagerClass UPManager = new UP_ManagerClass();
            // The "1" is the fallback used when the setting is absent.
            m_retryBaseWaitTime = UPManager.get_DefaultIntValue("reports\\spooler\\base_wait_time", 1);
            int spooler_expired_timeout = UPManager.get_DefaultIntValue("reports\\spooler\\spooler_expired_timeout", 60);
            // The setting is read as minutes. The default of 60 gives a one-hour expiry for
            // IsExpired.
            m_spooler_expired_timeout = new TimeSpan(0, spooler_expired_timeout, 0);
            m_sDefaultDateFormat = UPManager.get_DefaultValue("reports\\editor\\date_format", "d");
            m_sDefaultTimeFormat = UPManager.get_DefaultValue("reports\\editor\\time_format", "t");

            // Create the root if necessary.                
            if (!Directory.Exists(m_spooler_path))
            {
                try
                {
                    Directory.CreateDirectory(m_spooler_path);
                }
                catch (Exception e)
                {
                    Log.Error(PackageID.REPEDIT,
                    string.Format("Init failed to create root directory {0}", m_spooler_path), e);
                    return Status.FAILURE;
                }
            }

            // Create the inerror folder if necessary.          
            if (!Directory.Exists(m_in_error_path))
            {
                try
                {
                    Directory.CreateDirectory(m_in_error_path);
                }
                catch (Exception e)
                {
                    Log.Error(PackageID.REPEDIT,
                    string.Format("Init failed to create in-error directory {0}", m_in_error_path), e);
                    return Status.FAILURE;
                }
            }

            // Create the recovery folder if necessary.          
            if (!Directory.Exists(m_recovery_path))
            {
                try
                {
                    Directory.CreateDirectory(m_recovery_path);
                }
                catch (Exception e)
                {
                    Log.Error(PackageID.REPEDIT,
                    string.Format("Init failed to create recovery directory {0}", m_recovery_path), e);
                    return Status.FAILURE;
                }
            }

            // Create the signed folder if necessary.          
            if (!Directory.Exists(m_signed_path))
            {
                try
                {
                    Directory.CreateDirectory(m_signed_path);
                }
                catch (Exception e)
                {
                    Log.Error(PackageID.REPEDIT,
                    string.Format("Init failed to create signed directory {0}", m_signed_path), e);
                    return Status.FAILURE;
                }
            }
            try
            {
                // The mutex is named, so every process in the same session that opens this name
                // shares one write lock for the spool folders.
                m_writeLock = new Mutex(false, @"Local\LanvirioSpoolerWriteLock_{DCEFA07E-FF21-405f-B9FC-450F85FCF424}");
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT,
                    "Init failed to create write lock mutex", e);
                return Status.FAILURE;
            }

            // CheckRunningTransaction polls at most this many times, sleeping the time below in
            // milliseconds between polls. The defaults give 5 * 200 = 1000 ms of waiting.
            m_iWaitForTransactionCount = UPManager.get_DefaultIntValue("reports\\spooler\\wait_for_transaction_count", 5);
            m_iWaitForTransactionTimeout = UPManager.get_DefaultIntValue("reports\\spooler\\wait_for_transaction_time", 200);

            Log.Notice(PackageID.REPEDIT, "Init exit.");

            return Status.SUCCESS;
        }

        /// <summary>
        /// Only a substring test on the path, so a transaction counts as in error exactly when its
        /// path lies under the in_error folder.
        /// </summary>
        public bool IsTransactionInError(SpoolTransaction transaction)
        {
            return transaction.Path.Contains(m_in_error_path);
        }

        /// <summary>
        /// Creates a new timestamped transaction folder under to_send, then writes its meta data
        /// and document. Returns null if the folder cannot be created or either write fails; in the
        /// write-failure cases the partly created transaction is removed first.
        /// </summary>
        public SpoolTransaction AddTransaction(string StudyInstanceUID, string accessionNumber,
            string method, string user, string speech_user, string group, string user_first_name,
            string user_last_name, DocumentManagerBase document_manager, string cfg_path_extension,
            int iGracePeriod, LinkedStudiesInfo linkedStudyInfo)
        {
            return AddTransaction(StudyInstanceUID, accessionNumber, method, user, speech_user, group, user_first_name, user_last_name,
                delegate(SpoolTransaction t) { return t.SetDocumentManager(document_manager, StudyInstanceUID, linkedStudyInfo); },
                cfg_path_extension, iGracePeriod, linkedStudyInfo);
        }

        /// <summary>
        /// The same for the document manager on REPCORE's base; workflowReasonCode is FAILURE when no transaction was made.
        /// </summary>
        public SpoolTransaction AddTransaction(string StudyInstanceUID, string accessionNumber,
            string method, string user, string speech_user, string group, string user_first_name,
            string user_last_name, DocumentManager document_manager, string cfg_path_extension,
            int iGracePeriod, LinkedStudiesInfo linkedStudyInfo, out Workflow.WorkflowReasonCode workflowReasonCode)
        {
            SpoolTransaction transaction = AddTransaction(StudyInstanceUID, accessionNumber, method, user, speech_user, group, user_first_name, user_last_name,
                delegate(SpoolTransaction t) { return t.SetDocumentManager(document_manager, StudyInstanceUID, linkedStudyInfo); },
                cfg_path_extension, iGracePeriod, linkedStudyInfo);
            workflowReasonCode = transaction != null ? Workflow.WorkflowReasonCode.SUCCESS : Workflow.WorkflowReasonCode.OTHER_FAILURE;
            return transaction;
        }

        private SpoolTransaction AddTransaction(string StudyInstanceUID, string accessionNumber,
            string method, string user, string speech_user, string group, string user_first_name,
            string user_last_name, Func<SpoolTransaction, Status> setDocumentManager, string cfg_path_extension,
            int iGracePeriod, LinkedStudiesInfo linkedStudyInfo)
        {
            Log.Notice(PackageID.REPEDIT, "<<<<<<<<< Add Spool Transaction >>>>>>>>>");
            Log.Notice(PackageID.REPEDIT, string.Format("StudyInstanceUID({0}) accessionNumber({1}) method({2}) user({3}) speech_user({4}) group({5}) grace period({6}) group id({7} transactions count {8}",
                StudyInstanceUID, accessionNumber, method, user, speech_user, group, iGracePeriod, linkedStudyInfo.WorkItemID, linkedStudyInfo.TransactionsCount));

            // Build the path
            SpoolTransaction transaction = create_transaction(StudyInstanceUID, linkedStudyInfo.WorkItemID);
            try
            {
                // The folder name is a timestamp with one-second resolution. A second call for the
                // same study within that second would reuse the folder, so waiting one second and
                // rebuilding yields a distinct name.
                if (Directory.Exists(transaction.Path))
                {
                    Thread.Sleep(1000);
                    transaction = create_transaction(StudyInstanceUID, linkedStudyInfo.WorkItemID);
                }
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT,
                    string.Format("Failed to check if folder already exists for directory {0} accessionNumber({1}) studyInstanceUID({2})",
                    transaction.Path, accessionNumber, StudyInstanceUID), e);
            }

            // Create the directory
            int index = 0;
            // Two attempts at creating the folder: the first failure waits 50 ms and retries, and
            // the second failure disposes the transaction and gives up with null.
            while (index < 2)
            {
                try
                {
                    Directory.CreateDirectory(transaction.Path);
                }
                catch (Exception e)
                {
                    Log.Error(PackageID.REPEDIT,
                        string.Format("SpoolItem ctor failed to create directory {0} accessionNumber({1}) studyInstanceUID({2})",
                        transaction.Path, accessionNumber, StudyInstanceUID), e);
                    if (index == 0)
                    {
                        Thread.Sleep(50);
                    }
                    else if (index == 1)
                    {
                        transaction.Dispose();
                        return null;
                    }
                }
                index++;
            }

            // Set the meta data           
            bool bEncryptTransaction = ComponentInfra.Instance.IApplicationConfiguration.EncryptionConfiguration.EnableEncryption;
            bool bApplyColorCoding = ComponentInfra.Instance.IEditorConfiguration.ColorCodingConfiguration.ApplyColorCoding;
            Log.Debug(PackageID.REPEDIT, string.Format("bEncryptTransaction({0}) bApplyColorCoding({1})",
                bEncryptTransaction, bApplyColorCoding));

            SpoolTransactionMetaData meta_data = new SpoolTransactionMetaData(method, user, speech_user, group, accessionNumber, cfg_path_extension, bEncryptTransaction,
                iGracePeriod, DateTime.Now, bApplyColorCoding, linkedStudyInfo);
            if (transaction.SetMetaData(meta_data) != Status.SUCCESS)
            {
                Log.Error(PackageID.REPEDIT,
                    string.Format("Add failed to set transaction meta data accessionNumber({0}) studyInstanceUID({1})",
                    accessionNumber, StudyInstanceUID));
                // The new folder carries the newest timestamp, so NORMAL removal clears it along
                // with any older transactions of this study. Other studies are not touched.
                RemoveTransaction(transaction, RemoveTransactionOptions.NORMAL);
                return null;
            }

            if (setDocumentManager(transaction) != Status.SUCCESS)
            {
                Log.Error(PackageID.REPEDIT,
                    string.Format("Add failed to set document manager accessionNumber({0}) studyInstanceUID({1})",
                    accessionNumber, StudyInstanceUID));
                RemoveTransaction(transaction, RemoveTransactionOptions.NORMAL);
                return null;
            }
            Log.Notice(PackageID.REPEDIT, "Add exit.");

            return transaction;
        }

        private SpoolTransaction create_transaction(string studyInstanceUID, string workItemID)
        {
            // Yields 12 digits with a two-digit year and two-digit hour, for example
            // "240305091530". RemoveTransaction relies on these names parsing with Convert.ToInt64
            // and comparing numerically.
            string timestamp = DateTime.Now.ToString("yyMMddHHmmss");
            return new SpoolTransaction(timestamp, studyInstanceUID, workItemID, m_spooler_path);
        }

        /// <summary>
        /// The values act as bit flags. PENDING (1) and PROCESSING (2) are tested with "&amp;", and
        /// ALL (3) sets both; VALID (0) sets neither, so only the grace-period and backoff rules
        /// apply.
        /// </summary>
        public enum GetTransactionListOption
        {
            VALID = 0,
            PENDING = 1,
            PROCESSING = 2,
            ALL = 3
        }

        public enum RemoveTransactionOptions
        {
            NORMAL,
            FORCE_IF_IN_ERROR,
            REMOVE_ENTIRE_UID_GROUP
        }

        /// <summary>
        /// NORMAL deletes every timestamp folder of the study that is not newer than this
        /// transaction, and drops the study folder once nothing is left. REMOVE_ENTIRE_UID_GROUP
        /// tries to drop the study folder directly. FORCE_IF_IN_ERROR deletes the whole in-error
        /// study folder without marking on failure.
        /// </summary>
        public Status RemoveTransaction(SpoolTransaction sourceTransaction, RemoveTransactionOptions removeTransactionOptions)
        {
            if (removeTransactionOptions == RemoveTransactionOptions.FORCE_IF_IN_ERROR)
            {
                if (IsTransactionInError(sourceTransaction))
                {
                    // Passing false means a failed delete here is only reported through the
                    // status, and no remove marker is written.
                    return remove_transaction(Path.Combine(m_in_error_path, sourceTransaction.StudyInstanceUID), false, RemovalType.STUDY_FORCE);
                }
            }
            string timestamp = sourceTransaction.Name;
            string studyPath = sourceTransaction.UIDPath;
            Status status = Status.SUCCESS;
            Log.Notice(PackageID.REPEDIT,
                string.Format("RemoveTransaction started StudyInstanceUID={0} removeTransactionOptions={1} timestamp={2} path={3}.", sourceTransaction.StudyInstanceUID, removeTransactionOptions, timestamp, studyPath));

            if (removeTransactionOptions == RemoveTransactionOptions.REMOVE_ENTIRE_UID_GROUP)
            {
                // STUDY removal deletes non-recursively. If the folder still has children, the
                // delete fails with directory-not-empty and UNKNOWN_ERROR is returned, so the
                // folder is left alone.
                status = remove_transaction(studyPath, RemovalType.STUDY); // CAREUL WITH THIS - it can remove other transactions
            }
            else
            {

                // Get an array of the directories and sort by creation time.
                string[] directories = null;
                try
                {
                    directories = Directory.GetDirectories(studyPath);
                }
                catch (Exception e)
                {
                    Log.Error(PackageID.REPEDIT, string.Format("RemoveTransaction GetDirectories failed for dir {0}.", studyPath), e);
                    status = Status.FAILURE;
                }

                if (status == Status.SUCCESS)
                {
                    bool bRemoveStudyFolder = false;
                    // Unless there is no files
                    if (directories != null && directories.Length > 0)
                    {
                        Log.Debug(PackageID.REPEDIT, string.Format("RemoveTransaction GetDirectories returned empty list for dir {0}.", studyPath));
                        int remove_count = 0;
                        // Folder names must be numeric timestamps. A non-numeric name, such as one
                        // holding a marker, throws here and is not caught in this method.
                        long remove_transaction_timestamp = System.Convert.ToInt64(timestamp);
                        Log.Debug(PackageID.REPEDIT, string.Format("RemoveTransaction remove_transaction_timestamp = {0}", remove_transaction_timestamp));
                        foreach (string directory in directories)
                        {
                            DirectoryInfo directory_info = new DirectoryInfo(directory);
                            string directory_timestamp = directory_info.Name;
                            long transaction_timestamp = System.Convert.ToInt64(directory_timestamp);
                            Log.Debug(PackageID.REPEDIT, string.Format("RemoveTransaction transaction_timestamp = {0}", transaction_timestamp));
                            // Numeric comparison of timestamps, so this transaction and every
                            // older sibling are removed while newer ones are kept.
                            if (transaction_timestamp <= remove_transaction_timestamp)
                            {
                                string directory_path = Path.Combine(studyPath, directory);
                                if (remove_transaction(directory_path, RemovalType.TRANSACTION) != Status.SUCCESS)
                                {
                                    status = Status.FAILURE;
                                }
                                else
                                {
                                    remove_count++;
                                }
                            }
                        }

                        // The study folder is dropped only when every child was removed in this
                        // pass. One kept or failed child leaves it in place.
                        if (remove_count == directories.Length)
                        {
                            Log.Debug(PackageID.REPEDIT, string.Format("RemoveTransaction all transactions({0}) were removed", remove_count));
                            bRemoveStudyFolder = true;
                        }
                        else
                        {
                            Log.Debug(PackageID.REPEDIT, string.Format("RemoveTransaction ({0}) transactions of ({1}) were removed", remove_count, directories.Length));
                        }
                    }
                    else
                    {
                        // An empty study folder is removed straight away.
                        bRemoveStudyFolder = true;
                    }
                    if (status == Status.SUCCESS)
                    {
                        if (bRemoveStudyFolder)
                        {
                            status = remove_transaction(studyPath, RemovalType.STUDY);
                        }
                    }

                }
            }
            Log.Notice(PackageID.REPEDIT, string.Format("Remove exit, status = {0}.", status.ToString()));
            return status;
        }

        /// <summary>
        /// Copies the document and meta data of a transaction into the signed area. The layout is
        /// signed\UID\timestamp, or signed\W.&lt;id&gt;\UID\timestamp for grouped studies. The
        /// copy's AlertShown is then cleared so it is listed again as not yet shown.
        /// </summary>
        public Status CreateSignedTransaction(SpoolTransaction sourceTransaction)
        {
            string sourcePath = sourceTransaction.Path;
            string destPath;
            if (string.IsNullOrEmpty(sourceTransaction.WorkItemID))
            {
                destPath = System.IO.Path.Combine(m_signed_path, sourceTransaction.StudyInstanceUID + @"\" + sourceTransaction.Name);
            }
            else
            {
                destPath = System.IO.Path.Combine(m_signed_path, WorkItemIDPrefix + sourceTransaction.WorkItemID + @"\" + sourceTransaction.StudyInstanceUID + @"\" + sourceTransaction.Name);
            }
  
            try
            {
                System.IO.Directory.CreateDirectory(destPath);
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT,
                    string.Format("Spooler.CreateSignedTransaction failed to create path {0}", destPath), e);
                return Status.FAILURE;
            }
            // Both files are required. If either is missing, the method returns UNKNOWN_ERROR
            // after the destination folder has already been created.
            if (System.IO.File.Exists(System.IO.Path.Combine(sourcePath, "primary_study.dcm")))
            {
                try
                {
                    System.IO.File.Copy(System.IO.Path.Combine(sourcePath, "primary_study.dcm"), System.IO.Path.Combine(destPath, "primary_study.dcm"), true);
                }
                catch (Exception e)
                {
                    Log.Error(PackageID.REPEDIT,
                        string.Format("Spooler.CreateSignedTransaction failed to copy primary_study.dcm file to {0}", destPath), e);
                    return Status.FAILURE;
                }
            }
            else
            {
                Log.Error(PackageID.REPEDIT,
                    string.Format("Spooler.CreateSignedTransaction cannot find  primary_study.dcm file at {0}", sourcePath));
                return Status.FAILURE;
            }
            if (System.IO.File.Exists(System.IO.Path.Combine(sourcePath, "meta_data.xml")))
            {
                try
                {
                    System.IO.File.Copy(System.IO.Path.Combine(sourcePath, "meta_data.xml"), System.IO.Path.Combine(destPath, "meta_data.xml"), true);
                }
                catch (Exception e)
                {
                    Log.Error(PackageID.REPEDIT,
                        string.Format("Spooler.CreateSignedTransaction failed to copy meta_data.xml file to {0}", destPath), e);
                    return Status.FAILURE;
                }
            }
            else
            {
                Log.Error(PackageID.REPEDIT,
                    string.Format("Spooler.CreateSignedTransaction cannot find  meta_data.xml file at {0}", sourcePath));
                return Status.FAILURE;
            }
            SpoolTransaction signed_transaction;
            try
            {
                signed_transaction = new SpoolTransaction(sourceTransaction.Name, sourceTransaction.StudyInstanceUID, sourceTransaction.WorkItemID, m_signed_path);
                signed_transaction.MetaData.AlertShown = false;
                // The meta data is reloaded from the copied file and written back, so only the
                // signed copy's AlertShown changes and the source transaction stays as it was.
                signed_transaction.ReWriteMetaData();
                signed_transaction.Dispose();
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT,
                    "Spooler.CreateSignedTransaction failed to update copied meta_data.xml", e);
                return Status.FAILURE;
            }

            return Status.SUCCESS;
        }
        private enum RemovalType
        {
            TRANSACTION,
            STUDY,
            STUDY_FORCE
        }

        private Status remove_transaction(string path, RemovalType removalType)
        {
            return remove_transaction(path, true, removalType);
        }

        /// <summary>
        /// Deletes a transaction folder (recursive) or a study folder (non-recursive for STUDY,
        /// recursive for STUDY_FORCE). A missing path counts as success.
        /// </summary>
        private Status remove_transaction(string path, bool bMarkForRemoval, RemovalType removalType)
        {
            Log.Notice(PackageID.REPEDIT, "remove_transaction started.");
            if (Directory.Exists(path))
            {
                bool bRemoveSubFolder = true;
                if (removalType == RemovalType.STUDY)
                {
                    bRemoveSubFolder = false;
                }
                try
                {
                    Directory.Delete(path, bRemoveSubFolder);
                }
                catch (Exception e)
                {
                    // Only the plain IOException type is checked. A directory-not-empty result
                    // returns an error without logging as an error or marking, because other
                    // transactions are expected to remain there.
                    if (e.GetType() == typeof(System.IO.IOException))
                    {
                        uint hr = (uint)System.Runtime.InteropServices.Marshal.GetHRForException(e);
                        if (hr == DIRECTORY_NOT_EMPTY_EXCEPTION)
                        {
                            Log.Notice(PackageID.REPEDIT, "remove_transaction failed because the study directory contained other folders");
                            return Status.FAILURE;
                        }
                    }
                    Log.Error(PackageID.REPEDIT,
                        string.Format("remove_transaction failed to delete path {0}", path), e);
                    // On other failures a remove marker is written. Later listings skip the folder
                    // and report it in markedForRemoval, so RemoveTransactions can retry the
                    // delete.
                    if (bMarkForRemoval)
                    {
                        MarkForRemoval(path);
                    }
                    return Status.FAILURE;

                }
            }
            else
            {
                Log.Notice(PackageID.REPEDIT, string.Format("remove_transaction path {0} does not exist.", path));
            }
            Log.Notice(PackageID.REPEDIT, "remove_transaction ended.");
            return Status.SUCCESS;
        }

        /// <summary>
        /// Lists the newest transaction of each study under to_send that is due for sending, and
        /// collects marked folders for the caller. Returns null when the folder cannot be read or
        /// is empty. bWaitForRetry is set when a complete transaction exists but is held back by
        /// grace period or backoff.
        /// </summary>
        public BindingList<SpoolTransaction> GetTransactionList(GetTransactionListOption getOption, out List<string> markedForRemoval, out List<string> markedForMove,
            out bool bWaitForRetry)
        {
            Log.Debug(PackageID.REPEDIT,
                string.Format("GetSpoolTransactionList started getOption({0}).", getOption));

            markedForRemoval = new List<string>();
            markedForMove = new List<string>();
            bWaitForRetry = false;

            // Get an array of the directories and sort by creation time.
            string[] directories;
            try
            {
                directories = Directory.GetDirectories(m_spooler_path);
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT,
                    string.Format("GetSpoolTransactionList GetDirectories failed for dir {0}.", m_spooler_path), e);
                return null;
            }
            if (directories == null || directories.Length == 0)
            {
                Log.Debug(PackageID.REPEDIT,
                    string.Format("GetSpoolTransactionList GetDirectories returned empty list for dir {0}.", m_spooler_path));
                return null;
            }

            // Oldest first, so the result list keeps the order in which study folders were
            // created.
            sort_directories_by_creation_time(directories);

            BindingList<SpoolTransaction> transactionList = new BindingList<SpoolTransaction>();
            // Retry any transactions that are marked for processing
            foreach (string groupTransactionsPath in directories)
            {
                if (IsMarkedForRemoval(groupTransactionsPath))
                {
                    // Skip marked for removal
                    markedForRemoval.Add(groupTransactionsPath);
                    continue;
                }
                if (IsMarkedForMove(groupTransactionsPath))
                {
                    // Skip marked for move
                    markedForMove.Add(groupTransactionsPath);
                    continue;
                }
                List<string> transactionsDirsList = new List<string>();
                string workItemID = string.Empty;
                if (IsWorkItemIDFolder(groupTransactionsPath))
                {
                    string[] transactionsDirs;
                    //A strange situation - groupTransactionsPath is the folder that has WorkItemID1 prefix but ZERO transactions inside.
                    try
                    {
                        transactionsDirs = Directory.GetDirectories(groupTransactionsPath);
                    }
                    catch (Exception e)
                    {
                        Log.Error(PackageID.REPEDIT,
                            string.Format("GetSpoolTransactionList GetDirectories failed for workItemID dir {0}.", groupTransactionsPath), e);
                        continue;
                    }
                    if (transactionsDirs == null || transactionsDirs.Length == 0)
                    {
                        Log.Debug(PackageID.REPEDIT,
                            string.Format("GetSpoolTransactionList GetDirectories returned empty list for group dir {0}.", m_spooler_path));
                        // A W.-prefixed group folder with no studies inside is handed back for
                        // removal rather than marked on disk.
                        markedForRemoval.Add(groupTransactionsPath);
                        continue;
                    }
                    workItemID = GetWorkItemIDFromPath(groupTransactionsPath);

                    foreach (string directory in transactionsDirs)
                    {
                        transactionsDirsList.Add(directory);
                    }
                }
                else
                {
                    transactionsDirsList.Add(groupTransactionsPath);
                }

                foreach (string transactions_path in transactionsDirsList)
                {
                    if (IsMarkedForRemoval(transactions_path))
                    {
                        // Skip marked for removal
                        markedForRemoval.Add(transactions_path);
                        continue;
                    }
                    if (IsMarkedForMove(transactions_path))
                    {
                        // Skip marked for move
                        markedForMove.Add(transactions_path);
                        continue;
                    }
                    DirectoryInfo transactions_directory_info = new DirectoryInfo(transactions_path);
                    string studyInstanceUID = transactions_directory_info.Name;
                    string[] timestamp_directories;
                    try
                    {
                        timestamp_directories = Directory.GetDirectories(transactions_path);
                    }
                    catch (Exception e)
                    {
                        Log.Error(PackageID.REPEDIT,
                        string.Format("GetSpoolTransactionList GetDirectories failed for dir {0}.", transactions_path), e);
                        continue;
                    }
                    if (timestamp_directories == null || timestamp_directories.Length == 0)
                    {
                        Log.Error(PackageID.REPEDIT,
                            string.Format("GetSpoolTransactionList GetDirectories empty dir {0}.", transactions_path));
                        // A study folder with no timestamps is marked on disk and is reported as
                        // markedForRemoval on a later listing.
                        MarkForRemoval(transactions_path);
                        continue;
                    }
                    sort_directories_by_creation_time(timestamp_directories);
                    // Process the last one as those before that were already handled
                    string lastTransaction = timestamp_directories[timestamp_directories.Length - 1];
                    if (IsMarkedForRemoval(lastTransaction))
                    {
                        // Skip marked for removal
                        markedForRemoval.Add(lastTransaction);
                        continue;
                    }
                    transactions_directory_info = new DirectoryInfo(lastTransaction);
                    string timestamp = transactions_directory_info.Name;

                    // workItemID stays empty for studies directly under to_send, and holds the
                    // group id for studies inside a W. folder.
                    SpoolTransaction transaction = new SpoolTransaction(timestamp, studyInstanceUID, workItemID, this.m_spooler_path);
                    if (transaction.IsComplete)
                    {
                        // A complete transaction is sent once its grace period has expired, or at
                        // once when PENDING is requested.
                        if (transaction.IsGracePeriodExpired || (getOption & GetTransactionListOption.PENDING) == GetTransactionListOption.PENDING)
                        {
                            // Determine if this meets the retry requirement; base wait time multiple by a power of 2.
                            TimeSpan span = DateTime.Now - transaction.MetaData.LastRetryTime;
                            // Backoff example: with base 2 and Retries 4, the transaction waits 2
                            // * 16 = 32 seconds after LastRetryTime. PROCESSING skips this wait.
                            TimeSpan retryTimeSpan = new TimeSpan(0, 0, m_retryBaseWaitTime * (int)Math.Pow(2, transaction.MetaData.Retries));

                            if (span > retryTimeSpan || (getOption & GetTransactionListOption.PROCESSING) == GetTransactionListOption.PROCESSING)
                            {
                                transactionList.Add(transaction);
                            }
                            else
                            {
                                bWaitForRetry = true;
                            }
                        }
                        else
                        {
                            bWaitForRetry = true;
                        }
                        continue;
                    }
                    // An incomplete transaction is never added to the list. Once its grace period
                    // is over, or PENDING is requested, only its saved session context is
                    // deserialized from its folder.
                    if (transaction.MetaData != null && transaction.MetaData.ShouldCheckGracePeriod)
                    {
                        if (transaction.IsGracePeriodExpired || (getOption & GetTransactionListOption.PENDING) == GetTransactionListOption.PENDING)
                        {
                            // Found an incomplete transaction - set it to processing
                            Log.Warning(PackageID.REPEDIT,
                                "An incomplete pending transaction was detected, changing status to processing.");

                            WL_ISessionContext wlSessionContext = new WL_SessionContextClass();
                            // Deserialize the session context.
                            wlSessionContext.Deserialize(transaction.Path, System.Convert.ToInt32(transaction.MetaData.TransactionEncrypted));
                        }
                    }
                }
            }
            Log.Debug(PackageID.REPEDIT, "GetSpoolTransactionList exit.");
            return transactionList;
        }

        /// <summary>
        /// True when the last path segment starts with "W.". A null path gives false.
        /// </summary>
        public bool IsWorkItemIDFolder(string sFolderName)
        {
            bool bRetVal = false;
            if (sFolderName != null)
            {
                DirectoryInfo transactions_directory_info = new DirectoryInfo(sFolderName);
                bRetVal = transactions_directory_info.Name.StartsWith(WorkItemIDPrefix);
            }
            return bRetVal;
        }
        public static string WorkItemIDPrefix
        {
            get
            {
                return "W.";
            }
        }

        /// <summary>
        /// Takes the text after the last "W." up to the next backslash. For example,
        /// "...\to_send\W.42\1.2.3" gives "42", "...\W.42" also gives "42", and a path without "W."
        /// gives an empty string.
        /// </summary>
        public static string GetWorkItemIDFromPath(string path)
        {
            int WorkItemIDStartLocation = path.LastIndexOf(WorkItemIDPrefix);
            if (WorkItemIDStartLocation == -1)
            {
                return string.Empty;
            }
            WorkItemIDStartLocation = WorkItemIDStartLocation + WorkItemIDPrefix.Length;
            int WorkItemIDLength = path.IndexOf(@"\", WorkItemIDStartLocation) - WorkItemIDStartLocation;
            if (WorkItemIDLength < 0)
            {
                return path.Substring(WorkItemIDStartLocation);
            }
            return path.Substring(WorkItemIDStartLocation, WorkItemIDLength);
        }

        public string GetStudyTransactionsPathInError(string sStudyInstanceUID, string sWorkItemID)
        {
            return GetTransactionsPath(m_in_error_path, sStudyInstanceUID, sWorkItemID);
        }

        public string GetStudyTransactionsPath(string sStudyInstanceUID, string sWorkItemID)
        {
            return GetTransactionsPath(m_spooler_path, sStudyInstanceUID, sWorkItemID);
        }

        /// <summary>
        /// For a group this is the W.&lt;id&gt; folder that holds all linked studies; otherwise it
        /// is the study folder. Moves to in_error work on this unit as a whole.
        /// </summary>
        public string GetMainFolderOfRelatedTransactions(string sPath, string sStudyInstanceUID, string sWorkItemID)
        {
            if (sWorkItemID != null && sWorkItemID != string.Empty)
            {
                return System.IO.Path.Combine(sPath, WorkItemIDPrefix + sWorkItemID);
            }
            else
            {
                return System.IO.Path.Combine(sPath, sStudyInstanceUID);
            }
        }

        /// <summary>
        /// Gives base\W.&lt;id&gt;\UID for grouped studies and base\UID otherwise. A null or empty
        /// work item id counts as no group.
        /// </summary>
        public static string GetTransactionsPath(string sPath, string sStudyInstanceUID, string sWorkItemID)
        {
            if (sWorkItemID != null && sWorkItemID != string.Empty)
            {
                sPath = System.IO.Path.Combine(sPath, WorkItemIDPrefix + sWorkItemID);
            }
            return System.IO.Path.Combine(sPath, sStudyInstanceUID);
        }

        public string GetLinkedStudiesDirectoryName(string sWorkItemID)
        {
            return System.IO.Path.Combine(m_spooler_path, WorkItemIDPrefix + sWorkItemID);
        }

        public string GetLinkedStudiesCounterFileName(string sWorkItemID)
        {
            // The counter file sits inside the group folder and is named "<id>.txt".
            // IsMarkedLockedAsLinked reads it as an integer.
            return System.IO.Path.Combine(GetLinkedStudiesDirectoryName(sWorkItemID), string.Format("{0}.{1}", sWorkItemID, "txt"));
        }

        public string GetRecoveryPath(string studyInstanceUID)
        {
            return System.IO.Path.Combine(m_recovery_path, studyInstanceUID);
        }

        public string LinkedMetaDataFileName
        {
            get
            {
                return "linkedMetadata";
            }
        }

        /// <summary>
        /// Counts the newest transactions in to_send whose grace period has expired. The whole tree
        /// is scanned on each call.
        /// </summary>
        public int GetAllTransactionsListCount()
        {
            BindingList<SpoolTransactionForAlert> transactionList = new BindingList<SpoolTransactionForAlert>();
            iterate_transactions(transactionList, m_spooler_path, transaction_condition_all_grace_period_expierd);

            return transactionList.Count;
        }

        /// <summary>
        /// The number of transactions in to_send still waiting to be sent (the newest of each study).
        /// </summary>
        public int ToSendTransactionCount
        {
            get
            {
                BindingList<SpoolTransactionForAlert> transactionList = new BindingList<SpoolTransactionForAlert>();
                iterate_transactions(transactionList, m_spooler_path, transaction_condition_all);
                return transactionList.Count;
            }
        }

        public int GetAllTransactionsErrorListCount()
        {
            BindingList<SpoolTransactionForAlert> transactionList = new BindingList<SpoolTransactionForAlert>();
            iterate_transactions(transactionList, m_in_error_path, transaction_condition_all);

            return transactionList.Count;
        }

        /// <summary>
        /// The in-error entries are added first, then the to_send entries that need notification.
        /// </summary>
        public BindingList<SpoolTransactionForAlert> GetAllTransactionsFailureList()
        {
            BindingList<SpoolTransactionForAlert> transactionList = new BindingList<SpoolTransactionForAlert>();
            iterate_transactions(transactionList, m_in_error_path, transaction_condition_all);
            iterate_transactions(transactionList, m_spooler_path, transaction_condition_need_notification_with_shown);
            return transactionList;
        }

        public BindingList<SpoolTransactionForAlert> GetTransactionsFailureList()
        {
            BindingList<SpoolTransactionForAlert> transactionList = new BindingList<SpoolTransactionForAlert>();
            iterate_transactions(transactionList, m_in_error_path, transaction_condition_not_shown_notification);
            iterate_transactions(transactionList, m_spooler_path, transaction_condition_need_notification_without_shown);
            return transactionList;
        }

        public BindingList<SpoolTransactionForAlert> GetTransactionsErrorList()
        {
            BindingList<SpoolTransactionForAlert> transactionList = new BindingList<SpoolTransactionForAlert>();
            iterate_transactions(transactionList, m_in_error_path, transaction_condition_not_shown_alert);
            return transactionList;
        }

        /// <summary>
        /// The ids are stored in a field for the condition delegate, so concurrent callers with
        /// different ids would see each other's list.
        /// </summary>
        public BindingList<SpoolTransactionForAlert> GetTransactionsRetryList(List<int> retryIds)
        {
            m_RetryIds = retryIds;
            BindingList<SpoolTransactionForAlert> transactionList = new BindingList<SpoolTransactionForAlert>();
            iterate_transactions(transactionList, m_spooler_path, transaction_condition_not_shown_alert_for_retry_id);
            return transactionList;
        }

        public BindingList<SpoolTransactionForAlert> GetTransactionsSignedList()
        {
            BindingList<SpoolTransactionForAlert> transactionList = new BindingList<SpoolTransactionForAlert>();
            iterate_transactions(transactionList, m_signed_path, transaction_condition_not_shown_alert);
            return transactionList;
        }

        public BindingList<SpoolTransactionForAlert> GetShownTransactionsSignedList()
        {
            BindingList<SpoolTransactionForAlert> transactionList = new BindingList<SpoolTransactionForAlert>();
            iterate_transactions(transactionList, m_signed_path, transaction_condition_shown_alert);
            return transactionList;
        }

        private delegate bool CheckTransactionCondition(SpoolTransactionForAlert transaction);

        private bool transaction_condition_all(SpoolTransactionForAlert transaction)
        {
            return true;
        }
        /// <summary>
        /// Matches transactions whose alert is not shown and whose retry count is one of the
        /// requested values.
        /// </summary>
        private bool transaction_condition_not_shown_alert_for_retry_id(SpoolTransactionForAlert transaction)
        {
            return (!transaction.MetaData.AlertShown && m_RetryIds.Contains(transaction.MetaData.Retries));
        }
        private bool transaction_condition_not_shown_alert(SpoolTransactionForAlert transaction)
        {
            return !transaction.MetaData.AlertShown;
        }

        private bool transaction_condition_shown_alert(SpoolTransactionForAlert transaction)
        {
            return transaction.MetaData.AlertShown;
        }

        private bool transaction_condition_not_shown_notification(SpoolTransactionForAlert transaction)
        {
            return !transaction.MetaData.NotificationShown;
        }

        private bool transaction_condition_shown_notification(SpoolTransactionForAlert transaction)
        {
            return transaction.MetaData.NotificationShown;
        }

        private bool transaction_condition_need_notification_without_shown(SpoolTransactionForAlert transaction)
        {
            return transaction.IsNotificationRequired(true);
        }

        private bool transaction_condition_need_notification_with_shown(SpoolTransactionForAlert transaction)
        {
            return transaction.IsNotificationRequired(false);
        }

        private bool transaction_condition_all_grace_period_expierd(SpoolTransactionForAlert transaction)
        {
            return transaction.IsGracePeriodExpired;
        }

        /// <summary>
        /// Walks path the same way as GetTransactionList (group, study, newest timestamp) and adds
        /// each transaction that passes the condition. Folders that fail to read, transactions that
        /// fail to load, null meta data and MP-locked transactions are skipped. Exceptions from the
        /// condition count as a non-match.
        /// </summary>
        private void iterate_transactions(BindingList<SpoolTransactionForAlert> output_list, string path, CheckTransactionCondition check_transaction_condition)
        {
            Log.Debug(PackageID.REPEDIT, "iterate_transactions started.");
            // Get an array of the directories and sort by creation time.
            string[] group_directories;
            try
            {
                group_directories = Directory.GetDirectories(path);
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT, string.Format("iterate_transactions GetDirectories failed for dir {0}.", path), e);
                return;
            }
            if (group_directories == null || group_directories.Length == 0)
            {
                Log.Debug(PackageID.REPEDIT,
                    string.Format("iterate_transactions GetDirectories returned empty list for dir {0}.", path));
                return;
            }

            sort_directories_by_creation_time(group_directories);

            foreach (string group_path in group_directories)
            {
                if (IsMarkedForRemoval(group_path))
                {
                    // Skip marked for removal
                    continue;
                }
                List<string> transactions_path_array = new List<string>();
                string sWorkItemID = string.Empty;
                if (IsWorkItemIDFolder(group_path))
                {
                    string[] transactions_path;
                    //A strange situation - group_path is the folder that has WorkItemID1 prefix but ZERO transactions inside.
                    try
                    {
                        transactions_path = Directory.GetDirectories(group_path);
                    }
                    catch (Exception e)
                    {
                        Log.Error(PackageID.REPEDIT,
                            string.Format("GetSpoolTransactionList GetDirectories failed for group dir {0}.", group_path), e);
                        continue;
                    }
                    if (transactions_path == null || transactions_path.Length == 0)
                    {
                        Log.Debug(PackageID.REPEDIT,
                            string.Format("GetSpoolTransactionList GetDirectories returned empty list for group dir {0}.", m_spooler_path));
                        continue;
                    }
                    sWorkItemID = GetWorkItemIDFromPath(group_path);

                    foreach (string directory in transactions_path)
                    {
                        transactions_path_array.Add(directory);
                    }
                }
                else
                {
                    transactions_path_array.Add(group_path);
                }

                foreach (string transactions_path in transactions_path_array)
                {
                    DirectoryInfo transactions_dir_info = new DirectoryInfo(transactions_path);
                    string study_instance_uid = transactions_dir_info.Name;
                    string[] timestamp_directories;
                    try
                    {
                        timestamp_directories = Directory.GetDirectories(transactions_path);
                    }
                    catch (Exception e)
                    {
                        Log.Error(PackageID.REPEDIT,
                        string.Format("iterate_transactions GetDirectories failed for dir {0}.", transactions_path), e);
                        continue;
                    }
                    if (timestamp_directories.Length == 0)
                    {
                        Log.Debug(PackageID.REPEDIT,
                            "iterate_transactions no transition in:" + transactions_path);
                        continue;
                    }
                    sort_directories_by_creation_time(timestamp_directories);
                    // Process the last one as those before that were already handled
                    string transaction_path = timestamp_directories[timestamp_directories.Length - 1];
                    if (IsMarkedForRemoval(transaction_path))
                    {
                        // Skip marked for removal
                        continue;
                    }
                    transactions_dir_info = new DirectoryInfo(transaction_path);
                    string timestamp = transactions_dir_info.Name;
                    SpoolTransactionForAlert Transaction = null;
                    try
                    {
                        // The base path is passed so the transaction resolves inside the area
                        // being scanned (to_send, in_error or signed).
                        Transaction = new SpoolTransactionForAlert(timestamp, study_instance_uid, sWorkItemID, path);
                    }
                    catch
                    {
                        continue;
                    }
                    if (Transaction != null)
                    {
                        if (Transaction.MetaData != null)
                        {
                            // Reads MetaData.LinkedStudyInfo without a null check, so meta data
                            // loaded without LinkedStudyInfo would throw here, outside the try
                            // above.
                            if (!IsMarkedLockedByMP(Transaction.Path, Transaction.MetaData.LinkedStudyInfo.WorkItemID))
                            {
                                bool bIsInError = false;
                                try
                                {
                                    bIsInError = check_transaction_condition(Transaction);
                                }
                                catch (Exception e)
                                {
                                    Log.Error(PackageID.REPEDIT, "IsInError failed.", e);
                                    bIsInError = false;
                                }
                                if (bIsInError)
                                {
                                    output_list.Add(Transaction);
                                }
                            }
                            else
                            {
                                Log.Debug(PackageID.REPEDIT, string.Format("Transaction {0} locked by MP, skip.", Transaction.Path));
                            }
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                Log.Debug(PackageID.REPEDIT, "iterate_transactions exit.");
            }
        }

        public string RootPath
        {
            get { return m_spooler_path; }
        }

        public string SignedPath
        {
            get { return m_signed_path; }
        }

        /// <summary>
        /// True when at least one study directly under to_send has a complete newest transaction
        /// that is not marked. Only the first level below each top folder is inspected, so for a W.
        /// group folder the study folders are treated as timestamps.
        /// </summary>
        public bool HasTransactions
        {
            get
            {
                // Get an array of the directories
                string[] group_directories;
                try
                {
                    group_directories = Directory.GetDirectories(m_spooler_path);
                }
                catch (Exception e)
                {
                    Log.Debug(PackageID.REPEDIT, "HasTransactions GetDirectories failed", e);
                    return false;
                }
                if (group_directories == null || group_directories.Length == 0)
                {
                    Log.Debug(PackageID.REPEDIT, "HasTransactions no directories.");
                    return false;
                }

                foreach (string group_path in group_directories)
                {
                    if (IsMarkedForRemoval(group_path))
                    {
                        // Skip marked for removal
                        Log.Debug(PackageID.REPEDIT, "HasTransactions IsMarkedForRemoval.");
                        continue;
                    }
                    if (IsMarkedForMove(group_path))
                    {
                        // Skip marked for move
                        Log.Debug(PackageID.REPEDIT, "HasTransactions IsMarkedForMove");
                        continue;
                    }
                    string[] transactions_timestamp;
                    try
                    {
                        transactions_timestamp = Directory.GetDirectories(group_path);
                    }
                    catch (Exception e)
                    {
                        Log.Debug(PackageID.REPEDIT, "HasTransactions GetDirectories failed (2)", e);
                        continue;
                    }
                    if (transactions_timestamp == null || transactions_timestamp.Length == 0)
                    {
                        Log.Debug(PackageID.REPEDIT, "HasTransactions no transactions (2).");
                        continue;
                    }

                    sort_directories_by_creation_time(transactions_timestamp);
                    // Process the last one as those before that were already handled
                    string transaction = transactions_timestamp[transactions_timestamp.Length - 1];
                    if (IsMarkedForRemoval(transaction))
                    {
                        // Skip marked for removal
                        Log.Debug(PackageID.REPEDIT, "HasTransactions IsMarkedForRemoval(2)");
                        continue;
                    }
                    if (!File.Exists(SpoolTransaction.GetCompletePath(transaction)))
                    {
                        // skip incomplete ones
                        Log.Debug(PackageID.REPEDIT, "HasTransactions incomplete transaction");
                        continue;
                    }

                    return true;
                }
                return false;
            }
        }

        private string LastAccessTimePath
        {
            get
            {
                return System.IO.Path.Combine(m_spooler_path, "last_access_time.txt");
            }
        }

        public void SetLastAccessTime()
        {
            // The tick count of DateTime.Now is stored as a TimeSpan string, so IsExpired can
            // parse it back with TimeSpan.TryParse and subtract.
            TimeSpan LastAccessTime = new TimeSpan(DateTime.Now.Ticks);

            try
            {
                System.IO.File.WriteAllText(LastAccessTimePath, LastAccessTime.ToString());
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT, "SetLastAccessTime() failed.", e);
            }
        }

        /// <summary>
        /// A missing file counts as expired. A read error, an empty file or a parse failure counts
        /// as not expired. Otherwise the result is expired when more than the configured minutes
        /// have passed since SetLastAccessTime.
        /// </summary>
        public bool IsExpired
        {
            get
            {
                string path = LastAccessTimePath;

                if (!System.IO.File.Exists(path))
                {
                    Log.Error(PackageID.REPEDIT, "IsExpired.get failed to locate last-access-time file.");
                    return true;
                }

                string lastAccessRead = string.Empty;
                try
                {
                    lastAccessRead = System.IO.File.ReadAllText(path);
                }
                catch (Exception e)
                {
                    Log.Error(PackageID.REPEDIT, "IsExpired.get failed.", e);
                    return false;
                }

                if (lastAccessRead == null || lastAccessRead == string.Empty)
                {
                    Log.Error(PackageID.REPEDIT, "IsExpired.get last_access_time is empty.");
                    return false;
                }
                Log.Debug(PackageID.REPEDIT, "IsExpired.get last_access_time = " + lastAccessRead);

                TimeSpan lastAccessTime;
                if (!TimeSpan.TryParse(lastAccessRead, out lastAccessTime))
                {
                    Log.Error(PackageID.REPEDIT, "IsExpired.get failed to parse last_access_time.");
                    return false;
                }

                TimeSpan now = new TimeSpan(DateTime.Now.Ticks);
                TimeSpan delta_time = now - lastAccessTime;
                Log.Debug(PackageID.REPEDIT, "IsExpired.get delta_time = " + delta_time);


                if (delta_time > m_spooler_expired_timeout)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Sorts the array in place by folder creation time, oldest first, so the last element is
        /// the newest folder. Folders with equal times may end up in any order.
        /// </summary>
        public static void sort_directories_by_creation_time(string[] directories)
        {
            DateTime[] creationTimes = new DateTime[directories.Length];
            for (int index = 0; index < directories.Length; index++)
            {
                creationTimes[index] = new DirectoryInfo(directories[index]).CreationTime;
            }
            Array.Sort(creationTimes, directories);
        }

        private SpoolTransaction get_transaction(string study_instance_uid, string sWorkItemID)
        {
            return get_transaction(study_instance_uid, sWorkItemID, true);
        }

        /// <summary>
        /// Returns the newest complete transaction for the study. to_send is searched first, and
        /// in_error is tried only when the study folder is missing from to_send and bGetFromInError
        /// is set. Returns null for missing, empty, marked or incomplete folders.
        /// </summary>
        private SpoolTransaction get_transaction(string study_instance_uid, string sWorkItemID, bool bGetFromInError)
        {
            Log.Notice(PackageID.REPEDIT, "get_transaction entered");
            string source_path = m_spooler_path;

            string path = GetStudyTransactionsPath(study_instance_uid, sWorkItemID);
            if (!Directory.Exists(path))
            {
                if (bGetFromInError)
                {
                    Log.Debug(PackageID.REPEDIT, "get_transaction transaction does not exists in to_send, checking in_error folder");
                    source_path = m_in_error_path;
                    path = GetStudyTransactionsPathInError(study_instance_uid, sWorkItemID);
                    if (!Directory.Exists(path))
                    {
                        Log.Notice(PackageID.REPEDIT, "get_transaction exit (folder not found)");
                        return null;
                    }
                }
                else
                {
                    Log.Notice(PackageID.REPEDIT, "get_transaction exit (folder not found - skip in-error)");
                    return null;
                }
            }
            Log.Debug(PackageID.REPEDIT, string.Format("get_transaction path = {0}", path));

            // Get an array of the directories and sort by creation time.
            string[] directories;
            try
            {
                directories = Directory.GetDirectories(path);
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT,
                    string.Format("HasTransaction GetDirectories failed for dir {0}.", path), e);
                return null;
            }
            if (directories == null || directories.Length == 0)
            {
                Log.Error(PackageID.REPEDIT,
                    string.Format("HasTransaction GetDirectories empty dir {0}.", path));
                return null;
            }

            sort_directories_by_creation_time(directories);
            string transaction_path = directories[directories.Length - 1];
            Log.Debug(PackageID.REPEDIT, string.Format("get_transaction last transaction path = {0}", transaction_path));
            if (IsMarkedForRemoval(transaction_path))
            {
                // Skip marked for removal
                Log.Notice(PackageID.REPEDIT, "get_transaction exit (transaction marked for removal)");
                return null;
            }
            DirectoryInfo transaction_directory_info = new DirectoryInfo(transaction_path);
            string timestamp = transaction_directory_info.Name;

            // source_path is the area root in which the folder was found, so the transaction path
            // points into in_error when the lookup fell back to it.
            SpoolTransaction transaction = new SpoolTransaction(timestamp, study_instance_uid, sWorkItemID, source_path);
            if (transaction.IsComplete)
            {
                Log.Notice(PackageID.REPEDIT,
                    string.Format("get_transaction exit transaction path = {0}", transaction_path));
                return transaction;
            }
            Log.Debug(PackageID.REPEDIT, string.Format("get_transaction transaction {0} is incomplete", transaction_path));
            return null;
        }

        public void RemoveTransactions(List<string> markedForRemoval)
        {
            // Go over each of the marked items and delete them
            Log.Notice(PackageID.REPEDIT, "RemoveTransactions started.");
            foreach (string transaction_path in markedForRemoval)
            {
                if (Directory.Exists(transaction_path))
                {
                    try
                    {
                       // Recursive delete. A failure writes a remove marker so the next listing
                       // reports the folder again.
                       Directory.Delete(transaction_path, true);
                    }
                    catch (Exception e)
                    {
                        Log.Error(PackageID.REPEDIT,
                            string.Format("Remove failed to delete path {0}", transaction_path), e);
                        MarkForRemoval(transaction_path);
                    }
                }
                else
                {
                    Log.Notice(PackageID.REPEDIT,
                        string.Format("Remove path {0} does not exist.", transaction_path));
                }
            }
            Log.Notice(PackageID.REPEDIT, "RemoveTransactions ended.");
        }

        /// <summary>
        /// Moves the whole group or study folder from to_send to in_error, replacing any earlier
        /// copy there. If the move fails, the source is marked for move so MoveTransactions can
        /// retry it.
        /// </summary>
        public Status MoveToInError(SpoolTransaction spool_transaction)
        {
            Log.Notice(PackageID.REPEDIT, "MoveToInError started");
            string source_path = GetMainFolderOfRelatedTransactions(m_spooler_path, spool_transaction.StudyInstanceUID, spool_transaction.WorkItemID);
            string dest_path = GetMainFolderOfRelatedTransactions(m_in_error_path, spool_transaction.StudyInstanceUID, spool_transaction.WorkItemID);

            Log.Error(PackageID.REPEDIT,
                string.Format("MoveToInError started, source_path({0}) dest_path({1})", source_path, dest_path));
            bool bMoveSucceeded = false;
            // Directory.Move fails when the destination exists, so an old in-error copy must be
            // deleted first.
            if (delete_directory_if_exists(dest_path))
            {
                if (move_directory(source_path, dest_path))
                {
                    bMoveSucceeded = true;
                    reset_moved_directory(spool_transaction, dest_path);
                }
            }
            if (!bMoveSucceeded)
            {
                MarkForMove(source_path);
                return Status.FAILURE;
            }
            Log.Notice(PackageID.REPEDIT, "MoveToInError exit.");
            return Status.SUCCESS;
        }

        private void delete_move_file(string path)
        {
            // Check if there is a move flag file. This is a single path input (not related transactions)
            string move_file = GetMovePath(path);
            if (File.Exists(move_file))
            {
                try
                {
                    File.Delete(move_file);
                }
                catch (Exception e)
                {
                    Log.Error(PackageID.REPEDIT, "delete_move_file failed.", e);
                }
            }
        }

        /// <summary>
        /// True when the path is gone afterwards, including when it never existed.
        /// </summary>
        private bool delete_directory_if_exists(string path)
        {
            // Delete the destination directory if it exists (even if empty)
            if (Directory.Exists(path))
            {
                try
                {
                    Directory.Delete(path, true);
                }
                catch (Exception e)
                {
                    Log.Error(PackageID.REPEDIT,
                    string.Format("delete_directory_if_exists could not remove dest_path({0}).", path), e);
                    // If the destination directory has mp lock, move directory will fail so no move will occur. 
                    return false;
                }
            }
            return true;
        }

        private bool move_directory(string source_path, string dest_path)
        {
            // Move the source path to the destination directory.
            try
            {
                Directory.Move(source_path, dest_path);
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT,
                    string.Format("MoveTransactions failed source = {0} dest = {1}.", source_path, dest_path),
                    e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// After a move, resets retries and AlertShown in the moved meta data so the transaction
        /// starts fresh in in_error. It also removes the move markers and the lock files. For a
        /// group, every study's newest transaction is reset.
        /// </summary>
        private void reset_moved_directory(SpoolTransaction spool_transaction, string dest_path)
        {
            // Exceptions are just logged without affecting operation
            try
            {
                if (spool_transaction.WorkItemID != null && spool_transaction.WorkItemID != string.Empty)
                {
                    string[] transactions_path = Directory.GetDirectories(dest_path);
                    foreach (string inner_dir in transactions_path)
                    {
                        string inner_dir_path = System.IO.Path.Combine(dest_path, inner_dir);
                        // Reload and rewrite the transaction meta data.
                        string[] directories2 = Directory.GetDirectories(inner_dir_path);
                        sort_directories_by_creation_time(directories2);
                        // Throws for a study folder with no timestamps; the outer catch then stops
                        // the remaining resets for this group.
                        string inner_dir_timestamp = directories2[directories2.Length - 1];
                        SpoolTransactionMetaData meta_data2 = SpoolTransactionMetaData.Deserialize(SpoolTransaction.GetMetaDataPath(inner_dir_timestamp));
                        ResetMetaData(inner_dir_timestamp, meta_data2.Clone());
                        delete_move_file(inner_dir_path);
                    }
                }
                else
                {
                    ResetMetaData(System.IO.Path.Combine(dest_path, spool_transaction.Name), spool_transaction.MetaData.Clone());
                }

                // Unlock the transaction in the destination directory.
                UnlockTransaction(spool_transaction);
                delete_move_file(dest_path);
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT, "reset_moved_directory failed", e);
            }
        }

        private void ResetMetaData(string transaction_path, SpoolTransactionMetaData meta_data)
        {
            // Reset the meta data.
            meta_data.ResetRetries();
            meta_data.AlertShown = false;

            string meta_data_path = SpoolTransaction.GetMetaDataPath(transaction_path);
            meta_data.Serialize(meta_data_path);
        }

        /// <summary>
        /// Retries moves recorded by MarkForMove. The meta data is read before moving, because
        /// get_transaction looks in to_send. The folder is moved even when no transaction could be
        /// read, but its meta data is then left unreset.
        /// </summary>
        public void MoveTransactions(List<string> markedForMove)
        {
            // Go over each of the marked items and move them
            Log.Info(PackageID.REPEDIT, "entered MoveTransactions");
            foreach (string source_path in markedForMove)
            {
                Log.Info(PackageID.REPEDIT, string.Format("MoveTransactions with {0}", source_path));
                DirectoryInfo directory_info = new DirectoryInfo(source_path);
                string folder_name = directory_info.Name;
                string source_path_workItemID = GetWorkItemIDFromPath(source_path);
                // folder_name is either the study UID or "W.<id>". For a group folder the id is
                // non-empty, so the destination becomes in_error\W.<id>.
                string dest_path = GetMainFolderOfRelatedTransactions(m_in_error_path, folder_name, source_path_workItemID);

                SpoolTransaction spool_transaction = null;
                bool bGetMetaDataSucceeded = false;
                if (IsWorkItemIDFolder(source_path))
                {
                    string[] directories = Directory.GetDirectories(source_path);

                    foreach (string inner_dir in directories)
                    {
                        // Deserialize the transaction meta data.
                        spool_transaction = get_transaction(inner_dir, source_path_workItemID);
                        if (spool_transaction != null)
                        {
                            bGetMetaDataSucceeded = spool_transaction.GetMetaData();
                            break;
                        }
                        else
                        {
                            Log.Error(PackageID.REPEDIT, string.Format("MoveTransactions got a workitemID folder with no transactions- {0}", source_path));
                            continue;
                        }
                    }
                }
                else
                {
                    spool_transaction = get_transaction(folder_name, source_path_workItemID);
                    if (spool_transaction != null)
                    {
                        bGetMetaDataSucceeded = spool_transaction.GetMetaData();
                    }
                }

                // Delete the destination directory if it exists (even if empty)
                if (delete_directory_if_exists(dest_path))
                {
                    if (move_directory(source_path, dest_path))
                    {
                        // Exceptions are just logged without affecting operation
                        if (bGetMetaDataSucceeded)
                        {
                            reset_moved_directory(spool_transaction, dest_path);
                        }
                    }
                }

            }
            Log.Info(PackageID.REPEDIT, "left MoveTransactions");
        }

        /// <summary>
        /// Saves the draft document and its meta data under recovery\&lt;UID&gt;, clearing any
        /// files left there before. For linked studies, a small linked meta data file with the
        /// primary study's date, time, description, modality and UID is also written into each
        /// linked study's recovery folder.
        /// </summary>
        public void WriteRecovery(string studyInstanceUID, string accession, string status, string header_autotext, string footer_autotext,
            string user_id, REPINFRA.EditorMode mode, DocumentManagerBase documentManager,
            bool bIsWriteOnConfirm, Infra.IOD_MsgWrapper primaryStudyIOD, List<string> linkedStudiesUIDs)
        {
            WriteRecovery(studyInstanceUID, accession, status, header_autotext, footer_autotext, user_id, mode,
                delegate(string path) { bool bEncrypted; documentManager.SaveRecoveryDocumentData(path, out bEncrypted, bIsWriteOnConfirm); return bEncrypted; },
                primaryStudyIOD, linkedStudiesUIDs);
        }

        /// <summary>
        /// The same for the document manager on REPCORE's base.
        /// </summary>
        public void WriteRecovery(string studyInstanceUID, string accession, string status, string header_autotext, string footer_autotext,
            string user_id, REPINFRA.EditorMode mode, DocumentManager documentManager,
            Infra.IOD_MsgWrapper primaryStudyIOD, List<string> linkedStudiesUIDs)
        {
            WriteRecovery(studyInstanceUID, accession, status, header_autotext, footer_autotext, user_id, mode,
                delegate(string path) { bool bEncrypted; documentManager.SaveRecoveryDocumentData(path, out bEncrypted); return bEncrypted; },
                primaryStudyIOD, linkedStudiesUIDs);
        }

        /// <summary>
        /// saveDocumentData writes the document into the recovery folder and tells whether it was encrypted.
        /// </summary>
        private void WriteRecovery(string studyInstanceUID, string accession, string status, string header_autotext, string footer_autotext,
            string user_id, REPINFRA.EditorMode mode, Func<string, bool> saveDocumentData,
            Infra.IOD_MsgWrapper primaryStudyIOD, List<string> linkedStudiesUIDs)
        {
            Log.Notice(PackageID.REPEDIT, "WriteRecovery started.");
            string recoveryPath = GetRecoveryPath(studyInstanceUID);

            PrepareCleanDirectory(recoveryPath);

            // Serialize the document.            
            Log.Debug(PackageID.REPEDIT, "WriteRecovery serialize from document.");
            bool bEncryptedFile = saveDocumentData(recoveryPath);

            // Serialize the meta data.
            RecoveryMetaData recoveryMetaData = new RecoveryMetaData(mode, accession, status, header_autotext, footer_autotext, user_id, bEncryptedFile);
            recoveryMetaData.Serialize(System.IO.Path.Combine(recoveryPath, "metadata"));

            if (linkedStudiesUIDs != null && linkedStudiesUIDs.Count != 0)
            {
                Log.Info(PackageID.REPEDIT, "Writing Recovery files for linked studies");
                //Create the linkedMetadata
                string sDate = string.Empty, sTime = string.Empty;
                // A failed conversion only logs a warning, and the date or time stays empty.
                if (TextReplaceUtil.ConvertTag("STUDY_DATE", m_sDefaultDateFormat, primaryStudyIOD, ref sDate) != Status.SUCCESS)
                {
                    Log.Warning(PackageID.REPEDIT,
                        string.Format("Failed to convert date tag in linked studies recovery using formatter {0}.", m_sDefaultDateFormat));
                }
                if (TextReplaceUtil.ConvertTag("STUDY_TIME", m_sDefaultTimeFormat, primaryStudyIOD, ref sTime) != Status.SUCCESS)
                {
                    Log.Warning(PackageID.REPEDIT,
                        string.Format("Failed to convert time tag in linked studies recovery using formatter {0}.", m_sDefaultTimeFormat));
                }
                string primaryStudyDescription = GetValueOrNA(primaryStudyIOD.GetTag("STUDY_DESCRIPTION"));
                string primaryStudyModality = GetValueOrNA(primaryStudyIOD.GetTag("MODALITY"));
                string primaryStudyUID = GetValueOrNA(primaryStudyIOD.GetTag("STUDY_INSTANCE_UID"));
                LinkedRecoveryMetaData linkedMetaData = new LinkedRecoveryMetaData(mode, accession, sDate, sTime, primaryStudyDescription, 
                    primaryStudyModality, primaryStudyUID, user_id);
                foreach (string sinkedStudiesUID in linkedStudiesUIDs)
                {
                    string RecoveryPath = GetRecoveryPath(sinkedStudiesUID);
                    PrepareCleanDirectory(RecoveryPath);

                    linkedMetaData.Serialize(System.IO.Path.Combine(RecoveryPath, LinkedMetaDataFileName));
                }
            }

            Log.Notice(PackageID.REPEDIT, "WriteRecovery ended.");
        }

        /// <summary>
        /// Only an empty string is replaced by the localized "not available" text. Null is returned
        /// unchanged.
        /// </summary>
        private string GetValueOrNA(string original)
        {
            if (original == string.Empty)
            {
                return LanguageSupport.Instance.GetGeneralString("IDS_REP_NOT_AVAILABLE");
            }

            else
            {
                return original;
            }
        }

        /// <summary>
        /// Deletes files only; subfolders of an existing directory are kept. Failure to create a
        /// missing directory is not caught here.
        /// </summary>
        private void PrepareCleanDirectory(string path)
        {
            Log.Info(PackageID.REPEDIT, "Entered PrepareCleanDirectory with path " + path);
            // Create the directory, or delete the files it already contains
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            else
            {
                try
                {
                    string[] files = Directory.GetFiles(path);
                    foreach (string file in files)
                    {
                        File.Delete(file);
                    }
                }
                catch (Exception e)
                {
                    Log.Error(PackageID.REPEDIT,
                    "Could not delete existing files from directory" + path, e);
                }
            }
            Log.Info(PackageID.REPEDIT, "Left PrepareCleanDirectory");
        }
        /// <summary>
        /// Returns the draft meta data with the document loaded into Data, or null when the folder,
        /// meta data or document cannot be read. The document type is the file extension without
        /// its dot, for example "report.rtf" gives "rtf".
        /// </summary>
        public RecoveryMetaData ReadRecovery(string studyInstanceUID, string recoveryFileName)
        {
            string recoveryPath = GetRecoveryPath(studyInstanceUID);
            Log.Notice(PackageID.REPEDIT,
                string.Format("ReadRecovery started, path({0})", recoveryPath));

            if (!Directory.Exists(recoveryPath))
            {
                return null;
            }

            RecoveryMetaData metadata = null;
            try
            {
                metadata = RecoveryMetaData.Deserialize(System.IO.Path.Combine(recoveryPath, "metadata"));
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT,
                    string.Format("ReadRecovery failed to get meta data, path({0})", System.IO.Path.Combine(recoveryPath, "metadata")), e);
                return null;
            }

            RawData rawData = RawData.Empty;

            try
            {
                string ftype = System.IO.Path.GetExtension(recoveryFileName);
                ftype = ftype.Replace(".", "");

                rawData = RawData.Load(System.IO.Path.Combine(recoveryPath, recoveryFileName), ftype, metadata.TransactionEncrypted);
                metadata.Data = rawData;
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT,
                    string.Format("ReadRecovery failed to get document data, path({0})", System.IO.Path.Combine(recoveryPath, recoveryFileName)), e);
                rawData.Dispose();
                return null;
            }

            return metadata;
        }

        /// <summary>
        /// The linked studies are removed only after the main folder was deleted without error, and
        /// their status becomes the result.
        /// </summary>
        public Status RemoveRecovery(string StudyInstanceUID, List<string> linkedStudiesUIDS)
        {
            string recoveryPath = GetRecoveryPath(StudyInstanceUID);
            Log.Notice(PackageID.REPEDIT,
                string.Format("RemoveRecovery started, path({0})", recoveryPath));
            try
            {
                // Delete the recovery directory if it exists (even if empty)
                if (Directory.Exists(recoveryPath))
                {
                    Directory.Delete(recoveryPath, true);
                }
                if (linkedStudiesUIDS != null)
                {
                    return RemoveLinkedStudiesRecovery(linkedStudiesUIDS);
                }
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT,
                    string.Format("RemoveRecovery failed, path({0})", recoveryPath), e);
                return Status.FAILURE;
            }
            Log.Notice(PackageID.REPEDIT, "RemoveRecovery ended");
            return Status.SUCCESS;
        }

        public Status RemoveLinkedStudiesRecovery(List<string> linkedStudiesUIDS)
        {
            Log.Notice(PackageID.REPEDIT,
                "RemoveLinkedStudiesRecovery started");
            try
            {
                // Delete the recovery directory if it exists (even if empty)
                if (linkedStudiesUIDS != null)
                {
                    foreach (string studyInstanceUID in linkedStudiesUIDS)
                    {
                        string recoveryPath = GetRecoveryPath(studyInstanceUID);
                        if (Directory.Exists(recoveryPath))
                        {
                            Directory.Delete(recoveryPath, true);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT, "RemoveLikedStudiesRecovery failed", e);
                return Status.FAILURE;
            }
            Log.Notice(PackageID.REPEDIT, "RemoveLikedStudiesRecovery ended");
            return Status.SUCCESS;
        }

        /// <summary>
        /// True only when the document file and the meta data exist, the meta data loads, and it
        /// belongs to the given user. A draft saved by another user is reported as absent.
        /// </summary>
        public bool HasRecovery(string studyInstanceUID, string user_id, string recoveryFileName)
        {
            string recoveryPath = GetRecoveryPath(studyInstanceUID);
            Log.Notice(PackageID.REPEDIT,
                string.Format("HasRecovery started, path({0})", recoveryPath));

            if (!Directory.Exists(recoveryPath))
            {
                return false;
            }

            string content_path = System.IO.Path.Combine(recoveryPath, recoveryFileName);
            if (!File.Exists(content_path))
            {
                //Error
                return false;
            }

            // The existence check uses the ".xml" name while Deserialize is given the name without
            // extension, the same pairing as GetLinkedRecoveryMetaData uses.
            string recoveryMetaDataPath = System.IO.Path.Combine(recoveryPath, "metadata.xml");
            if (!File.Exists(recoveryMetaDataPath))
            {
                //Error
                return false;
            }

            RecoveryMetaData recoveryMetaData;
            try
            {
                recoveryMetaData = RecoveryMetaData.Deserialize(System.IO.Path.Combine(recoveryPath, "metadata"));
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT,
                    string.Format("HasRecovery failed to read meta data, path({0})", recoveryMetaDataPath), e);
                return false;
            }

            if (user_id != recoveryMetaData.UserId)
            {
                Log.Debug(PackageID.REPEDIT, "HasRecovery ended - study has recovery data for a different user");
                return false;
            }

            Log.Notice(PackageID.REPEDIT, "HasRecovery ended - study has recovery");
            return true;
        }

        public LinkedRecoveryMetaData GetLinkedRecoveryMetaData(string studyInstanceUID, string sUserId)
        {
            string recoveryPath = GetRecoveryPath(studyInstanceUID);
            Log.Notice(PackageID.REPEDIT,
                string.Format("GetLinkedRecoveryMetaData started, path({0})", recoveryPath));

            if (!Directory.Exists(recoveryPath))
            {
                return null;
            }

            string sLinkedMetadataFIleName = string.Format("{0}.xml", LinkedMetaDataFileName);
            string recoveryMetaDataPath = System.IO.Path.Combine(recoveryPath, sLinkedMetadataFIleName);
            if (!File.Exists(recoveryMetaDataPath))
            {
                return null;
            }

            LinkedRecoveryMetaData linkedRecoveryMetaData;
            try
            {
                linkedRecoveryMetaData = LinkedRecoveryMetaData.Deserialize(System.IO.Path.Combine(recoveryPath, LinkedMetaDataFileName));
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT,
                    string.Format("GetLinkedRecoveryMetaData failed to read meta data, path({0})", recoveryMetaDataPath), e);
                return null;
            }

            if (sUserId != linkedRecoveryMetaData.UserId)
            {
                Log.Debug(PackageID.REPEDIT, "GetLinkedRecoveryMetaData - study has linked recovery data for a different user");
                return null;
            }

            Log.Notice(PackageID.REPEDIT, "GetLinkedRecoveryMetaData- returns information");
            return linkedRecoveryMetaData;
        }

        /// <summary>
        /// Takes the send-side lock, written as an empty lock file, unless the transaction is
        /// MP-locked. Returns false when the write mutex is not obtained within 100 ms or the
        /// transaction is MP-locked.
        /// </summary>
        public bool LockTransaction(SpoolTransaction transaction)
        {
            Log.Notice(PackageID.REPEDIT, string.Format("LockTransaction started. path = {0}", transaction.Path));

            bool retVal = false;
            SpoolerWriteLock writeLockAcquired = AcquireWriteLock();
            if (writeLockAcquired == null)
            {
                Log.Notice(PackageID.REPEDIT, string.Format("LockTransaction ended - Can't acquire write lock (retVal={0})", retVal.ToString()));
                return retVal;
            }

            using (writeLockAcquired)
            {
                if (!IsMarkedLockedByMP(transaction.Path, transaction.MetaData.LinkedStudyInfo.WorkItemID))
                {
                    lock_transaction_for_repspool(transaction.Path, transaction.MetaData.LinkedStudyInfo.WorkItemID);
                    retVal = true;
                }
                else
                {
                    Log.Debug(PackageID.REPEDIT, string.Format("LockTransaction ended - transaction locked (retVal={0})", retVal.ToString()));
                }
            }
            Log.Notice(PackageID.REPEDIT, string.Format("LockTransaction ended (retVal={0})", retVal.ToString()));
            return retVal;

        }

        /// <summary>
        /// Returns true if a complete transaction for the study or group is still in to_send after
        /// polling for the configured count and interval. The first check happens before any sleep.
        /// </summary>
        public bool CheckRunningTransaction(string studyInstanceUID, string sWorkItemID)
        {
            Log.Notice(PackageID.REPEDIT,
                "CheckRunningTransaction started.");
            bool bFound = TransactionExistsInStudyOrWOrkItemID(studyInstanceUID, sWorkItemID);
            int iWaitCount = 0;
            while ((iWaitCount < m_iWaitForTransactionCount) && (bFound != false))
            {
                Log.Debug(PackageID.REPEDIT,
                    string.Format("CheckRunningTransaction loop iteration({0}).", iWaitCount));
                System.Threading.Thread.Sleep(m_iWaitForTransactionTimeout);
                bFound = TransactionExistsInStudyOrWOrkItemID(studyInstanceUID, sWorkItemID);
                iWaitCount++;
            }
            if (bFound)
            {
                Log.Warning(PackageID.REPEDIT,
                    "CheckRunningTransaction transaction still running.");
                return true;
            }
            else
            {
                Log.Notice(PackageID.REPEDIT,
                    "CheckRunningTransaction transaction not running.");
                return false;
            }
        }

        /// <summary>
        /// For a group, each study folder inside W.&lt;id&gt; is checked; otherwise only the
        /// study's own folder is. in_error is never searched here.
        /// </summary>
        private bool TransactionExistsInStudyOrWOrkItemID(string studyInstanceUID, string sWorkItemID)
        {
            Log.Notice(PackageID.REPEDIT,
                string.Format("TransactionExistsInStudyOrWOrkItemID entered with study uid {0} and workItemID {1}", studyInstanceUID, sWorkItemID));

            List<string> transactions_path_array = new List<string>();
            if (!string.IsNullOrEmpty(sWorkItemID))// workItemID case
            {
                string[] transactions_path;
                try
                {
                    transactions_path = Directory.GetDirectories(GetLinkedStudiesDirectoryName(sWorkItemID));
                }
                catch (Exception e)
                {
                    Log.Info(PackageID.REPEDIT,
                        string.Format("TransactionExistsInStudyOrWOrkItemID GetDirectories failed for workItemID dir {0}, exception is {1}", sWorkItemID, e));
                    return false;
                }
                if (transactions_path == null || transactions_path.Length == 0)
                {
                    Log.Info(PackageID.REPEDIT,
                        string.Format("TransactionExistsInStudyOrWOrkItemID GetDirectories returned empty list for group dir {0}.", sWorkItemID));
                    return false;
                }

                foreach (string directory in transactions_path)
                {
                    transactions_path_array.Add(directory);
                }
            }

            else // study instance UID case
            {
                transactions_path_array.Add(GetStudyTransactionsPath(studyInstanceUID, sWorkItemID));
            }
            foreach (string transactions_path in transactions_path_array)
            {
                Log.Debug(PackageID.REPEDIT, "TransactionExistsInStudyOrWOrkItemID going over transaction " + transactions_path);
                DirectoryInfo transactions_dir_info = new DirectoryInfo(transactions_path);
                // The folder name is used as the study UID, so get_transaction rebuilds the same
                // path from it and the work item id.
                string study_instance_uid = transactions_dir_info.Name;
                SpoolTransaction transaction = get_transaction(study_instance_uid, sWorkItemID, false);
                if (transaction != null)
                {
                    Log.Info(PackageID.REPEDIT,
                        string.Format("TransactionExistsInStudyOrWOrkItemID found transaction for study instance UID {0} and workItemID {1}", study_instance_uid, sWorkItemID));
                    return true;
                }
            }
            Log.Notice(PackageID.REPEDIT,
                "TransactionExistsInStudyOrWOrkItemID Left");
            return false;
        }

        /// <summary>
        /// Returns the newest transaction and writes the MP lock on it, and on its group folder if
        /// it has one, under the write mutex. bLockFailed is true when the mutex is not obtained,
        /// when the transaction already holds the send-side lock, or, when none was found, when its
        /// group is locked or counted as busy.
        /// </summary>
        public SpoolTransaction GetAndLockTransaction(string study_instance_uid, string workItemID, out bool bLockFailed)
        {
            Log.Notice(PackageID.REPEDIT,
                string.Format("GetAndLockTransaction started. study_instance_uid = {0}", study_instance_uid));

            bLockFailed = false;
            SpoolTransaction transaction = null;
            SpoolerWriteLock writeLockAcquired = AcquireWriteLock();
            if (writeLockAcquired == null)
            {
                bLockFailed = true;
                Log.Notice(PackageID.REPEDIT,
                    "GetAndLockTransaction ended - Can't acquire write lock");
                return transaction;
            }

            using (writeLockAcquired)
            {
                transaction = get_transaction(study_instance_uid, workItemID);
                if (transaction != null)
                {
                    Log.Debug(PackageID.REPEDIT,
                        string.Format("GetAndLockTransaction transaction found (path={0})", transaction.Path));
                    // Check if it's not locked
                    bLockFailed = IsMarkedLocked(transaction.Path, transaction.MetaData.LinkedStudyInfo.WorkItemID);
                    if (!bLockFailed)
                    {
                        lock_transaction_for_mp(transaction.Path, transaction.MetaData.LinkedStudyInfo.WorkItemID);
                    }
                    else
                    {
                        Log.Debug(PackageID.REPEDIT, "GetAndLockTransaction transaction locked");
                        transaction = null;
                    }
                }
                else
                {
                    Log.Debug(PackageID.REPEDIT, "GetAndLockTransaction transaction was not found");
                    // Because no trasaction was found
                    bLockFailed = IsMarkedLockedAsLinked(workItemID);
                }
            }
            Log.Notice(PackageID.REPEDIT,
                "GetAndLockTransaction ended");
            return transaction;
        }

        /// <summary>
        /// Waits up to WAIT_TIME (100 ms) for the named mutex and returns null on timeout. The
        /// returned object owns the mutex and is disposed by the caller through "using".
        /// </summary>
        private SpoolerWriteLock AcquireWriteLock()
        {
            Log.Notice(PackageID.REPEDIT, "AcquireWriteLock started");

            SpoolerWriteLock writeLockAcquired = null;
            try
            {
                if (m_writeLock.WaitOne(WAIT_TIME, false))
                {
                    try
                    {
                        writeLockAcquired = new SpoolerWriteLock(m_writeLock);
                        Log.Notice(PackageID.REPEDIT, "AcquireWriteLock lock was created");
                    }
                    catch (Exception e)
                    {
                        m_writeLock.ReleaseMutex();
                        writeLockAcquired = null;
                        Log.Error(PackageID.REPEDIT, "AcquireWriteLock error creating SpoolerWriteLock!", e);
                    }
                }
            }
            catch (AbandonedMutexException amex)
            {
                Log.Warning(PackageID.REPEDIT, "AcquireWriteLock got AbandonedMutexException when acquiring mutex lock", amex);
                try
                {
                    writeLockAcquired = new SpoolerWriteLock(m_writeLock);
                    Log.Notice(PackageID.REPEDIT, "AcquireWriteLock lock was created");
                }
                catch (Exception e)
                {
                    m_writeLock.ReleaseMutex();
                    writeLockAcquired = null;
                    Log.Error(PackageID.REPEDIT, "AcquireWriteLock error creating SpoolerWriteLock!", e);
                }
            }

            Log.Notice(PackageID.REPEDIT, "AcquireWriteLock ended");
            return writeLockAcquired;
        }

        private string GetLockPath(string path)
        {
            return System.IO.Path.Combine(path, "lock");
        }

        private bool IsToSendPath(string path)
        {
            return path.Contains(m_spooler_path);
        }

        /// <summary>
        /// The lock file's content tells the owners apart: MP_USAGE_LOCK_STRING means an MP lock,
        /// and an empty file means a send-side lock. Only paths under to_send are checked, and the
        /// group folder's lock also counts.
        /// </summary>
        private bool IsMarkedLockedByMP(string path, string workItemID)
        {
            if (IsToSendPath(path))
            {
                if (File.Exists(GetLockPath(path)))
                {
                    string read_back = File.ReadAllText(GetLockPath(path));
                    if (read_back == MP_USAGE_LOCK_STRING)
                    {
                        return true;
                    }
                }
                if (workItemID != null && workItemID != string.Empty)
                {
                    //The group directory also needs to be locked. 
                    string path2 = GetLockPath(GetLinkedStudiesDirectoryName(workItemID));
                    if (File.Exists(path2))
                    {
                        string read_back = File.ReadAllText(path2);
                        if (read_back == MP_USAGE_LOCK_STRING)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The group counts as locked if its folder holds a send-side lock file or its counter file
        /// holds a number above zero. An unreadable counter only logs a warning and is treated as
        /// not locked.
        /// </summary>
        private bool IsMarkedLockedAsLinked(string workItemID)
        {
            if (workItemID != null && workItemID != string.Empty)
            {
                //The group directory also needs to be locked. 
                string path2 = GetLockPath(GetLinkedStudiesDirectoryName(workItemID));
                if (File.Exists(path2))
                {
                    string read_back = File.ReadAllText(path2);
                    if (string.IsNullOrEmpty(read_back))
                    {
                        return true;
                    }
                }
                string file_path = GetLinkedStudiesCounterFileName(workItemID);
                if (File.Exists(file_path))
                {
                    try
                    {
                        Int32 read_back = Convert.ToInt32(File.ReadAllText(file_path));
                        if (read_back > 0)
                        {
                            return true;
                        }
                    }
                    catch
                    {
                        Log.Warning(PackageID.REPEDIT, "IsMarkedLocked failed to read counter");
                    }
                }
            }
            return false;
        }

        private bool IsMarkedLocked(string path, string workItemID)
        {
            if (IsToSendPath(path))
            {
                if (File.Exists(GetLockPath(path)))
                {
                    string read_back = File.ReadAllText(GetLockPath(path));
                    if (string.IsNullOrEmpty(read_back))
                    {
                        return true;
                    }
                }
                return IsMarkedLockedAsLinked(workItemID);
            }
            return false;
        }

        /// <summary>
        /// An empty lock file marks the send-side owner. For a group, the group folder is created
        /// if needed and locked too.
        /// </summary>
        private void lock_transaction_for_repspool(string path, string workItemID)
        {
            File.WriteAllText(GetLockPath(path), string.Empty);

            // Only compares with an empty string, so a null work item id also enters this block.
            if (workItemID != string.Empty)
            {
                string studyInstanceUIDsPath = GetLinkedStudiesDirectoryName(workItemID);
                if (!Directory.Exists(studyInstanceUIDsPath))
                {
                    Directory.CreateDirectory(studyInstanceUIDsPath);
                }
                File.WriteAllText(GetLockPath(studyInstanceUIDsPath), string.Empty);
            }

        }

        private void lock_transaction_for_mp(string path, string workItemID)
        {
            File.WriteAllText(GetLockPath(path), MP_USAGE_LOCK_STRING);

            // Lock the workItemID as well
            if (workItemID != string.Empty)
            {
                string studyInstanceUIDsPath = GetLinkedStudiesDirectoryName(workItemID);
                if (!Directory.Exists(studyInstanceUIDsPath))
                {
                    Directory.CreateDirectory(studyInstanceUIDsPath);
                }
                File.WriteAllText(GetLockPath(studyInstanceUIDsPath), MP_USAGE_LOCK_STRING);
            }
        }

        public void UnlockTransaction(SpoolTransaction transaction)
        {
            unlock_transaction(transaction.Path, transaction.MetaData.LinkedStudyInfo.WorkItemID);
        }

        /// <summary>
        /// Deletes the transaction's lock file and then the group's lock file, whichever owner
        /// wrote them. Delete failures are only logged.
        /// </summary>
        private void unlock_transaction(string path, string workItemID)
        {
            Log.Notice(PackageID.REPEDIT, "unlock_transaction started.");

            string lock_file = GetLockPath(path);
            if (File.Exists(lock_file))
            {
                try
                {
                    File.Delete(lock_file);
                }
                catch (Exception e)
                {
                    Log.Error(PackageID.REPEDIT,
                            string.Format("unlock_transaction Error unlocking transaction ({0})", lock_file), e);
                }
            }

            //The group directory is locked
            UnlockLinkedTransaction(workItemID);

            Log.Notice(PackageID.REPEDIT, "unlock_transaction ended.");
        }

        public void UnlockLinkedTransaction(string workItemID)
        {
            if (workItemID != null && workItemID != string.Empty)
            {
                string linkedLockFile = GetLockPath(GetLinkedStudiesDirectoryName(workItemID));
                if (File.Exists(linkedLockFile))
                {
                    try
                    {
                        File.Delete(linkedLockFile);
                    }
                    catch (Exception e)
                    {
                        Log.Error(PackageID.REPEDIT,
                            string.Format("unlock_transaction Error unlocking linked transaction ({0})", linkedLockFile), e);
                    }
                }
            }
        }


        public static string GetRemovePath(string path)
        {
            return System.IO.Path.Combine(path, "remove");
        }

        /// <summary>
        /// Writes an empty "remove" file inside the folder. Listings skip any folder that has one.
        /// Errors are logged, so marking can fail silently.
        /// </summary>
        public static void MarkForRemoval(string path)
        {
            try
            {
                File.WriteAllText(GetRemovePath(path), string.Empty);
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT, string.Format("MarkForRemoval failed for path ({0})", path), e);
            }
        }

        private bool IsMarkedForRemoval(string path)
        {
            return File.Exists(GetRemovePath(path));
        }

        private string GetMovePath(string path)
        {
            return System.IO.Path.Combine(path, "move");
        }

        /// <summary>
        /// Writes an empty "move" file that GetTransactionList reports in markedForMove, so
        /// MoveTransactions retries the move to in_error.
        /// </summary>
        private void MarkForMove(string path)
        {
            try
            {
                File.WriteAllText(GetMovePath(path), string.Empty);
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT, string.Format("MarkForMove failed for path ({0})", path), e);
            }
        }

        private bool IsMarkedForMove(string path)
        {
            return File.Exists(GetMovePath(path));
        }
    }
}
