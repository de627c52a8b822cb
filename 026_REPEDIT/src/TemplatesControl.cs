/*
 * Shows report templates in up to five DevExpress grids: most relevant, recently used, favorites,
 * all, and community. The static constructor reads from configuration a bitmask that sets which
 * grids appear, and each initialize_ method either wires a grid's events or hides its panel.
 * BindDataSource binds one template container to every enabled non-community grid, and each grid
 * filters that shared list in its own way: by fitness, by the recently-used flag, by the favorite
 * flag, or by scope. Right-clicks record the template name under the mouse and open a context
 * menu, enabled according to the user's allowed scope. Menu clicks and double-clicks turn an
 * operation into a model string through a table chosen by the container's type, then raise
 * ButtonClicked. The scope check boxes lead through ChangeScope and FilterScope to RefreshFilter,
 * which rebuilds the All view's scope filter while LockUpdate makes ActiveFilter_Changed ignore
 * the change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using global::ICN;
using global::LNGM;
using global::REPINFRA;
using global::REPUI;
using Infra;
using UPLib;
using DevComponents.DotNetBar;
using CFGLib;

namespace REPEDIT
{
    public partial class TemplatesControl : UserControl
    {
        #region Public Methods

        /// <summary>
        /// Raised by fireButtonClicked and SelectUserBtn_Click; the event args carry the
        /// operation's model string, the template name it applies to, and the container that name
        /// is looked up in.
        /// </summary>
        public event ReportingEventHandler ButtonClicked;

        /// <summary>
        /// Raised by OnScopeChanged only when FilterScope actually changes value, after the three
        /// scope check boxes have been synchronised.
        /// </summary>
        public event ScopeChangedHandler ScopeChanged;

        /// <summary>
        /// Looks the model string up in m_modelMap and ignores unknown strings. The auto-text and
        /// template strings map to the same menu items, so for example "reporting.insert.macro" and
        /// "reporting.insert.template" both toggle insertToolStripMenuItem. OnMouseUp resets
        /// rename, edit, delete and insert on each right-click, so a state set here can be replaced
        /// when a menu opens.
        /// </summary>
        public void SetEnabled(
            string buttonModel,
            bool bEnable)
        {
            ToolStripMenuItem stripButton;
            if (m_modelMap.TryGetValue(buttonModel, out stripButton))
            {
                stripButton.Enabled = bEnable;
            }
        }

        /// <summary>
        /// Same lookup against m_communityModelMap; the copy and insert strings for auto-text and
        /// for templates share one item each.
        /// </summary>
        public void SetCommunityEnabled(
           string buttonModel,
           bool bEnable)
        {
            ToolStripMenuItem stripButton;
            if (m_communityModelMap.TryGetValue(buttonModel, out stripButton))
            {
                stripButton.Enabled = bEnable;
            }
        }

        /// <summary>
        /// Remembers the template, so later empty-filter changes can refocus it, and converts it to
        /// its index in the bound container; BindDataSource must have run before a non-null
        /// template is passed. A null template only clears the remembered one.
        /// </summary>
        public void FocusTemplate(ITemplateBase template, bool collapseAllGroups)
        {
            m_focusTemplate = template;
            if (null != m_focusTemplate)
            {
                int data_source_index = m_templateContainer.IndexOf(m_focusTemplate);
                // BeginInvoke needs a window handle, so the handle is created here when the
                // control has not been shown yet.
                if (false == IsHandleCreated)
                {
                    CreateHandle();
                }
                // The grid work is posted to the message loop instead of run here, so it happens
                // after any pending grid updates on the UI thread.
                BeginInvoke(new FocusTemplateHandler(focus_template_imp), new object[] { data_source_index, collapseAllGroups });
            }
        }

        /// <summary>
        /// Default overload collapses every group of the All view before expanding the path to the
        /// template.
        /// </summary>
        public void FocusTemplate(ITemplateBase template)
        {
            FocusTemplate(template, true);
        }

        /// <summary>
        /// For each enabled grid, turns the data-source index into that view's row handle, focuses
        /// it, and scrolls so the row is at the top. Only the All view is grouped, so only it needs
        /// group rows expanded; the community grid is not touched.
        /// </summary>
        private void focus_template_imp(int data_source_index, bool collapse_all_groups)
        {

            if ((int)GridType.All == ((int)GridType.All & m_GridTypes))
            {
                if (collapse_all_groups)
                {
                    allView.CollapseAllGroups();
                }
                int row_handle = allView.GetRowHandle(data_source_index);

                // Walks from the data row up through its group rows until GetParentRowHandle
                // returns int.MinValue, the grid's invalid handle, pushing each handle. Example:
                // data row 5 under body-part group -2 under modality group -1 pushes 5, -2, -1.
                int parent_rh = row_handle;
                Stack<int> parents = new Stack<int>();
                while (int.MinValue != parent_rh)
                {
                    parents.Push(parent_rh);
                    parent_rh = allView.GetParentRowHandle(parent_rh);
                }

                // Popping gives outermost first (-1, then -2, then 5), so each group is expanded
                // only after its parent is, and the data row itself is skipped because it is not a
                // group row.
                while (parents.Count > 0)
                {
                    parent_rh = parents.Pop();
                    if (allView.IsGroupRow(parent_rh))
                    {
                        allView.ExpandGroupRow(parent_rh, false);
                    }
                }

                // Focus is set after expansion because a row inside a collapsed group has no
                // visible index to scroll to.
                allView.FocusedRowHandle = row_handle;
                int visible_index = allView.GetVisibleIndex(row_handle);
                // Setting TopRowIndex to the row's visible index scrolls the row to the top of the
                // view.
                allView.TopRowIndex = visible_index;
            }

            if ((int)GridType.Favorites == ((int)GridType.Favorites & m_GridTypes))
            {
                int row_handle = favoritesView.GetRowHandle(data_source_index);
                favoritesView.FocusedRowHandle = row_handle;
                int visible_index = favoritesView.GetVisibleIndex(row_handle);
                favoritesView.TopRowIndex = visible_index;
            }

            if ((int)GridType.MostRelevant == ((int)GridType.MostRelevant & m_GridTypes))
            {
                int row_handle = mostRelevantView.GetRowHandle(data_source_index);
                mostRelevantView.FocusedRowHandle = row_handle;
                int visible_index = mostRelevantView.GetVisibleIndex(row_handle);
                mostRelevantView.TopRowIndex = visible_index;
            }

            if ((int)GridType.RecentlyUsed == ((int)GridType.RecentlyUsed & m_GridTypes))
            {
                int row_handle = recentlyUsedView.GetRowHandle(data_source_index);
                recentlyUsedView.FocusedRowHandle = row_handle;
                int visible_index = recentlyUsedView.GetVisibleIndex(row_handle);
                recentlyUsedView.TopRowIndex = visible_index;
            }
        }

        /// <summary>
        /// Write-only flag read by the double-click handlers and by both right-click handlers,
        /// which enable or disable the insert menu items from it each time a menu opens.
        /// </summary>
        public bool IsAllowInsertion
        {
            set
            {
                m_bIsAllowInsertion = value;
            }
        }

        /// <summary>
        /// Switches the All grid between a flat list and a two-level grouping. Any mode other than
        /// FLAT_LIST groups by modality first (GroupIndex 0) and body part second (GroupIndex 1),
        /// each by exact value. Setting the value it already holds does nothing, so grouping
        /// changed elsewhere is not reapplied.
        /// </summary>
        public AppearanceConfiguration.enTemplateViewMode TemplateViewMode
        {
            set
            {
                if (m_eTemplateViewMode != value)
                {
                    m_eTemplateViewMode = value;
                    if (m_eTemplateViewMode == AppearanceConfiguration.enTemplateViewMode.FLAT_LIST)
                    {
                        bodyPartColumn.GroupIndex = -1;
                        modalityColumn.GroupIndex = -1;
                        bodyPartColumn.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Default;
                        modalityColumn.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Default;
                    }
                    else
                    {
                        modalityColumn.GroupIndex = 0;
                        bodyPartColumn.GroupIndex = 1;
                        modalityColumn.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Value;
                        bodyPartColumn.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Each scope check box handler passes the changed box's new state from the event args,
        /// together with the current state of the other two boxes, so ChangeScope always gets all
        /// three flags.
        /// </summary>
        private void systemScopeCheckBoxItem_CheckedChanged(object sender,
            CheckBoxChangeEventArgs e)
        {
            ChangeScope(e.NewChecked,
                groupScopeCheckBoxItem.Checked,
                userScopeCheckBoxItem.Checked);
        }

        private void groupScopeCheckBoxItem_CheckedChanged(object sender,
            CheckBoxChangeEventArgs e)
        {
            ChangeScope(systemScopeCheckBoxItem.Checked,
                e.NewChecked,
                userScopeCheckBoxItem.Checked);
        }

        private void userScopeCheckBoxItem_CheckedChanged(object sender,
            CheckBoxChangeEventArgs e)
        {
            ChangeScope(systemScopeCheckBoxItem.Checked,
                groupScopeCheckBoxItem.Checked,
                e.NewChecked);
        }

        /// <summary>
        /// Shared by the four non-community grids; inserts the focused row's "name" display text
        /// from the main container, and only while insertion is allowed.
        /// </summary>
        private void view_DoubleClick(object sender, EventArgs e)
        {
            if (m_bIsAllowInsertion)
            {
                GridView grid_view = (GridView)sender;
                fireButtonClicked(enTemplateOperation.Insert,
                    grid_view.GetFocusedRowCellDisplayText("name"),
                    m_templateContainer);
            }
        }

        /// <summary>
        /// Community counterpart: the name is resolved against the community container and sent as
        /// InsertCommunity.
        /// </summary>
        private void communityView_DoubleClick(object sender, EventArgs e)
        {
            if (m_bIsAllowInsertion)
            {
                GridView grid_view = (GridView)sender;
                fireButtonClicked(enTemplateOperation.InsertCommunity,
                    grid_view.GetFocusedRowCellDisplayText("name"),
                    m_communityTemplateContainer);
            }
        }

        /// <summary>
        /// Adds a whole-row highlight (bold 10pt, white on dark blue) for rows whose column named
        /// "IsChosen" plus the grid name is true; for example gridName "Favorites" gives column
        /// "IsChosenFavorites", so each grid highlights from its own column.
        /// </summary>
        private void add_is_chosen_condition(GridView view, string gridName)
        {
            StyleFormatCondition cond = new StyleFormatCondition();
            cond.Appearance.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            cond.Appearance.BackColor = Color.DarkBlue;
            cond.Appearance.ForeColor = System.Drawing.Color.White;
            cond.Appearance.Options.UseBackColor = true;
            cond.Appearance.Options.UseForeColor = true;
            cond.Appearance.Options.UseFont = true;
            cond.ApplyToRow = true;
            cond.Column = view.Columns.ColumnByName(string.Format("IsChosen{0}", gridName));
            cond.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            cond.Value1 = true;
            view.FormatConditions.Add(cond);
        }

        /// <summary>
        /// Adds an italic 8pt whole-row style to rows whose "scope" column equals
        /// TemplateScope.System; initialize_all adds it only when configuration asks for system
        /// templates to be marked.
        /// </summary>
        private void add_scope_condition(GridView view)
        {
            StyleFormatCondition cond = new StyleFormatCondition();
            cond.Appearance.Font = new Font("Tahoma", 8F, FontStyle.Italic);
            cond.Appearance.Options.UseFont = true;
            cond.ApplyToRow = true;
            cond.Column = view.Columns.ColumnByName(
                "scope");
            cond.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            cond.Value1 = TemplateScope.System;
            view.FormatConditions.Add(cond);
        }

        /// <summary>
        /// Draws the filter panel with its default painter, then adds a raised 3D border, and sets
        /// Handled so the grid does not paint the panel again over it.
        /// </summary>
        private void CustomDrawFilterPanel(
            object sender,
            DevExpress.XtraGrid.Views.Base.CustomDrawObjectEventArgs e)
        {
            ObjectPainter.DrawObject(e.Cache, e.Painter, e.Info);

            // The border is inset 10 pixels on the left while the right edge stays put: bounds
            // X=0, Width=200 give a rectangle from X=10 with Width=190.
            Rectangle rec = new Rectangle(e.Bounds.X +
                10,
                e.Bounds.Y,
                e.Bounds.Width - 10,
                e.Bounds.Height);

            ControlPaint.DrawBorder3D(e.Graphics, rec, Border3DStyle.RaisedInner);

            e.Handled = true;
        }

        /// <summary>
        /// When MostRelevant is in m_GridTypes, hooks the shared mouse and double-click handlers
        /// and registers the panel; otherwise hides the panel, the grid and the splitter beside it.
        /// </summary>
        private void initialize_most_relevant()
        {
            if ((int)GridType.MostRelevant == ((int)GridType.MostRelevant & m_GridTypes))
            {
                mostRelevantView.DoubleClick +=
                    new System.EventHandler(view_DoubleClick);
                mostRelevantView.MouseDown +=
                    new System.Windows.Forms.MouseEventHandler(
                        OnMouseDown);
                mostRelevantView.MouseUp +=
                    new System.Windows.Forms.MouseEventHandler(
                        OnMouseUp);

                m_panels[GridType.MostRelevant] = MostRelevantPanel;

                // Convert.ToBoolean on the integer gives true for any non-zero value; the default
                // 0 keeps the relevance column hidden.
                CFGLib.CFG_ITree cfgTree = new UP_Manager();
                bool show_relevance =
                    Convert.ToBoolean(
                        cfgTree.get_DefaultIntValue(
                        @"reports\editor\template_pane\show_relevance_column",
                        0));

                // The chosen-row highlight is added only in this branch, so when the relevance
                // column is shown the most-relevant grid gets no IsChosen styling.
                if (false == show_relevance)
                {
                    GridColumn relevance_column =
                        mostRelevantView.Columns.ColumnByName(
                        "relevance");
                    if (null != relevance_column)
                    {
                        Log.Debug(PACK_ID.REPORTING_UI,
                            "initialize_most_relevant hide" +
                            " relevance column.");
                        relevance_column.Visible = false;
                    }
                    else
                    {
                        Log.Warning(PACK_ID.REPORTING_UI,
                         "initialize_most_relevant failed to" +
                         " locate relevance column.");
                    }

                    add_is_chosen_condition(
                        mostRelevantView, "MostRelevant");
                }
                else
                {
                    Log.Debug(PACK_ID.REPORTING_UI,
                        "initialize_most_relevant" +
                        " show relevance column.");
                }

            }
            else
            {
                MostRelevantPanel.Hide();
                mostRelevantGrid.Hide();
                expandableSplitter4.Visible = false;
            }
        }

        /// <summary>
        /// Same wiring as the other grids; when disabled, hides the panel, the grid and its
        /// splitter.
        /// </summary>
        private void initialize_recently_used()
        {
            if ((int)GridType.RecentlyUsed == ((int)GridType.RecentlyUsed & m_GridTypes))
            {
                recentlyUsedView.DoubleClick +=
                    new System.EventHandler(view_DoubleClick);
                recentlyUsedView.MouseDown +=
                    new System.Windows.Forms.MouseEventHandler(
                        OnMouseDown);
                recentlyUsedView.MouseUp += new
                    System.Windows.Forms.MouseEventHandler(
                        OnMouseUp);

                // Restricts the view to rows whose isRecentlyUsed column is true, so this grid
                // shows a subset of the same bound container.
                recentlyUsedView.ActiveFilter.Add(
                    recentlyUsedView.Columns["isRecentlyUsed"],
                    new ColumnFilterInfo("[isRecentlyUsed]='true'",
                    String.Empty));

                m_panels[GridType.RecentlyUsed] = RecentlyUsedPanel;

                add_is_chosen_condition(recentlyUsedView, "RecentlyUsed");
            }
            else
            {
                RecentlyUsedPanel.Hide();
                recentlyUsedGrid.Hide();
                expandableSplitter3.Visible = false;
            }
        }

        /// <summary>
        /// Like the recently-used grid, but filters on isFavorite; when disabled, only the panel
        /// and the grid are hidden.
        /// </summary>
        private void initialize_favorites()
        {
            if ((int)GridType.Favorites == ((int)GridType.Favorites & m_GridTypes))
            {
                favoritesView.DoubleClick +=
                    new System.EventHandler(view_DoubleClick);
                favoritesView.MouseDown +=
                    new System.Windows.Forms.MouseEventHandler(
                        OnMouseDown);
                favoritesView.MouseUp +=
                    new System.Windows.Forms.MouseEventHandler(
                        OnMouseUp);

                favoritesView.ActiveFilter.Add(
                    favoritesView.Columns["isFavorite"],
                    new ColumnFilterInfo("[isFavorite]='True'", String.Empty));

                m_panels[GridType.Favorites] = FavoritesPanel;
                add_is_chosen_condition(favoritesView, "Favorites");
            }
            else
            {
                FavoritesPanel.Hide();
                favoritesGrid.Hide();
            }
        }

        /// <summary>
        /// The All grid is the only one whose filter changes drive group expansion, through
        /// ActiveFilter_Changed, and the only one with the scope styling and custom cell drawing.
        /// </summary>
        private void initialize_all()
        {
            if ((int)GridType.All == ((int)GridType.All & m_GridTypes))
            {
                allView.DoubleClick +=
                    new System.EventHandler(view_DoubleClick);
                allView.MouseDown +=
                    new System.Windows.Forms.MouseEventHandler(
                        OnMouseDown);
                allView.MouseUp +=
                    new System.Windows.Forms.MouseEventHandler(
                        OnMouseUp);

                allView.ActiveFilter.Changed += new EventHandler(ActiveFilter_Changed);

                m_panels[GridType.All] = AllPanel;
                CFGLib.CFG_ITree cfgTree = new UP_Manager();

                // Defaults to 1, so system templates are italicised unless configuration sets the
                // value to 0.
                bool bMarkSys = Convert.ToBoolean(cfgTree.get_DefaultIntValue(@"reports\editor\template_pane\mark_system_templates", 1));

                if (bMarkSys == true)
                    add_scope_condition(allView);


                // The scope condition is added before the chosen condition, so both sit in
                // FormatConditions, in that order, on any row that is both System and chosen.
                add_is_chosen_condition(allView, "All");

                allView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(CustomDrawCell);
            }
            else
            {
                AllPanel.Hide();
                allGrid.Hide();
            }
        }

        /// <summary>
        /// Community rows come from a separate container, so right-click uses OnCommunityMouseUp
        /// and double-click uses communityView_DoubleClick, both resolving names against
        /// m_communityTemplateContainer.
        /// </summary>
        private void initialize_community()
        {
            if ((int)GridType.Community == ((int)GridType.Community & m_GridTypes))
            {
                communityView.DoubleClick +=
                    new System.EventHandler(communityView_DoubleClick);
                communityView.MouseDown +=
                    new System.Windows.Forms.MouseEventHandler(
                        OnMouseDown);
                communityView.MouseUp +=
                    new System.Windows.Forms.MouseEventHandler(
                        OnCommunityMouseUp);

                // The handler always works on allView, whichever view's filter changed.
                communityView.ActiveFilter.Changed += new EventHandler(ActiveFilter_Changed);

                m_panels[GridType.All] = AllPanel;
                add_is_chosen_condition(communityView, "Community");
            }
            else
            {
                communityPanel.Hide();
                communityGrid.Hide();
            }
        }

        /// <summary>
        /// Counts the All view's filter as empty unless its text mentions "[name]", so scope or
        /// other column filters alone still count as empty. Example: a filter of only "[scope] In
        /// ('System')" returns true; one containing "Contains([name], 'chest')" returns false.
        /// </summary>
        private bool is_filter_row_empty()
        {
            string filter = allView.ActiveFilterString;
            if (string.IsNullOrEmpty(filter))
            {
                return true;
            }
            if (filter.Contains("[name]"))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reacts to filter changes the user makes on the All view. With no name filter, it
        /// collapses every group and refocuses the remembered template; with a name filter, it
        /// expands every visible group so the matching rows show.
        /// </summary>
        private void ActiveFilter_Changed(object sender,
            EventArgs e)
        {
            // RefreshFilter sets LockUpdate while it rebuilds the scope filter, so its own filter
            // edits do not collapse or expand groups here.
            if (LockUpdate)
            {
                return;
            }

            if (is_filter_row_empty())
            {
                allView.CollapseAllGroups();
                if ((null != m_templateContainer) &&
                    (null != m_focusTemplate))
                {
                    int data_source_index = m_templateContainer.IndexOf(m_focusTemplate);
                    // Called directly rather than through FocusTemplate, so the refocus happens
                    // synchronously inside the filter change.
                    focus_template_imp(data_source_index, true);
                }
            }
            else
            {
                // Group row handles are negative, starting at -1 and counting down, so the loop
                // visits every group row and stops at the first handle that is no longer valid.
                for (int row_handle = -1;
                   allView.IsValidRowHandle(row_handle);
                   row_handle--)
                {
                    if (DevExpress.XtraGrid.Views.Grid.RowVisibleState.Visible ==
                        allView.IsRowVisible(row_handle))
                    {
                        // Only group rows that have children are expanded; group rows hidden
                        // inside collapsed parents are skipped by the visibility test.
                        if (0 < allView.GetChildRowCount(row_handle))
                        {
                            allView.ExpandGroupRow(row_handle);
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Event args naming a grid and a row index, with a show flag that starts false and that a
        /// handler may set.
        /// </summary>
        public class TemplatesControlFilterEventArgs : EventArgs
        {
            #region F i e l d s

            private bool m_show;

            private GridType m_grid;

            private int m_rowIndex;

            #endregion F i e l d s

            #region C o n s t r u c t o r

            public TemplatesControlFilterEventArgs(GridType grid,
                int row_index)
            {
                m_grid = grid;
                m_show = false;
                m_rowIndex = row_index;
            }

            #endregion C o n s t r u c t o r

            #region P r o p e r t i e s

            public bool show
            {
                get { return m_show; }
                set { m_show = value; }
            }

            public GridType grid
            {
                get { return m_grid; }
            }

            public int rowIndex
            {
                get { return m_rowIndex; }
            }

            #endregion P r o p e r t i e s
        }

        /// <summary>
        /// InitializeComponent must run first because every later step uses the designer-created
        /// grids, panels and menu items.
        /// </summary>
        public TemplatesControl()
        {
            InitializeComponent();

            // Created before the initialize_ calls, which store the enabled panels in it.
            m_panels = new
            Dictionary<GridType, DevComponents.DotNetBar.ExpandablePanel>();

            initialize_most_relevant();
            initialize_recently_used();
            initialize_favorites();
            initialize_all();
            initialize_community();

            // Adds the filter [fitness]>='1' to the most-relevant view, so only rows whose fitness
            // is at least 1 appear there.
            SetMostRelevantThreshold(1);

            CFGLib.CFG_ITree cfgTree = new UP_Manager();
            if (null != cfgTree)
            {
                // The active-filter panel is shown only when the configured value is exactly "1";
                // any other value hides it.
                m_ShowActiveFilter = (cfgTree.get_DefaultValue(@"reports\editor\appearance\show_active_filter", "0") == "1");
            }

            // All scopes are selected at construction; the check boxes are synchronised only when
            // FilterScope later changes value.
            m_scope = TemplateScope.All;

            MostRelevantPanel.TitleText = LanguageSupport.Instance.GetGeneralString("IDS_REP_MOST_RELEVANT");
            RecentlyUsedPanel.TitleText = LanguageSupport.Instance.GetGeneralString("IDS_REP_RECENTLY_USED");
            FavoritesPanel.TitleText = LanguageSupport.Instance.GetGeneralString("IDS_REP_FAVORITES");
            AllPanel.TitleText = LanguageSupport.Instance.GetGeneralString("IDS_REP_ALL");
            communityPanel.TitleText = LanguageSupport.Instance.GetGeneralString("IDS_REP_COMMUNITY");

            SelectUserBtn.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_COMMUNITY_SELECT_USER");
            systemScopeCheckBoxItem.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_SYSTEM");
            groupScopeCheckBoxItem.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_GROUP");
            userScopeCheckBoxItem.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_USER");

			insertToolStripMenuItem.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_TOOLSTRIP_INSERT");
			insertForEditingToolStripMenuItem.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_TOOLSTRIP_INSERT_FOR_EDITING");
			renameToolStripMenuItem.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_TOOLSTRIP_RENAME");
			editToolStripMenuItem.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_TOOLSTRIP_EDIT");
			deleteToolStripMenuItem.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_TOOLSTRIP_DELETE");
            associateWithStudyToolStripMenuItem.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_ASSOCIATE_WITH_STUDY");
            templateAssociationsToolStripMenuItem.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_ASSOC_SHOW_LIST");
            removeAllAssociationsToolStripMenuItem.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_ASSOC_REMOVE_ALL");

            copyCommunityTemplateToolStripMenuItem.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_COPY_TO_MY_TEMPLATES");
            insertCommunityTempletateToolStripMenuItem.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_TOOLSTRIP_INSERT");

            renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            insertToolStripMenuItem.Click += new System.EventHandler(this.insertToolStripMenuItem_Click);
            insertForEditingToolStripMenuItem.Click +=
                new System.EventHandler(
                    insertForEditingToolStripMenuItem_Click);
            associateWithStudyToolStripMenuItem.Click +=
                new System.EventHandler(
                    associateWithStudyToolStripMenuItem_Click);
            templateAssociationsToolStripMenuItem.Click +=
                new System.EventHandler(
                    templateAssociationsToolStripMenuItem_Click);
            removeAllAssociationsToolStripMenuItem.Click +=
                new System.EventHandler(
                    removeAllAssociationsToolStripMenuItem_Click);

            copyCommunityTemplateToolStripMenuItem.Click += new System.EventHandler(this.copyCommunityTemplateToolStripMenuItem_Click);
            insertCommunityTempletateToolStripMenuItem.Click += new System.EventHandler(this.insertCommunityTempletateToolStripMenuItem_Click);

            systemScopeCheckBoxItem.CheckedChanged +=
                new CheckBoxChangeEventHandler(
                    systemScopeCheckBoxItem_CheckedChanged);
            groupScopeCheckBoxItem.CheckedChanged +=
                new CheckBoxChangeEventHandler(
                    groupScopeCheckBoxItem_CheckedChanged);
            userScopeCheckBoxItem.CheckedChanged +=
                new CheckBoxChangeEventHandler(
                    userScopeCheckBoxItem_CheckedChanged);

            // Applies to the four grids bound to the main container; the community grid keeps its
            // designer setting.
            var show_filter_mode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Default;
            if (m_ShowActiveFilter == false)
            {
                show_filter_mode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            }
            allView.OptionsView.ShowFilterPanelMode = show_filter_mode;
            recentlyUsedView.OptionsView.ShowFilterPanelMode = show_filter_mode;
            favoritesView.OptionsView.ShowFilterPanelMode = show_filter_mode;
            mostRelevantView.OptionsView.ShowFilterPanelMode = show_filter_mode;

            SelectUserBtn.Click += new EventHandler(SelectUserBtn_Click);

            // Keys are the model strings from the two static operation tables, so callers can
            // enable an item by the same string that ButtonClicked reports for it, whichever
            // container kind is bound.
            m_modelMap = new Dictionary<string, ToolStripMenuItem>();
            m_modelMap["reporting.insert.macro"] = insertToolStripMenuItem;
            m_modelMap["reporting.rename.auto.text"] = renameToolStripMenuItem;
            m_modelMap["reporting.edit.auto.text"] = editToolStripMenuItem;
            m_modelMap["reporting.del.auto.text"] = deleteToolStripMenuItem;
            m_modelMap["reporting.insert.macro.for.editing"] = insertForEditingToolStripMenuItem;

            m_modelMap["reporting.insert.template"] = insertToolStripMenuItem;
            m_modelMap["reporting.rename.template"] = renameToolStripMenuItem;
            m_modelMap["reporting.edit.template"] = editToolStripMenuItem;
            m_modelMap["reporting.del.template"] = deleteToolStripMenuItem;
            m_modelMap["reporting.insert.template.for.editing"] = insertForEditingToolStripMenuItem;
            m_modelMap["reporting.associate.with.study"] = associateWithStudyToolStripMenuItem;
            m_modelMap["reporting.template.association.list"] = templateAssociationsToolStripMenuItem;
            m_modelMap["reporting.template.association.remove.all"] = removeAllAssociationsToolStripMenuItem;

            m_communityModelMap = new Dictionary<string, ToolStripMenuItem>();
            m_communityModelMap["reporting.copy.community.autotext"] = copyCommunityTemplateToolStripMenuItem;
            m_communityModelMap["reporting.insert.community.autotext"] = insertCommunityTempletateToolStripMenuItem;
            m_communityModelMap["reporting.copy.community.template"] = copyCommunityTemplateToolStripMenuItem;
            m_communityModelMap["reporting.insert.community.template"] = insertCommunityTempletateToolStripMenuItem;
        }

        /// <summary>
        /// Stores the container, subscribes to its changes, and picks the operation table before
        /// binding any grid. An unsupported container type throws from set_operation_table after
        /// the container is stored but before any grid receives it. Only enabled grids are bound.
        /// </summary>
        public void BindDataSource(ITemplateContainer data_source)
        {
            m_templateContainer = data_source;
            m_templateContainer.ContainerChanged +=
                new ContainerChangedEventHandler(
                    m_templateContainer_ContainerChanged);

            set_operation_table();

            if ((int)GridType.MostRelevant == ((int)GridType.MostRelevant & m_GridTypes))
            {
                mostRelevantGrid.DataSource = data_source;
            }
            if ((int)GridType.All == ((int)GridType.All & m_GridTypes))
            {
                allGrid.DataSource = data_source;
            }
            if ((int)GridType.Favorites == ((int)GridType.Favorites & m_GridTypes))
            {
                favoritesGrid.DataSource = data_source;
            }
            if ((int)GridType.RecentlyUsed == ((int)GridType.RecentlyUsed & m_GridTypes))
            {
                recentlyUsedGrid.DataSource = data_source;
            }
        }

        /// <summary>
        /// When set, right-click menus show the association items; while it is null they are
        /// hidden.
        /// </summary>
        public TemplateAssociationContainer AssociationContainer
        {
            set { m_associationContainer = value; }
        }

        /// <summary>
        /// Binds the community grid directly, with no check on m_GridTypes, and starts it fully
        /// collapsed before the title is updated.
        /// </summary>
        public void BindCommunityDataSource(ICommunityTemplateContainer data_source,
            string userName)
        {
            m_communityTemplateContainer = data_source;
            communityGrid.DataSource = data_source;
            communityView.CollapseAllGroups();
            SetCommunityUserName(userName);
        }

        /// <summary>
        /// Rebuilds the title from the localised string on every call, so repeated calls do not
        /// pile up suffixes. Example: userName "A" gives "&lt;community title&gt; (A)", and a null
        /// or empty name leaves the bare title.
        /// </summary>
        public void SetCommunityUserName(string userName)
        {
            communityPanel.TitleText = LanguageSupport.Instance.GetGeneralString("IDS_REP_COMMUNITY");

            if (!String.IsNullOrEmpty(userName))
            {
                communityPanel.TitleText += " (" + userName + ")";
            }
        }

        /// <summary>
        /// Builds the filter text from the threshold, so 1 gives [fitness]&gt;='1', and adds it to
        /// the most-relevant view's active filter on the fitness column.
        /// </summary>
        public void SetMostRelevantThreshold(double threshold)
        {
            mostRelevantView.ActiveFilter.
                Add(mostRelevantView.Columns["fitness"],
                new ColumnFilterInfo(
                string.Format("[fitness]>='{0}'", threshold),
                string.Empty));
        }

        /// <summary>
        /// Only added, deleted and changed items re-run the filters; other list change kinds leave
        /// the grids as they are.
        /// </summary>
        void m_templateContainer_ContainerChanged(object sender,
            TemplateContainerChangedArgs e)
        {
            if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded ||
                e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted ||
                e.ListChangedType == System.ComponentModel.ListChangedType.ItemChanged)
            {
                RefreshFilter();
            }
        }

        /// <summary>
        /// Checks the auto-text interface first, so a container implementing both interfaces gets
        /// the auto-text strings; a container implementing neither throws UIException.
        /// </summary>
        void set_operation_table()
        {
            if (m_templateContainer is IAutoTextTemplateContainer)
            {
                m_operationTable = autoTextOperations;
                return;
            }
            if (m_templateContainer is IDocumentTemplateContainer)
            {
                m_operationTable = templateOperations;
                return;
            }

            throw new UIException("Unknown container type");
        }

        /// <summary>
        /// Clears every filter on the All view, including a name filter; RefreshFilter then adds
        /// the scope filter back from m_scope.
        /// </summary>
        public void ClearFilter()
        {
            allView.ActiveFilter.Clear();
            RefreshFilter();
        }

        /// <summary>
        /// Rebuilds only the All view's scope filter, then refreshes each enabled grid so their
        /// fixed filters are re-evaluated against the current data. The finally block clears
        /// LockUpdate even if a refresh throws, so ActiveFilter_Changed does not stay silenced.
        /// </summary>
        public void RefreshFilter()
        {
            LockUpdate = true;
            try
            {
                if ((int)GridType.All == ((int)GridType.All & m_GridTypes))
                {
                    UpdateAllViewFilter();
                    allGrid.RefreshDataSource();
                }
                if ((int)GridType.Favorites == ((int)GridType.Favorites & m_GridTypes))
                {
                    favoritesGrid.RefreshDataSource();
                }
                if ((int)GridType.RecentlyUsed == ((int)GridType.RecentlyUsed & m_GridTypes))
                {
                    recentlyUsedGrid.RefreshDataSource();
                }
                if ((int)GridType.MostRelevant == ((int)GridType.MostRelevant & m_GridTypes))
                {
                    mostRelevantGrid.RefreshDataSource();
                }
            }
            finally
            {
                LockUpdate = false;
            }
        }

        internal void RefreshCommunityFilter()
        {
            communityGrid.RefreshDataSource();
        }

        /// <summary>
        /// Replaces the scope entry of the All view's active filter with an IN clause built from
        /// m_scope, leaving any name or other column filters in place.
        /// </summary>
        private void UpdateAllViewFilter()
        {
            Log.Debug(PACK_ID.REPORTING_UI,
                "UpdateAllViewFilter entered.");

            ViewColumnFilterInfo scope_filter_info = null;

            int filter_item_count =
                allView.ActiveFilter.Count;

            Log.Debug(PACK_ID.REPORTING_UI,
                "UpdateAllViewFilter nFilterItemsCount = " +
                filter_item_count);

            // If more than one entry is on the "scope" column, the last one found is the one
            // removed.
            for (int i = 0; i < filter_item_count; i++)
            {
                ViewColumnFilterInfo filter_info =
                    allView.ActiveFilter[i];
                if (null != filter_info)
                {
                    if (String.Equals(
                        "scope", filter_info.Column.Name))
                    {
                        scope_filter_info = filter_info;

                        Log.Debug(PACK_ID.REPORTING_UI,
                            "UpdateAllViewFilter found filter info, i = " + i);
                    }
                }
            }

            if (null != scope_filter_info)
            {
                allView.ActiveFilter.Remove(scope_filter_info);

                Log.Debug(PACK_ID.REPORTING_UI,
                    "UpdateAllViewFilter removed filter info.");
            }

            GridColumn scope_column =
                allView.Columns.ColumnByName(
                    "scope");
            // Without a "scope" column, the old scope filter has already been removed and none is
            // added back, so all scopes show.
            if (null != scope_column)
            {
                List<String> in_scope =
                    new List<string>();

                // Each flag whose bits are all set in m_scope adds its enum name to the list.
                // Example: m_scope = System|User adds "System" and "User", plus "None" whenever
                // None's bits are also contained in m_scope.
                if (TemplateScope.None == (TemplateScope.None & m_scope))
                {
                    in_scope.Add(TemplateScope.None.ToString());
                }
                if (TemplateScope.System == (TemplateScope.System & m_scope))
                {
                    in_scope.Add(TemplateScope.System.ToString());
                }
                if (TemplateScope.Group == (TemplateScope.Group & m_scope))
                {
                    in_scope.Add(TemplateScope.Group.ToString());
                }
                if (TemplateScope.User == (TemplateScope.User & m_scope))
                {
                    in_scope.Add(TemplateScope.User.ToString());
                }


                InOperator in_clause = new InOperator(
                    "scope",
                    in_scope);

                scope_filter_info = new ViewColumnFilterInfo(
                        scope_column,
                        new ColumnFilterInfo(in_clause));

                Log.Debug(PACK_ID.REPORTING_UI,
                    "UpdateAllViewFilter adding new filter to " +
                    "active filter: " + scope_filter_info.ToString());

                allView.ActiveFilter.Add(
                    scope_filter_info);
            }
            else
            {
                Log.Error(PACK_ID.REPORTING_UI,
                    "RefreshFilter failed to locate scope" +
                    " column.");
            }
        }

        /// <summary>
        /// Passes old and new scope to ScopeChanged subscribers, if there are any.
        /// </summary>
        protected void OnScopeChanged(TemplateScope oldScope,
            TemplateScope newScope)
        {
            if (ScopeChanged != null)
            {
                ScopeChanged(oldScope, newScope);
            }
        }

        /// <summary>
        /// Rebuilds the scope from the three check box states; with all three unchecked, the scope
        /// becomes TemplateScope.None. RefreshFilter runs even when the scope did not change.
        /// </summary>
        private void ChangeScope(bool systemScope, bool groupScope, bool userScope)
        {
            TemplateScope newScope = TemplateScope.None;

            if (systemScope == true)
            {
                newScope |= TemplateScope.System;
            }

            if (groupScope == true)
            {
                newScope |= TemplateScope.Group;
            }

            if (userScope == true)
            {
                newScope |= TemplateScope.User;
            }

            this.FilterScope = newScope;
            this.RefreshFilter();
        }

        /// <summary>
        /// The setter stores the new scope, mirrors it onto the three check boxes, and then raises
        /// ScopeChanged. It does not rebuild the grid filter itself; ChangeScope calls
        /// RefreshFilter right after setting it.
        /// </summary>
        public TemplateScope FilterScope
        {
            get
            {
                return (m_scope);
            }
            set
            {
                // Setting a check box's Checked below can raise CheckedChanged, which calls
                // ChangeScope and comes back here; this flag makes those nested sets return at
                // once, so the scope set in the outer call stands.
                if (m_bUpdatingScope)
                {
                    return; 
                }
                
                if (m_scope != value)
                {
                    TemplateScope prevScope = m_scope;
                    m_scope = value;

                    m_bUpdatingScope = true;

                    try
                    {


                        if (TemplateScope.System == (TemplateScope.System & m_scope))
                        {
                            systemScopeCheckBoxItem.Checked = true;
                        }
                        else
                        {
                            systemScopeCheckBoxItem.Checked = false;
                        }

                        if (TemplateScope.Group == (TemplateScope.Group & m_scope))
                        {
                            groupScopeCheckBoxItem.Checked = true;
                        }
                        else
                        {
                            groupScopeCheckBoxItem.Checked = false;
                        }

                        if (TemplateScope.User == (TemplateScope.User & m_scope))
                        {
                            userScopeCheckBoxItem.Checked = true;
                        }
                        else
                        {
                            userScopeCheckBoxItem.Checked = false;
                        }
                    }
                    finally
                    {
                        m_bUpdatingScope = false;
                    }

                    // Raised after the guard is cleared and the boxes match m_scope, so
                    // subscribers see a consistent control and may set FilterScope again.
                    OnScopeChanged(prevScope, m_scope);
                }
            }
        }

        /// <summary>
        /// Shared by all five grids. A left or right press on a row selects it and records its
        /// view, which InsertChosen later reads; presses outside rows change nothing.
        /// </summary>
        private void OnMouseDown(object sender,
            MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right
                || e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                System.Drawing.Point pt = new Point(e.X,
                    e.Y);

                DevExpress.XtraGrid.Views.Grid.GridView grid_view =
                    sender as DevExpress.XtraGrid.Views.Grid.GridView;

                GridHitInfo hit_info = grid_view.CalcHitInfo(pt);

                if (hit_info.InRow)
                {
                    grid_view.SelectRow(hit_info.RowHandle);
                    m_chosenView = grid_view;
                }
            }
        }

        /// <summary>
        /// A right-click on a row records the row's name, sets each menu item's state from the
        /// template's scope and type, and opens the context menu where the click happened.
        /// </summary>
        private void OnMouseUp(object sender,
            MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                System.Drawing.Point pt = new Point(e.X,
                    e.Y);

                DevExpress.XtraGrid.Views.Grid.GridView grid_view =
                    sender as DevExpress.XtraGrid.Views.Grid.GridView;

                GridHitInfo hit_info = grid_view.CalcHitInfo(pt);

                if (hit_info.InRow)
                {
                    // Stored for the menu item handlers, which act on this name and not on the row
                    // that is focused when the item is clicked.
                    m_currentTemplateName =
                        grid_view.GetRowCellDisplayText(hit_info.RowHandle,
                        "name");

                    // The hit point is in grid coordinates; adding the grid's offset and its
                    // parent's offset gives a point in this control's client coordinates, assuming
                    // the grid's parent sits directly in this control. Example: hit (5,7), grid at
                    // (2,20), parent at (0,100) give (7,127).
                    Point mouseUp = new Point(hit_info.HitPoint.X +
                                                grid_view.GridControl.Left +
                                                grid_view.GridControl.Parent.Left,
                        hit_info.HitPoint.Y +
                        grid_view.GridControl.Top +
                        grid_view.GridControl.Parent.Top);

                    Point screenMouse = PointToScreen(mouseUp);

                    ITemplateBase currTemplate =
                        m_templateContainer.Find(m_currentTemplateName);
                    // A name the container cannot find disables every main menu item, and no menu
                    // is shown.
                    if (null == currTemplate)
                    {
                        //templates control in search mode
                        foreach (ToolStripMenuItem item in m_modelMap.Values)
                        {
                            item.Enabled = false;
                        }
                    }
                    else
                    {
                        // Rename, edit and delete need two tests to pass. First, the template's
                        // scope must not be None, and either its scope bits are all within the
                        // user's allowed scope, or System scope is allowed, or the template is
                        // User-scoped while Group scope is allowed. Second, the template is not a
                        // Default type, or System is allowed together with saving system defaults,
                        // or it is a User-scoped default. Example: allowed Group with a Default
                        // template of scope User passes the first test through its third clause
                        // and the second through its last, so all three items are enabled.
                        TemplateScope allowedScope = (TemplateScope) Infra.SecurityInterface.Instance.AllowedTemplateScope;

                        if (TemplateScope.None != currTemplate.scope)
                        {
                            if ((((int)allowedScope & (int)currTemplate.scope) == (int)currTemplate.scope)
                                ||
                                ((TemplateScope.System == (TemplateScope.System & allowedScope)))
                                ||
                                ((TemplateScope.User == currTemplate.scope) && (TemplateScope.Group == (TemplateScope.Group & allowedScope)))
                                )
                            {

                                if ((currTemplate.type != TemplateType.Default)
                                    || 
                                    (((TemplateScope.System == (TemplateScope.System & allowedScope)) && Infra.SecurityInterface.Instance.AllowSaveSystemDefault)
                                    || (currTemplate.type == TemplateType.Default && currTemplate.scope == TemplateScope.User))
                                   )
                                {
                                    renameToolStripMenuItem.Enabled = true;
                                    editToolStripMenuItem.Enabled = true;
                                    deleteToolStripMenuItem.Enabled = true;
                                }
                                else
                                {
                                    renameToolStripMenuItem.Enabled = false;
                                    editToolStripMenuItem.Enabled = false;
                                    deleteToolStripMenuItem.Enabled = false;
                                }
                            }
                            else
                            {
                                renameToolStripMenuItem.Enabled = false;
                                editToolStripMenuItem.Enabled = false;
                                deleteToolStripMenuItem.Enabled = false;
                            }
                        }

                        else
                        {
                            renameToolStripMenuItem.Enabled = false;
                            editToolStripMenuItem.Enabled = false;
                            deleteToolStripMenuItem.Enabled = false;
                        }

                        // The insert items follow only the insertion flag, whatever the template's
                        // scope or type.
                        insertForEditingToolStripMenuItem.Enabled =
                            m_bIsAllowInsertion;
                        insertToolStripMenuItem.Enabled =
                            m_bIsAllowInsertion;

                        OnMouseUpAssociations(currTemplate);

                        // The grid's parent is focused before the menu opens at the screen point
                        // computed above.
                        grid_view.GridControl.Parent.Focus();
                        contextMenuStrip1.Show(screenMouse);
                    }
                }
            }
        }
         
        /// <summary>
        /// The association items are visible only while an association container is set.
        /// Associating is always enabled when visible; listing and removing associations are
        /// enabled only when the template's GUID already has associations.
        /// </summary>
        private void OnMouseUpAssociations(ITemplateBase currTemplate)
        {
            if (null != m_associationContainer)
            {
                sep1ToolStripMenuItem.Visible = true;
                sep1ToolStripMenuItem.Enabled = true;
                associateWithStudyToolStripMenuItem.Visible = true;
                associateWithStudyToolStripMenuItem.Enabled = true;
                templateAssociationsToolStripMenuItem.Visible = true;
                removeAllAssociationsToolStripMenuItem.Visible = true;

                if (m_associationContainer.HasTemplateAssociations(
                    currTemplate.GUID))
                {
                    templateAssociationsToolStripMenuItem.Enabled = true;
                    removeAllAssociationsToolStripMenuItem.Enabled = true;
                }
                else
                {
                    templateAssociationsToolStripMenuItem.Enabled = false;
                    removeAllAssociationsToolStripMenuItem.Enabled = false;
                }

            }
            else
            {
                sep1ToolStripMenuItem.Visible = false;
                associateWithStudyToolStripMenuItem.Visible = false;
                templateAssociationsToolStripMenuItem.Visible = false;
                removeAllAssociationsToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// Community counterpart of OnMouseUp with no scope or type checks: copy is always enabled
        /// and insert follows the insertion flag.
        /// </summary>
        private void OnCommunityMouseUp(object sender,
            MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                System.Drawing.Point pt = new Point(e.X,
                    e.Y);

                DevExpress.XtraGrid.Views.Grid.GridView grid_view =
                    sender as DevExpress.XtraGrid.Views.Grid.GridView;

                GridHitInfo hit_info = grid_view.CalcHitInfo(pt);

                if (hit_info.InRow)
                {
                    m_currentCommunityTemplateName =
                        grid_view.GetRowCellDisplayText(hit_info.RowHandle,
                        "name");

                    Point mouseUp = new Point(hit_info.HitPoint.X +
                                                grid_view.GridControl.Left +
                                                grid_view.GridControl.Parent.Left,
                        hit_info.HitPoint.Y +
                        grid_view.GridControl.Top +
                        grid_view.GridControl.Parent.Top);

                    Point screenMouse = PointToScreen(mouseUp);

                    ITemplateBase currTemplate =
                        m_communityTemplateContainer.Find(
                        m_currentCommunityTemplateName);
                    if (null == currTemplate)
                    {
                        //templates control in search mode
                        foreach (
                            ToolStripMenuItem item in
                            m_communityModelMap.Values)
                        {
                            item.Enabled = false;
                        }
                    }
                    else
                    {

                        insertCommunityTempletateToolStripMenuItem.Enabled =
                            m_bIsAllowInsertion;
                        copyCommunityTemplateToolStripMenuItem.Enabled = true;

                        grid_view.GridControl.Parent.Focus();
                        communityContextMenuStrip.Show(screenMouse);
                    }
                }
            }
        }

        #region Event Handlers

        /// <summary>
        /// Each main menu handler reports its operation for the name recorded at the last
        /// right-click, resolved against the main container.
        /// </summary>
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fireButtonClicked(enTemplateOperation.Edit,
                m_currentTemplateName,
                m_templateContainer);
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fireButtonClicked(enTemplateOperation.Delete,
                m_currentTemplateName,
                m_templateContainer);
        }

        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fireButtonClicked(enTemplateOperation.Rename,
                m_currentTemplateName,
                m_templateContainer);
        }

        private void insertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fireButtonClicked(enTemplateOperation.Insert,
                m_currentTemplateName,
                m_templateContainer);
        }

        /// <summary>
        /// Inserts the template chosen in the pane (the focused row of the list last clicked, else the
        /// template the pane was given focus on) as its Insert does: the ribbon's insert of a template or macro.
        /// </summary>
        public void InsertChosen()
        {
            // Prefers the focused row of the view last pressed with the mouse, then the template
            // given to FocusTemplate; if neither exists, the event carries a null name.
            fireButtonClicked(enTemplateOperation.Insert,
                m_chosenView != null ? m_chosenView.GetFocusedRowCellDisplayText("name") : m_focusTemplate != null ? m_focusTemplate.name : null,
                m_templateContainer);
        }

        private void insertForEditingToolStripMenuItem_Click(object sender,
            EventArgs e)
        {
            fireButtonClicked(enTemplateOperation.InsertForEditing,
                m_currentTemplateName,
                m_templateContainer);
        }

        private void associateWithStudyToolStripMenuItem_Click(
            object sender,
            EventArgs e)
        {
            fireButtonClicked(enTemplateOperation.AssociateWithStudy,
                m_currentTemplateName,
                m_templateContainer);
        }

        private void templateAssociationsToolStripMenuItem_Click(
            object sender,
            EventArgs e)
        {
            fireButtonClicked(enTemplateOperation.ShowTemplateAssociations,
                m_currentTemplateName,
                m_templateContainer);
        }

        private void removeAllAssociationsToolStripMenuItem_Click(
            object sender,
            EventArgs e)
        {
            fireButtonClicked(enTemplateOperation.RemoveAllAssociations,
                m_currentTemplateName,
                m_templateContainer);
        }

        /// <summary>
        /// The community menu handlers use the community name recorded by OnCommunityMouseUp and
        /// pass the community container.
        /// </summary>
        private void copyCommunityTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fireButtonClicked(enTemplateOperation.CopyCommunity,
                m_currentCommunityTemplateName,
                m_communityTemplateContainer);
        }

        /// <summary>
        /// Reports PasteCommunity; its model string comes from whichever operation table is bound.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fireButtonClicked(enTemplateOperation.PasteCommunity,
                m_currentCommunityTemplateName,
                m_communityTemplateContainer);
        }

        private void insertCommunityTempletateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fireButtonClicked(enTemplateOperation.InsertCommunity,
                m_currentCommunityTemplateName,
                m_communityTemplateContainer);
        }

        /// <summary>
        /// Logs the user action and raises ButtonClicked with a fixed model string that is not in
        /// the operation tables, an empty template name, and the community container.
        /// </summary>
        private void SelectUserBtn_Click(object sender, EventArgs e)
        {
            SessionLog.Context("UserAction",
                    "reporting.community.select.user.templates",
                    (int)ICN.OPERATIONS.Post,
                        "Type=Button, Location=Template Editor");
            ButtonClicked(this,
                new TemplatesControlEventArgs(
                "reporting.community.select.user.templates",
                String.Empty, m_communityTemplateContainer));
        }

        /// <summary>
        /// Does nothing when there are no subscribers. Otherwise the operation is turned into a
        /// model string through the table chosen in BindDataSource, so BindDataSource must run
        /// first. The auto-text table has no entries for the three association operations, so
        /// looking them up with an auto-text container bound throws KeyNotFoundException.
        /// </summary>
        void fireButtonClicked(enTemplateOperation op, string templateName,
            ITemplateContainer templateContainer)
        {
            if (ButtonClicked != null)
            {
                string opName = m_operationTable[op];

                // The same model string is logged as a user action before subscribers see the
                // event.
                SessionLog.Context("UserAction",
                    opName,
                    (int)ICN.OPERATIONS.Post,
                        "Type=Button, Location=Template Editor");
                ButtonClicked(this,
                    new TemplatesControlEventArgs(
                    opName, templateName, templateContainer));
            }
        }

        #endregion

        #region Private Variables

        /// <summary>
        /// Main container set by BindDataSource; it feeds all four non-community grids, and menu
        /// handlers and FocusTemplate resolve names and indexes against it.
        /// </summary>
        private ITemplateContainer m_templateContainer;

        private ICommunityTemplateContainer m_communityTemplateContainer;

        /// <summary>
        /// Name from the last right-click on a row in a non-community grid; OnMouseUp sets it
        /// before the menu opens.
        /// </summary>
        private String m_currentTemplateName;

        /// <summary>
        /// View of the last left or right press on a row in any of the five grids, read by
        /// InsertChosen.
        /// </summary>
        private GridView m_chosenView;

        private String m_currentCommunityTemplateName;

        /// <summary>
        /// Scope bitmask behind the All view's scope filter, kept in step with the three check
        /// boxes by FilterScope.
        /// </summary>
        private TemplateScope m_scope;

        /// <summary>
        /// Re-entrancy guard for the FilterScope setter while it updates the check boxes.
        /// </summary>
        private Boolean m_bUpdatingScope;

        /// <summary>
        /// Read once in the constructor; false hides the filter panel on the four main grids.
        /// </summary>
        private Boolean m_ShowActiveFilter;

        /// <summary>
        /// How group row text in the All grid is cased; see format_group.
        /// </summary>
        private enum enGroupFormat
        {
            UPPER,
            LOWER,
            UPPER_FIRST,
            AS_IS
        }

        /// <summary>
        /// Bitmask of GridType values read once by the static constructor and shared by every
        /// instance. If configuration has no panel list, it stays 0 and every grid is hidden.
        /// </summary>
        static private int m_GridTypes;
        /// <summary>
        /// Grouping tag read from configuration, with "STUDY_DESCRIPTION" as the default, and
        /// logged.
        /// </summary>
        static private string m_GroupByTag;
        private AppearanceConfiguration.enTemplateViewMode m_eTemplateViewMode;
        private delegate void FocusTemplateHandler(int data_source_index,
            bool collapse_all_groups);
        public delegate void ScopeChangedHandler(TemplateScope oldScope,
            TemplateScope newScope);
        /// <summary>
        /// Starts as UPPER_FIRST; read_grid_types replaces it only when the configured name parses.
        /// </summary>
        static private enGroupFormat m_GroupFormat =
                enGroupFormat.UPPER_FIRST;

        /// <summary>
        /// This variable is only used for setting UI format:
        /// 1) row focus position.
        /// 2) group expend state 
        /// 3) filter text by name 
        /// </summary>
        private ITemplateBase m_focusTemplate = null;
        /// <summary>
        /// True while RefreshFilter changes filters, so ActiveFilter_Changed ignores those changes.
        /// </summary>
        private bool LockUpdate = false;

        /// <summary>
        /// Model string to menu item, used by SetEnabled and to disable every main item when a
        /// right-clicked name is not found.
        /// </summary>
        private Dictionary<string, ToolStripMenuItem> m_modelMap;
        private Dictionary<string, ToolStripMenuItem> m_communityModelMap;
        private Boolean m_bIsAllowInsertion;

        /// <summary>
        /// Bit flags ORed into m_GridTypes. Configuration entries are parsed by name or number, so
        /// "All" and "Favorites" give 16|4 = 20.
        /// </summary>
        public enum GridType
        {
            MostRelevant = 1,
            RecentlyUsed = 2,
            Favorites = 4,
            All = 16,
            Community = 32
        }

        #endregion

        private TemplateAssociationContainer m_associationContainer;

        /// <summary>
        /// Grid type to the panel that shows it, filled by the initialize_ methods for enabled
        /// grids.
        /// </summary>
        private Dictionary<GridType,
            DevComponents.DotNetBar.ExpandablePanel> m_panels;

        private enum enTemplateOperation
        {
            Insert,
            Rename,
            Edit,
            Delete,
            InsertForEditing,
            AssociateWithStudy,
            ShowTemplateAssociations,
            RemoveAllAssociations,
            InsertCommunity,
            CopyCommunity,
            PasteCommunity
        }

        /// <summary>
        /// One of the two static tables, picked by set_operation_table from the container's
        /// interface.
        /// </summary>
        private Dictionary<enTemplateOperation, string> m_operationTable;

        /// <summary>
        /// Operation to model string for auto-text containers; it has no association entries.
        /// </summary>
        private static Dictionary<enTemplateOperation, string> autoTextOperations =
            new Dictionary<enTemplateOperation, string>();

        private static Dictionary<enTemplateOperation, string> templateOperations =
            new Dictionary<enTemplateOperation, string>();

        /// <summary>
        /// Runs once, before the first instance is built, so the operation tables and m_GridTypes
        /// are ready when the instance constructor calls the initialize_ methods.
        /// </summary>
        static TemplatesControl()
        {
            autoTextOperations[enTemplateOperation.Insert] =
                "reporting.insert.macro";

            autoTextOperations[enTemplateOperation.Rename] =
                "reporting.rename.auto.text";

            autoTextOperations[enTemplateOperation.Edit] =
                "reporting.edit.auto.text";

            autoTextOperations[enTemplateOperation.Delete] =
                "reporting.del.auto.text";

            autoTextOperations[enTemplateOperation.InsertForEditing] =
                "reporting.insert.macro.for.editing";

            autoTextOperations[enTemplateOperation.InsertCommunity] =
                "reporting.insert.community.autotext";

            autoTextOperations[enTemplateOperation.CopyCommunity] =
                "reporting.copy.community.autotext";

            autoTextOperations[enTemplateOperation.PasteCommunity] =
                "reporting.paste.community.autotext";

            templateOperations[enTemplateOperation.Insert] =
                "reporting.insert.template";

            templateOperations[enTemplateOperation.Rename] =
                "reporting.rename.template";

            templateOperations[enTemplateOperation.Edit] =
                "reporting.edit.template";

            templateOperations[enTemplateOperation.Delete] =
                "reporting.del.template";

            templateOperations[enTemplateOperation.InsertForEditing] =
                "reporting.insert.template.for.editing";

            templateOperations[enTemplateOperation.AssociateWithStudy] =
                "reporting.associate.with.study";

            templateOperations[enTemplateOperation.ShowTemplateAssociations] =
                "reporting.template.association.list";

            templateOperations[enTemplateOperation.RemoveAllAssociations] =
                "reporting.template.association.remove.all";

            templateOperations[enTemplateOperation.InsertCommunity] =
                "reporting.insert.community.template";

            templateOperations[enTemplateOperation.CopyCommunity] =
                "reporting.copy.community.template";

            templateOperations[enTemplateOperation.PasteCommunity] =
                "reporting.paste.community.template";

            read_grid_types();
        }

        /// <summary>
        /// Reads the enabled panel list, the grouping tag and the group format from configuration.
        /// If the manager or the panel subtree is missing, it returns early with m_GridTypes at 0,
        /// so the tag and format are not read either.
        /// </summary>
        static void read_grid_types()
        {
            m_GridTypes = 0;

            CFGLib.CFG_ITree cfgTree = new UP_Manager();

            if (null == cfgTree)
            {
                return;
            }

            CFGLib.CFG_ITree cfg = cfgTree.get_SubTree(
                @"reports\editor\template_pane\panels");
            if (null == cfg)
            {
                return;
            }

            int count = cfg.get_SubTreeNum(String.Empty);
            // Each child's "value" is parsed as a GridType name. Empty values are skipped, and
            // unparsable ones are logged and skipped, so one bad entry does not drop the others.
            for (int i = 0; i < count; i++)
            {
                CFGLib.CFG_ITree panel_cfg =
                    cfg.get_SubTrees(String.Empty, i);
                if (null != panel_cfg)
                {
                    string panel = panel_cfg.get_Value("value");
                    if ((null != panel) && (String.Empty != panel))
                    {
                        GridType panel_id;
                        try
                        {
                            panel_id = (GridType)
                                Enum.Parse(typeof(GridType), panel);
                        }
                        catch (Exception ex)
                        {
                            Log.Error(PACK_ID.REPORTING_UI,
                                "TemplatesControl failed to parse val " +
                                panel, ex);
                            continue;
                        }

                        // Flags are ORed, so listing the same panel twice has no further effect.
                        m_GridTypes = m_GridTypes | (int)panel_id;
                    }
                }
            }

            m_GroupByTag = cfgTree.get_DefaultValue(@"reports\editor\template_pane\group_by_tag", "STUDY_DESCRIPTION");
            Log.Debug(PACK_ID.REPORTING_UI, @"read_grid_types m_GroupByTag = " + m_GroupByTag);

            string format = cfgTree.get_DefaultValue(
                @"reports\editor\template_pane\group_format",
                enGroupFormat.UPPER_FIRST.ToString());
            // Enum.Parse here is case-sensitive, so "upper" fails, is logged, and the default
            // UPPER_FIRST stays in effect.
            try
            {
                m_GroupFormat = (enGroupFormat)Enum.Parse(
                    typeof(enGroupFormat), format);
            }
            catch (Exception ex)
            {
                Log.Error(PACK_ID.REPORTING_UI,
                    "failed to parse group format " + format,
                    ex);
            }

            Log.Debug(PACK_ID.REPORTING_UI,
                "read_grid_types m_GroupFormat = " + m_GroupFormat);
        }

        private void MostRelevantPanel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// For the BodyPart column, values equal ignoring case fall into one group, so "Chest" and
        /// "CHEST" share a group row; any other pair is reported as different. Other columns keep
        /// the grid's own grouping.
        /// </summary>
        private void allView_CustomColumnGroup(object sender,
            CustomColumnSortEventArgs e)
        {
            if (e.Column.FieldName == "BodyPart")
            {
                if (string.Compare((string)e.Value1,
                    (string)e.Value2,
                    true) == 0)
                {
                    e.Result = 0;
                }
                else
                {
                    e.Result = 1;
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Cells of the All grid are drawn by the grid itself; the chosen and scope styles come
        /// from the format conditions added above.
        /// </summary>
        private void CustomDrawCell(object sender,
            DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Leaving Handled false lets the grid draw every cell itself, so the format conditions
            // still apply.
            e.Handled = false;
        }

        /// <summary>
        /// Rewrites the text of group rows on the "Group1" column with format_group; other group
        /// rows and non-group rows keep their default text.
        /// </summary>
        private void allView_CustomDrawGroupRow(object sender,
            RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info =
                e.Info as GridGroupRowInfo;
            if (null == info)
            {
                return;
            }
            if (info.Column.FieldName == "Group1")
            {
                // get the description value
                string value = allView.GetGroupRowValue(
                    info.RowHandle).ToString();

                info.GroupText = format_group(value);
            }
        }

        /// <summary>
        /// Example for "CHEST x-ray": LOWER gives "chest x-ray", UPPER gives "CHEST X-RAY",
        /// UPPER_FIRST gives "Chest X-Ray", and AS_IS or any other value returns the input
        /// unchanged.
        /// </summary>
        private string format_group(string group_name)
        {
            switch (m_GroupFormat)
            {
                case enGroupFormat.LOWER:
                    return (group_name.ToLowerInvariant());

                case enGroupFormat.UPPER:
                    return (group_name.ToUpperInvariant());

                case enGroupFormat.UPPER_FIRST:
                    return (TextTools.UpperFirst(group_name));

                case enGroupFormat.AS_IS:
                default:
                    break;
            }
            return (group_name);
        }

        public static class TextTools
        {
            /// <summary>
            /// Upper-cases the first character of each match with the current culture and
            /// lowercases the rest with the invariant culture.
            /// </summary>
            private static System.Text.RegularExpressions.MatchEvaluator
                                capitalize_word = (Match match) =>
                                         {
                                             string c = match.ToString();
                                             return char.ToUpper(c[0]) +
                                                    c.Substring(1).ToLowerInvariant();
                                         };

            /// <summary>
            /// \b\w+ matches each run of letters, digits and underscores, so "CT HEAD-neck" becomes
            /// "Ct Head-Neck", while "left_arm" stays one word and becomes "Left_arm".
            /// </summary>
            public static string UpperFirst(string s)
            {
                return Regex.Replace(s, @"\b\w+", capitalize_word);
            }
        }
    }
}
