using System;
using System.Collections.Generic;
using Infra;
using LNGM;
using REPINFRA;
using REPUI;
using Talredex;
using WLLib;
using WNDM;

namespace REPEDIT
{
    /// <summary>
    /// Used as a façade over all workflow buttons, most notably the leading button (the confirm button)
    /// </summary>
    public class WorkflowButtonManager
    {
        /// <summary>
        /// Pairs a ribbon button with its workflow transition and the report conditions it needs
        /// before it may be enabled.
        /// </summary>
        class ButtonWorkflowItem
        {
            private TransitionID             m_transitionId;
            private enButtonConstraint m_enButtonConstraint;

            public ButtonWorkflowItem(TransitionID transitionID)
            {
                m_transitionId          = transitionID;
                m_enButtonConstraint    = enButtonConstraint.None;
            }

            public ButtonWorkflowItem(TransitionID transitionID, enButtonConstraint buttonConstraint)
            {
                m_transitionId       = transitionID;
                m_enButtonConstraint = buttonConstraint;
            }

            public TransitionID                TransitionID      
            {
                get => m_transitionId;
            }

            public enButtonConstraint ButtonConstraint  
            {
                get => m_enButtonConstraint;
                // Settable inside the assembly so EnableWorkflowButtons can add
                // IsInServerGracePeriod to the shared static item.
                internal set => m_enButtonConstraint = value;
            }
        }

        /// <summary>
        /// Flags are combined by the caller to describe what the report currently meets; a button's
        /// own flags must all be present in that set.
        /// </summary>
        [Flags]
        public enum enButtonConstraint
        {
            None                     = 0x0,   // Default , indicates no constraint
            HasText                  = 0x1,   // Indicates that if there is no text, do not allow sign
            DictationOnly            = 0x2,   // Indicates that the transition may not forward if there is no dictation media part
            SynchronizedWithRIS      = 0x4,   // For buttons that sync to RIS
            CanSave                  = 0x8,   // The transition can forward only if the report can be saved
            IsInServerGracePeriod    = 0x10   // Will not allow transition unless transitionclose is 'available'
        }

        /// <summary>
        /// Static and shared by every instance, so constraint changes made through one manager are
        /// seen by all of them.
        /// </summary>
        static Dictionary<String, ButtonWorkflowItem> m_ButtonMap;

        /// <summary>
        /// The button commands which make up the signing buttons. (sign, preliminary sign, wet read etc)
        /// order here is the order of the buttons on the ribbon. All buttons should be in this list
        /// in the order of the ui elements so that they may be set in the correct position.
        /// </summary>
        static List<string> m_lstSignButtons;
        /// <summary>
        /// Maps each workflow button to its ".end" twin, which also goes back to the archive and is
        /// only enabled in a worklist.
        /// </summary>
        private static Dictionary<string, string> m_SignAndBackToArchiveButtonsMap;

        WNDM_DefaultBarModel m_WorkflowBarModel;
        // current leading button. The button itself may not be visible or enabled, this is just the
        // UI element holding the button tag
        string              m_sLeadingButton;
        // Context , used for transition verbs
        WL_IContext         m_SessionContext;
        // Using access to workflow IResolution, current transition verbs etc
        ReportingRibbon     m_ReportingRibbon;

