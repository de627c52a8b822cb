/*
 * Keeps a bindable list of procedures plus lookup indexes that follow it: sorted maps from study
 * instance UID, accession number and study time to the procedure and the position it was inserted
 * at, and a list counting procedures per distinct patient. InsertItem fills these indexes and
 * rejects a procedure whose UID is already present, or whose accession is already present when it
 * has no UID. Find, Contains, ContainsPatient and GetLatest read the indexes rather than the list,
 * and Clear empties them together with the list. A nested property descriptor lets grid columns
 * show message tags of each procedure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infra;

namespace REPSTOR
{
    
    [global::System.Reflection.DefaultMember("Item")]
    public partial class ProcedureList
        : Talredex.WND_TypedBindingList<Procedure>
        , IDisposable
    {
        /// <summary>
        /// Pairs a procedure with the list position it was inserted at, as stored in the lookup
        /// maps.
        /// </summary>
        private class ProcedureItem
        {
            public Procedure procedure;
            public int index;

            public ProcedureItem(Procedure _procedure, int _index)
            {
                this.procedure = _procedure;
                this.index = _index;
            }
        }

        /// <summary>
        /// One entry per distinct patient, holding the number of procedures inserted for that
        /// patient; the count starts at one because the entry is created for the first such
        /// procedure.
        /// </summary>
        private class ProcedureRefCount
        {
            public Procedure procedure;
            public int ref_count;

            public ProcedureRefCount(Procedure _procedure)
            {
                this.procedure = _procedure;
                ref_count = 1;
            }

            public void increment()
            {
                ref_count = ref_count + 1;
            }
            public void decrement()
            {
                ref_count = ref_count - 1;
            }
        }

        /// <summary>
        /// Sentinel index returned by the lookups when nothing matches.
        /// </summary>
        public static readonly int NOT_FOUND = -1;
        private SortedList<string, ProcedureItem> m_MapUIDs;
        private SortedList<string, ProcedureItem> m_MapAccessions;
        /// <summary>
        /// Keyed by study time; SortedList keeps keys ordered, so Values runs from earliest to
        /// latest, which GetLatest relies on. Only one procedure per exact time is indexed.
        /// </summary>
        private SortedList<DateTime, ProcedureItem> m_MapDates;
        /// <summary>
        /// Searched linearly with IsSamePatient, since patients have no single key here.
        /// </summary>
        private List<ProcedureRefCount> m_LstPatients;
        private bool m_procedruesLoaded = false;
        private PropertyDescriptorCollection properties;

        public ProcedureList()
        {
            m_MapUIDs = new SortedList<string, ProcedureItem>();
            m_MapAccessions = new SortedList<string, ProcedureItem>();
            m_MapDates = new SortedList<DateTime, ProcedureItem>();
            m_procedruesLoaded = false;
            m_LstPatients = new List<ProcedureRefCount>();
        }

        /// <summary>
        /// Reads the accession number and study instance UID tags from the message and hands them
        /// to the string-based overload, returning its result.
        /// </summary>
        public int Find(IOD_MsgWrapper msg_wrapper, ref Procedure procedure)
        {
            int ret_val = Find(msg_wrapper.GetTag("ACCESSION_NUMBER"), msg_wrapper.GetTag("STUDY_INSTANCE_UID"), ref procedure);
            return ret_val;
        }

        public bool Contains(IOD_MsgWrapper msg_wrapper)
        {
            Procedure temp = null;
            bool idx = Find(msg_wrapper, ref temp) != NOT_FOUND;
            return idx;
        }

         public bool ContainsPatient(IOD_MsgWrapper msg)
         {
             // Compares against every patient entry in turn; only patients of inserted procedures
             // can match.
             bool ret_val = find_patient(msg) >= 0;
             return ret_val;
         }

        /// <summary>
        /// Empties every index and resets ProceduresLoaded before clearing the base list, so
        /// lookups find nothing afterwards.
        /// </summary>
        public virtual void Clear()
        {
            m_MapUIDs.Clear();
            m_MapAccessions.Clear();
            m_MapDates.Clear();
            m_LstPatients.Clear();
            m_procedruesLoaded = false;
            base.Clear();
        }

        /// <summary>
        /// Starts from the procedure indexed at exactly procedureTime, if any, whatever its report
        /// or order state. It then walks the time index from earliest to latest and takes each
        /// later (isAscending) or earlier (otherwise) procedure that qualifies. Each take moves
        /// procedureTime to that procedure's time, so the bound tightens as the scan goes. With no
        /// take and no exact match it returns NOT_FOUND and leaves procedure as it was passed in.
        /// </summary>
        public int GetLatest(DateTime procedureTime, bool isAscending, bool findReportOnly, ref Procedure procedure)
        {
            int found_index = NOT_FOUND;
            ProcedureItem pi = null;
            found_index = NOT_FOUND;
            pi = null;
            if (m_MapDates.TryGetValue(procedureTime, out pi))
            {
                found_index = pi.index;
                procedure = pi.procedure;
            }

            // Example with qualifying times 5, 12 and 15 and procedureTime 10: ascending takes 12,
            // then 15, ending with the latest after 10; descending takes 5, after which neither 12
            // nor 15 is below 5, so it ends with the earliest before 10.
            for (int i = 0; i < m_MapDates.Count; ++i)
            {
                if ((isAscending && m_MapDates.Values[i].procedure.StudyTime > procedureTime) ||
                    (!isAscending && m_MapDates.Values[i].procedure.StudyTime < procedureTime))
                {
                    // A report always qualifies; an order counts only when findReportOnly is
                    // false.
                    if (m_MapDates.Values[i].procedure.StudyHasReport ||
                        (!findReportOnly && m_MapDates.Values[i].procedure.order != null))
                    {
                        procedureTime = m_MapDates.Values[i].procedure.StudyTime;
                        procedure = m_MapDates.Values[i].procedure;
                        found_index = m_MapDates.Values[i].index;
                    }
                }
            }
            return found_index;
        }

        public bool ProceduresLoaded
        {
            get { return m_procedruesLoaded; }
            set { m_procedruesLoaded = value; }
        }

        /// <summary>
        /// Missing tags become empty strings, and empty is treated as absent. The procedure is
        /// dropped, with only a notice logged, when its study UID is already indexed, or when it
        /// has no UID and its accession is already indexed. A repeated study time is logged, but
        /// the procedure is still inserted and only left out of the time index.
        /// </summary>
        protected override void InsertItem(int index, Procedure new_item)
        {
            string accession = null;
            string uid = null;
            DateTime dateTime;
            bool has_uid = false;
            bool has_accession = false;
            bool has_datetime = false;
            uid = new_item.IODMsg.GetTag("STUDY_INSTANCE_UID");
            if (uid == null)
                uid = string.Empty;
            if (uid != string.Empty)
            {
                if (find_studyUID(uid) != NOT_FOUND)
                {
                    Log.Notice(PackageID.REPSTOR, string.Format("Duplicate procedure STUDY UID={0}", uid));
                    return;
                }
                else
                    has_uid = true;
            }
            accession = new_item.IODMsg.GetTag("ACCESSION_NUMBER");
            if (accession == null)
            {
                accession = string.Empty;
            }
            if (accession != string.Empty)
            {
                // With a UID present, a repeated accession does not block the insert;
                // add_accession then overwrites the map entry so the accession points at the
                // newest procedure.
                if (!has_uid && find_accession(accession) != NOT_FOUND)
                {
                    Log.Notice(PackageID.REPSTOR, string.Format("Duplicate procedure ACCESSION={0}", accession));
                    return;
                }
                has_accession = true;
            }

            dateTime = new_item.StudyTime;
            if (find_dateTime(dateTime) != NOT_FOUND)
            {
                Log.Notice(PackageID.REPSTOR, string.Format("Duplicate procedure DateTime={0}", dateTime));
            }
            else
                has_datetime = true;

            // adding procedure to the storage
            Log.Debug(PackageID.REPSTOR, string.Format("InsertItem adding procedure ACC({0}) UID({1}) DT({2})", accession, uid, dateTime.ToString()));

            // The maps below store the same index that is passed to the base insert here.
            base.InsertItem(index, new_item);

            if (has_accession)
                add_accession(accession, new_item, index);
            if (has_uid)
                add_studyUID(uid, new_item, index);
            if (has_datetime)
                add_dateTime(dateTime, new_item, index);
            // Every inserted procedure counts toward its patient, including one left out of the
            // time index.
            add_patient(new_item);
        }

        protected override PropertyDescriptor CreatePropertyDescriptor(Talredex.WNDGrid_Column column)
        {
            PropertyDescriptor ret_val = new ProcedurePropertyDescriptor(column);
            return ret_val;
        }

        /// <summary>
        /// Returns the position in m_LstPatients of the first entry IsSamePatient matches, not a
        /// position in the procedure list.
        /// </summary>
        private int find_patient(IOD_MsgWrapper msg)
        {
            int ret_val;
            ProcedureRefCount prc = null;
            for (int i = 0; i < m_LstPatients.Count; i++)
            {
                prc = m_LstPatients[i];
                if (IsSamePatient(prc.procedure.IODMsg, msg))
                {
                    ret_val = i;
                    return ret_val;
                }
            }
            ret_val = NOT_FOUND;
            return ret_val;
        }

        /// <summary>
        /// The first procedure of a patient creates an entry holding it; later ones only raise the
        /// count, so the stored procedure stays the first one seen.
        /// </summary>
        private void add_patient(Procedure procedure)
        {
            int idx = find_patient(procedure.IODMsg);
            if (idx == NOT_FOUND)
            {
                m_LstPatients.Add(new ProcedureRefCount(procedure));
            }
            else
            {
                m_LstPatients[idx].increment();
            }
        }

        /// <summary>
        /// Indexer assignment adds the key or replaces an existing entry, so a duplicate key does
        /// not throw as SortedList.Add would.
        /// </summary>
        private void add_accession(string accessionNumber, Procedure procedure, int index)
        {
            m_MapAccessions[accessionNumber] = new ProcedureItem(procedure, index);
            Log.Debug(PackageID.REPSTOR, string.Format("add_accession {0} index {1}", accessionNumber, index));
            return;
        }

        private void add_studyUID(string studyInstanceUID, Procedure procedure, int index)
        {
            m_MapUIDs[studyInstanceUID] = new ProcedureItem(procedure, index);
            Log.Debug(PackageID.REPSTOR, string.Format("add_studyUID {0} index {1}", studyInstanceUID, index));
            return;
        }

        private void add_dateTime(DateTime dateTime, Procedure procedure, int index)
        {
            m_MapDates[dateTime] = new ProcedureItem(procedure, index);
            return;
        }

        #region IDisposable
        /// <summary>
        /// Guards the managed dispose path so cleanup runs once through Dispose(); the
        /// Dispose(false) branch calls cleanup without checking it.
        /// </summary>
        private bool disposed = false;

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // get rid of managed resources
                this.dispose();
            }
            else
            {
                // get rid of unmanaged resources
                cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void dispose()
        {
            // Cleanup our resources if the Dispose method is called
            if (!this.disposed)
            {
                cleanup();
                disposed = true;
            }
        }
        #endregion IDisposable

        /// <summary>
        /// Binds a grid column to Procedure so the column reads its value from the procedure's
        /// message.
        /// </summary>
        private class ProcedurePropertyDescriptor
            : Talredex.WND_BasePropertyDescriptor
        {
            public ProcedurePropertyDescriptor(Talredex.WNDGrid_Column column)
                : base(typeof(Procedure), column)
            {
            }

            /// <summary>
            /// Writes are ignored, so the grid cannot change a procedure through this column.
            /// </summary>
            public override void SetValue(object component, object value)
            {
            }

            /// <summary>
            /// The value of the column's query field, read as a tag of the procedure's message.
            /// </summary>
            public override object GetValue(object component)
            {
                // A component that is not a Procedure yields null instead of an exception.
                Procedure procedure = component as Procedure;
                return procedure == null ? null : procedure.IODMsg.GetTag(m_columnData.sQueryField);
            }
        }
    }

}
