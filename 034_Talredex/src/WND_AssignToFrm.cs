using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infra;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;


namespace Talredex
{
    /// <summary>
    /// Modal dialog that picks users or reading groups for assignment, or for filtering by
    /// assignee. The instance is reused across openings: OK and Cancel only hide it, and the
    /// per-mode user list origins are kept between calls.
    /// </summary>
    public class WND_AssignToFrm : WND_BaseForm
	{
        
       
        const int ASSIGN_TO_FIELD_LIMIT_IN_CHARS = 300;
        /// <summary>
        /// Unused here. The mode field uses WND_ASSIGN_TO_NOT_INITIALIZE as its "never shown"
        /// marker.
        /// </summary>
        private const int UNINITIALIZE_SELECTED_INDEX = -9999;

        private ASSIGN_TO_MODES m_eDialogMode;           
        private WND_ReadingGroupSetupFrm m_pReadingGroupSetupForm;
        private UsersReadingGroupsBindingList m_pDataSource = new UsersReadingGroupsBindingList();
        private TALREDEX_UsersListCtl m_pAssignToUserControl;         
        private long m_lDialogResult;                   
        private WND_IAssignToInterface m_pAssignToInterface;    
        private bool m_bReadingGroupSupportted;
        private string m_sWndCaption;
        private ArrayList m_aSelectedSecmGroups;
        
        private bool m_bInitialized;        
                
        
        /// <summary>
        /// Indexed by (int)ARCHIVE_TYPE. The array has two slots, so ARCHIVE_TYPE values must stay
        /// 0 and 1.
        /// </summary>
        private USER_LIST_ORIGIN[] m_eUserListOriginPerArchive = new USER_LIST_ORIGIN[2];
        private ARCHIVE_TYPE m_eCurrAssignToArchive;
        /// <summary>
        /// Indexed by (int)ASSIGN_TO_MODES. The array has four slots, so every mode used as an
        /// index must map to 0..3. WND_ASSIGN_TO_NOT_INITIALIZE must never be used as an index.
        /// </summary>
        private USER_LIST_ORIGIN[] m_eCurrentUserListOrigin = new USER_LIST_ORIGIN[4];

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDialogHeader;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;

        
        
		public WND_AssignToFrm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // The ordering of InitUI and the rest of the construction is deliberate.
            // UIFactorChanged measures lblDialogHeader, and panel1 must already exist before the
            // user control is docked into it.
            InitUI();

            m_eDialogMode = ASSIGN_TO_MODES.WND_ASSIGN_TO_NOT_INITIALIZE;
            m_pAssignToUserControl = new TALREDEX_UsersListCtl();
            m_pAssignToUserControl.GridDoubleClicked += new TALREDEX_UsersListCtl.GridDoubleClickHandler(m_pGridControl_GridDoubleClicked);
            m_pAssignToUserControl.MenuClicked += new TALREDEX_UsersListCtl.MenuClickHandler(m_pGridControl_MenuClicked);
            m_pAssignToUserControl.DeleteKeyPressed += new TALREDEX_UsersListCtl.DeleteKeyPressedHandler(m_pGridControl_DeleteKeyPressed);
            m_pAssignToUserControl.UserListChanged += new TALREDEX_UsersListCtl.UserListChangedHandler(m_pAssignToUserControl_UserListChanged);
            m_pAssignToUserControl.GroupFilterChanged += new TALREDEX_UsersListCtl.GroupFilterChangedHandler(m_pAssignToUserControl_GroupFilterChanged);

            // One setup form is created and owned for the dialog's lifetime. It is reinitialised
            // through Init before each create or modify.
            m_pReadingGroupSetupForm = new WND_ReadingGroupSetupFrm();
            m_pReadingGroupSetupForm.Owner = this;

            
            this.panel1.Controls.Add(m_pAssignToUserControl);
            m_pAssignToUserControl.Dock = DockStyle.Fill;
            m_pAssignToUserControl.Visible = true;
            
            m_aSelectedSecmGroups = new ArrayList();

            
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            
            this.init_i18n();
            
            
            // The form starts on the local archive. The global archive slot stays NOT_INITIALIZED
            // until it is first opened from the global archive, and load_user_list uses that state
            // to pick the startup tab.
            m_eCurrAssignToArchive = ARCHIVE_TYPE.LOCAL_AR;

            this.m_eCurrentUserListOrigin[(int)ASSIGN_TO_MODES.WND_ASSIGN_TO_STUDIES] = USER_LIST_ORIGIN.LOCAL_LIST;            
            this.m_eCurrentUserListOrigin[(int)ASSIGN_TO_MODES.WND_ASSIGN_TO_FILTER_MODE] = USER_LIST_ORIGIN.LOCAL_LIST;
            this.m_eCurrentUserListOrigin[(int)ASSIGN_TO_MODES.WND_ASSIGN_TO_ALL_SESSIONS] = USER_LIST_ORIGIN.LOCAL_LIST;
            this.m_eCurrentUserListOrigin[(int)ASSIGN_TO_MODES.WND_ASSIGN_TO_STUDY_SESSION] = USER_LIST_ORIGIN.LOCAL_LIST;

