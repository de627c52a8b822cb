/*
 * Decides whether editing may go ahead when the next UI state is reporting without loading images.
 * The constructor reads a prompt setting from configuration and keeps the UI-state object.
 * IsEditingAllowed checks the next state, then the security permission, then the prompt setting.
 * It shows the confirmation dialog only when all three call for it.
 */
using System;
using CFGLib;
using UPLib;
using WLLib;
using Infra;
using Qualerex.Infra.LogMinfra.Replacement;

#pragma warning disable IDE0130 // Namespace does not match folder structure
namespace REPEDIT
#pragma warning restore IDE0130 // Namespace does not match folder structure
{
    /// <summary>
    /// Reporting Flow Control
    /// </summary>
    internal class ReportWithoutLoadingManager
    {
        #region Private Fields
        /// Configuration value
        private bool m_bPromptReportWithoutLoading;
        /// Next rendition UI state.
        private WL_IUIStates m_uiStates;
        #endregion Private Fields

        #region Constructors and Destructor

        public ReportWithoutLoadingManager(WL_IUIStates uiStates)
        {
            /// Configuration value
            CFG_ITree cfgManager = ((CFGLib.CFG_ITree)(new UPLib.UP_Manager()));
            // A missing key falls back to 1. Convert.ToBoolean makes any nonzero integer true, so
            // the prompt is on by default and only an explicit 0 turns it off.
            m_bPromptReportWithoutLoading = Convert.ToBoolean(cfgManager.get_DefaultIntValue("reports\\editor\\prompt_report_without_loading", 1));
            Infra.Log.Debug(Infra.PackageID.REPEDIT, String.Format("prompt_report_without_loading = {0}.",
                m_bPromptReportWithoutLoading));
            m_uiStates = uiStates;
        }
        #endregion Constructors and Destructor

        /// <summary>
        /// For any other next state the method skips every check and returns Yes.
        /// </summary>
        public ReportWithoutLoadResult IsEditingAllowed()
        {
            if ((m_uiStates.nextState == WL_ApplicationState.WL_APP_REPORT_WITHOUT_LOADING))
            {
                // The permission check runs before the prompt, so a user without permission gets
                // NotAllowed and never sees the dialog.
                if (!SecurityInterface.Instance.AllowReportCreationWithoutLoadingImages)
                {
                    return ReportWithoutLoadResult.NotAllowed;
                }
                // With the prompt disabled, a permitted user falls through to Yes.
                if (m_bPromptReportWithoutLoading)
                {
                    using (ReportWithoutLoadingDialog dlg = new ReportWithoutLoadingDialog())
                    {
                        // The result is returned from inside the using block, and the dialog is
                        // disposed after ShowDialog returns.
                        return dlg.ShowDialog();
                    }
                }
            }
            return ReportWithoutLoadResult.Yes;
        }
    }
}
