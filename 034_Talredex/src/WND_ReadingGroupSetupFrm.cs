/*
 * Runs a modal dialog in which the user names a reading group and edits its member list, which is
 * shown in an embedded users list control. Init stores the group record, the full user list and
 * the lookup interface, and binds the group's existing member list through DataSource. ShowSetup
 * clears the grid selection, blocks in ShowDialog and returns m_bOK. m_bOK becomes true only when
 * the OK handler's validation passes. The add button opens a reusable add-user form and merges the
 * users picked there into the group's member list. The remove button and the Delete key remove the
 * selected rows.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

using LNGM;

namespace Talredex
{
	public class WND_ReadingGroupSetupFrm : WND_BaseForm
	{
        /// <summary>
        /// Grid that shows and edits the current group's members; it is created in code and docked
        /// into panel1.
        /// </summary>
        private TALREDEX_UsersListCtl m_pListControl;
        private UsersReadingGroupsBindingList m_pCollection;
        /// <summary>
        /// Full user and group list from Init; the OK handler scans it in modify mode to find
        /// duplicate group names.
        /// </summary>
        private UsersReadingGroupsBindingList m_pAllUSers;
        /// <summary>
        /// Record being created or edited; the OK handler writes its ID and DisplayedName, and the
        /// add handler extends its member list.
        /// </summary>
        private UserReadingGroupRecord m_pCurrReadingGroup;

        private WND_AddUserFrm m_pAddUserFrm;

        private WND_IAssignToInterface m_pAssignToInterface;

        /// <summary>
        /// Result returned by ShowSetup; it is reset on every show and set true only after the OK
        /// checks pass.
        /// </summary>
        private bool m_bOK;
        /// <summary>
        /// Chooses the uniqueness check in the OK handler: alias lookup for a new group, name scan
        /// over m_pAllUSers when modifying.
        /// </summary>
        private bool m_bInModifyReadingGroupMode;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtReadingGroupName;
        private System.Windows.Forms.Label lblRGName;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.ButtonX btnRemoveU;
        private System.Windows.Forms.Label lblDialogHeader;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;

		/// <summary>
		/// Builds the member grid with row multi-select on and the assignment, filtering and
		/// selection-box features off, then wires its Delete key to removal.
		/// </summary>
		public WND_ReadingGroupSetupFrm()
		{
			InitializeComponent();
            InitUI();
            
            m_pListControl = new TALREDEX_UsersListCtl();

            AppearanceOptions Options = new AppearanceOptions();
            Options.bAssignToColumn = false;
            Options.bEnableRowMultiSelect = true;
            Options.bShowGroupFiltering = false;
            Options.bShowAddToRGColumn = false;
            Options.bShowReadingGroups = false;
            Options.bShowSelectionBox = false;
            Options.bShowGlobalUserListSelection = false;
            Options.bShowNotAssigned = false;

            m_pListControl.Init(Options);
            m_pListControl.DeleteKeyPressed += new Talredex.TALREDEX_UsersListCtl.DeleteKeyPressedHandler(m_pListControl_DeleteKeyPressed);

            panel1.Controls.Add(m_pListControl);
            m_pListControl.Visible = true;

            // This runs after InitializeComponent, so the 49-character limit replaces the
            // designer's 50.
            txtReadingGroupName.MaxLength = 49;

            btnOK.Click += new System.EventHandler(this.btnOK_Click);
            btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            // One add-user form is created here and reused for every add, so its data and group
            // selection persist between openings.
            m_pAddUserFrm = new WND_AddUserFrm();
            m_pAddUserFrm.Owner = this;

            m_pListControl.Dock = DockStyle.Fill;

            this.ShowInTaskbar = false;

            init_i18n();
        }

        /// <summary>
        /// Button images use 36 pixels, or 64 on a high-resolution monitor, so they match the
        /// 39-pixel and larger buttons; the form is then re-centred at the cursor.
        /// </summary>
        protected override void UIFactorChanged(float nFontSize, string sName, UPLib.MONITOR_RESOLUTION eNewRes, double nCurrFactor, double nOldFactor, int nMonitor)
        {
            int nSize = 36;
            if (eNewRes == UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH)
                nSize = 64;

            this.btnAdd.ImageFixedSize = new System.Drawing.Size(nSize, nSize);
            this.btnRemoveU.ImageFixedSize = new System.Drawing.Size(nSize, nSize);
            Wnd_UiServices.Instance.SetMedium2ButtonImages(this.btnAdd, eNewRes);
            Wnd_UiServices.Instance.SetMedium2ButtonImages(this.btnRemoveU, eNewRes);

            CenterForm(Cursor.Position);
        }

        private void init_i18n()
        {
            lblRGName.Text = LanguageSupport.Instance.GetGeneralString("assign_to_enter_rg_name");

            btnAdd.Tooltip = LanguageSupport.Instance.GetGeneralString("assign_to_add_user_tooltip");
            btnRemoveU.Tooltip = LanguageSupport.Instance.GetGeneralString("assign_to_remove_user_tooltip");

            btnOK.Text = LanguageSupport.Instance.GetGeneralString("assign_to_ok_button");
            btnCancel.Text = LanguageSupport.Instance.GetGeneralString("assign_to_cancel_button");
            Text = LanguageSupport.Instance.GetGeneralString("assign_to_reading_team_setup_title");
            lblDialogHeader.Text = LanguageSupport.Instance.GetGeneralString("assign_to_rt_setup_dialog_header");
        }

        /// <summary>
        /// Only forwards to the add-user form; the dialog's own interface for the uniqueness check
        /// comes from Init.
        /// </summary>
        public WND_IAssignToInterface AssignToInterface
        {
            set
            {
                m_pAddUserFrm.AssignToInterface = value;
            }
        }

        private void m_pListControl_DeleteKeyPressed(int DataSourceIndex)
        {
            m_pListControl.RemoveSelected();
        }

        /// <summary>
        /// With a null record the name box and member grid keep their previous contents. A null
        /// member list leaves the grid unbound until the add handler creates one.
        /// </summary>
        public void Init(UserReadingGroupRecord pRecord, UsersReadingGroupsBindingList pAllUsers, WND_IAssignToInterface pInter, ArrayList aGroups, USER_LIST_ORIGIN eCurrListOrigin)
        {
            m_pAssignToInterface = pInter;
            if (pRecord != null)
            {
                m_pCurrReadingGroup = pRecord;
                txtReadingGroupName.Text = m_pCurrReadingGroup.m_pReadingGroupDetails.m_sDisplayedName;

                if (pRecord.m_pReadingGroupDetails.m_pUserListBindingList != null)
                {
                    this.DataSource = m_pCurrReadingGroup.m_pReadingGroupDetails.m_pUserListBindingList;
                }
            }
            
            m_pAllUSers = pAllUsers;

            m_pAddUserFrm.DataSource = m_pAllUSers;
            m_pAddUserFrm.GroupsSelection = aGroups;
            m_pAddUserFrm.UserListOrigin = eCurrListOrigin;

            m_pListControl.UserListOrigin = eCurrListOrigin;
        }


        public void GroupsList(ArrayList pList, ArrayList aSel)
        {
            m_pAddUserFrm.GroupsList(pList, aSel);
        }

        public void SetArchiveSelectionProperties(ADVANCED_DIALOG_STATE strctState, USER_LIST_ORIGIN eCurrListOrigin)
        {
            m_pAddUserFrm.SetArchiveSelectionProperties(strctState, eCurrListOrigin);
        }

        public void ClearAll()
        {
            m_pListControl.ClearAll();
            m_pAddUserFrm.ClearAll();
        }

        /// <summary>
        /// Selection changes are bracketed by BeginSelection/EndSelection so the grid deselects all
        /// rows in one batch before the dialog opens.
        /// </summary>
        public bool ShowSetup(bool bModifyReadingGroup)
        {
            m_bInModifyReadingGroupMode = bModifyReadingGroup;
            m_bOK = false;

            this.m_pListControl.gridUsers.BeginSelection();
            // deselect all rows
            int[] nRows = m_pListControl.gridUsers.GetSelectedRows();
            foreach (int nRow in nRows)
            {
                m_pListControl.gridUsers.UnselectRow(nRow);
            }
            this.m_pListControl.gridUsers.EndSelection();

            // Either button handler calls Hide, which ends this modal call; m_bOK then holds the
            // outcome.
            ShowDialog(Owner);
            return m_bOK;
        }

        /// <summary>
        /// Binds the grid and keeps the same list in m_pCollection; the add handler calls it again
        /// when it has to create the member list.
        /// </summary>
        public UsersReadingGroupsBindingList DataSource
        {
            set
            {
                m_pListControl.DataSource = value;
                m_pCollection = value;
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
		{
            m_bOK = false;
            Hide();
		}

        /// <summary>
        /// For example, "Night Team" becomes "NIGHT_TEAM". Only new groups use this value, both as
        /// the key for the existence check and as the record ID.
        /// </summary>
        private String generate_reading_group_alias(String sRGName)
        {
            String sRGNameReplaced = sRGName.Replace(" ", "_");

            return sRGNameReplaced.ToUpper();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
		{
            // Validation order is empty name, then empty member grid, then uniqueness. Each
            // failure shows a message and returns with the dialog still open.
            if (this.txtReadingGroupName.Text == "")
            {
                MessageBox.Show(LanguageSupport.Instance.GetMsgString("IDS_ASSIGN_TO_RT_NAME_EMPTY"),
                    LanguageSupport.Instance.GetGeneralString("assign_to_rt_setup_msgbox_title"));
                txtReadingGroupName.Focus();
                return;
            }

            if (m_pListControl.gridUsers.DataRowCount == 0)
            {
                MessageBox.Show(LanguageSupport.Instance.GetMsgString("IDS_ASSIGN_TO_RT_NOT_EMPTY"), LanguageSupport.Instance.GetGeneralString("assign_to_rt_setup_msgbox_title"));
                return;
            }
            // A new group is rejected if its generated alias already exists for the grid's list
            // origin, so names that differ only in spaces or case collide.
            if (!m_bInModifyReadingGroupMode)
            {
                String sAlias = generate_reading_group_alias(txtReadingGroupName.Text);

                if (this.m_pAssignToInterface.IsReadingGroupExists(m_pListControl.UserListOrigin, sAlias))
                {
                    MessageBox.Show(LanguageSupport.Instance.GetMsgString("IDS_ASSIGN_TO_RT_NOT_UNIQUE"),
                        LanguageSupport.Instance.GetGeneralString("assign_to_rt_setup_msgbox_title"));
                    txtReadingGroupName.Focus();
                    return;
                }

                m_pCurrReadingGroup.ID = sAlias;
            }
            else
            {
                // Modify mode compares lower-cased display names against every reading group. A
                // match is ignored when the typed name equals the group's current name. For
                // example, renaming "Alpha" to "alpha" passes, but renaming it to "Beta" fails
                // while another group "beta" exists.
                for (int i = 0; i < this.m_pAllUSers.Count; i++)
                {
                    if (m_pAllUSers[i].IsReadingGroup &&
                        m_pAllUSers[i].DisplayedName.ToLower() == this.txtReadingGroupName.Text.ToLower() &&
                        m_pCurrReadingGroup.DisplayedName.ToLower() != this.txtReadingGroupName.Text.ToLower())
                    {
                        MessageBox.Show(LanguageSupport.Instance.GetMsgString("IDS_ASSIGN_TO_RT_NOT_UNIQUE"),
                            LanguageSupport.Instance.GetGeneralString("assign_to_rt_setup_msgbox_title"));
                        txtReadingGroupName.Focus();
                        return;
                    }
                }
            }
            
            // The new name is written only after every check passes, so a cancelled or rejected
            // dialog leaves DisplayedName unchanged.
            m_bOK = true;

            m_pCurrReadingGroup.DisplayedName = this.txtReadingGroupName.Text;

            Hide();
		}

        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            m_pListControl.RemoveSelected();
        }

        private void btnAddMember_Click(object sender, System.EventArgs e)
        {
            if (m_pAddUserFrm.ShowAddUserForm())
            {
                UserReadingGroupRecord pRecord;
                UsersReadingGroupsBindingList pList = m_pCurrReadingGroup.m_pReadingGroupDetails.m_pUserListBindingList;

                for(int i = 0; i < m_pAddUserFrm.m_pListControl.gridUsers.DataRowCount; i++)
                {
                    pRecord = (UserReadingGroupRecord)m_pAddUserFrm.m_pListControl.gridUsers.GetRow(i);

                    if (pRecord.AddToRG)
                    {
                        if (m_pCurrReadingGroup.m_pReadingGroupDetails.m_pUserListBindingList == null)
                        {
                            m_pCurrReadingGroup.m_pReadingGroupDetails.m_pUserListBindingList = new UsersReadingGroupsBindingList();
                            DataSource = m_pCurrReadingGroup.m_pReadingGroupDetails.m_pUserListBindingList;
                        }
                        if (m_pCurrReadingGroup.m_pReadingGroupDetails.m_pUserListBindingList.Find(null, pRecord.LoginName) < 0)
                        {
                            m_pCurrReadingGroup.m_pReadingGroupDetails.m_pUserListBindingList.Add(new UserReadingGroupRecord(pRecord));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handler wired to btnAdd. It runs only when the add-user form reports confirmation, then
        /// walks every row of that form's grid and takes those marked AddToRG.
        /// </summary>
        private void buttonX1_Click(object sender, System.EventArgs e)
        {
            if (m_pAddUserFrm.ShowAddUserForm())
            {
                UserReadingGroupRecord pRecord;
                UsersReadingGroupsBindingList pList = m_pCurrReadingGroup.m_pReadingGroupDetails.m_pUserListBindingList;

                for (int i = 0; i < m_pAddUserFrm.m_pListControl.gridUsers.DataRowCount; i++)
                {
                    pRecord = (UserReadingGroupRecord)m_pAddUserFrm.m_pListControl.gridUsers.GetRow(i);

                    if (pRecord.AddToRG)
                    {
                        // A group without a member list gets a new one here, and it is rebound so
                        // the grid displays the rows added next.
                        if (m_pCurrReadingGroup.m_pReadingGroupDetails.m_pUserListBindingList == null)
                        {
                            m_pCurrReadingGroup.m_pReadingGroupDetails.m_pUserListBindingList = new UsersReadingGroupsBindingList();
                            DataSource = m_pCurrReadingGroup.m_pReadingGroupDetails.m_pUserListBindingList;
                        }

                        // Find returns a negative index when no member has this login name, so
                        // users already in the group are skipped rather than duplicated.
                        if (m_pCurrReadingGroup.m_pReadingGroupDetails.m_pUserListBindingList.Find(null, pRecord.LoginName) < 0)
                        {
                            // A new record is constructed from the picked row, so the group list
                            // does not hold the add-user form's row object.
                            m_pCurrReadingGroup.m_pReadingGroupDetails.m_pUserListBindingList.Add(new UserReadingGroupRecord(pRecord));
                        }
                    }
                }
            }
        }

        private void btnRemoveU_Click(object sender, System.EventArgs e)
        {
            m_pListControl.RemoveSelected();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout. Label and button texts set here are replaced by init_i18n, and the
        /// 36-pixel image sizes are reset by UIFactorChanged. The OK and Cancel click handlers are
        /// attached in the constructor rather than here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WND_ReadingGroupSetupFrm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtReadingGroupName = new System.Windows.Forms.TextBox();
            this.lblRGName = new System.Windows.Forms.Label();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnRemoveU = new DevComponents.DotNetBar.ButtonX();
            this.lblDialogHeader = new System.Windows.Forms.Label();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(16, 102);
            this.panel1.Margin = new System.Windows.Forms.Padding(1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(288, 287);
            this.panel1.TabIndex = 0;
            // 
            // txtReadingGroupName
            // 
            this.txtReadingGroupName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReadingGroupName.Location = new System.Drawing.Point(16, 76);
            this.txtReadingGroupName.MaxLength = 50;
            this.txtReadingGroupName.Name = "txtReadingGroupName";
            this.txtReadingGroupName.Size = new System.Drawing.Size(287, 22);
            this.txtReadingGroupName.TabIndex = 1;
            // 
            // lblRGName
            // 
            this.lblRGName.AutoSize = true;
            this.lblRGName.BackColor = System.Drawing.Color.Transparent;
            this.lblRGName.Location = new System.Drawing.Point(13, 55);
            this.lblRGName.Name = "lblRGName";
            this.lblRGName.Size = new System.Drawing.Size(177, 16);
            this.lblRGName.TabIndex = 6;
            this.lblRGName.Text = "Enter Reading Group Name:";
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.btnAdd.Location = new System.Drawing.Point(311, 102);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(39, 39);
            this.btnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Tag = "assign2.adduser";
            this.btnAdd.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // btnRemoveU
            // 
            this.btnRemoveU.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemoveU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveU.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.btnRemoveU.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveU.Image")));
            this.btnRemoveU.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.btnRemoveU.Location = new System.Drawing.Point(311, 146);
            this.btnRemoveU.Name = "btnRemoveU";
            this.btnRemoveU.Size = new System.Drawing.Size(39, 39);
            this.btnRemoveU.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRemoveU.TabIndex = 8;
            this.btnRemoveU.Tag = "assign2.removeuser";
            this.btnRemoveU.Click += new System.EventHandler(this.btnRemoveU_Click);
            // 
            // lblDialogHeader
            // 
            this.lblDialogHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDialogHeader.Location = new System.Drawing.Point(13, 13);
            this.lblDialogHeader.Name = "lblDialogHeader";
            this.lblDialogHeader.Size = new System.Drawing.Size(329, 38);
            this.lblDialogHeader.TabIndex = 11;
            this.lblDialogHeader.Text = "label1";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.btnOK.Location = new System.Drawing.Point(69, 394);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(105, 28);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 55;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.btnCancel.Location = new System.Drawing.Point(182, 394);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 28);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 54;
            this.btnCancel.Text = "Cancel";
            // 
            // WND_ReadingGroupSetupFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(361, 430);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblDialogHeader);
            this.Controls.Add(this.btnRemoveU);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblRGName);
            this.Controls.Add(this.txtReadingGroupName);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WND_ReadingGroupSetupFrm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reading Group Setup";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