            this.m_eUserListOriginPerArchive[(int)ARCHIVE_TYPE.LOCAL_AR] = USER_LIST_ORIGIN.LOCAL_LIST;
            this.m_eUserListOriginPerArchive[(int)ARCHIVE_TYPE.GLOBAL_AR] = USER_LIST_ORIGIN.NOT_INITIALIZED;
            

            // TopMost keeps the modal dialog above the workstation windows that open it.
            this.TopMost = true;
		}


      


       
        /// <summary>
        /// The ArrayList argument is ignored. The filter and caption are rebuilt from the control's
        /// own current selection.
        /// </summary>
        private void m_pAssignToUserControl_GroupFilterChanged(System.Collections.ArrayList aGroups)
        {
            m_pAssignToUserControl.ActivateFilter();

            set_window_caption(m_pAssignToUserControl.GetSelectedGroupsAsString(), 
                               m_pAssignToUserControl.UserListOrigin);
        }
        


        private void init_i18n()
        {            
            this.btnCancel.Text = LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_cancel_button");
            this.btnOK.Text = LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_ok_button");
        }
        #region InitUI
        /// <summary>
        /// The header label grows to two text lines when the measured text is wider than the form.
        /// The panel is then moved down so it stays 5 pixels below the header.
        /// </summary>
        protected override void UIFactorChanged(float nFontSize, string sName,
                                            UPLib.MONITOR_RESOLUTION eNewRes, double nCurrFactor, double nOldFactor, int nMonitor)
        {
            Size sz = TextRenderer.MeasureText(this.lblDialogHeader.Text, m_pMyAppearanceProperties.CurrFont);
            // Example: if the text measures 500 px on a 395 px wide form with a line height of 16,
            // the header height becomes 16*2+4 = 36. Text wider than two form widths still gets
            // only two lines.
            if (sz.Width > this.Width)
            {
                this.lblDialogHeader.Size = new Size(this.lblDialogHeader.Width, sz.Height * 2 + 4);
            }
            else
            {
                this.lblDialogHeader.Size = new Size(this.lblDialogHeader.Width, sz.Height + 4);
            }

            panel1.Location = new Point(lblDialogHeader.Left, lblDialogHeader.Top + lblDialogHeader.Height + 5);

            // remember current location is before changes...
            CenterForm(System.Windows.Forms.Cursor.Position);
        }
        #endregion
        
        /// <summary>
        /// Builds the caption as "&lt;mode caption&gt; - &lt;archive&gt;", followed by either the
        /// selected groups or a localized "no groups" suffix. Any origin other than GLOBAL_LIST is
        /// shown as local.
        /// </summary>
        private void set_window_caption(string sGroups, USER_LIST_ORIGIN eUSerListOrigin)
        {
            if (eUSerListOrigin == USER_LIST_ORIGIN.GLOBAL_LIST)
            {
                this.Text = m_sWndCaption + " - " + LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_global_archive");
            }
            else
            {
                this.Text = m_sWndCaption + " - " + LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_local_archive");
            }

            if (sGroups == "")
            {
                this.Text += ". " + LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_no_groups");
            }
            else
            {
                this.Text += " " + sGroups;
            }            
        }


        /// <summary>
        /// Session modes reload with lChangeAEUserList 0, and study and filter modes reload with 1.
        /// This matches the values load_user_list passes for the same modes.
        /// </summary>
        private void m_pAssignToUserControl_UserListChanged(ArrayList aGroups, USER_LIST_ORIGIN eUSerListOrigin)
        {
            if ((m_eDialogMode == ASSIGN_TO_MODES.WND_ASSIGN_TO_ALL_SESSIONS) || (m_eDialogMode == ASSIGN_TO_MODES.WND_ASSIGN_TO_STUDY_SESSION))
            {
                change_user_list_origin(m_eDialogMode, eUSerListOrigin, 0);                
            }            
            else
            {
                change_user_list_origin(m_eDialogMode, eUSerListOrigin, 1);
            }            
        }


        /// <summary>
        /// When aList is null, both lists are fetched from the interface. Otherwise the caller's
        /// lists are used as given. The same list objects are shared by the user control and the
        /// setup form.
        /// </summary>
        private void fill_security_group_list(USER_LIST_ORIGIN eOrigin, System.Collections.ArrayList aList, System.Collections.ArrayList pDefaultSelectedGroups)
        {
            // update the users list if the given array is null
            if (aList == null)
            {
                aList = new System.Collections.ArrayList();
                pDefaultSelectedGroups = new System.Collections.ArrayList();

                m_pAssignToInterface.GetGroupsList(eOrigin, ref aList, ref pDefaultSelectedGroups);
            }

            m_pAssignToUserControl.GroupsList(aList, pDefaultSelectedGroups);
            m_pReadingGroupSetupForm.GroupsList(aList, pDefaultSelectedGroups);
            // load groups filtering
            m_pAssignToUserControl.ActivateFilter();
        }


