using System;

namespace REPEDIT
{
	partial class TemplatesControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplatesControl));
            this.MostRelevantPanel = new DevComponents.DotNetBar.ExpandablePanel();
            this.mostRelevantGrid = new DevExpress.XtraGrid.GridControl();
            this.mostRelevantView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.relevance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IsChosenMostRelevant = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RecentlyUsedPanel = new DevComponents.DotNetBar.ExpandablePanel();
            this.recentlyUsedGrid = new DevExpress.XtraGrid.GridControl();
            this.recentlyUsedView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.recentlyUsedName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.recentlyUsedFactor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.isRecentlyUsed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IsChosenRecentlyUsed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FavoritesPanel = new DevComponents.DotNetBar.ExpandablePanel();
            this.favoritesGrid = new DevExpress.XtraGrid.GridControl();
            this.favoritesView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.favoritesName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.isFavorite = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IsChosenFavorites = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.systemScopeCheckBoxItem = new DevComponents.DotNetBar.CheckBoxItem();
            this.groupScopeCheckBoxItem = new DevComponents.DotNetBar.CheckBoxItem();
            this.userScopeCheckBoxItem = new DevComponents.DotNetBar.CheckBoxItem();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.expandableSplitter3 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.expandableSplitter4 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.associateWithStudyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.templateAssociationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAllAssociationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sep1ToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertForEditingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.communityPanel = new DevComponents.DotNetBar.ExpandablePanel();
            this.communityGrid = new DevExpress.XtraGrid.GridControl();
            this.communityView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.communityScope = new DevExpress.XtraGrid.Columns.GridColumn();
            this.communityName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.communityModalityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.communityBodyPartColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IsChosenCommunity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.SelectUserBtn = new DevComponents.DotNetBar.ButtonX();
            this.expandableSplitter2 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.AllPanel = new DevComponents.DotNetBar.ExpandablePanel();
            this.allGrid = new DevExpress.XtraGrid.GridControl();
            this.allView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.scope = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AllName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.modalityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bodyPartColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IsChosenAll = new DevExpress.XtraGrid.Columns.GridColumn();
            this.communityContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insertCommunityTempletateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyCommunityTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.MostRelevantPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mostRelevantGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mostRelevantView)).BeginInit();
            this.RecentlyUsedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recentlyUsedGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recentlyUsedView)).BeginInit();
            this.FavoritesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.favoritesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.favoritesView)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.communityPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.communityGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.communityView)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.AllPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.allGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.allView)).BeginInit();
            this.communityContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // MostRelevantPanel
            // 
            this.MostRelevantPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.MostRelevantPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.MostRelevantPanel.Controls.Add(this.mostRelevantGrid);
            this.MostRelevantPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.MostRelevantPanel.Location = new System.Drawing.Point(0, 23);
            this.MostRelevantPanel.Name = "MostRelevantPanel";
            this.MostRelevantPanel.Size = new System.Drawing.Size(371, 100);
            this.MostRelevantPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.MostRelevantPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.MostRelevantPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.MostRelevantPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.MostRelevantPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.MostRelevantPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.MostRelevantPanel.Style.GradientAngle = 90;
            this.MostRelevantPanel.TabIndex = 0;
            this.MostRelevantPanel.TitleHeight = 18;
            this.MostRelevantPanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.MostRelevantPanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.MostRelevantPanel.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.MostRelevantPanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.MostRelevantPanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.MostRelevantPanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.MostRelevantPanel.TitleStyle.GradientAngle = 90;
            this.MostRelevantPanel.TitleText = "Most Relevant";
            // 
            // mostRelevantGrid
            // 
            this.mostRelevantGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mostRelevantGrid.Location = new System.Drawing.Point(0, 18);
            this.mostRelevantGrid.MainView = this.mostRelevantView;
            this.mostRelevantGrid.Name = "mostRelevantGrid";
            this.mostRelevantGrid.Size = new System.Drawing.Size(371, 82);
            this.mostRelevantGrid.TabIndex = 1;
            this.mostRelevantGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mostRelevantView});
            // 
            // mostRelevantView
            // 
            this.mostRelevantView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.White;
            this.mostRelevantView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.mostRelevantView.Appearance.Empty.BackColor = System.Drawing.Color.LightGray;
            this.mostRelevantView.Appearance.Empty.Options.UseBackColor = true;
            this.mostRelevantView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(215)))), ((int)(((byte)(240)))));
            this.mostRelevantView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(215)))), ((int)(((byte)(240)))));
            this.mostRelevantView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.mostRelevantView.Appearance.EvenRow.Options.UseBackColor = true;
            this.mostRelevantView.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.mostRelevantView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.mostRelevantView.Appearance.FocusedRow.BackColor = System.Drawing.Color.Transparent;
            this.mostRelevantView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.mostRelevantView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.mostRelevantView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.mostRelevantView.Appearance.HorzLine.BackColor = System.Drawing.Color.DarkGray;
            this.mostRelevantView.Appearance.HorzLine.BackColor2 = System.Drawing.Color.DarkGray;
            this.mostRelevantView.Appearance.HorzLine.Options.UseBackColor = true;
            this.mostRelevantView.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(205)))), ((int)(((byte)(235)))));
            this.mostRelevantView.Appearance.OddRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(205)))), ((int)(((byte)(235)))));
            this.mostRelevantView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.mostRelevantView.Appearance.OddRow.Options.UseBackColor = true;
            this.mostRelevantView.Appearance.Row.BackColor = System.Drawing.Color.LightGray;
            this.mostRelevantView.Appearance.Row.BorderColor = System.Drawing.Color.Navy;
            this.mostRelevantView.Appearance.Row.Options.UseBackColor = true;
            this.mostRelevantView.Appearance.Row.Options.UseBorderColor = true;
            this.mostRelevantView.Appearance.RowSeparator.BackColor = System.Drawing.Color.Navy;
            this.mostRelevantView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.mostRelevantView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.mostRelevantView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.mostRelevantView.Appearance.VertLine.BackColor = System.Drawing.Color.DarkGray;
            this.mostRelevantView.Appearance.VertLine.BackColor2 = System.Drawing.Color.DarkGray;
            this.mostRelevantView.Appearance.VertLine.Options.UseBackColor = true;
            this.mostRelevantView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.name,
            this.relevance,
            this.IsChosenMostRelevant});
            this.mostRelevantView.GridControl = this.mostRelevantGrid;
            this.mostRelevantView.Name = "mostRelevantView";
            this.mostRelevantView.OptionsDetail.EnableMasterViewMode = false;
            this.mostRelevantView.OptionsView.EnableAppearanceEvenRow = true;
            this.mostRelevantView.OptionsView.EnableAppearanceOddRow = true;
            this.mostRelevantView.OptionsView.ShowColumnHeaders = false;
            this.mostRelevantView.OptionsView.ShowGroupPanel = false;
            this.mostRelevantView.OptionsView.ShowIndicator = false;
            this.mostRelevantView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.relevance, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // name
            // 
            this.name.Caption = "name";
            this.name.FieldName = "name";
            this.name.Name = "name";
            this.name.OptionsColumn.AllowEdit = false;
            this.name.OptionsColumn.AllowMove = false;
            this.name.OptionsColumn.ReadOnly = true;
            this.name.Visible = true;
            this.name.VisibleIndex = 0;
            // 
            // relevance
            // 
            this.relevance.Caption = "relevance";
            this.relevance.FieldName = "fitness";
            this.relevance.Name = "relevance";
            this.relevance.OptionsColumn.AllowEdit = false;
            this.relevance.OptionsColumn.AllowMove = false;
            this.relevance.OptionsColumn.FixedWidth = true;
            this.relevance.OptionsColumn.ReadOnly = true;
            this.relevance.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.relevance.Visible = true;
            this.relevance.VisibleIndex = 1;
            // 
            // IsChosenMostRelevant
            // 
            this.IsChosenMostRelevant.Caption = "IsChosen";
            this.IsChosenMostRelevant.FieldName = "IsChosen";
            this.IsChosenMostRelevant.Name = "IsChosenMostRelevant";
            // 
            // RecentlyUsedPanel
            // 
            this.RecentlyUsedPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.RecentlyUsedPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.RecentlyUsedPanel.Controls.Add(this.recentlyUsedGrid);
            this.RecentlyUsedPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.RecentlyUsedPanel.Expanded = false;
            this.RecentlyUsedPanel.ExpandedBounds = new System.Drawing.Rectangle(0, 126, 371, 100);
            this.RecentlyUsedPanel.Location = new System.Drawing.Point(0, 126);
            this.RecentlyUsedPanel.Name = "RecentlyUsedPanel";
            this.RecentlyUsedPanel.Size = new System.Drawing.Size(371, 18);
            this.RecentlyUsedPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.RecentlyUsedPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.RecentlyUsedPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.RecentlyUsedPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.RecentlyUsedPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.RecentlyUsedPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.RecentlyUsedPanel.Style.GradientAngle = 90;
            this.RecentlyUsedPanel.TabIndex = 1;
            this.RecentlyUsedPanel.TitleHeight = 18;
            this.RecentlyUsedPanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.RecentlyUsedPanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.RecentlyUsedPanel.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.RecentlyUsedPanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.RecentlyUsedPanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.RecentlyUsedPanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.RecentlyUsedPanel.TitleStyle.GradientAngle = 90;
            this.RecentlyUsedPanel.TitleText = "Recently Used";
            // 
            // recentlyUsedGrid
            // 
            this.recentlyUsedGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recentlyUsedGrid.Location = new System.Drawing.Point(0, 18);
            this.recentlyUsedGrid.MainView = this.recentlyUsedView;
            this.recentlyUsedGrid.Name = "recentlyUsedGrid";
            this.recentlyUsedGrid.Size = new System.Drawing.Size(371, 0);
            this.recentlyUsedGrid.TabIndex = 2;
            this.recentlyUsedGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.recentlyUsedView});
            // 
            // recentlyUsedView
            // 
            this.recentlyUsedView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.White;
            this.recentlyUsedView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.recentlyUsedView.Appearance.Empty.BackColor = System.Drawing.Color.LightGray;
            this.recentlyUsedView.Appearance.Empty.Options.UseBackColor = true;
            this.recentlyUsedView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(215)))), ((int)(((byte)(240)))));
            this.recentlyUsedView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(215)))), ((int)(((byte)(240)))));
            this.recentlyUsedView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.recentlyUsedView.Appearance.EvenRow.Options.UseBackColor = true;
            this.recentlyUsedView.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.recentlyUsedView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.recentlyUsedView.Appearance.FocusedRow.BackColor = System.Drawing.Color.Transparent;
            this.recentlyUsedView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.recentlyUsedView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.recentlyUsedView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.recentlyUsedView.Appearance.HorzLine.BackColor = System.Drawing.Color.DarkGray;
            this.recentlyUsedView.Appearance.HorzLine.BackColor2 = System.Drawing.Color.DarkGray;
            this.recentlyUsedView.Appearance.HorzLine.Options.UseBackColor = true;
            this.recentlyUsedView.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(205)))), ((int)(((byte)(235)))));
            this.recentlyUsedView.Appearance.OddRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(205)))), ((int)(((byte)(235)))));
            this.recentlyUsedView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.recentlyUsedView.Appearance.OddRow.Options.UseBackColor = true;
            this.recentlyUsedView.Appearance.Row.BackColor = System.Drawing.Color.LightGray;
            this.recentlyUsedView.Appearance.Row.BorderColor = System.Drawing.Color.Navy;
            this.recentlyUsedView.Appearance.Row.Options.UseBackColor = true;
            this.recentlyUsedView.Appearance.Row.Options.UseBorderColor = true;
            this.recentlyUsedView.Appearance.RowSeparator.BackColor = System.Drawing.Color.Navy;
            this.recentlyUsedView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.recentlyUsedView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.recentlyUsedView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.recentlyUsedView.Appearance.VertLine.BackColor = System.Drawing.Color.DarkGray;
            this.recentlyUsedView.Appearance.VertLine.BackColor2 = System.Drawing.Color.DarkGray;
            this.recentlyUsedView.Appearance.VertLine.Options.UseBackColor = true;
            this.recentlyUsedView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.recentlyUsedName,
            this.recentlyUsedFactor,
            this.isRecentlyUsed,
            this.IsChosenRecentlyUsed});
            this.recentlyUsedView.GridControl = this.recentlyUsedGrid;
            this.recentlyUsedView.Name = "recentlyUsedView";
            this.recentlyUsedView.OptionsDetail.EnableMasterViewMode = false;
            this.recentlyUsedView.OptionsView.EnableAppearanceEvenRow = true;
            this.recentlyUsedView.OptionsView.EnableAppearanceOddRow = true;
            this.recentlyUsedView.OptionsView.ShowColumnHeaders = false;
            this.recentlyUsedView.OptionsView.ShowGroupPanel = false;
            this.recentlyUsedView.OptionsView.ShowIndicator = false;
            this.recentlyUsedView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.recentlyUsedName, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // recentlyUsedName
            // 
            this.recentlyUsedName.Caption = "name";
            this.recentlyUsedName.FieldName = "name";
            this.recentlyUsedName.Name = "recentlyUsedName";
            this.recentlyUsedName.OptionsColumn.AllowEdit = false;
            this.recentlyUsedName.OptionsColumn.ReadOnly = true;
            this.recentlyUsedName.Visible = true;
            this.recentlyUsedName.VisibleIndex = 0;
            // 
            // recentlyUsedFactor
            // 
            this.recentlyUsedFactor.Caption = "recentlyUsed";
            this.recentlyUsedFactor.FieldName = "recentlyUsedFactor";
            this.recentlyUsedFactor.Name = "recentlyUsedFactor";
            // 
            // isRecentlyUsed
            // 
            this.isRecentlyUsed.Caption = "isRecentlyUsed";
            this.isRecentlyUsed.FieldName = "isRecentlyUsed";
            this.isRecentlyUsed.Name = "isRecentlyUsed";
            // 
            // IsChosenRecentlyUsed
            // 
            this.IsChosenRecentlyUsed.Caption = "IsChosen";
            this.IsChosenRecentlyUsed.FieldName = "IsChosen";
            this.IsChosenRecentlyUsed.Name = "IsChosenRecentlyUsed";
            // 
            // FavoritesPanel
            // 
            this.FavoritesPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.FavoritesPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.FavoritesPanel.Controls.Add(this.favoritesGrid);
            this.FavoritesPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.FavoritesPanel.Expanded = false;
            this.FavoritesPanel.ExpandedBounds = new System.Drawing.Rectangle(0, 147, 371, 111);
            this.FavoritesPanel.Location = new System.Drawing.Point(0, 147);
            this.FavoritesPanel.Name = "FavoritesPanel";
            this.FavoritesPanel.Size = new System.Drawing.Size(371, 18);
            this.FavoritesPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.FavoritesPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.FavoritesPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.FavoritesPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.FavoritesPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.FavoritesPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.FavoritesPanel.Style.GradientAngle = 90;
            this.FavoritesPanel.TabIndex = 2;
            this.FavoritesPanel.TitleHeight = 18;
            this.FavoritesPanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.FavoritesPanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.FavoritesPanel.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.FavoritesPanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.FavoritesPanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.FavoritesPanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.FavoritesPanel.TitleStyle.GradientAngle = 90;
            this.FavoritesPanel.TitleText = "Favorites";
            // 
            // favoritesGrid
            // 
            this.favoritesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.favoritesGrid.Location = new System.Drawing.Point(0, 18);
            this.favoritesGrid.MainView = this.favoritesView;
            this.favoritesGrid.Name = "favoritesGrid";
            this.favoritesGrid.Size = new System.Drawing.Size(371, 0);
            this.favoritesGrid.TabIndex = 3;
            this.favoritesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.favoritesView});
            // 
            // favoritesView
            // 
            this.favoritesView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.White;
            this.favoritesView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.favoritesView.Appearance.Empty.BackColor = System.Drawing.Color.LightGray;
            this.favoritesView.Appearance.Empty.Options.UseBackColor = true;
            this.favoritesView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(215)))), ((int)(((byte)(240)))));
            this.favoritesView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(215)))), ((int)(((byte)(240)))));
            this.favoritesView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.favoritesView.Appearance.EvenRow.Options.UseBackColor = true;
            this.favoritesView.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.favoritesView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.favoritesView.Appearance.FocusedRow.BackColor = System.Drawing.Color.Transparent;
            this.favoritesView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.favoritesView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.favoritesView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.favoritesView.Appearance.HorzLine.BackColor = System.Drawing.Color.DarkGray;
            this.favoritesView.Appearance.HorzLine.BackColor2 = System.Drawing.Color.DarkGray;
            this.favoritesView.Appearance.HorzLine.Options.UseBackColor = true;
            this.favoritesView.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(205)))), ((int)(((byte)(235)))));
            this.favoritesView.Appearance.OddRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(205)))), ((int)(((byte)(235)))));
            this.favoritesView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.favoritesView.Appearance.OddRow.Options.UseBackColor = true;
            this.favoritesView.Appearance.Row.BackColor = System.Drawing.Color.LightGray;
            this.favoritesView.Appearance.Row.BorderColor = System.Drawing.Color.Navy;
            this.favoritesView.Appearance.Row.Options.UseBackColor = true;
            this.favoritesView.Appearance.Row.Options.UseBorderColor = true;
            this.favoritesView.Appearance.RowSeparator.BackColor = System.Drawing.Color.Navy;
            this.favoritesView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.favoritesView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.favoritesView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.favoritesView.Appearance.VertLine.BackColor = System.Drawing.Color.LightGray;
            this.favoritesView.Appearance.VertLine.BackColor2 = System.Drawing.Color.LightGray;
            this.favoritesView.Appearance.VertLine.Options.UseBackColor = true;
            this.favoritesView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.favoritesName,
            this.isFavorite,
            this.IsChosenFavorites});
            this.favoritesView.GridControl = this.favoritesGrid;
            this.favoritesView.Name = "favoritesView";
            this.favoritesView.OptionsDetail.EnableMasterViewMode = false;
            this.favoritesView.OptionsView.EnableAppearanceEvenRow = true;
            this.favoritesView.OptionsView.EnableAppearanceOddRow = true;
            this.favoritesView.OptionsView.ShowColumnHeaders = false;
            this.favoritesView.OptionsView.ShowGroupPanel = false;
            this.favoritesView.OptionsView.ShowIndicator = false;
            this.favoritesView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.favoritesName, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // favoritesName
            // 
            this.favoritesName.Caption = "name";
            this.favoritesName.FieldName = "name";
            this.favoritesName.Name = "favoritesName";
            this.favoritesName.OptionsColumn.AllowEdit = false;
            this.favoritesName.OptionsColumn.ReadOnly = true;
            this.favoritesName.Visible = true;
            this.favoritesName.VisibleIndex = 0;
            // 
            // isFavorite
            // 
            this.isFavorite.Caption = "isFavorite";
            this.isFavorite.FieldName = "isFavorite";
            this.isFavorite.Name = "isFavorite";
            // 
            // IsChosenFavorites
            // 
            this.IsChosenFavorites.Caption = "IsChosen";
            this.IsChosenFavorites.FieldName = "IsChosen";
            this.IsChosenFavorites.Name = "IsChosenFavorites";
            // 
            // itemPanel1
            // 
            this.itemPanel1.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.itemPanel1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel1.BackgroundStyle.Class = "";
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.systemScopeCheckBoxItem,
            this.groupScopeCheckBoxItem,
            this.userScopeCheckBoxItem});
            this.itemPanel1.LicenseKey = "<DOTNETBAR_LICENSE_KEY>";
            this.itemPanel1.Location = new System.Drawing.Point(0, 0);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.Size = new System.Drawing.Size(371, 23);
            this.itemPanel1.TabIndex = 9;
            this.itemPanel1.Text = "itemPanel1";
            // 
            // systemScopeCheckBoxItem
            // 
            this.systemScopeCheckBoxItem.Checked = true;
            this.systemScopeCheckBoxItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.systemScopeCheckBoxItem.Name = "systemScopeCheckBoxItem";
            this.systemScopeCheckBoxItem.Text = "System";
            // 
            // groupScopeCheckBoxItem
            // 
            this.groupScopeCheckBoxItem.Checked = true;
            this.groupScopeCheckBoxItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.groupScopeCheckBoxItem.Name = "groupScopeCheckBoxItem";
            this.groupScopeCheckBoxItem.Text = "Group";
            // 
            // userScopeCheckBoxItem
            // 
            this.userScopeCheckBoxItem.Checked = true;
            this.userScopeCheckBoxItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.userScopeCheckBoxItem.Name = "userScopeCheckBoxItem";
            this.userScopeCheckBoxItem.Text = "User";
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(0, 165);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(371, 3);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 6;
            this.expandableSplitter1.TabStop = false;
            // 
            // expandableSplitter3
            // 
            this.expandableSplitter3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter3.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter3.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter3.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandableSplitter3.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter3.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter3.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter3.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter3.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter3.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter3.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter3.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter3.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
            this.expandableSplitter3.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
            this.expandableSplitter3.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter3.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter3.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter3.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter3.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter3.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter3.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter3.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter3.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter3.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter3.Location = new System.Drawing.Point(0, 144);
            this.expandableSplitter3.Name = "expandableSplitter3";
            this.expandableSplitter3.Size = new System.Drawing.Size(371, 3);
            this.expandableSplitter3.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter3.TabIndex = 6;
            this.expandableSplitter3.TabStop = false;
            // 
            // expandableSplitter4
            // 
            this.expandableSplitter4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter4.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter4.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter4.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.expandableSplitter4.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandableSplitter4.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter4.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter4.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter4.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter4.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter4.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter4.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter4.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter4.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
            this.expandableSplitter4.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
            this.expandableSplitter4.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter4.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter4.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter4.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter4.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter4.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter4.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter4.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter4.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter4.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter4.Location = new System.Drawing.Point(0, 123);
            this.expandableSplitter4.Name = "expandableSplitter4";
            this.expandableSplitter4.Size = new System.Drawing.Size(371, 3);
            this.expandableSplitter4.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter4.TabIndex = 6;
            this.expandableSplitter4.TabStop = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.associateWithStudyToolStripMenuItem,
            this.templateAssociationsToolStripMenuItem,
            this.removeAllAssociationsToolStripMenuItem,
            this.sep1ToolStripMenuItem,
            this.insertToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.insertForEditingToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(203, 186);
            // 
            // associateWithStudyToolStripMenuItem
            // 
            this.associateWithStudyToolStripMenuItem.Name = "associateWithStudyToolStripMenuItem";
            this.associateWithStudyToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.associateWithStudyToolStripMenuItem.Text = "Associate With Study...";
            // 
            // templateAssociationsToolStripMenuItem
            // 
            this.templateAssociationsToolStripMenuItem.Name = "templateAssociationsToolStripMenuItem";
            this.templateAssociationsToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.templateAssociationsToolStripMenuItem.Text = "Template Associations...";
            // 
            // removeAllAssociationsToolStripMenuItem
            // 
            this.removeAllAssociationsToolStripMenuItem.Name = "removeAllAssociationsToolStripMenuItem";
            this.removeAllAssociationsToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.removeAllAssociationsToolStripMenuItem.Text = "Remove all Associations";
            // 
            // sep1ToolStripMenuItem
            // 
            this.sep1ToolStripMenuItem.Name = "sep1ToolStripMenuItem";
            this.sep1ToolStripMenuItem.Size = new System.Drawing.Size(199, 6);
            // 
            // insertToolStripMenuItem
            // 
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
            this.insertToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.insertToolStripMenuItem.Text = "Insert";
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.renameToolStripMenuItem.Text = "Rename...";
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.editToolStripMenuItem.Text = "Properties...";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            // 
            // insertForEditingToolStripMenuItem
            // 
            this.insertForEditingToolStripMenuItem.Name = "insertForEditingToolStripMenuItem";
            this.insertForEditingToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.insertForEditingToolStripMenuItem.Text = "Edit";
            // 
            // communityPanel
            // 
            this.communityPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.communityPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.communityPanel.Controls.Add(this.communityGrid);
            this.communityPanel.Controls.Add(this.panelEx1);
            this.communityPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.communityPanel.Expanded = false;
            this.communityPanel.ExpandedBounds = new System.Drawing.Rectangle(0, 477, 371, 235);
            this.communityPanel.Location = new System.Drawing.Point(0, 694);
            this.communityPanel.Name = "communityPanel";
            this.communityPanel.Size = new System.Drawing.Size(371, 18);
            this.communityPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.communityPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.communityPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.communityPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.communityPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.communityPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.communityPanel.Style.GradientAngle = 90;
            this.communityPanel.TabIndex = 10;
            this.communityPanel.TitleHeight = 18;
            this.communityPanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.communityPanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.communityPanel.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.communityPanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.communityPanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.communityPanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.communityPanel.TitleStyle.GradientAngle = 90;
            this.communityPanel.TitleText = "Community";
            // 
            // communityGrid
            // 
            this.communityGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.communityGrid.Location = new System.Drawing.Point(0, 53);
            this.communityGrid.MainView = this.communityView;
            this.communityGrid.Name = "communityGrid";
            this.communityGrid.Size = new System.Drawing.Size(371, 0);
            this.communityGrid.TabIndex = 9;
            this.communityGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.communityView});
            // 
            // communityView
            // 
            this.communityView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.White;
            this.communityView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.communityView.Appearance.Empty.BackColor = System.Drawing.Color.LightGray;
            this.communityView.Appearance.Empty.Options.UseBackColor = true;
            this.communityView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(215)))), ((int)(((byte)(240)))));
            this.communityView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(215)))), ((int)(((byte)(240)))));
            this.communityView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.communityView.Appearance.EvenRow.Options.UseBackColor = true;
            this.communityView.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.communityView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.communityView.Appearance.FocusedRow.BackColor = System.Drawing.Color.Transparent;
            this.communityView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.communityView.Appearance.GroupRow.BackColor = System.Drawing.Color.Silver;
            this.communityView.Appearance.GroupRow.BackColor2 = System.Drawing.Color.Silver;
            this.communityView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.communityView.Appearance.GroupRow.Options.UseBackColor = true;
            this.communityView.Appearance.GroupRow.Options.UseForeColor = true;
            this.communityView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.communityView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.communityView.Appearance.HorzLine.BackColor = System.Drawing.Color.DarkGray;
            this.communityView.Appearance.HorzLine.BackColor2 = System.Drawing.Color.DarkGray;
            this.communityView.Appearance.HorzLine.Options.UseBackColor = true;
            this.communityView.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(205)))), ((int)(((byte)(235)))));
            this.communityView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.communityView.Appearance.OddRow.Options.UseBackColor = true;
            this.communityView.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
            this.communityView.Appearance.Row.BorderColor = System.Drawing.Color.Navy;
            this.communityView.Appearance.Row.Options.UseBackColor = true;
            this.communityView.Appearance.Row.Options.UseBorderColor = true;
            this.communityView.Appearance.RowSeparator.BackColor = System.Drawing.Color.Navy;
            this.communityView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.communityView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.communityView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.communityView.Appearance.VertLine.BackColor = System.Drawing.Color.DarkGray;
            this.communityView.Appearance.VertLine.BackColor2 = System.Drawing.Color.DarkGray;
            this.communityView.Appearance.VertLine.Options.UseBackColor = true;
            this.communityView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.communityScope,
            this.communityName,
            this.communityModalityColumn,
            this.communityBodyPartColumn,
            this.IsChosenCommunity});
            this.communityView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.communityView.GridControl = this.communityGrid;
            this.communityView.GroupCount = 2;
            this.communityView.GroupFormat = "{1}";
            this.communityView.Name = "communityView";
            this.communityView.OptionsDetail.EnableMasterViewMode = false;
            this.communityView.OptionsFilter.ShowAllTableValuesInFilterPopup = true;
            this.communityView.OptionsFilter.UseNewCustomFilterDialog = true;
            this.communityView.OptionsSelection.InvertSelection = true;
            this.communityView.OptionsSelection.UseIndicatorForSelection = false;
            this.communityView.OptionsView.EnableAppearanceEvenRow = true;
            this.communityView.OptionsView.EnableAppearanceOddRow = true;
            this.communityView.OptionsView.ShowAutoFilterRow = true;
            this.communityView.OptionsView.ShowColumnHeaders = false;
            this.communityView.OptionsView.ShowGroupPanel = false;
            this.communityView.OptionsView.ShowIndicator = false;
            this.communityView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.communityModalityColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.communityBodyPartColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.communityName, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // communityScope
            // 
            this.communityScope.Caption = "Scope";
            this.communityScope.FieldName = "scope";
            this.communityScope.Name = "communityScope";
            this.communityScope.OptionsColumn.AllowEdit = false;
            this.communityScope.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.communityScope.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.communityScope.OptionsColumn.AllowMove = false;
            this.communityScope.OptionsColumn.ReadOnly = true;
            // 
            // communityName
            // 
            this.communityName.Caption = "name";
            this.communityName.FieldName = "name";
            this.communityName.Name = "communityName";
            this.communityName.OptionsColumn.AllowEdit = false;
            this.communityName.OptionsColumn.ReadOnly = true;
            this.communityName.Visible = true;
            this.communityName.VisibleIndex = 0;
            // 
            // communityModalityColumn
            // 
            this.communityModalityColumn.FieldName = "Group0";
            this.communityModalityColumn.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Value;
            this.communityModalityColumn.Name = "communityModalityColumn";
            this.communityModalityColumn.OptionsColumn.ReadOnly = true;
            this.communityModalityColumn.OptionsColumn.ShowCaption = false;
            // 
            // communityBodyPartColumn
            // 
            this.communityBodyPartColumn.FieldName = "Group1";
            this.communityBodyPartColumn.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Value;
            this.communityBodyPartColumn.Name = "communityBodyPartColumn";
            this.communityBodyPartColumn.OptionsColumn.ShowCaption = false;
            this.communityBodyPartColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // IsChosenCommunity
            // 
            this.IsChosenCommunity.Caption = "IsChosen";
            this.IsChosenCommunity.FieldName = "IsChosen";
            this.IsChosenCommunity.Name = "IsChosenCommunity";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.SelectUserBtn);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 18);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(371, 35);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 8;
            // 
            // SelectUserBtn
            // 
            this.SelectUserBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.SelectUserBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.SelectUserBtn.Location = new System.Drawing.Point(10, 6);
            this.SelectUserBtn.Name = "SelectUserBtn";
            this.SelectUserBtn.Size = new System.Drawing.Size(165, 23);
            this.SelectUserBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.SelectUserBtn.TabIndex = 7;
            this.SelectUserBtn.Text = "Choose User...";
            // 
            // expandableSplitter2
            // 
            this.expandableSplitter2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter2.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.expandableSplitter2.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter2.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter2.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter2.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter2.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter2.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
            this.expandableSplitter2.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
            this.expandableSplitter2.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter2.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter2.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter2.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter2.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter2.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter2.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter2.Location = new System.Drawing.Point(0, 691);
            this.expandableSplitter2.Name = "expandableSplitter2";
            this.expandableSplitter2.Size = new System.Drawing.Size(371, 3);
            this.expandableSplitter2.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter2.TabIndex = 11;
            this.expandableSplitter2.TabStop = false;
            // 
            // AllPanel
            // 
            this.AllPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.AllPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.AllPanel.Controls.Add(this.allGrid);
            this.AllPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AllPanel.Location = new System.Drawing.Point(0, 168);
            this.AllPanel.Name = "AllPanel";
            this.AllPanel.Size = new System.Drawing.Size(371, 523);
            this.AllPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.AllPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.AllPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.AllPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.AllPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.AllPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.AllPanel.Style.GradientAngle = 90;
            this.AllPanel.TabIndex = 12;
            this.AllPanel.TitleHeight = 18;
            this.AllPanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.AllPanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.AllPanel.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.AllPanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.AllPanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.AllPanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.AllPanel.TitleStyle.GradientAngle = 90;
            this.AllPanel.TitleText = "All";
            // 
            // allGrid
            // 
            this.allGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.allGrid.Location = new System.Drawing.Point(0, 18);
            this.allGrid.MainView = this.allView;
            this.allGrid.Name = "allGrid";
            this.allGrid.Size = new System.Drawing.Size(371, 505);
            this.allGrid.TabIndex = 5;
            this.allGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.allView});
            // 
            // allView
            // 
            this.allView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.White;
            this.allView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.allView.Appearance.Empty.BackColor = System.Drawing.Color.LightGray;
            this.allView.Appearance.Empty.Options.UseBackColor = true;
            this.allView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(215)))), ((int)(((byte)(240)))));
            this.allView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(215)))), ((int)(((byte)(240)))));
            this.allView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.allView.Appearance.EvenRow.Options.UseBackColor = true;
            this.allView.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.allView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.allView.Appearance.FocusedRow.BackColor = System.Drawing.Color.Transparent;
            this.allView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.allView.Appearance.GroupRow.BackColor = System.Drawing.Color.Silver;
            this.allView.Appearance.GroupRow.BackColor2 = System.Drawing.Color.Silver;
            this.allView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.allView.Appearance.GroupRow.Options.UseBackColor = true;
            this.allView.Appearance.GroupRow.Options.UseForeColor = true;
            this.allView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.allView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.allView.Appearance.HorzLine.BackColor = System.Drawing.Color.DarkGray;
            this.allView.Appearance.HorzLine.BackColor2 = System.Drawing.Color.DarkGray;
            this.allView.Appearance.HorzLine.Options.UseBackColor = true;
            this.allView.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(205)))), ((int)(((byte)(235)))));
            this.allView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.allView.Appearance.OddRow.Options.UseBackColor = true;
            this.allView.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
            this.allView.Appearance.Row.BorderColor = System.Drawing.Color.Navy;
            this.allView.Appearance.Row.Options.UseBackColor = true;
            this.allView.Appearance.Row.Options.UseBorderColor = true;
            this.allView.Appearance.RowSeparator.BackColor = System.Drawing.Color.Navy;
            this.allView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.allView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.allView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.allView.Appearance.VertLine.BackColor = System.Drawing.Color.DarkGray;
            this.allView.Appearance.VertLine.BackColor2 = System.Drawing.Color.DarkGray;
            this.allView.Appearance.VertLine.Options.UseBackColor = true;
            this.allView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.scope,
            this.AllName,
            this.modalityColumn,
            this.bodyPartColumn,
            this.IsChosenAll});
            this.allView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.allView.GridControl = this.allGrid;
            this.allView.GroupCount = 2;
            this.allView.GroupFormat = "{1}";
            this.allView.Name = "allView";
            this.allView.OptionsDetail.EnableMasterViewMode = false;
            this.allView.OptionsFilter.ShowAllTableValuesInFilterPopup = true;
            this.allView.OptionsFilter.UseNewCustomFilterDialog = true;
            this.allView.OptionsSelection.InvertSelection = true;
            this.allView.OptionsSelection.UseIndicatorForSelection = false;
            this.allView.OptionsView.EnableAppearanceEvenRow = true;
            this.allView.OptionsView.EnableAppearanceOddRow = true;
            this.allView.OptionsView.ShowAutoFilterRow = true;
            this.allView.OptionsView.ShowColumnHeaders = false;
            this.allView.OptionsView.ShowGroupPanel = false;
            this.allView.OptionsView.ShowIndicator = false;
            this.allView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.modalityColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.bodyPartColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.AllName, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // scope
            // 
            this.scope.Caption = "Scope";
            this.scope.FieldName = "scope";
            this.scope.Name = "scope";
            this.scope.OptionsColumn.AllowEdit = false;
            this.scope.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.scope.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.scope.OptionsColumn.AllowMove = false;
            this.scope.OptionsColumn.ReadOnly = true;
            // 
            // AllName
            // 
            this.AllName.Caption = "name";
            this.AllName.FieldName = "name";
            this.AllName.Name = "AllName";
            this.AllName.OptionsColumn.AllowEdit = false;
            this.AllName.OptionsColumn.ReadOnly = true;
            this.AllName.Visible = true;
            this.AllName.VisibleIndex = 0;
            // 
            // modalityColumn
            // 
            this.modalityColumn.FieldName = "Group0";
            this.modalityColumn.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Value;
            this.modalityColumn.Name = "modalityColumn";
            this.modalityColumn.OptionsColumn.ReadOnly = true;
            this.modalityColumn.OptionsColumn.ShowCaption = false;
            // 
            // bodyPartColumn
            // 
            this.bodyPartColumn.FieldName = "Group1";
            this.bodyPartColumn.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Value;
            this.bodyPartColumn.Name = "bodyPartColumn";
            this.bodyPartColumn.OptionsColumn.ShowCaption = false;
            this.bodyPartColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // IsChosenAll
            // 
            this.IsChosenAll.Caption = "IsChosen";
            this.IsChosenAll.FieldName = "IsChosen";
            this.IsChosenAll.Name = "IsChosenAll";
            // 
            // communityContextMenuStrip
            // 
            this.communityContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertCommunityTempletateToolStripMenuItem,
            this.copyCommunityTemplateToolStripMenuItem});
            this.communityContextMenuStrip.Name = "communityContextMenuStrip";
            this.communityContextMenuStrip.Size = new System.Drawing.Size(104, 48);
            // 
            // insertCommunityTempletateToolStripMenuItem
            // 
            this.insertCommunityTempletateToolStripMenuItem.Name = "insertCommunityTempletateToolStripMenuItem";
            this.insertCommunityTempletateToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.insertCommunityTempletateToolStripMenuItem.Text = "Insert";
            // 
            // copyCommunityTemplateToolStripMenuItem
            // 
            this.copyCommunityTemplateToolStripMenuItem.Name = "copyCommunityTemplateToolStripMenuItem";
            this.copyCommunityTemplateToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.copyCommunityTemplateToolStripMenuItem.Text = "Copy";
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            if (this.imageCollection1.Images.Count == 0) // the art is absent: a blank placeholder
                this.imageCollection1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageCollection1.Images.SetKeyName(0, "reporting.default.checkmark.png");
            // 
            // TemplatesControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.AllPanel);
            this.Controls.Add(this.expandableSplitter2);
            this.Controls.Add(this.communityPanel);
            this.Controls.Add(this.expandableSplitter1);
            this.Controls.Add(this.FavoritesPanel);
            this.Controls.Add(this.expandableSplitter3);
            this.Controls.Add(this.RecentlyUsedPanel);
            this.Controls.Add(this.expandableSplitter4);
            this.Controls.Add(this.MostRelevantPanel);
            this.Controls.Add(this.itemPanel1);
            this.Name = "TemplatesControl";
            this.Size = new System.Drawing.Size(371, 712);
            this.MostRelevantPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mostRelevantGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mostRelevantView)).EndInit();
            this.RecentlyUsedPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recentlyUsedGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recentlyUsedView)).EndInit();
            this.FavoritesPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.favoritesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.favoritesView)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.communityPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.communityGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.communityView)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.AllPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.allGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.allView)).EndInit();
            this.communityContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private DevComponents.DotNetBar.ExpandablePanel MostRelevantPanel;
		private DevComponents.DotNetBar.ExpandablePanel RecentlyUsedPanel;
		private DevComponents.DotNetBar.ExpandablePanel FavoritesPanel;
		private DevExpress.XtraGrid.GridControl mostRelevantGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView mostRelevantView;
		private DevExpress.XtraGrid.Columns.GridColumn name;
		private DevExpress.XtraGrid.Columns.GridColumn relevance;
		private DevExpress.XtraGrid.GridControl recentlyUsedGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView recentlyUsedView;
		private DevExpress.XtraGrid.Columns.GridColumn recentlyUsedName;
		private DevExpress.XtraGrid.Columns.GridColumn recentlyUsedFactor;
		private DevExpress.XtraGrid.GridControl favoritesGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView favoritesView;
		private DevExpress.XtraGrid.Columns.GridColumn favoritesName;
		private DevExpress.XtraGrid.Columns.GridColumn isFavorite;
		private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
		private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter3;
		private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter4;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem insertToolStripMenuItem;
		private DevComponents.DotNetBar.ItemPanel itemPanel1;
		private DevComponents.DotNetBar.CheckBoxItem systemScopeCheckBoxItem;
		private DevComponents.DotNetBar.CheckBoxItem groupScopeCheckBoxItem;
		private DevComponents.DotNetBar.CheckBoxItem userScopeCheckBoxItem;
		private DevExpress.XtraGrid.Columns.GridColumn isRecentlyUsed;
		private System.Windows.Forms.ToolStripMenuItem insertForEditingToolStripMenuItem;
        private DevExpress.XtraGrid.Columns.GridColumn IsChosenMostRelevant;
        private DevExpress.XtraGrid.Columns.GridColumn IsChosenRecentlyUsed;
        private DevExpress.XtraGrid.Columns.GridColumn IsChosenFavorites;
        private System.Windows.Forms.ToolStripMenuItem associateWithStudyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator sep1ToolStripMenuItem;
        private DevComponents.DotNetBar.ExpandablePanel communityPanel;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter2;
        private DevComponents.DotNetBar.ExpandablePanel AllPanel;
        private DevExpress.XtraGrid.GridControl allGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView allView;
        private DevExpress.XtraGrid.Columns.GridColumn scope;
        private DevExpress.XtraGrid.Columns.GridColumn AllName;
        private DevExpress.XtraGrid.Columns.GridColumn modalityColumn;
        private DevExpress.XtraGrid.Columns.GridColumn bodyPartColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IsChosenAll;
        private DevComponents.DotNetBar.ButtonX SelectUserBtn;
        private DevExpress.XtraGrid.GridControl communityGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView communityView;
        private DevExpress.XtraGrid.Columns.GridColumn communityScope;
        private DevExpress.XtraGrid.Columns.GridColumn communityName;
        private DevExpress.XtraGrid.Columns.GridColumn communityModalityColumn;
        private DevExpress.XtraGrid.Columns.GridColumn communityBodyPartColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IsChosenCommunity;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.ContextMenuStrip communityContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem insertCommunityTempletateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyCommunityTemplateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem templateAssociationsToolStripMenuItem;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private System.Windows.Forms.ToolStripMenuItem removeAllAssociationsToolStripMenuItem;
	}
}
