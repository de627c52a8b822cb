/*
 * Asks the user how a template should be associated with a study type, shown modally through the
 * three-argument ShowDialog. ShowDialog stores the current primary template and the candidate, and
 * fills the read-only list with the study-type context. It then picks the set scenario when there
 * is no primary, or the replace scenario otherwise. The chosen scenario fixes the radio-button
 * texts, which controls are enabled and m_InitializationType, and the OK handler reads that type
 * to decide the result. After an OK result the caller reads AssociationCommand to learn whether to
 * make the candidate primary or add it as an alternative.
 */
namespace REPEDIT
{
    using LNGM;
    using REPINFRA;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using TemplateMatching;
    using UILib;
    using WNDM;

    public class TemplateAssociationCreateDialog : ReportingBaseDialog
    {
        /// <summary>
        /// Read through AssociationCommand. It is set to NONE only in the constructor and changed
        /// only by the OK handler; an OK that ends in Cancel leaves it unchanged.
        /// </summary>
        private enAssociationCommand m_AssociationCommand;
        private Button btnCancel;
        private Button btnOK;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private IContainer components = null;
        private GroupBox groupBoxStudyType;
        /// <summary>
        /// Chosen by the initialize_*_scenario methods before the dialog shows; the OK handler
        /// treats DISABLED as a cancel.
        /// </summary>
        private InitializationType m_InitializationType;
        /// <summary>
        /// Null means the study has no primary template yet, which selects the set scenario in
        /// ShowDialog and makes StudyHasAssociation false.
        /// </summary>
        private IDocumentTemplate m_associatedPrimaryTemplate;
        private IDocumentTemplate m_templateToAssociate;
        private Label labelAssociateMessage;
        private ListView listViewStudyType;
        private RadioButton radioButtonSetAlternate;
        private RadioButton radioButtonSetPrimary;

        public TemplateAssociationCreateDialog(Form owner) : base(owner)
        {
            // The designer texts are placeholders that the localized strings below and the
            // scenario methods overwrite, so those assignments must run after InitializeComponent.
            this.InitializeComponent();
            this.m_AssociationCommand = enAssociationCommand.NONE;
            this.btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
            this.btnOK.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");
            base.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_ASSOC_CREATE_TITLE");
            this.groupBoxStudyType.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_STUDY_TYPE");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // OnFormClosing calls this handler directly, so it also runs for a title-bar close
            // while btnCancel is disabled.
            base.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // DISABLED means the candidate already is the primary, so OK ends with Cancel and
            // records no command.
            if (this.m_InitializationType == InitializationType.DISABLED)
            {
                base.DialogResult = DialogResult.Cancel;
            }
            else
            {
                if (this.radioButtonSetPrimary.Checked)
                {
                    // When the user declines, this returns without setting a result or hiding, so
                    // the dialog stays open for another choice. StudyHasAssociation is false in
                    // the set scenario, so no prompt appears there.
                    if (this.StudyHasAssociation && !this.replace_primary_warning())
                    {
                        return;
                    }
                    this.m_AssociationCommand = enAssociationCommand.SET_AS_PRIMARY;
                }
                else if (this.radioButtonSetAlternate.Checked)
                {
                    this.m_AssociationCommand = enAssociationCommand.SET_AS_ALTERNATIVE;
                }
                base.DialogResult = DialogResult.OK;
            }
            this.Hide();
        }

