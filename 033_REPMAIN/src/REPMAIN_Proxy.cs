/*
 * Exposes static entry points for native code, and each public member forwards to the
 * RepMain.Instance singleton, except __SetLockSpecificStudyMode, which goes to
 * REPUI.Browser.Instance. Inputs arrive as raw pointers and are converted before forwarding.
 * Null-terminated char* and sbyte* strings become managed strings, listener pointers are wrapped
 * in NativeListenerProxy or NativeUIListenerProxy objects, and bar-model wrappers are resolved to
 * managed objects through a GCHandle. Results go back as plain integers, or as local enums matched
 * by numeric value. Extra outputs are written through pointers the caller supplies.
 */
using System;
using System.Runtime.InteropServices;

using Infra;

namespace REPMAIN
{
    public class REPMAIN_Proxy
    {
        /// <summary>
        /// Passed unchanged to RepMain.CopyReport; members take implicit values from 0 in
        /// declaration order.
        /// </summary>
        public enum enDocLocation
        {
            DL_NONE,
            DL_CURRENT_DOCUMENT,
            DL_CURRENT_WORD_CONTROL
        }

        /// <summary>
        /// Members take implicit values 0 to 8 in declaration order, and RepMain results are cast
        /// onto them by number, so the order must stay aligned with the values RepMain returns.
        /// </summary>
        public enum enEditorMode
        {
            EM_NONE,
            EM_BROWSER,
            EM_RECOVERY,
            EM_OVERREAD,
            EM_REPORTING,
            EM_SIGNATURE,
            EM_RESTRICTED,
            EM_ADDENDUM,
            EM_VIEW
        };

        /// <summary>
        /// Filled by number from REPINFRA.EditorErrorCode, so this 0-based order must match that
        /// enum's values; EEC_NONE is 0.
        /// </summary>
        public enum enEditorErrorCode
        {
            EEC_NONE,
            EEC_ALREADY_SIGNED,
            EEC_ONREAD_BYOTHER,
            EEC_REMOVED_FROM_ONREAD,
            EEC_WRONG_STATUS,
            EEC_RECOVERY_INVISIBLE
        };

        #region REPMAIN_SYSTEM_Interface

        public static void __CreateInstance()
        {
            RepMain.Instance.CreateInstance(); 
        }

        public static void __CreateContext()
        {
            RepMain.Instance.CreateContext();
        }

        public static void __Init(bool bIsInRisIntegration)
        {
            RepMain.Instance.Init(bIsInRisIntegration);
        }

        public static void __Close()
        {
            RepMain.Instance.Close(); 
        }

        public static void __ShowReports(int context_id)
        {
            RepMain.Instance.ShowReports(context_id); 
        }

        /// <summary>
        /// Each char* is read as a null-terminated UTF-16 string and copied into a managed string
        /// before RepMain is called.
        /// </summary>
        public static unsafe void __ShowSpecificReport(char* AccessionNumber, char* StudyInstanceUID, char* PatiendID, bool bFocusOrder)
        {
            RepMain.Instance.ShowSpecificReport(new string(AccessionNumber), new string(StudyInstanceUID), new string(PatiendID), bFocusOrder);
        }

        public static int __DictateReportWithoutStudy()
        {
            // The Status value is returned as its underlying integer so native callers need no
            // managed enum.
            Status status = RepMain.Instance.DictateReportWithoutStudy();

            return (int)status;
        }

        public static unsafe int __DictateReport(bool* bIsAsync)
        {
            // Starts false, so the native flag reads false unless DictateReport sets it; the
            // pointer is written only after the call returns, so it stays untouched if
            // DictateReport throws.
            bool isAsync = false;
            Status status = RepMain.Instance.DictateReport(ref isAsync);
            *bIsAsync = isAsync;

            return (int)status;
        }

        public static unsafe void __SetListener(REPMAIN_IListener* pListener)
        {
            // RepMain receives a managed NativeListenerProxy wrapping the raw interface pointer,
            // not the pointer itself.
            RepMain.Instance.SetListener(new NativeListenerProxy(pListener)); 
        }

