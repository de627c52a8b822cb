/*
 * Top-level editor application contract. It initializes, dictates a report for a primary study and
 * returns the out flag bIsAsync, copies key images or report text into a document field, and
 * closes the session. It answers which editor mode or workflow transition a context id allows,
 * optionally with an EditorErrorCode. It also wires bar models, enables workflow and dictation
 * buttons, handles recovery and pending saves, and raises click and command events.
 */
namespace REPINFRA
{
    using System;

    public interface IEditorApplication
    {


        void Init();


        void DictateReport(Infra.IOD_MsgWrapper primary_study, out bool bIsAsync);

        void CopyKeyImages(Infra.RasterLayout layout);

        void CopyReport(enDocumentField location, string report_data);

        void CreateReportWithoutStudy();

        void CloseSession();

        EditorMode GetAllowedEditorOperation(int context_id);
        EditorMode GetAllowedEditorOperation(int context_id, out EditorErrorCode error_code);

        Infra.TransitionID GetAllowedWorkflowOperation(int context_id);

        bool IsAllowedLoadingImages();

        void SetBarModels(WNDM.WNDM_IBarModel handlerModel, WNDM.WNDM_IBarModel rootModel, WNDM.WNDM_IBarModel workflowModel);

        void ToggleEditor();

        System.Windows.Forms.Form editorForm { get; }
        System.Windows.Forms.Form templateEditorForm { get; }
        EditorMode editorMode { get; }

        System.Drawing.Rectangle GetEditorBounds();

        event EventHandler DocumentLoaded;

        void UpdateWorkflowButtons(bool bEnable, bool bIsWorklist);
        void UpdateDictationButtons(bool bEnable);
        
        bool IsSavePending();
        void CheckReportEditorAfterStartup();
        bool HandleRecovery();
        bool uiInitialized { get; }
        event WNDM.BarClickHandler ProduceClickEvent;
        event ReportingEventHandler ProduceCommandEvent;

        void AddCrnTextToSR(string sCrnText);
    }	
}
