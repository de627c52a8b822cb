/*
 * A user control that lists a structured field manager's fields in an upper list and the selected
 * field's options in a lower list, and keeps both in step with the manager in both directions.
 * InitSession binds the field list to a copy of the manager's collection and subscribes to its
 * events. Manager events rebuild the list, move or clear the selection, or push a new option
 * choice into the options list. User picks go back the other way: a field pick calls GotoField,
 * and an option pick raises OptionSelected and reports FieldOptionSelectionEnded. Two flags and
 * repeated detaching and reattaching of SelectedIndexChanged handlers stop each side's changes
 * from echoing back to the other.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Qualerex.Infra.LogMinfra.Replacement;
using Talredex;
using LNGM;
using System.Windows.Input;
using Keyboard = System.Windows.Input.Keyboard;


namespace REPEDIT
{
    public partial class StructuredFieldsPane : UserControl
    {
        #region Events
        /// <summary>
        /// Raised by FireOptionSelected when the user picks an option. Its args carry the option
        /// index, whether Ctrl was held, and a fixed id string.
        /// </summary>
        public event REPINFRA.ReportingEventHandler OptionSelected;
        #endregion

        #region Members
        /// <summary>
        /// Lets update_list run itself again on the list's UI thread through Invoke.
        /// </summary>
        private delegate void UpdateListDelegate();
        private REPINFRA.IStructuredFieldManager m_structuredFieldManager;
        /// <summary>
        /// True only while StructuredFieldManager_FieldEntered moves the field selection.
        /// StructuredFields_SelectionChanged then loads the options but does not call GotoField.
        /// </summary>
        private bool m_bPreventGoto;
        /// <summary>
        /// True while the pane calls GotoField or raises OptionSelected. The entered and left
        /// handlers return early while it is set, and the options-changed handler then only applies
        /// a Change to -1.
        /// </summary>
        private bool m_bSelectionChangedFromPane;
        /// <summary>
        /// Replaced by a fresh copy of the manager's collection on every rebuild, so the list box
        /// always shows a snapshot.
        /// </summary>
        private System.ComponentModel.BindingList<REPINFRA.IStructuredField> m_structuredFieldsList; //List of IStructuredField
        /// <summary>
        /// Replaced when a selected field has options, and cleared in place when it has none.
        /// </summary>
        private System.ComponentModel.BindingList<REPINFRA.StructuredFieldOption> m_currentFieldOptions; //List of StructuredFieldOption
        /// <summary>
        /// Used as a one-shot timer: PostponeFieldOptionsResponsiveness starts it, and its tick
        /// enables the options list again and stops it.
        /// </summary>
        private Timer m_DelayResposivenessTimer;
        private bool m_bJumpWhenChoosingAnOption;
        #endregion

        #region CTor
        public StructuredFieldsPane()
        {
            this.InitializeComponent();
            // Keeps the current font size and takes only the family name from the shared
            // appearance settings.
            this.Font = new System.Drawing.Font(WND_AppearanceObj.Instance.FontName, this.Font.Size);

            // The field list box gets no DataSource until InitSession.
            m_structuredFieldsList = new System.ComponentModel.BindingList<REPINFRA.IStructuredField>();
            m_currentFieldOptions = new System.ComponentModel.BindingList<REPINFRA.StructuredFieldOption>();

            //Register to fields selected in the list box events
            fieldsList.DisplayMember = "Name";
            // Makes SelectedValue the field ID, which the options-changed handler casts to int and
            // compares.
            fieldsList.ValueMember = "ID";
            fieldsList.SelectedIndexChanged += new System.EventHandler(StructuredFields_SelectionChanged);

            //Register to field selected option in the list box
            selectedFieldOptions.DataSource = m_currentFieldOptions;
            selectedFieldOptions.DisplayMember = "OptionName";
            selectedFieldOptions.SelectedIndexChanged += new System.EventHandler(FieldsOptions_SelectionChanged);

            //Set user interface for the structured fields pane
            fieldsContainer.Panel1.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_STRUCTURED_FIELDS_PANE");
            fieldsOptionsGroupControl.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_STRUCTURED_FIELDS_OPTIONS");

            //Set the timer
            m_DelayResposivenessTimer = new System.Windows.Forms.Timer();
            // Windows Forms timer intervals are in milliseconds, so this is how long the options
            // list stays disabled after a pick.
            m_DelayResposivenessTimer.Interval = REPINFRA.ComponentInfra.Instance.IEditorConfiguration.StructuredFieldsConfiguration.TimeToDisableOptionsUIWhenClicking;
            m_DelayResposivenessTimer.Tick += new System.EventHandler(ResumeFieldOptionsResponsiveness);
        }
        #endregion

        #region Public Functions
        /// <summary>
        /// Must run before the pane can react to anything. It stores the manager and the jump
        /// setting, binds a snapshot of the fields, and subscribes the six handlers below.
        /// </summary>
        public void InitSession(REPINFRA.IStructuredFieldManager structuredFieldManager, bool jumpWhenChoosingAnOption)
        {
            Log.Notice(PackageID.REPEDIT, "InitSession entered");

            m_structuredFieldManager = structuredFieldManager;
            m_bJumpWhenChoosingAnOption = jumpWhenChoosingAnOption;

            //In the strucured field manager, the fields are represented as list of objects.
            m_structuredFieldsList = new System.ComponentModel.BindingList<REPINFRA.IStructuredField>(m_structuredFieldManager.GetStructuredFieldCollection());
            fieldsList.DataSource = m_structuredFieldsList;

            //Register to structured fields events
            if (m_structuredFieldManager != null)
            {
                m_structuredFieldManager.StructuredFieldAdded += new REPINFRA.StructuredFieldEventHandler(StructuredFieldManager_FieldAdded);
                m_structuredFieldManager.StructuredFieldDeleted += new System.EventHandler(StructuredFieldManager_FieldDeleted);
                m_structuredFieldManager.StructuredFieldChanged += new REPINFRA.StructuredFieldChangedEventHandler(StructuredFieldManager_FieldUpdated);
                m_structuredFieldManager.StructuredFieldEntered += new REPINFRA.StructuredFieldEventHandler(StructuredFieldManager_FieldEntered);
                m_structuredFieldManager.StructuredFieldLeft += new REPINFRA.StructuredFieldEventHandler(StructuredFieldManager_FieldLeft);
                m_structuredFieldManager.StructuredFieldOptionsChanged += new REPINFRA.StructuredFieldEventHandler(StructuredFieldManager_FieldOptionsChanged);
            }

            Log.Notice(PackageID.REPEDIT, "InitSession exit");
        }
        #endregion //Public Functions

        #region Structured Fields manager Events Handling
        private void StructuredFieldManager_FieldAdded(object sender, REPINFRA.StructuredFieldEventArgs e)
        {
            Log.Notice(PackageID.REPEDIT, "StructuredFieldManager_FieldAdded entered");

            // Added and deleted fields both lead to a full rebuild, which leaves nothing selected.
            update_list();

            Log.Notice(PackageID.REPEDIT, "StructuredFieldManager_FieldAdded exit");
        }

        private void StructuredFieldManager_FieldDeleted(object sender, System.EventArgs e)
        {
            Log.Notice(PackageID.REPEDIT, "StructuredFieldManager_FieldDeleted entered");

            update_list();

            Log.Notice(PackageID.REPEDIT, "StructuredFieldManager_FieldDeleted exit");
        }

        private void StructuredFieldManager_FieldUpdated(object sender, REPINFRA.StructuredFieldChangedEventArgs e)
        {
            Log.Notice(PackageID.REPEDIT, "StructuredFieldManager_PropertyUpdate entered");

            update_list();
            // update_list has already reattached the field handler, so this selection loads the
            // field's options and calls GotoField. An ID that is not found gives -1, which clears
            // the selection.
            fieldsList.SelectedIndex = GetFieldIndexByID(e.Field.ID);

            Log.Notice(PackageID.REPEDIT, "StructuredFieldManager_PropertyUpdate exit");
        }

        private void StructuredFieldManager_FieldEntered(object sender, REPINFRA.StructuredFieldEventArgs e)
        {
            //Happens when the selection has changed from the pane itself
            if (m_bSelectionChangedFromPane)
            {
                return;
            }

            // Set around the programmatic selection so that the editor's own move into the field
            // is not sent back to it as a GotoField.
            m_bPreventGoto = true;
            
            //Get the field index
            fieldsList.SelectedIndex = GetFieldIndexByID(e.Field.ID);

            //If the field has no options selected -> Deselect all items in the options list
            if (e.Field.Properties.IsEmpty && e.Field.Properties.SelectedOption != -1)
            {
                // Runs only when the field has empty properties but still reports a selected
                // option index. Setting -1 fires the options handler, which does nothing because
                // SelectedItem is null.
                ClearFieldOptionsSelection();
            }

            m_bPreventGoto = false;
        }

        private void StructuredFieldManager_FieldLeft(object sender, REPINFRA.StructuredFieldEventArgs e)
        {
            if (m_bSelectionChangedFromPane)
            {
                return;
            }

            // Clearing the field selection fires StructuredFields_SelectionChanged with no item,
            // which empties the options list.
            ClearFieldsListSelection();
        }

        private void StructuredFieldManager_FieldOptionsChanged(object sender, REPINFRA.StructuredFieldEventArgs e)
        {
            if (this.fieldsList.InvokeRequired)
            {
                // Calls this same handler again, synchronously, on the thread that owns the list
                // box.
                this.fieldsList.Invoke(new REPINFRA.StructuredFieldEventHandler(StructuredFieldManager_FieldOptionsChanged), new Object[] { sender, e });
                return;
            }

            int fieldIndex = GetFieldIndexByID(e.Field.ID);

            // The handler is detached around the in-place replacement so that any selection change
            // it causes does not reload options or call GotoField.
            this.fieldsList.SelectedIndexChanged -= StructuredFields_SelectionChanged;
            m_structuredFieldsList[fieldIndex] = e.Field;
            this.fieldsList.SelectedIndexChanged += StructuredFields_SelectionChanged;

            // The options list is touched only when the updated field is the one currently
            // selected.
            if(this.fieldsList.SelectedValue != null && (int)this.fieldsList.SelectedValue == e.Field.ID)
            {
                // The manager's option choice is applied unless the pane itself started the
                // change. The one exception is a Change event that sets the option to -1, which is
                // still applied.
                if (!m_bSelectionChangedFromPane || (m_bSelectionChangedFromPane && e.EventType == REPINFRA.PropertyType.Change && e.Field.Properties.SelectedOption == -1))
                {
                    this.selectedFieldOptions.SelectedIndexChanged -= FieldsOptions_SelectionChanged;
                    // The option handler is detached so this programmatic selection does not raise
                    // OptionSelected again.
                    this.selectedFieldOptions.SelectedIndex = e.Field.Properties.SelectedOption;
                    this.selectedFieldOptions.SelectedIndexChanged += FieldsOptions_SelectionChanged;

                    m_structuredFieldManager.FieldOptionSelectionEnded(e.Field.ID, e.EventType);
                }
            }
        }
        #endregion //Structured Fields Manager Events Handling

        #region UI Events Handling
        private void StructuredFields_SelectionChanged(object sender, System.EventArgs e)
        {
            Log.Notice(PackageID.REPEDIT, "StructuredFields_SelectionChanged entered");

            // SelectedItem is null when the selected index is -1.
            if (this.fieldsList.SelectedItem != null) //Else an object field is selected
            {
                //Load the selected field options to list
                this.selectedFieldOptions.SelectedIndexChanged -= FieldsOptions_SelectionChanged;
                REPINFRA.IStructuredFieldProperties field = ((REPINFRA.IStructuredField)this.fieldsList.SelectedItem).Properties;
                if (field.HasOptions)
                {
                    // Copies the options into a new binding list and rebinds to it. The field's
                    // SelectedOption is shown as the current choice, with -1 meaning none.
                    m_currentFieldOptions = new System.ComponentModel.BindingList<REPINFRA.StructuredFieldOption>(field.Options.ToList());
                    this.selectedFieldOptions.DataSource = m_currentFieldOptions;
                    this.selectedFieldOptions.SelectedIndex = field.SelectedOption;
                }
                else
                {
                    m_currentFieldOptions.Clear();
                }

                // Skipped when FieldEntered caused the selection, because the editor is already at
                // that field.
                if (!m_bPreventGoto)
                {
                    //Happens when the selection has changed from the pane itself
                    m_bSelectionChangedFromPane = true;

                    //Move to the field in the editor
                    m_structuredFieldManager.GotoField(field.Name, false);

                    // The flag is reset only after GotoField returns, so enter and leave events
                    // that the move triggers are ignored.
                    m_bSelectionChangedFromPane = false;
                }
                // The handler is reattached only in this branch, because only this branch detached
                // it.
                this.selectedFieldOptions.SelectedIndexChanged += FieldsOptions_SelectionChanged;
            }
            else
            {
                //Clear the options list
                m_currentFieldOptions.Clear();
            }

            Log.Notice(PackageID.REPEDIT, "StructuredFields_SelectionChanged exit");
        }

        private void FieldsOptions_SelectionChanged(object sender, System.EventArgs e)
        {
            Log.Notice(PackageID.REPEDIT, "FieldsOptions_SelectionChanged entered");

            if (this.selectedFieldOptions.SelectedItem != null)
            {
                REPINFRA.IStructuredField field = (REPINFRA.IStructuredField)this.fieldsList.SelectedItem;

                //Happens when the selection has changed from the pane itself
                m_bSelectionChangedFromPane = true;

                // Reads the live keyboard state through WPF's Keyboard class. Holding either Ctrl
                // key sets the tooltip flag.
                bool bShowEditActionsTooltip = (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl));
                
                // on deselecting an option, the selected index is -1
                if (this.selectedFieldOptions.SelectedIndex >= 0)
                {
                    string pkgID = "reporting.pick.field.option.index";
                    // Only non-negative indices reach this point. For example, picking the third
                    // option sends index 2.
                    this.FireOptionSelected(new REPINFRA.StructuredFieldOptionIndexEventArgs(this.selectedFieldOptions.SelectedIndex, bShowEditActionsTooltip, pkgID));
                    //Reset 'selection from pane' at the end of the event, to ensure the StructuredFieldManager_MovedToNewEntry
                    //Comes when this variable is true
                    m_bSelectionChangedFromPane = false;

                    // Ctrl held reports Change, otherwise Click. For example, a plain click on an
                    // option reports Click.
                    REPINFRA.PropertyType optionChangeMethod = (bShowEditActionsTooltip) ? REPINFRA.PropertyType.Change : REPINFRA.PropertyType.Click;
                    m_structuredFieldManager.FieldOptionSelectionEnded(field.ID, optionChangeMethod);
                   
                    // Runs after the manager has been told about the pick.
                    PostponeFieldOptionsResponsiveness();
                }
            }
            Log.Notice(PackageID.REPEDIT, "FieldsOptions_SelectionChanged exit");
        }
        #endregion //UI Events Handling

        #region Private Functions
        /// <summary>
        /// Rebuilds the field list from the manager. Off the UI thread, it blocks in Invoke until
        /// the UI-thread call has finished.
        /// </summary>
        private void update_list()
        {
            Log.Notice(PackageID.REPEDIT, "UpdateList entered");

            if (this.fieldsList.InvokeRequired) //If the operation came from the document change thread (Delete All) or other...
            {
                this.fieldsList.Invoke(new UpdateListDelegate(update_list));
            }
            else //Invoked on GUI thread
            {
                // Detached so that rebinding and clearing the selection neither load options nor
                // call GotoField.
                this.fieldsList.SelectedIndexChanged -= StructuredFields_SelectionChanged;
                m_structuredFieldsList = new System.ComponentModel.BindingList<REPINFRA.IStructuredField>(m_structuredFieldManager.GetStructuredFieldCollection());
                fieldsList.DataSource = m_structuredFieldsList;
                // The options list is emptied because no field stays selected after a rebuild.
                m_currentFieldOptions.Clear();
                ClearFieldsListSelection();
                this.fieldsList.SelectedIndexChanged += StructuredFields_SelectionChanged;
            }

            Log.Notice(PackageID.REPEDIT, "UpdateList exit");
        }

        private void ClearFieldsListSelection()
        {
            //If the selected index is -1 in ListBoxControl - Nothing will be selected
            fieldsList.SelectedIndex = -1;
        }

        private void ClearFieldOptionsSelection()
        {
            //If the selected index is -1 in ListBoxControl - Nothing will be selected
            selectedFieldOptions.SelectedIndex = -1;
        }
        
        /// <summary>
        /// Linear scan that returns the first index whose ID matches, or -1 when none does.
        /// </summary>
        private int GetFieldIndexByID(int fieldID)
        {
            for(int i = 0; i < m_structuredFieldsList.Count; i++)
            {
                if(m_structuredFieldsList[i].ID == fieldID)
                {
                    return i;
                }
            }
            return -1;
        }

        private void fieldsList_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            ApplyListItemsColors(e);
        }

        private void selectedFieldOptions_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            ApplyListItemsColors(e);
        }

        /// <summary>
        /// Only selected or focused items get the shared grid selection colours, and all other
        /// items keep their default appearance.
        /// </summary>
        private void ApplyListItemsColors(ListBoxDrawItemEventArgs e)
        {
            // Check whether the item is selected or focused
            if ((e.State & DrawItemState.Focus) != 0 || (e.State & DrawItemState.Selected) != 0)
            {
                e.Appearance.BackColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "grid_selected_row_backcolor");
                e.Appearance.ForeColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "grid_selected_row_forecolor");
            }
        }

        private void ResumeFieldOptionsResponsiveness(object sender, System.EventArgs e)
        {
            this.selectedFieldOptions.Enabled = true;
            
            // Stopping here makes the timer fire once per start.
            m_DelayResposivenessTimer.Stop();
        }

        private void PostponeFieldOptionsResponsiveness()
        {
            // Without the jump setting, the options list stays enabled after a pick.
            if (m_bJumpWhenChoosingAnOption)
            {
                this.selectedFieldOptions.Enabled = false;
                m_DelayResposivenessTimer.Start();
            }
        }

        /// <summary>
        /// Raises OptionSelected only when there is at least one subscriber.
        /// </summary>
        protected void FireOptionSelected(REPINFRA.BaseEventArgs args)
        {
            if (this.OptionSelected != null)
            {
                this.OptionSelected(this, args);
            }
        }
        #endregion //Private Functions
    }
}
