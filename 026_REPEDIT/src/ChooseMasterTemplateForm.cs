/*
 * Lets the user pick one master template from a container. The caller sets
 * MasterTemplateContainerDataSource, calls ShowDialog with the current template, and on OK reads
 * SelectedMasterTemplate. The list is refilled on every ShowDialog call, and the Format handler
 * shows each template by its name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LNGM;
using REPINFRA;

namespace REPEDIT
{
	/// <summary>
	/// Lists the master templates of the container; OK returns the selected one.
	/// </summary>
	class ChooseMasterTemplateForm : ReportingBaseDialog
	{
		private IMasterTemplateContainer m_container;
		private ListBox listBoxTemplates;
		private Button btnOK;
		private Button btnCancel;

		public ChooseMasterTemplateForm(Form owner)
			: base(owner)
		{
			InitializeComponent();
			this.Owner = owner;
			this.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_CHOOSE_MASTER_TEMPLATE");
			this.btnOK.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");
			this.btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
		}

		public IMasterTemplateContainer MasterTemplateContainerDataSource
		{
			get { return m_container; }
			set { m_container = value; }
		}

		public IMasterTemplate SelectedMasterTemplate
		{
			get { return listBoxTemplates.SelectedItem as IMasterTemplate; }
		}

		/// <summary>Shows the container's master templates with the current one selected.</summary>
		public DialogResult ShowDialog(IMasterTemplate current)
		{
			// The list is cleared first so that a reused dialog does not keep the previous
			// container's items. A null container leaves the list empty, and items that are not
			// IMasterTemplate are skipped.
			listBoxTemplates.Items.Clear();
			if (m_container != null)
			{
				foreach (object item in m_container)
				{
					if (item is IMasterTemplate)
					{
						listBoxTemplates.Items.Add(item);
					}
				}
			}
			if (current != null)
			{
				listBoxTemplates.SelectedItem = current;
			}
			return base.ShowDialog(true);
		}

		private void listBoxTemplates_Format(object sender, ListControlConvertEventArgs e)
		{
			IMasterTemplate template = e.ListItem as IMasterTemplate;
			if (template != null)
			{
				// This sets only the shown text. The list still holds the template objects, which
				// SelectedMasterTemplate casts back.
				e.Value = template.name;
			}
		}

		private void InitializeComponent()
		{
			this.listBoxTemplates = new ListBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.listBoxTemplates.Location = new Point(12, 12);
			this.listBoxTemplates.Size = new Size(260, 240);
			this.listBoxTemplates.FormattingEnabled = true;
			this.listBoxTemplates.Format += new ListControlConvertEventHandler(this.listBoxTemplates_Format);
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(116, 260);
			this.btnOK.Size = new Size(75, 25);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(197, 260);
			this.btnCancel.Size = new Size(75, 25);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(284, 296);
			this.Controls.Add(this.listBoxTemplates);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "ChooseMasterTemplateForm";
			this.ResumeLayout(false);
		}
	}
}