        /// <summary>
        /// Runs once per process; the sign button list is read from configuration here, so later
        /// configuration changes are not picked up.
        /// </summary>
        static WorkflowButtonManager()
        {
            // Mapping button command ids to workflow item (i.e. transition and workflow related info)
            m_ButtonMap = new Dictionary<string, ButtonWorkflowItem>();
            // Sign-type buttons need text and RIS sync; the report must meet both flags at once
            // for them to be enabled.
            m_ButtonMap.Add("scn.sign",           new ButtonWorkflowItem(TransitionID.SIGN_TRNS,     enButtonConstraint.HasText | enButtonConstraint.SynchronizedWithRIS));
            m_ButtonMap.Add("scn.preliminary.sign", new ButtonWorkflowItem(TransitionID.PRELIMINARY_SIGN_TRNS, enButtonConstraint.HasText | enButtonConstraint.SynchronizedWithRIS));
            m_ButtonMap.Add("scn.wet.read",       new ButtonWorkflowItem(TransitionID.WET_READ,                enButtonConstraint.HasText | enButtonConstraint.SynchronizedWithRIS));
            m_ButtonMap.Add("scn.approve",         new ButtonWorkflowItem(TransitionID.ApprovedSign,                    enButtonConstraint.HasText | enButtonConstraint.SynchronizedWithRIS));

            m_ButtonMap.Add("scn.correct",        new ButtonWorkflowItem(TransitionID.CORRECT,            enButtonConstraint.HasText));

            // Transcribe only checks for dictation, not for text.
            m_ButtonMap.Add("scn.transcribe",     new ButtonWorkflowItem(TransitionID.TRANSCRIBE_TRNS,         enButtonConstraint.DictationOnly));

            m_ButtonMap.Add("scn.return",         new ButtonWorkflowItem(TransitionID.RETURN));
            m_ButtonMap.Add("scn.reviewed",       new ButtonWorkflowItem(TransitionID.REVIEWED));
            m_ButtonMap.Add("scn.done.correct",   new ButtonWorkflowItem(TransitionID.DONE_CORRECT));
            m_ButtonMap.Add("scn.done.transcribe",new ButtonWorkflowItem(TransitionID.DONETRANSCRIBE_TRNS));
            // Close goes back to the archive only when the report can be saved.
            m_ButtonMap.Add("scn.close",          new ButtonWorkflowItem(TransitionID.CLOSE_TRNS, enButtonConstraint.CanSave));

            // The default list of buttons for sign, this may be overridden
            m_lstSignButtons = REPINFRA.ComponentInfra.Instance.IEditorConfiguration.WorkflowButtonsConfiguration.SignButtonsList;



            // Falls back to the built-in order when configuration gives no sign buttons; this adds
            // to the configured list object itself.
            if (m_lstSignButtons.Count == 0)
            {
                m_lstSignButtons.Add("scn.sign");
                m_lstSignButtons.Add("scn.preliminary.sign");
                m_lstSignButtons.Add("scn.wet.read");
                m_lstSignButtons.Add("scn.approve");
            }

            // Buttons which become *.end are created when reportingbar model is enabled, so no need to specifically enable
            // which only leading button is flagged the current button requires
            m_SignAndBackToArchiveButtonsMap = new Dictionary<string, string>();
            // Every key here should also be a key of m_ButtonMap, since EnableWorkflowButtons
            // looks these up by m_ButtonMap keys.
            m_SignAndBackToArchiveButtonsMap.Add("scn.sign",       "scn.sign.end");
            m_SignAndBackToArchiveButtonsMap.Add("scn.preliminary.sign",   "scn.preliminary.sign.end");
            m_SignAndBackToArchiveButtonsMap.Add("scn.wet.read",   "scn.wet.read.end");
            m_SignAndBackToArchiveButtonsMap.Add("scn.approve",     "scn.approve.end");

            m_SignAndBackToArchiveButtonsMap.Add("scn.transcribe", "scn.transcribe.end");
            m_SignAndBackToArchiveButtonsMap.Add("scn.correct",    "scn.correct.end");
            m_SignAndBackToArchiveButtonsMap.Add("scn.return",     "scn.return.end");
            m_SignAndBackToArchiveButtonsMap.Add("scn.reviewed",    "scn.reviewed.end");
            m_SignAndBackToArchiveButtonsMap.Add("scn.done.correct","scn.done.correct.end");
            m_SignAndBackToArchiveButtonsMap.Add("scn.done.transcribe", "scn.done.transcribe.end");
            m_SignAndBackToArchiveButtonsMap.Add("scn.close",      "scn.close.end");
        }

