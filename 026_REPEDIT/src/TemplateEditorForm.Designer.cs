namespace REPEDIT
{
    partial class TemplateEditorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        public delegate bool TemplateEditorFormClosing();

        public event TemplateEditorFormClosing FormClosingHandler;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_editorRibbon = new TemplateEditorRibbon();
            this.documentTabControl = new DevComponents.DotNetBar.TabControl();
            this.docTabControlPanel = new DevComponents.DotNetBar.TabControlPanel();
            this.docTabItem = new DevComponents.DotNetBar.TabItem(this.components);
            this.m_masterTemplatesControl = new REPEDIT.MasterTemplateControlsContainer();
            this.bodySplitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            ((System.ComponentModel.ISupportInitialize)(this.documentTabControl)).BeginInit();
            this.documentTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bodySplitContainerControl)).BeginInit();
            this.bodySplitContainerControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_editorRibbon
            // 
            this.m_editorRibbon.BarModel = null;
            this.m_editorRibbon.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_editorRibbon.GraphicContextType = UPLib.GRAPHIC_CONTEXT_TYPE.GCT_COLOR;
            this.m_editorRibbon.Location = new System.Drawing.Point(5, 1);
            this.m_editorRibbon.Name = "m_editorRibbon";
            this.m_editorRibbon.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM;
            this.m_editorRibbon.Size = new System.Drawing.Size(958, 162);
            this.m_editorRibbon.TabIndex = 0;
            // 
            // documentTabControl
            // 
            this.documentTabControl.BackColor = System.Drawing.Color.Transparent;
            this.documentTabControl.CanReorderTabs = true;
            this.documentTabControl.Controls.Add(this.docTabControlPanel);
            this.documentTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentTabControl.Location = new System.Drawing.Point(0, 0);
            this.documentTabControl.Name = "documentTabControl";
            this.documentTabControl.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.documentTabControl.SelectedTabIndex = 1;
            this.documentTabControl.Size = new System.Drawing.Size(743, 508);
            this.documentTabControl.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Dock;
            this.documentTabControl.TabIndex = 1;
            this.documentTabControl.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.documentTabControl.Tabs.Add(this.docTabItem);
            this.documentTabControl.Text = "tabControl1";
            this.documentTabControl.Visible = false;
            // 
            // docTabControlPanel
            // 
            this.docTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.docTabControlPanel.Location = new System.Drawing.Point(0, 26);
            this.docTabControlPanel.Name = "docTabControlPanel";
            this.docTabControlPanel.Padding = new System.Windows.Forms.Padding(1);
            this.docTabControlPanel.Size = new System.Drawing.Size(743, 482);
            // 
            // 
            // 
            this.docTabControlPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.docTabControlPanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.docTabControlPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.docTabControlPanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.docTabControlPanel.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.docTabControlPanel.Style.GradientAngle = 90;
            this.docTabControlPanel.TabIndex = 1;
            this.docTabControlPanel.TabItem = this.docTabItem;
            // 
            // docTabItem
            // 
            this.docTabItem.AttachedControl = this.docTabControlPanel;
            this.docTabItem.Name = "docTabItem";
            this.docTabItem.Text = "";
            // 
            // m_masterTemplatesControl
            // 
            this.m_masterTemplatesControl.AutoSize = true;
            this.m_masterTemplatesControl.BackColor = System.Drawing.SystemColors.Control;
            this.m_masterTemplatesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_masterTemplatesControl.Location = new System.Drawing.Point(0, 0);
            this.m_masterTemplatesControl.Name = "m_masterTemplatesControl";
            this.m_masterTemplatesControl.Size = new System.Drawing.Size(209, 508);
            this.m_masterTemplatesControl.TabIndex = 1;
            // 
            // bodySplitContainerControl
            // 
            this.bodySplitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodySplitContainerControl.Location = new System.Drawing.Point(5, 163);
            this.bodySplitContainerControl.Name = "bodySplitContainerControl";
            // 
            // bodySplitContainerControl.Panel1
            // 
            this.bodySplitContainerControl.Panel1.Controls.Add(this.m_masterTemplatesControl);
            // 
            // bodySplitContainerControl.Panel2
            // 
            this.bodySplitContainerControl.Panel2.Appearance.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.bodySplitContainerControl.Panel2.Appearance.Options.UseBackColor = true;
            this.bodySplitContainerControl.Panel2.Controls.Add(this.documentTabControl);
            this.bodySplitContainerControl.Panel2.Text = "Panel2";
            this.bodySplitContainerControl.Size = new System.Drawing.Size(958, 508);
            this.bodySplitContainerControl.SplitterPosition = 209;
            this.bodySplitContainerControl.TabIndex = 5;
            this.bodySplitContainerControl.Text = "splitContainerControl1";
            // 
            // TemplateEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 673);
            this.ControlBox = true;
            this.Controls.Add(this.bodySplitContainerControl);
            this.Controls.Add(this.m_editorRibbon);
            this.KeyPreview = true;
            this.Name = "TemplateEditorForm";
            this.ShowInTaskbar = false;
            this.Tag = "reporting.template.editor.form";
            this.Text = "Template Editor";
            ((System.ComponentModel.ISupportInitialize)(this.documentTabControl)).EndInit();
            this.documentTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bodySplitContainerControl)).EndInit();
            this.bodySplitContainerControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private TemplateEditorRibbon m_editorRibbon;
        private DevComponents.DotNetBar.TabControl documentTabControl;
        private DevComponents.DotNetBar.TabControlPanel docTabControlPanel;
        private DevComponents.DotNetBar.TabItem docTabItem;
        private REPEDIT.MasterTemplateControlsContainer m_masterTemplatesControl;
        private DevExpress.XtraEditors.SplitContainerControl bodySplitContainerControl;
    }
}
