using System;
using System.Collections;
using System.Drawing;

using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;



namespace Talredex
{
	/// <summary>
	/// Dialog that hosts a users list control so the user can tick people to add to a reading
	/// group; the result is read from ShowAddUserForm.
	/// </summary>
	public class WND_AddUserFrm : WND_BaseForm
	{
        #region m_Data
        private UsersReadingGroupsBindingList m_pCollection;
		public	TALREDEX_UsersListCtl				m_pListControl;
		private bool							m_bOK;
		#endregion

		#region Constructor
		public WND_AddUserFrm()
		{
			InitializeComponent();
            			
			base.InitUI();
		
			m_pListControl = new TALREDEX_UsersListCtl();
						
			AutoScaleMode = AutoScaleMode.Font;
			
			AppearanceOptions	pOptions = new AppearanceOptions();
		
			pOptions.bAssignToColumn = false;
			pOptions.bEnableRowMultiSelect = false;
			pOptions.bShowGroupFiltering   = true;
			pOptions.bShowAddToRGColumn	   = true;
			pOptions.bShowReadingGroups	   = false;
			pOptions.bShowSelectionBox	   = false;
			pOptions.bShowNotAssigned	   = false;
			pOptions.bShowGlobalUserListSelection = false;
			pOptions.bShowCreateRG		   = false;
		
			m_pListControl.Init(pOptions);

			this.panel1.Controls.Add(this.m_pListControl);
			m_pListControl.Visible = true;

			// Hides rows whose group is the reading group placeholder, so only real user groups
			// are offered for adding.
			string filter = "([GroupName] <> '##ReadingGroup##')";		
			this.m_pListControl.ColumnView.ActiveFilter.Add(this.m_pListControl.gridUsers.Columns["GroupName"],
															new DevExpress.XtraGrid.Columns.ColumnFilterInfo(filter, ""));		
			
			m_pListControl.Dock = DockStyle.Fill;

			// Each change of the user list refreshes the caption and re-applies the grid filter,
			// keeping the placeholder rows hidden.
			m_pListControl.UserListChanged += new TALREDEX_UsersListCtl.UserListChangedHandler(m_pListControl_UserListChanged);

			btnOK.Click								+= new EventHandler(btnOK_Click);
			btnCancel.Click							+= new EventHandler(btnCancel_Click);

			ShowInTaskbar = false;

			init_i18n();
		}

		private void init_i18n()
		{
			this.Text				= LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_add_user_wnd_caption");

			this.btnCancel.Text		= LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_cancel_button");

			this.btnOK.Text			= LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_ok_button");

			this.lblDialogHeader.Text              = LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_add_user_header");
		}

		private void m_pListControl_UserListChanged(ArrayList aGroups, USER_LIST_ORIGIN eUSerListOrigin)
		{		
			set_window_caption(m_pListControl.GetSelectedGroupsAsString(), eUSerListOrigin);
			m_pListControl.ActivateFilter();
		}

		public void ClearAll()
		{
			m_pListControl.ClearAll();
		}
		
		public WND_IAssignToInterface AssignToInterface
		{
			set 
			{ 				
				m_pListControl.AssignToInterface = value;
			}
		}

		public void GroupsList(ArrayList pList, ArrayList aSel)
		{
			m_pListControl.GroupsList(pList, aSel);			
		}
		
		public void SetArchiveSelectionProperties(ADVANCED_DIALOG_STATE strctState, USER_LIST_ORIGIN eCurrListOrigin)
		{
			m_pListControl.SetArchiveSelectionProperties(strctState, eCurrListOrigin);
			// Reads the origin back from the control rather than using eCurrListOrigin, so the
			// caption matches whatever the control settled on.
			set_window_caption(m_pListControl.GetSelectedGroupsAsString(), m_pListControl.UserListOrigin);
		}

		public USER_LIST_ORIGIN UserListOrigin
		{
			set 
			{ 
				m_pListControl.UserListOrigin = value;
			}
		}

		public ArrayList GroupsSelection
		{
			set 
			{ 
				m_pListControl.GroupsSelection = value;
			}
		}

		/// <summary>
		/// Caption is the base text, then the global or local archive text, then the selected
		/// groups or a "no groups" note; any origin other than GLOBAL_LIST counts as local.
		/// </summary>
		private void set_window_caption(string sGroups, USER_LIST_ORIGIN eUSerListOrigin)
		{
			string sText = LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_add_user_wnd_caption");

			if (eUSerListOrigin == USER_LIST_ORIGIN.GLOBAL_LIST)
				this.Text = sText + " - " + LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_global_archive");
			else
				this.Text = sText + " - " + LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_local_archive");

			if (sGroups == "")
				this.Text += ". " + LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_no_groups");
			else
				this.Text += " " + sGroups;
		}

		#endregion

		#region Datasource
		/// <summary>
		/// Show the form to add a user. There returns true if it OK
		/// </summary>	
		public bool ShowAddUserForm()
        {
            // Clears every AddToRG tick left from the last showing so a reopened dialog starts
            // empty; when no DataSource was set, the control keeps whatever data it had.
            if (m_pCollection != null)
            {
                for (int i = 0; i < m_pCollection.Count; i++)
                    if (m_pCollection[i].AddToRG)
                        m_pCollection[i].AddToRG = false;

                m_pListControl.DataSource = m_pCollection;
                m_pListControl.gridControl1.RefreshDataSource();
            }

            m_pListControl.ActivateFilter();

            // Modal; m_bOK is reset before each showing and set true only by the OK handler,
            // so closing by the window frame returns false.
            m_bOK = false;
            ShowDialog(Owner);
			return m_bOK;
		}

        /// <summary>
        /// Kept in m_pCollection too, so ShowAddUserForm can reset the ticks and rebind on each
        /// showing.
        /// </summary>
        public UsersReadingGroupsBindingList DataSource
        {
            set 
			{
                m_pListControl.DataSource = value;
                m_pCollection = value;
            }
		}
		#endregion

		#region Events
        /// <summary>
        /// Hide rather than Close keeps the form and its list alive for the next ShowAddUserForm
        /// call.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
		{
			m_bOK	= true;
			Hide();			
		}

        void btnCancel_Click(object sender, EventArgs e)
		{
			m_bOK	= false;
			Hide();
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Visual

        private System.Windows.Forms.Panel panel1;
        private ButtonX btnOK;
        private ButtonX btnCancel;
        private System.Windows.Forms.Label lblDialogHeader;
        private IContainer components;
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.lblDialogHeader = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Location = new System.Drawing.Point(16, 70);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(327, 317);
            this.panel1.TabIndex = 13;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(79, 395);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(105, 28);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 53;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(192, 395);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 28);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 52;
            this.btnCancel.Text = "Cancel";
            // 
            // lblDialogHeader
            // 
            this.lblDialogHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDialogHeader.Location = new System.Drawing.Point(16, 16);
            this.lblDialogHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDialogHeader.Name = "lblDialogHeader";
            this.lblDialogHeader.Size = new System.Drawing.Size(327, 50);
            this.lblDialogHeader.TabIndex = 54;
            this.lblDialogHeader.Text = "label1";
            // 
            // WND_AddUserFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 438);
            this.Controls.Add(this.lblDialogHeader);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WND_AddUserFrm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add user to Reading Group";
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
