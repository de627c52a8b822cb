/*
 * Collects the display text and address for a hyperlink in a report template, and offers a list of
 * data field names that can be inserted into either box. The constructor builds the field list
 * from the report body identifier plus the DICOM, UM, CUSTOM and RIS schemas, sorts it, binds it
 * to the list box, and sets localized captions. Callers then use ShowDialog(displayName, address),
 * which seeds both boxes and sets the initial focus and position, and read HyperlinkDisplayName
 * and HyperlinkAddress once it returns. The GotFocus handlers keep m_SelectedTextBox pointing at
 * the last focused box, which is where a double-clicked field goes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Qualerex.Infra.LogMinfra.Replacement;

using LNGM;

using REPINFRA;
using REPCORE;

namespace REPEDIT
{
    public class InsertHyperlinkDialog : ReportingBaseDialog
    {
        /// <summary>
        /// Target of double-click insertion. ShowDialog and the two GotFocus handlers set it, so it
        /// still points at the last text box after focus moves to the list box; it is null until
        /// ShowDialog or a GotFocus runs.
        /// </summary>
        private TextBox m_SelectedTextBox;
        private FiledDataList m_fieldDataList;
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox m_HyperlinkAddressTextBox;
        private System.Windows.Forms.TextBox m_HyperlinkDisplayTextBox;
        private System.Windows.Forms.Label m_HyperlinkAddressLabel;
        private System.Windows.Forms.Label m_HyperlinkDisplayLable;
        private System.Windows.Forms.Button m_CancelButton;
        private System.Windows.Forms.Button m_OkButton;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label m_OptionsLabel;
        private System.Windows.Forms.PictureBox m_OptionsButton;
        private System.Windows.Forms.ImageList m_imageList;
        private System.Windows.Forms.Label m_HyperlinkDataFieldsLabel;
        private System.Windows.Forms.ListBox m_DataFieldsListBox;
        /// <summary>
        /// The constructor overwrites this from the hyperlinks configuration before it is used.
        /// </summary>
        private bool m_bShowDataFieldsOptionsByDefault = true;

        /// <summary>
        /// onEditMode only chooses between the edit and insert window titles.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Object is handled correctly")]
		public InsertHyperlinkDialog(System.Windows.Forms.Form owner, bool onEditMode) : base(owner)
        {
			InitializeComponent();

            // These are attached here rather than in InitializeComponent; without them
            // m_SelectedTextBox would stay fixed at whatever ShowDialog chose.
            this.m_HyperlinkDisplayTextBox.GotFocus += new System.EventHandler(this.m_HyperlinkDisplayTextBox_GotFocus);
            this.m_HyperlinkAddressTextBox.GotFocus += new System.EventHandler(this.m_HyperlinkAddressTextBox_GotFocus);

            // Create the field. Set a data source afterwards 
            this.m_fieldDataList = new FiledDataList();

            // Insert internal Report Body tag
            this.m_fieldDataList.Add(new FieldData(TemplateManagerBase.ReportBodyIdentifier, TemplateManagerBase.ReportBodyIdentifier));

            // Insert DICOM fields
            this.AddFieldsFromSchema(SchemaNames.DICOM);
            Log.Debug(PackageID.REPEDIT, "InsertHyperlinkDialog() - added DICOM fields.");

            // Insert UM fields
            this.AddFieldsFromSchema(SchemaNames.UM);
            Log.Debug(PackageID.REPEDIT, "InsertHyperlinkDialog() - added UM fields.");

            // Insert CUSTOM fields
            this.AddFieldsFromSchema(SchemaNames.CUSTOM);
            Log.Debug(PackageID.REPEDIT, "InsertHyperlinkDialog() - added CUSTOM fields.");

            // Insert RIS fields
            this.AddFieldsFromSchema(SchemaNames.RIS);
            Log.Debug(PackageID.REPEDIT, "InsertHyperlinkDialog() - added RIS fields.");

            // Sort
            this.m_fieldDataList.Sort();

            // Set data source
            this.m_DataFieldsListBox.DataSource = this.m_fieldDataList;

            // Load the DataManager config section. If we don't then the reporting editor
            // never intializes a UIDataManager and we crash.
            new UPLib.UP_ManagerClass();

            // Sorting runs after every source has been added, so the report body entry and all
            // schema fields appear in one ordered list, not grouped by schema.
            this.m_bShowDataFieldsOptionsByDefault = ComponentInfra.Instance.IEditorConfiguration.HyperlinksConfiguration.ShowDataFieldsOptionsByDefault;
            Log.Debug(PackageID.REPEDIT, "InsertHyperlinkDialog() - m_bShowDataFieldsOptionsByDefault = " + this.m_bShowDataFieldsOptionsByDefault.ToString());
            // The label text set here is the state flag that m_OptionsButton_Click reads later.
            // "More options" pairs with image 0 (down arrow) and a hidden field list; "less
            // options" pairs with image 1 (up arrow) and a visible list.
            if (!this.m_bShowDataFieldsOptionsByDefault)
            {
                this.m_OptionsLabel.Text = LanguageSupport.Instance.GetGeneralString("IDS_MORE_OPTIONS");
                this.m_OptionsButton.Image = this.m_imageList.Images[0];
                this.m_HyperlinkDataFieldsLabel.Visible = false;
                this.m_DataFieldsListBox.Visible = false;
            }
            else
            {
                this.m_OptionsLabel.Text = LanguageSupport.Instance.GetGeneralString("IDS_LESS_OPTIONS");
                this.m_OptionsButton.Image = this.m_imageList.Images[1];
                this.m_HyperlinkDataFieldsLabel.Visible = true;
                this.m_DataFieldsListBox.Visible = true;
            }

            this.m_OkButton.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");
            this.m_CancelButton.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");

            if (onEditMode)
            {
                Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_EDIT_HYPERLINK_TITLE");
            }
            else
            {
                Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_INSERT_HYPERLINK_TITLE");
            }
            m_HyperlinkDisplayLable.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_INSERT_HYPERLINK_DISPLAY_NAME");
            m_HyperlinkAddressLabel.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_INSERT_HYPERLINK_ADDRESS");
            this.m_HyperlinkDataFieldsLabel.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_INSERT_HYPERLINK_DATA_FIELD_OPTIONS");
		}

		#region public properties
		/// <summary>
		/// Live text box contents; meaningful after ShowDialog returns DialogResult.OK.
		/// </summary>
		public string HyperlinkDisplayName
        {
			get { return m_HyperlinkDisplayTextBox.Text ; }
		}

        public string HyperlinkAddress
        {
            get { return m_HyperlinkAddressTextBox.Text; }
        }
		#endregion public properities

        #region public methods

        /// <summary>
        /// OK is enabled here directly, with the same rule as the TextChanged handler, so its state
        /// matches the seeded text before the dialog appears.
        /// </summary>
        public DialogResult ShowDialog(string hyperlinkDisplayName, string hyperlinkAddress)
        {
            m_HyperlinkDisplayTextBox.Text = hyperlinkDisplayName;
            m_HyperlinkAddressTextBox.Text = hyperlinkAddress;
            m_OkButton.Enabled = !string.IsNullOrEmpty(m_HyperlinkDisplayTextBox.Text) && !string.IsNullOrEmpty(m_HyperlinkAddressTextBox.Text);

            // Focus goes to the address box only when a display name is given and the address is
            // empty. For example, ("Report", "") focuses the address box, while ("", "x") and
            // ("Report", "x") focus the display box.
            if (!String.IsNullOrEmpty(m_HyperlinkDisplayTextBox.Text) && String.IsNullOrEmpty(m_HyperlinkAddressTextBox.Text))
            {
                ActiveControl = m_HyperlinkAddressTextBox;
                m_HyperlinkAddressTextBox.Focus();
                this.m_SelectedTextBox = m_HyperlinkAddressTextBox;
            }
            else
            {
                ActiveControl = m_HyperlinkDisplayTextBox;
                m_HyperlinkDisplayTextBox.Focus();
                this.m_SelectedTextBox = m_HyperlinkDisplayTextBox;
            }

            // Centers on the owner only when an owner exists and is visible; otherwise the dialog
            // centers on the screen.
            if ((Owner != null) && (Owner.Visible))
            {
                this.StartPosition = FormStartPosition.CenterParent;
            }
            else
            {
                this.StartPosition = FormStartPosition.CenterScreen;
            }

            return ShowDialog(false);
        }
        #endregion /// public methods


        #region private methods

        /// <summary>
        /// The schema dictionary comes back through an out parameter. A null dictionary adds
        /// nothing, and each key/value pair becomes one FieldData(key, value) in the bound list.
        /// </summary>
        private void AddFieldsFromSchema(String schemaName)
        {
            Dictionary<String, String> schemaDict;
            SchemaManager.Instance.GetSchemaDictionary(schemaName, out schemaDict);
            if (schemaDict != null)
            {
                foreach (KeyValuePair<string, string> kv in schemaDict)
                {
                    this.m_fieldDataList.Add(new FieldData(kv.Key, kv.Value));
                }
            }
        }

        #endregion // /// private methods

        #region UI control event handers
		/// <summary>
		/// Shared by the TextChanged events of both text boxes, wired in InitializeComponent. OK
		/// stays disabled while either box is empty.
		/// </summary>
		private void m_HyperlinkTextBoxs_TextChanged(object sender, System.EventArgs e)
		{
            m_OkButton.Enabled = !string.IsNullOrEmpty(m_HyperlinkDisplayTextBox.Text) && !string.IsNullOrEmpty(m_HyperlinkAddressTextBox.Text);
        }

        private void m_HyperlinkAddressTextBox_GotFocus(object sender, System.EventArgs e)
        {
            this.m_SelectedTextBox = m_HyperlinkAddressTextBox;
        }

        private void m_HyperlinkDisplayTextBox_GotFocus(object sender, System.EventArgs e)
        {
            this.m_SelectedTextBox = m_HyperlinkDisplayTextBox;
        }

        /// <summary>
        /// Builds the insertion text from the selected field's Name. The display box gets the
        /// read-only delimiters and the address box gets the hyperlink delimiters, both from
        /// configuration. With delimiters "&lt;&lt;" and "&gt;&gt;", the field PatientName becomes
        /// "&lt;&lt;PatientName&gt;&gt;".
        /// </summary>
        private void m_DataFieldsListBox_DoubleClick(object sender, System.EventArgs e)
        {
            if (m_DataFieldsListBox.SelectedItem != null)
            {
                FieldData selectedField = (FieldData)m_DataFieldsListBox.SelectedItem;
                String rpFieldName = string.Empty;
                if (object.ReferenceEquals(this.m_SelectedTextBox, m_HyperlinkDisplayTextBox))
                {
                    rpFieldName = ComponentInfra.Instance.IEditorConfiguration.FieldConfiguration.ReplaceTagLeftReadOnlyDelimiter;
                    rpFieldName += selectedField.Name;
                    rpFieldName += ComponentInfra.Instance.IEditorConfiguration.FieldConfiguration.ReplaceTagRightReadOnlyDelimiter;
                }
                else if (object.ReferenceEquals(this.m_SelectedTextBox, m_HyperlinkAddressTextBox))
                {
                    rpFieldName = ComponentInfra.Instance.IEditorConfiguration.FieldConfiguration.ReplaceTagLeftHyperlinkDelimiter;
                    rpFieldName += selectedField.Name;
                    rpFieldName += ComponentInfra.Instance.IEditorConfiguration.FieldConfiguration.ReplaceTagRightHyperlinkDelimiter;
                }
                // Assigning SelectedText replaces the current selection, or inserts at the caret
                // when nothing is selected.
                this.m_SelectedTextBox.SelectedText = rpFieldName;
            }
        }
        #endregion // UI control event handlers


        /// <summary>
        /// The expanded or collapsed state is read by comparing the label with the localized
        /// IDS_MORE_OPTIONS string. The label, the arrow image and the visibility of the field list
        /// must therefore always change together.
        /// </summary>
        private void m_OptionsButton_Click(object sender, System.EventArgs e)
        {
            Log.Debug(PackageID.REPEDIT, "m_OptionsButton_Click() event - entered");
            if (this.m_OptionsLabel.Text == LanguageSupport.Instance.GetGeneralString("IDS_MORE_OPTIONS"))
            {
                m_OptionsLabel.Text = LanguageSupport.Instance.GetGeneralString("IDS_LESS_OPTIONS");
                // Choose close arrow
                this.m_OptionsButton.Image = this.m_imageList.Images[1];
                this.m_HyperlinkDataFieldsLabel.Visible = true;
                this.m_DataFieldsListBox.Visible = true;
                Log.Debug(PackageID.REPEDIT, "m_OptionsButton_Click() event - closing options control");
            }
            else
            {
                this.m_OptionsLabel.Text = LanguageSupport.Instance.GetGeneralString("IDS_MORE_OPTIONS");
                // Choose open arrow
                this.m_OptionsButton.Image = this.m_imageList.Images[0];
                this.m_HyperlinkDataFieldsLabel.Visible = false;
                this.m_DataFieldsListBox.Visible = false;
                Log.Debug(PackageID.REPEDIT, "m_OptionsButton_Click() event - opening options control");
            }
        }



        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns m_imageList, which was constructed with it in
            // InitializeComponent.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }




        /// <summary>
        /// Stacks the controls top-down in flowLayoutPanel1 in this order: display label and box,
        /// address label and box, field label and list, then the button panel. OK starts disabled,
        /// acts as AcceptButton and returns DialogResult.OK; Cancel returns DialogResult.Cancel.
        /// Image keys 0 (down arrow) and 1 (up arrow) match the indices used by the constructor and
        /// the options click handler.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "No need for change")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertHyperlinkDialog));
            this.m_HyperlinkAddressTextBox = new System.Windows.Forms.TextBox();
            this.m_HyperlinkDisplayTextBox = new System.Windows.Forms.TextBox();
            this.m_HyperlinkAddressLabel = new System.Windows.Forms.Label();
            this.m_HyperlinkDisplayLable = new System.Windows.Forms.Label();
            this.m_CancelButton = new System.Windows.Forms.Button();
            this.m_OkButton = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.m_HyperlinkDataFieldsLabel = new System.Windows.Forms.Label();
            this.m_DataFieldsListBox = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_OptionsLabel = new System.Windows.Forms.Label();
            this.m_OptionsButton = new System.Windows.Forms.PictureBox();
            this.m_imageList = new System.Windows.Forms.ImageList(this.components);
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_OptionsButton)).BeginInit();
            this.SuspendLayout();
            // 
            // m_HyperlinkAddressTextBox
            // 
            this.m_HyperlinkAddressTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.m_HyperlinkAddressTextBox.Location = new System.Drawing.Point(10, 75);
            this.m_HyperlinkAddressTextBox.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.m_HyperlinkAddressTextBox.MinimumSize = new System.Drawing.Size(500, 4);
            this.m_HyperlinkAddressTextBox.Name = "m_HyperlinkAddressTextBox";
            this.m_HyperlinkAddressTextBox.Size = new System.Drawing.Size(500, 20);
            this.m_HyperlinkAddressTextBox.TabIndex = 17;
            this.m_HyperlinkAddressTextBox.TextChanged += new System.EventHandler(this.m_HyperlinkTextBoxs_TextChanged);
            // 
            // m_HyperlinkDisplayTextBox
            // 
            this.m_HyperlinkDisplayTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.m_HyperlinkDisplayTextBox.Location = new System.Drawing.Point(10, 26);
            this.m_HyperlinkDisplayTextBox.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.m_HyperlinkDisplayTextBox.MinimumSize = new System.Drawing.Size(500, 4);
            this.m_HyperlinkDisplayTextBox.Name = "m_HyperlinkDisplayTextBox";
            this.m_HyperlinkDisplayTextBox.Size = new System.Drawing.Size(500, 20);
            this.m_HyperlinkDisplayTextBox.TabIndex = 16;
            this.m_HyperlinkDisplayTextBox.TextChanged += new System.EventHandler(this.m_HyperlinkTextBoxs_TextChanged);
            // 
            // m_HyperlinkAddressLabel
            // 
            this.m_HyperlinkAddressLabel.AutoSize = true;
            this.m_HyperlinkAddressLabel.Location = new System.Drawing.Point(10, 59);
            this.m_HyperlinkAddressLabel.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.m_HyperlinkAddressLabel.Name = "m_HyperlinkAddressLabel";
            this.m_HyperlinkAddressLabel.Size = new System.Drawing.Size(48, 13);
            this.m_HyperlinkAddressLabel.TabIndex = 15;
            this.m_HyperlinkAddressLabel.Text = "Address:";
            // 
            // m_HyperlinkDisplayLable
            // 
            this.m_HyperlinkDisplayLable.AutoSize = true;
            this.m_HyperlinkDisplayLable.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_HyperlinkDisplayLable.Location = new System.Drawing.Point(10, 10);
            this.m_HyperlinkDisplayLable.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.m_HyperlinkDisplayLable.Name = "m_HyperlinkDisplayLable";
            this.m_HyperlinkDisplayLable.Size = new System.Drawing.Size(507, 13);
            this.m_HyperlinkDisplayLable.TabIndex = 14;
            this.m_HyperlinkDisplayLable.Text = "Text To Display:";
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CancelButton.Location = new System.Drawing.Point(422, 11);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_CancelButton.TabIndex = 13;
            this.m_CancelButton.Text = "Cancel";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            // 
            // m_OkButton
            // 
            this.m_OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_OkButton.Enabled = false;
            this.m_OkButton.Location = new System.Drawing.Point(344, 11);
            this.m_OkButton.Name = "m_OkButton";
            this.m_OkButton.Size = new System.Drawing.Size(75, 23);
            this.m_OkButton.TabIndex = 12;
            this.m_OkButton.Text = "Ok";
            this.m_OkButton.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.m_HyperlinkDisplayLable);
            this.flowLayoutPanel1.Controls.Add(this.m_HyperlinkDisplayTextBox);
            this.flowLayoutPanel1.Controls.Add(this.m_HyperlinkAddressLabel);
            this.flowLayoutPanel1.Controls.Add(this.m_HyperlinkAddressTextBox);
            this.flowLayoutPanel1.Controls.Add(this.m_HyperlinkDataFieldsLabel);
            this.flowLayoutPanel1.Controls.Add(this.m_DataFieldsListBox);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(516, 308);
            this.flowLayoutPanel1.TabIndex = 19;
            // 
            // m_HyperlinkDataFieldsLabel
            // 
            this.m_HyperlinkDataFieldsLabel.AutoSize = true;
            this.m_HyperlinkDataFieldsLabel.Location = new System.Drawing.Point(10, 108);
            this.m_HyperlinkDataFieldsLabel.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.m_HyperlinkDataFieldsLabel.Name = "m_HyperlinkDataFieldsLabel";
            this.m_HyperlinkDataFieldsLabel.Size = new System.Drawing.Size(273, 13);
            this.m_HyperlinkDataFieldsLabel.TabIndex = 20;
            this.m_HyperlinkDataFieldsLabel.Text = "Double-click a data field to insert it in the active text box:";
            // 
            // m_DataFieldsListBox
            // 
            this.m_DataFieldsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_DataFieldsListBox.FormattingEnabled = true;
            this.m_DataFieldsListBox.Location = new System.Drawing.Point(10, 124);
            this.m_DataFieldsListBox.Margin = new System.Windows.Forms.Padding(10, 3, 10, 0);
            this.m_DataFieldsListBox.MinimumSize = new System.Drawing.Size(500, 4);
            this.m_DataFieldsListBox.Name = "m_DataFieldsListBox";
            this.m_DataFieldsListBox.Size = new System.Drawing.Size(500, 134);
            this.m_DataFieldsListBox.TabIndex = 19;
            this.m_DataFieldsListBox.DoubleClick += new System.EventHandler(this.m_DataFieldsListBox_DoubleClick);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.m_OptionsLabel);
            this.panel1.Controls.Add(this.m_OptionsButton);
            this.panel1.Controls.Add(this.m_CancelButton);
            this.panel1.Controls.Add(this.m_OkButton);
            this.panel1.Location = new System.Drawing.Point(10, 261);
            this.panel1.Margin = new System.Windows.Forms.Padding(10, 3, 10, 0);
            this.panel1.MinimumSize = new System.Drawing.Size(500, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(500, 45);
            this.panel1.TabIndex = 18;
            // 
            // m_OptionsLabel
            // 
            this.m_OptionsLabel.AutoSize = true;
            this.m_OptionsLabel.Location = new System.Drawing.Point(27, 16);
            this.m_OptionsLabel.Name = "m_OptionsLabel";
            this.m_OptionsLabel.Size = new System.Drawing.Size(70, 13);
            this.m_OptionsLabel.TabIndex = 5;
            this.m_OptionsLabel.Text = "More Options";
            // 
            // m_OptionsButton
            // 
            this.m_OptionsButton.Location = new System.Drawing.Point(0, 13);
            this.m_OptionsButton.Name = "m_OptionsButton";
            this.m_OptionsButton.Size = new System.Drawing.Size(21, 21);
            this.m_OptionsButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.m_OptionsButton.TabIndex = 5;
            this.m_OptionsButton.TabStop = false;
            this.m_OptionsButton.Click += new System.EventHandler(this.m_OptionsButton_Click);
            // 
            // m_imageList
            // 
            this.m_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageList.ImageStream")));
            if (this.m_imageList.Images.Count == 0) // the art is absent: blank placeholders
                for (int i = 0; i < 2; i++) this.m_imageList.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imageList.Images.SetKeyName(0, "reporting.template.editor.down.arrow.png");
            this.m_imageList.Images.SetKeyName(1, "reporting.template.editor.up.arrow.png");
            // 
            // InsertHyperlinkDialog
            // 
            this.AcceptButton = this.m_OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(516, 308);
            this.Controls.Add(this.flowLayoutPanel1);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsertHyperlinkDialog";
            this.Text = "Insert Hyperlink";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_OptionsButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