        public static unsafe void __RegisterUIListener(REPMAIN_IUIListener* pUIListener)
        {
            RepMain.Instance.RegisterUIListener(new NativeUIListenerProxy(pUIListener)); 
        }
        #endregion REPMAIN_SYSTEM_Interface

        #region REPMAIN_WFBROWSER_Interface

        public static bool __IsFeatureAvailable()
        {
            return RepMain.Instance.IsFeatureAvailable(featureType.Browser);
        }

        public static bool __IsURLSession()
        {
            return RepMain.Instance.IsURLSession();
        }

        /// <summary>
        /// Checks the Diagnoser feature, while __IsFeatureAvailable checks Browser; both go through
        /// the same IsFeatureAvailable call.
        /// </summary>
        public static bool __IsFeatureAuthorized()
        {
            return RepMain.Instance.IsFeatureAvailable(featureType.Diagnoser);
        }

        public static bool __IsBrowserVisible()
        {
            return RepMain.Instance.IsBrowserVisible();
        }

        public static void __HideBrowser()
        {
            RepMain.Instance.HideBrowser(); 
        }

        public static bool __IsEditorVisible()
        {
            return RepMain.Instance.IsEditorVisible();
        }

        public static void __HideEditor()
        {
            RepMain.Instance.HideEditor();
        }

        public static void __FocusEditor()
        {
            RepMain.Instance.FocusEditor();
        }

        public static void __ShowEditor()
        {
            RepMain.Instance.ShowEditor();
        }

        public static void __RestoreEditor()
        {
            RepMain.Instance.RestoreEditor();
        }

        public static unsafe void __CopyReport(enDocLocation location, sbyte* report_data)
        {
            // report_data is read as a null-terminated 8-bit string decoded with the platform
            // default encoding, unlike the char* parameters, which are UTF-16.
            RepMain.Instance.CopyReport(location, new string(report_data));
        }

        public static enEditorMode __GetAllowedEditorOperation(int context_id)
        {
            Enum ret = RepMain.Instance.GetAllowedEditorOperation(context_id);

            // Convert.ToInt32 takes the returned enum's underlying number, which is then cast by
            // value; a returned value of 3, for example, becomes EM_OVERREAD whatever the source
            // member is called.
            return (enEditorMode)Convert.ToInt32(ret);
        }

        public static unsafe enEditorMode __GetAllowedEditorOperation(int context_id, enEditorErrorCode* error_code)
        {
            // default gives the member with value 0, which becomes EEC_NONE if
            // GetAllowedEditorOperation leaves it unchanged.
            REPINFRA.EditorErrorCode errorCode = default(REPINFRA.EditorErrorCode);
            Enum ret = RepMain.Instance.GetAllowedEditorOperation(context_id, ref errorCode);
            *error_code = (enEditorErrorCode)Convert.ToInt32(errorCode);

            return (enEditorMode)Convert.ToInt32(ret);
        }

        /// <summary>
        /// Mapped by numeric value onto TransitionID, so both enums must share their numbering.
        /// </summary>
        public static TransitionID __GetAllowedWorkflowOperation(int context_id)
        {
            Enum ret = RepMain.Instance.GetAllowedWorkflowOperation(context_id);

            return (TransitionID)Convert.ToInt32(ret);
        }

        
        #region new WNDM

        public static unsafe bool __HandleCommand(char* cmdId)
        {
            return RepMain.Instance.HandleCommand(new string(cmdId));
        }

        public static unsafe void __SetBarModels(WNDM_BarModelWrapper* pHandlerModel,
                                    WNDM_BarModelWrapper* pRootModel,
                                    WNDM_BarModelWrapper* pWorkflowModel)
        {
            // All three wrappers are resolved before SetBarModels runs, so if one handle fails to
            // resolve, RepMain receives none of the models.
            WNDM.WNDM_IBarModel pNativeHandlerModel = GetBarModel(pHandlerModel);
            WNDM.WNDM_IBarModel pNativeRootModel = GetBarModel(pRootModel);
            WNDM.WNDM_IBarModel pNativeWorkflowModel = GetBarModel(pWorkflowModel);

            RepMain.Instance.SetBarModels(pNativeHandlerModel, pNativeRootModel, pNativeWorkflowModel);
        }

