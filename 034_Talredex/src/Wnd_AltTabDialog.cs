/*
 * Keeps a newest-first list of frame windows and shows them as a grid of buttons in a borderless,
 * semi-transparent form, with one checked button marking the current choice. When at least two
 * windows are registered, the first ShowNext rebuilds the buttons, shows the form and checks the
 * second entry. Later ShowNext and ShowPrev calls move the check forward or back with wraparound.
 * Clicking any button ends the session and hides the form, so the next ShowNext rebuilds from the
 * current list; m_alt_tab_in_progress is the flag that chooses between building and stepping.
 */
#region Using directives

using System;
using Talredex.Properties;

#endregion

namespace Talredex
{
	/// <summary>
	/// Alt-Tab like dialog for switching between the open applications.
	/// </summary>
	public class Wnd_AltTabDialog : System.Windows.Forms.Form
	{

		#region class variables and members

		/// <summary>
		/// Registered windows, newest first because AddApplication inserts at index 0; Build
		/// creates one button per entry in this order.
		/// </summary>
		private System.Collections.Generic.List<Talredex.Wnd_PanelFrameWnd> m_lApplications;
		/// <summary>
		/// True from the ShowNext that shows the form until a button click hides it.
		/// </summary>
		private bool m_alt_tab_in_progress;
		/// <summary>
		/// Index into m_ItemContainer.SubItems of the button that is currently checked.
		/// </summary>
		private int	 m_checked_button;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private DevComponents.DotNetBar.ItemPanel m_ItemPanelBack;
		private DevComponents.DotNetBar.ItemContainer m_ItemContainer;
		private DevComponents.DotNetBar.ButtonItem buttonItem1;

		#endregion

		/// <summary>
		/// CTOR
		/// </summary>
		public Wnd_AltTabDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			m_alt_tab_in_progress = false;

			m_lApplications = new System.Collections.Generic.List<Talredex.Wnd_PanelFrameWnd>();
			m_checked_button = 0;

		}

		public void AddApplication(Talredex.Wnd_PanelFrameWnd app)
		{
			// Putting the newest window at the front makes index 1 the window added just before
			// it, which Build checks first.
			m_lApplications.Insert(0,app);
		}

		public void RemoveApplication(Talredex.Wnd_PanelFrameWnd app)
		{
			m_lApplications.Remove(app);
		}

		public Talredex.Wnd_PanelFrameWnd ShowNext(System.Windows.Forms.Control parent)
		{
			Talredex.Wnd_PanelFrameWnd wnd = null;
			if(!m_alt_tab_in_progress)
			{
				// Build reads SubItems[1], so it needs at least two entries; with zero or one
				// window nothing is shown and the flag stays false.
				if(m_lApplications.Count > 1)
				{
					Build();
					Show(parent);
					m_alt_tab_in_progress = true;
				}
			}
			else
			{
				DevComponents.DotNetBar.ButtonItem button =
					((DevComponents.DotNetBar.ButtonItem)(m_ItemContainer.SubItems[m_checked_button]));
				button.Checked = false;

				// Wraps from the last button back to the first. m_checked_button indexes the
				// buttons as Build made them.
				if(m_checked_button == (m_ItemContainer.SubItems.Count - 1))
				{
					m_checked_button = 0;
				}
				else
				{
					m_checked_button ++;
				}
				button =
					((DevComponents.DotNetBar.ButtonItem)(m_ItemContainer.SubItems[m_checked_button]));
				button.Checked = true;
			}
			return wnd;
		}

		public Talredex.Wnd_PanelFrameWnd ShowPrev(System.Windows.Forms.Control parent)
		{
			Talredex.Wnd_PanelFrameWnd wnd = null;

			// Before ShowNext has started a session this does nothing, and m_checked_button is not
			// touched.
			if(m_alt_tab_in_progress)
			{
				DevComponents.DotNetBar.ButtonItem button =
					((DevComponents.DotNetBar.ButtonItem)(m_ItemContainer.SubItems[m_checked_button]));
				button.Checked = false;

				// Stepping back from the first button wraps to the last, mirroring the wrap in
				// ShowNext.
				if(m_checked_button == 0)
				{
					m_checked_button = m_ItemContainer.SubItems.Count - 1;
				}
				else
				{
					m_checked_button --;
				}
				button =
					((DevComponents.DotNetBar.ButtonItem)(m_ItemContainer.SubItems[m_checked_button]));
				button.Checked = true;
			}
			return wnd;
		}

		private void Build()
		{
			SuspendLayout();

			// Removes the designer's placeholder button as well as the buttons of any earlier
			// session.
			m_ItemContainer.SubItems.Clear();
		
			foreach(Talredex.Wnd_PanelFrameWnd wnd in m_lApplications)
			{
				DevComponents.DotNetBar.ButtonItem button = new DevComponents.DotNetBar.ButtonItem();
				button.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
				button.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
				button.Image = Talredex.Properties.Resources.icon001;
				button.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
				button.Name = wnd.ID;
				button.Text = "<div align=\"center\">" + wnd.ID + "</div>";
				button.Click += new System.EventHandler(this.AppSelected);
				m_ItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {button});
			}