        /// <summary>
        /// The grid is reconfigured on every call. The security groups are fetched on the first
        /// call, and again after change_user_list_origin clears m_bInitialized for a new origin.
        /// </summary>
        public void Init(USER_LIST_ORIGIN eOrigin, long lReadingGroupSupportted, long lAllowValueMultiplicity, long lSupportsGlobalServer)
        {
            init_grid(lReadingGroupSupportted, lAllowValueMultiplicity, lSupportsGlobalServer);

            if (m_bInitialized == false)
            {
                System.Collections.ArrayList pUsersList = new System.Collections.ArrayList();
                System.Collections.ArrayList pDefaultSelectedGroups = new System.Collections.ArrayList();
                
                m_pAssignToInterface.GetGroupsList(eOrigin, ref pUsersList, ref pDefaultSelectedGroups);

                // Passing a non-null list here skips the second fetch inside
                // fill_security_group_list.
                fill_security_group_list(eOrigin, pUsersList, pDefaultSelectedGroups);
            }

            m_bInitialized = true;
        }


        public void ClearAll()
        {
            m_pAssignToUserControl.ClearAll();
            m_pReadingGroupSetupForm.ClearAll();
        }


        /// <summary>
        /// The long flags are treated as booleans: zero is false and any nonzero value is true. Row
        /// multi-select is always off. Selection is made through the selection box.
        /// </summary>
        private void init_grid(long lReadingGroupSupportted, long lAllowValueMultiplicity, long lSupportsGlobalServer)
        {
            AppearanceOptions pAppOptions = new AppearanceOptions();            
            pAppOptions.bAssignToColumn = true;
            pAppOptions.bEnableRowMultiSelect = false;
            pAppOptions.bShowGroupFiltering = true;
            pAppOptions.bShowAddToRGColumn = false;
            pAppOptions.bShowReadingGroups = Convert.ToBoolean(lReadingGroupSupportted);
            pAppOptions.bShowSelectionBox = true;            
            pAppOptions.bShowGlobalUserListSelection = Convert.ToBoolean(lSupportsGlobalServer);
            pAppOptions.bShowNotAssigned = true;
            pAppOptions.bShowLockStudyOption = false;
            pAppOptions.bEnableMultiVM = Convert.ToBoolean(lAllowValueMultiplicity);            
            pAppOptions.bShowCreateRG = Convert.ToBoolean(lReadingGroupSupportted);
            
            Log.Debug(PackageID.WND, "ReadingGroupSupportted=" + pAppOptions.bShowCreateRG.ToString());
            
            m_pAssignToUserControl.Init(pAppOptions);            
        }

       
        /// <summary>
        /// set the default text
        /// </summary>
        /// <param name="eCurrMode"></param>
        private void set_form_titles(ASSIGN_TO_MODES eCurrMode)
        {
            // Titles are rewritten only on the first show or when the mode differs from the last
            // shown mode. The second operand of the OR reduces to m_eDialogMode != eCurrMode.
            if ((m_eDialogMode == ASSIGN_TO_MODES.WND_ASSIGN_TO_NOT_INITIALIZE) ||
                ((m_eDialogMode != ASSIGN_TO_MODES.WND_ASSIGN_TO_NOT_INITIALIZE) && (m_eDialogMode != eCurrMode)))
            {

                if (eCurrMode == ASSIGN_TO_MODES.WND_ASSIGN_TO_FILTER_MODE)
                {
                    m_pAssignToUserControl.SelectionBoxTitle = LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_filter_selection_box_title");

                    m_sWndCaption = LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_filter_wnd_caption");
                    lblDialogHeader.Text = LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_filter_wnd_header");
                }
                else if (eCurrMode == ASSIGN_TO_MODES.WND_ASSIGN_TO_STUDIES)
                {
                    lblDialogHeader.Text = LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_dialog_header");
                    m_sWndCaption = LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_wnd_caption");
                    m_pAssignToUserControl.SelectionBoxTitle = LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_selection_box_title");
                }
                else if (eCurrMode == ASSIGN_TO_MODES.WND_ASSIGN_TO_ALL_SESSIONS)
                {
                    lblDialogHeader.Text = LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_all_sessions_header");
                    m_sWndCaption = LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_wnd_caption");
                    m_pAssignToUserControl.SelectionBoxTitle = LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_selection_box_title");
                }
                else if (eCurrMode == ASSIGN_TO_MODES.WND_ASSIGN_TO_STUDY_SESSION)
                {
                    lblDialogHeader.Text = LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_study_session_header");
                    m_sWndCaption = LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_curr_study_session_wnd_caption");
                    m_pAssignToUserControl.SelectionBoxTitle = LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_selection_box_title");
                }

                
                // The caption set here is provisional. ShowAssignToFrm overwrites it through
                // set_window_caption before the dialog appears.
                this.Text = m_sWndCaption;
            }
        }


