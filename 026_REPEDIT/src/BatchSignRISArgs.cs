/*
 * Event data for one study in a batch sign step: accession, patient ID, issuer, action, status and
 * its display name, processing status, a reason text and a result flag. Identity and status values
 * are fixed by the constructor, while Action, ReasonText and Result stay writable so a handler can
 * change them after the event is raised.
 */
using System;

namespace REPEDIT
{
    public class BatchSignRISArgs : EventArgs
    {
        #region Fields
        private string m_sAccession = string.Empty;
        private string m_sPID = string.Empty;
        private string m_sIssuer = string.Empty;
        private string m_sAction = string.Empty;
        private string m_sStatus = string.Empty;
        private string m_sStatusDisplayName = string.Empty;
        private string m_sProcessingStatus = string.Empty;
        private string m_sReasonText = string.Empty;
        #endregion

        #region Public Data Members
        public string Accession
        {
            get { return m_sAccession; }
        }
        public string PID
        {
            get { return m_sPID; }
        }
        public string Issuer
        {
            get { return m_sIssuer; }
        }
        public string Action
        {
            get { return m_sAction; }
            set { m_sAction = value; }
        }
        public string Status
        {
            get { return m_sStatus; }
        }

        public string StatusDisplayName
        {
            get { return m_sStatusDisplayName; }
        }
        
        public string ProcessingStatus
        {
            get { return m_sProcessingStatus; }
        }

        public string ReasonText
        {
            get { return m_sReasonText; }
            set { m_sReasonText = value; }
        }
                
        private bool m_bResult;
        public bool Result
        {
            get { return m_bResult; }
            set { m_bResult = value; }
        }
        #endregion

        #region Construction
        /// <summary>
        /// Optional arguments default to an empty processing status, an empty reason and a true
        /// result; every argument overwrites the empty-string field initializers, so a null passed
        /// in is stored as null.
        /// </summary>
        public BatchSignRISArgs(string accession, string pID, string issuer, string action, string status, string statusDisplayName, string processingStatus = "", string reasonText = "", bool result = true)
        {
            m_sAccession = accession;
            m_sPID = pID;
            m_sIssuer = issuer;
            m_sAction = action;
            m_sStatus = status;
            m_sStatusDisplayName = statusDisplayName;
            m_sProcessingStatus = processingStatus;
            m_sReasonText = reasonText;
            m_bResult = result;
        }
        #endregion

    }
}
