/*
 * Connects the active document's structured-field manager to the reporting toolbar and command
 * routing. OnShown subscribes to the manager's click and enter/leave events. Clicks are turned
 * into toolbar clicks through Producer, so they come back through HandleCommand, which dispatches
 * insert, edit or delete. Insert and edit open a wizard dialog and copy its values into a
 * properties object handed to the manager, while delete asks for confirmation first. The manager
 * is looked up again on every access, so CloseSession detaches from whichever document is active
 * at that moment.
 */
using System;
using Infra;
using Qualerex.Infra.LogMinfra.Replacement;
using System.Windows.Forms;
using REPINFRA;
using Talredex;

#pragma warning disable IDE0130 // Namespace does not match folder structure
namespace REPEDIT
#pragma warning restore IDE0130 // Namespace does not match folder structure
{
    public class StructuredFieldsUIManager : BaseHandler, IDisposable
    {
        /// <summary>
        /// Parent window passed to every wizard dialog this class opens.
        /// </summary>
        private ReportingForm m_mainReportingForm;
        /// <summary>
        /// Source of the active editor and document behind every field-manager lookup and insert.
        /// </summary>
        private TemplateManager m_templateManager;
        /// <summary>
        /// Passed unchanged into the wizard dialog on both insert and edit.
        /// </summary>
        private bool m_bSpeechRecognitionSession;
        
        public StructuredFieldsUIManager(
            ReportingForm reportingForm,
            TemplateManager templateManager,
            bool speechRecognitionSession)
        {
            m_mainReportingForm = reportingForm;
            m_templateManager = templateManager;
            m_bSpeechRecognitionSession = speechRecognitionSession;
        }

        /// <summary>
        /// Does nothing when there is no active editor, document or field manager, so no handlers
        /// are attached and the insert tool is not enabled here.
        /// </summary>
        public void OnShown()
        {
            if (StructuredFieldManager != null)
            {
                BarModel.SetEnabled("reporting.run.insert.structured.field.tool", true);

                // Delegates compare equal by target and method, so the fresh delegates built with
                // -= in CloseSession still remove these.
                StructuredFieldManager.DeleteFieldClicked += new EventHandler(EditoFieldManager_DeleteFieldClicked);
                StructuredFieldManager.EditFieldClicked += new EventHandler(EditoFieldManager_EditFieldClicked);
                StructuredFieldManager.InsertFieldClicked += new EventHandler(EditoFieldManager_InsertFieldClicked);

                StructuredFieldManager.StructuredFieldEntered += new StructuredFieldEventHandler(EditorFieldManager_StructuredFieldEntered);
                StructuredFieldManager.StructuredFieldLeft += new StructuredFieldEventHandler(EditorFieldManager_StructuredFieldLeft);
            }
        }

        /// <summary>
        /// Removes the handlers from the manager found now, which is the one OnShown used only if
        /// the same document is still active.
        /// </summary>
        public void CloseSession()
        {
            if (StructuredFieldManager != null)
            {
                StructuredFieldManager.DeleteFieldClicked -= new EventHandler(EditoFieldManager_DeleteFieldClicked);
                StructuredFieldManager.EditFieldClicked -= new EventHandler(EditoFieldManager_EditFieldClicked);
                StructuredFieldManager.InsertFieldClicked -= new EventHandler(EditoFieldManager_InsertFieldClicked);

                StructuredFieldManager.StructuredFieldEntered -= new StructuredFieldEventHandler(EditorFieldManager_StructuredFieldEntered);
                StructuredFieldManager.StructuredFieldLeft -= new StructuredFieldEventHandler(EditorFieldManager_StructuredFieldLeft);
            }
        }

        /// <summary>
        /// Event handlers are removed only by CloseSession, not here.
        /// </summary>
        public void Dispose()
        {
            // nothing to do
        }

        protected override void init_button_manager()
        {
            BarModel.RegisterPushButton("reporting.run.insert.structured.field.tool");
        }

        public override void InitHandler()
        {
            base.InitHandler();
        }

        /// <summary>
        /// Each of the three command IDs runs its action and marks the event handled.
        /// </summary>
        public override void HandleCommand(object o, BaseEventArgs e)
        {
            switch (e.cmdId)
            {
                case "reporting.run.insert.structured.field.tool":
                    insert_structured_field();
                    e.handled = true;
                    break;
                case "reporting.delete.structured.field":
                    delete_structured_field();
                    e.handled = true;
                    break;
                case "reporting.edit.structured.field":
                    edit_structured_field();
                    e.handled = true;
                    break;
            }
            // Commands not recognised above go to the base handler, and so do handled ones that
            // are broadcasts. For example, a non-broadcast insert command stops here.
            if (!e.handled || e.IsBroadcast)
            {
                base.HandleCommand(o, e);
            }
        }

        /// <summary>
        /// Rather than inserting directly, this raises a tool click so the request reaches
        /// HandleCommand the same way a toolbar press does.
        /// </summary>
        private void EditoFieldManager_InsertFieldClicked(object sender, EventArgs e)
        {
            WNDM.WNDM_UiEventArgs msg = new WNDM.WNDM_UiEventArgs();
            msg.ToolID = "reporting.run.insert.structured.field.tool";
            Producer.ProduceClick(msg);
        }

        private void EditoFieldManager_EditFieldClicked(object sender, EventArgs e)
        {
            WNDM.WNDM_UiEventArgs msg = new WNDM.WNDM_UiEventArgs();
            msg.ToolID = "reporting.edit.structured.field";
            Producer.ProduceClick(msg);
        }

        private void EditoFieldManager_DeleteFieldClicked(object sender, EventArgs e)
        {
            WNDM.WNDM_UiEventArgs msg = new WNDM.WNDM_UiEventArgs();
            msg.ToolID = "reporting.delete.structured.field";
            Producer.ProduceClick(msg);
        }

        private void EditorFieldManager_StructuredFieldLeft(object sender, StructuredFieldEventArgs e)
        {
            // On leaving a field, insert becomes available again unless the document is
            // form-based.
            BarModel.SetEnabled("reporting.run.insert.structured.field.tool", !m_templateManager.ActiveEditor.ActiveDocument.IsFormBased);
        }

        private void EditorFieldManager_StructuredFieldEntered(object sender, StructuredFieldEventArgs e)
        {
            // Inside a field, insert is disabled, which matches insert_structured_field refusing
            // to run while a current field exists.
            BarModel.SetEnabled("reporting.run.insert.structured.field.tool", false);
        }

        /// <summary>
        /// Each missing link in the editor, document and manager chain logs an error and yields
        /// null. Every reader checks for null, and each read repeats the whole lookup.
        /// </summary>
        public IStructuredFieldManager StructuredFieldManager
        {
            get
            {
                if (m_templateManager.ActiveEditor == null)
                {
                    Infra.Log.Error(Constants.PackageID, "StructuredFieldManager.get active editor is null.");
                    return null;
                }
                if (m_templateManager.ActiveEditor.ActiveDocument == null)
                {
                    Infra.Log.Error(Constants.PackageID, "StructuredFieldManager.get failed, active document is null.");
                    return null;
                }
                else if (m_templateManager.ActiveEditor.ActiveDocument.StructuredFieldManager == null)
                {
                    Infra.Log.Error(Constants.PackageID, "StructuredFieldManager.get failed, Structured fields manager is null.");
                    return null;
                }

                return m_templateManager.ActiveEditor.ActiveDocument.StructuredFieldManager;
            }
        }

        private void delete_structured_field()
        {
            if (StructuredFieldManager == null)
            {
                return;
            }

            // With no current field there is nothing to delete, and the method returns silently.
            IStructuredField focusedField = StructuredFieldManager.GetCurrentField();
            if (focusedField != null)
            {
                try
                {
                    string title = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_DELETE_FIELD_TITLE");
                    string text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_DELETE_FIELD_MESSAGE");
                    int iRes = 0;
                    // iRes receives the user's answer, and only a value of 1 goes on to delete.
                    UIHelper.Instance.MessageBox(title, 0, text, 48, default(UILib.SEVERITY_LEVEL_TYPE), ref iRes);
                    if (iRes == 1)
                    {
                        StructuredFieldManager.DeleteStructuredField(focusedField);
                        // After deletion, the insert tool is refreshed the same way leaving a
                        // field refreshes it, passing null event args.
                        EditorFieldManager_StructuredFieldLeft(this, null);
                    }
                }
                catch
                {
                }
            }
        }
        private void edit_structured_field()
        {
            if (StructuredFieldManager == null)
            {
                return;
            }

            IStructuredField focusedField = StructuredFieldManager.GetCurrentField();
            if (focusedField != null)
            {
                // Edit passes the current field into the wizard, whereas insert passes null.
                using (StructuredFieldsWizardDialog strcuturedFieldsWizardDialog = new StructuredFieldsWizardDialog(m_mainReportingForm, m_bSpeechRecognitionSession,
                        StructuredFieldManager, m_templateManager.ActiveEditor as IProcessingDocumentFactory, focusedField))
                {
                    if (strcuturedFieldsWizardDialog.ShowDialog(false) == DialogResult.OK)
                    {
                        // The new properties start from focusedField.Properties, so anything
                        // fill_field_properties does not set comes from that call rather than from
                        // the dialog.
                        IStructuredFieldProperties newProp = StructuredFieldManager.CreateStructuredFieldProperties(focusedField.Properties);
                        fill_field_properties(strcuturedFieldsWizardDialog, newProp);
                        StructuredFieldManager.UpdateStructuredField(focusedField, newProp);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when no field manager exists or a field is current, and returns true
        /// otherwise, including when the user cancels the dialog.
        /// </summary>
        public bool insert_structured_field()
        {
            bool bEnabled = true;

            if (StructuredFieldManager != null)
            {
                if (StructuredFieldManager.GetCurrentField() == null)
                {
                    using (StructuredFieldsWizardDialog strcuturedFieldsWizardDialog = new StructuredFieldsWizardDialog(m_mainReportingForm, m_bSpeechRecognitionSession,
                        StructuredFieldManager, m_templateManager.ActiveEditor as IProcessingDocumentFactory, null))
                    {
                        if (strcuturedFieldsWizardDialog.ShowDialog(false) == DialogResult.OK)
                        {
                            // The document is read directly from the active editor, and its
                            // manager is used without the logging property.
                            IDocument doc = m_templateManager.ActiveEditor.ActiveDocument;
                            IStructuredFieldProperties structuredFieldProperties = doc.StructuredFieldManager.CreateStructuredFieldProperties();
                            fill_field_properties(strcuturedFieldsWizardDialog, structuredFieldProperties);

                            //this in order to update the default value
                            SetFieldDefault(structuredFieldProperties, m_templateManager.ActiveEditor.ActiveDocument.Selection.Text);

                            // Adding happens only after the dialog values and the default value
                            // have both been applied.
                            doc.StructuredFieldManager.AddStructuredField(structuredFieldProperties);
                        }
                    }
                }
                else
                {
                    bEnabled = false;
                }
            }
            else
            {
                bEnabled = false;
            }

            return bEnabled;
        }

        /// <summary>
        /// Insert and edit share this method, so both write the same ten properties from the
        /// dialog. Codes is the only one converted, from the dialog's code string through
        /// StringToFieldCodeArray.
        /// </summary>
        private void fill_field_properties(StructuredFieldsWizardDialog dlg, IStructuredFieldProperties structuredFieldProperties)
        {
            structuredFieldProperties.Name = dlg.FieldName;
            structuredFieldProperties.Options = dlg.Options;
            structuredFieldProperties.Codes = StructuredFieldsWizardDialog.StringToFieldCodeArray(dlg.Code);
            structuredFieldProperties.PhoneticName = dlg.PhoneticName;
            structuredFieldProperties.PhoneticTranscriptions = dlg.FieldNamePhoneticTranscription;
            structuredFieldProperties.ShouldBeFilled = dlg.ShouldBeFilled;
            structuredFieldProperties.ShouldTextBeChanged = dlg.ShouldTextBeChanged;
            structuredFieldProperties.IsReadOnly = dlg.IsReadOnly;
            structuredFieldProperties.IsLivePrior = dlg.IsLivePrior;
            structuredFieldProperties.IsLiveProcedure = dlg.IsLiveProcedure;
        }

        /// <summary>
        /// Sets the default from the given text and marks it as a text default. IsEmpty follows the
        /// text: a null selection gives IsEmpty true, while "left" gives false. SelectedOption is
        /// reset to -1 in both cases.
        /// </summary>
        private void SetFieldDefault(IStructuredFieldProperties structuredFieldProperties, string defaultValue)
        {
            structuredFieldProperties.DefaultValue = defaultValue;
            structuredFieldProperties.IsTextDefaultValue = true;
            structuredFieldProperties.IsEmpty = string.IsNullOrEmpty(defaultValue);
            structuredFieldProperties.SelectedOption = -1;
        }
    }
}