        /// <summary>
        /// Studies and filter mode share one origin slot, so switching either one switches both.
        /// The per-archive memory is updated only for non-session modes, so session modes never
        /// change which list an archive reopens with.
        /// </summary>
        private void change_user_list_origin(ASSIGN_TO_MODES eMode, USER_LIST_ORIGIN eUSerListOrigin, long lChangeAEUserList)
        {                           
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			                        
            if ((eMode == ASSIGN_TO_MODES.WND_ASSIGN_TO_STUDIES) || (eMode == ASSIGN_TO_MODES.WND_ASSIGN_TO_FILTER_MODE))
            {
                m_eCurrentUserListOrigin[(int)ASSIGN_TO_MODES.WND_ASSIGN_TO_STUDIES] = eUSerListOrigin;
                m_eCurrentUserListOrigin[(int)ASSIGN_TO_MODES.WND_ASSIGN_TO_FILTER_MODE] = eUSerListOrigin;                
            }
            else
            {
                m_eCurrentUserListOrigin[(int)eMode] = eUSerListOrigin;
            }

            if ((eMode != ASSIGN_TO_MODES.WND_ASSIGN_TO_ALL_SESSIONS) && (eMode != ASSIGN_TO_MODES.WND_ASSIGN_TO_STUDY_SESSION))
            {
                m_eUserListOriginPerArchive[(int)m_eCurrAssignToArchive] = eUSerListOrigin;
            }
                        
            // Everything is cleared before the new list is loaded. The caption uses the groups
            // that are still selected after the clear.
            this.ClearAll();
            set_window_caption(m_pAssignToUserControl.GetSelectedGroupsAsString(), eUSerListOrigin);

            // The data source has to be replaced before Init, because Init's grid setup and group
            // load act on the newly loaded list.
            this.DataSource = m_pAssignToInterface.LoadUserList(eUSerListOrigin, lChangeAEUserList);
            m_bInitialized = false;
            this.Init(eUSerListOrigin, Convert.ToInt32(m_pAssignToInterface.IsSupporttingReadingGroups()), Convert.ToInt32(m_pAssignToInterface.IsSupporttingVM()), Convert.ToInt32(m_pAssignToInterface.IsSupporttingGlobalServer()));
            
            m_pAssignToUserControl.ActivateFilter();           
            
            
			// The cursor is restored only on normal return. An exception from the interface calls
			// would leave the wait cursor set.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;		            
        }


        /// <summary>
        /// Forces studies mode with the local list and reloads it immediately, whatever mode was
        /// active before.
        /// </summary>
        public void Reset()
        {
            m_eDialogMode = ASSIGN_TO_MODES.WND_ASSIGN_TO_STUDIES;
            change_user_list_origin(m_eDialogMode, USER_LIST_ORIGIN.LOCAL_LIST, 1);
        }


        /// <summary>
        /// Reloads only when the origin would actually change, to avoid refetching on every
        /// opening. On the very first show (ePrevMode not initialized), the session and local
        /// branches load nothing here.
        /// </summary>
        private void load_user_list(ASSIGN_TO_MODES ePrevMode, ASSIGN_TO_MODES eNewMode, long lOpenedFromGlobalArchive, long lGlobalVersionBefore11_3_1_2)
        {
            // ignore the selected archive origin
            if (eNewMode == ASSIGN_TO_MODES.WND_ASSIGN_TO_ALL_SESSIONS || eNewMode == ASSIGN_TO_MODES.WND_ASSIGN_TO_STUDY_SESSION)
            {
                // NOTE: in order not to load the list from the archive every time 
                // the user open the wnd assign to dialog from the user sessions, check first if the mode has been changed
                if (ePrevMode != ASSIGN_TO_MODES.WND_ASSIGN_TO_NOT_INITIALIZE && this.m_eCurrentUserListOrigin[(int)ePrevMode] != this.m_eCurrentUserListOrigin[(int)eNewMode])
                {
                    change_user_list_origin(eNewMode, this.m_eCurrentUserListOrigin[(int)eNewMode], 0);
                }
            }
            else
            {
                if (lOpenedFromGlobalArchive == 1)
                {
                    m_eCurrAssignToArchive = ARCHIVE_TYPE.GLOBAL_AR;

                    // check if the global archive user list is used for the first time
                    if (m_eUserListOriginPerArchive[(int)ARCHIVE_TYPE.GLOBAL_AR] == USER_LIST_ORIGIN.NOT_INITIALIZED)
                    {
                        USER_LIST_ORIGIN eStartupTab = USER_LIST_ORIGIN.GLOBAL_LIST;
                        // An older global server cannot supply a global user list, so the first
                        // global opening starts on the local list.
                        if (lGlobalVersionBefore11_3_1_2 == 1)
                        {
                            eStartupTab = USER_LIST_ORIGIN.LOCAL_LIST;
                        }

                        change_user_list_origin(eNewMode, eStartupTab, 1);
                    }
                    else
                    {
                        // reload only if the origin differs from the last origin used
                        if (this.m_eCurrentUserListOrigin[(int)ePrevMode] != this.m_eUserListOriginPerArchive[(int)ARCHIVE_TYPE.GLOBAL_AR])
                        {
                            change_user_list_origin(eNewMode, this.m_eUserListOriginPerArchive[(int)ARCHIVE_TYPE.GLOBAL_AR], 1);
                        }
                    }
                    
                }
                else
                {
                    m_eCurrAssignToArchive = ARCHIVE_TYPE.LOCAL_AR;

                    // NOTE: in order not to load the list from the archive every time 
                    // the user open the wnd assign to dialog from the user sessions, check first if the mode has been changed
                    if (ePrevMode != ASSIGN_TO_MODES.WND_ASSIGN_TO_NOT_INITIALIZE && this.m_eCurrentUserListOrigin[(int)ePrevMode] != this.m_eUserListOriginPerArchive[(int)ARCHIVE_TYPE.LOCAL_AR])
                    {
                        change_user_list_origin(eNewMode, this.m_eUserListOriginPerArchive[(int)ARCHIVE_TYPE.LOCAL_AR], 1);
                    }
                }
            }            
        }


        

