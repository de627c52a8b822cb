/*
 * Modeless picker of study data fields. The list is filled once in the constructor from the
 * field-type keys in the user preferences. Each Insert or double click raises
 * OnInsertDataFieldEvent without closing, so several fields can be inserted in turn. The check box
 * chooses which of the two enFieldOptions values is sent with each field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LNGM;

namespace REPEDIT
{
	/// <summary>
	/// Modeless list of the study data fields (the study field types of the configuration). Insert
	/// (or a double click) raises OnInsertDataFieldEvent with the chosen field and whether it
	/// stays a field after the tags are replaced.
	/// </summary>
	class InsertDataFieldDialog : ReportingBaseDialog
	{
		public enum enFieldOptions
		{
			ChangeToFieldAfterReplacement,
			DoNotChangeToFieldAfterReplacement
		}

		public delegate void OnInsertDataField(string dataField, enFieldOptions fieldOption);
		public event OnInsertDataField OnInsertDataFieldEvent;

		/// <summary>
		/// Configuration path whose direct subtrees are the field types; each subtree's key name
		/// becomes one list entry.
		/// </summary>
		private const string cfgStudyFieldTypes = "ae\\node types\\study\\field types";

		private ListBox listBoxFields;
		private CheckBox checkBoxChangeToField;
		private Button btnInsert;
		private Button btnClose;

		public InsertDataFieldDialog(Form owner)
			: base(owner)
		{
			InitializeComponent();
			this.Owner = owner;
			this.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_INSERT_DATA_FIELD");
			this.checkBoxChangeToField.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_CHANGE_TO_FIELD_AFTER_REPLACEMENT");
			this.btnInsert.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_INSERT");
			this.btnClose.Text = LanguageSupport.Instance.GetGeneralString("IDS_CLOSE");
			fill_fields();
		}

		/// <summary>When false the "change to field" choice is off and greyed.</summary>
		public bool EnableChangeToFieldAfterReplacement
		{
			get { return checkBoxChangeToField.Enabled; }
			set
			{
				checkBoxChangeToField.Enabled = value;
				// Unchecked on disable so a greyed box never sends ChangeToFieldAfterReplacement.
				// Re-enabling leaves it unchecked rather than restoring the checked default set in
				// InitializeComponent.
				if (!value)
					checkBoxChangeToField.Checked = false;
			}
		}

		private void fill_fields()
		{
			CFGLib.CFG_ITree tree = new UPLib.UP_ManagerClass();
			CFGLib.CFG_ITree ft_tree = tree.get_SubTree(cfgStudyFieldTypes);
			if (ft_tree != null)
			{
				// Key names are upper-cased and empty ones skipped; for example, a key
				// patient_name is listed as PATIENT_NAME. A missing subtree leaves the list empty.
				int n = ft_tree.get_SubTreeNum("");
				for (int i = 0; i < n; i++)
				{
					CFGLib.CFG_ITree node = ft_tree.get_SubTrees("", i);
					if (node != null && node.KeyName != string.Empty)
					{
						listBoxFields.Items.Add(node.KeyName.ToUpper());
					}
				}
			}
			// With no fields, Insert is greyed, so a double click on the empty list is the only
			// remaining path into the handler.
			btnInsert.Enabled = listBoxFields.Items.Count > 0;
		}

		private void btnInsert_Click(object sender, EventArgs e)
		{
			string field = listBoxFields.SelectedItem as string;
			// With no selection or no subscriber, the click does nothing.
			if (field != null && OnInsertDataFieldEvent != null)
			{
				OnInsertDataFieldEvent(field, checkBoxChangeToField.Checked ?
					enFieldOptions.ChangeToFieldAfterReplacement : enFieldOptions.DoNotChangeToFieldAfterReplacement);
			}
		}

		private void InitializeComponent()
		{
			this.listBoxFields = new ListBox();
			this.checkBoxChangeToField = new CheckBox();
			this.btnInsert = new Button();
			this.btnClose = new Button();
			this.SuspendLayout();
			this.listBoxFields.Location = new Point(12, 12);
			this.listBoxFields.Size = new Size(260, 240);
			this.listBoxFields.DoubleClick += new EventHandler(this.btnInsert_Click);
			this.checkBoxChangeToField.Location = new Point(12, 258);
			this.checkBoxChangeToField.Size = new Size(260, 22);
			this.checkBoxChangeToField.Checked = true;
			this.btnInsert.Location = new Point(116, 288);
			this.btnInsert.Size = new Size(75, 25);
			this.btnInsert.Click += new EventHandler(this.btnInsert_Click);
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.btnClose.Location = new Point(197, 288);
			this.btnClose.Size = new Size(75, 25);
			this.btnClose.Click += delegate { this.Close(); };
			this.CancelButton = this.btnClose;
			this.ClientSize = new Size(284, 324);
			this.Controls.Add(this.listBoxFields);
			this.Controls.Add(this.checkBoxChangeToField);
			this.Controls.Add(this.btnInsert);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "InsertDataFieldDialog";
			this.ResumeLayout(false);
		}
	}
}
