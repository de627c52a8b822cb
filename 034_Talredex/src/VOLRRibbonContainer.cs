/*
 * Builds a ribbon panel of seven large buttons, each with a dotted Tag, localized text and
 * tooltip, and an image index looked up by file name at the current Resolution. The constructor
 * builds the controls first and then passes the finished control to elementsContainer.
 * GetContainers and PanelControl both expose the single item panel that holds every button.
 */
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;

// LanguageSupport localization library 
using LNGM;

namespace Talredex
{
    public class VOLRRibbonContainer : WND_UserControl
    {
        private System.ComponentModel.IContainer components = null;

        private WND_MpLargeButtonItem volrSave;
        private WND_MpItemPanel m_volrItemPanel;

        private WND_MpLargeButtonItem volrNewClass;
        private WND_MpLargeButtonItem volrDelete;
        private WND_MpLargeButtonItem volrShowAllClasses;
        private WND_MpLargeButtonItem volrLighting;
        private WND_MpLargeButtonItem volrFullScale;
        private WND_MpLargeButtonItem volrGrayscale;
        
        #region construction
        public VOLRRibbonContainer()
        {
            // This runs first so the panel and its buttons are in place before
            // elementsContainer.InitFrom receives this control.
            InitializeComponent();
            Wnd_UiServices instance = Wnd_UiServices.Instance;

            var barModel = instance.SharedPopupUserControl.BarModel;
             // Init local elements container.
            elementsContainer.InitFrom(this);
        }
        public override Control[] GetContainers()
        {
            // Only the item panel is reported, because the buttons sit inside it rather than
            // directly on this control.
            return new Control[] {PanelControl};
        }
        public ItemPanel PanelControl
        {
            get
            {
                return m_volrItemPanel;
            }
        }

        // override dispose
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_volrItemPanel = new WND_MpItemPanel();
            this.volrSave = new WND_MpLargeButtonItem();
            this.volrNewClass = new WND_MpLargeButtonItem();
            this.volrDelete = new WND_MpLargeButtonItem();
            this.volrShowAllClasses = new WND_MpLargeButtonItem();
            this.volrLighting = new WND_MpLargeButtonItem();
            this.volrFullScale = new WND_MpLargeButtonItem();
            this.volrGrayscale = new WND_MpLargeButtonItem();
            this.SuspendLayout();
            // m_volrItemPanel
            this.m_volrItemPanel.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.m_volrItemPanel.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.m_volrItemPanel.Images =Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.m_volrItemPanel.AccessibleName = "VOLRItemPanel";
            this.m_volrItemPanel.BackColor = System.Drawing.Color.Transparent;
            this.m_volrItemPanel.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.m_volrItemPanel.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.m_volrItemPanel.BackgroundStyle.Class = "ItemPanel";
            this.m_volrItemPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_volrItemPanel.ContainerControlProcessDialogKey = true;
            this.m_volrItemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_volrItemPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.volrSave,
            this.volrNewClass,
            this.volrDelete,
            this.volrShowAllClasses,
            this.volrLighting,
            this.volrFullScale,
            this.volrGrayscale});
            this.m_volrItemPanel.LicenseKey = "<LICENSE_KEY>";
            this.m_volrItemPanel.Location = new System.Drawing.Point(0, 0);
            this.m_volrItemPanel.Name = "m_volrItemPanel";
            this.m_volrItemPanel.Size = new System.Drawing.Size(410, 59);
            this.m_volrItemPanel.TabIndex = 0;
            // volrSave
            this.volrSave.AccessibleName = "volr_save";
            this.volrSave.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "volr.save.png");
            this.volrSave.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.volrSave.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.volrSave.Name = "volrSave";
            this.volrSave.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.volrSave.Tag = "volr.save";
            this.volrSave.Text = LanguageSupport.Instance.GetString("volr_save_text");
            this.volrSave.Tooltip = LanguageSupport.Instance.GetString("volr_save_tooltip");
            // volrNewClass
            this.volrNewClass.AccessibleName = "volr_new_class";
            this.volrNewClass.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "volr.new.class.png");
            this.volrNewClass.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.volrNewClass.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.volrNewClass.Name = "volrNewClass";
            this.volrNewClass.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.volrNewClass.Tag = "volr.new.class";
            this.volrNewClass.Text = LanguageSupport.Instance.GetString("volr_new_class_text");
            this.volrNewClass.Tooltip = LanguageSupport.Instance.GetString("volr_new_class_tooltip");
            // volrDelete
            this.volrDelete.AccessibleName = "volr_delete";
            this.volrDelete.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "volr.delete.png");
            this.volrDelete.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.volrDelete.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.volrDelete.Name = "volrDelete";
            this.volrDelete.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.volrDelete.Tag = "volr.delete";
            this.volrDelete.Text = LanguageSupport.Instance.GetString("volr_delete_text");
            this.volrDelete.Tooltip = LanguageSupport.Instance.GetString("volr_delete_tooltip");
            // volrShowAllClasses
            this.volrShowAllClasses.AccessibleName = "volr_show_all_classes";
            this.volrShowAllClasses.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "volr.show.all.classes.png");
            this.volrShowAllClasses.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.volrShowAllClasses.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.volrShowAllClasses.Name = "volrShowAllClasses";
            this.volrShowAllClasses.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.volrShowAllClasses.Tag = "volr.show.all.classes";
            this.volrShowAllClasses.Text = LanguageSupport.Instance.GetString("volr_show_all_classes_text");
            this.volrShowAllClasses.Tooltip = LanguageSupport.Instance.GetString("volr_show_all_classes_tooltip");
            // volrLighting
            this.volrLighting.AccessibleName = "volr_lighting";
            this.volrLighting.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "volr.lighting.png");
            this.volrLighting.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.volrLighting.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.volrLighting.Name = "volrLighting";
            this.volrLighting.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.volrLighting.Tag = "volr.lighting";
            this.volrLighting.Text = LanguageSupport.Instance.GetString("volr_lighting_text");
            this.volrLighting.Tooltip = LanguageSupport.Instance.GetString("volr_lighting_tooltip");
            // volrFullScale
            this.volrFullScale.AccessibleName = "volr_full_scale";
            this.volrFullScale.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "volr.full.scale.png");
            this.volrFullScale.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.volrFullScale.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.volrFullScale.Name = "volrFullScale";
            this.volrFullScale.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.volrFullScale.Tag = "volr.full.scale";
            this.volrFullScale.Text = LanguageSupport.Instance.GetString("volr_full_scale_text");
            this.volrFullScale.Tooltip = LanguageSupport.Instance.GetString("volr_full_scale_tooltip");
            // volrGrayscale
            this.volrGrayscale.AccessibleName = "volr_grayscale";
            this.volrGrayscale.BeginGroup = true;
            this.volrGrayscale.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "volr.grayscale.png");
            this.volrGrayscale.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.volrGrayscale.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.volrGrayscale.Name = "volrGrayscale";
            this.volrGrayscale.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.volrGrayscale.Tag = "volr.grayscale";
            this.volrGrayscale.Text = LanguageSupport.Instance.GetString("volr_grayscale_text");
            this.volrGrayscale.Tooltip = LanguageSupport.Instance.GetString("volr_grayscale_tooltip");

            // VOLRRibbonContainer
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_volrItemPanel);
            this.Name = "VOLRRibbonContainer";
            this.Size = new System.Drawing.Size(410, 59);
            this.ResumeLayout(false);

        }

        #endregion construction


    }
}
