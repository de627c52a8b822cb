/*
 * Releases a native client manager held by a report engine when the object is disposed or
 * finalized. Both Dispose paths end in do_me_too, which clears the instance pointer before handing
 * it to Module1.eci, so a second dispose finds null and does nothing. The static pointers and the
 * return-data setting are shared by every instance, and this disposal does not touch them.
 */
using Infra;
using UPLib;
using REPINFRA;

namespace REPSTOR
{
    public class RemoteEngine : ReportBaseEngine
    {
        static unsafe REP_RemoteFactory* m_RemoteDicomFactory = null;
        unsafe REP_RemoteManager* m_pRepClientManager = null;
        static ReturnDataFrom m_ReturnDataFrom = ReturnDataFrom.XMLReport;
        static unsafe Dicom_Msg* m_pQueryTags = null;
        int m_timeout_msec;

        unsafe Dicom_Msg* m_pMergedQueryTags;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Explicit dispose
                try
                {
                    do_me();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // Destructor
                try
                {
                    do_me_too();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private void do_me()
        {
            do_me_too();
        }

        private unsafe void do_me_too()
        {
            if (m_pRepClientManager != null)
            {
                // Copy the pointer and null the field first so the pointer is released at most
                // once.
                REP_RemoteManager* pTemp = m_pRepClientManager;
                m_pRepClientManager = null;

                // delete the native client manager
                Module1.eci(pTemp, 1u);
            }
        }
    }
}
