using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LNGM;


namespace REPEDIT
{
    /// <summary>
    /// Dialog for adding or editing a structured field: its name, its ';'-separated values, the
    /// mandatory flag, the field type and a mapped field.
    /// </summary>
    public class StructuredFieldInsertDialog : ReportingBaseDialog
    {
        #region Constructors (2)

        public StructuredFieldInsertDialog(Form owner, InsertMode mode)
            : base(owner)
        {
            InitializeComponent();
            this.buttonOK.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");
            this.buttonCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
            this.labelFieldName.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_FIELD_NAME_LABEL");
            this.labelFieldValues.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_FIELD_VALUES_LABEL");
            this.checkBoxMandatory.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_CC_AREA_MANDATORY_FIELD");
            this.buttonMapping.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_MAP_DATA_FIELD");
            this.radioButtonDataField.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_DATA_FIELD");
            this.radioButtonStructuredField.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_STRUCTURED_FIELD");
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            this.textBoxFieldName.TextChanged += new System.EventHandler(this.labelFieldName_TextChanged);
            this.labelFieldName_TextChanged(this, EventArgs.Empty);
            // Modes other than INSERT and EDIT keep the designer title.
            if (mode == InsertMode.INSERT)
            {
                this.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_ADD_STRUCTURED_FIELD_TITLE");
            }
            else if (mode == InsertMode.EDIT)
            {
                this.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_EDIT_STRUCTURED_FIELD_TITLE");
            }
        }