        protected override void Dialog_Load(object sender, EventArgs e)
        {
            base.Dialog_Load(sender, e);
            // The list has no border and no header, so giving it the form's color makes it read as
            // plain text inside the group box.
            this.listViewStudyType.BackColor = base.BackColor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void initialize_context_list(TemplateMatchingContext context)
        {
            // BeginUpdate/EndUpdate batch the repaint, and EndUpdate sits in finally so drawing
            // resumes even if a lookup throws.
            this.listViewStudyType.BeginUpdate();
            try
            {
                // Cleared first so a reused instance does not keep rows from an earlier
                // ShowDialog.
                this.listViewStudyType.Items.Clear();
                foreach (KeyValuePair<string, List<string>> pair in context)
                {
                    // Each context key becomes one row: its display name, then its values joined
                    // by from_list in the second column. An empty context leaves the list empty.
                    ListViewItem item = new ListViewItem(TemplateAssociationContextHelper.Instance.GetDisplayName(pair.Key));
                    item.SubItems.Add(TemplateMatchingContext.from_list(pair.Value));
                    this.listViewStudyType.Items.Add(item);
                }
            }
            finally
            {
                this.listViewStudyType.EndUpdate();
            }
        }

        /// <summary>
        /// Used when the candidate already is the primary. With both choices and Cancel disabled,
        /// only OK (which yields Cancel) or a title-bar close can end the dialog.
        /// </summary>
        private void initialize_disabled_buttons()
        {
            this.radioButtonSetAlternate.Enabled = false;
            this.radioButtonSetPrimary.Enabled = false;
            this.btnCancel.Enabled = false;
            this.m_InitializationType = InitializationType.DISABLED;
        }

        private void initialize_replace_buttons()
        {
            this.radioButtonSetPrimary.Checked = true;
            this.radioButtonSetAlternate.Enabled = true;
            this.radioButtonSetPrimary.Enabled = true;
            this.btnCancel.Enabled = true;
            this.m_InitializationType = InitializationType.REPLACE;
        }

        private void initialize_replace_scenario(IDocumentTemplate associatedPrimaryTemplate, IDocumentTemplate templateToAssociate)
        {
            this.radioButtonSetPrimary.Text = string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_REPLACE_PRIMARY_TEMPLATE"), templateToAssociate.name, associatedPrimaryTemplate.name);
            this.radioButtonSetAlternate.Text = string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_SET_AS_ALTERNATE_TEMPLATE"), templateToAssociate.name);
            this.labelAssociateMessage.Text = string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_ALREADY_ASSOC_TEMPLATE"), associatedPrimaryTemplate.name);
            // ShowDialog set the field from associatedPrimaryTemplate, so this compares the two
            // arguments by GUID. For example, two templates with the same GUID get the disabled
            // layout.
            if (this.m_associatedPrimaryTemplate.GUID == templateToAssociate.GUID)
            {
                this.initialize_disabled_buttons();
            }
            else
            {
                this.initialize_replace_buttons();
            }
        }

        private void initialize_set_scenario(IDocumentTemplate templateToAssociate)
        {
            // With no primary yet, only the primary choice is enabled; the alternate text is still
            // set, but its button stays disabled. OK therefore always yields SET_AS_PRIMARY in
            // this scenario.
            this.radioButtonSetPrimary.Checked = true;
            this.btnCancel.Enabled = true;
            this.radioButtonSetAlternate.Enabled = false;
            this.radioButtonSetPrimary.Enabled = true;
            this.radioButtonSetPrimary.Text = string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_SET_AS_PRIMARY_TEMPLATE"), templateToAssociate.name);
            this.radioButtonSetAlternate.Text = string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_SET_AS_ALTERNATE_TEMPLATE"), templateToAssociate.name);
            this.labelAssociateMessage.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_NO_ASSOC_TEMPLATE");
            this.m_InitializationType = InitializationType.SET;
        }

        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.listViewStudyType = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.groupBoxStudyType = new System.Windows.Forms.GroupBox();
            this.labelAssociateMessage = new System.Windows.Forms.Label();
            this.radioButtonSetPrimary = new System.Windows.Forms.RadioButton();
            this.radioButtonSetAlternate = new System.Windows.Forms.RadioButton();
            base.SuspendLayout();
            this.btnCancel.Location = new System.Drawing.Point(259, 0xe1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnOK.Location = new System.Drawing.Point(0x88, 0xe1);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.listViewStudyType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewStudyType.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
            this.listViewStudyType.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewStudyType.Location = new System.Drawing.Point(0x1d, 0x21);
            this.listViewStudyType.Name = "listViewStudyType";
            this.listViewStudyType.Size = new System.Drawing.Size(0x19c, 0x4a);
            this.listViewStudyType.TabIndex = 5;
            this.listViewStudyType.UseCompatibleStateImageBehavior = false;
            this.listViewStudyType.View = System.Windows.Forms.View.Details;
            this.columnHeader1.Text = "DICOM Tag";
            this.columnHeader1.Width = 0xce;
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 0xce;
            this.groupBoxStudyType.Location = new System.Drawing.Point(0x17, 12);
            this.groupBoxStudyType.Name = "groupBoxStudyType";
            this.groupBoxStudyType.Size = new System.Drawing.Size(0x1a8, 0x65);
            this.groupBoxStudyType.TabIndex = 6;
            this.groupBoxStudyType.TabStop = false;
            this.groupBoxStudyType.Text = "Study Type";
            this.labelAssociateMessage.AutoSize = true;
            this.labelAssociateMessage.Location = new System.Drawing.Point(0x13, 0x86);
            this.labelAssociateMessage.Name = "labelAssociateMessage";
            this.labelAssociateMessage.Size = new System.Drawing.Size(0x134, 13);
            this.labelAssociateMessage.TabIndex = 7;
            this.labelAssociateMessage.Text = "Template <CT Chest With> is already associated with this study.";
            this.radioButtonSetPrimary.AutoSize = true;
            this.radioButtonSetPrimary.Location = new System.Drawing.Point(0x19, 0x9f);
            this.radioButtonSetPrimary.Name = "radioButtonSetPrimary";
            this.radioButtonSetPrimary.Size = new System.Drawing.Size(0x115, 0x11);
            this.radioButtonSetPrimary.TabIndex = 8;
            this.radioButtonSetPrimary.TabStop = true;
            this.radioButtonSetPrimary.Text = "Set <CT Chest W W/O> instead of <CT Chest With>.";
            this.radioButtonSetPrimary.UseVisualStyleBackColor = true;
            this.radioButtonSetAlternate.AutoSize = true;
            this.radioButtonSetAlternate.Location = new System.Drawing.Point(0x19, 0xb6);
            this.radioButtonSetAlternate.Name = "radioButtonSetAlternate";
            this.radioButtonSetAlternate.Size = new System.Drawing.Size(290, 0x11);
            this.radioButtonSetAlternate.TabIndex = 9;
            this.radioButtonSetAlternate.TabStop = true;
            this.radioButtonSetAlternate.Text = "Add <CT Chest W W/O> as an alternative for this study.";
            this.radioButtonSetAlternate.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x1d7, 260);
            base.ControlBox = true;
            base.Controls.Add(this.radioButtonSetAlternate);
            base.Controls.Add(this.radioButtonSetPrimary);
            base.Controls.Add(this.labelAssociateMessage);
            base.Controls.Add(this.listViewStudyType);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.groupBoxStudyType);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "TemplateAssociationCreateDialog";
            this.Text = "Associate Template With Study";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Closing from the title bar runs the Cancel handler. The close itself is cancelled, so
        /// the form is only hidden. Setting DialogResult ends the modal ShowDialog call (Mono closes
        /// it as UserClosing too, so only a close without a result is a title-bar close).
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && this.DialogResult == DialogResult.None)
            {
                this.btnCancel_Click(this, e);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns false only when the message box reports result code 2. Any other code, or any
        /// exception while showing the box, returns true and lets the replacement go ahead.
        /// </summary>
        private bool replace_primary_warning()
        {
            try
            {
                UI_IUI iui = new UI_UIClass();
                int outRes = 0;
                string caption = LanguageSupport.Instance.GetGeneralString("IDS_REP_CONFIRM_CHANGE_PRIMARY_ASSOC_TITLE");
                string text = string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_CONFIRM_CHANGE_PRIMARY_ASSOC"), this.m_associatedPrimaryTemplate.name);
                iui.MessageBox(caption, 0, text, 0x30, SEVERITY_LEVEL_TYPE.SEVERITY_QUESTION, ref outRes);
                if (outRes == 2)
                {
                    return false;
                }
            }
            catch
            {
            }
            return true;
        }

        public DialogResult ShowDialog(IDocumentTemplate associatedPrimaryTemplate, IDocumentTemplate templateToAssociate, TemplateMatchingContext context)
        {
            // Both templates must be stored before the scenario methods and StudyHasAssociation
            // run, because they read these fields.
            this.m_associatedPrimaryTemplate = associatedPrimaryTemplate;
            this.m_templateToAssociate = templateToAssociate;
            this.initialize_context_list(context);
            if (this.m_associatedPrimaryTemplate == null)
            {
                this.initialize_set_scenario(templateToAssociate);
            }
            else
            {
                this.initialize_replace_scenario(associatedPrimaryTemplate, templateToAssociate);
            }
            // OK comes back only from the OK handler in an enabled scenario; the disabled
            // scenario, Cancel and a title-bar close return Cancel.
            return base.ShowDialog();
        }

        public enAssociationCommand AssociationCommand
        {
            get
            {
                return this.m_AssociationCommand;
            }
        }

        public bool StudyHasAssociation
        {
            get
            {
                // True only when a primary exists and differs from the candidate, e.g. primary
                // GUID A and candidate GUID B; when the GUIDs match, the dialog is disabled
                // instead. The candidate must be non-null whenever a primary is set.
                return ((this.m_associatedPrimaryTemplate != null) && (this.m_associatedPrimaryTemplate.GUID != this.m_templateToAssociate.GUID));
            }
        }

        private enum InitializationType
        {
            REPLACE,
            SET,
            DISABLED
        }

        public enum enAssociationCommand
        {
            NONE,
            SET_AS_PRIMARY,
            SET_AS_ALTERNATIVE
        }
    }
}
