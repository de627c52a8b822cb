using System;
using System.Collections.Generic;
using UPLib;
using REPINFRA;

namespace REPSTOR
{
    [System.Reflection.DefaultMember("Item")]
    public partial class ReportList : List<Report>, IDisposable
    {
        /// <summary>
        /// Its ReportListSortDirection tells the order in which this list is kept. GetSorted
        /// compares it with the requested ascending flag.
        /// </summary>
        private ReportStorageConfiguration m_cfg;

        private bool disposed;

        /// <summary>
        /// Default constructor
        /// </summary>
        public ReportList(ReportStorageConfiguration cfg)
        {
            m_cfg = cfg;
            disposed = false;
        }

        #region Disposal

        /// <summary>
        /// The explicit path goes through do_me, so fxm runs at most once there. The destructor
        /// path calls fxm directly.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Explicit dispose
                do_me();
            }
            else
            {
                // Destructor
                fxm();
            }
        }

        private void do_me()
        {
            if (!disposed)
            {
                fxm();
                disposed = true;
            }
        }

        #endregion // Disposal

        #region ReportList Methods

        /// <summary>
        /// Add to the list
        /// </summary>
        public virtual void Add(Report item)
        {
            // see if we can add it by date    
            if (!insert_by_date(item))
            {
                // can't add by date; see if we can add it by status
                if (!insert_by_status(item))
                {
                    // can't add by date or by status; so add it by configured direction
                    if (!m_cfg.ReportListSortDirection)
                    {
                        // Fallback when neither date nor status can place the item: false puts it
                        // at the front, true appends it.
                        Insert(0, item);
                    }
                    else
                    {
                        Insert(this.Count, item);
                    }
                }
            }
        }

        /// <summary>
        /// Return the highest versioned report in the list.
        /// </summary>
        /// <param name="report">The highest versioned report</param>
        /// <param name="highest_instance_no">The version no.</param>
        public void GetLatestReport(ref Report report, ref int highest_instance_no)
        {
            // Passes false for the third argument.
            GetLatestReport(ref report, ref highest_instance_no, false);
        }

        /// <summary>
        /// Returns the reports in the requested order.
        /// </summary>
        /// <param name="ascending">true for ascending, false for descending</param>
        /// <returns>This list if it is already in that order, else a reversed copy</returns>
        public List<Report> GetSorted(bool ascending)
        {
            // no need to sort;
            // m_cfg.ReportListSortDirection is setting of the sort order in the list, not the individual items
            if (this.Count < 2 || ascending == m_cfg.ReportListSortDirection)
            {
                // Returns this list itself, not a copy, so changes to the result change the list.
                // Lists with 0 or 1 items are always returned this way.
                return this;
            }

            // need to create a sorted list
            List<Report> sortedList = new List<Report>();
            // the list needs to be constructed in opposite direction; don't bother sorting on something else (e.g., accession, etc.) just get the order flipped around
            for (int i = 0; i < this.Count; i++)
            {
                // Inserting each item at the front reverses the order. Example: [a, b, c] gives
                // [c, b, a]. Nothing is re-sorted.
                sortedList.Insert(0, this[i]);
            }

            return sortedList;
        }
        #endregion // ReportList Methods

        #region Helper Methods

        private void insert(int index, Report item)
        {
            // With direction false the item goes after index. Example: index 2 inserts at position
            // 3.
            if (m_cfg.ReportListSortDirection)
            {
                Insert(index, item);
            }
            else
            {
                Insert(index + 1, item);
            }
        }

        private void insert(Report item)
        {
            // False puts the item at the front and true at the end, the same as the fallback in
            // Add.
            if (!m_cfg.ReportListSortDirection)
            {
                Insert(0, item);
            }
            else
            {
                Insert(this.Count, item);
            }
        }
        #endregion //Helper Methods

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // Cleanup has run, so the finalizer is not needed.
            GC.SuppressFinalize(this);
        }

        #endregion
    } // ReportList

} // namespace REPSTOR