        /// <summary>
        ///  Construct a new instance of WorkflowButtonManager
        /// </summary>
        /// <param name="workflowBarModel"></param>
        /// <param name="reportingRibbon"></param>
        /// <param name="sessionContext"></param>
        public WorkflowButtonManager(WNDM_DefaultBarModel workflowBarModel, ReportingRibbon reportingRibbon, WL_IContext sessionContext)
        {
            m_WorkflowBarModel  = workflowBarModel;
            m_SessionContext    = sessionContext;
            m_ReportingRibbon   = reportingRibbon;
        }

        /// <summary>
        /// Finds the first button that should be more relevant to the current state.
        /// Normally, this should be the left-most button of confirm buttons that's enabled.
        /// If none is found null is returned, but in either case, since this basically means "leading buttons"
        /// it returns the best guess which shouldn't be null, under normal circumstances
        /// </summary>
        /// <returns></returns>
        public string GetLeadingButtonForSign(enButtonConstraint buttonConstraint)
        {
            // Takes the first available button in ribbon order, so the list order decides which
            // sign button leads. Every entry must be in m_ButtonMap or the indexer throws
            // KeyNotFoundException.
            foreach (string buttonId in m_lstSignButtons)
            {
                // Checks constraints as well as availability, unlike the list overload of
                // SetLeadingButton.
                if (IsTransitionAvailable(m_ButtonMap[buttonId], buttonConstraint))
                    return buttonId;
            }

            return null;
        }

        /// <summary>
        ///  Uses lstCommandIds order to locate the first available button in lstCommandIds specified, and sets that button to be
        ///  the leading button, and disabling all other buttons.
        /// </summary>
        /// <param name="lstCommandIds"></param>
        /// <param name="bIsWorklist"></param>
        /// <param name="buttonConstraint"></param>
        /// <param name="bEnable"></param>
        /// <param name="bSetLeadingButton"></param>
        public void SetLeadingButton(List<string> lstCommandIds, bool bIsWorklist, enButtonConstraint buttonConstraint, bool bEnable, bool bSetLeadingButton)
        {
            // First, find if we have any available transition in lstCommandIds, if we find
            // one available, use it, else, if no button is available anywhere in the list, just send
            // the first one in the command list (it will be disabled)
            bool bFoundAvailableButton = false;

            // Locate a button to set as the leading one (only single button may assume this position),
            // for which the transition is available 
            foreach (string sButton in lstCommandIds)
            {
                ButtonWorkflowItem btn = null;
                // Unknown ids are logged as errors and skipped rather than stopping the search.
                if (m_ButtonMap.TryGetValue(sButton, out btn))
                {
                    // Check if transition is available, if not, move along
                    if (!Workflow.Workflow.Instance.IsTransitionAvailable(btn.TransitionID, WorkflowHelper.ContextID(m_SessionContext)))
                        continue;
                    Log.Debug(PackageID.REPEDIT, $"SetLeadingButton found available transition for button ({sButton})");
                    SetLeadingButton(sButton, bIsWorklist, buttonConstraint, bEnable, bSetLeadingButton);
                    bFoundAvailableButton = true;
                    break;
                }

                // Reached only for ids missing from m_ButtonMap, since available and unavailable
                // mapped ids both leave through break or continue first.
                Log.Error(PackageID.REPEDIT, $"SetLeadingButton could not locate a transition for button({sButton}).");
            }

            if (!bFoundAvailableButton)
            {
                // The log names the first id, but an empty string is passed, so GetLeadingButton
                // searches the whole button map. An empty lstCommandIds throws here on the index.
                Log.Debug(PackageID.REPEDIT, $"SetLeadingButton did not find available transition, using first button ({lstCommandIds[0]})");
                // An empty string is not a map key, so GetLeadingButton falls through to its
                // search of all buttons.
                SetLeadingButton(string.Empty, bIsWorklist, buttonConstraint, bEnable, bSetLeadingButton);
            }
        }

