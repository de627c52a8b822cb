namespace REPEDIT
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Talredex;

    public class TemplateConditionControl : WND_UserControl
    {
        private string m_tag;
        private CheckBox checkBox;
        private IContainer components = null;
        private CheckedComboBoxEdit checkedComboBoxEdit;

        public TemplateConditionControl()
        {
            this.InitializeComponent();
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Checked)
            {
                this.ComboBoxEdit.Enabled = true;
            }
            else
            {
                this.ComboBoxEdit.Enabled = false;
                this.ComboBoxEdit.SetEditValue(string.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.checkBox = new CheckBox();
            this.checkedComboBoxEdit = new CheckedComboBoxEdit();
            this.checkedComboBoxEdit.Properties.BeginInit();
            base.SuspendLayout();
            this.checkBox.AutoSize = true;
            this.checkBox.Location = new Point(6, 8);
            this.checkBox.Name = "checkBox";
            this.checkBox.Size = new Size(15, 14);
            this.checkBox.TabIndex = 0x29;
            this.checkBox.UseVisualStyleBackColor = true;
            this.checkBox.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
            this.checkedComboBoxEdit.EditValue = "";
            this.checkedComboBoxEdit.Enabled = false;
            this.checkedComboBoxEdit.Location = new Point(0x84, 5);
            this.checkedComboBoxEdit.Name = "checkedComboBoxEdit";
            this.checkedComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.checkedComboBoxEdit.Properties.TextEditStyle = TextEditStyles.Standard;
            this.checkedComboBoxEdit.Size = new Size(0x11d, 20);
            this.checkedComboBoxEdit.TabIndex = 0x2a;
            base.Controls.Add(this.checkBox);
            base.Controls.Add(this.checkedComboBoxEdit);
            base.Name = "TemplateConditionControl";
            base.Size = new Size(0x1aa, 30);
            this.checkedComboBoxEdit.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        [Browsable(true)]
        public string ControlText
        {
            get
            {
                return this.checkBox.Text;
            }
            set
            {
                this.checkBox.Text = value;
            }
        }

        public virtual bool Checked
        {
            get
            {
                return this.checkBox.Checked;
            }
            set
            {
                this.checkBox.Checked = value;
            }
        }

        public virtual CheckedComboBoxEdit ComboBoxEdit
        {
            get
            {
                return this.checkedComboBoxEdit;
            }
        }

        [Browsable(true)]
        public string RelatedTag
        {
            get
            {
                return this.m_tag;
            }
            set
            {
                this.m_tag = value;
            }
        }
    }
}