			// The grid is sized from the first button alone, so every button is taken to be that
			// size.
			m_ItemContainer.SubItems[0].RecalcSize();
				
			int width = m_ItemContainer.SubItems[0].Size.Width + m_ItemContainer.ItemSpacing;
			int height = m_ItemContainer.SubItems[0].Size.Height + m_ItemContainer.ItemSpacing;

			// At most four columns. For example, 6 windows with a button width of 80 and spacing
			// of 4 give 4 × 84 = 336 wide and Ceiling(6 / 4.0) = 2 rows.
			m_ItemContainer.Size = new System.Drawing.Size((Math.Min(m_lApplications.Count, 4))*width, 
				(int)(Math.Ceiling(m_lApplications.Count/4.0))*height);

			// Adds a 10-pixel margin around the grid, and the form takes the panel's size.
			m_ItemPanelBack.Height = m_ItemContainer.Size.Height + 10;
			m_ItemPanelBack.Width = m_ItemContainer.Size.Width + 10;
			this.Height = m_ItemPanelBack.Height;
			this.Width = m_ItemPanelBack.Width;

			DevComponents.DotNetBar.ButtonItem button2 =
				((DevComponents.DotNetBar.ButtonItem)(m_ItemContainer.SubItems[1]));
			// The check starts one step from the newest window, so a single ShowNext already
			// points at the previous one.
			m_checked_button = 1;
			button2.Checked = true;
				
			this.Location = new System.Drawing.Point(300, 300);
			this.ResumeLayout(true);
		}

		private void AppSelected(object sender, System.EventArgs e)
		{
			// Clearing the flag makes the next ShowNext rebuild and show the form again.
			m_alt_tab_in_progress = false;
			Hide();
		}

		public void ControlReleased()
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_ItemPanelBack = new DevComponents.DotNetBar.ItemPanel();
			this.m_ItemContainer = new DevComponents.DotNetBar.ItemContainer();
			this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
			this.SuspendLayout();
			// 
			// m_ItemPanelBack
			// 
			this.m_ItemPanelBack.BackgroundStyle.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.m_ItemPanelBack.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_ItemPanelBack.BackgroundStyle.BorderBottomWidth = 1;
			this.m_ItemPanelBack.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
			this.m_ItemPanelBack.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_ItemPanelBack.BackgroundStyle.BorderLeftWidth = 1;
			this.m_ItemPanelBack.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_ItemPanelBack.BackgroundStyle.BorderRightWidth = 1;
			this.m_ItemPanelBack.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_ItemPanelBack.BackgroundStyle.BorderTopWidth = 1;
			this.m_ItemPanelBack.BackgroundStyle.PaddingBottom = 1;
			this.m_ItemPanelBack.BackgroundStyle.PaddingLeft = 1;
			this.m_ItemPanelBack.BackgroundStyle.PaddingRight = 1;
			this.m_ItemPanelBack.BackgroundStyle.PaddingTop = 1;
			this.m_ItemPanelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ItemPanelBack.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_ItemContainer});
			this.m_ItemPanelBack.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.m_ItemPanelBack.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.m_ItemPanelBack.Location = new System.Drawing.Point(0, 0);
			this.m_ItemPanelBack.MultiLine = true;
			this.m_ItemPanelBack.Name = "m_ItemPanelBack";
			this.m_ItemPanelBack.Size = new System.Drawing.Size(455, 247);
			this.m_ItemPanelBack.TabIndex = 0;
			this.m_ItemPanelBack.Text = "itemPanel1";
			// 
			// m_ItemContainer
			// 
			this.m_ItemContainer.MinimumSize = new System.Drawing.Size(0, 0);
			this.m_ItemContainer.MultiLine = true;
			this.m_ItemContainer.Name = "m_ItemContainer";
			this.m_ItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem1});
			// 
			// buttonItem1
			// 
			this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.buttonItem1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonItem1.Image = global::Talredex.Properties.Resources.icon001;
			this.buttonItem1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.buttonItem1.Name = "buttonItem1";
			this.buttonItem1.Text = "<div align=\"center\">Viewer</div>";
			this.buttonItem1.Click += new System.EventHandler(this.AppSelected);
			// 
			// Wnd_AltTabDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(455, 247);
			this.Controls.Add(this.m_ItemPanelBack);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Wnd_AltTabDialog";
			this.Opacity = 0.6;
			this.Text = "Wnd_AltTabDialog";
			this.TransparencyKey = System.Drawing.SystemColors.Control;
			this.ResumeLayout(false);

		}
#endregion
	}
}