        /// <summary>
        /// Shows the correct leading button with the correct commandid
        /// If transition is avialable, it is enabled, its commandid is set, the tooltip is set
        /// If the transition is disabled, none of the above is changed, only the button is hidden.
        /// If sCommandId is null, checks all buttons, if one of the transitions is available, it shows that button,
        /// if none is available, commnad id "scn.confirm" is taken.
        /// </summary>
        /// <param name="sCommandId"></param>
        /// <param name="bIsWorklist"></param>
        /// <param name="buttonConstraint"></param>
        public void SetLeadingButton(string sCommandId, bool bIsWorklist, enButtonConstraint buttonConstraint, bool bEnable, bool bSetLeadingButton)
        {
            // Enabling while not setting the leading button is treated as a RIS sync in progress,
            // so the leading button is left unchanged.
            if (bEnable && !bSetLeadingButton)
            {
                Log.Info(PackageID.REPEDIT, $"SetLeadingButton not setting leading button- ris sync in process");
                return;
            }

            var fIsTransitionAvailable = true;

            // May replace the requested button with any available one, or with null when nothing
            // is available.
            sCommandId = GetLeadingButton(sCommandId, buttonConstraint);

            // This basically should never happen, but if it does, sCommand id will be null
            if (sCommandId == null)
            {
                // Forces both confirm buttons off below even if the fallback button would look
                // available.
                fIsTransitionAvailable = false;

                // Last resort fallback
                sCommandId = "scn.confirm";

                // Disable them, there is no transition to allow them to do anything
                m_WorkflowBarModel.SetEnabled("scn.confirm", false);
                m_WorkflowBarModel.SetEnabled("scn.confirm.end", false);
            }

            // Stored before the icon and tooltip are applied, so LeadingButton reflects the choice
            // even if those steps fail.
            m_sLeadingButton = sCommandId;

            // The icon file name comes from the command id, for example "scn.sign.png" for
            // "scn.sign".
            int iImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(m_ReportingRibbon.Resolution, $"{sCommandId}.png");

            // Sets the icon of the leading button to match the selected button's icon.
            m_WorkflowBarModel.SetImageIndex("scn.confirm", iImageIndex);

            Log.Debug(PackageID.REPEDIT, $"SetLeadingButton sCommandId({sCommandId}) iImageIndex({iImageIndex})");

            // Set the tooltip of the the leading button same of the ui button that corresponds
            ButtonWorkflowItem btn = SetButtonTooltip(sCommandId, sToCommandId: "scn.confirm");

            // Null when the command is "scn.confirm", which has no map entry; the enabled state
            // then stays as set above.
            if (btn != null)
            {
                var fIsBtnTransitionAvailable = IsTransitionAvailable(btn, buttonConstraint);

                // Single & on bools evaluates every operand; all must be true to enable.
                m_WorkflowBarModel.SetEnabled(sCommandId: "scn.confirm", bEnable: fIsBtnTransitionAvailable & fIsTransitionAvailable & bEnable);
                // The ".end" variant additionally needs a worklist, since it returns to the
                // archive afterwards.
                m_WorkflowBarModel.SetEnabled(sCommandId: "scn.confirm.end", bEnable: fIsBtnTransitionAvailable & bIsWorklist & fIsTransitionAvailable & bEnable);
            }
        }

        /// <summary>
        /// Resets the leading button to the default confirm button, disabled
        /// </summary>
        public void ResetLeadingButton()
        {
            // "scn.confirm" is not in the map, so GetLeadingButton may still pick an available
            // button; the confirm buttons are then disabled because bEnable is false.
            SetLeadingButton("scn.confirm", false, enButtonConstraint.None, false, true);
        }

        public string LeadingButton
        {
            get => m_sLeadingButton;
        }
        
        public List<string> SignButtons
        {
            get { return m_lstSignButtons; }
        }

        /// <summary>
        /// Invalid when no leading button is set or it is "scn.confirm", which has no transition.
        /// </summary>
        public TransitionID LeadingTransition
        {
            get
            {
                if (LeadingButton != null)
                {
                    if (m_ButtonMap.ContainsKey(LeadingButton))
                        return m_ButtonMap[LeadingButton].TransitionID;
                }
                return TransitionID.UNKNOWN_TRNS;
            }
        }

