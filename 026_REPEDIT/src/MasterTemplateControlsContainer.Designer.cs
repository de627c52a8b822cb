namespace REPEDIT
{
    partial class MasterTemplateControlsContainer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MasterTemplateControlsContainer));
            this.btnDown = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnUp = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.PreliminaryPanel = new DevComponents.DotNetBar.ExpandablePanel();
            this.mPreliminaryMasterTemplateControl = new MasterTemplateGridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expandableSplitter2 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.AddendumPanel = new DevComponents.DotNetBar.ExpandablePanel();
            this.mAddedumMasterTemplateControl = new MasterTemplateGridControl();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.MasterTemplatePanel = new DevComponents.DotNetBar.ExpandablePanel();
            this.mMasterTemplateControl = new MasterTemplateGridControl();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.PreliminaryPanel.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.AddendumPanel.SuspendLayout();
            this.MasterTemplatePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDown
            // 
            this.btnDown.ImageIndex = 1;
            this.btnDown.ImageList = this.imageList1;
            this.btnDown.Location = new System.Drawing.Point(5, 167);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(34, 34);
            this.btnDown.TabIndex = 1;
            this.btnDown.Text = "Down";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            if (this.imageList1.Images.Count == 0) // the art is absent: blank placeholders
                for (int i = 0; i < 2; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(24, 24));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "reporting.template.editor.up.arrow.png");
            this.imageList1.Images.SetKeyName(1, "reporting.template.editor.down.arrow.png");
            // 
            // btnUp
            // 
            this.btnUp.ImageIndex = 0;
            this.btnUp.ImageList = this.imageList1;
            this.btnUp.Location = new System.Drawing.Point(5, 130);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(34, 34);
            this.btnUp.TabIndex = 0;
            this.btnUp.Text = "Up";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnDown);
            this.splitContainer1.Panel1.Controls.Add(this.btnUp);
            this.splitContainer1.Panel1MinSize = 40;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.PreliminaryPanel);
            this.splitContainer1.Panel2.Controls.Add(this.expandableSplitter2);
            this.splitContainer1.Panel2.Controls.Add(this.AddendumPanel);
            this.splitContainer1.Panel2.Controls.Add(this.expandableSplitter1);
            this.splitContainer1.Panel2.Controls.Add(this.MasterTemplatePanel);
            this.splitContainer1.Size = new System.Drawing.Size(354, 627);
            this.splitContainer1.SplitterDistance = 40;
            this.splitContainer1.TabIndex = 2;
            // 
            // PreliminaryPanel
            // 
            this.PreliminaryPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PreliminaryPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.PreliminaryPanel.ColorSchemeStyle = ((DevComponents.DotNetBar.eDotNetBarStyle)(7));
            this.PreliminaryPanel.Controls.Add(this.mPreliminaryMasterTemplateControl);
            this.PreliminaryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PreliminaryPanel.Location = new System.Drawing.Point(0, 424);
            this.PreliminaryPanel.Name = "PreliminaryPanel";
            this.PreliminaryPanel.Size = new System.Drawing.Size(310, 203);
            this.PreliminaryPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.PreliminaryPanel.Style.BackColor1.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(51));
            this.PreliminaryPanel.Style.BackColor2.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(52));
            this.PreliminaryPanel.Style.Border = ((DevComponents.DotNetBar.eBorderType)(1));
            this.PreliminaryPanel.Style.BorderColor.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(53));
            this.PreliminaryPanel.Style.ForeColor.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(54));
            this.PreliminaryPanel.Style.GradientAngle = 90;
            this.PreliminaryPanel.TabIndex = 6;
            this.PreliminaryPanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.PreliminaryPanel.TitleStyle.BackColor1.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(51));
            this.PreliminaryPanel.TitleStyle.BackColor2.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(52));
            this.PreliminaryPanel.TitleStyle.Border = ((DevComponents.DotNetBar.eBorderType)(7));
            this.PreliminaryPanel.TitleStyle.BorderColor.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(53));
            this.PreliminaryPanel.TitleStyle.ForeColor.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(54));
            this.PreliminaryPanel.TitleStyle.GradientAngle = 90;
            this.PreliminaryPanel.TitleText = "Preliminary";
            // 
            // mPreliminaryMasterTemplateControl
            // 
            this.mPreliminaryMasterTemplateControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPreliminaryMasterTemplateControl.Location = new System.Drawing.Point(0, 26);
            this.mPreliminaryMasterTemplateControl.Name = "mPreliminaryMasterTemplateControl";
            this.mPreliminaryMasterTemplateControl.Size = new System.Drawing.Size(310, 177);
            this.mPreliminaryMasterTemplateControl.TabIndex = 1;
            this.mPreliminaryMasterTemplateControl.Tag = "faea90fe-8154-4f5d-ae7b-7d55297ee313";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.editPropertiesToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(145, 92);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // editPropertiesToolStripMenuItem
            // 
            this.editPropertiesToolStripMenuItem.Name = "editPropertiesToolStripMenuItem";
            this.editPropertiesToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.editPropertiesToolStripMenuItem.Text = "Edit Properties";
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.renameToolStripMenuItem.Text = "Rename";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            // 
            // expandableSplitter2
            // 
            this.expandableSplitter2.BackColor2 = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitter2.BackColor2SchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(53));
            this.expandableSplitter2.BackColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(51));
            this.expandableSplitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandableSplitter2.ExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitter2.ExpandFillColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(53));
            this.expandableSplitter2.ExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter2.ExpandLineColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(40));
            this.expandableSplitter2.GripDarkColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter2.GripDarkColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(40));
            this.expandableSplitter2.GripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.expandableSplitter2.GripLightColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(0));
            this.expandableSplitter2.HotBackColor = System.Drawing.Color.FromArgb(252, 151, 61);
            this.expandableSplitter2.HotBackColor2 = System.Drawing.Color.FromArgb(255, 184, 94);
            this.expandableSplitter2.HotBackColor2SchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(35));
            this.expandableSplitter2.HotBackColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(34));
            this.expandableSplitter2.HotExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitter2.HotExpandFillColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(53));
            this.expandableSplitter2.HotExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter2.HotExpandLineColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(40));
            this.expandableSplitter2.HotGripDarkColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitter2.HotGripDarkColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(53));
            this.expandableSplitter2.HotGripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.expandableSplitter2.HotGripLightColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(0));
            this.expandableSplitter2.Location = new System.Drawing.Point(0, 418);
            this.expandableSplitter2.Name = "expandableSplitter2";
            this.expandableSplitter2.Size = new System.Drawing.Size(310, 6);
            this.expandableSplitter2.Style = ((DevComponents.DotNetBar.eSplitterStyle)(2));
            this.expandableSplitter2.TabIndex = 5;
            this.expandableSplitter2.TabStop = false;
            // 
            // AddendumPanel
            // 
            this.AddendumPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AddendumPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.AddendumPanel.ColorSchemeStyle = ((DevComponents.DotNetBar.eDotNetBarStyle)(7));
            this.AddendumPanel.Controls.Add(this.mAddedumMasterTemplateControl);
            this.AddendumPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.AddendumPanel.Location = new System.Drawing.Point(0, 214);
            this.AddendumPanel.Name = "AddendumPanel";
            this.AddendumPanel.Size = new System.Drawing.Size(310, 204);
            this.AddendumPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.AddendumPanel.Style.BackColor1.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(51));
            this.AddendumPanel.Style.BackColor2.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(52));
            this.AddendumPanel.Style.Border = ((DevComponents.DotNetBar.eBorderType)(1));
            this.AddendumPanel.Style.BorderColor.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(53));
            this.AddendumPanel.Style.ForeColor.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(54));
            this.AddendumPanel.Style.GradientAngle = 90;
            this.AddendumPanel.TabIndex = 4;
            this.AddendumPanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.AddendumPanel.TitleStyle.BackColor1.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(51));
            this.AddendumPanel.TitleStyle.BackColor2.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(52));
            this.AddendumPanel.TitleStyle.Border = ((DevComponents.DotNetBar.eBorderType)(7));
            this.AddendumPanel.TitleStyle.BorderColor.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(53));
            this.AddendumPanel.TitleStyle.ForeColor.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(54));
            this.AddendumPanel.TitleStyle.GradientAngle = 90;
            this.AddendumPanel.TitleText = "Addendum";
            // 
            // mAddedumMasterTemplateControl
            // 
            this.mAddedumMasterTemplateControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mAddedumMasterTemplateControl.Location = new System.Drawing.Point(0, 26);
            this.mAddedumMasterTemplateControl.Name = "mAddedumMasterTemplateControl";
            this.mAddedumMasterTemplateControl.Size = new System.Drawing.Size(310, 178);
            this.mAddedumMasterTemplateControl.TabIndex = 1;
            this.mAddedumMasterTemplateControl.Tag = "0f9f10bf-109b-47b1-b3b7-35bd582bffda";
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitter1.BackColor2SchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(53));
            this.expandableSplitter1.BackColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(51));
            this.expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitter1.ExpandFillColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(53));
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter1.ExpandLineColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(40));
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter1.GripDarkColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(40));
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.expandableSplitter1.GripLightColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(0));
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(252, 151, 61);
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(255, 184, 94);
            this.expandableSplitter1.HotBackColor2SchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(35));
            this.expandableSplitter1.HotBackColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(34));
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitter1.HotExpandFillColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(53));
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter1.HotExpandLineColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(40));
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitter1.HotGripDarkColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(53));
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.expandableSplitter1.HotGripLightColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(0));
            this.expandableSplitter1.Location = new System.Drawing.Point(0, 208);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(310, 6);
            this.expandableSplitter1.Style = ((DevComponents.DotNetBar.eSplitterStyle)(2));
            this.expandableSplitter1.TabIndex = 3;
            this.expandableSplitter1.TabStop = false;
            // 
            // MasterTemplatePanel
            // 
            this.MasterTemplatePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MasterTemplatePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.MasterTemplatePanel.ColorSchemeStyle = ((DevComponents.DotNetBar.eDotNetBarStyle)(7));
            this.MasterTemplatePanel.Controls.Add(this.mMasterTemplateControl);
            this.MasterTemplatePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.MasterTemplatePanel.Location = new System.Drawing.Point(0, 0);
            this.MasterTemplatePanel.Name = "MasterTemplatePanel";
            this.MasterTemplatePanel.Size = new System.Drawing.Size(310, 208);
            this.MasterTemplatePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.MasterTemplatePanel.Style.BackColor1.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(51));
            this.MasterTemplatePanel.Style.BackColor2.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(52));
            this.MasterTemplatePanel.Style.Border = ((DevComponents.DotNetBar.eBorderType)(1));
            this.MasterTemplatePanel.Style.BorderColor.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(53));
            this.MasterTemplatePanel.Style.ForeColor.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(54));
            this.MasterTemplatePanel.Style.GradientAngle = 90;
            this.MasterTemplatePanel.TabIndex = 2;
            this.MasterTemplatePanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.MasterTemplatePanel.TitleStyle.BackColor1.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(51));
            this.MasterTemplatePanel.TitleStyle.BackColor2.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(52));
            this.MasterTemplatePanel.TitleStyle.Border = ((DevComponents.DotNetBar.eBorderType)(7));
            this.MasterTemplatePanel.TitleStyle.BorderColor.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(53));
            this.MasterTemplatePanel.TitleStyle.ForeColor.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(54));
            this.MasterTemplatePanel.TitleStyle.GradientAngle = 90;
            this.MasterTemplatePanel.TitleText = "Master Template";
            // 
            // mMasterTemplateControl
            // 
            this.mMasterTemplateControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mMasterTemplateControl.Location = new System.Drawing.Point(0, 26);
            this.mMasterTemplateControl.Name = "mMasterTemplateControl";
            this.mMasterTemplateControl.Size = new System.Drawing.Size(310, 182);
            this.mMasterTemplateControl.TabIndex = 1;
            this.mMasterTemplateControl.Tag = "14040f5a-4cbb-4b6f-85f5-7232c478103c";
            // 
            // MasterTemplateControlsContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.splitContainer1);
            this.Name = "MasterTemplateControlsContainer";
            this.Size = new System.Drawing.Size(354, 627);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.PreliminaryPanel.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.AddendumPanel.ResumeLayout(false);
            this.MasterTemplatePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnUp;
        private DevExpress.XtraEditors.SimpleButton btnDown;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevComponents.DotNetBar.ExpandablePanel MasterTemplatePanel;
        private DevComponents.DotNetBar.ExpandablePanel AddendumPanel;
        private MasterTemplateGridControl mAddedumMasterTemplateControl;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private MasterTemplateGridControl mMasterTemplateControl;
        private DevComponents.DotNetBar.ExpandablePanel PreliminaryPanel;
        private MasterTemplateGridControl mPreliminaryMasterTemplateControl;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter2;
        protected System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        protected System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem editPropertiesToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList1;
    }
}
