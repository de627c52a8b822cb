/*
 * Shows a modal dialog with two grids: matching contexts on the left, and on the right the
 * templates mapped to the focused context. Focusing a left row resolves its context into m_context
 * and rebinds the right grid from the association container. The Delete key or a context menu
 * either unmaps the focused template or removes the whole context. Initialize must run before each
 * showing, because it binds data and subscribes handlers; Uninitialize removes those handlers
 * again. Closing only hides the form, so one instance can be shown repeatedly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CFGLib;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace REPEDIT
{
	public class TemplateAssociationToolDialog : ReportingBaseDialog
	{
		/// <summary>
		/// Raw key-down message id, compared against Message.Msg in ProcessKeyPreview.
		/// </summary>
		private const int WM_KEYDOWN = 0x0100;

		private TemplateAssociationContainer m_associationContainer;
		private REPINFRA.IDocumentTemplateContainer m_templateContainer;
		private TemplateAssociationChooser m_associationChooser;
		/// <summary>
		/// Context of the focused left row. OnRowChanged sets it, UnMapFocusedTemplate and
		/// refresh_list_view read it, and Uninitialize clears it.
		/// </summary>
		private TemplateMatching.TemplateMatchingContext m_context;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.GridControl gridControlStudyTypes;
		private Talredex.WND_CFGBaseGridView gridViewStudyTypes;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripTemplates;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripStudyTypes;
		private System.Windows.Forms.ToolStripMenuItem deleteStudyTypeToolStripMenuItem;
		private DevExpress.XtraGrid.GridControl gridControlTemplates;
		private Talredex.WND_CFGBaseGridView gridViewTemplates;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnTemplate;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnType;
		private System.Windows.Forms.Panel panelDockLeft;
		private System.Windows.Forms.Panel panelDockRight;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Panel panelFill;
		private System.Windows.Forms.Panel panelMid;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.Panel panelRight;

		/// <summary>
		/// Event wiring here lasts for the instance's lifetime. The template display-name handler
		/// and the container event are instead wired per showing in Initialize.
		/// </summary>
		public TemplateAssociationToolDialog(TemplateAssociationContainer associationContainer, REPINFRA.IDocumentTemplateContainer templateContainer)
		{
			InitializeComponent();

			// Initialize language support.
			UPLib.UP_IManager userProfile = new UPLib.UP_ManagerClass();

			buttonOK.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_OK");
			gridColumnTemplate.Caption = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_TEMPLATES");
			gridColumnType.Caption = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_TYPE");
			this.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE_ASSOCIATIONS");
			toolStripMenuItemDelete.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REMOVE_ASSOCIATION");
			labelTitle.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_ASSOC_TOOL_TITLE");
			deleteStudyTypeToolStripMenuItem.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REMOVE_ASSOCIATIONS");

			m_associationContainer = associationContainer;
			m_templateContainer = templateContainer;
			m_associationChooser = new TemplateAssociationChooser();

			buttonOK.Click += new EventHandler(OnOKClicked);

			gridViewStudyTypes.FocusedRowChanged += new FocusedRowChangedEventHandler(OnDepFocusedRowChanged);
			gridViewStudyTypes.CustomUnboundColumnData +=new CustomColumnDataEventHandler(OnDepCustomUnboundColumnData);
			gridViewStudyTypes.MouseUp +=new MouseEventHandler(OnDepMouseUp);

			gridViewStudyTypes.DefaultSettingsPath = @"imaginet\system\applications\mediprime\reports\templates\association_table\gui\field types";
			gridViewStudyTypes.ApplicationName = (string)("rep");
			// The left grid's column set is built from this user-profile subtree rather than from
			// designer columns. OnDepCustomUnboundColumnData reads each column's Tag to fill its
			// cells.
			CFG_ITree deps_tree = userProfile.get_SubTreeOnlyWithValues(@"reports\templates\association_table\gui\field types");

			gridViewStudyTypes.InitColumns(deps_tree, @"reports\templates\association_table\gui");
			// Setup fonts from REPORTS 3.0
			gridViewStudyTypes.ReadFontsFromCFG(@"reports\appearance\font");
			// Setup colors from REPORTS 3.0
			gridViewStudyTypes.ReadColorsFromCFG(@"reports\appearance\colors");
			gridViewStudyTypes.ApplyColors(Talredex.MONITOR_TYPE.RGB_TYPE);

			gridViewTemplates.MouseUp +=new MouseEventHandler(OnFilterMouseUp);
			// Setup fonts from REPORTS 3.0
			gridViewTemplates.ReadFontsFromCFG(@"reports\appearance\font");
			// Setup colors from REPORTS 3.0
			gridViewTemplates.ReadColorsFromCFG(@"reports\appearance\colors");
			gridViewTemplates.ApplyColors(Talredex.MONITOR_TYPE.RGB_TYPE);
		}

		/// <summary>
		/// Initialize runs before every modal loop, so the grids are rebuilt from the container
		/// each time the dialog opens. The modal result is discarded.
		/// </summary>
		public void ShowDialog()
		{
			Initialize();
			base.ShowDialog();
		}

		/// <summary>
		/// Delete is intercepted at form level before the grid processes it. The key is routed by
		/// which grid has focus, and returning true consumes it. Other keys, or Delete with neither
		/// grid focused, pass to the base class.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			if (m.Msg == WM_KEYDOWN) 
			{
				if (m.WParam == (IntPtr)Keys.Delete)
				{
					if (gridControlTemplates.Focused)
					{
						UnMapFocusedTemplate();
						return true;
					}
					else if (gridControlStudyTypes.Focused)
					{
						DeleteStudyType();
						return true;
					}
				}
			}
			return base.ProcessKeyPreview(ref m);
		}

		/// <summary>
		/// A user close, such as the title-bar button, is treated like OK. Cancelling the close
		/// keeps the form undisposed so ShowDialog can reuse it.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				OnOKClicked(this, e);
				e.Cancel  = true;
			}
		}

		/// <summary>
		/// Uninitialize must run on every exit path. Otherwise the next Initialize would add a
		/// second display-text handler and a second ContextRemovedEvent subscription.
		/// </summary>
		void OnOKClicked(object sender, EventArgs e)
		{
			Uninitialize();
			this.Hide();
		}

		void Initialize()
		{
			// Clears any list left from a previous showing. If there are no contexts, nothing
			// below rebinds this grid.
			gridControlTemplates.DataSource = null;
			gridViewTemplates.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(OnShowDisplayNames);
			
			TemplateMatching.TemplateMatchingContextDataSource context_source = m_associationContainer.GetAllStudyTypes();
			gridControlStudyTypes.DataSource = context_source;
			// The first context is loaded explicitly with row handle 0. With zero contexts the
			// template grid stays empty and m_context stays null.
			if (context_source.Count > 0)
			{
				this.OnRowChanged(0);
			}

			m_associationContainer.ContextRemovedEvent +=new TemplateAssociationContainer.ContextRemovedDelegate(OnContextRemovedEvent);
		}

		void Uninitialize()
		{
			// Setting DialogResult on a modal form ends its modal loop.
			this.DialogResult = DialogResult.OK;
			m_context = null;

			m_associationContainer.ContextRemovedEvent -=new TemplateAssociationContainer.ContextRemovedDelegate(OnContextRemovedEvent);

			gridViewTemplates.CustomColumnDisplayText -= new CustomColumnDisplayTextEventHandler(OnShowDisplayNames);
		}

		void OnDepFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			this.OnRowChanged(e.FocusedRowHandle);
		}

		/// <summary>
		/// If the handle does not resolve, m_context becomes null and the template grid keeps
		/// whatever list it already shows.
		/// </summary>
		void OnRowChanged(int focused_row_handle)
		{
			m_context = get_current_context(focused_row_handle);
			if (m_context == null)
			{
				return;
			}

			refresh_list_view();
		}

		void refresh_list_view()
		{
			// The list is rebound from the container each time, so unmaps show up without editing
			// the grid's list.
			gridControlTemplates.DataSource = m_associationContainer.GetMappedTemplates(m_context);
		}

		/// <summary>
		/// Template rows hold raw ids and type codes, and this handler swaps in readable text. For
		/// example, AssociationType X becomes the localized string for key "IDS_REP_X_ASSOC". A bad
		/// index or an id that does not convert is logged and leaves the default text.
		/// </summary>
		void OnShowDisplayNames(object sender, CustomColumnDisplayTextEventArgs e)
		{
			TemplateAssociationList list = gridControlTemplates.DataSource as TemplateAssociationList;
			if (e.ListSourceRowIndex < 0 || e.ListSourceRowIndex >= list.Count)
			{
				Infra.Log.Error(Infra.PackageID.REPEDIT, String.Format("gridViewTemplates_CustomColumnDisplayText invalid index({0})",
					e.ListSourceRowIndex));
				return;
			}

			TemplateAssociationItem item = list[e.ListSourceRowIndex];
			if (e.Column.FieldName == "TemplateId")
			{
				REPINFRA.IDocumentTemplate template = m_associationChooser.ConvertToTemplate(item.TemplateId, m_templateContainer);
				if (template == null)
				{
					Infra.Log.Error(Infra.PackageID.REPEDIT, String.Format("gridViewTemplates_CustomColumnDisplayText failed to convert templateId({0})",
						item.TemplateId));
					return;
				}
				e.DisplayText = template.name;
			}
			else if (e.Column.FieldName == "AssociationType")
			{
				e.DisplayText = LNGM.LanguageSupport.Instance.GetGeneralString(
					String.Format("IDS_REP_{0}_ASSOC", item.AssociationType));
			}
		}

		/// <summary>
		/// Converts a view row handle into the context behind it. It returns null for the invalid
		/// handle or for an index outside the data source.
		/// </summary>
		TemplateMatching.TemplateMatchingContext get_current_context(int focused_row_handle)
		{
			if (focused_row_handle == GridControl.InvalidRowHandle)
			{
				Infra.Log.Debug(Infra.PackageID.REPEDIT, "get_current_context got invalid row handle.");
				return null;
			}

			// Row handles follow the view's sort and filter order, so the handle is mapped to the
			// underlying list index first.
			int index = gridViewStudyTypes.GetDataSourceRowIndex(focused_row_handle);
			TemplateMatching.TemplateMatchingContextDataSource context_source = gridViewStudyTypes.DataSource as TemplateMatching.TemplateMatchingContextDataSource;
			if (index < 0 || index >= context_source.Count)
			{
				Infra.Log.Error(Infra.PackageID.REPEDIT, String.Format("get_current_context data_source_index({0}) out of range.", index));
				return null;
			}

			return context_source[index].Core;
		}

		void OnDepMouseUp(object sender, MouseEventArgs e)
		{
			// Hit points are relative to the grid, which sits right of panelLeft and below
			// panelTop. With the designer sizes, a hit at (10,5) with grid Left 0 becomes form
			// point (36,55).
			Point offset = new Point(panelLeft.Size.Width, panelTop.Bottom);
			OnMouseUp(sender, e, contextMenuStripStudyTypes, offset);
		}

		void OnFilterMouseUp(object sender, MouseEventArgs e)
		{
			// The template grid starts after panelLeft, the left grid panel and panelMid. With the
			// designer sizes that is 26+354+41 = 421, the X of panelDockRight.
			Point offset = new Point(panelLeft.Size.Width + panelDockLeft.Size.Width + panelMid.Size.Width,
				panelTop.Bottom);
			OnMouseUp(sender, e, contextMenuStripTemplates, offset);
		}

		/// <summary>
		/// The menu opens only for a right click on a data row; clicks on headers or empty space
		/// show nothing. The form-relative point is converted to screen coordinates for
		/// ContextMenuStrip.Show.
		/// </summary>
		void OnMouseUp(object sender, MouseEventArgs e, ContextMenuStrip contextMenu, Point offset)
		{
			if (e.Button == MouseButtons.Right)
			{
				
				Point point = new Point(e.X, e.Y);
				GridView view = sender as GridView;
				GridHitInfo hit = view.CalcHitInfo(point);
				if (hit.InRow)
				{
					Point pnt1 = new Point( (int)hit.HitPoint.X + 
						(int)view.GridControl.Left + offset.X,
						(int)hit.HitPoint.Y + 
						(int)view.GridControl.Top + offset.Y);

					Point pt2 = this.PointToScreen(pnt1);
					contextMenu.Show(pt2);
				}
			}
		}

		private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
		{
			UnMapFocusedTemplate();
		}

		/// <summary>
		/// Acts on the focused template row within m_context. It returns quietly when there is no
		/// list or no valid focused row, then rebinds to show the remaining mappings.
		/// </summary>
		private void UnMapFocusedTemplate()
		{
			int data_source_index = gridViewTemplates.GetDataSourceRowIndex(gridViewTemplates.FocusedRowHandle);
			
			TemplateAssociationList template_list = gridViewTemplates.DataSource as TemplateAssociationList;
			if (template_list == null || data_source_index < 0 || data_source_index >= template_list.Count)
			{
				return;
			}

			TemplateAssociationItem item = template_list[data_source_index];
			m_associationContainer.UnmapTemplate(m_context, item.TemplateId);
			refresh_list_view();
		}

		/// <summary>
		/// After the container removes the context, the left grid is refreshed. The right grid then
		/// follows whichever row now has focus, or is cleared when no contexts remain.
		/// </summary>
		void DeleteStudyType()
		{
			TemplateMatching.TemplateMatchingContext context = get_current_context(gridViewStudyTypes.FocusedRowHandle);
			if (context == null)
			{
				Infra.Log.Error(Infra.PackageID.REPEDIT, String.Format("delete_study_type failed, context is null for row handle ({0}).", 
					gridViewStudyTypes.FocusedRowHandle));
				return;
			}

			m_associationContainer.RemoveContext(context);
			gridControlStudyTypes.RefreshDataSource();

			TemplateMatching.TemplateMatchingContextDataSource context_source = gridViewStudyTypes.DataSource as TemplateMatching.TemplateMatchingContextDataSource;
			if (context_source.Count > 0)
			{
				OnRowChanged(gridViewStudyTypes.FocusedRowHandle);
			}
			else
			{
				gridControlTemplates.DataSource = null;
				gridControlTemplates.RefreshDataSource();
			}
		}

		private void deleteStudyTypeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DeleteStudyType();
		}

		/// <summary>
		/// Only value reads are served; writes from the grid are ignored. Each cell value comes
		/// from the context's dictionary entry keyed by the column Tag, and a missing key leaves
		/// the cell empty.
		/// </summary>
		private void OnDepCustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			if (e.IsGetData)
			{
				// new tags dictionary logic
				TemplateMatching.TemplateMatchingContextDataSource source = gridViewStudyTypes.DataSource as TemplateMatching.TemplateMatchingContextDataSource;
				TemplateMatching.TemplateMatchingContextItem item = source[e.ListSourceRowIndex];
				string tag_name = e.Column.Tag as string;
				System.Collections.Generic.List<string> tag_values;
				if (item.Core.TryGetValue(tag_name, out tag_values))
				{
					e.Value = TemplateMatching.TemplateMatchingContext.from_list(tag_values);
				}
			}
		}

		/// <summary>
		/// Finds the removed context in the bound list with the equality comparer, not by
		/// reference, and removes only the first match. The template ids argument is not used here,
		/// and an unmatched context changes nothing.
		/// </summary>
		void OnContextRemovedEvent(TemplateMatching.TemplateMatchingContext context, System.Collections.Generic.List<string> templateIds)
		{
			TemplateMatching.TemplateMatchingContextDataSource context_source = gridViewStudyTypes.DataSource as TemplateMatching.TemplateMatchingContextDataSource;
			TemplateMatchingContextEqualityComparer comparer = new TemplateMatchingContextEqualityComparer();
			int index = 0;
			bool found = false;
			foreach (TemplateMatching.TemplateMatchingContextItem item in context_source)
			{
				if (comparer.Equals(context, item.Core))
				{
					found = true;
					break;
				}
				index++;
			}

			if (found)
			{
				context_source.RemoveAt(index);
			}
		}

		#region Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the two context menus, which were created with it as their
			// container.
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gridControlStudyTypes = new DevExpress.XtraGrid.GridControl();
			this.gridViewStudyTypes = new Talredex.WND_CFGBaseGridView();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.buttonOK = new System.Windows.Forms.Button();
			this.gridControlTemplates = new DevExpress.XtraGrid.GridControl();
			this.gridViewTemplates = new Talredex.WND_CFGBaseGridView();
			this.gridColumnTemplate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.contextMenuStripTemplates = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStripStudyTypes = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.deleteStudyTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panelDockLeft = new System.Windows.Forms.Panel();
			this.panelDockRight = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.panelTop = new System.Windows.Forms.Panel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.panelFill = new System.Windows.Forms.Panel();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.panelMid = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.gridControlStudyTypes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewStudyTypes)).BeginInit();
			this.panelBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlTemplates)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewTemplates)).BeginInit();
			this.contextMenuStripTemplates.SuspendLayout();
			this.contextMenuStripStudyTypes.SuspendLayout();
			this.panelDockLeft.SuspendLayout();
			this.panelDockRight.SuspendLayout();
			this.panelTop.SuspendLayout();
			this.panelFill.SuspendLayout();
			this.SuspendLayout();
			// 
			// gridControlStudyTypes
			// 
			this.gridControlStudyTypes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlStudyTypes.Location = new System.Drawing.Point(0, 0);
			this.gridControlStudyTypes.MainView = this.gridViewStudyTypes;
			this.gridControlStudyTypes.Name = "gridControlStudyTypes";
			this.gridControlStudyTypes.Size = new System.Drawing.Size(354, 284);
			this.gridControlStudyTypes.TabIndex = 1;
			this.gridControlStudyTypes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																												 this.gridViewStudyTypes});
			// 
			// gridViewStudyTypes
			// 
			this.gridViewStudyTypes.ActiveColumn = null;
			this.gridViewStudyTypes.DefaultSettingsPath = null;
			this.gridViewStudyTypes.GridControl = this.gridControlStudyTypes;
			this.gridViewStudyTypes.Name = "gridViewStudyTypes";
			this.gridViewStudyTypes.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
			this.gridViewStudyTypes.OptionsView.ShowGroupPanel = false;
			this.gridViewStudyTypes.OptionsView.ShowIndicator = false;
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.buttonOK);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 334);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(671, 54);
			this.panelBottom.TabIndex = 2;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.buttonOK.Location = new System.Drawing.Point(298, 17);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// gridControlTemplates
			// 
			this.gridControlTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlTemplates.Location = new System.Drawing.Point(0, 0);
			this.gridControlTemplates.MainView = this.gridViewTemplates;
			this.gridControlTemplates.Name = "gridControlTemplates";
			this.gridControlTemplates.Size = new System.Drawing.Size(224, 284);
			this.gridControlTemplates.TabIndex = 2;
			this.gridControlTemplates.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																												 this.gridViewTemplates});
			// 
			// gridViewTemplates
			// 
			this.gridViewTemplates.ActiveColumn = null;
			this.gridViewTemplates.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																									 this.gridColumnTemplate,
																									 this.gridColumnType});
			this.gridViewTemplates.DefaultSettingsPath = null;
			this.gridViewTemplates.GridControl = this.gridControlTemplates;
			this.gridViewTemplates.Name = "gridViewTemplates";
			this.gridViewTemplates.OptionsBehavior.Editable = false;
			this.gridViewTemplates.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewTemplates.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
			this.gridViewTemplates.OptionsView.ShowGroupPanel = false;
			this.gridViewTemplates.OptionsView.ShowIndicator = false;
			// 
			// gridColumnTemplate
			// 
			this.gridColumnTemplate.Caption = "Template";
			this.gridColumnTemplate.FieldName = "TemplateId";
			this.gridColumnTemplate.Name = "gridColumnTemplate";
			this.gridColumnTemplate.Visible = true;
			this.gridColumnTemplate.VisibleIndex = 0;
			this.gridColumnTemplate.Width = 157;
			// 
			// gridColumnType
			// 
			this.gridColumnType.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumnType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.gridColumnType.Caption = "Type";
			this.gridColumnType.FieldName = "AssociationType";
			this.gridColumnType.Name = "gridColumnType";
			this.gridColumnType.Visible = true;
			this.gridColumnType.VisibleIndex = 1;
			this.gridColumnType.Width = 50;
			// 
			// contextMenuStripTemplates
			// 
			this.contextMenuStripTemplates.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																									   this.toolStripMenuItemDelete});
			this.contextMenuStripTemplates.Name = "contextMenuStripTemplates";
			this.contextMenuStripTemplates.Size = new System.Drawing.Size(106, 26);
			// 
			// toolStripMenuItemDelete
			// 
			this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
			this.toolStripMenuItemDelete.Size = new System.Drawing.Size(105, 22);
			this.toolStripMenuItemDelete.Text = "Delete";
			this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
			// 
			// contextMenuStripStudyTypes
			// 
			this.contextMenuStripStudyTypes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																										this.deleteStudyTypeToolStripMenuItem});
			this.contextMenuStripStudyTypes.Name = "contextMenuStripStudyTypes";
			this.contextMenuStripStudyTypes.Size = new System.Drawing.Size(106, 26);
			// 
			// deleteStudyTypeToolStripMenuItem
			// 
			this.deleteStudyTypeToolStripMenuItem.Name = "deleteStudyTypeToolStripMenuItem";
			this.deleteStudyTypeToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
			this.deleteStudyTypeToolStripMenuItem.Text = "Delete";
			this.deleteStudyTypeToolStripMenuItem.Click += new System.EventHandler(this.deleteStudyTypeToolStripMenuItem_Click);
			// 
			// panelDockLeft
			// 
			this.panelDockLeft.Controls.Add(this.gridControlStudyTypes);
			this.panelDockLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDockLeft.Location = new System.Drawing.Point(26, 0);
			this.panelDockLeft.Name = "panelDockLeft";
			this.panelDockLeft.Size = new System.Drawing.Size(354, 284);
			this.panelDockLeft.TabIndex = 3;
			// 
			// panelDockRight
			// 
			this.panelDockRight.Controls.Add(this.gridControlTemplates);
			this.panelDockRight.Controls.Add(this.panelRight);
			this.panelDockRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelDockRight.Location = new System.Drawing.Point(421, 0);
			this.panelDockRight.Name = "panelDockRight";
			this.panelDockRight.Size = new System.Drawing.Size(250, 284);
			this.panelDockRight.TabIndex = 2;
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(224, 0);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(26, 284);
			this.panelRight.TabIndex = 3;
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.labelTitle);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(671, 50);
			this.panelTop.TabIndex = 1;
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Location = new System.Drawing.Point(23, 9);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(212, 13);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "Review and manage template associations.";
			// 
			// panelFill
			// 
			this.panelFill.Controls.Add(this.panelDockLeft);
			this.panelFill.Controls.Add(this.panelLeft);
			this.panelFill.Controls.Add(this.panelMid);
			this.panelFill.Controls.Add(this.panelDockRight);
			this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelFill.Location = new System.Drawing.Point(0, 50);
			this.panelFill.Name = "panelFill";
			this.panelFill.Size = new System.Drawing.Size(671, 284);
			this.panelFill.TabIndex = 4;
			// 
			// panelLeft
			// 
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Location = new System.Drawing.Point(0, 0);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(26, 284);
			this.panelLeft.TabIndex = 2;
			// 
			// panelMid
			// 
			this.panelMid.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelMid.Location = new System.Drawing.Point(380, 0);
			this.panelMid.Name = "panelMid";
			this.panelMid.Size = new System.Drawing.Size(41, 284);
			this.panelMid.TabIndex = 2;
			// 
			// TemplateAssociationToolDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(671, 388);
			this.ControlBox = true;
			this.Controls.Add(this.panelFill);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.panelBottom);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TemplateAssociationToolDialog";
			this.Text = "Template Associations";
			((System.ComponentModel.ISupportInitialize)(this.gridControlStudyTypes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewStudyTypes)).EndInit();
			this.panelBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlTemplates)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewTemplates)).EndInit();
			this.contextMenuStripTemplates.ResumeLayout(false);
			this.contextMenuStripStudyTypes.ResumeLayout(false);
			this.panelDockLeft.ResumeLayout(false);
			this.panelDockRight.ResumeLayout(false);
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			this.panelFill.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
