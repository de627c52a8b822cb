using DevComponents.DotNetBar;

namespace Talredex
{
	partial class Wnd_ImageButtonsWnd : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevComponents.DotNetBar.ButtonX buttonX1;
		private DevComponents.DotNetBar.ButtonX buttonX2;
		private DevComponents.DotNetBar.ButtonX buttonX3;
		private DevComponents.DotNetBar.ButtonX buttonX4;
		private DevComponents.DotNetBar.ItemPanel GDATriggerPanel;
		private DevComponents.DotNetBar.ButtonItem buttonItem1;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// 
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wnd_ImageButtonsWnd));
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX4 = new DevComponents.DotNetBar.ButtonX();
            this.GDATriggerPanel = new DevComponents.DotNetBar.ItemPanel();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.SuspendLayout();
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.buttonX2.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX2.ForeColor = System.Drawing.Color.Red;
            this.buttonX2.Location = new System.Drawing.Point(3, 286);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(34, 36);
            this.buttonX2.TabIndex = 3;
            this.buttonX2.Text = "1";
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.buttonX1.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX1.Location = new System.Drawing.Point(129, 40);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(64, 27);
            this.buttonX1.TabIndex = 2;
            // 
            // buttonX3
            // 
            this.buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonX3.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.buttonX3.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.buttonX3.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX3.ForeColor = System.Drawing.Color.Red;
            this.buttonX3.Location = new System.Drawing.Point(43, 286);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new System.Drawing.Size(34, 36);
            this.buttonX3.TabIndex = 3;
            this.buttonX3.Text = "2";
            // 
            // buttonX4
            // 
            this.buttonX4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonX4.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.buttonX4.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.buttonX4.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX4.ForeColor = System.Drawing.Color.Red;
            this.buttonX4.Location = new System.Drawing.Point(83, 286);
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Size = new System.Drawing.Size(34, 36);
            this.buttonX4.TabIndex = 3;
            this.buttonX4.Text = "3";
            // 
            // GDATriggerPanel
            // 
            this.GDATriggerPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.GDATriggerPanel.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.GDATriggerPanel.BackgroundStyle.BackColor = System.Drawing.SystemColors.Control;
            this.GDATriggerPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.GDATriggerPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.GDATriggerPanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.GDATriggerPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.GDATriggerPanel.BackgroundStyle.BorderLeftWidth = 1;
            this.GDATriggerPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.GDATriggerPanel.BackgroundStyle.BorderRightWidth = 1;
            this.GDATriggerPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.GDATriggerPanel.BackgroundStyle.BorderTopWidth = 1;
            this.GDATriggerPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem1});
            this.GDATriggerPanel.ItemSpacing = 0;
            this.GDATriggerPanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.GDATriggerPanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.GDATriggerPanel.Location = new System.Drawing.Point(129, 3);
            this.GDATriggerPanel.Name = "GDATriggerPanel";
            this.GDATriggerPanel.Size = new System.Drawing.Size(64, 24);
            this.GDATriggerPanel.TabIndex = 4;
            this.GDATriggerPanel.Text = "itemPanel1";
            // 
            // buttonItem1
            // 
            this.buttonItem1.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonItem1.Icon")));
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "buttonItem1";
            // 
            // Wnd_ImageButtonsWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(322, 325);
            this.Controls.Add(this.GDATriggerPanel);
            this.Controls.Add(this.buttonX4);
            this.Controls.Add(this.buttonX3);
            this.Controls.Add(this.buttonX2);
            this.Controls.Add(this.buttonX1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Wnd_ImageButtonsWnd";
            this.ShowInTaskbar = false;
            this.Text = "Wnd_ImageButtonsWnd";
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.ResumeLayout(false);

		}

		#endregion
	}
}