        /// <summary>
        /// Enables or disables ALL buttons related to workflow according to current session/workflow context
        /// </summary>
        public void EnableWorkflowButtons(enButtonConstraint buttonConstraint, bool bIsWorklist)
        {
            // Runs over every mapped button, not only the sign list, setting enabled, visible and
            // ".end" state for each.
            foreach (KeyValuePair<String, ButtonWorkflowItem> item in m_ButtonMap)
            {
                // The flag is added to the shared item and never removed, so once set it stays
                // required for that button on every later check.
                if (Workflow.Workflow.Instance.IsFunctionTransitionClose(item.Value.TransitionID))
                    item.Value.ButtonConstraint |= enButtonConstraint.IsInServerGracePeriod;
                // Enabled follows availability plus constraints; visibility below follows only
                // whether the transition exists.
                bool bIsTransAvailable = IsTransitionAvailable(item.Value, buttonConstraint);
                bool bIsTransExists = IsTransitionExists(item.Value);
                m_WorkflowBarModel.SetEnabled(item.Key, bIsTransAvailable);
                m_WorkflowBarModel.SetVisible(item.Key, bIsTransExists); 
                

                // Set tooltip for each workflow option in case we may need to access it
                // without setting the leading button (i.e. drop down from preview mode)
                if (bIsTransAvailable)
                    SetButtonTooltip(item.Key, item.Key);

                // "Back to archive" buttons, enable only if button is available and in worklist
                string sToId = null;
                if (m_SignAndBackToArchiveButtonsMap.TryGetValue(item.Key, out sToId))
                {
                    // The ".end" twin follows its button but is only enabled in a worklist.
                    m_WorkflowBarModel.SetEnabled(sToId, bIsTransAvailable && bIsWorklist);
                }
            }
        }

        /// <summary>
        /// Disables all buttons that invoke trasitions, actually iterates all buttons and disables
        /// those in m_ButtonMap
        /// </summary>
        public void DisableWorkflowButtons()
        {
            // Visibility is still refreshed so hidden buttons stay hidden while all are disabled.
            foreach (KeyValuePair<String, ButtonWorkflowItem> item in m_ButtonMap)
            {
                bool bIsTransExists = IsTransitionExists(item.Value);
                m_WorkflowBarModel.SetVisible(item.Key, bIsTransExists);
                m_WorkflowBarModel.SetEnabled(item.Key, false);
            }

            // Disables every ".end" twin too, including ones whose base button is not shown.
            foreach (string sToId in m_SignAndBackToArchiveButtonsMap.Values)
            {
                m_WorkflowBarModel.SetEnabled(sToId, false);
            }
            
        }

        /// <summary>
        /// Checks if a transition is available for this Workflow item and current session context. This item may or may not have
        /// constraints registered which would be checked as well
        /// </summary>
        /// <param name="buttonWorkflowItem"></param>
        /// <returns></returns>
        bool IsTransitionAvailable(ButtonWorkflowItem buttonWorkflowItem, enButtonConstraint buttonConstraint)
        {
            // Constraint check: None passes; otherwise every flag of the button must be in the
            // given set. For example, button HasText|SynchronizedWithRIS (0x5) with given HasText
            // (0x1) gives 0x1, not 0x5, so it fails.
            return Workflow.Workflow.Instance.IsTransitionAvailable(buttonWorkflowItem.TransitionID, WorkflowHelper.ContextID(m_SessionContext))
                && (buttonWorkflowItem.ButtonConstraint == enButtonConstraint.None || (buttonWorkflowItem.ButtonConstraint & buttonConstraint) == buttonWorkflowItem.ButtonConstraint);
        }

        /// <summary>
        /// Returns true if the transition should be exposed by its visibility specified in the transition.cfg file.
        /// It doesn't check availability, meaning its rules applied(where){ verbs etc) (@remarks: This is a task for a new method IsTransitionAvailable{...})
        /// </summary>
        /// <param name="buttonWorkflowItem"></param>
        /// <returns></returns>
        bool IsTransitionExists(ButtonWorkflowItem buttonWorkflowItem)
        {
            // Existence only drives visibility; availability rules are not applied here.
            return Workflow.Workflow.Instance.IsTransitionExists(buttonWorkflowItem.TransitionID);
        }

