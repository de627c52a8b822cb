/*
 * Holds a linked-study work item ID with its transaction count, and answers whether a transaction
 * belongs to such a group and whether the next completion is the last one.
 */
using System;

namespace REPEDIT
{
    /// <summary>
    /// Holds data about linked studies.
    /// </summary>
    public class LinkedStudiesInfo
    {
        public String WorkItemID = String.Empty;
        public int TransactionsCount = 1;
        [NonSerialized]
        public int CompletedTransactions = -1;

        public LinkedStudiesInfo()
        { }
        public LinkedStudiesInfo(String sWorkItemID, int iTransactionsCount)
        {
            this.WorkItemID = sWorkItemID;
            this.TransactionsCount = iTransactionsCount;
        }
        /// <summary>
        /// Example: with TransactionsCount 3 this is true only when CompletedTransactions is 2;
        /// with the defaults (-1, 1) it stays false until CompletedTransactions reaches 0.
        /// </summary>
        public Boolean IsLastTransaction { get { return CompletedTransactions + 1 == TransactionsCount; } }
        public Boolean IsLinkedStudies { get { return !String.IsNullOrEmpty(WorkItemID); } }
    }
}