        /// <summary>
        /// Shows the dialog modally and returns 1 for OK or 0 for Cancel or close. The order
        /// matters: load_user_list still reads the previous mode, and m_eDialogMode is only updated
        /// after it.
        /// </summary>
        public long ShowAssignToFrm(ASSIGN_TO_MODES eNewMode, string sAlreadyAssignedTo, long lOpenedFromGlobal, long lGlobalVersionBefore11_3_1_2)
        {
            set_form_titles(eNewMode);
            CenterForm(System.Windows.Forms.Cursor.Position);
            // get current mode archive
            ARCHIVE_TYPE eCurrArchive = ARCHIVE_TYPE.LOCAL_AR;
            if (lOpenedFromGlobal == 1)
            {
                eCurrArchive = ARCHIVE_TYPE.GLOBAL_AR;
            }

           // The archive flags are passed on to load_user_list. The eCurrArchive computed above is
           // used only for the button state.
           load_user_list(m_eDialogMode, eNewMode, lOpenedFromGlobal, lGlobalVersionBefore11_3_1_2);
            
            // set the correct archive button properties
            this.set_archive_selection_properties(eCurrArchive, m_eCurrentUserListOrigin[(int)eNewMode], lGlobalVersionBefore11_3_1_2);

            // From here on, the mode drives the OK validation and the reading-group calls.
            m_eDialogMode = eNewMode;
            bool bEnableMultiVM = false;
            bool bShowAssignToColumn = false;
            
            // Filter mode allows multiple values. Only studies mode shows the assign-to column.
            // Both session modes get neither.
            if (eNewMode == ASSIGN_TO_MODES.WND_ASSIGN_TO_FILTER_MODE)
            {
                bEnableMultiVM = true;
            }
            else if (eNewMode == ASSIGN_TO_MODES.WND_ASSIGN_TO_STUDIES)
            {
                bShowAssignToColumn = true;
            }
            
          
            m_pAssignToUserControl.SetDialogProperties(bShowAssignToColumn, bEnableMultiVM, sAlreadyAssignedTo);
            set_window_caption(m_pAssignToUserControl.GetSelectedGroupsAsString(), m_eCurrentUserListOrigin[(int)m_eDialogMode]);
                
            // The result is reset before showing, so closing the window with its close box returns
            // 0.
            m_lDialogResult = 0;

            this.ShowDialog();

            return m_lDialogResult;
        }

        /// <summary>
        /// Sets the local/global toggle state. When opened from the global archive, only one side
        /// is enabled. An older global version always locks the dialog to local. The user control
        /// and the setup form receive the same state.
        /// </summary>
        private void set_archive_selection_properties(ARCHIVE_TYPE eCurrArchive, USER_LIST_ORIGIN eCurrUserListOrigin, long lGlobalVersionBefore11_3_1_2)
        {
            ADVANCED_DIALOG_STATE advdlgState = new ADVANCED_DIALOG_STATE();
            advdlgState.bEnableArchiveSelection = true;

            if (eCurrArchive == ARCHIVE_TYPE.GLOBAL_AR)
            {
                // opened from global but connected to an older global version - work only with local users
                if (lGlobalVersionBefore11_3_1_2 == 1)
                {
                    advdlgState.bGlobalChecked = false;
                    advdlgState.bGlobalEnabled = false;
                    advdlgState.bLocalChecked = true;
                    advdlgState.bLocalEnabled = true;
                }
                else
                {
                    advdlgState.bGlobalChecked = true;
                    advdlgState.bGlobalEnabled = true;
                    advdlgState.bLocalChecked = false;
                    advdlgState.bLocalEnabled = false;
                }
            }
            else
            {
                if (lGlobalVersionBefore11_3_1_2 == 1)
                {
                    advdlgState.bGlobalChecked = false;
                    advdlgState.bGlobalEnabled = false;
                    advdlgState.bLocalChecked = true;
                    advdlgState.bLocalEnabled = true;
                }
                else
                {
                    advdlgState.bGlobalChecked = true;
                    advdlgState.bGlobalEnabled = true;
                    advdlgState.bLocalChecked = true;
                    advdlgState.bLocalEnabled = true;

                    // Both sides stay enabled, and only the checked side follows the current
                    // origin.
                    if (eCurrUserListOrigin == USER_LIST_ORIGIN.GLOBAL_LIST)
                    {
                        advdlgState.bLocalChecked = false;
                    }
                    else
                    {
                        advdlgState.bGlobalChecked = false;
                    }
                }
            }                        

            m_pAssignToUserControl.SetArchiveSelectionProperties(advdlgState, eCurrUserListOrigin);
            m_pReadingGroupSetupForm.SetArchiveSelectionProperties(advdlgState, eCurrUserListOrigin);
        }


