/*
 * Polls the report spooler on a System.Threading.Timer and turns what it finds into events for
 * subscribers: a changed transaction count, then error, retry, completed and failure lists, and
 * finally removal of signed transactions that have already been shown. The constructor reads every
 * switch and interval from configuration, and Start arms the timer. Each tick stops the timer,
 * does its work and re-arms it, so ticks never overlap. A tick that raises an alert list ends
 * early and re-arms with the longer update interval. A tick that raises none cleans up shown
 * transactions and returns to the regular interval, and all events are raised on the timer's
 * thread-pool thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UPLib;
using CFGLib;
using Infra;
using System.Timers;
using REPINFRA;
using System.IO;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Threading;

namespace REPEDIT
{
    class SpoolerWatchDog : IDisposable
    {
        /// <summary>
        /// m_timerInterval is the period the next Start uses; timer_Tick switches it between
        /// m_regularTimerInterval and m_updateTimerInterval.
        /// </summary>
        private TimeSpan m_timerInterval, m_regularTimerInterval, m_updateTimerInterval;
        private System.Threading.Timer m_timer;

        /// <summary>
        /// Last count passed to OnTransactionsCountChanged; the event fires only when a newly read
        /// count differs from it.
        /// </summary>
        int m_numberOfTransactions;
        bool m_bShowTransactionsNotifications;
        bool m_bShowTransactionsCounter;
        bool m_bShowTransactionsAlerts;
        /// <summary>
        /// Ids passed to the spooler to select retry transactions, parsed from a ';'-separated
        /// setting.
        /// </summary>
        List<int> m_lTransactionsAlertsRetryIds;

        public delegate void OnTransactionsCountChangedDelegate(int numberOfTransactions);
        public delegate void OnTransactionAlertDelegate(BindingList<SpoolTransactionForAlert> transaction_list);
        
        /// <summary>
        /// Raised with the failure list only when notifications are enabled; the error, retry and
        /// complete events instead depend on the alerts setting.
        /// </summary>
        public event OnTransactionAlertDelegate OnTransactionFailure;
        public event OnTransactionAlertDelegate OnTransactionError;
        public event OnTransactionAlertDelegate OnTransactionRetry;
        public event OnTransactionAlertDelegate OnTransactionComplete;
        public event OnTransactionsCountChangedDelegate OnTransactionsCountChanged;

        public SpoolerWatchDog()
        {
            // Starting at -1 means the first count read, even 0, differs and is reported.
            m_numberOfTransactions = -1;

            m_bShowTransactionsNotifications = true;
            CFG_ITree upMgr = new UP_Manager();
            // Overrides the true set just above; any nonzero configured int gives true.
            m_bShowTransactionsNotifications = Convert.ToBoolean(upMgr.get_DefaultIntValue("reports\\spooler\\enable_spooler_notifications", 1));

            // get flag for show transaction counter in the status bar
            m_bShowTransactionsCounter = Convert.ToBoolean(upMgr.get_DefaultIntValue("reports\\spooler\\show_transactions_counter", 0));
            // get flag for Read the stage of the process each transaction went throw 
            // (if the current error list has a corresponding transaction from this list, need to show an alert)
            m_bShowTransactionsAlerts = Convert.ToBoolean(upMgr.get_DefaultIntValue("reports\\spooler\\show_transactions_alerts", 0));
            // Read the retry transactions ids from cfg
            m_lTransactionsAlertsRetryIds = new List<int>();
            // With the default "4;8" the list becomes [4, 8].
            string sTransactionsAlertsRetryIds = upMgr.get_DefaultValue("reports\\spooler\\transactions_alerts_retry_ids", "4;8");
            // Any unparsable entry (for example "4;x", or an empty setting, which splits into one
            // empty string) throws here and the whole list is replaced by the defaults, so entries
            // already parsed are discarded.
            try
            {
                string[] sIDs = sTransactionsAlertsRetryIds.Split(new char[] { ';' });
                foreach (string sID in sIDs)
                {
                    m_lTransactionsAlertsRetryIds.Add(Convert.ToInt32(sID));
                }
            }
            catch
            {
                Log.Notice(PackageID.REPEDIT, "SpoolerWatchDog initialized, fail to parse transactions alerts retry ids (" + sTransactionsAlertsRetryIds + ") from CFG, set to default 4,8.");
                m_lTransactionsAlertsRetryIds = new List<int> { 4, 8 };
            }

            // The same number is read as seconds or as minutes: with the default 5, polling runs
            // every 5 seconds when the counter or alerts are shown and every 5 minutes otherwise.
            int nPeriodicTimer = upMgr.get_DefaultIntValue("reports\\spooler\\watch_dog_interval", 5);
            // update the timer reading rate for transaction counter update
            if (m_bShowTransactionsCounter || m_bShowTransactionsAlerts)
            {
                m_regularTimerInterval = new TimeSpan(0, 0, nPeriodicTimer);
            }
            else
            {
                m_regularTimerInterval = new TimeSpan(0, nPeriodicTimer, 0);
            }
            // The update interval is the alert time plus 5 seconds, so the default 5 gives a 10
            // second wait after an alert list is raised.
            int nAlertTime = upMgr.get_DefaultIntValue("reports\\spooler\\transactions_alerts_time_interval_in_sec", 5);
            m_updateTimerInterval = new TimeSpan(0, 0, nAlertTime + 5);

            // handle timer callback
            m_timerInterval = m_regularTimerInterval;
            // Created without a due time, so nothing runs until Start is called.
            m_timer = new System.Threading.Timer(timer_Tick);
            Log.Notice(PackageID.REPEDIT, "SpoolerWatchDog initialized, watch_dog_interval = " + m_timerInterval);
        }

        /// <summary>
        /// Arms the timer to fire after m_timerInterval and repeat at that period; timer_Tick stops
        /// it again on entry, so in effect it fires once per Start. Errors are logged, not thrown.
        /// </summary>
        public void Start()
        {
            try
            {
                m_timer.Change(m_timerInterval, m_timerInterval);
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT, "Start failed.", e);
            }
        }

        /// <summary>
        /// Disarms the timer without disposing it, so Start can re-arm it later.
        /// </summary>
        public void Stop()
        {
            try
            {
                m_timer.Change(Timeout.Infinite, Timeout.Infinite);
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT, "Stop failed.", e);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Stops before disposing so no further callbacks are scheduled, then clears the field.
        /// </summary>
        public void Dispose()
        {
            Stop();
            if (m_timer != null)
            {
                m_timer.Dispose();
            }
            m_timer = null;
        }

        #endregion

        /// <summary>
        /// The count check runs first and never ends the tick; then the error, retry, completed and
        /// failure lists are tried in that order, and the first non-empty one raised ends the tick,
        /// so later lists wait for a following tick. A handler's exception is logged and still ends
        /// the tick.
        /// </summary>
        void timer_Tick(object state)
        {
            // Stopping first keeps a slow tick from overlapping the next one; the Start at the end
            // re-arms it.
            Stop();

            try
            {
                // The count is the error-list count plus the transaction-list count, e.g. 2 errors
                // and 3 pending give 5.
                if (m_bShowTransactionsCounter && OnTransactionsCountChanged != null)
                {
                    // notify transaction counter changed
                    int numberOfTransactions = Spooler.Instance.GetAllTransactionsErrorListCount();
                    numberOfTransactions += Spooler.Instance.GetAllTransactionsListCount();

                    if (m_numberOfTransactions != numberOfTransactions)
                    {
                        m_numberOfTransactions = numberOfTransactions;

                        try
                        {
                            OnTransactionsCountChanged(numberOfTransactions);
                        }
                        catch (Exception e)
                        {
                            Log.Error(PackageID.REPEDIT, "timer_Tick OnTransactionsCountChanged failed.", e);
                        }
                    }
                }

                if (m_bShowTransactionsAlerts && OnTransactionError != null)
                {
                    // notify transaction error
                    BindingList<SpoolTransactionForAlert> transactionErrorList = Spooler.Instance.GetTransactionsErrorList();
                    if (transactionErrorList != null && transactionErrorList.Count > 0)
                    {
                        try
                        {
                            OnTransactionError(transactionErrorList);
                        }
                        catch (Exception e)
                        {
                            Log.Error(PackageID.REPEDIT, "timer_Tick OnTransactionError failed.", e);
                        }

                        // change the timer for one more cycle
                        m_timerInterval = m_updateTimerInterval;
                        return;
                    }
                }

                if (m_bShowTransactionsAlerts && OnTransactionRetry != null)
                {
                    // notify transaction retry
                    BindingList<SpoolTransactionForAlert> transactionRetryList = Spooler.Instance.GetTransactionsRetryList(m_lTransactionsAlertsRetryIds);
                    if (transactionRetryList != null && transactionRetryList.Count > 0)
                    {
                        try
                        {
                            OnTransactionRetry(transactionRetryList);
                        }
                        catch (Exception e)
                        {
                            Log.Error(PackageID.REPEDIT, "timer_Tick OnTransactionRetry failed.", e);
                        }

                        // change the timer 
                        m_timerInterval = m_updateTimerInterval;
                        return;
                    }
                }

                if (m_bShowTransactionsAlerts && OnTransactionComplete != null)
                {
                    // notify transaction completed
                    BindingList<SpoolTransactionForAlert> transactionSignedList = Spooler.Instance.GetTransactionsSignedList();
                    // Linked-study transactions are held back until all of their work item's
                    // transactions are in the signed list.
                    transactionSignedList = ValidateTransactionList(transactionSignedList);
                    if (transactionSignedList != null && transactionSignedList.Count > 0)
                    {
                        try
                        {
                            OnTransactionComplete(transactionSignedList);
                        }
                        catch (Exception e)
                        {
                            Log.Error(PackageID.REPEDIT, "timer_Tick OnTransactionComplete failed.", e);
                        }

                        // change the timer 
                        m_timerInterval = m_updateTimerInterval;
                        return;
                    }
                }

                if (m_bShowTransactionsNotifications && OnTransactionFailure != null)
                {
                    // notify transaction errors
                    BindingList<SpoolTransactionForAlert> transactionFailureList = Spooler.Instance.GetTransactionsFailureList();
                    if (transactionFailureList != null && transactionFailureList.Count > 0)
                    {
                        try
                        {
                            OnTransactionFailure(transactionFailureList);
                        }
                        catch (Exception e)
                        {
                            Log.Error(PackageID.REPEDIT, "timer_Tick OnTransactionFailure failed.", e);
                        }

                        // change the timer 
                        m_timerInterval = m_updateTimerInterval;
                        return;
                    }
                }

                // remove the shown transactions 
                // remove transaction that were signed and shown and exit the func
                BindingList<SpoolTransactionForAlert> transactionsSignedList = Spooler.Instance.GetShownTransactionsSignedList();
                transactionsSignedList = ValidateTransactionList(transactionsSignedList);
                if (transactionsSignedList != null && transactionsSignedList.Count > 0)
                {
                    // prepare list of work items to Remove
                    List<string> workItemsToRemove = new List<string>();

                    // Every shown signed transaction is removed; linked ones also record their
                    // work item folder once, and folders are deleted only after the loop so a work
                    // item's files stay until all its transactions have been removed.
                    foreach (SpoolTransactionForAlert signedTransaction in transactionsSignedList)
                    {
                        if (signedTransaction.MetaData.LinkedStudyInfo.IsLinkedStudies)
                        {
                            // the transaction was part of a workitem with multiple report
                            // remove the work item folder at the end of execution to prevent lost of reports
                            string sTempPath = Path.Combine(Spooler.Instance.SignedPath, Spooler.WorkItemIDPrefix + signedTransaction.MetaData.LinkedStudyInfo.WorkItemID);
                            if (!workItemsToRemove.Contains(sTempPath))
                            {
                                workItemsToRemove.Add(sTempPath);
                            }
                        }

                        try
                        {
                            // A non-success status and an exception are both only logged, so one
                            // failing transaction does not stop the others.
                            if (Spooler.Instance.RemoveTransaction(signedTransaction, Spooler.RemoveTransactionOptions.NORMAL) != Status.SUCCESS)
                            {
                                Log.Debug(PackageID.REPEDIT, "timer_Tick remove shown signed transactions failed.", null);
                            }
                        }
                        catch (Exception e)
                        {
                            Log.Debug(PackageID.REPEDIT, String.Format("timer_Tick remove shown signed transaction failed for transaction StudyInstanceUID = {0} Name = {1}.", signedTransaction.StudyInstanceUID, signedTransaction.Name), e);
                        }
                    }

                    // remove work items
                    foreach (string path in workItemsToRemove)
                    {
                        try
                        {
                            // Recursive delete of the whole work item folder; a failure is logged
                            // at debug level and the next folder is tried.
                            System.IO.Directory.Delete(path, true);
                        }
                        catch (Exception e)
                        {
                            Log.Debug(PackageID.REPEDIT, String.Format("timer_Tick remove shown work item for WorkItemID = {0}.", path), e);
                        }
                    }
                }

                // reset to regular timer
                m_timerInterval = m_regularTimerInterval;
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT, "timer_Tick failed.", e);
            }

            // Runs after both success and failure, so the watchdog keeps polling after an error.
            Start();
        }

        /// <summary>
        /// Returns a new list, empty for null or empty input. Non-linked transactions are kept; a
        /// linked one is kept only when ValidateLinkedStudies finds all of its work item's
        /// transactions in the same input list.
        /// </summary>
        private BindingList<SpoolTransactionForAlert> ValidateTransactionList(BindingList<SpoolTransactionForAlert> transactionsSignedList)
        {
            BindingList<SpoolTransactionForAlert> validatedList = new BindingList<SpoolTransactionForAlert>();

            if (transactionsSignedList != null && transactionsSignedList.Count > 0)
            {
                // look for linked studies
                foreach (SpoolTransactionForAlert signedTransaction in transactionsSignedList)
                {
                    if (signedTransaction.MetaData.LinkedStudyInfo.IsLinkedStudies)
                    {
                        // this is linked studies
                        if (ValidateLinkedStudies(signedTransaction.MetaData.LinkedStudyInfo.WorkItemID, signedTransaction.MetaData.LinkedStudyInfo.TransactionsCount, transactionsSignedList))
                        {
                            validatedList.Add(signedTransaction);
                        }
                    }
                    else
                    {
                        // non-linked study - regular study
                        validatedList.Add(signedTransaction);
                    }
                }
            }

            return validatedList;
        }

        /// <summary>
        /// Counts entries of the whole list, including the one being checked, that share
        /// workItemID. Example: work item W expects 3; with two W entries the count is 2 and both
        /// are dropped, with three entries all three pass.
        /// </summary>
        private bool ValidateLinkedStudies(string workItemID, int numberOfTransaction, BindingList<SpoolTransactionForAlert> transactionsSignedList)
        {
            // look in the rest of the list corresponding transactions 
            int numberOfCorrespondingTransactions = 0;
            foreach (SpoolTransactionForAlert signedTransaction in transactionsSignedList)
            {
                if (signedTransaction.MetaData.LinkedStudyInfo.WorkItemID == workItemID)
                {
                    numberOfCorrespondingTransactions++;
                }
            }

            return (numberOfCorrespondingTransactions == numberOfTransaction);
        }
    }
}
