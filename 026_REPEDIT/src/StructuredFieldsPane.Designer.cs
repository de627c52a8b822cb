namespace REPEDIT
{
    partial class StructuredFieldsPane
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.fieldsContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.fieldsOptionsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.fieldsList = new DevExpress.XtraEditors.ListBoxControl();
            this.selectedFieldOptions = new DevExpress.XtraEditors.ListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsContainer)).BeginInit();
            this.fieldsContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsOptionsGroupControl)).BeginInit();
            this.fieldsOptionsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedFieldOptions)).BeginInit();
            this.SuspendLayout();
            // 
            // fieldsContainer
            // 
            this.fieldsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fieldsContainer.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.fieldsContainer.Horizontal = false;
            this.fieldsContainer.Location = new System.Drawing.Point(0, 0);
            this.fieldsContainer.Name = "fieldsContainer";
            this.fieldsContainer.Panel1.Controls.Add(this.fieldsList);
            this.fieldsContainer.Panel1.Text = "Fields";
            this.fieldsContainer.Panel2.Controls.Add(this.fieldsOptionsGroupControl);
            this.fieldsContainer.Panel2.Text = "Panel2";
            this.fieldsContainer.Size = new System.Drawing.Size(519, 305);
            this.fieldsContainer.SplitterPosition = 178;
            this.fieldsContainer.TabIndex = 18;
            this.fieldsContainer.Text = "splitContainerControl1";
            // 
            // fieldsOptionsGroupControl
            // 
            this.fieldsOptionsGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.fieldsOptionsGroupControl.AppearanceCaption.Options.UseBackColor = true;
            this.fieldsOptionsGroupControl.AppearanceCaption.Options.UseFont = true;
            this.fieldsOptionsGroupControl.AppearanceCaption.Options.UseForeColor = true;
            this.fieldsOptionsGroupControl.AppearanceCaption.Options.UseTextOptions = true;
            this.fieldsOptionsGroupControl.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.fieldsOptionsGroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.fieldsOptionsGroupControl.CaptionImageLocation = DevExpress.Utils.GroupElementLocation.BeforeText;
            this.fieldsOptionsGroupControl.Controls.Add(this.selectedFieldOptions);
            this.fieldsOptionsGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fieldsOptionsGroupControl.Location = new System.Drawing.Point(0, 0);
            this.fieldsOptionsGroupControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.fieldsOptionsGroupControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.fieldsOptionsGroupControl.Name = "fieldsOptionsGroupControl";
            this.fieldsOptionsGroupControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fieldsOptionsGroupControl.Size = new System.Drawing.Size(519, 122);
            this.fieldsOptionsGroupControl.TabIndex = 12;
            this.fieldsOptionsGroupControl.Text = "Fields Options:";
            // 
            // fieldsList
            // 
            this.fieldsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fieldsList.Location = new System.Drawing.Point(0, 0);
            this.fieldsList.Name = "fieldsList";
            this.fieldsList.Size = new System.Drawing.Size(519, 178);
            this.fieldsList.TabIndex = 13;
            this.fieldsList.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.fieldsList_DrawItem);
            // 
            // selectedFieldOptions
            // 
            this.selectedFieldOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectedFieldOptions.Location = new System.Drawing.Point(2, 21);
            this.selectedFieldOptions.Name = "selectedFieldOptions";
            this.selectedFieldOptions.Size = new System.Drawing.Size(515, 99);
            this.selectedFieldOptions.TabIndex = 13;
            this.selectedFieldOptions.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.selectedFieldOptions_DrawItem);
            // 
            // StructuredFieldsPane
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.fieldsContainer);
            this.Name = "StructuredFieldsPane";
            this.Size = new System.Drawing.Size(519, 305);
            ((System.ComponentModel.ISupportInitialize)(this.fieldsContainer)).EndInit();
            this.fieldsContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fieldsOptionsGroupControl)).EndInit();
            this.fieldsOptionsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fieldsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedFieldOptions)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl fieldsContainer;
        private DevExpress.XtraEditors.GroupControl fieldsOptionsGroupControl;
        private DevExpress.XtraEditors.ListBoxControl fieldsList;
        private DevExpress.XtraEditors.ListBoxControl selectedFieldOptions;
    }
}
