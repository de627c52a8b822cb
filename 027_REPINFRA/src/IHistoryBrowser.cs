using System;
using Infra;
using System.Windows.Forms;
using System.Drawing;
using REPINFRA;
using WNDM;

namespace REPINFRA
{
    /// <summary>
    /// Interface to a history Browser
    /// </summary>
    public interface IHistoryBrowser
    {
        #region Methods

        /// <summary>
        /// Browse a patient's studies
        /// </summary>
        /// <remarks>The provided study must have a PatientID tag.</remarks>
        /// <param name="selected_study"></param>
        /// <param name="exclude_selected"></param>
        void Browse(IOD_MsgWrapper selected_study, bool exclude_selected);

        /// <summary>
        /// Open the Historylist in the preview and load the studies according to the input-parameters
        /// </summary>
        /// <param name="AccessionNumber">AccessionNumber to load, should be given if StudyInstanceUID is empty, otherwise AccessionNumber will be ignored</param>
        /// <param name="StudyInstanceUID">DICOM StudyInstanceUID of the study to load, should be given if AccessionNumber is empty, otherwise AccessionNumber will be ignored</param>
        /// <param name="PatientID">DICOM Patient-ID, if given, it may be used to fill the patient-details in the header</param>
        void Browse(string AccessionNumber, string StudyInstanceUID, string PatientID, bool bFocusOrder);

        /// <summary>
        /// Close the history browser
        /// </summary>
        void CloseBrowser();
        #endregion

        #region Properties

        /// <summary>
        /// Indicate if the browser window is visible
        /// </summary>
        bool IsBrowserVisible { get; }

        /// <summary>
        /// Show the history browser
        /// </summary>
        void ShowBrowser();

        /// <summary>
        /// Hide the browser
        /// </summary>
        void HideBrowser();

        /// <summary>
        /// Toggle History Browser state (shown/hidden)
        /// </summary>
        void ToggleBrowser();

        /// <summary>
        /// Get the History Browser dimensions (on screen)
        /// </summary>
        /// <returns></returns>
        Rectangle GetBrowserBounds();

        #endregion

        #region Events

        /// <summary>
        /// Event generated when the browser is shown
        /// </summary>
        event EventHandler BrowserShown;

        /// <summary>
        /// Event generated when the browser is hidden
        /// </summary>
        event EventHandler BrowserHidden;

        /// <summary>
        /// Raised from the context menu with the selected row's StudyInstanceUID and the section
        /// that was clicked.
        /// </summary>
        event ContextMenuEventHandler ContextMenuEvent;

		/// <summary>
		/// Raised when a hyperlink in the browser is activated.
		/// </summary>
		event HyperlinkEventHandler HyperlinkEvent;

        #endregion


        /// <summary>
        /// Init browser by setting some components to the browser
        /// </summary>
        /// <param name="o">IRepContext</param>
        void InitBrowser(object o);

        /// <summary>
        /// Sets the BarMode1 and BarMode2 services to the Browser's toolbar
        /// </summary>
        /// <param name="managedBarModel"></param>
        void SetBarModel(WNDM_IBarModel managedBarModel);

        /// <summary>
        /// Allow injecting a custom UI configuration file (relative path)
        /// </summary>
        string UICFGPath { set; }

        /// <summary>
        /// Form that is used to present the history browser. Sets the parent of the ContextMenu.
        /// </summary>
        Form Form { get; }
    }
}
