/*
 * A modal dialog for picking one user from a local users list. The constructor configures the list
 * control, hides rows whose GroupName equals the "##ReadingGroup##" marker, binds the caller's
 * data, fills the group filter from the assign-to interface and then applies localized texts.
 * ShowDialog re-applies the filter, shows the form modally and returns the result stored by the OK
 * or Cancel handler. After ShowDialog returns, the caller reads the chosen row with
 * GetSelectedUser.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AWINLib;
using CFGLib;
using DevComponents.DotNetBar;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Infra;
using LNGM;
using UILib;
using UPLib;
using WNDM;

namespace Talredex
{
	public class WND_SelectUserFrm : WND_BaseForm
	{
		private System.ComponentModel.IContainer components = null;
		private DevComponents.DotNetBar.ButtonX btnOK;
		private DevComponents.DotNetBar.ButtonX btnCancel;
		/// <summary>
		/// Keeps the caller's binding list; the grid control is bound to the same instance.
		/// </summary>
		private UsersReadingGroupsBindingList m_usersList = null;

		public WND_SelectUserFrm(UsersReadingGroupsBindingList dataSource, WND_IAssignToInterface assignTointerface)
		{
		
			InitializeComponent();

			InitUI();        

			// Manual placement means the form opens at whatever Location the caller has set before
			// showing it.
			this.StartPosition = FormStartPosition.Manual;

			AppearanceOptions appearanceOptions = new AppearanceOptions();
			appearanceOptions.bAssignToColumn		= false;
            appearanceOptions.bEnableRowMultiSelect = false;
			appearanceOptions.bShowGroupFiltering	= true;
			appearanceOptions.bShowAddToRGColumn	= false;
			appearanceOptions.bShowReadingGroups	= false;
			appearanceOptions.bShowSelectionBox		= false;
			appearanceOptions.bShowNotAssigned		= false;
			appearanceOptions.bShowGlobalUserListSelection = false;
			appearanceOptions.bShowCreateRG			= false;

			m_wnD_UsersListCtl.Init(appearanceOptions);
			
			// Grid filter expression that hides every row whose GroupName equals the marker
			// string, so only non-marker groups are offered.
			String sFilter = "([GroupName] <> '" + "##ReadingGroup##" + "')";
			
			m_wnD_UsersListCtl.ColumnView.ActiveFilter.Add(((GridView)m_wnD_UsersListCtl.gridUsers).Columns["GroupName"],	new ColumnFilterInfo(sFilter, ""));
			
			
			// Both handlers are attached before DataSource and the group list are set, so changes
			// made later in this constructor can already raise them.
			m_wnD_UsersListCtl.UserListChanged			+=	new TALREDEX_UsersListCtl.UserListChangedHandler(m_wnD_UsersListCtl_UserListChanged); 
			m_wnD_UsersListCtl.GroupFilterChanged		+=	new TALREDEX_UsersListCtl.GroupFilterChangedHandler(this.m_wnD_UsersListCtl_GroupFilterChanged);

		
			btnOK.Click		+= new EventHandler(btnOK_Click);
			btnCancel.Click	+= new	EventHandler(btnCancel_Click);


			this.ShowInTaskbar		= false;
			
			m_usersList						= dataSource;
			m_wnD_UsersListCtl.DataSource	= dataSource;
			m_wnD_UsersListCtl.AssignToInterface = assignTointerface;

            // Only the local list is enabled and checked; the global option is shown unchecked and
            // disabled, matching USER_LIST_ORIGIN.LOCAL_LIST.
            ADVANCED_DIALOG_STATE advancedState = new ADVANCED_DIALOG_STATE();
            advancedState.bGlobalChecked = false;
            advancedState.bGlobalEnabled = false;
            advancedState.bLocalChecked  = true;
            advancedState.bLocalEnabled  = true;

            m_wnD_UsersListCtl.SetArchiveSelectionProperties(advancedState, USER_LIST_ORIGIN.LOCAL_LIST);

			FillSecurityGroupList(assignTointerface);
			// Runs last so the localized texts replace the "OK", "Cancel" and "Select User"
			// defaults set in InitializeComponent.
			InitI18N();

		}

		#region public  functions
		/// <summary>
		/// The result is preset to Cancel, so closing the window without either button reports
		/// Cancel. The value from base.ShowDialog is ignored; m_dialogResult is returned instead.
		/// </summary>
		public DialogResult ShowDialog() 
		{
			m_wnD_UsersListCtl.ActivateFilter();
			m_dialogResult = DialogResult.Cancel;
			base.ShowDialog();
			return m_dialogResult;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			m_dialogResult = DialogResult.Cancel;
			// Hiding a modal form ends base.ShowDialog, which hands control back to ShowDialog
			// here.
			this.Hide();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			m_dialogResult = DialogResult.OK;
			this.Hide();
		}

		/// <summary>
		/// Returns the record in the first selected grid row, or null when nothing is selected or
		/// that row is not a UserReadingGroupRecord.
		/// </summary>
		public UserReadingGroupRecord GetSelectedUser()
		{
			UserReadingGroupRecord user = null;
			int[] rows = this.m_wnD_UsersListCtl.gridUsers.GetSelectedRows();
			
			if(rows != null && rows.Length > 0)
			{
				user = this.m_wnD_UsersListCtl.gridUsers.GetRow(rows[0]) as UserReadingGroupRecord;
			}

			return user;
		}

		#region private functions
		private void InitI18N()
		{
			this.Text = LanguageSupport.Instance.GetString("reporting_select_community_user_text");
			btnCancel.Text = LanguageSupport.Instance.GetGeneralString("assign_to_cancel_button");
			btnOK.Text = LanguageSupport.Instance.GetGeneralString("assign_to_ok_button");
		}

		#endregion
		#endregion

		#region TALREDEX_UsersListCtl events
		/// <summary>
		/// Any change to the group selection re-applies the grid filter; the group list passed in
		/// is not used.
		/// </summary>
		private void m_wnD_UsersListCtl_GroupFilterChanged(ArrayList aGroups)
		{
			this.m_wnD_UsersListCtl.ActivateFilter();
		}
		
		private void FillSecurityGroupList(WND_IAssignToInterface assignTointerface)
		{
			ArrayList names		 = new ArrayList();
			ArrayList descripton = new ArrayList();

			// The interface fills both lists through ref parameters with the local groups' names
			// and descriptions.
			assignTointerface.GetGroupsList(USER_LIST_ORIGIN.LOCAL_LIST, ref names, ref descripton);
			
			this.m_wnD_UsersListCtl.GroupsList(names, descripton);
			
			m_wnD_UsersListCtl.GroupsList(names, descripton);
			this.m_wnD_UsersListCtl.ActivateFilter();
		}



		private void m_wnD_UsersListCtl_UserListChanged(ArrayList aGroups, USER_LIST_ORIGIN eOrigin)
		{}

		#endregion

		#region Clean up
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private TALREDEX_UsersListCtl m_wnD_UsersListCtl;
		/// <summary>
		/// Written by the OK and Cancel handlers and read by ShowDialog after the modal loop ends.
		/// </summary>
		private DialogResult m_dialogResult = DialogResult.Cancel;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WND_SelectUserFrm));
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.m_wnD_UsersListCtl = new TALREDEX_UsersListCtl();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.Anchor = AnchorStyles.Bottom;
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnOK.Location = new System.Drawing.Point(115, 464);
			this.btnOK.Margin = new System.Windows.Forms.Padding(4);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(107, 28);
			this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOK.TabIndex = 55;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.Anchor = AnchorStyles.Bottom;
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnCancel.Location = new System.Drawing.Point(230, 464);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(107, 28);
			this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnCancel.TabIndex = 54;
			this.btnCancel.Text = "Cancel";
			// 
			// m_wnD_UsersListCtl
			// 
			this.m_wnD_UsersListCtl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.m_wnD_UsersListCtl.GroupsSelection = ((System.Collections.ArrayList)(resources.GetObject("wnD_UsersListCtl1.GroupsSelection")));
			this.m_wnD_UsersListCtl.Location = new System.Drawing.Point(13, 13);
			this.m_wnD_UsersListCtl.Margin = new System.Windows.Forms.Padding(4);
			this.m_wnD_UsersListCtl.Name = "wnD_UsersListCtl1";
			this.m_wnD_UsersListCtl.Size = new System.Drawing.Size(426, 422);
			this.m_wnD_UsersListCtl.TabIndex = 0;
			this.m_wnD_UsersListCtl.UserListOrigin = USER_LIST_ORIGIN.LOCAL_LIST;
			// 
			// WND_SelectUserFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(452, 505);
			this.Controls.Add(this.m_wnD_UsersListCtl);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "WND_SelectUserFrm";
			this.Text = "Select User";
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

	}
}
