namespace Talredex
{
    partial class WND_ContourWizardBar
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.m_contoursBar = new Talredex.WND_MpRibbonBar();
            this.wnD_MpLargeButtonItem1 = new Talredex.WND_MpLargeButtonItem();
            this.wnD_MpLargeButtonItem5 = new Talredex.WND_MpLargeButtonItem();
            this.wnD_MpLargeButtonItem2 = new Talredex.WND_MpLargeButtonItem();
            this.wnD_MpLargeButtonItem3 = new Talredex.WND_MpLargeButtonItem();
            this.wnD_MpLargeButtonItem4 = new Talredex.WND_MpLargeButtonItem();
            this.SuspendLayout();
            // 
            // m_contoursBar
            // 
            this.m_contoursBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.m_contoursBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.m_contoursBar.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.m_contoursBar.AccessibleName = "";
            this.m_contoursBar.AutoOverflowEnabled = false;
            this.m_contoursBar.BackgroundMouseOverStyle.Class = "";
            this.m_contoursBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_contoursBar.BackgroundStyle.Class = "";
            this.m_contoursBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_contoursBar.ContainerControlProcessDialogKey = true;
            this.m_contoursBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpLargeButtonItem1,
            this.wnD_MpLargeButtonItem5,
            this.wnD_MpLargeButtonItem2,
            this.wnD_MpLargeButtonItem3,
            this.wnD_MpLargeButtonItem4});
            this.m_contoursBar.Location = new System.Drawing.Point(4, 4);
            this.m_contoursBar.Name = "m_contoursBar";
            this.m_contoursBar.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_contoursBar.Size = new System.Drawing.Size(296, 61);
            this.m_contoursBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.m_contoursBar.TabIndex = 0;
            this.m_contoursBar.TitleStyle.BackColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)59;
            this.m_contoursBar.TitleStyle.Class = "";
            this.m_contoursBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_contoursBar.TitleStyleMouseOver.Class = "";
            this.m_contoursBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_contoursBar.TitleVisible = false;
            this.m_contoursBar.Text = LNGM.LanguageSupport.Instance.GetString("");
            // 
            // wnD_MpLargeButtonItem1
            // 
            this.wnD_MpLargeButtonItem1.AccessibleName = "lesions_contours";
            this.wnD_MpLargeButtonItem1.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "lesions.contours.png");
            this.wnD_MpLargeButtonItem1.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem1.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem1.Name = "wnD_MpLargeButtonItem1";
            this.wnD_MpLargeButtonItem1.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem1.SubItemsExpandWidth = 14;
            this.wnD_MpLargeButtonItem1.Tag = "lesions.contours";
            this.wnD_MpLargeButtonItem1.Text = LNGM.LanguageSupport.Instance.GetString("lesions_contours_text");
            this.wnD_MpLargeButtonItem1.Tooltip = LNGM.LanguageSupport.Instance.GetString("lesions_contours_tooltip");
            // 
            // wnD_MpLargeButtonItem5
            // 
            this.wnD_MpLargeButtonItem5.AccessibleName = "lesions_contours_windowing";
            this.wnD_MpLargeButtonItem5.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem5.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem5.Name = "wnD_MpLargeButtonItem5";
            this.wnD_MpLargeButtonItem5.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem5.SubItemsExpandWidth = 14;
            this.wnD_MpLargeButtonItem5.Tag = "lesions.contours.windowing";
            this.wnD_MpLargeButtonItem5.Click += new System.EventHandler(this.wnD_MpLargeButtonItem5_Click);
            this.wnD_MpLargeButtonItem5.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "lesions.contours.windowing.png");
            this.wnD_MpLargeButtonItem5.Text = LNGM.LanguageSupport.Instance.GetString("lesions_contours_windowing_text");
            this.wnD_MpLargeButtonItem5.Tooltip = LNGM.LanguageSupport.Instance.GetString("lesions_contours_windowing_tooltip");
            // 
            // wnD_MpLargeButtonItem2
            // 
            this.wnD_MpLargeButtonItem2.AccessibleName = "lesions_delete_last_contour";
            this.wnD_MpLargeButtonItem2.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "lesions.delete_last_contour.png");
            this.wnD_MpLargeButtonItem2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem2.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem2.Name = "wnD_MpLargeButtonItem2";
            this.wnD_MpLargeButtonItem2.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem2.SubItemsExpandWidth = 14;
            this.wnD_MpLargeButtonItem2.Tag = "lesions.delete_last_contour";
            this.wnD_MpLargeButtonItem2.Text = LNGM.LanguageSupport.Instance.GetString("lesions_delete_last_contour_text");
            this.wnD_MpLargeButtonItem2.Tooltip = LNGM.LanguageSupport.Instance.GetString("lesions_delete_last_contour_tooltip");
            // 
            // wnD_MpLargeButtonItem3
            // 
            this.wnD_MpLargeButtonItem3.AccessibleName = "lesions_calc_contours";
            this.wnD_MpLargeButtonItem3.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "lesions.calc_contours.png");
            this.wnD_MpLargeButtonItem3.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem3.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem3.Name = "wnD_MpLargeButtonItem3";
            this.wnD_MpLargeButtonItem3.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem3.SubItemsExpandWidth = 14;
            this.wnD_MpLargeButtonItem3.Tag = "lesions.calc_contours";
            this.wnD_MpLargeButtonItem3.Text = LNGM.LanguageSupport.Instance.GetString("lesions_calc_contours_text");
            this.wnD_MpLargeButtonItem3.Tooltip = LNGM.LanguageSupport.Instance.GetString("lesions_calc_contours_tooltip");
            // 
            // wnD_MpLargeButtonItem4
            // 
            this.wnD_MpLargeButtonItem4.AccessibleName = "lesions_cancel_contours";
            this.wnD_MpLargeButtonItem4.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "lesions.cancel_contours.png");
            this.wnD_MpLargeButtonItem4.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem4.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem4.Name = "wnD_MpLargeButtonItem4";
            this.wnD_MpLargeButtonItem4.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem4.SubItemsExpandWidth = 14;
            this.wnD_MpLargeButtonItem4.Tag = "lesions.cancel_contours";
            this.wnD_MpLargeButtonItem4.Text = LNGM.LanguageSupport.Instance.GetString("lesions_cancel_contours_text");
            this.wnD_MpLargeButtonItem4.Tooltip = LNGM.LanguageSupport.Instance.GetString("lesions_cancel_contours_tooltip");
            // 
            // WND_ContourWizardBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_contoursBar);
            this.Name = "WND_ContourWizardBar";
            this.Size = new System.Drawing.Size(353, 68);
            this.ResumeLayout(false);
        }

        private WND_MpRibbonBar m_contoursBar;
        private WND_MpLargeButtonItem wnD_MpLargeButtonItem1;
        private WND_MpLargeButtonItem wnD_MpLargeButtonItem2;
        private WND_MpLargeButtonItem wnD_MpLargeButtonItem3;
        private WND_MpLargeButtonItem wnD_MpLargeButtonItem4;
        private WND_MpLargeButtonItem wnD_MpLargeButtonItem5;
    }
}