        /// <summary>
        /// This handler watches textBoxFieldName, so OK is enabled only while a name is entered.
        /// </summary>
        private void labelFieldName_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxFieldName.Text.Length > 0)
            {
                this.buttonOK.Enabled = true;
            }
            else
            {
                this.buttonOK.Enabled = false;
            }
        }

        /// <summary>
        /// Hide rather than Close, so the caller can still read the properties after ShowDialog
        /// returns.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Hide();
        }

        public enum InsertMode
        {
            INSERT,
            EDIT
        }

        #endregion Constructors

        #region Public Properties (6)

        public string FieldName
        {
            get
            {
                return this.textBoxFieldName.Text;
            }
            set
            {
                this.textBoxFieldName.Text = value;
            }
        }
        /// <summary>
        /// Empty text gives null, never an empty array. Values are split on ';' with empty entries
        /// kept, so "a;;b" gives {"a", "", "b"}.
        /// </summary>
        public string[] FieldValues
        {
            get
            {
                if (!string.IsNullOrEmpty(textBoxFieldValues.Text))
                {
                    return this.textBoxFieldValues.Text.Split(new Char[] { ';' });

                }
                return null;
            }
            set
            {
                // Null or empty input leaves the existing text unchanged; it is not cleared.
                if (value == null)
                {
                    return;
                }
                if (value.Length == 0)
                {
                    return;
                }
                if (value.Length == 1)
                {
                    this.textBoxFieldValues.Text = value[0];
                }
                if (value.Length > 1)
                {
                    // Joins the values with ';'. For example, {"x", "y", "z"} becomes "x;y;z". A
                    // value that contains ';' will come back split into several values.
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < (value.Length - 1); i++)
                    {
                        sb.Append(value[i]);
                        sb.Append(';');
                    }
                    sb.Append(value[value.Length - 1]);
                    this.textBoxFieldValues.Text = sb.ToString();
                }
            }
        }
        public bool IsMandatory
        {
            get
            {
                return this.checkBoxMandatory.Checked;
            }
            set
            {
                this.checkBoxMandatory.Checked = value;
            }
        }
        /// <summary>
        /// True means the Structured Field radio button is selected. False unchecks it, which can
        /// leave neither radio button selected.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return this.radioButtonStructuredField.Checked;
            }
            set
            {
                this.radioButtonStructuredField.Checked = value;
            }
        }
        public string MappedField
        {
            get
            {
                return textBoxMappedField.Text;
            }
            set
            {
                textBoxMappedField.Text = value;
            }
        }

        #endregion Public Properties

        private void buttonMapping_Click(object sender, EventArgs e)
        {
        }

        #region Protected Methods (1)

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Protected Methods

        #region Private Methods (1)

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelFieldName = new System.Windows.Forms.Label();
            this.textBoxFieldName = new System.Windows.Forms.TextBox();
            this.labelFieldValues = new System.Windows.Forms.Label();
            this.textBoxFieldValues = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxMandatory = new System.Windows.Forms.CheckBox();
            this.textBoxMappedField = new System.Windows.Forms.TextBox();
            this.buttonMapping = new System.Windows.Forms.Button();
            this.radioButtonDataField = new System.Windows.Forms.RadioButton();
            this.radioButtonStructuredField = new System.Windows.Forms.RadioButton();
            this.panelFieldType = new System.Windows.Forms.Panel();
            this.panelFieldType.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelFieldName
            // 
            this.labelFieldName.AutoSize = true;
            this.labelFieldName.Location = new System.Drawing.Point(17, 26);
            this.labelFieldName.Name = "labelFieldName";
            this.labelFieldName.Size = new System.Drawing.Size(60, 13);
            this.labelFieldName.TabIndex = 0;
            this.labelFieldName.Text = "Field Name";
            // 
            // textBoxFieldName
            // 
            this.textBoxFieldName.Location = new System.Drawing.Point(99, 23);
            this.textBoxFieldName.Name = "textBoxFieldName";
            this.textBoxFieldName.Size = new System.Drawing.Size(377, 20);
            this.textBoxFieldName.TabIndex = 1;
            // 
            // labelFieldValues
            // 
            this.labelFieldValues.AutoSize = true;
            this.labelFieldValues.Location = new System.Drawing.Point(17, 69);
            this.labelFieldValues.Name = "labelFieldValues";
            this.labelFieldValues.Size = new System.Drawing.Size(64, 13);
            this.labelFieldValues.TabIndex = 2;
            this.labelFieldValues.Text = "Field Values";
            // 
            // textBoxFieldValues
            // 
            this.textBoxFieldValues.Location = new System.Drawing.Point(99, 66);
            this.textBoxFieldValues.Multiline = true;
            this.textBoxFieldValues.Name = "textBoxFieldValues";
            this.textBoxFieldValues.Size = new System.Drawing.Size(377, 57);
            this.textBoxFieldValues.TabIndex = 3;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(138, 237);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(285, 237);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // checkBoxMandatory
            // 
            this.checkBoxMandatory.AutoSize = true;
            this.checkBoxMandatory.Location = new System.Drawing.Point(20, 143);
            this.checkBoxMandatory.Name = "checkBoxMandatory";
            this.checkBoxMandatory.Size = new System.Drawing.Size(101, 17);
            this.checkBoxMandatory.TabIndex = 7;
            this.checkBoxMandatory.Text = "Mandatory Field";
            this.checkBoxMandatory.UseVisualStyleBackColor = true;
            // 
            // textBoxMappedField
            // 
            this.textBoxMappedField.Location = new System.Drawing.Point(175, 179);
            this.textBoxMappedField.Name = "textBoxMappedField";
            this.textBoxMappedField.ReadOnly = true;
            this.textBoxMappedField.Size = new System.Drawing.Size(201, 20);
            this.textBoxMappedField.TabIndex = 9;
            // 
            // buttonMapping
            // 
            this.buttonMapping.Location = new System.Drawing.Point(382, 177);
            this.buttonMapping.Name = "buttonMapping";
            this.buttonMapping.Size = new System.Drawing.Size(90, 23);
            this.buttonMapping.TabIndex = 10;
            this.buttonMapping.Text = "Map Data FIeld";
            this.buttonMapping.UseVisualStyleBackColor = true;
            this.buttonMapping.Click += new System.EventHandler(this.buttonMapping_Click);
            // 
            // radioButtonDataField
            // 
            this.radioButtonDataField.AutoSize = true;
            this.radioButtonDataField.Location = new System.Drawing.Point(0, 1);
            this.radioButtonDataField.Name = "radioButtonDataField";
            this.radioButtonDataField.Size = new System.Drawing.Size(73, 17);
            this.radioButtonDataField.TabIndex = 11;
            this.radioButtonDataField.TabStop = true;
            this.radioButtonDataField.Text = "Data Field";
            this.radioButtonDataField.UseVisualStyleBackColor = true;
            // 
            // radioButtonStructuredField
            // 
            this.radioButtonStructuredField.AutoSize = true;
            this.radioButtonStructuredField.Location = new System.Drawing.Point(79, 1);
            this.radioButtonStructuredField.Name = "radioButtonStructuredField";
            this.radioButtonStructuredField.Size = new System.Drawing.Size(70, 17);
            this.radioButtonStructuredField.TabIndex = 12;
            this.radioButtonStructuredField.TabStop = true;
            this.radioButtonStructuredField.Text = "Structured Field";
            this.radioButtonStructuredField.UseVisualStyleBackColor = true;
            // 
            // panelFieldType
            // 
            this.panelFieldType.Controls.Add(this.radioButtonDataField);
            this.panelFieldType.Controls.Add(this.radioButtonStructuredField);
            this.panelFieldType.Location = new System.Drawing.Point(20, 179);
            this.panelFieldType.Name = "panelFieldType";
            this.panelFieldType.Size = new System.Drawing.Size(149, 20);
            this.panelFieldType.TabIndex = 13;
            // 
            // StructuredFieldInsertDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 284);
            this.ControlBox = false;
            this.Controls.Add(this.panelFieldType);
            this.Controls.Add(this.buttonMapping);
            this.Controls.Add(this.textBoxMappedField);
            this.Controls.Add(this.checkBoxMandatory);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxFieldValues);
            this.Controls.Add(this.labelFieldValues);
            this.Controls.Add(this.textBoxFieldName);
            this.Controls.Add(this.labelFieldName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StructuredFieldInsertDialog";
            this.Text = "Add Structured Field";
            this.panelFieldType.ResumeLayout(false);
            this.panelFieldType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Private Methods

        #region Private Fields (2)
        private System.ComponentModel.IContainer components;
        private Label labelFieldName;
        private TextBox textBoxFieldName;
        private Label labelFieldValues;
        private TextBox textBoxFieldValues;
        private Button buttonOK;
        private Button buttonCancel;
		private System.Windows.Forms.CheckBox checkBoxMandatory;
        private TextBox textBoxMappedField;
        private Button buttonMapping;
        private RadioButton radioButtonDataField;
        private RadioButton radioButtonStructuredField;
        private Panel panelFieldType;
		#endregion Private Fields
	}
}