        /// <summary>
        /// Delete acts on reading-group rows only. Deleting through the key asks for no
        /// confirmation, unlike the menu path.
        /// </summary>
        private void m_pGridControl_DeleteKeyPressed(int DataSourceIndex)
        {
            if (m_pAssignToUserControl.IsReadingGroupInFocus())
            {
                delete_reading_group(DataSourceIndex);
            }
        }
        private void m_pGridControl_MenuClicked(int DataSourceIndex, USER_LIST_MENU_OPTIONS eOption)
        {
            if (eOption == USER_LIST_MENU_OPTIONS.CREATE_RG)
            {
                create_reading_group();
            }
            else if (eOption == USER_LIST_MENU_OPTIONS.MODIFY_RG)
            {
                modify_reading_group(DataSourceIndex);
            }
            else if (eOption == USER_LIST_MENU_OPTIONS.DELETE_RG)
            {
                DialogResult eResult = MessageBox.Show(LNGM.LanguageSupport.Instance.GetMsgString("IDS_ASSIGN_TO_DELETE_RT"),
                                                       LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_msgbox_title"),
                                                                                                              MessageBoxButtons.YesNo);

                if (eResult == DialogResult.Yes)
                {
                    delete_reading_group(DataSourceIndex);
                }
            }
        }


        public WND_IAssignToInterface AssignToInterface
        {
            set
            {
                m_pAssignToInterface = value;
                m_pAssignToUserControl.AssignToInterface = m_pAssignToInterface;
                m_pReadingGroupSetupForm.AssignToInterface = value;
            }
        }
 

        public UsersReadingGroupsBindingList DataSource
        {
            set
            {                
                m_pAssignToUserControl.DataSource = value;
                m_pDataSource = value;
            }
        }

        public long ReadingGroupSupportted
        {
            set
            {
                m_bReadingGroupSupportted = Convert.ToBoolean(value);
            }
        }



        /// <summary>
        /// Updates the grid cell, the bound record and the refreshed view, so all three stay in
        /// step. The grid row is resolved from the data source index.
        /// </summary>
        private void SetRowChecked(int dataSourceRowIndex, bool value)
        {                        
            GridColumn pColumn = this.m_pAssignToUserControl.gridUsers.Columns.ColumnByFieldName("Selected");
            this.m_pAssignToUserControl.gridUsers.SetRowCellValue(this.m_pAssignToUserControl.gridUsers.GetRowHandle(dataSourceRowIndex), pColumn, value);                        
            
            m_pDataSource[dataSourceRowIndex].Selected = value;
            m_pAssignToUserControl.gridControl2.RefreshDataSource();            
        }


        /// <summary>
        /// Joins the selected login names with backslashes. Reading groups appear as
        /// "RG:&lt;ID&gt;", and "NOT ASSIGNED" is appended last when checked. Example: users a and
        /// b plus reading group 7 with not-assigned checked give "a\b\RG:7\NOT ASSIGNED". An empty
        /// selection gives "".
        /// </summary>
        public string GetAssignedToList()
        {
            string sUserList = "";
            ArrayList aSelectedRows = m_pAssignToUserControl.GetSelectedRecords();            
            
            GridColumn pColUserName = this.m_pAssignToUserControl.gridSelected.Columns.ColumnByFieldName("LoginName");
            GridColumn pColIsUser = this.m_pAssignToUserControl.gridSelected.Columns.ColumnByFieldName("IsUser");

            for (int i = 0; i < aSelectedRows.Count; i ++)
            {
                int iRow = Convert.ToInt32(aSelectedRows[i]);

                string sCurrUserName = this.m_pAssignToUserControl.gridSelected.GetRowCellValue(iRow, pColUserName).ToString();
                bool bIsUser = Convert.ToBoolean(this.m_pAssignToUserControl.gridSelected.GetRowCellValue(iRow, pColIsUser));

                if (bIsUser == false)
                {
                    int iDataSourceRow = this.m_pAssignToUserControl.gridSelected.GetDataSourceRowIndex(iRow);
                    // The ID is read from the main data source through the selected grid's data
                    // source index, so the two must be bound to the same list ordering.
                    sCurrUserName = "RG:" + m_pDataSource[iDataSourceRow].ID;
                }

                if (sUserList == "")
                {
                    sUserList = sCurrUserName;
                }
                else
                {
                    sUserList = sUserList + "\\" + sCurrUserName;
                }
            }

            // add 'Not Assigned'
            if (m_pAssignToUserControl.NotAssigedStudiesIsChecked())
            {
                if (sUserList == "")
                {
                    sUserList = "NOT ASSIGNED";
                }
                else
                {
                    sUserList = sUserList + "\\NOT ASSIGNED";
                }
            }

            return sUserList;
        }

