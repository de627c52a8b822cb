/*
 * Builds a ribbon strip of five large buttons for stepping, closing and editing points, all held
 * in one item panel that fills the control. InitFrom(this) runs only after InitializeComponent has
 * created that panel. GetContainers hands back the panel as the only container.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using UPLib;
using UILib;
using LNGM;

namespace Talredex
{
	// --------------------------------------------------------------
	public class VDPRibbonContainer : WND_UserControl
	{
		private System.ComponentModel.IContainer components;
		private WND_MpLargeButtonItem vdpNext;
		private WND_MpItemPanel m_vdpItemPanel;
		private WND_MpLargeButtonItem vdpClose;
		private WND_MpLargeButtonItem vdpDeleteLastPont;
		private WND_MpLargeButtonItem vdpDeleteAllPoints;
		private WND_MpLargeButtonItem vdpAddUserPoint;

		public VDPRibbonContainer()
		{
			InitializeComponent();
			elementsContainer.InitFrom(this);
		}

		public override System.Windows.Forms.Control[] GetContainers()
		{
			// The array has one slot because this control holds a single panel. Callers get the
			// same object that PanelControl returns.
			Control[] ctrls = new Control[1];
			ctrls[0] = PanelControl;

			return ctrls;
		}

		public DevComponents.DotNetBar.ItemPanel PanelControl
		{
			get { return m_vdpItemPanel; }
		}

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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.m_vdpItemPanel = new Talredex.WND_MpItemPanel();
            this.vdpNext = new Talredex.WND_MpLargeButtonItem();
            this.vdpClose = new Talredex.WND_MpLargeButtonItem();
            this.vdpDeleteLastPont = new Talredex.WND_MpLargeButtonItem();
            this.vdpDeleteAllPoints = new Talredex.WND_MpLargeButtonItem();
            this.vdpAddUserPoint = new Talredex.WND_MpLargeButtonItem();
            this.SuspendLayout();
            // 
            // m_vdpItemPanel
            // 
            // 
            // 
            // 
            this.m_vdpItemPanel.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.m_vdpItemPanel.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.m_vdpItemPanel.BackgroundStyle.Class = "ItemPanel";
            this.m_vdpItemPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_vdpItemPanel.ContainerControlProcessDialogKey = true;
            this.m_vdpItemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_vdpItemPanel.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.m_vdpItemPanel.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.m_vdpItemPanel.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.m_vdpItemPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.vdpNext,
            this.vdpClose,
            this.vdpDeleteLastPont,
            this.vdpDeleteAllPoints,
            this.vdpAddUserPoint});
            this.m_vdpItemPanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.m_vdpItemPanel.Location = new System.Drawing.Point(0, 0);
            this.m_vdpItemPanel.Name = "m_vdpItemPanel";
            this.m_vdpItemPanel.Size = new System.Drawing.Size(289, 59);
            this.m_vdpItemPanel.TabIndex = 0;
            this.m_vdpItemPanel.AccessibleName = "VDPItemPanel";
            this.m_vdpItemPanel.BackColor = System.Drawing.Color.Transparent;
            // 
            // vdpNext
            // 
            this.vdpNext.AccessibleName = "vdp_next";
            this.vdpNext.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex( this.Resolution, "vdp.next.png");
            this.vdpNext.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.vdpNext.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.vdpNext.Name = "vdpNext";
            this.vdpNext.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.vdpNext.Tag = "vdp.next";
            this.vdpNext.Text = LNGM.LanguageSupport.Instance.GetString("vdp_next_text");
            this.vdpNext.Tooltip = LNGM.LanguageSupport.Instance.GetString("vdp_next_tooltip");
            // 
            // vdpClose
            // 
            this.vdpClose.AccessibleName = "vdp_close";
            this.vdpClose.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex( this.Resolution, "vdp.close.png");
            this.vdpClose.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.vdpClose.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.vdpClose.Name = "vdpClose";
            this.vdpClose.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.vdpClose.Tag = "vdp.close";
            this.vdpClose.Text = LNGM.LanguageSupport.Instance.GetString("vdp_close_text");
            this.vdpClose.Tooltip = LNGM.LanguageSupport.Instance.GetString("vdp_close_tooltip");
            // 
            // vdpDeleteLastPont
            // 
            this.vdpDeleteLastPont.AccessibleName = "vdp_delete_last_point";
            this.vdpDeleteLastPont.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex( this.Resolution, "vdp.delete.last.point.png");
            this.vdpDeleteLastPont.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.vdpDeleteLastPont.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.vdpDeleteLastPont.Name = "vdpDeleteLastPont";
            this.vdpDeleteLastPont.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.vdpDeleteLastPont.Tag = "vdp.delete.last.point";
            this.vdpDeleteLastPont.Text = LNGM.LanguageSupport.Instance.GetString("vdp_delete_last_point_text");
            this.vdpDeleteLastPont.Tooltip = LNGM.LanguageSupport.Instance.GetString("vdp_delete_last_point_tooltip");
            // 
            // vdpDeleteAllPoints
            // 
            this.vdpDeleteAllPoints.AccessibleName = "vdp_delete_all_points";
            this.vdpDeleteAllPoints.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex( this.Resolution, "vdp.delete.all.points.png");
            this.vdpDeleteAllPoints.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.vdpDeleteAllPoints.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.vdpDeleteAllPoints.Name = "vdpDeleteAllPoints";
            this.vdpDeleteAllPoints.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.vdpDeleteAllPoints.Tag = "vdp.delete.all.points";
            this.vdpDeleteAllPoints.Text = LNGM.LanguageSupport.Instance.GetString("vdp_delete_all_points_text");
            this.vdpDeleteAllPoints.Tooltip = LNGM.LanguageSupport.Instance.GetString("vdp_delete_all_points_tooltip");
            // 
            // vdpAddUserPoint
            // 
            this.vdpAddUserPoint.AccessibleName = "vdp_add_user_point";
            this.vdpAddUserPoint.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex( this.Resolution, "vdp.add.user.point.png");
            this.vdpAddUserPoint.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.vdpAddUserPoint.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.vdpAddUserPoint.Name = "vdpAddUserPoint";
            this.vdpAddUserPoint.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.vdpAddUserPoint.Tag = "vdp.add.user.point";
            this.vdpAddUserPoint.Text = LNGM.LanguageSupport.Instance.GetString("vdp_add_user_point_text");
            this.vdpAddUserPoint.Tooltip = LNGM.LanguageSupport.Instance.GetString("vdp_add_user_point_tooltip");
            // 
            // VDPRibbonContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_vdpItemPanel);
            this.Name = "VDPRibbonContainer";
            this.Size = new System.Drawing.Size(289, 59);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
