/*
 * A ribbon control with one docked item panel of nine large buttons for submit, clear, revert,
 * design, save layout, reset layout, tables, close and remove. Each button takes its image index
 * and text from the shared UI and language services. Each also gets a red super tooltip, assembled
 * from tooltip, footer and body strings, on the base class's tooltip component. Callers reach the
 * panel through PanelControl and GetContainers.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using UPLib;

using LNGM;

namespace Talredex
{
	/// <summary>
	/// Summary description for AETFRibbonContainer.
	/// </summary>
	public class AETFRibbonContainer : Talredex.WND_UserControl
	{
		private System.ComponentModel.IContainer components;
		private WND_MpItemPanel TFItemPanel;
		private WND_MpLargeButtonItem TFSubmit;
		private WND_MpLargeButtonItem TFCLear;
		private WND_MpLargeButtonItem TFRevert;
		private WND_MpLargeButtonItem TFDesign;
		private WND_MpLargeButtonItem TFSaveLayout;
		private WND_MpLargeButtonItem TFResetLayout;
		private WND_MpLargeButtonItem TFTables;
		private WND_MpLargeButtonItem TFClose;
    private WND_MpLargeButtonItem TFRemove;
		
		#region Constructors
			
		/// <summary>
		/// InitializeComponent creates the items and their tooltips before
		/// elementsContainer.InitFrom registers this control.
		/// </summary>
		public AETFRibbonContainer()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			elementsContainer.InitFrom(this);
		}

		#endregion // Constructors

		#region IContainersProvider Implementation

		/// <summary>
		/// Only the item panel is reported as a container.
		/// </summary>
		public override Control[] GetContainers()	
		{
			return new Control[] {PanelControl};
		}
		#endregion

		#region Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      this.TFItemPanel = new Talredex.WND_MpItemPanel();
      this.TFSubmit = new Talredex.WND_MpLargeButtonItem();
      this.TFCLear = new Talredex.WND_MpLargeButtonItem();
      this.TFRevert = new Talredex.WND_MpLargeButtonItem();
      this.TFDesign = new Talredex.WND_MpLargeButtonItem();
      this.TFSaveLayout = new Talredex.WND_MpLargeButtonItem();
      this.TFResetLayout = new Talredex.WND_MpLargeButtonItem();
      this.TFTables = new Talredex.WND_MpLargeButtonItem();
      this.TFClose = new Talredex.WND_MpLargeButtonItem();
      this.TFRemove = new Talredex.WND_MpLargeButtonItem();
      this.SuspendLayout();
      // 
      // TFItemPanel
      // 
      this.TFItemPanel.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
      this.TFItemPanel.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
      this.TFItemPanel.BackgroundStyle.Class = "";
      this.TFItemPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.TFItemPanel.BackColor = System.Drawing.Color.Transparent;
      this.TFItemPanel.ContainerControlProcessDialogKey = true;
      this.TFItemPanel.Location = new System.Drawing.Point(0, 0);
      this.TFItemPanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.TFItemPanel.AccessibleName = "TFItemPanel";
      this.TFItemPanel.Name = "TFItemPanel";
      this.TFItemPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.TFSubmit,
            this.TFCLear,
            this.TFRevert,
            this.TFDesign,
            this.TFSaveLayout,
            this.TFResetLayout,
            this.TFTables,
            this.TFClose,
            this.TFRemove});
      this.TFItemPanel.Size = new System.Drawing.Size(514, 54);
      this.TFItemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.TFItemPanel.TabIndex = 0;
      this.TFItemPanel.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
      this.TFItemPanel.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
      this.TFItemPanel.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
      // 
      // TFSubmit
      // 
      this.TFSubmit.AccessibleName = "tf_submit";
      this.TFSubmit.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution,"tf.submit.png");
      this.TFSubmit.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.TFSubmit.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.TFSubmit.Name = "TFSubmit";
      this.TFSubmit.Resolution =  MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.TFSubmit.Tag = "tf.submit";
      this.TFSubmit.Text = LanguageSupport.Instance.GetString("tf_submit_text");
      this.m_userControlSuperTooltip.SetSuperTooltip(this.TFSubmit, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("tf_submit_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("tf_submit_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("tf_submit_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Red));
      // 
      // TFCLear
      // 
      this.TFCLear.AccessibleName = "tf_clear_all";
      this.TFCLear.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution,"tf.clear.all.png");
      this.TFCLear.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.TFCLear.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.TFCLear.Name = "TFCLear";
      this.TFCLear.Resolution =  MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.TFCLear.Tag = "tf.clear.all";
      this.TFCLear.Text = LanguageSupport.Instance.GetString("tf_clear_all_text");
      this.m_userControlSuperTooltip.SetSuperTooltip(this.TFCLear, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("tf_clear_all_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("tf_clear_all_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("tf_clear_all_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Red));
      // 
      // TFRevert
      // 
      this.TFRevert.AccessibleName = "tf_revert";
      this.TFRevert.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution,"tf.revert.png");
      this.TFRevert.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.TFRevert.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.TFRevert.Name = "TFRevert";
      this.TFRevert.Resolution =  MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.TFRevert.Tag = "tf.revert";
      this.TFRevert.Text = LanguageSupport.Instance.GetString("tf_revert_text");
      this.m_userControlSuperTooltip.SetSuperTooltip(this.TFRevert, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("tf_revert_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("tf_revert_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("tf_revert_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Red));
      // 
      // TFDesign
      // 
      this.TFDesign.AccessibleName = "tf_design";
      this.TFDesign.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution,"tf.design.png");
      this.TFDesign.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.TFDesign.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.TFDesign.Name = "TFDesign";
      this.TFDesign.Resolution =  MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.TFDesign.Tag = "tf.design";
      this.TFDesign.Text = LanguageSupport.Instance.GetString("tf_design_text");
      this.m_userControlSuperTooltip.SetSuperTooltip(this.TFDesign, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("tf_design_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("tf_design_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("tf_design_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Red));
      // 
      // TFSaveLayout
      // 
      this.TFSaveLayout.AccessibleName = "tf_save_layout";
      this.TFSaveLayout.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution,"tf.save.layout.png");
      this.TFSaveLayout.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.TFSaveLayout.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.TFSaveLayout.Name = "TFSaveLayout";
      this.TFSaveLayout.Resolution =  MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.TFSaveLayout.Tag = "tf.save.layout";
      this.TFSaveLayout.Text = LanguageSupport.Instance.GetString("tf_save_layout_text");
      this.m_userControlSuperTooltip.SetSuperTooltip(this.TFSaveLayout, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("tf_save_layout_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("tf_save_layout_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("tf_save_layout_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Red));
      // 
      // TFResetLayout
      // 
      this.TFResetLayout.AccessibleName = "tf_reset_layout";
      this.TFResetLayout.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution,"tf.reset.layout.png");
      this.TFResetLayout.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.TFResetLayout.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.TFResetLayout.Name = "TFResetLayout";
      this.TFResetLayout.Resolution =  MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.TFResetLayout.Tag = "tf.reset.layout";
      this.TFResetLayout.Text = LanguageSupport.Instance.GetString("tf_reset_layout_text");
      this.m_userControlSuperTooltip.SetSuperTooltip(this.TFResetLayout, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("tf_reset_layout_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("tf_reset_layout_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("tf_reset_layout_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Red));
      // 
      // TFTables
      // 
      this.TFTables.AccessibleName = "tf_tables";
      this.TFTables.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution,"tf.tables.png");
      this.TFTables.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.TFTables.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.TFTables.Name = "TFTables";
      this.TFTables.Resolution =  MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.TFTables.Tag = "tf.tables";
      this.TFTables.Text = LanguageSupport.Instance.GetString("tf_tables_text");
      this.m_userControlSuperTooltip.SetSuperTooltip(this.TFTables, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("tf_tables_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("tf_tables_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("tf_tables_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Red));
      // 
      // TFClose
      // 
      this.TFClose.AccessibleName = "tf_close";
      this.TFClose.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution,"tf.close.png");
      this.TFClose.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.TFClose.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.TFClose.Name = "TFClose";
      this.TFClose.Resolution =  MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.TFClose.Tag = "tf.close";
      this.TFClose.Text = LanguageSupport.Instance.GetString("tf_close_text");
      this.m_userControlSuperTooltip.SetSuperTooltip(this.TFClose, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("tf_close_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("tf_close_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("tf_close_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Red));
        // 
        // TFRemove
        // 
        this.TFRemove.AccessibleName = "tf_remove";
        this.TFRemove.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "tf.remove.png");
        this.TFRemove.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.TFRemove.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.TFRemove.Name = "TFRemove";
        this.TFRemove.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.TFRemove.Tag = "tf.remove";
        this.TFRemove.Text = LanguageSupport.Instance.GetString("tf_remove_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(this.TFRemove, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("tf_remove_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("tf_remove_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("tf_remove_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Red));
        // 
        // AETFRibbonContainer
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "AETFRibbonContainer";
      this.Size = new System.Drawing.Size(514, 54);
      this.Controls.Add(this.TFItemPanel);
      this.ResumeLayout(false);

		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gives callers the designer-built panel typed as a DotNetBar ItemPanel.
		/// </summary>
		public DevComponents.DotNetBar.ItemPanel PanelControl	
		{
			get	{return TFItemPanel;}
		}
		#endregion
	}
}
