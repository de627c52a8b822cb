/*
 * Manages a picker of users and reading groups built from two DevExpress grids bound to one
 * UsersReadingGroupsBindingList. gridUsers in gridControl1 lists every row and can group them by
 * IsUser; gridSelected in gridControl2 gets an active filter that keeps only rows whose Selected
 * flag is true. Callers run Init first, because nearly every method reads the AppearanceOptions it
 * stores. They then set DataSource and call SetDialogProperties, which checks rows named in a
 * backslash-separated string. Checkbox edits, focus moves, double clicks, the Delete key and
 * context-menu picks are raised as this control's own events, so the host does the real work. The
 * advanced dialog opened by btnChangeUserList picks the user-list origin and group filter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using LNGM;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;

using UPLib;

namespace Talredex
{
	/// <summary>
	/// Summary description for TALREDEX_UsersListCtl.
	/// </summary>
	public class TALREDEX_UsersListCtl : WND_BaseUserControl
	{
		/// <summary>
		/// Sentinel meaning no focused row has been remembered yet; it is negative, so the nPrev
		/// &gt;= 0 test in update_multi_select_state already rejects it.
		/// </summary>
		private const int UNINITIALIZE_SELECTED_INDEX = -9999;

		//
		// events declarations
		//

		public delegate void UserListChangedHandler(ArrayList aGroups, USER_LIST_ORIGIN eOrigin);
		/// <summary>
		/// Raised from btnChangeUser_Click only when global list selection is offered and the
		/// accepted dialog changes the origin; it carries the group selection and the new origin.
		/// </summary>
		public event UserListChangedHandler UserListChanged;

		public delegate void GroupFilterChangedHandler(ArrayList aGroups);
		/// <summary>
		/// Raised after the dialog is accepted when the origin did not change or global selection
		/// is not offered.
		/// </summary>
		public event GroupFilterChangedHandler GroupFilterChanged;

		public delegate void UserCheckedHandler(bool bValue, bool bIsReadingGroup);
		/// <summary>
		/// First argument is the check editor's editing value; second is true when the focused
		/// row's IsUser is false.
		/// </summary>
		public event UserCheckedHandler UserChecked;
		
        public delegate void SelectionGridUserCheckedHandler(bool bValue, bool bIsReadingGroup);
        /// <summary>
        /// Same arguments as UserChecked, but taken from the focused row of gridSelected.
        /// </summary>
        public event SelectionGridUserCheckedHandler SelectionGridUserChecked;

		public delegate void FocusedRowChangedHandler();
		/// <summary>
		/// Raised only when gridUsers' focused row is a data row, after update_multi_select_state
		/// has run.
		/// </summary>
		public event FocusedRowChangedHandler FocusRowChanged;


        public delegate void SelectionGridFocusedRowChangedHandler();
        /// <summary>
        /// The handler returns early unless gridUsers' focused row is a data row, even though it is
        /// triggered by gridSelected.
        /// </summary>
        public event SelectionGridFocusedRowChangedHandler SelectionGridFocusRowChanged;

		public delegate void GridDoubleClickHandler(int DataSourceIndex);
		/// <summary>
		/// Argument is the focused data-source row index, sent only when the double click lands
		/// inside a row cell.
		/// </summary>
		public event GridDoubleClickHandler GridDoubleClicked;

		public delegate void MenuClickHandler(int DataSourceIndex, USER_LIST_MENU_OPTIONS eOption);
		/// <summary>
		/// The CREATE_RG, MODIFY_RG and DELETE_RG menu items raise this with the focused
		/// data-source index; btnCreateRG also sends CREATE_RG.
		/// </summary>
		public event MenuClickHandler MenuClicked;

		public delegate void DeleteKeyPressedHandler(int DataSourceIndex);
		/// <summary>
		/// Only reports the key with the focused data-source index; no row is removed here.
		/// </summary>
		public event DeleteKeyPressedHandler DeleteKeyPressed;


		//
		// Member variables:
		//

		private AppearanceOptions m_pAppearanceOptions;
		/// <summary>
		/// The same list object is bound to both grids; it is indexed by data-source row index, not
		/// by grid row handle.
		/// </summary>
		private UsersReadingGroupsBindingList m_pDataSource;
        /// <summary>
        /// Created once in the constructor and reused on every btnChangeUserList click; ClearAll
        /// resets it instead of replacing it.
        /// </summary>
        private WND_AssignToAdvancedFrm m_pAdvancedDialog;
		/// <summary>
		/// Current origin; btnChangeUser_Click compares the dialog's choice with it to decide
		/// between UserListChanged and GroupFilterChanged.
		/// </summary>
		private USER_LIST_ORIGIN m_eUserListOrigin;


        /// <summary>
        /// Makes register_events and unregister_events idempotent, so handlers cannot be attached
        /// twice when Init and the DataSource setter both register.
        /// </summary>
        private bool m_bEventsAreRegistered = false;
		/// <summary>
		/// Cleared around PostEditor in chkAssign_EditValueChanged; gridUsers_BeforeLeaveRow reads
		/// it to refuse one row change, then sets it back.
		/// </summary>
		private bool m_bAllowChangeFocus1 = true;
		/// <summary>
		/// gridSelected counterpart of m_bAllowChangeFocus1, read and reset by
		/// gridSelected_BeforeLeaveRow.
		/// </summary>
		private bool m_bAllowChangeFocus2 = true;
		/// <summary>
		/// Last focused data-source index in gridUsers, kept when multi-VM is off so that row can
		/// be unchecked after focus leaves it.
		/// </summary>
		private int m_nSelectedDataSourceRowIndex = UNINITIALIZE_SELECTED_INDEX;
		/// <summary>
		/// Group names; every element is turned into text with ToString for the grid filter and for
		/// GetSelectedGroupsAsString.
		/// </summary>
		private ArrayList m_aSelectedGroups = new ArrayList();

		//
		// Consturctors: 
		//
		public TALREDEX_UsersListCtl() : base(true/* use tooltips*/)
		{
			// Must run first: every handler attached below belongs to a control the designer code
			// creates.
			InitializeComponent();

			m_pAdvancedDialog = new WND_AssignToAdvancedFrm();

			this.btnClear.Click += new System.EventHandler(this.btnClear_Click); 
			this.btnChangeUserList.Click += new System.EventHandler(this.btnChangeUser_Click);
			this.btnCreateRG.Click += new System.EventHandler(this.btnCreateRG_Click);

			// These grid handlers stay attached for the whole life of the control; the
			// data-dependent ones are attached by register_events.
			gridUsers.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(gridUsers_CustomDrawGroupRow);
			gridUsers.EndGrouping += new System.EventHandler(gridUsers_EndGrouping);

			mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
			mnuModify.Click += new System.EventHandler(this.mnuModify_Click);
			mnuCreate.Click += new System.EventHandler(this.mnuCreate_Click);

			this.chkLock.Enabled = true;
			// Lets non-data rows, such as the auto-filter row, show a null check value as
			// unchecked.
			this.chkAssign.QueryCheckStateByValue += new DevExpress.XtraEditors.Controls.QueryCheckStateByValueEventHandler(chkAssign_QueryCheckStateByValue);

			// Runs after InitializeComponent so the localized strings replace the designer's
			// literal texts.
			init_i18n();
		}

		public override void UIFactorChanged(float nFontSize, string sName, MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
		{
			// Image size in pixels: 36 by default, 64 when the monitor resolution is
			// MONITOR_RESOLUTION_HIGH.
			int nFixedSize = 36;
			if (eRes == MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH)
			{
				nFixedSize = 64;
			}

			btnClear.ImageFixedSize = new Size( nFixedSize, nFixedSize );
			btnCreateRG.ImageFixedSize = new Size( nFixedSize, nFixedSize );
			btnChangeUserList.ImageFixedSize = new Size( nFixedSize, nFixedSize );
			popupRG.Font = new Font(sName, nFontSize);
			
			Wnd_UiServices.Instance.SetMedium2ButtonImages(btnClear, eRes);
			Wnd_UiServices.Instance.SetMedium2ButtonImages(btnCreateRG, eRes);
			Wnd_UiServices.Instance.SetMedium2ButtonImages(btnChangeUserList, eRes);

			// Applies the base class's current font to both grids before the styling below copies
			// that font's name and size.
			gridUsers.ApplyFont(m_pMyAppearanceProperties.CurrFont);
			gridSelected.ApplyFont(m_pMyAppearanceProperties.CurrFont);

			// The format conditions hold bold and regular fonts made from the old font, so they
			// are rebuilt at the new size.
			add_grid_conditional_styling();

		}

		private void chkAssign_QueryCheckStateByValue(object sender, DevExpress.XtraEditors.Controls.QueryCheckStateByValueEventArgs e)
		{
			// The test uses the focused row, not the row being drawn: when focus is on a data row
			// nothing is changed and the editor's default handling applies.
			if (gridUsers.IsDataRow(gridUsers.FocusedRowHandle) == true)
			{
				return;
			}

			if (e.Value == null)
			{
				e.CheckState = CheckState.Unchecked;
				// Handled stops the editor's own null handling so the unchecked state takes
				// effect.
				e.Handled = true;
			}
		}
		
		private void init_i18n()
		{
			this.chkLock.Text = LanguageSupport.Instance.GetGeneralString("assign_to_lock_study");
			this.chkNotAssigned.Text = LanguageSupport.Instance.GetGeneralString("assign_to_not_assigned_label");
			this.mnuDelete.Text = LanguageSupport.Instance.GetGeneralString("assign_to_delete_rt_mnu_option");
			this.mnuModify.Text = LanguageSupport.Instance.GetGeneralString("assign_to_modify_rt_mnu_option");
			this.mnuCreate.Text = LanguageSupport.Instance.GetGeneralString("assign_to_create_rt_mnu_option");
			
			this.btnClear.Tooltip = LanguageSupport.Instance.GetGeneralString("assign_to_clear_selection_tooltip");
			this.btnChangeUserList.Tooltip = LanguageSupport.Instance.GetGeneralString("assign_to_change_user_list_tooltip");
			this.btnCreateRG.Tooltip = LanguageSupport.Instance.GetGeneralString("assign_to_create_rt_tooltip");
		}

		//
		// Interface functions: 
		//

		public void Init(AppearanceOptions pApperance)
		{
			m_pAppearanceOptions = pApperance;
			
			// The change-user-list button is hidden only when both global list selection and group
			// filtering are switched off.
			if (!m_pAppearanceOptions.bShowGlobalUserListSelection &&
				!m_pAppearanceOptions.bShowGroupFiltering)
			{
				btnChangeUserList.Visible = false;
			}
			
			if (!m_pAppearanceOptions.bShowNotAssigned)
			{
				chkNotAssigned.CheckState = CheckState.Unchecked;
				chkNotAssigned.Visible = false;
			}
			
			// The right-hand button column is hidden only when none of its three features is
			// enabled.
			if (!m_pAppearanceOptions.bShowGlobalUserListSelection &&
				!m_pAppearanceOptions.bShowGroupFiltering && 
				!m_pAppearanceOptions.bShowCreateRG)
			{
				pnlRightBar.Visible = false;
				pnlRightContainer.Visible = false;
			}
			else
			{
				pnlRightBar.Visible = true;
				pnlRightContainer.Visible = true;
			}

			if (m_pAppearanceOptions.bShowCreateRG)
			{
				btnCreateRG.Visible = true;
			}
			else
			{
				btnCreateRG.Visible = false;
			}



			// Hides the whole lower selection box: title bar, gridSelected panel and the bottom
			// checkbox bar.
			if (!m_pAppearanceOptions.bShowSelectionBox)
			{
				pnlListBar.Visible = false;
				pnlSelectionGrid.Visible = false;
				gridControl2.Visible = false;
				pnlBottomBar.Visible = false;
				lblSelectionBoxTitle.Visible = false;
			}

			// Last step, because init_grid reads the options stored above and registers the grid
			// events.
			init_grid(m_pAppearanceOptions.bEnableRowMultiSelect);
		}

		public void ClearAll()
		{
			// Unbinds both grids and detaches the data-driven handlers; setting DataSource again
			// registers them again.
			m_pAdvancedDialog.ClearAll();
			gridControl1.DataSource = null;
			gridControl2.DataSource = null;
			unregister_events();
			gridUsers.FormatConditions.Clear();
		}

		private void chkAssign2_EditValueChanged(object sender, EventArgs e)
		{
			// commit value change in grid
			gridSelected.PostEditor();
		}

		private void chkAssign_EditValueChanged(object sender, EventArgs e)
		{
			// The auto-filter row and group rows also host this editor; only data rows are posted.
			if (gridUsers.IsDataRow(gridUsers.FocusedRowHandle) == false)
			{
				return;
			}

			// The flag is cleared so that, if posting the value triggers BeforeLeaveRow, that one
			// row change is refused; it is restored straight after.
			m_bAllowChangeFocus1 = false;
			gridUsers.PostEditor();
			m_bAllowChangeFocus1 = true;
		}

		private void unregister_events()
		{
			if (!m_bEventsAreRegistered)
			{
				return;
			}

			m_bEventsAreRegistered = false;

			// Removal works with a new delegate because delegates with the same target and method
			// compare equal.
			gridUsers.DoubleClick -= new System.EventHandler(gridUsers_DoubleClick);
			gridUsers.KeyDown -= new KeyEventHandler(this.gridUsers_KeyDown);
			gridUsers.FocusedRowChanged -= new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridUsers_FocusedRowChanged);
			gridUsers.BeforeLeaveRow -= new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(gridUsers_BeforeLeaveRow);

			chkAssign.CheckedChanged -= new System.EventHandler(this.chkAssign_CheckedChanged);
			chkAssign2.CheckedChanged -= new System.EventHandler(this.chkAssign2_CheckedChanged);

			chkAssign.EditValueChanged -= new System.EventHandler(this.chkAssign_EditValueChanged);
			chkAssign2.EditValueChanged -= new System.EventHandler(this.chkAssign2_EditValueChanged);

			// The conditional removals read the same option flags as register_events, so those
			// flags must not change between registering and unregistering.
			if (m_pAppearanceOptions.bShowReadingGroups)
			{
				gridUsers.ShowGridMenu -= new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(gridUsers_ShowGridMenu);
			}
			if (m_pAppearanceOptions.bShowSelectionBox)
			{
				ColumnViewSelected.FocusedRowChanged -= new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridSelected_FocusedRowChanged);
				ColumnViewSelected.BeforeLeaveRow -= new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(gridSelected_BeforeLeaveRow);
			}
		}


		private void register_events()
		{
			if (m_bEventsAreRegistered)
			{
				return;
			}

			m_bEventsAreRegistered = true;

			gridUsers.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridUsers_FocusedRowChanged);
			gridUsers.DoubleClick += new System.EventHandler(gridUsers_DoubleClick); // Show MessageBox
			gridUsers.KeyDown += new KeyEventHandler(this.gridUsers_KeyDown);
			gridUsers.BeforeLeaveRow += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(gridUsers_BeforeLeaveRow);

			chkAssign.CheckedChanged += new System.EventHandler(this.chkAssign_CheckedChanged);
			chkAssign2.CheckedChanged += new System.EventHandler(this.chkAssign2_CheckedChanged);

			chkAssign.EditValueChanged += new System.EventHandler(this.chkAssign_EditValueChanged);
			chkAssign2.EditValueChanged += new System.EventHandler(this.chkAssign2_EditValueChanged);

			if (m_pAppearanceOptions.bShowReadingGroups)
			{
				gridUsers.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(gridUsers_ShowGridMenu);
			}
			if (m_pAppearanceOptions.bShowSelectionBox)
			{
				ColumnViewSelected.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridSelected_FocusedRowChanged);
				ColumnViewSelected.BeforeLeaveRow += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(gridSelected_BeforeLeaveRow);
			}
		}


		private void gridUsers_BeforeLeaveRow(object sender, DevExpress.XtraGrid.Views.Base.RowAllowEventArgs e)
		{
			// One-shot refusal: a false flag blocks this single row change and is then reset, so
			// the next attempt to leave the row succeeds.
			e.Allow = m_bAllowChangeFocus1;

			if (!m_bAllowChangeFocus1)
			{
				m_bAllowChangeFocus1 = true;
			}
		}

		private void gridSelected_BeforeLeaveRow(object sender, DevExpress.XtraGrid.Views.Base.RowAllowEventArgs e)
		{
			e.Allow = m_bAllowChangeFocus2;

			if (!m_bAllowChangeFocus2)
			{
				m_bAllowChangeFocus2 = true;
			}
		}

		private void init_grid(bool bEnableMultiSelect)
		{
			// sort_data replaces any earlier sort with DisplayedName ascending.
			sort_data(this.gridUsers);
			if (m_pAppearanceOptions.bShowSelectionBox)
			{
				sort_data(this.gridSelected);
			}

			// Hides the check columns the options turn off; both columns keep their editor.
			if (m_pAppearanceOptions.bAssignToColumn == false)
			{
				this.gridUsers.Columns["Selected"].Visible = false;
			}

			if (m_pAppearanceOptions.bShowAddToRGColumn == false)
			{
				this.gridUsers.Columns["AddToRG"].Visible = false;
			}

			add_grid_conditional_styling();


			// Handlers are attached here after the grid is configured; later DataSource changes
			// detach and re-attach them.
			register_events();

			GridColumn col2;

			if (m_pAppearanceOptions.bShowReadingGroups)
			{
				// Groups gridUsers by IsUser so user rows and reading-group rows form separate
				// groups, each with a count summary on DisplayedName.
				col2 = ColumnView.Columns.ColumnByFieldName("IsUser");
				col2.GroupIndex = 0;

				ColumnView.GroupCount = 1;

				this.gridUsers.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
					new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "DisplayedName", null, "{0}")});
			}
			else
			{
				col2 = ColumnView.Columns.ColumnByFieldName("IsUser");
				// GroupIndex -1 removes the column from grouping, giving one flat list.
				col2.GroupIndex = -1; // UnGroup

				ColumnView.GroupCount = 0;
			}

			// Hides the focused-cell highlight so whole rows stand out instead of single cells.
			this.gridSelected.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridUsers.OptionsMenu.EnableColumnMenu = false;
			this.gridUsers.OptionsSelection.EnableAppearanceFocusedCell = false;

			this.gridUsers.OptionsView.ShowIndicator = false;
			// MultiSelect comes from bEnableRowMultiSelect and overrides the designer's true.
			this.gridUsers.OptionsSelection.MultiSelect = bEnableMultiSelect;
	
			ColumnView.Columns.ColumnByFieldName("DisplayedName").Caption = LanguageSupport.Instance.GetGeneralString("assign_to_user_name_title");
			ColumnView.Columns.ColumnByFieldName("LoginName").Caption = LanguageSupport.Instance.GetGeneralString("assign_to_login_name_title");

			if (m_pAppearanceOptions.bShowSelectionBox)
			{
				this.gridSelected.OptionsView.ShowIndicator = false;

				// The selection box allows a single row only and shows no headers or grouping.
				this.gridSelected.OptionsSelection.MultiSelect = false;
				this.gridSelected.OptionsView.ShowColumnHeaders = false;

				GridColumn ss = ColumnViewSelected.Columns.ColumnByFieldName("IsUser");
				ss.GroupIndex = -1; // UnGroup

				ColumnViewSelected.GroupCount = 0;

				// Alternating row colors set here replace the designer's odd-row color for both
				// grids.
				this.gridSelected.Appearance.OddRow.BackColor = Color.FromArgb(195,215,240);
				this.gridSelected.Appearance.OddRow.ForeColor = Color.Black;
				this.gridSelected.Appearance.OddRow.Options.UseBackColor = true;
				this.gridSelected.Appearance.OddRow.Options.UseForeColor = true;
	
				this.gridSelected.Appearance.EvenRow.BackColor = Color.FromArgb(180,205,235);
				this.gridSelected.Appearance.EvenRow.ForeColor = Color.Black;
				this.gridSelected.Appearance.EvenRow.Options.UseBackColor = true;
				this.gridSelected.Appearance.EvenRow.Options.UseForeColor = true;
				this.gridSelected.OptionsView.EnableAppearanceEvenRow = true;
				this.gridSelected.OptionsView.EnableAppearanceOddRow = true;
			}

			this.gridUsers.Appearance.OddRow.BackColor = Color.FromArgb(195,215,240);
			this.gridUsers.Appearance.OddRow.ForeColor = Color.Black;
			this.gridUsers.Appearance.OddRow.Options.UseBackColor = true;
			this.gridUsers.Appearance.OddRow.Options.UseForeColor = true;
	
			this.gridUsers.Appearance.EvenRow.BackColor = Color.FromArgb(180,205,235);
			this.gridUsers.Appearance.EvenRow.ForeColor = Color.Black;
			this.gridUsers.Appearance.EvenRow.Options.UseBackColor = true;
			this.gridUsers.Appearance.EvenRow.Options.UseForeColor = true;


			this.gridUsers.OptionsView.EnableAppearanceEvenRow = true;
			this.gridUsers.OptionsView.EnableAppearanceOddRow = true;
		}



		private void add_grid_conditional_styling()
		{
			// Clearing first keeps repeated calls, from Init and UIFactorChanged, from stacking
			// duplicate conditions on gridUsers.
			gridUsers.FormatConditions.Clear();
			
			DevExpress.XtraGrid.StyleFormatCondition scFirstCondition = new DevExpress.XtraGrid.StyleFormatCondition();

			scFirstCondition.Appearance.Font = new Font(m_pMyAppearanceProperties.CurrFont.Name , m_pMyAppearanceProperties.CurrFont.Size, FontStyle.Bold);
			scFirstCondition.Appearance.Options.UseFont = true;
			scFirstCondition.ApplyToRow = true;
			scFirstCondition.Column = ColumnView.Columns.ColumnByFieldName("IsUser");
			scFirstCondition.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
			scFirstCondition.Value1 = false;



			DevExpress.XtraGrid.StyleFormatCondition scSecondCondition = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition scThirdCondition = new DevExpress.XtraGrid.StyleFormatCondition();

			// The styled column follows the options: with bShowAddToRGColumn true, a row whose
			// AddToRG is true turns bold dark slate gray whatever its Selected value is.
			string sChecked = "Selected";
			if (m_pAppearanceOptions.bShowAddToRGColumn)
			{
				sChecked = "AddToRG";
			}

			// Checked rows: bold, dark slate gray, applied to the whole row.
			scSecondCondition.Appearance.ForeColor = Color.DarkSlateGray;
			scSecondCondition.Appearance.Font = new Font(m_pMyAppearanceProperties.CurrFont.Name , m_pMyAppearanceProperties.CurrFont.Size, FontStyle.Bold);
			scSecondCondition.Appearance.Options.UseForeColor = true;
			scSecondCondition.Appearance.Options.UseFont = true;
			scSecondCondition.ApplyToRow = true;
			scSecondCondition.Column = ColumnView.Columns.ColumnByFieldName(sChecked);
			scSecondCondition.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
			scSecondCondition.Value1 = true;

			// Unchecked rows: regular black, again at the current font's name and size.
			scThirdCondition.Appearance.ForeColor = Color.FromArgb(0,0,0);
			scThirdCondition.Appearance.Options.UseForeColor = true;
			scThirdCondition.Appearance.Font = new Font(m_pMyAppearanceProperties.CurrFont.Name , m_pMyAppearanceProperties.CurrFont.Size, FontStyle.Regular);
			scThirdCondition.Appearance.Options.UseFont = true;
			scThirdCondition.ApplyToRow = true;
			scThirdCondition.Column = ColumnView.Columns.ColumnByFieldName(sChecked);
			scThirdCondition.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
			scThirdCondition.Value1 = false;


			DevExpress.XtraGrid.StyleFormatCondition scFourthCondition = new DevExpress.XtraGrid.StyleFormatCondition();

			scFourthCondition.Appearance.Font = new Font(m_pMyAppearanceProperties.CurrFont.Name , m_pMyAppearanceProperties.CurrFont.Size, FontStyle.Bold);
			scFourthCondition.Appearance.Options.UseFont = true;
			scFourthCondition.ApplyToRow = true;
			scFourthCondition.Column = ColumnView.Columns.ColumnByFieldName("IsUser");
			scFourthCondition.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
			scFourthCondition.Value1 = false;


			// Only the checked and unchecked conditions are added, in that order.
			gridUsers.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
																								   scSecondCondition,
				                                                                                   scThirdCondition});

			if (m_pAppearanceOptions.bShowSelectionBox)
			{
				// gridSelected receives the same condition objects, so both grids style checked
				// rows alike.
				this.gridSelected.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
																												scSecondCondition,
																												scThirdCondition});
			}
		}


		private void gridUsers_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				if (this.DeleteKeyPressed != null)
				{
					// GetFocusedDataSourceRowIndex gives the list index, not the grid row handle.
					this.DeleteKeyPressed(gridUsers.GetFocusedDataSourceRowIndex());
				}
			}
		}

		private void mnuCreate_Click(object sender, System.EventArgs e)
		{
			if (MenuClicked != null)
			{
				MenuClicked(gridUsers.GetFocusedDataSourceRowIndex(), USER_LIST_MENU_OPTIONS.CREATE_RG);
			}
		}

		private void mnuModify_Click(object sender, System.EventArgs e)
		{
			if (MenuClicked != null)
			{
				MenuClicked(gridUsers.GetFocusedDataSourceRowIndex(), USER_LIST_MENU_OPTIONS.MODIFY_RG);
			}
		}

		private void mnuDelete_Click(object sender, System.EventArgs e)
		{
			if (MenuClicked != null)
			{
				MenuClicked(gridUsers.GetFocusedDataSourceRowIndex(), USER_LIST_MENU_OPTIONS.DELETE_RG);
			}
		}

		private void gridUsers_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.GridMenuEventArgs e)
		{
			// Registered only when reading groups are shown, so the menu never appears otherwise.
			DevExpress.XtraGrid.Views.Grid.GridView gv = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = gv.CalcHitInfo(e.Point);
			// The auto-filter row is skipped; a right click on any other row moves focus to it
			// first, so the menu handlers' GetFocusedDataSourceRowIndex refers to the clicked row.
			if (hi.InRow && gridUsers.IsFilterRow(hi.RowHandle) == false)
			{
				gv.FocusedRowHandle = hi.RowHandle;

				// Modify and Delete need a reading-group row; Create is never disabled here.
				if (this.IsReadingGroupInFocus())
				{
					mnuDelete.Enabled = true;
					mnuModify.Enabled = true;
				}
				else
				{
					mnuDelete.Enabled = false;
					mnuModify.Enabled = false;
				}

				popupRG.Show(gv.GridControl, e.Point);
			}
		}

		private void gridUsers_EndGrouping(object sender, System.EventArgs e)
		{
			// With no data rows there are no groups, so nothing is expanded.
			if (((sender as DevExpress.XtraGrid.Views.Grid.GridView).DataRowCount > 0))
			{
				DevExpress.XtraGrid.Views.Grid.GridView gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

				// Group rows have negative handles (-1, -2, ...); when a second group row exists,
				// only that one is expanded and the method returns, otherwise the -1 group is
				// expanded.
				if (gridView.IsGroupRow(-2))
				{
					(sender as DevExpress.XtraGrid.Views.Grid.GridView).SetRowExpanded(-2, true);
					return;
				}

				if (gridView.IsGroupRow(-1))
				{
					(sender as DevExpress.XtraGrid.Views.Grid.GridView).SetRowExpanded(-1, true);
				}
			}
		}

		private void gridUsers_DoubleClick(object sender, System.EventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

			// The event arguments are cast to MouseEventArgs to find where the click landed.
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = gridView.CalcHitInfo((e as MouseEventArgs).Location);

			// Clicks on headers, group rows or empty space are ignored; only a row cell raises
			// GridDoubleClicked.
			if (hi.InRowCell)
			{
				if (GridDoubleClicked != null)
				{
					GridDoubleClicked(gridUsers.GetFocusedDataSourceRowIndex());
				}
			}

		}
		
		public bool IsReadingGroupInFocus()
		{
			// Group rows are never reading groups.
			if (gridUsers.IsGroupRow(gridUsers.FocusedRowHandle))
			{
				return false;
			}

			// If the focused cell value comes back null, Convert.ToBoolean gives false, so the
			// method returns true.
			if (Convert.ToBoolean(gridUsers.GetFocusedRowCellValue("IsUser")) == false)
			{
				return true;
			}

			return false;
		}
		
		public bool IsGroupRow()
		{
			if (gridUsers.IsGroupRow(gridUsers.FocusedRowHandle))
			{
				return true;
			}

			return false;
		}


		public bool NotAssigedStudiesIsChecked()
		{
			// Any state other than Unchecked, including indeterminate, counts as checked.
			if (this.chkNotAssigned.CheckState == CheckState.Unchecked)
			{
				return false;
			}

			return true;
		}

		public long LockOnAssignTo
		{
			// Returns 1 or 0; it is 0 whenever the lock option is hidden, whatever state chkLock
			// keeps.
			get 
			{
				if (m_pAppearanceOptions.bShowLockStudyOption)
				{
					return Convert.ToInt32(this.chkLock.Checked);
				}
				else
				{
					return 0;
				}
			}
		}

		public WND_IAssignToInterface AssignToInterface
		{
			set 
			{
				// Stored on the advanced dialog only; this control never reads it.
				m_pAdvancedDialog.AssignToInterface = value;
			}
		}

		public void SetDialogProperties(bool bLockVisible, bool bNotAssignedVisible, string sAlreadyAssignedTo)
		{
			// These two option flags are overwritten for the rest of the control's life, and
			// update_multi_select_state reads bShowLockStudyOption.
			m_pAppearanceOptions.bShowLockStudyOption = bLockVisible;
			m_pAppearanceOptions.bShowNotAssigned = bNotAssignedVisible;

			this.chkNotAssigned.CheckState = CheckState.Unchecked;
			this.chkNotAssigned.Visible = bNotAssignedVisible;

			this.chkLock.Visible = bLockVisible;
	
			// The bottom bar is shown when at least one of its two checkboxes is.
			if (!m_pAppearanceOptions.bShowLockStudyOption &&
				!m_pAppearanceOptions.bShowNotAssigned)
			{
				pnlBottomBar.Visible = false;
			}
			else
			{
				pnlBottomBar.Visible = true;
			}

			// With the lock box hidden, the not-assigned box moves into its slot at the left.
			if (bNotAssignedVisible && !m_pAppearanceOptions.bShowLockStudyOption)
			{
				chkNotAssigned.Left = chkLock.Left;
			}

			// Lock state is updated before the preselection; select_users reads m_pDataSource, so
			// DataSource must be set and sAlreadyAssignedTo must not be null.
			update_multi_select_state();
			select_users(sAlreadyAssignedTo);
		}

		private void select_users(string sAlreadyAssignedTo)
		{
			// Never set the gridUsers.DataSource since it is already 
			// attached to the dataset. Just change the "selected" rows in the dataset 
			// (using this property, since it is binded to a datagrid)

			if (sAlreadyAssignedTo.Equals("") || sAlreadyAssignedTo.Equals("NOT ASSIGNED"))
			{
				this.clear_selection();
				this.gridUsers.FocusedRowHandle= 0;
				this.gridUsers.TopRowIndex = 0;

				return;
			}

			// Entries are backslash-separated and an "RG:" marker is stripped before the
			// comparison.
			string[] aShortNames = sAlreadyAssignedTo.Split('\\');

			int count = 0;
			for(int i=0; i<this.m_pDataSource.Count; i++)
			{
				// Each row is reset first, then checked again if any entry matches its ID,
				// ignoring case.
				m_pDataSource[i].Selected = false;

				for(int j=0; j<aShortNames.Length; j++)
				{
					string sUserID = aShortNames[j];
					sUserID = sUserID.Replace("RG:", "");

					// Example: "RG:TEAM1\USER1" yields "TEAM1" and "USER1"; if one row matches
					// each, count reaches 2.
					if (m_pDataSource[i].ID.ToUpper() == sUserID.ToUpper())
					{
						m_pDataSource[i].Selected = true;
						count++;
					}
				}
			}

			// The preselection is kept only when the match count equals the entry count; with
			// "USER1" missing, count is 1 of 2 and everything is cleared below.
			if (aShortNames.Length == count)
			{
				gridControl1.RefreshDataSource();
				gridControl2.RefreshDataSource();

				return;
			}

			// Partial matches fall through to a full clear and a reset of focus and scroll.
			this.clear_selection();
			this.gridUsers.FocusedRowHandle= 0;
			this.gridUsers.TopRowIndex = 0;
		}
		
		public void RemoveSelected()
		{
			// Deleting through the view also removes the rows from the bound list.
			gridUsers.DeleteSelectedRows();
			if (gridUsers.SelectedRowsCount == 0)
			{
				// When nothing is left selected, the row that now has focus is selected so one row
				// stays selected.
				gridUsers.SelectRow(gridUsers.FocusedRowHandle);
			}
		}

		public void SetArchiveSelectionProperties(ADVANCED_DIALOG_STATE strctState, USER_LIST_ORIGIN eCurrListOrigin)
		{
			// override a configuration value
			if (!m_pAppearanceOptions.bShowGlobalUserListSelection)
			{
				// Archive selection is forced off when global list selection is not offered,
				// before the state reaches the dialog.
				strctState.bEnableArchiveSelection = false;
			}

			this.m_pAdvancedDialog.SetArchiveSelectionProperties(strctState);

			// Stored origin is the baseline that btnChangeUser_Click compares against.
			this.m_eUserListOrigin = eCurrListOrigin;
		}

		public UsersReadingGroupsBindingList DataSource
		{
			set
			{
				// Handlers are detached during binding so focus and check events do not fire while
				// the grids switch lists.
				this.unregister_events();
				// Indices remembered for the old list mean nothing in the new one.
				this.m_nSelectedDataSourceRowIndex = UNINITIALIZE_SELECTED_INDEX;
				gridControl1.DataSource = value;
				gridControl2.DataSource = value;
				this.register_events();

				// m_pDataSource is set after the grids are bound, so code that indexes it must not
				// run during binding.
				this.m_pDataSource = value;
				
				if (m_pAppearanceOptions.bShowSelectionBox)
				{
					// Filters gridSelected to rows whose Selected is true, so checking or
					// unchecking a row in gridUsers adds or removes it in the selection box.
					string sFilter = "([Selected] = true)";
					ColumnViewSelected.ActiveFilter.Add(gridSelected.Columns["Selected"],
						new DevExpress.XtraGrid.Columns.ColumnFilterInfo(sFilter, "")); 
				}
			}
		}

		private void gridUsers_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info = e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;
			
			if (info == null)
				return;

			// Only the IsUser grouping is relabeled: false becomes the reading-groups label, true
			// the users label.
			if (info.Column.FieldName == "IsUser")
			{
				bool bIsUser = Convert.ToBoolean(gridUsers.GetGroupRowValue(info.RowHandle));

				string sTexts = gridUsers.GetGroupSummaryText(info.RowHandle);

				string [] ch = sTexts.Split(',');

				string sPrev = LanguageSupport.Instance.GetGeneralString("assign_to_group_text_count");

				if (bIsUser == false)
				{
					info.GroupText = LanguageSupport.Instance.GetGeneralString("assign_to_group_text_reading_groups");
				}
				else
				{
					info.GroupText = LanguageSupport.Instance.GetGeneralString("assign_to_group_text_users");
				}
				
				return;
			}
		}

		public DevExpress.XtraGrid.Views.Base.ColumnView ColumnView
		{
			get 
			{
				// Returns null if gridControl1's main view is not a ColumnView.
				return this.gridControl1.MainView as DevExpress.XtraGrid.Views.Base.ColumnView;
			}
		}
		

		public USER_LIST_ORIGIN UserListOrigin
		{
			get { return m_eUserListOrigin; }
			set { m_eUserListOrigin = value; }
		}

		public DevExpress.XtraGrid.Views.Base.ColumnView ColumnViewSelected
		{
			get 
			{
				// gridSelected seen as a ColumnView, or null if the main view is of another kind.
				return this.gridControl2.MainView as DevExpress.XtraGrid.Views.Base.ColumnView;
			}
		}

		private int getClickedRow(DevExpress.XtraGrid.Views.Base.ColumnView view, Point pt)
		{
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = gridUsers.CalcHitInfo(pt);
			return hi.RowHandle;
		}

		private void sort_data(WND_BaseGridView pGrid)
		{
			// BeginSort and EndSort batch the change into one re-sort; finally makes EndSort run
			// even when the column lookup throws.
			pGrid.BeginSort();
			try
			{
				pGrid.ClearSorting();

				pGrid.Columns.ColumnByFieldName("DisplayedName").SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
			}
			finally
			{
				pGrid.EndSort();
			}
		}


		public string SelectionBoxTitle
		{
			set 
			{
				// value.ToString() throws when value is null.
				this.lblSelectionBoxTitle.Text = value.ToString();
			}
		}

		public ArrayList GroupsSelection
		{
			// Stores the reference, not a copy, so later edits to the caller's list show up here.
			set { m_aSelectedGroups = value; }
			get { return m_aSelectedGroups; }
		}

		public void GroupsList(ArrayList pList, ArrayList aSel)
		{
			// With group filtering off, the dialog's group section is hidden and the current
			// selection stays as it is.
			if (!m_pAppearanceOptions.bShowGroupFiltering)
			{
				m_pAdvancedDialog.GroupSelectionVisible = false;
				return;
			}

			// The same list object goes to this control and to the dialog.
			GroupsSelection = aSel;
			
			m_pAdvancedDialog.GroupsList = pList;
			m_pAdvancedDialog.GroupsSelection = aSel;
		}

		public string GetSelectedGroupsAsString()
		{
			string sSelected = "";
			// Joins with ", ": ["A","B"] gives "A, B"; an empty list gives "".
			for(int i=0; i<m_aSelectedGroups.Count; i++)
			{
				if (sSelected == "")
				{
					sSelected = m_aSelectedGroups[i].ToString();
				}
				else
				{
					sSelected = sSelected + ", " + m_aSelectedGroups[i].ToString();
				}
			}
			return sSelected;
		}

		public void ActivateFilter()
		{
			// Drops every earlier filter condition before the new GroupName filter is built.
			ColumnView.ActiveFilter.Clear();
			
			string sFilter = "";

			int nch = 0;
			for(int i=0; i < m_aSelectedGroups.Count; i++)
			{
				// Single quotes are doubled for the filter syntax: "Night's" becomes 'Night''s'.
				string sName = m_aSelectedGroups[i].ToString().Replace("'", "''");

				// Example: ["Cardio","Night's"] gives "([GroupName] = 'Cardio') OR ([GroupName] =
				// 'Night''s')", then the ##ReadingGroup## clause is appended when reading groups
				// are shown.
				if (nch == 0)
				{
					sFilter = "([GroupName] = '" + sName + "')";
				}
				else
				{
					sFilter += " OR ([GroupName] = '" + sName + "')";
				}
                nch++;
			}

			if (sFilter != "")
			{
                if (m_pAppearanceOptions.bShowReadingGroups)
                {
                    sFilter += " OR ([GroupName] = '##ReadingGroup##')";
                }
			}
			else
			{
				// With no groups chosen, the filter keeps rows with an empty GroupName when
				// reading groups are hidden, and only ##ReadingGroup## rows when they are shown.
				if (!m_pAppearanceOptions.bShowReadingGroups)
				{
					sFilter = "([GroupName] <> '##ReadingGroup##')";
                    sFilter += " AND (" + "[GroupName] = ''" + ")";
				}
				else
				{
					sFilter = "([GroupName] = '##ReadingGroup##')";
				}
			}

			// The criteria string is attached to the GroupName column of gridUsers.
			ColumnView.ActiveFilter.Add(gridUsers.Columns["GroupName"],
				new DevExpress.XtraGrid.Columns.ColumnFilterInfo(sFilter, ""));
		}

		//
		// Control's functions: 
		//
		private void chkAssign2_CheckedChanged(object sender, System.EventArgs e)
		{
			// Refreshing first lets the Selected filter drop a row that was just unchecked before
			// the focused values are read.
			if (gridControl2.DataSource != null)
			{
				gridControl2.RefreshDataSource();
			}
			
			object stAux = ColumnViewSelected.EditingValue;

			// Holds the IsUser value despite its name; the event gets its negation, true for a
			// reading-group row.
			bool bIsReadingGroup = Convert.ToBoolean(gridSelected.GetFocusedRowCellValue("IsUser"));

			if (SelectionGridUserChecked != null)
			{
				SelectionGridUserChecked(Convert.ToBoolean(stAux), !bIsReadingGroup);
			}

			// Runs the single-check and lock rules after the host has handled the event.
			update_multi_select_state();

			this.gridSelected.RefreshData();
 		}
		
		private void chkAssign_CheckedChanged(object sender, System.EventArgs e)
		{
			// Group rows and the auto-filter row share this editor and are ignored.
			if (gridUsers.IsDataRow(gridUsers.FocusedRowHandle) == false)
			{
				return;
			}

			// The multi-select rules run before UserChecked is raised, so the host sees the
			// updated lock checkbox.
			update_multi_select_state();

			object stAux = ColumnView.EditingValue;

			bool bIsReadingGroup = Convert.ToBoolean(gridUsers.GetFocusedRowCellValue("IsUser"));

			if (UserChecked != null)
			{
				UserChecked(Convert.ToBoolean(stAux), !bIsReadingGroup);
			}
		}

		private void gridUsers_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
		{
			// For the IsUser column, a true first value is reported as smaller, so user rows sort
			// ahead of reading-group rows; other pairs keep the default comparison.
			if (e.Column.FieldName == "IsUser")
			{
				bool b1 = Convert.ToBoolean(e.Value1);
				bool b2 = Convert.ToBoolean(e.Value2);

				if (b1)
				{
					e.Handled = true;
					e.Result = -1;
				}
			}
		}




		private void gridUsers_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			// Moving onto a group row or the filter row neither updates state nor raises
			// FocusRowChanged.
			if (gridUsers.IsDataRow(gridUsers.FocusedRowHandle) == false)
			{
				return;
			}

			update_multi_select_state();

			if (FocusRowChanged != null)
			{
				FocusRowChanged();
			}
		}
		

		private void gridSelected_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			// The guard tests gridUsers' focus, not gridSelected's.
			if (gridUsers.IsDataRow(gridUsers.FocusedRowHandle) == false)
			{
				return;
			}

        
			update_multi_select_state();

        
			if (SelectionGridFocusRowChanged != null)
			{
				SelectionGridFocusRowChanged();
			}

		}

		public System.Collections.ArrayList GetSelectedRecords()
		{
			ArrayList aSelectedRows = new ArrayList();

			GridColumn coli = gridSelected.Columns.ColumnByFieldName("Selected");

			int rowHandle;
			bool bValue;
			// Walks gridSelected by visible index and returns row handles, not list indices, of
			// rows whose Selected is true.
			for(int i=0; i<gridSelected.RowCount; i++)
			{
				rowHandle = gridSelected.GetVisibleRowHandle(i);
				bValue = Convert.ToBoolean(gridSelected.GetRowCellValue(rowHandle, coli));

				if (bValue)
				{
					aSelectedRows.Add(rowHandle);
				}
			}
			return aSelectedRows;
		}

		private void gridSelected_RowCountChanged(object sender, System.EventArgs e)
		{
			bool b = false;

			// Starts disabled and is enabled as soon as one visible checked row is found.
			btnClear.Enabled = false;
			ArrayList aSelectedRows = new ArrayList();

			GridColumn coli = gridSelected.Columns.ColumnByFieldName("Selected");

			int rowHandle;
			bool bValue;
			for(int i=0; i<gridSelected.RowCount; i++)
			{
				rowHandle = gridSelected.GetVisibleRowHandle(i);
				bValue = Convert.ToBoolean(gridSelected.GetRowCellValue(rowHandle, coli));

				if (bValue)
				{
					b = true;
					break;
				}
			}

			btnClear.Enabled = b;
		}

		private void btnClearSelection_Click(object sender, System.EventArgs e)
		{
			// Clears the flag on the list items directly; the refresh then makes the Selected
			// filter empty gridSelected.
			for(int i = 0; i < m_pDataSource.Count; i++)
			{
				if (m_pDataSource[i].Selected)
				{
					m_pDataSource[i].Selected = false;
				}
			}

			gridControl1.RefreshDataSource();
			gridControl2.RefreshDataSource();
		}

		public USER_LIST_ORIGIN GetSelectedUserListOrigin()
		{
			// Reads the dialog's current check state, not the stored m_eUserListOrigin.
			if (this.m_pAdvancedDialog.IsGlobalCheaked())
			{
				return USER_LIST_ORIGIN.GLOBAL_LIST;
			}

			return USER_LIST_ORIGIN.LOCAL_LIST;
		}
		
		
		private void btnCreateRG_Click(object sender, System.EventArgs e)
		{
			if (MenuClicked != null)
			{
				MenuClicked(gridUsers.GetFocusedDataSourceRowIndex(), USER_LIST_MENU_OPTIONS.CREATE_RG);
			}
		}

		private void btnChangeUser_Click(object sender, EventArgs e)
		{
			// Owning the dialog to the parent form keeps it above that form.
			m_pAdvancedDialog.Owner = this.ParentForm;

			// Nothing changes unless the dialog is accepted.
			if (m_pAdvancedDialog.ShowSetup(m_eUserListOrigin, m_aSelectedGroups))
			{
				// Without global selection, or with it unchecked, the new origin is LOCAL_LIST.
				USER_LIST_ORIGIN eNewOrigin = USER_LIST_ORIGIN.LOCAL_LIST;

				if (m_pAppearanceOptions.bShowGroupFiltering)
				{
					// The dialog's group list replaces the stored one only when group filtering is
					// enabled.
					this.m_aSelectedGroups = m_pAdvancedDialog.GroupsSelection;
				}

				if (m_pAppearanceOptions.bShowGlobalUserListSelection)
				{
					if (m_pAdvancedDialog.IsGlobalCheaked())
					{
						eNewOrigin = USER_LIST_ORIGIN.GLOBAL_LIST;
					}

					// Example: stored LOCAL_LIST, global box checked, so UserListChanged(groups,
					// GLOBAL_LIST) fires; with the same origin only GroupFilterChanged fires.
					if (this.m_eUserListOrigin != eNewOrigin)
					{
						m_eUserListOrigin = eNewOrigin;
						if (UserListChanged != null)
						{
							this.UserListChanged(m_aSelectedGroups, m_eUserListOrigin);
						}
					}
					else
					{
						if (this.GroupFilterChanged != null)
						{
							this.GroupFilterChanged(m_aSelectedGroups);
						}
					}
				}
				else
				{
					if (this.GroupFilterChanged != null)
					{
						this.GroupFilterChanged(m_aSelectedGroups);
					}
				}
			}
		}

		/// <summary>
		/// Walks gridSelected from the first visible row through GetNextVisibleRow until InvalidRowHandle,
		/// clears Selected, then refreshes both grids so the filter empties gridSelected.
		/// </summary>
		private void clear_selection()
		{
			// clear selected items in gridSelected
			ArrayList ch = new ArrayList();
			// List indices are collected before any value changes, because unchecking rows makes
			// the filter remove them and shifts the visible handles.
			int nch = gridSelected.GetVisibleRowHandle(0);
			if (gridSelected.IsValidRowHandle(nch))
			{
				ch.Add(gridSelected.GetDataSourceRowIndex(nch));
			}

			GridColumn coli = gridSelected.Columns.ColumnByFieldName("Selected");

			while(nch != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
			{
				nch = gridSelected.GetNextVisibleRow(nch);
				if (nch != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
				{
					ch.Add(gridSelected.GetDataSourceRowIndex(nch));
				}
			}

			for (int i=0; i < ch.Count; i++)
			{
				// Each index is turned back into a current handle; rows that no longer resolve to
				// a valid handle are skipped.
				int nHandle = gridSelected.GetRowHandle((int)ch[i]);
				if (gridSelected.IsValidRowHandle(nHandle))
				{
					// The grid cell and the list item are both set so the two grids agree before
					// the refresh.
					gridSelected.SetRowCellValue(nHandle, coli, false);

					this.m_pDataSource[(int)ch[i]].Selected = false;
				}
			}

			gridControl1.RefreshDataSource();
			gridControl2.RefreshDataSource();
		}
		
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			this.clear_selection();
		}
		
		public void SelectRowByDisplayedName(string sDisplayedName)
		{
			GridColumn col = this.ColumnView.Columns.ColumnByFieldName("DisplayedName");

			// Searches from row 0 for the first row whose displayed text matches; with no match,
			// selection and focus stay as they are.
			int nSelHandle = gridUsers.LocateByDisplayText(0, col, sDisplayedName);
			if (nSelHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
			{
				gridUsers.ClearSelection();
				gridUsers.SelectRange(nSelHandle, nSelHandle);
				gridUsers.FocusedRowHandle = nSelHandle;
			}
		}

		private void SetRowChecked(int dataSourceRowIndex, bool value)
		{
			GridColumn coli = gridUsers.Columns.ColumnByFieldName("Selected");
			// Converts the list index to gridUsers' row handle before writing the cell.
			int nVisibleHandle = gridUsers.GetRowHandle(dataSourceRowIndex);
			gridUsers.SetRowCellValue(nVisibleHandle, coli, value);

			m_pDataSource[dataSourceRowIndex].Selected = value;
			// Refreshing gridControl2 lets its Selected filter add or drop the row.
			gridControl2.RefreshDataSource();
		}

		private void update_multi_select_state()
		{
			// The lock decision below uses the checked rows as they were on entry, gathered before
			// any unchecking here.
			ArrayList ch = GetSelectedRecords();

			if (!m_pAppearanceOptions.bEnableMultiVM)
			{
				// Single-check rule: when multi-VM is off, a checked row is unchecked once focus
				// moves to another row.
				int nPrev = m_nSelectedDataSourceRowIndex;

				m_nSelectedDataSourceRowIndex = gridUsers.GetFocusedDataSourceRowIndex();

				// Example: row 3 checked and focused, the user moves to row 5, so nPrev is 3 and
				// the new index is 5; row 3 is still checked, so SetRowChecked(3, false) runs.
				if (nPrev >= 0 && nPrev != UNINITIALIZE_SELECTED_INDEX &&
					m_nSelectedDataSourceRowIndex != nPrev)
				{
					if (m_pDataSource[nPrev].Selected)
					{
						SetRowChecked(nPrev, false);
					}
				}
			}

			if (m_pAppearanceOptions.bShowLockStudyOption)
			{
				chkLock.Visible = true;

				// The lock box is usable only when exactly one row is checked; with none or
				// several it is unchecked and disabled.
				if (ch.Count > 1 || ch.Count == 0)
				{
					chkLock.Checked = false;
					chkLock.Enabled = false;
				}
				else
				{
					// ch[0] is a gridSelected row handle, so the IsUser lookup reads gridSelected.
					int nCount = Convert.ToInt32(ch[0]);
                   
					GridColumn coli = gridSelected.Columns.ColumnByFieldName("IsUser");
                   
					bool bValue = Convert.ToBoolean(gridSelected.GetRowCellValue(nCount, coli));
					// A single checked reading-group row also disables and unchecks the lock box.
					if (!bValue)
					{
						chkLock.Checked = false;
						chkLock.Enabled = false;
					}
					else
					{
						chkLock.Enabled = true;
					}
				}
			}
			else
			{
				chkLock.Visible = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{	
				// Disposes the designer's component container, which owns popupRG.
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer layout; colors, captions, texts and option flags set here are partly
		/// overwritten by init_i18n, Init and init_grid.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			popupRG = new System.Windows.Forms.ContextMenuStrip(components);
			mnuModify = new System.Windows.Forms.ToolStripMenuItem();
			mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			mnuCreate = new System.Windows.Forms.ToolStripMenuItem();
			pnlBottomBar = new System.Windows.Forms.Panel();
			chkLock = new System.Windows.Forms.CheckBox();
			chkNotAssigned = new System.Windows.Forms.CheckBox();
			pnlSelectionGrid = new System.Windows.Forms.Panel();
			gridControl2 = new DevExpress.XtraGrid.GridControl();
			gridSelected = new WND_BaseGridView();
			gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			chkAssign2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			panel2 = new System.Windows.Forms.Panel();
			btnClear = new DevComponents.DotNetBar.ButtonX();
			pnlListBar = new System.Windows.Forms.Panel();
			lblSelectionBoxTitle = new System.Windows.Forms.Label();
			panel3 = new System.Windows.Forms.Panel();
			gridControl1 = new DevExpress.XtraGrid.GridControl();
			gridUsers = new WND_BaseGridView();
			SelectedCol = new DevExpress.XtraGrid.Columns.GridColumn();
			chkAssign = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			AddToRG = new DevExpress.XtraGrid.Columns.GridColumn();
			DisplayedNameCol = new DevExpress.XtraGrid.Columns.GridColumn();
			GroupNameCol = new DevExpress.XtraGrid.Columns.GridColumn();
			LoginNameCol = new DevExpress.XtraGrid.Columns.GridColumn();
			IsUserCol = new DevExpress.XtraGrid.Columns.GridColumn();
			pnlRightContainer = new System.Windows.Forms.Panel();
			pnlRightBar = new System.Windows.Forms.Panel();
			btnChangeUserList = new DevComponents.DotNetBar.ButtonX();
			btnCreateRG = new DevComponents.DotNetBar.ButtonX();
			popupRG.SuspendLayout();
			pnlBottomBar.SuspendLayout();
			pnlSelectionGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)gridControl2).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridSelected).BeginInit();
			((System.ComponentModel.ISupportInitialize)chkAssign2).BeginInit();
			panel2.SuspendLayout();
			pnlListBar.SuspendLayout();
			panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridUsers).BeginInit();
			((System.ComponentModel.ISupportInitialize)chkAssign).BeginInit();
			pnlRightContainer.SuspendLayout();
			pnlRightBar.SuspendLayout();
			SuspendLayout();
			// 
			// popupRG
			// 
			popupRG.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuModify, mnuDelete, toolStripSeparator1, mnuCreate });
			popupRG.Name = "popupRG";
			popupRG.Size = new System.Drawing.Size(218, 76);
			// 
			// mnuModify
			// 
			mnuModify.Name = "mnuModify";
			mnuModify.Size = new System.Drawing.Size(217, 22);
			mnuModify.Text = "Modify Reading Group...";
			// 
			// mnuDelete
			// 
			mnuDelete.Name = "mnuDelete";
			mnuDelete.Size = new System.Drawing.Size(217, 22);
			mnuDelete.Text = "Delete Reading Group";
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(214, 6);
			// 
			// mnuCreate
			// 
			mnuCreate.Name = "mnuCreate";
			mnuCreate.Size = new System.Drawing.Size(217, 22);
			mnuCreate.Text = "Create New Reading Group...";
			// 
			// pnlBottomBar
			// 
			pnlBottomBar.Controls.Add(chkLock);
			pnlBottomBar.Controls.Add(chkNotAssigned);
			pnlBottomBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			pnlBottomBar.Location = new System.Drawing.Point(0, 397);
			pnlBottomBar.Margin = new System.Windows.Forms.Padding(0);
			pnlBottomBar.Name = "pnlBottomBar";
			pnlBottomBar.Size = new System.Drawing.Size(378, 25);
			pnlBottomBar.TabIndex = 67;
			// 
			// chkLock
			// 
			chkLock.AutoSize = true;
			chkLock.Location = new System.Drawing.Point(4, 4);
			chkLock.Margin = new System.Windows.Forms.Padding(0);
			chkLock.Name = "chkLock";
			chkLock.Size = new System.Drawing.Size(93, 20);
			chkLock.TabIndex = 11;
			chkLock.Text = "Lock Study";
			chkLock.UseVisualStyleBackColor = true;
			// 
			// chkNotAssigned
			// 
			chkNotAssigned.Anchor = System.Windows.Forms.AnchorStyles.Left;
			chkNotAssigned.AutoSize = true;
			chkNotAssigned.Location = new System.Drawing.Point(115, 4);
			chkNotAssigned.Margin = new System.Windows.Forms.Padding(0);
			chkNotAssigned.Name = "chkNotAssigned";
			chkNotAssigned.Size = new System.Drawing.Size(156, 20);
			chkNotAssigned.TabIndex = 3;
			chkNotAssigned.Text = "Not Assigned Studies";
			chkNotAssigned.UseVisualStyleBackColor = true;
			// 
			// pnlSelectionGrid
			// 
			pnlSelectionGrid.Controls.Add(gridControl2);
			pnlSelectionGrid.Controls.Add(panel2);
			pnlSelectionGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
			pnlSelectionGrid.Location = new System.Drawing.Point(0, 315);
			pnlSelectionGrid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			pnlSelectionGrid.Name = "pnlSelectionGrid";
			pnlSelectionGrid.Size = new System.Drawing.Size(378, 82);
			pnlSelectionGrid.TabIndex = 68;
			// 
			// gridControl2
			// 
			gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			gridControl2.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			gridControl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			gridControl2.Location = new System.Drawing.Point(0, 0);
			gridControl2.LookAndFeel.SkinName = "Blue";
			gridControl2.LookAndFeel.UseDefaultLookAndFeel = false;
			gridControl2.MainView = gridSelected;
			gridControl2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			gridControl2.Name = "gridControl2";
			gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { chkAssign2 });
			gridControl2.Size = new System.Drawing.Size(322, 82);
			gridControl2.TabIndex = 71;
			gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridSelected });
			// 
			// gridSelected
			// 
			gridSelected.ActiveColumn = null;
			gridSelected.Appearance.Empty.BackColor = Color.FromArgb(201, 211, 224);
			gridSelected.Appearance.Empty.BackColor2 = Color.FromArgb(201, 211, 224);
			gridSelected.Appearance.Empty.Options.UseBackColor = true;
			gridSelected.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			gridSelected.Appearance.HeaderPanel.Options.UseFont = true;
			gridSelected.Appearance.OddRow.BackColor = Color.FromArgb(201, 211, 224);
			gridSelected.Appearance.OddRow.ForeColor = Color.Black;
			gridSelected.Appearance.OddRow.Options.UseBackColor = true;
			gridSelected.Appearance.OddRow.Options.UseForeColor = true;
			gridSelected.Appearance.Row.BackColor = Color.FromArgb(201, 211, 224);
			gridSelected.Appearance.Row.BackColor2 = Color.FromArgb(201, 211, 224);
			gridSelected.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			gridSelected.Appearance.Row.Options.UseBackColor = true;
			gridSelected.Appearance.Row.Options.UseFont = true;
			gridSelected.Appearance.SelectedRow.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			gridSelected.Appearance.SelectedRow.Options.UseFont = true;
			gridSelected.Appearance.TopNewRow.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			gridSelected.Appearance.TopNewRow.Options.UseFont = true;
			gridSelected.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6 });
			gridSelected.GridControl = gridControl2;
			gridSelected.GroupCount = 1;
			gridSelected.Name = "gridSelected";
			gridSelected.OptionsBehavior.AllowIncrementalSearch = true;
			gridSelected.OptionsCustomization.AllowFilter = false;
			gridSelected.OptionsDetail.ShowDetailTabs = false;
			gridSelected.OptionsSelection.MultiSelect = true;
			gridSelected.OptionsSelection.UseIndicatorForSelection = false;
			gridSelected.OptionsView.EnableAppearanceEvenRow = true;
			gridSelected.OptionsView.EnableAppearanceOddRow = true;
			gridSelected.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
			gridSelected.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			gridSelected.OptionsView.ShowGroupPanel = false;
			gridSelected.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(gridColumn6, DevExpress.Data.ColumnSortOrder.Ascending) });
			// 
			// gridColumn1
			// 
			gridColumn1.ColumnEdit = chkAssign2;
			gridColumn1.FieldName = "Selected";
			gridColumn1.Name = "gridColumn1";
			gridColumn1.OptionsColumn.AllowMove = false;
			gridColumn1.OptionsColumn.AllowShowHide = false;
			gridColumn1.OptionsColumn.AllowSize = false;
			gridColumn1.OptionsColumn.FixedWidth = true;
			gridColumn1.OptionsColumn.ShowCaption = false;
			gridColumn1.OptionsColumn.ShowInCustomizationForm = false;
			gridColumn1.OptionsFilter.AllowFilter = false;
			gridColumn1.Visible = true;
			gridColumn1.VisibleIndex = 0;
			gridColumn1.Width = 38;
			// 
			// chkAssign2
			// 
			chkAssign2.AutoHeight = false;
			chkAssign2.Name = "chkAssign2";
			// 
			// gridColumn2
			// 
			gridColumn2.ColumnEdit = chkAssign2;
			gridColumn2.FieldName = "AddToRG";
			gridColumn2.Name = "gridColumn2";
			gridColumn2.OptionsColumn.AllowMove = false;
			gridColumn2.OptionsColumn.AllowShowHide = false;
			gridColumn2.OptionsColumn.AllowSize = false;
			gridColumn2.OptionsColumn.FixedWidth = true;
			gridColumn2.OptionsColumn.ShowCaption = false;
			gridColumn2.OptionsColumn.ShowInCustomizationForm = false;
			gridColumn2.OptionsFilter.AllowFilter = false;
			gridColumn2.Width = 25;
			// 
			// gridColumn3
			// 
			gridColumn3.Caption = "Name";
			gridColumn3.FieldName = "DisplayedName";
			gridColumn3.Name = "gridColumn3";
			gridColumn3.OptionsColumn.AllowEdit = false;
			gridColumn3.OptionsColumn.AllowMove = false;
			gridColumn3.OptionsColumn.AllowShowHide = false;
			gridColumn3.OptionsFilter.AllowFilter = false;
			gridColumn3.Visible = true;
			gridColumn3.VisibleIndex = 1;
			gridColumn3.Width = 362;
			// 
			// gridColumn4
			// 
			gridColumn4.Caption = "Group";
			gridColumn4.FieldName = "GroupName";
			gridColumn4.Name = "gridColumn4";
			gridColumn4.OptionsColumn.AllowEdit = false;
			gridColumn4.OptionsColumn.AllowMove = false;
			gridColumn4.OptionsColumn.AllowShowHide = false;
			gridColumn4.OptionsFilter.AllowFilter = false;
			gridColumn4.Width = 247;
			// 
			// gridColumn5
			// 
			gridColumn5.Caption = "Login Name";
			gridColumn5.FieldName = "LoginName";
			gridColumn5.Name = "gridColumn5";
			gridColumn5.OptionsColumn.AllowEdit = false;
			gridColumn5.OptionsColumn.AllowMove = false;
			gridColumn5.OptionsColumn.AllowShowHide = false;
			gridColumn5.OptionsFilter.AllowFilter = false;
			gridColumn5.Width = 120;
			// 
			// gridColumn6
			// 
			gridColumn6.Caption = "IsUser";
			gridColumn6.FieldName = "IsUser";
			gridColumn6.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Value;
			gridColumn6.Name = "gridColumn6";
			// 
			// panel2
			// 
			panel2.Controls.Add(btnClear);
			panel2.Dock = System.Windows.Forms.DockStyle.Right;
			panel2.Location = new System.Drawing.Point(322, 0);
			panel2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			panel2.Name = "panel2";
			panel2.Size = new System.Drawing.Size(56, 82);
			panel2.TabIndex = 69;
			// 
			// btnClear
			// 
			btnClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			btnClear.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			btnClear.ImageFixedSize = new Size(36, 36);
			btnClear.Location = new System.Drawing.Point(8, 0);
			btnClear.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			btnClear.Name = "btnClear";
			btnClear.Size = new System.Drawing.Size(39, 39);
			btnClear.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			btnClear.TabIndex = 69;
			btnClear.Tag = "assign2.clearselection";
			btnClear.Tooltip = "Clear Selection";
			// 
			// pnlListBar
			// 
			pnlListBar.Controls.Add(lblSelectionBoxTitle);
			pnlListBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			pnlListBar.Location = new System.Drawing.Point(0, 285);
			pnlListBar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			pnlListBar.Name = "pnlListBar";
			pnlListBar.Size = new System.Drawing.Size(378, 30);
			pnlListBar.TabIndex = 69;
			// 
			// lblSelectionBoxTitle
			// 
			lblSelectionBoxTitle.AutoSize = true;
			lblSelectionBoxTitle.Location = new System.Drawing.Point(4, 10);
			lblSelectionBoxTitle.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
			lblSelectionBoxTitle.Name = "lblSelectionBoxTitle";
			lblSelectionBoxTitle.Size = new System.Drawing.Size(88, 16);
			lblSelectionBoxTitle.TabIndex = 0;
			lblSelectionBoxTitle.Text = "Assigned To:";
			// 
			// panel3
			// 
			panel3.Controls.Add(gridControl1);
			panel3.Controls.Add(pnlRightContainer);
			panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			panel3.Location = new System.Drawing.Point(0, 0);
			panel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			panel3.Name = "panel3";
			panel3.Size = new System.Drawing.Size(378, 285);
			panel3.TabIndex = 70;
			// 
			// gridControl1
			// 
			gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			gridControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			gridControl1.Location = new System.Drawing.Point(0, 0);
			gridControl1.LookAndFeel.SkinName = "Blue";
			gridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			gridControl1.MainView = gridUsers;
			gridControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			gridControl1.Name = "gridControl1";
			gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { chkAssign });
			gridControl1.Size = new System.Drawing.Size(322, 285);
			gridControl1.TabIndex = 71;
			gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridUsers });
			// 
			// gridUsers
			// 
			gridUsers.ActiveColumn = null;
			gridUsers.Appearance.Empty.BackColor = Color.FromArgb(201, 211, 224);
			gridUsers.Appearance.Empty.BackColor2 = Color.FromArgb(201, 211, 224);
			gridUsers.Appearance.Empty.BorderColor = Color.FromArgb(201, 211, 224);
			gridUsers.Appearance.Empty.Options.UseBackColor = true;
			gridUsers.Appearance.Empty.Options.UseBorderColor = true;
			gridUsers.Appearance.EvenRow.BackColor = Color.White;
			gridUsers.Appearance.EvenRow.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			gridUsers.Appearance.EvenRow.ForeColor = Color.Black;
			gridUsers.Appearance.EvenRow.Options.UseBackColor = true;
			gridUsers.Appearance.EvenRow.Options.UseFont = true;
			gridUsers.Appearance.EvenRow.Options.UseForeColor = true;
			gridUsers.Appearance.GroupRow.BackColor = Color.Silver;
			gridUsers.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			gridUsers.Appearance.GroupRow.ForeColor = Color.DarkSlateGray;
			gridUsers.Appearance.GroupRow.Options.UseBackColor = true;
			gridUsers.Appearance.GroupRow.Options.UseFont = true;
			gridUsers.Appearance.GroupRow.Options.UseForeColor = true;
			gridUsers.Appearance.HeaderPanel.BackColor = Color.FromArgb(201, 211, 224);
			gridUsers.Appearance.HeaderPanel.BackColor2 = Color.FromArgb(201, 211, 224);
			gridUsers.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			gridUsers.Appearance.HeaderPanel.Options.UseBackColor = true;
			gridUsers.Appearance.HeaderPanel.Options.UseFont = true;
			gridUsers.Appearance.OddRow.BackColor = Color.FromArgb(201, 211, 224);
			gridUsers.Appearance.OddRow.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			gridUsers.Appearance.OddRow.ForeColor = Color.Black;
			gridUsers.Appearance.OddRow.Options.UseBackColor = true;
			gridUsers.Appearance.OddRow.Options.UseFont = true;
			gridUsers.Appearance.OddRow.Options.UseForeColor = true;
			gridUsers.Appearance.Row.BackColor = Color.FromArgb(201, 211, 224);
			gridUsers.Appearance.Row.BackColor2 = Color.FromArgb(201, 211, 224);
			gridUsers.Appearance.Row.BorderColor = Color.FromArgb(201, 211, 224);
			gridUsers.Appearance.Row.Options.UseBackColor = true;
			gridUsers.Appearance.Row.Options.UseBorderColor = true;
			gridUsers.Appearance.TopNewRow.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			gridUsers.Appearance.TopNewRow.Options.UseFont = true;
			gridUsers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { SelectedCol, AddToRG, DisplayedNameCol, GroupNameCol, LoginNameCol, IsUserCol });
			gridUsers.GridControl = gridControl1;
			gridUsers.GroupCount = 1;
			gridUsers.Name = "gridUsers";
			gridUsers.OptionsBehavior.AllowIncrementalSearch = true;
			gridUsers.OptionsSelection.MultiSelect = true;
			gridUsers.OptionsSelection.UseIndicatorForSelection = false;
			gridUsers.OptionsView.EnableAppearanceEvenRow = true;
			gridUsers.OptionsView.EnableAppearanceOddRow = true;
			gridUsers.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
			gridUsers.OptionsView.ShowAutoFilterRow = true;
			gridUsers.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			gridUsers.OptionsView.ShowGroupPanel = false;
			gridUsers.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(IsUserCol, DevExpress.Data.ColumnSortOrder.Ascending) });
			// 
			// SelectedCol
			// 
			SelectedCol.ColumnEdit = chkAssign;
			SelectedCol.FieldName = "Selected";
			SelectedCol.Name = "SelectedCol";
			SelectedCol.OptionsColumn.AllowMove = false;
			SelectedCol.OptionsColumn.AllowShowHide = false;
			SelectedCol.OptionsColumn.AllowSize = false;
			SelectedCol.OptionsColumn.FixedWidth = true;
			SelectedCol.OptionsColumn.ShowCaption = false;
			SelectedCol.OptionsColumn.ShowInCustomizationForm = false;
			SelectedCol.OptionsFilter.AllowFilter = false;
			SelectedCol.Visible = true;
			SelectedCol.VisibleIndex = 0;
			SelectedCol.Width = 25;
			// 
			// chkAssign
			// 
			chkAssign.AutoHeight = false;
			chkAssign.Name = "chkAssign";
			chkAssign.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			// 
			// AddToRG
			// 
			AddToRG.ColumnEdit = chkAssign;
			AddToRG.FieldName = "AddToRG";
			AddToRG.Name = "AddToRG";
			AddToRG.OptionsColumn.AllowMove = false;
			AddToRG.OptionsColumn.AllowShowHide = false;
			AddToRG.OptionsColumn.AllowSize = false;
			AddToRG.OptionsColumn.FixedWidth = true;
			AddToRG.OptionsColumn.ShowCaption = false;
			AddToRG.OptionsColumn.ShowInCustomizationForm = false;
			AddToRG.OptionsFilter.AllowFilter = false;
			AddToRG.Visible = true;
			AddToRG.VisibleIndex = 1;
			AddToRG.Width = 25;
			// 
			// DisplayedNameCol
			// 
			DisplayedNameCol.Caption = "Name";
			DisplayedNameCol.FieldName = "DisplayedName";
			DisplayedNameCol.Name = "DisplayedNameCol";
			DisplayedNameCol.OptionsColumn.AllowEdit = false;
			DisplayedNameCol.OptionsColumn.AllowMove = false;
			DisplayedNameCol.OptionsColumn.AllowShowHide = false;
			DisplayedNameCol.OptionsFilter.AllowFilter = false;
			DisplayedNameCol.Visible = true;
			DisplayedNameCol.VisibleIndex = 2;
			DisplayedNameCol.Width = 229;
			// 
			// GroupNameCol
			// 
			GroupNameCol.Caption = "Group";
			GroupNameCol.FieldName = "GroupName";
			GroupNameCol.Name = "GroupNameCol";
			GroupNameCol.OptionsColumn.AllowEdit = false;
			GroupNameCol.OptionsColumn.AllowMove = false;
			GroupNameCol.OptionsColumn.AllowShowHide = false;
			GroupNameCol.OptionsFilter.AllowFilter = false;
			GroupNameCol.Width = 247;
			// 
			// LoginNameCol
			// 
			LoginNameCol.Caption = "Login Name";
			LoginNameCol.FieldName = "LoginName";
			LoginNameCol.Name = "LoginNameCol";
			LoginNameCol.OptionsColumn.AllowEdit = false;
			LoginNameCol.OptionsColumn.AllowMove = false;
			LoginNameCol.OptionsColumn.AllowShowHide = false;
			LoginNameCol.OptionsFilter.AllowFilter = false;
			LoginNameCol.Visible = true;
			LoginNameCol.VisibleIndex = 3;
			LoginNameCol.Width = 120;
			// 
			// IsUserCol
			// 
			IsUserCol.Caption = "IsUser";
			IsUserCol.FieldName = "IsUser";
			IsUserCol.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Value;
			IsUserCol.Name = "IsUserCol";
			// 
			// pnlRightContainer
			// 
			pnlRightContainer.Controls.Add(pnlRightBar);
			pnlRightContainer.Dock = System.Windows.Forms.DockStyle.Right;
			pnlRightContainer.Location = new System.Drawing.Point(322, 0);
			pnlRightContainer.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			pnlRightContainer.Name = "pnlRightContainer";
			pnlRightContainer.Size = new System.Drawing.Size(56, 285);
			pnlRightContainer.TabIndex = 69;
			// 
			// pnlRightBar
			// 
			pnlRightBar.Controls.Add(btnChangeUserList);
			pnlRightBar.Controls.Add(btnCreateRG);
			pnlRightBar.Dock = System.Windows.Forms.DockStyle.Top;
			pnlRightBar.Location = new System.Drawing.Point(0, 0);
			pnlRightBar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			pnlRightBar.Name = "pnlRightBar";
			pnlRightBar.Size = new System.Drawing.Size(56, 92);
			pnlRightBar.TabIndex = 15;
			// 
			// btnChangeUserList
			// 
			btnChangeUserList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			btnChangeUserList.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			btnChangeUserList.ImageFixedSize = new Size(36, 36);
			btnChangeUserList.Location = new System.Drawing.Point(8, 2);
			btnChangeUserList.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			btnChangeUserList.Name = "btnChangeUserList";
			btnChangeUserList.Size = new System.Drawing.Size(39, 39);
			btnChangeUserList.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			btnChangeUserList.TabIndex = 16;
			btnChangeUserList.Tag = "assign2.selectuserdirectory";
			btnChangeUserList.Tooltip = "Change User List...";
			// 
			// btnCreateRG
			// 
			btnCreateRG.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			btnCreateRG.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			btnCreateRG.ImageFixedSize = new Size(36, 36);
			btnCreateRG.Location = new System.Drawing.Point(8, 45);
			btnCreateRG.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			btnCreateRG.Name = "btnCreateRG";
			btnCreateRG.Size = new System.Drawing.Size(39, 39);
			btnCreateRG.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			btnCreateRG.TabIndex = 15;
			btnCreateRG.Tag = "assign2.createreadingteam";
			btnCreateRG.Tooltip = "Create Reading Group...";
			// 
			// TALREDEX_UsersListCtl
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(panel3);
			Controls.Add(pnlListBar);
			Controls.Add(pnlSelectionGrid);
			Controls.Add(pnlBottomBar);
			Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			Name = "TALREDEX_UsersListCtl";
			Size = new System.Drawing.Size(378, 422);
			popupRG.ResumeLayout(false);
			pnlBottomBar.ResumeLayout(false);
			pnlBottomBar.PerformLayout();
			pnlSelectionGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)gridControl2).EndInit();
			((System.ComponentModel.ISupportInitialize)gridSelected).EndInit();
			((System.ComponentModel.ISupportInitialize)chkAssign2).EndInit();
			panel2.ResumeLayout(false);
			pnlListBar.ResumeLayout(false);
			pnlListBar.PerformLayout();
			panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
			((System.ComponentModel.ISupportInitialize)gridUsers).EndInit();
			((System.ComponentModel.ISupportInitialize)chkAssign).EndInit();
			pnlRightContainer.ResumeLayout(false);
			pnlRightBar.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Container passed to popupRG; disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenuStrip popupRG;
		private System.Windows.Forms.ToolStripMenuItem mnuDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.Panel pnlBottomBar;
		private System.Windows.Forms.CheckBox chkLock;
		private System.Windows.Forms.CheckBox chkNotAssigned;
		private System.Windows.Forms.Panel pnlSelectionGrid;
		/// <summary>
		/// Public, so hosts can reach the selection-box grid directly.
		/// </summary>
		public DevExpress.XtraGrid.GridControl gridControl2;
		public WND_BaseGridView gridSelected;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		/// <summary>
		/// Shared by the Selected and AddToRG columns of gridSelected, so its handlers fire for
		/// both.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkAssign2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;  
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private System.Windows.Forms.Panel panel2;
		private DevComponents.DotNetBar.ButtonX btnClear;
		private System.Windows.Forms.Panel pnlListBar;
		private System.Windows.Forms.Label lblSelectionBoxTitle;
		private System.Windows.Forms.Panel panel3;
		public DevExpress.XtraGrid.GridControl gridControl1;
		/// <summary>
		/// Public; its handlers are attached and detached through register_events and
		/// unregister_events.
		/// </summary>
		public WND_BaseGridView gridUsers;
		private DevExpress.XtraGrid.Columns.GridColumn SelectedCol;
		/// <summary>
		/// Shared by the Selected and AddToRG columns of gridUsers, so chkAssign_CheckedChanged and
		/// chkAssign_EditValueChanged fire for either column.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkAssign;
		private DevExpress.XtraGrid.Columns.GridColumn AddToRG;
		private DevExpress.XtraGrid.Columns.GridColumn DisplayedNameCol;
		private DevExpress.XtraGrid.Columns.GridColumn GroupNameCol;
		private DevExpress.XtraGrid.Columns.GridColumn LoginNameCol;
        private DevExpress.XtraGrid.Columns.GridColumn IsUserCol;
		private System.Windows.Forms.Panel pnlRightContainer;
		private System.Windows.Forms.ToolStripMenuItem mnuModify;
		private System.Windows.Forms.ToolStripMenuItem mnuCreate;
		private System.Windows.Forms.Panel pnlRightBar;
		private DevComponents.DotNetBar.ButtonX btnChangeUserList;
		private DevComponents.DotNetBar.ButtonX btnCreateRG;
    }
}