        private static unsafe WNDM.WNDM_IBarModel GetBarModel(WNDM_BarModelWrapper* wrapper)
        {
            // Reads the 32-bit value stored 8 bytes into the native wrapper and treats it as a
            // GCHandle value; for a wrapper at 0x1000 the int comes from 0x1008.
            IntPtr handle = new IntPtr(*(int*)((byte*)wrapper + 8));
            // The handle's target is cast to WNDM_IBarModel, so an object of any other type throws
            // InvalidCastException here.
            return (WNDM.WNDM_IBarModel)GCHandle.FromIntPtr(handle).Target;
        }


        #endregion
        #endregion REPMAIN_WFBROWSER_Interface

        //MODELS
        #region REPMAIN_MODELS_Interface

        public static void __SetBrowserParentWindow(int ParentHwnd)
        {
            RepMain.Instance.SetBrowserParentWindow(ParentHwnd);
        }

        public static unsafe void __SetBrowserUICFGPath(sbyte* path)
        {
            RepMain.Instance.SetBrowserUICFGPath(new string(path));
        }

        public static void __SetEditorParentWindow(int ParentHwnd)
        {
            RepMain.Instance.SetEditorParentWindow(ParentHwnd);
        }

        public static void __PushBrowserContext()
        {
            RepMain.Instance.PushBrowserContext();
        }

        public static void __PopBrowserContext()
        {
            RepMain.Instance.PopBrowserContext();
        }

        public static void __SetQueryingGlobalPrior(bool quering_global_prior)
        {
            RepMain.Instance.SetQueryingGlobalPrior(quering_global_prior);
        }
        #endregion REPMAIN_MODELS_Interface

        #region Other Methods
        public static enEditorMode EditMode
        {
            get
            {
                // Uses the same numeric mapping as __GetAllowedEditorOperation, applied to the
                // mode RepMain currently holds.
                return (enEditorMode)Convert.ToInt32(RepMain.Instance.editorMode);
            }
        }

        public static void __ToggleEditor()
        {
            RepMain.Instance.ToggleEditor();
        }

        public static void __ToggleBrowser()
        {
            RepMain.Instance.ToggleBrowser();
        }

        public static bool __IsAllowedLoadingImages()
        {
            return RepMain.Instance.IsAllowedLoadingImages();
        }

        public static void __UpdateWorkflowButtons(bool bEnable, bool bIsWorklist)
        {
            RepMain.Instance.UpdateWorkflowButtons(bEnable, bIsWorklist);
        }

        public static void __UpdateDictationButtons(bool bEnable)
        {
            RepMain.Instance.UpdateDictationButtons(bEnable);
        }

        public static void __CheckReportEditorAfterStartup()
        {
            RepMain.Instance.CheckReportEditorAfterStartup();
        }

        public static bool __IsSavePending()
        {
            return RepMain.Instance.IsSavePending();
        }

        public static bool __HandleRecovery()
        {
            return RepMain.Instance.HandleRecovery();
        }

        public static void __ClearReportCache()
        {
                RepMain.Instance.ClearReportCache();
        }
        
        public static unsafe void __SetLockSpecificStudyMode(sbyte* sUIDs)
        {
            // sUIDs is an 8-bit null-terminated string, converted with the platform default
            // encoding.
            REPUI.Browser.Instance.SetLockSpecificStudyMode(new string(sUIDs));
        }


        public static unsafe void __AddCrnTextToSR(char* sCrnText)
        {
            // sCrnText is read as UTF-16 up to its null terminator.
            RepMain.Instance.AddCrnTextToSR(new string(sCrnText));
        }

        #endregion Other Methods
    }
}
