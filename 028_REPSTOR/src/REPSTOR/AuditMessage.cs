/*
 * Holds raw pointers to native patient, study, accession, user and client buffers for an audit
 * record, and releases them through IDisposable. Dispose() goes through Dispose(true) to a guarded
 * dispose(), so cleanup() runs at most once on that path, then suppresses finalization.
 * Dispose(false) calls cleanup() directly without consulting the disposed flag.
 */
using System;
using System.Security;
using Infra;

namespace REPSTOR
{
    partial class AuditMessage : IDisposable
    {
        /// <summary>
        /// Set once cleanup() has run through dispose(), which stops a second Dispose() call from
        /// cleaning up again.
        /// </summary>
        private bool disposed = false;

        #region Pointer caches
        /// <summary>
        /// Each pointer field starts null.
        /// </summary>
        unsafe public Tmr_PID* pPatientID = null;
        unsafe public char* patient_first_name = null;
        unsafe public char* patient_last_name = null;
        unsafe public char* accession_number = null;
        unsafe public char* text = null;
        unsafe public char* study_instance_uid = null;
        unsafe public SByte* source_ae = null;
        unsafe public char* applicationDisplayName = null;
        unsafe public SByte* userName = null;
        unsafe public SByte* clientIP = null;
        #endregion

        unsafe public AuditMessage()
        {
            pPatientID = null;
        }

        #region Dispose members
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
        #endregion    

    }
}
