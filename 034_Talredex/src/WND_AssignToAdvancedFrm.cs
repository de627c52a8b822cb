/*
 * Provides a modal dialog for choosing groups from a checked list, with two radio buttons that
 * switch between a local and a global user-list origin. Group names and default selections come
 * from the assigned WND_IAssignToInterface for the chosen origin; switching the origin refills the
 * list and checks its defaults. ShowSetup loads the requested origin, applies the caller's
 * selection, shows the form modally and returns whether OK was pressed, after which the caller
 * reads GroupsSelection and IsGlobalCheaked. AssignToInterface must be set before ShowSetup or any
 * origin change, and SetArchiveSelectionProperties is applied before ShowSetup for the origin
 * panel to be hidden.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevComponents.DotNetBar;
using LNGM;
using UPLib;

namespace Talredex
{
	public class WND_AssignToAdvancedFrm : WND_BaseForm
	{
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.ButtonX btnOK;
		private DevComponents.DotNetBar.ButtonX btnCancel;
		private DevComponents.DotNetBar.Controls.GroupPanel frmSelectUserList1;
		private DevComponents.DotNetBar.Controls.GroupPanel frmSelectGroups1;
		private System.Windows.Forms.CheckedListBox lstGroups;
		private System.Windows.Forms.RadioButton optGlobal;
		private System.Windows.Forms.RadioButton optLocal;
		private bool m_bOK;
		private WND_IAssignToInterface m_pAssignToInterface;
		private System.Windows.Forms.Label lblHeader;
		/// <summary>
		/// The form is hidden rather than closed, so it can be shown again; this flag limits the
		/// layout shrink to the first ShowSetup so the height is not reduced more than once.
		/// </summary>
		private bool m_bFirstShown = true;
		/// <summary>
		/// When false, the origin panel is hidden on first show and IsGlobalCheaked reports false
		/// whatever the radio state.
		/// </summary>
		private bool m_bEnableArchiveSelection = true;
		//////////////////////////////////////////////////////////////////////////////////
		//
		//////////////////////////////////////////////////////////////////////////////////
		public WND_AssignToAdvancedFrm()
		{
			InitializeComponent();
			// Handlers are attached after InitializeComponent, so its optLocal.Checked = true does
			// not trigger a list fill before an interface has been assigned.
			this.optGlobal.CheckedChanged += new System.EventHandler(this.optGlobal_CheckedChanged);
			this.optLocal.CheckedChanged += new System.EventHandler(this.optLocal_CheckedChanged);
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			lstGroups.CheckOnClick = true;
			ShowInTaskbar = false;
            // Items are reordered as they are added; GroupsSelection matches items by text, not by
            // position, so sorting does not disturb it.
            lstGroups.Sorted = true; //sorting list on adding items
			init_i18n();
		}
		//////////////////////////////////////////////////////////////////////////////////
		//
		//////////////////////////////////////////////////////////////////////////////////
		private void init_i18n()
		{
			// Every caption is looked up by key and replaces the designer text.
			this.Text = LanguageSupport.Instance.GetGeneralString("assign_to_user_list_setup_wnd_title");
			this.frmSelectGroups1.Text = LanguageSupport.Instance.GetGeneralString("assign_to_select_groups_title");
			this.frmSelectUserList1.Text = LanguageSupport.Instance.GetGeneralString("assign_to_select_user_list_origin_title");
			this.btnOK.Text = LanguageSupport.Instance.GetGeneralString("assign_to_ok_button");
			this.btnCancel.Text = LanguageSupport.Instance.GetGeneralString("assign_to_cancel_button");
			this.optLocal.Text = LanguageSupport.Instance.GetGeneralString("assign_to_local_archive");
			this.optGlobal.Text = LanguageSupport.Instance.GetGeneralString("assign_to_global_archive");
            this.lblHeader.Text = LanguageSupport.Instance.GetGeneralString("assign_to_select_groups_wnd_header");
		}
		//////////////////////////////////////////////////////////////////////////////////
		//
		//////////////////////////////////////////////////////////////////////////////////
		protected override void UIFactorChanged(float nFontSize, string sName, MONITOR_RESOLUTION eNewRes, double nCurrFactor, double nOldFactor, int nMonitor)
		{
			// The panels have their own style fonts, which do not follow the form font, so each is
			// rebuilt from the new size and name before the form is re-centered at the cursor.
			frmSelectUserList1.Style.Font = new Font(sName, nFontSize);
			frmSelectGroups1.Style.Font = new Font(sName, nFontSize);
			CenterForm(Cursor.Position);
		}
		//////////////////////////////////////////////////////////////////////////////////
		//
		//////////////////////////////////////////////////////////////////////////////////
		public WND_IAssignToInterface AssignToInterface
		{
			set
			{
				m_pAssignToInterface = value;
			}
		}
		//////////////////////////////////////////////////////////////////////////////////
		//
		//////////////////////////////////////////////////////////////////////////////////
		public bool GroupSelectionVisible
		{
			set
			{
				// Any assignment hides the origin panel, whatever value is passed.
				frmSelectUserList1.Visible = false;
			}
		}
		//////////////////////////////////////////////////////////////////////////////////
		//
		//////////////////////////////////////////////////////////////////////////////////
		public void ClearAll()
		{
			lstGroups.Items.Clear();
		}
		//////////////////////////////////////////////////////////////////////////////////
		//
		//////////////////////////////////////////////////////////////////////////////////
		public int GroupsCount
		{
			get{return lstGroups.Items.Count;}
		}
		//////////////////////////////////////////////////////////////////////////////////
		//
		//////////////////////////////////////////////////////////////////////////////////
		public bool IsGlobalCheaked()
		{
			if (!m_bEnableArchiveSelection)
			{ return false; }

			return optGlobal.Checked;
		}
		//////////////////////////////////////////////////////////////////////////////////
		//
		//////////////////////////////////////////////////////////////////////////////////
		public ArrayList GroupsList
		{
			set
			{
				// Replaces the whole list; any previous checks are lost.
				lstGroups.Items.Clear();
				for (int i=0; i<value.Count; i++)
				{ lstGroups.Items.Add(value[i]); }
			}
		}
		//////////////////////////////////////////////////////////////////////////////////
		//
		//////////////////////////////////////////////////////////////////////////////////
		public ArrayList GroupsSelection
		{
			get
			{
				// Returns the text of the checked items in list order, which is sorted order.
				ArrayList aGroups = new ArrayList();
				for (int i=0; i<lstGroups.CheckedItems.Count; i++)
				{ aGroups.Add(lstGroups.CheckedItems[i].ToString()); }
				return aGroups;
			}
			set
			{
				//uncheck all
				for (int i=0; i<lstGroups.Items.Count; i++)
				{
					// Every item is first unchecked and then rechecked if any entry's text equals
					// its text. For example, items {"A","B","C"} with value {"C","X"} leave only C
					// checked, and X is ignored.
					lstGroups.SetItemChecked(i, false);

					//if this group exist
					for (int j=0; j<value.Count; j++)
					{
						if (value[j].ToString() == lstGroups.Items[i].ToString())
						{	lstGroups.SetItemChecked(i, true); break;}
					}
				}
			}
		}
		//////////////////////////////////////////////////////////////////////////////////
		//
		//////////////////////////////////////////////////////////////////////////////////
		public bool IsGroupChecked(int index)
		{
			if (lstGroups.GetItemChecked(index)) { return true; }
			return false;
		}
		//////////////////////////////////////////////////////////////////////////////////
		//
		//////////////////////////////////////////////////////////////////////////////////
		public void SetArchiveSelectionProperties(ADVANCED_DIALOG_STATE pState)
		{
            // The flag is reset on each call so that an enabled state can undo an earlier disabled
            // one; when disabled, the radio buttons are left as they were.
            m_bEnableArchiveSelection = true;
			if (!pState.bEnableArchiveSelection)
			{
				m_bEnableArchiveSelection = false; return; 
			}

			optGlobal.Enabled = pState.bGlobalEnabled;
			optLocal.Enabled = pState.bLocalEnabled;
			optGlobal.Checked = pState.bGlobalChecked;
			optLocal.Checked = pState.bLocalChecked;
		}
		//////////////////////////////////////////////////////////////////////////////////
		//
		//////////////////////////////////////////////////////////////////////////////////
		private void optGlobal_CheckedChanged(object sender, System.EventArgs e)
		{ if (optGlobal.Checked) {fill_groups_list(USER_LIST_ORIGIN.GLOBAL_LIST, true);} }
		//////////////////////////////////////////////////////////////////////////////////
		//
		//////////////////////////////////////////////////////////////////////////////////
		private void optLocal_CheckedChanged(object sender, System.EventArgs e)
		{ if (optLocal.Checked) {fill_groups_list(USER_LIST_ORIGIN.LOCAL_LIST, true);} }
		//////////////////////////////////////////////////////////////////////////////////
		//
		//////////////////////////////////////////////////////////////////////////////////
		private void fill_groups_list(USER_LIST_ORIGIN eMode, bool bSelectDefault)
		{
			ArrayList aGroups = new ArrayList();
			ArrayList aDefault = new ArrayList();
			// The interface fills both lists: all group names for the origin and the ones to check
			// by default.
			m_pAssignToInterface.GetGroupsList(eMode, ref aGroups, ref aDefault);

			lstGroups.Items.Clear();
			for (int i=0; i<aGroups.Count; i++)
			{ lstGroups.Items.Add(aGroups[i]); }
			if (bSelectDefault)
			{ GroupsSelection = aDefault; }
		}
		//////////////////////////////////////////////////////////////////////////////////
		//
		//////////////////////////////////////////////////////////////////////////////////
		public bool ShowSetup(USER_LIST_ORIGIN eOrigin, ArrayList aSelected)
		{
			//show selected mode
			if (eOrigin == USER_LIST_ORIGIN.GLOBAL_LIST)
			{	if (optGlobal.Enabled) 
				{
					fill_groups_list(USER_LIST_ORIGIN.GLOBAL_LIST, false);
					optGlobal.Checked = true;
				}
			}
			// If the requested origin's button is disabled, the list keeps whatever it held
			// before.
			if (eOrigin == USER_LIST_ORIGIN.LOCAL_LIST)
			{	
				if (optLocal.Enabled) 
				{
					fill_groups_list(USER_LIST_ORIGIN.LOCAL_LIST, false);
					optLocal.Checked = true;
				}
			}
			GroupsSelection = aSelected;

			if (!m_bEnableArchiveSelection && m_bFirstShown)
			{
				// Without a top anchor, the groups panel moves up with the bottom edge when the
				// height shrinks below, keeping its size and taking the space freed by the hidden
				// origin panel.
				frmSelectGroups1.Anchor = 
						((System.Windows.Forms.AnchorStyles)
							((System.Windows.Forms.AnchorStyles.Bottom 
							| System.Windows.Forms.AnchorStyles.Left) 
							| System.Windows.Forms.AnchorStyles.Right)); 
				frmSelectUserList1.Visible = false;
				Height -= frmSelectUserList1.Height;
			}
			m_bFirstShown = false;

			// Cleared first, so closing the window by any route other than OK returns false.
			m_bOK = false;
			ShowDialog((System.Windows.Forms.IWin32Window)Owner);
			return m_bOK;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Hiding ends the modal ShowDialog call in ShowSetup while keeping the form and its
			// state for another use.
			m_bOK = true;
			Hide();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			m_bOK = false;
			Hide();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// Clears every check in the list.
			for (int i=0; i<lstGroups.Items.Count; i++)
			{ lstGroups.SetItemChecked(i, false); }
		}

		private void btnSelectAll_Click(object sender, EventArgs e)
		{
			// Checks every item in the list.
			for (int i=0; i<lstGroups.Items.Count; i++)
			{ lstGroups.SetItemChecked(i, true); }
		}
		//////////////////////////////////////////////////////////////////////////////////
		//
		//////////////////////////////////////////////////////////////////////////////////
		protected override void Dispose( bool disposing )
		{ if( disposing ) {if (components != null) { components.Dispose(); }}
			base.Dispose(disposing);
		}
		//////////////////////////////////////////////////////////////////////////////////
		//
		//////////////////////////////////////////////////////////////////////////////////
		private void InitializeComponent()
		{
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.frmSelectUserList1 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.optGlobal = new System.Windows.Forms.RadioButton();
			this.optLocal = new System.Windows.Forms.RadioButton();
			this.frmSelectGroups1 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.lstGroups = new System.Windows.Forms.CheckedListBox();
			this.lblHeader = new System.Windows.Forms.Label();
			this.frmSelectUserList1.SuspendLayout();
			this.frmSelectGroups1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnOK.Location = new System.Drawing.Point(29, 361);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(97, 22);
			this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOK.TabIndex = 51;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnCancel.Location = new System.Drawing.Point(132, 361);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(93, 22);
			this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnCancel.TabIndex = 50;
			this.btnCancel.Text = "Cancel";
			// 
			// frmSelectUserList1
			// 
			this.frmSelectUserList1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 	| System.Windows.Forms.AnchorStyles.Right)));
			this.frmSelectUserList1.CanvasColor = System.Drawing.SystemColors.Control;
			this.frmSelectUserList1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.frmSelectUserList1.Controls.Add(this.optGlobal);
			this.frmSelectUserList1.Controls.Add(this.optLocal);
			this.frmSelectUserList1.DrawTitleBox = false;
			this.frmSelectUserList1.Location = new System.Drawing.Point(21, 62);
			this.frmSelectUserList1.Name = "frmSelectUserList1";
			this.frmSelectUserList1.Size = new System.Drawing.Size(216, 65);
			this.frmSelectUserList1.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(201)), ((System.Byte)(211)), ((System.Byte)(224)));
			this.frmSelectUserList1.Style.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(201)), ((System.Byte)(211)), ((System.Byte)(224)));
			this.frmSelectUserList1.Style.BackColorGradientAngle = 90;
			this.frmSelectUserList1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.frmSelectUserList1.Style.BorderBottomWidth = 1;
			this.frmSelectUserList1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.frmSelectUserList1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.frmSelectUserList1.Style.BorderLeftWidth = 1;
			this.frmSelectUserList1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.frmSelectUserList1.Style.BorderRightWidth = 1;
			this.frmSelectUserList1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.frmSelectUserList1.Style.BorderTopWidth = 1;
			this.frmSelectUserList1.Style.Class = "";
			this.frmSelectUserList1.Style.CornerDiameter = 4;
			this.frmSelectUserList1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.frmSelectUserList1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.frmSelectUserList1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.frmSelectUserList1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.frmSelectUserList1.StyleMouseDown.Class = "";
			this.frmSelectUserList1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.frmSelectUserList1.StyleMouseOver.Class = "";
			this.frmSelectUserList1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.frmSelectUserList1.TabIndex = 52;
			this.frmSelectUserList1.Text = "Select User List Origin:";
			// 
			// optGlobal
			// 
			this.optGlobal.AutoSize = true;
			this.optGlobal.BackColor = System.Drawing.Color.Transparent;
			this.optGlobal.Location = new System.Drawing.Point(113, 12);
			this.optGlobal.Name = "optGlobal";
			this.optGlobal.Size = new System.Drawing.Size(66, 20);
			this.optGlobal.TabIndex = 31;
			this.optGlobal.TabStop = true;
			this.optGlobal.Text = "Global";
			this.optGlobal.UseVisualStyleBackColor = false;
			// 
			// optLocal
			// 
			this.optLocal.AutoSize = true;
			this.optLocal.BackColor = System.Drawing.Color.Transparent;
			this.optLocal.Checked = true;
			this.optLocal.Location = new System.Drawing.Point(26, 12);
			this.optLocal.Name = "optLocal";
			this.optLocal.Size = new System.Drawing.Size(59, 20);
			this.optLocal.TabIndex = 30;
			this.optLocal.TabStop = true;
			this.optLocal.Text = "Local";
			this.optLocal.UseVisualStyleBackColor = false;
			// 
			// frmSelectGroups1
			// 
			this.frmSelectGroups1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 	| System.Windows.Forms.AnchorStyles.Right)));
			this.frmSelectGroups1.CanvasColor = System.Drawing.SystemColors.Control;
			this.frmSelectGroups1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.frmSelectGroups1.Controls.Add(this.lstGroups);
			this.frmSelectGroups1.DrawTitleBox = false;
			this.frmSelectGroups1.Location = new System.Drawing.Point(21, 133);
			this.frmSelectGroups1.Name = "frmSelectGroups1";
			this.frmSelectGroups1.Size = new System.Drawing.Size(219, 222);
			this.frmSelectGroups1.Style.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(201)), ((System.Byte)(211)), ((System.Byte)(224)));
			this.frmSelectGroups1.Style.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(201)), ((System.Byte)(211)), ((System.Byte)(224)));
			this.frmSelectGroups1.Style.BackColorGradientAngle = 90;
			this.frmSelectGroups1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.frmSelectGroups1.Style.BorderBottomWidth = 1;
			this.frmSelectGroups1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.frmSelectGroups1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.frmSelectGroups1.Style.BorderLeftWidth = 1;
			this.frmSelectGroups1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.frmSelectGroups1.Style.BorderRightWidth = 1;
			this.frmSelectGroups1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.frmSelectGroups1.Style.BorderTopWidth = 1;
			this.frmSelectGroups1.Style.Class = "";
			this.frmSelectGroups1.Style.CornerDiameter = 4;
			this.frmSelectGroups1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.frmSelectGroups1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.frmSelectGroups1.Style.PaddingBottom = 5;
			this.frmSelectGroups1.Style.PaddingLeft = 5;
			this.frmSelectGroups1.Style.PaddingRight = 5;
			this.frmSelectGroups1.Style.PaddingTop = 5;
			this.frmSelectGroups1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.frmSelectGroups1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.frmSelectGroups1.StyleMouseDown.Class = "";
			this.frmSelectGroups1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.frmSelectGroups1.StyleMouseOver.Class = "";
			this.frmSelectGroups1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.frmSelectGroups1.TabIndex = 53;
			this.frmSelectGroups1.Text = "Select Group:";
			// 
			// lstGroups
			// 
			this.lstGroups.BackColor = System.Drawing.Color.White;
			this.lstGroups.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstGroups.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstGroups.FormattingEnabled = true;
			this.lstGroups.Location = new System.Drawing.Point(0, 0);
			this.lstGroups.Margin = new System.Windows.Forms.Padding(2);
			this.lstGroups.Name = "lstGroups";
			this.lstGroups.Size = new System.Drawing.Size(203, 187);
			this.lstGroups.TabIndex = 58;
			this.lstGroups.ThreeDCheckBoxes = true;
			// 
			// lblHeader
			// 
			this.lblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 	| System.Windows.Forms.AnchorStyles.Right)));
			this.lblHeader.Location = new System.Drawing.Point(18, 14);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(239, 45);
			this.lblHeader.TabIndex = 54;
            // 
            // WND_AssignToAdvancedFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(201)), ((System.Byte)(211)), ((System.Byte)(224)));
            this.ClientSize = new System.Drawing.Size(259, 395);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.frmSelectGroups1);
            this.Controls.Add(this.frmSelectUserList1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WND_AssignToAdvancedFrm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set User List";
			this.frmSelectUserList1.ResumeLayout(false);
			this.frmSelectUserList1.PerformLayout();
			this.frmSelectGroups1.ResumeLayout(false);
			this.ResumeLayout(false);
        }
	}
}
