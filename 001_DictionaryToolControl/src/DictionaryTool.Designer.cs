using DevComponents.DotNetBar.Controls;
namespace DictionaryToolControl
{
    partial class DictionaryTool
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.sliderHits = new DevComponents.DotNetBar.Controls.Slider();
            this.mnuValues = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuValuesAdd2Active = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuValuesAdd2New = new System.Windows.Forms.ToolStripMenuItem();
            this.comboTag = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboModality = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.gridActiveGroup = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Val = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnuGroups = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuGroupsDeleteGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGroupsBreakGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.lblTag = new DevComponents.DotNetBar.LabelX();
            this.lblModality = new DevComponents.DotNetBar.LabelX();
            this.txtTextFilter = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.btnImport = new DevComponents.DotNetBar.ButtonX();
            this.btnAddToActive = new DevComponents.DotNetBar.ButtonX();
            this.btnMigrate = new DevComponents.DotNetBar.ButtonX();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.mnuActiveGroupRemoveValues = new DevComponents.DotNetBar.ButtonItem();
            this.mnuActiveGroupExtractValues = new DevComponents.DotNetBar.ButtonItem();
            this.txtSearch = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.expandableGroups = new DevComponents.DotNetBar.ExpandablePanel();
            this.expandableActiveGroup = new DevComponents.DotNetBar.ExpandablePanel();
            this.txtAddValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.expandableValues = new DevComponents.DotNetBar.ExpandablePanel();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.mnuNewValue = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuNewValueAddToActive = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNewValueAddToNew = new System.Windows.Forms.ToolStripMenuItem();
            this.balloonTip1 = new DevComponents.DotNetBar.BalloonTip();
            this.lblBaloonAnchor = new DevComponents.DotNetBar.LabelX();
            this.listViewEx1 = new DictionaryToolControl.CustomListView();
            this.dataGridViewX1 = new DictionaryToolControl.CustomDataGridView();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Hits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnuValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridActiveGroup)).BeginInit();
            this.mnuGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            this.expandablePanel1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.expandableGroups.SuspendLayout();
            this.expandableActiveGroup.SuspendLayout();
            this.expandableValues.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.mnuNewValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.SuspendLayout();
            // 
            // sliderHits
            // 
            this.sliderHits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sliderHits.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.sliderHits.BackgroundStyle.Class = "";
            this.sliderHits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderHits.LabelWidth = 35;
            this.sliderHits.Location = new System.Drawing.Point(20, 3);
            this.sliderHits.Name = "sliderHits";
            this.sliderHits.Size = new System.Drawing.Size(241, 36);
            this.sliderHits.TabIndex = 23;
            this.sliderHits.Value = 0;
            this.sliderHits.ValueChanged += new System.EventHandler(this.sliderHits_ValueChanged);
            // 
            // mnuValues
            // 
            this.mnuValues.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuValuesAdd2Active,
            this.mnuValuesAdd2New});
            this.mnuValues.Name = "mnuValues";
            this.mnuValues.Size = new System.Drawing.Size(140, 48);
            this.mnuValues.Text = "mnuValues";
            // 
            // mnuValuesAdd2Active
            // 
            this.mnuValuesAdd2Active.Name = "mnuValuesAdd2Active";
            this.mnuValuesAdd2Active.Size = new System.Drawing.Size(139, 22);
            this.mnuValuesAdd2Active.Text = "Add to Active";
            this.mnuValuesAdd2Active.ToolTipText = "Add value to active group";
            // 
            // mnuValuesAdd2New
            // 
            this.mnuValuesAdd2New.Name = "mnuValuesAdd2New";
            this.mnuValuesAdd2New.Size = new System.Drawing.Size(139, 22);
            this.mnuValuesAdd2New.Text = "Add to New";
            this.mnuValuesAdd2New.ToolTipText = "Add value to newly created group";
            // 
            // comboTag
            // 
            this.comboTag.DisplayMember = "Text";
            this.comboTag.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTag.FormattingEnabled = true;
            this.comboTag.ItemHeight = 15;
            this.comboTag.Location = new System.Drawing.Point(112, 43);
            this.comboTag.Name = "comboTag";
            this.comboTag.Size = new System.Drawing.Size(226, 21);
            this.comboTag.TabIndex = 26;
            // 
            // comboModality
            // 
            this.comboModality.DisplayMember = "Text";
            this.comboModality.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboModality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboModality.FormattingEnabled = true;
            this.comboModality.ItemHeight = 15;
            this.comboModality.Location = new System.Drawing.Point(482, 43);
            this.comboModality.Name = "comboModality";
            this.comboModality.Size = new System.Drawing.Size(200, 21);
            this.comboModality.TabIndex = 27;
            // 
            // gridActiveGroup
            // 
            this.gridActiveGroup.AllowDrop = true;
            this.gridActiveGroup.AllowUserToAddRows = false;
            this.gridActiveGroup.AllowUserToDeleteRows = false;
            this.gridActiveGroup.AllowUserToResizeColumns = false;
            this.gridActiveGroup.AllowUserToResizeRows = false;
            this.gridActiveGroup.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridActiveGroup.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.gridActiveGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridActiveGroup.ColumnHeadersVisible = false;
            this.gridActiveGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Val});
            this.contextMenuBar1.SetContextMenuEx(this.gridActiveGroup, this.buttonItem1);
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridActiveGroup.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridActiveGroup.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.gridActiveGroup.Location = new System.Drawing.Point(19, 66);
            this.gridActiveGroup.Name = "gridActiveGroup";
            this.gridActiveGroup.ReadOnly = true;
            this.gridActiveGroup.RowHeadersVisible = false;
            this.gridActiveGroup.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridActiveGroup.SelectAllSignVisible = false;
            this.gridActiveGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridActiveGroup.ShowCellToolTips = false;
            this.gridActiveGroup.Size = new System.Drawing.Size(241, 533);
            this.gridActiveGroup.TabIndex = 28;
            // 
            // Val
            // 
            this.Val.HeaderText = "Value";
            this.Val.Name = "Val";
            this.Val.ReadOnly = true;
            // 
            // mnuGroups
            // 
            this.mnuGroups.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGroupsDeleteGroup,
            this.mnuGroupsBreakGroup});
            this.mnuGroups.Name = "mnuGroups";
            this.mnuGroups.Size = new System.Drawing.Size(106, 48);
            this.mnuGroups.Text = "mnuGroups";
            // 
            // mnuGroupsDeleteGroup
            // 
            this.mnuGroupsDeleteGroup.Name = "mnuGroupsDeleteGroup";
            this.mnuGroupsDeleteGroup.Size = new System.Drawing.Size(105, 22);
            this.mnuGroupsDeleteGroup.Text = "Delete";
            this.mnuGroupsDeleteGroup.ToolTipText = "Delete group";
            // 
            // mnuGroupsBreakGroup
            // 
            this.mnuGroupsBreakGroup.Name = "mnuGroupsBreakGroup";
            this.mnuGroupsBreakGroup.Size = new System.Drawing.Size(105, 22);
            this.mnuGroupsBreakGroup.Text = "Split";
            this.mnuGroupsBreakGroup.ToolTipText = "Split the group into individual values";
            // 
            // lblTag
            // 
            // 
            // 
            // 
            this.lblTag.BackgroundStyle.Class = "";
            this.lblTag.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTag.Location = new System.Drawing.Point(21, 43);
            this.lblTag.Name = "lblTag";
            this.lblTag.Size = new System.Drawing.Size(73, 23);
            this.lblTag.TabIndex = 31;
            this.lblTag.Text = "DICOM Tag:";
            // 
            // lblModality
            // 
            // 
            // 
            // 
            this.lblModality.BackgroundStyle.Class = "";
            this.lblModality.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblModality.Location = new System.Drawing.Point(390, 43);
            this.lblModality.Name = "lblModality";
            this.lblModality.Size = new System.Drawing.Size(73, 23);
            this.lblModality.TabIndex = 32;
            this.lblModality.Text = "Modality:";
            // 
            // txtTextFilter
            // 
            // 
            // 
            // 
            this.txtTextFilter.Border.Class = "TextBoxBorder";
            this.txtTextFilter.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTextFilter.Location = new System.Drawing.Point(15, 43);
            this.txtTextFilter.Name = "txtTextFilter";
            this.txtTextFilter.Size = new System.Drawing.Size(279, 21);
            this.txtTextFilter.TabIndex = 35;
            this.txtTextFilter.WatermarkText = "Filter values";
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnExit.Location = new System.Drawing.Point(920, 711);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(107, 40);
            this.btnExit.TabIndex = 36;
            this.btnExit.Text = "Exit";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnSave.Location = new System.Drawing.Point(780, 711);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(107, 40);
            this.btnSave.TabIndex = 37;
            this.btnSave.Text = "Save";
            // 
            // btnImport
            // 
            this.btnImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImport.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnImport.Location = new System.Drawing.Point(15, 558);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(107, 40);
            this.btnImport.TabIndex = 38;
            this.btnImport.Text = "Import Values";
            // 
            // btnAddToActive
            // 
            this.btnAddToActive.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddToActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddToActive.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnAddToActive.Location = new System.Drawing.Point(301, 275);
            this.btnAddToActive.Name = "btnAddToActive";
            this.btnAddToActive.Size = new System.Drawing.Size(33, 27);
            this.btnAddToActive.TabIndex = 39;
            this.btnAddToActive.Text = ">";
            // 
            // btnMigrate
            // 
            this.btnMigrate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMigrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMigrate.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnMigrate.Location = new System.Drawing.Point(4, 711);
            this.btnMigrate.Name = "btnMigrate";
            this.btnMigrate.Size = new System.Drawing.Size(107, 40);
            this.btnMigrate.TabIndex = 40;
            this.btnMigrate.Text = "Migrate";
            this.btnMigrate.Visible = false;
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.contextMenuBar1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem1});
            this.contextMenuBar1.Location = new System.Drawing.Point(330, 719);
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Size = new System.Drawing.Size(87, 25);
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.contextMenuBar1.TabIndex = 41;
            this.contextMenuBar1.TabStop = false;
            this.contextMenuBar1.Text = "contextMenuBar1";
            // 
            // buttonItem1
            // 
            this.buttonItem1.AutoExpandOnClick = true;
            this.buttonItem1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuActiveGroupRemoveValues,
            this.mnuActiveGroupExtractValues});
            this.buttonItem1.Text = "actGroupMenu";
            // 
            // mnuActiveGroupRemoveValues
            // 
            this.mnuActiveGroupRemoveValues.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuActiveGroupRemoveValues.ForeColor = System.Drawing.Color.Black;
            this.mnuActiveGroupRemoveValues.Name = "mnuActiveGroupRemoveValues";
            this.mnuActiveGroupRemoveValues.Text = "Remove";
            this.mnuActiveGroupRemoveValues.Tooltip = "Remove values from active group";
            // 
            // mnuActiveGroupExtractValues
            // 
            this.mnuActiveGroupExtractValues.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.mnuActiveGroupExtractValues.ForeColor = System.Drawing.Color.Black;
            this.mnuActiveGroupExtractValues.Name = "mnuActiveGroupExtractValues";
            this.mnuActiveGroupExtractValues.Text = "Extract";
            this.mnuActiveGroupExtractValues.Tooltip = "Extract values into a new group";
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.txtSearch.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtSearch.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtSearch.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtSearch.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtSearch.Border.Class = "TextBoxBorder";
            this.txtSearch.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSearch.Location = new System.Drawing.Point(16, 44);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(367, 21);
            this.txtSearch.TabIndex = 42;
            this.txtSearch.WatermarkText = "Search in groups";
            // 
            // expandablePanel1
            // 
            this.expandablePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel1.Controls.Add(this.comboTag);
            this.expandablePanel1.Controls.Add(this.comboModality);
            this.expandablePanel1.Controls.Add(this.lblTag);
            this.expandablePanel1.Controls.Add(this.lblModality);
            this.expandablePanel1.ExpandButtonVisible = false;
            this.expandablePanel1.Location = new System.Drawing.Point(0, 0);
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.Size = new System.Drawing.Size(1042, 80);
            // 
            // 
            // 
            this.expandablePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel1.Style.GradientAngle = 90;
            this.expandablePanel1.TabIndex = 45;
            this.expandablePanel1.TitleHeight = 30;
            this.expandablePanel1.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel1.TitleStyle.GradientAngle = 90;
            this.expandablePanel1.TitleText = "Dictionary selection";
            // 
            // panelEx1
            // 
            // 
            // 
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.lblBaloonAnchor);
            this.panelEx1.Controls.Add(this.expandableGroups);
            this.panelEx1.Controls.Add(this.expandableActiveGroup);
            this.panelEx1.Controls.Add(this.btnMigrate);
            this.panelEx1.Controls.Add(this.expandableValues);
            this.panelEx1.Controls.Add(this.expandablePanel1);
            this.panelEx1.Controls.Add(this.contextMenuBar1);
            this.panelEx1.Controls.Add(this.btnExit);
            this.panelEx1.Controls.Add(this.btnSave);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1039, 765);
            // 
            // 
            // 
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 47;
            // 
            // expandableGroups
            // 
            this.expandableGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.expandableGroups.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandableGroups.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandableGroups.Controls.Add(this.txtSearch);
            this.expandableGroups.Controls.Add(this.listViewEx1);
            this.expandableGroups.ExpandButtonVisible = false;
            this.expandableGroups.Location = new System.Drawing.Point(625, 87);
            this.expandableGroups.Name = "expandableGroups";
            this.expandableGroups.Size = new System.Drawing.Size(402, 612);
            // 
            // 
            // 
            this.expandableGroups.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandableGroups.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableGroups.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandableGroups.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandableGroups.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableGroups.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableGroups.Style.GradientAngle = 90;
            this.expandableGroups.TabIndex = 48;
            this.expandableGroups.TitleHeight = 30;
            this.expandableGroups.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandableGroups.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableGroups.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandableGroups.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandableGroups.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableGroups.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandableGroups.TitleStyle.GradientAngle = 90;
            this.expandableGroups.TitleText = "Synonym groups";
            // 
            // expandableActiveGroup
            // 
            // 
            // 
            // 
            this.expandableActiveGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandableActiveGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandableActiveGroup.Controls.Add(this.gridActiveGroup);
            this.expandableActiveGroup.Controls.Add(this.txtAddValue);
            this.expandableActiveGroup.ExpandButtonVisible = false;
            this.expandableActiveGroup.Location = new System.Drawing.Point(346, 87);
            this.expandableActiveGroup.Name = "expandableActiveGroup";
            this.expandableActiveGroup.Size = new System.Drawing.Size(279, 612);
            // 
            // 
            // 
            this.expandableActiveGroup.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandableActiveGroup.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableActiveGroup.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandableActiveGroup.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandableActiveGroup.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableActiveGroup.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableActiveGroup.Style.GradientAngle = 90;
            this.expandableActiveGroup.TabIndex = 49;
            this.expandableActiveGroup.TitleHeight = 30;
            this.expandableActiveGroup.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandableActiveGroup.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableActiveGroup.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandableActiveGroup.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandableActiveGroup.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableActiveGroup.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandableActiveGroup.TitleStyle.GradientAngle = 90;
            this.expandableActiveGroup.TitleText = "Active group values";
            // 
            // txtAddValue
            // 
            // 
            // 
            // 
            this.txtAddValue.Border.Class = "TextBoxBorder";
            this.txtAddValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtAddValue.Location = new System.Drawing.Point(19, 43);
            this.txtAddValue.Name = "txtAddValue";
            this.txtAddValue.Size = new System.Drawing.Size(241, 21);
            this.txtAddValue.TabIndex = 35;
            this.txtAddValue.WatermarkText = "Add new value";
            // 
            // expandableValues
            // 
            this.expandableValues.AnimationTime = 200;
            // 
            // 
            // 
            this.expandableValues.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandableValues.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.LeftToRight;
            this.expandableValues.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandableValues.Controls.Add(this.panelEx2);
            this.expandableValues.Controls.Add(this.txtTextFilter);
            this.expandableValues.Controls.Add(this.btnAddToActive);
            this.expandableValues.Controls.Add(this.btnImport);
            this.expandableValues.Controls.Add(this.dataGridViewX1);
            this.expandableValues.ExpandOnTitleClick = true;
            this.expandableValues.Location = new System.Drawing.Point(5, 87);
            this.expandableValues.Name = "expandableValues";
            this.expandableValues.Size = new System.Drawing.Size(341, 612);
            // 
            // 
            // 
            this.expandableValues.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandableValues.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableValues.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandableValues.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandableValues.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableValues.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableValues.Style.GradientAngle = 90;
            this.expandableValues.TabIndex = 47;
            this.expandableValues.TitleHeight = 30;
            this.expandableValues.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandableValues.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableValues.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandableValues.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandableValues.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableValues.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandableValues.TitleStyle.GradientAngle = 90;
            this.expandableValues.TitleText = "Values in data";
            this.expandableValues.SizeChanged += new System.EventHandler(this.expandablePanel2_SizeChanged);
            // 
            // panelEx2
            // 
            // 
            // 
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.sliderHits);
            this.panelEx2.Location = new System.Drawing.Point(15, 510);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(279, 42);
            // 
            // 
            // 
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 51;
            // 
            // mnuNewValue
            // 
            this.mnuNewValue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewValueAddToActive,
            this.mnuNewValueAddToNew});
            this.mnuNewValue.Name = "mnuGroups";
            this.mnuNewValue.Size = new System.Drawing.Size(170, 48);
            this.mnuNewValue.Text = "contextMenuStrip1";
            // 
            // mnuNewValueAddToActive
            // 
            this.mnuNewValueAddToActive.Name = "mnuNewValueAddToActive";
            this.mnuNewValueAddToActive.Size = new System.Drawing.Size(169, 22);
            this.mnuNewValueAddToActive.Text = "Add to active group";
            this.mnuNewValueAddToActive.ToolTipText = "Add new value to active group";
            // 
            // mnuNewValueAddToNew
            // 
            this.mnuNewValueAddToNew.Name = "mnuNewValueAddToNew";
            this.mnuNewValueAddToNew.Size = new System.Drawing.Size(169, 22);
            this.mnuNewValueAddToNew.Text = "Add to new group";
            this.mnuNewValueAddToNew.ToolTipText = "Add new value to new group";
            // 
            // balloonTip1
            // 
            this.balloonTip1.ShowBalloonOnFocus = true;
            this.balloonTip1.ShowCloseButton = false;
            this.balloonTip1.Style = DevComponents.DotNetBar.eBallonStyle.Alert;
            // 
            // lblBaloonAnchor
            // 
            // 
            // 
            // 
            this.lblBaloonAnchor.BackgroundStyle.Class = "";
            this.lblBaloonAnchor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBaloonAnchor.Location = new System.Drawing.Point(452, 719);
            this.lblBaloonAnchor.Name = "lblBaloonAnchor";
            this.lblBaloonAnchor.Size = new System.Drawing.Size(51, 10);
            this.lblBaloonAnchor.TabIndex = 50;
            this.lblBaloonAnchor.Visible = false;
            // 
            // listViewEx1
            // 
            this.listViewEx1.AllowDrop = true;
            this.listViewEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.listViewEx1.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.listViewEx1.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.listViewEx1.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.listViewEx1.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.listViewEx1.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.listViewEx1.Border.Class = "ListViewBorder";
            this.listViewEx1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewEx1.ContextMenuStrip = this.mnuGroups;
            this.listViewEx1.Location = new System.Drawing.Point(16, 66);
            this.listViewEx1.MultiSelect = false;
            this.listViewEx1.Name = "listViewEx1";
            this.listViewEx1.ShowItemToolTips = true;
            this.listViewEx1.Size = new System.Drawing.Size(367, 533);
            this.listViewEx1.TabIndex = 22;
            this.listViewEx1.UseCompatibleStateImageBehavior = false;
            this.listViewEx1.SelectedIndexChanged += new System.EventHandler(this.listViewEx1_SelectedIndexChanged);
            this.listViewEx1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewEx1_MouseUp);
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowLMBMultiSelect = false;
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.AllowUserToResizeColumns = false;
            this.dataGridViewX1.AllowUserToResizeRows = false;
            this.dataGridViewX1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewX1.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Value,
            this.Hits});
            this.dataGridViewX1.ContextMenuStrip = this.mnuValues;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewX1.Location = new System.Drawing.Point(15, 66);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.ReadOnly = true;
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewX1.SelectAllSignVisible = false;
            this.dataGridViewX1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.Size = new System.Drawing.Size(279, 444);
            this.dataGridViewX1.TabIndex = 25;
            // 
            // Value
            // 
            this.Value.HeaderText = "Value";
            this.Value.Name = "Value";
            this.Value.ReadOnly = true;
            // 
            // Hits
            // 
            this.Hits.HeaderText = "Hits (%)";
            this.Hits.Name = "Hits";
            this.Hits.ReadOnly = true;
            // 
            // DictionaryTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "DictionaryTool";
            this.Size = new System.Drawing.Size(1039, 765);
            this.mnuValues.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridActiveGroup)).EndInit();
            this.mnuGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            this.expandablePanel1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.expandableGroups.ResumeLayout(false);
            this.expandableActiveGroup.ResumeLayout(false);
            this.expandableValues.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.mnuNewValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CustomListView listViewEx1;
        private Slider sliderHits;
        private CustomDataGridView dataGridViewX1;
        private ComboBoxEx comboTag;
        private ComboBoxEx comboModality;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridActiveGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn Val;
        private System.Windows.Forms.ContextMenuStrip mnuValues;
        internal System.Windows.Forms.ContextMenuStrip mnuGroups;
        internal System.Windows.Forms.ToolStripMenuItem mnuGroupsDeleteGroup;
        internal System.Windows.Forms.ToolStripMenuItem mnuGroupsBreakGroup;
        internal System.Windows.Forms.ToolStripMenuItem mnuValuesAdd2Active;
        internal System.Windows.Forms.ToolStripMenuItem mnuValuesAdd2New;
        private DevComponents.DotNetBar.LabelX lblTag;
        private DevComponents.DotNetBar.LabelX lblModality;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTextFilter;
        public DevComponents.DotNetBar.ButtonX btnExit;
        internal DevComponents.DotNetBar.ButtonX btnSave;
        internal DevComponents.DotNetBar.ButtonX btnImport;
        internal DevComponents.DotNetBar.ButtonX btnAddToActive;
        internal DevComponents.DotNetBar.ButtonX btnMigrate;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        internal DevComponents.DotNetBar.ButtonItem mnuActiveGroupRemoveValues;
        internal DevComponents.DotNetBar.ButtonItem mnuActiveGroupExtractValues;
        internal DevComponents.DotNetBar.Controls.TextBoxX txtSearch;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ExpandablePanel expandableValues;
        private DevComponents.DotNetBar.ExpandablePanel expandableGroups;
        private DevComponents.DotNetBar.ExpandablePanel expandableActiveGroup;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        internal DevComponents.DotNetBar.Controls.TextBoxX txtAddValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn Hits;
        internal System.Windows.Forms.ContextMenuStrip mnuNewValue;
        internal System.Windows.Forms.ToolStripMenuItem mnuNewValueAddToActive;
        internal System.Windows.Forms.ToolStripMenuItem mnuNewValueAddToNew;
        internal DevComponents.DotNetBar.BalloonTip balloonTip1;
        internal DevComponents.DotNetBar.LabelX lblBaloonAnchor;
    }
}