        public long LockOnAssignTo
        {
            get
            {
                return m_pAssignToUserControl.LockOnAssignTo;
            }
        }


          
        /// <summary>
        /// Filter mode skips the length check, since its value is not stored as an assignment
        /// field. The other modes reject lists longer than 300 characters and keep the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if ((m_eDialogMode == ASSIGN_TO_MODES.WND_ASSIGN_TO_STUDIES) || (m_eDialogMode == ASSIGN_TO_MODES.WND_ASSIGN_TO_ALL_SESSIONS) || (m_eDialogMode == ASSIGN_TO_MODES.WND_ASSIGN_TO_STUDY_SESSION))
            {
                string sAssignTolist = this.GetAssignedToList();

                if (sAssignTolist.Length > ASSIGN_TO_FIELD_LIMIT_IN_CHARS)
                {
                    MessageBox.Show(LNGM.LanguageSupport.Instance.GetMsgString("IDS_ASSIGN_TO_LIST_LENGTH_OUT_OF_RANGE"),
                                    LNGM.LanguageSupport.Instance.GetGeneralString("assign_to_msgbox_title"));
                    return;
                }
            }


            m_lDialogResult = 1;
            // Hide, not Close: ShowDialog returns while the form and its state survive for the
            // next showing.
            this.Hide();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            m_lDialogResult = 0;
            this.Hide();
            
        }

        private void btnCreateRG_Click(object sender, System.EventArgs e)
        {
            create_reading_group();
        }


        private void m_pGridControl_GridDoubleClicked(int DataSourceIndex)
        {
            // Double-clicks on grouping header rows are ignored because they have no data source
            // row.
            if (m_pAssignToUserControl.IsGroupRow() == true)
            {
                return;
            }

            if (m_pAssignToUserControl.IsReadingGroupInFocus())
            {
                modify_reading_group(DataSourceIndex);
            }            
        }


        /// <summary>
        /// Pre-fills the new group with the currently selected plain users, copied so that edits in
        /// the setup form do not touch the grid records.
        /// </summary>
        private void create_reading_group()
        {
            UserReadingGroupRecord pNewReadingGroup = new UserReadingGroupRecord(m_pDataSource, "", "", "", "", "", "newAliasName");

            UsersReadingGroupsBindingList pSelectedBindingList = new UsersReadingGroupsBindingList();

            //add the selected users
            for (int i = 0; i < this.m_pAssignToUserControl.gridUsers.DataRowCount; i ++)
            {
                UserReadingGroupRecord rec = (UserReadingGroupRecord)this.m_pAssignToUserControl.gridUsers.GetRow(i);

                if ((rec.Selected == true) && (rec.IsReadingGroup == false))
                {
                    pSelectedBindingList.Add(new UserReadingGroupRecord(rec));
                }
            }

            pNewReadingGroup.m_pReadingGroupDetails.m_pUserListBindingList = pSelectedBindingList;
            this.m_pReadingGroupSetupForm.Init(pNewReadingGroup, m_pDataSource, m_pAssignToInterface, 
                                               m_pAssignToUserControl.GroupsSelection, m_eCurrentUserListOrigin[(int)m_eDialogMode]);


            // The group is added locally only when both the setup form and the server call
            // succeed.
            if (this.m_pReadingGroupSetupForm.ShowSetup(false) == true)
            {
                if (m_pAssignToInterface.CreateReadingGroup(m_eCurrentUserListOrigin[(int)m_eDialogMode], pNewReadingGroup) == true)
                {
                    this.m_pDataSource.AddNew(pNewReadingGroup);
                }                
            }

            // change in any case - even if failed..
            m_pAssignToUserControl.SelectRowByDisplayedName(pNewReadingGroup.DisplayedName);    
        }

        private void delete_reading_group(int DataSourceIndex)
        {
            // The grid's selected rows are deleted, not DataSourceIndex itself. This relies on the
            // focused row being the one the index came from.
            if (m_pAssignToInterface.DeleteReadingGroup(m_eCurrentUserListOrigin[(int)m_eDialogMode], m_pDataSource[DataSourceIndex].ID) == true)            
            {
                this.m_pAssignToUserControl.gridUsers.DeleteSelectedRows();
            }            
        }

        private void modify_reading_group(int DataSourceIndex)
        {
            // Members are fetched lazily, on the first edit only.
            if (m_pDataSource[DataSourceIndex].m_pReadingGroupDetails.m_pUserListBindingList == null)
            {
                m_pAssignToInterface.GetReadingGroupUsers(m_eCurrentUserListOrigin[(int)m_eDialogMode], m_pDataSource[DataSourceIndex].m_pReadingGroupDetails);  
            }            

            // Edits go to a copy, so cancelling leaves the data source record unchanged.
            UserReadingGroupRecord ModifiedReadingGroup = new UserReadingGroupRecord(m_pDataSource[DataSourceIndex]);

            m_pReadingGroupSetupForm.Init(ModifiedReadingGroup, m_pDataSource, m_pAssignToInterface, 
                                          m_pAssignToUserControl.GroupsSelection, m_eCurrentUserListOrigin[(int)m_eDialogMode]);
            
            if (m_pReadingGroupSetupForm.ShowSetup(true) == true)
            {
                // change the reading group name                
                if (m_pDataSource[DataSourceIndex].DisplayedName != ModifiedReadingGroup.DisplayedName)
                {                
                    m_pDataSource[DataSourceIndex].DisplayedName = ModifiedReadingGroup.DisplayedName;
                    m_pAssignToInterface.ChangeReadingGroupDisplayName(m_eCurrentUserListOrigin[(int)m_eDialogMode], ModifiedReadingGroup.ID, ModifiedReadingGroup.DisplayedName);                 
                }                

                // delete the removed users
                UsersReadingGroupsBindingList pCurrRGUsersList = m_pDataSource[DataSourceIndex].m_pReadingGroupDetails.m_pUserListBindingList;
                // A member is removed when no login in the edited list matches it. Logins are
                // compared case-insensitively with ToUpper, and each removal is a separate server
                // call with its result ignored.
                if (pCurrRGUsersList != null)
                {
                    for (int i = 0; i < pCurrRGUsersList.Count; i ++)
                    {
                        bool bDelete = true;

                        for (int j = 0; j < ModifiedReadingGroup.m_pReadingGroupDetails.m_pUserListBindingList.Count; j ++)
                        { 
                            if (pCurrRGUsersList[i].LoginName.ToUpper() == ModifiedReadingGroup.m_pReadingGroupDetails.m_pUserListBindingList[j].LoginName.ToUpper())
                            {
                                bDelete = false;
                            }
                        }

                        if (bDelete == true)
                        {
                            this.m_pAssignToInterface.DeleteUserFromReadingGroup(m_eCurrentUserListOrigin[(int)m_eDialogMode], ModifiedReadingGroup.ID, pCurrRGUsersList[i].LoginName);
                        }
                    }
                }


                // add the new users
                for (int i = 0; i < ModifiedReadingGroup.m_pReadingGroupDetails.m_pUserListBindingList.Count; i ++)
                {
                    bool bAdd = true;

                    if (pCurrRGUsersList != null)
                    {
                        for (int j = 0; j < pCurrRGUsersList.Count; j ++)
                        {
                            if (pCurrRGUsersList[j].LoginName.ToUpper() == ModifiedReadingGroup.m_pReadingGroupDetails.m_pUserListBindingList[i].LoginName.ToUpper())
                            {
                                bAdd = false;
                            }
                        }
                    }

                    if (bAdd == true)
                    {
                        this.m_pAssignToInterface.AddUserToReadingGroup(m_eCurrentUserListOrigin[(int)m_eDialogMode], ModifiedReadingGroup.ID, ModifiedReadingGroup.m_pReadingGroupDetails.m_pUserListBindingList[i].LoginName);
                    }
                }
                
                // update the data source
                m_pDataSource[DataSourceIndex].m_pReadingGroupDetails.m_pUserListBindingList = ModifiedReadingGroup.m_pReadingGroupDetails.m_pUserListBindingList; 
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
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
            this.panel1.Location = new System.Drawing.Point(12, 71);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(371, 383);
            this.panel1.TabIndex = 10;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(89, 458);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(107, 28);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 53;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(204, 458);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(107, 28);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 52;
            this.btnCancel.Text = "Cancel";
            // 
            // lblDialogHeader
            // 
            this.lblDialogHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDialogHeader.Location = new System.Drawing.Point(12, 16);
            this.lblDialogHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDialogHeader.Name = "lblDialogHeader";
            this.lblDialogHeader.Size = new System.Drawing.Size(384, 55);
            this.lblDialogHeader.TabIndex = 54;
            this.lblDialogHeader.Text = "label1";
            // 
            // WND_AssignToFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 499);
            this.Controls.Add(this.lblDialogHeader);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WND_AssignToFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form2";
            this.ResumeLayout(false);

        }
        #endregion
	}
}