        /// <summary>
        /// Tries to retrieve the leading button item. If not successful, or if leading button is not available  , it goes through all the
        /// buttons to find if one may take its place. If no available button is found, returns null.
        /// </summary>
        /// <param name="sCommandId"></param>
        /// <returns></returns>
        string GetLeadingButton(string sCommandId, enButtonConstraint buttonConstraint)
        {
            // Check if this button is available, if not search for some button which is

            ButtonWorkflowItem item;
            bool fIsTransitionAvailable = false;

            // A null id or one missing from the map is treated as unavailable and goes to the
            // search below.
            if (sCommandId != null && m_ButtonMap.TryGetValue(sCommandId, out item))
            {
                fIsTransitionAvailable = IsTransitionAvailable(item, buttonConstraint);
            }

            // Go only if not already available (no need since stale data is only read from the list)
            if (!fIsTransitionAvailable)
            {
                // Dictionary enumeration order is not guaranteed by contract, so which fallback
                // button is chosen should not be relied on.
                foreach (KeyValuePair<String, ButtonWorkflowItem> validBtn in m_ButtonMap)
                {
                    fIsTransitionAvailable = IsTransitionAvailable(validBtn.Value, buttonConstraint);
                    if (fIsTransitionAvailable)
                        return validBtn.Key;
                }

                return null;
            }

            return sCommandId;
        }

        /// <summary>
        /// Takes both command ids, one for where the tooltip is from and the other for where it should be used, normally, it can be the same comand id, but
        /// in case it is leading button.
        /// </summary>
        /// <param name="sCommandId"></param>
        /// <param name="sToCommandId"></param>
        /// <returns></returns>
        private ButtonWorkflowItem SetButtonTooltip(string sCommandId, string sToCommandId)
        {
            // Header and body are filled separately, so either may come from workflow data while
            // the other falls back to resources.
            string sTooltip = string.Empty;
            string sBodyTooltip = string.Empty;

            ButtonWorkflowItem item;
            if (m_ButtonMap.TryGetValue(sCommandId, out item))
            {
                // Transition data from workflow configuration takes precedence over resource
                // strings.
                Workflow.WorkflowTransitionData lTransitionData = Workflow.Workflow.Instance.GetTransitionData(item.TransitionID);
                if (lTransitionData != null)
                {
                    sTooltip = lTransitionData.TooltipHeader;
                    sBodyTooltip = lTransitionData.TooltipBody;
                    Log.Debug(PackageID.REPEDIT, "SetButtonTooltip got info from cfg.");
                }
            }

            // If nothing fetched from workflow.cfg, get them from resource
            if (string.IsNullOrEmpty(sTooltip))
            {
                // Resource keys come from the source command id, not the target, so the leading
                // button shows the selected button's text.
                sTooltip = LanguageSupport.Instance.GetString(LanguageSupport.Instance.GetTooltipKeyFromTag(sCommandId));
                Log.Debug(PackageID.REPEDIT, "SetButtonTooltip got text info from default.");
            }

            if (string.IsNullOrEmpty(sBodyTooltip))
            {
                string sSuperToolTipKey = LanguageSupport.Instance.GetBodySuperTooltipKeyFromTag(sCommandId);
                sBodyTooltip = LanguageSupport.Instance.GetSuperTooltipString(sSuperToolTipKey);
                Log.Debug(PackageID.REPEDIT, "SetButtonTooltip got body info from default.");
            }


            Log.Debug(PackageID.REPEDIT, $"SetButtonTooltip tooltip text({sTooltip}) tooltip body({sBodyTooltip}).");
            // Set tooltip
            m_WorkflowBarModel.SetTooltip(sCommandId: sToCommandId, sText: sTooltip);

            // Set tooltip text to be used in the stringbuilder
            m_WorkflowBarModel.SetTooltipBodyText(sCommandId: sToCommandId, sText: sBodyTooltip);

            // Null when the command has no map entry; callers use that to skip enabling.
            return item;
        }


    }
}
