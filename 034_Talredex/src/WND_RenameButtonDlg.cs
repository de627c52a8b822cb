/*
 * A modal dialog that asks for a new button name. ShowRenameDialog positions and shows it, then
 * reports the typed text and whether OK closed it. OK only becomes clickable once the box holds at
 * least one character.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LNGM;
using AWINLib;
using UILib;

namespace Talredex
{
	public class WND_RenameButtonDlg : WND_BaseMultiMon
	{
		private string m_sNewName;
		private bool m_bIslegalName;
		private IContainer components = null;
		private ButtonX okBtn;
		private ButtonX cancelBtn;
		private LabelX renameLabel;
		private DevComponents.DotNetBar.Controls.TextBoxX RenameTextBox;

		public WND_RenameButtonDlg()
			: base(true)
		{
			InitializeComponent();

			Text = LanguageSupport.Instance.GetString("scn_rename_button_text");
			renameLabel.Text = LanguageSupport.Instance.GetString("type_new_name_text");
			okBtn.Text = LanguageSupport.Instance.GetString("scn_rename_button_text");
			cancelBtn.Text = LanguageSupport.Instance.GetString("assign_shortcut_cancel_btn_text");
			ActiveControl = RenameTextBox; 

			MinimizeBox = false;
			MaximizeBox = false;
			okBtn.Enabled = false;
			m_sNewName = "";
			m_bIslegalName = false;
		}

		private void RenameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Enabled only flips when the box changes between empty and non-empty, so typing
			// further characters leaves the button untouched.
			if (RenameTextBox.Text.Length == 0 && okBtn.Enabled)
			{
				okBtn.Enabled = false;
				return;
			}
			if (RenameTextBox.Text.Length != 0 && !okBtn.Enabled) 
				okBtn.Enabled = true;
		}

		public string ShowRenameDialog(out bool bIsLegalName)
		{
			SetFormPosition(UI_SpecialMonitors.UI_DATAITEM_PRESENTATION_MONITOR,
									AWIN_ClippingType.AWIN_LAYOUT_AREA,
									UI_Position.UI_POSITION_CENTER);
			ShowDialog();
			// Closing through Cancel or the window frame leaves both fields unchanged, which on a
			// fresh dialog means an empty name and false.
			bIsLegalName = m_bIslegalName;
			return m_sNewName;
		}

		private void okBtn_Click(object sender, System.EventArgs e)
		{
			m_sNewName = RenameTextBox.Text;
			// Only this handler sets the flag to true, so the out parameter tells a confirmed
			// rename apart from a dismissal.
			m_bIslegalName = true;
			Close();
		}

		private void cancelBtn_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.okBtn = new DevComponents.DotNetBar.ButtonX();
			this.cancelBtn = new DevComponents.DotNetBar.ButtonX();
			this.renameLabel = new DevComponents.DotNetBar.LabelX();
			this.RenameTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.SuspendLayout();
			// 
			// okBtn
			// 
			this.okBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.okBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.okBtn.Location = new System.Drawing.Point(25, 68);
			this.okBtn.Name = "okBtn";
			this.okBtn.Size = new System.Drawing.Size(101, 28);
			this.okBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
			this.okBtn.TabIndex = 4;
			this.okBtn.Text = "buttonX1";
			this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
			// 
			// cancelBtn
			// 
			this.cancelBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.cancelBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.cancelBtn.Location = new System.Drawing.Point(193, 68);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.Size = new System.Drawing.Size(101, 28);
			this.cancelBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
			this.cancelBtn.TabIndex = 5;
			this.cancelBtn.Text = "buttonX2";
			this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			// 
			// renameLabel
			// 
			this.renameLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.renameLabel.Location = new System.Drawing.Point(25, 6);
			this.renameLabel.Name = "renameLabel";
			this.renameLabel.Size = new System.Drawing.Size(75, 23);
			this.renameLabel.TabIndex = 6;
			this.renameLabel.Text = "labelX1";
			// 
			// RenameTextBox
			// 
			this.RenameTextBox.Border.Class = "TextBoxBorder";
			this.RenameTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.RenameTextBox.Location = new System.Drawing.Point(25, 35);
			this.RenameTextBox.Name = "RenameTextBox";
			this.RenameTextBox.PreventEnterBeep = true;
			this.RenameTextBox.Size = new System.Drawing.Size(269, 20);
			this.RenameTextBox.TabIndex = 7;
			this.RenameTextBox.TextChanged += new System.EventHandler(this.RenameTextBox_TextChanged);
			// 
			// WND_RenameButtonDlg
			// 
			this.AcceptButton = this.okBtn;
			this.ClientSize = new System.Drawing.Size(318, 108);
			this.Controls.Add(this.RenameTextBox);
			this.Controls.Add(this.renameLabel);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.okBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "WND_RenameButtonDlg";
			this.ResumeLayout(false);

		}
	}
}
