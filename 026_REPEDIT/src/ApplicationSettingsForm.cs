/*
 * Shows a property grid holding the editor configuration the builder makes for the user role with
 * the given login and group, and lets the user replace it with the system-role configuration.
 * Reset to system raises BeforeResetToSystem, rebuilds the grid's object for the system role, then
 * raises AfterResetToSystem, so listeners see both sides of the swap. Reset layout only raises
 * ResetLayout. OK and Cancel set the DialogResult and close, and any saving is left to the caller.
 */
using System;
using System.Windows.Forms;
using LNGM;
using REPINFRA;
using REPEDIT;

namespace REPCFG
{
    /// <summary>
    /// The user's reporting settings: the editor configuration built for the user, shown for
    /// editing, with a reset to the system settings. OK keeps the changes.
    /// </summary>
    public class ApplicationSettingsForm : Form, IResetToSystemNotifier
    {
        public event EventHandler BeforeResetToSystem;
        public event EventHandler AfterResetToSystem;
        public event EventHandler ResetLayout;

        private PropertyGrid propertyGrid;
        private Button btnResetToSystem;
        private Button btnResetLayout;
        private Button btnOK;
        private Button btnCancel;
        private readonly EditorConfigurationBuilder m_builder;
        private readonly string m_loginName;
        private readonly string m_groupName;

        public ApplicationSettingsForm(EditorConfigurationBuilder editorConfigurationBuilder, string loginName, string groupName)
        {
            m_builder = editorConfigurationBuilder;
            m_loginName = loginName;
            m_groupName = groupName;
            InitializeComponent();
            Text = LanguageSupport.Instance.GetString("reporting_application_settings_text");
            // The property grid edits this object in place; the form keeps no other reference to
            // it.
            propertyGrid.SelectedObject = m_builder.BuildEditorConfiguration(ConfigurationUserRole.USER, m_loginName, m_groupName);
        }

        private void btnResetToSystem_Click(object sender, EventArgs e)
        {
            if (BeforeResetToSystem != null)
                BeforeResetToSystem(this, EventArgs.Empty);
            // Edits made in the grid before the reset belong to the object being replaced, so they
            // no longer show.
            propertyGrid.SelectedObject = m_builder.BuildEditorConfiguration(ConfigurationUserRole.SYSTEM, m_loginName, m_groupName);
            if (AfterResetToSystem != null)
                AfterResetToSystem(this, EventArgs.Empty);
        }

        private void btnResetLayout_Click(object sender, EventArgs e)
        {
            if (ResetLayout != null)
                ResetLayout(this, EventArgs.Empty);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            propertyGrid = new PropertyGrid();
            btnResetToSystem = new Button();
            btnResetLayout = new Button();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            propertyGrid.Location = new System.Drawing.Point(12, 12);
            propertyGrid.Size = new System.Drawing.Size(460, 380);
            propertyGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            propertyGrid.Name = "propertyGrid";
            btnResetToSystem.Location = new System.Drawing.Point(12, 402);
            btnResetToSystem.Size = new System.Drawing.Size(110, 25);
            btnResetToSystem.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnResetToSystem.Text = "Reset to system";
            btnResetToSystem.Click += new EventHandler(btnResetToSystem_Click);
            btnResetLayout.Location = new System.Drawing.Point(128, 402);
            btnResetLayout.Size = new System.Drawing.Size(100, 25);
            btnResetLayout.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnResetLayout.Text = "Reset layout";
            btnResetLayout.Click += new EventHandler(btnResetLayout_Click);
            btnOK.Location = new System.Drawing.Point(316, 402);
            btnOK.Size = new System.Drawing.Size(75, 25);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Location = new System.Drawing.Point(397, 402);
            btnCancel.Size = new System.Drawing.Size(75, 25);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Text = "Cancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(484, 437);
            Controls.Add(propertyGrid);
            Controls.Add(btnResetToSystem);
            Controls.Add(btnResetLayout);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Name = "ApplicationSettingsForm";
            ResumeLayout(false);
        }
    }
}
