/*
 * Sets up ribbon bars, item containers and buttons, taking localized text and tooltips from
 * LanguageSupport keys and images from Wnd_UiServices.
 */
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;
using DevComponents.DotNetBar;
using WNDM;
using UILib;
using UPLib;
using LNGM;
using CFGLib;

namespace Talredex
{
    public partial class RibbonContainer : Talredex.WND_UserControl
    {
        #region 	Initialize
        /// <summary>
        /// Every field used here must already be constructed, or the first property assignment on
        /// it throws NullReferenceException.
        /// </summary>
        private void InitializeComponentPart16()
        {
            this.talreDex_MpRibbonBar59.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar59.Size= new System.Drawing.Size(258, 92);
            this.talreDex_MpRibbonBar59.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar59.TabIndex= 3;
            this.talreDex_MpRibbonBar59.Tag= "scn.bar";
            this.talreDex_MpRibbonBar59.Text= LNGM.LanguageSupport.Instance.GetString("scn_bar_text");
            this.talreDex_MpRibbonBar59.TitleStyle.Class= "";
            this.talreDex_MpRibbonBar59.TitleStyle.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar59.TitleStyleMouseOver.Class= "";
            this.talreDex_MpRibbonBar59.TitleStyleMouseOver.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpLargeButtonItem102
            // 
            this.talreDex_MpLargeButtonItem102.AccessibleName= "scn_confirm";
            this.talreDex_MpLargeButtonItem102.ImageIndex= Wnd_UiServices.Instance.GetLargeImageIndex( Resolution, "scn.confirm.png");
            this.talreDex_MpLargeButtonItem102.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem102.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem102.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem102.Name= "talreDex_MpLargeButtonItem102";
            this.talreDex_MpLargeButtonItem102.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem102.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem71});
            this.talreDex_MpLargeButtonItem102.SubItemsExpandWidth= 14;
            this.talreDex_MpLargeButtonItem102.Tag= "scn.confirm&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem102, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_confirm_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // buttonItem71
            // 
            this.buttonItem71.AccessibleName= "scn_confirm";
            this.buttonItem71.Name= "buttonItem71";
            this.buttonItem71.Tag=  "#share#.scn.confirm";
            this.buttonItem71.Text="Shared";
            // 
            // talreDex_MpLargeButtonItem103
            // 
            this.talreDex_MpLargeButtonItem103.AccessibleName= "scn_dismiss";
            this.talreDex_MpLargeButtonItem103.BeginGroup= true;
            this.talreDex_MpLargeButtonItem103.ImageIndex= Wnd_UiServices.Instance.GetLargeImageIndex( Resolution, "scn.dismiss.png");
            this.talreDex_MpLargeButtonItem103.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem103.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem103.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem103.Name= "talreDex_MpLargeButtonItem103";
            this.talreDex_MpLargeButtonItem103.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem103.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem69});
            this.talreDex_MpLargeButtonItem103.SubItemsExpandWidth= 14;
            this.talreDex_MpLargeButtonItem103.Tag= "scn.dismiss&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem103, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dismiss_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // buttonItem69
            // 
            this.buttonItem69.AccessibleName= "scn_dismiss";
            this.buttonItem69.Name= "buttonItem69";
            this.buttonItem69.Tag=  "#share#.scn.dismiss";
            this.buttonItem69.Text="Shared";
            // 
            // talreDex_MpLargeButtonItem104
            // 
            this.talreDex_MpLargeButtonItem104.AccessibleName= "scn_pma";
            this.talreDex_MpLargeButtonItem104.ImageIndex= Wnd_UiServices.Instance.GetLargeImageIndex( Resolution, "scn.pma.png");
            this.talreDex_MpLargeButtonItem104.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem104.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem104.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem104.Name= "talreDex_MpLargeButtonItem104";
            this.talreDex_MpLargeButtonItem104.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem104.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem76});
            this.talreDex_MpLargeButtonItem104.SubItemsExpandWidth= 14;
            this.talreDex_MpLargeButtonItem104.Tag= "scn.pma&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem104, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_pma_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // buttonItem76
            // 
            this.buttonItem76.AccessibleName= "scn_pma";
            this.buttonItem76.Name= "buttonItem76";
            this.buttonItem76.Tag=  "#share#.scn.pma";
            this.buttonItem76.Text="Shared";
            // 
            // talreDex_MpItemContainer122
            // 
            this.talreDex_MpItemContainer122.AccessibleName= "talreDex_MpItemContainer122";
            this.talreDex_MpItemContainer122.BackgroundStyle.Class= "";
            this.talreDex_MpItemContainer122.BackgroundStyle.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer122.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer122.MpButtonsSize= ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer122.MpMultiLine= false;
            this.talreDex_MpItemContainer122.Name= "talreDex_MpItemContainer122";
            this.talreDex_MpItemContainer122.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer122.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem39,
            this.talreDex_MpMediumButtonItem63});
            // 
            // talreDex_MpMediumButtonItem39
            // 
            this.talreDex_MpMediumButtonItem39.AccessibleName= "scn_sticky_notes";
            this.talreDex_MpMediumButtonItem39.ImageIndex= Wnd_UiServices.Instance.GetMediumImageIndex( Resolution, "scn.sticky.notes.png");
            this.talreDex_MpMediumButtonItem39.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem39.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem39.Name= "talreDex_MpMediumButtonItem39";
            this.talreDex_MpMediumButtonItem39.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem39.Tag= "scn.sticky.notes";
            this.talreDex_MpMediumButtonItem39.Text= LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem39, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpMediumButtonItem63
            // 
            this.talreDex_MpMediumButtonItem63.AccessibleName= "scn_load";
            this.talreDex_MpMediumButtonItem63.BeginGroup= true;
            this.talreDex_MpMediumButtonItem63.ImageIndex= Wnd_UiServices.Instance.GetMediumImageIndex( Resolution, "scn.load.png");
            this.talreDex_MpMediumButtonItem63.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem63.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem63.Name= "talreDex_MpMediumButtonItem63";
            this.talreDex_MpMediumButtonItem63.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem63.Tag= "scn.load";
            this.talreDex_MpMediumButtonItem63.Text= LNGM.LanguageSupport.Instance.GetString("scn_load_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem63, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_load_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpItemContainer76
            // 
            this.talreDex_MpItemContainer76.AccessibleName= "talreDex_MpItemContainer76";
            this.talreDex_MpItemContainer76.BackgroundStyle.Class= "";
            this.talreDex_MpItemContainer76.BackgroundStyle.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer76.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer76.MpButtonsSize= ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer76.MpMultiLine= false;
            this.talreDex_MpItemContainer76.Name= "talreDex_MpItemContainer76";
            this.talreDex_MpItemContainer76.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer76.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer77});
            // 
            // talreDex_MpItemContainer77
            // 
            this.talreDex_MpItemContainer77.AccessibleName= "talreDex_MpItemContainer77";
            this.talreDex_MpItemContainer77.BackgroundStyle.Class= "";
            this.talreDex_MpItemContainer77.BackgroundStyle.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer77.MpButtonsSize= ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer77.MpMultiLine= false;
            this.talreDex_MpItemContainer77.Name= "talreDex_MpItemContainer77";
            this.talreDex_MpItemContainer77.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer77.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem127});
            // 
            // talreDex_MpMediumButtonItem127
            // 
            this.talreDex_MpMediumButtonItem127.AccessibleName= "scn_report";
            this.talreDex_MpMediumButtonItem127.BeginGroup= true;
            this.talreDex_MpMediumButtonItem127.ImageIndex= Wnd_UiServices.Instance.GetMediumImageIndex( Resolution, "scn.report.png");
           this.talreDex_MpMediumButtonItem127.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem127.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem127.Name= "talreDex_MpMediumButtonItem127";
            this.talreDex_MpMediumButtonItem127.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem127.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem154});
            this.talreDex_MpMediumButtonItem127.Tag= "scn.report";
            this.talreDex_MpMediumButtonItem127.Text= LNGM.LanguageSupport.Instance.GetString("scn_report_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem127, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_report_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpMediumButtonItem154
            // 
            this.talreDex_MpMediumButtonItem154.AccessibleName= "scn_dictate_dropdownbase";
            this.talreDex_MpMediumButtonItem154.ImageIndex= Wnd_UiServices.Instance.GetMediumImageIndex( Resolution, "scn.dictate.dropdownbase.png");
            this.talreDex_MpMediumButtonItem154.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem154.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem154.Name= "talreDex_MpMediumButtonItem154";
            this.talreDex_MpMediumButtonItem154.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem154.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem95,
            this.talreDex_MpSmallButtonItem96});
            this.talreDex_MpMediumButtonItem154.Tag= "scn.dictate.dropdownbase";
            this.talreDex_MpMediumButtonItem154.Text= LNGM.LanguageSupport.Instance.GetString("scn_dictate_dropdownbase_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem154, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dictate_dropdownbase_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpSmallButtonItem95
            // 
            this.talreDex_MpSmallButtonItem95.AccessibleName= "scn_dictate_dropdownitem";
            this.talreDex_MpSmallButtonItem95.ImageIndex= Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, GraphicContextType, "scn.dictate.dropdownitem.png");
            this.talreDex_MpSmallButtonItem95.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem95.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem95.Name= "talreDex_MpSmallButtonItem95";
            this.talreDex_MpSmallButtonItem95.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem95.Tag= "scn.dictate.dropdownitem";
            this.talreDex_MpSmallButtonItem95.Text= LNGM.LanguageSupport.Instance.GetString("scn_dictate_dropdownitem_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem95, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dictate_dropdownitem_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownitem_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownitem_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpSmallButtonItem96
            // 
            this.talreDex_MpSmallButtonItem96.AccessibleName= "scn_dictate_multiple_studies_dropdownitem";
            this.talreDex_MpSmallButtonItem96.ImageIndex= Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, GraphicContextType, "scn.dictate.multiple.studies.dropdownitem.png");
            this.talreDex_MpSmallButtonItem96.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem96.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem96.Name= "talreDex_MpSmallButtonItem96";
            this.talreDex_MpSmallButtonItem96.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem96.Tag= "scn.dictate.multiple.studies.dropdownitem";
            this.talreDex_MpSmallButtonItem96.Text= LNGM.LanguageSupport.Instance.GetString("scn_dictate_multiple_studies_dropdownitem_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem96, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dictate_multiple_studies_dropdownitem_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_multiple_studies_dropdownitem_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_multiple_studies_dropdownitem_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            // 
            // ribbonPanel9
            // 
            this.ribbonPanel9.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel9.Controls.Add(this.talreDex_MpRibbonBar57);
            this.ribbonPanel9.Controls.Add(this.talreDex_MpRibbonBar41);
            this.ribbonPanel9.Controls.Add(this.talreDex_MpRibbonBar5);
            this.ribbonPanel9.Controls.Add(this.talreDex_MpRibbonBar37);
            this.ribbonPanel9.Controls.Add(this.talreDex_MpRibbonBar53);
            this.ribbonPanel9.Controls.Add(this.talreDex_MpRibbonBar43);
            this.ribbonPanel9.Controls.Add(this.ribbonBar12);
            this.ribbonPanel9.Controls.Add(this.talreDex_MpRibbonBar52);
            this.ribbonPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel9.Location = new System.Drawing.Point(0, 56);
            this.ribbonPanel9.Name = "ribbonPanel9";
            this.ribbonPanel9.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel9.Size = new System.Drawing.Size(1500, 95);
            this.ribbonPanel9.Style.Class = "";
            this.ribbonPanel9.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel9.StyleMouseDown.Class = "";
            this.ribbonPanel9.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel9.StyleMouseOver.Class = "";
            this.ribbonPanel9.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel9.TabIndex = 12;
            this.ribbonPanel9.Visible = false;
            // 
            // talreDex_MpRibbonBar57
            // 
            this.talreDex_MpRibbonBar57.ImagesLarge=Wnd_UiServices.Instance.GetLargeImageList( Resolution);
            this.talreDex_MpRibbonBar57.ImagesMedium=Wnd_UiServices.Instance.GetMediumImageList( Resolution);
            this.talreDex_MpRibbonBar57.Images=Wnd_UiServices.Instance.GetSmallImageList( Resolution);
            this.talreDex_MpRibbonBar57.AccessibleName="bar_mammo_export";
            this.talreDex_MpRibbonBar57.AccessibleRole=System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar57.AutoOverflowEnabled= false;
            this.talreDex_MpRibbonBar57.BackgroundMouseOverStyle.Class="";
            this.talreDex_MpRibbonBar57.BackgroundMouseOverStyle.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar57.BackgroundStyle.Class="";
            this.talreDex_MpRibbonBar57.BackgroundStyle.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar57.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar57.Dock= System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar57.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem93,
            this.talreDex_MpItemContainer57});
            this.talreDex_MpRibbonBar57.LicenseKey= "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar57.Location= new System.Drawing.Point(1330, 0);
            this.talreDex_MpRibbonBar57.Name="talreDex_MpRibbonBar57";
            this.talreDex_MpRibbonBar57.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar57.Size= new System.Drawing.Size(113, 92);
            this.talreDex_MpRibbonBar57.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar57.TabIndex= 14;
            this.talreDex_MpRibbonBar57.Tag= "bar.mammo.export";
            this.talreDex_MpRibbonBar57.Text= LNGM.LanguageSupport.Instance.GetString("bar_mammo_export_text");
            this.talreDex_MpRibbonBar57.TitleStyle.Class="";
            this.talreDex_MpRibbonBar57.TitleStyle.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar57.TitleStyleMouseOver.Class="";
            this.talreDex_MpRibbonBar57.TitleStyleMouseOver.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar57.Visible = false;
            // 
            // talreDex_MpLargeButtonItem93
            // 
            this.talreDex_MpLargeButtonItem93.AccessibleName="exp_save_active";
            this.talreDex_MpLargeButtonItem93.ImageIndex=Wnd_UiServices.Instance.GetLargeImageIndex( Resolution, "exp.save.active.png");
            this.talreDex_MpLargeButtonItem93.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem93.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem93.Name="talreDex_MpLargeButtonItem93";
            this.talreDex_MpLargeButtonItem93.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem93.SubItemsExpandWidth= 14;
            this.talreDex_MpLargeButtonItem93.Tag= "exp.save.active";
            this.talreDex_MpLargeButtonItem93.Text= LNGM.LanguageSupport.Instance.GetString("exp_save_active_text");
            this.talreDex_MpLargeButtonItem93.Visible = false;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem93, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("exp_save_active_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("exp_save_active_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("exp_save_active_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpItemContainer57
            // 
            this.talreDex_MpItemContainer57.AccessibleName="talreDex_MpItemContainer57";
            this.talreDex_MpItemContainer57.BackgroundStyle.Class="";
            this.talreDex_MpItemContainer57.BackgroundStyle.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer57.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer57.MpButtonsSize= ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer57.MpMultiLine= false;
            this.talreDex_MpItemContainer57.Name="talreDex_MpItemContainer57";
            this.talreDex_MpItemContainer57.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer57.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer58,
            this.talreDex_MpItemContainer59});
            // 
            // talreDex_MpItemContainer58
            // 
            this.talreDex_MpItemContainer58.AccessibleName="talreDex_MpItemContainer58";
            this.talreDex_MpItemContainer58.BackgroundStyle.Class="";
            this.talreDex_MpItemContainer58.BackgroundStyle.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer58.BeginGroup= true;
            this.talreDex_MpItemContainer58.MpButtonsSize= ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer58.MpMultiLine= false;
            this.talreDex_MpItemContainer58.Name="talreDex_MpItemContainer58";
            this.talreDex_MpItemContainer58.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer58.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem64});
            this.talreDex_MpItemContainer58.Tag="image.film.file";
            // 
            // talreDex_MpMediumButtonItem64
            // 
            this.talreDex_MpMediumButtonItem64.AccessibleName="image_film_file";
            this.talreDex_MpMediumButtonItem64.ImageIndex=Wnd_UiServices.Instance.GetMediumImageIndex( Resolution, "image.film.file.png");
           this.talreDex_MpMediumButtonItem64.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem64.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem64.Name="talreDex_MpMediumButtonItem64";
            this.talreDex_MpMediumButtonItem64.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem64.Tag="image.film.file";
            this.talreDex_MpMediumButtonItem64.Text= LNGM.LanguageSupport.Instance.GetString("image_film_file_text");
            this.talreDex_MpMediumButtonItem64.Visible = false;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem64, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("image_film_file_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_file_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_file_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpItemContainer59
            // 
            this.talreDex_MpItemContainer59.AccessibleName="talreDex_MpItemContainer59";
            this.talreDex_MpItemContainer59.BackgroundStyle.Class="";
            this.talreDex_MpItemContainer59.BackgroundStyle.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer59.BeginGroup= true;
            this.talreDex_MpItemContainer59.MpButtonsSize= ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer59.MpMultiLine= false;
            this.talreDex_MpItemContainer59.Name="talreDex_MpItemContainer59";
            this.talreDex_MpItemContainer59.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer59.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem65});
            // 
            // talreDex_MpMediumButtonItem65
            // 
            this.talreDex_MpMediumButtonItem65.AccessibleName="scn_teaching_file";
            this.talreDex_MpMediumButtonItem65.ImageIndex=Wnd_UiServices.Instance.GetMediumImageIndex( Resolution, "scn.teaching.file.png");
            this.talreDex_MpMediumButtonItem65.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem65.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem65.Name="talreDex_MpMediumButtonItem65";
            this.talreDex_MpMediumButtonItem65.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem65.Tag="scn.teaching.file";
            this.talreDex_MpMediumButtonItem65.Text= LNGM.LanguageSupport.Instance.GetString("scn_teaching_file_text");
            this.talreDex_MpMediumButtonItem65.Visible = false;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem65, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_teaching_file_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_teaching_file_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_teaching_file_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpRibbonBar41
            // 
            this.talreDex_MpRibbonBar41.ImagesLarge=Wnd_UiServices.Instance.GetLargeImageList( Resolution);
            this.talreDex_MpRibbonBar41.ImagesMedium=Wnd_UiServices.Instance.GetMediumImageList( Resolution);
            this.talreDex_MpRibbonBar41.Images=Wnd_UiServices.Instance.GetSmallImageList( Resolution);
            this.talreDex_MpRibbonBar41.AccessibleName="bar_mammo_cad";
            this.talreDex_MpRibbonBar41.AccessibleRole=System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar41.AutoOverflowEnabled= false;
            this.talreDex_MpRibbonBar41.BackgroundMouseOverStyle.Class="";
            this.talreDex_MpRibbonBar41.BackgroundMouseOverStyle.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar41.BackgroundStyle.Class="";
            this.talreDex_MpRibbonBar41.BackgroundStyle.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar41.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar41.Dock= System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar41.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem8});
            this.talreDex_MpRibbonBar41.LicenseKey= "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar41.Location= new System.Drawing.Point(1265, 0);
            this.talreDex_MpRibbonBar41.Name="talreDex_MpRibbonBar41";
            this.talreDex_MpRibbonBar41.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar41.Size= new System.Drawing.Size(65, 92);
            this.talreDex_MpRibbonBar41.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar41.TabIndex= 6;
            this.talreDex_MpRibbonBar41.Tag= "bar.mammo.cad";
            this.talreDex_MpRibbonBar41.Text= LNGM.LanguageSupport.Instance.GetString("bar_mammo_cad_text");
            this.talreDex_MpRibbonBar41.TitleStyle.Class="";
            this.talreDex_MpRibbonBar41.TitleStyle.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar41.TitleStyleMouseOver.Class="";
            this.talreDex_MpRibbonBar41.TitleStyleMouseOver.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar41.Visible = false;
            // 
            // talreDex_MpLargeButtonItem8
            // 
            this.talreDex_MpLargeButtonItem8.AccessibleName="mammo_toggle_cad";
            this.talreDex_MpLargeButtonItem8.ImageIndex=Wnd_UiServices.Instance.GetLargeImageIndex( Resolution, "mammo.toggle.cad.png");
            this.talreDex_MpLargeButtonItem8.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem8.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem8.Name="talreDex_MpLargeButtonItem8";
            this.talreDex_MpLargeButtonItem8.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem8.SubItemsExpandWidth= 14;
            this.talreDex_MpLargeButtonItem8.Tag= "mammo.toggle.cad";
            this.talreDex_MpLargeButtonItem8.Visible = false;
            this.talreDex_MpLargeButtonItem8.Text= LNGM.LanguageSupport.Instance.GetString("mammo_toggle_cad_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem8, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("mammo_toggle_cad_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mammo_toggle_cad_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mammo_toggle_cad_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpRibbonBar5
            // 
            this.talreDex_MpRibbonBar5.ImagesLarge=Wnd_UiServices.Instance.GetLargeImageList( Resolution);
            this.talreDex_MpRibbonBar5.ImagesMedium=Wnd_UiServices.Instance.GetMediumImageList( Resolution);
            this.talreDex_MpRibbonBar5.Images=Wnd_UiServices.Instance.GetSmallImageList( Resolution);
            this.talreDex_MpRibbonBar5.AccessibleName="bar_mammo_compare";
            this.talreDex_MpRibbonBar5.AccessibleRole=System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar5.AutoOverflowEnabled= false;
            this.talreDex_MpRibbonBar5.BackgroundMouseOverStyle.Class="";
            this.talreDex_MpRibbonBar5.BackgroundMouseOverStyle.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar5.BackgroundStyle.Class="";
            this.talreDex_MpRibbonBar5.BackgroundStyle.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar5.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar5.Dock= System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar5.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem59,
            this.talreDex_MpLargeButtonItem60,
            this.talreDex_MpLargeButtonItem61,
            this.talreDex_MpLargeButtonItem133,
            this.Nipple_Alignment,
            this.talreDex_MpLargeButtonItem134});
            this.talreDex_MpRibbonBar5.LicenseKey= "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar5.Location= new System.Drawing.Point(900, 0);
            this.talreDex_MpRibbonBar5.Name="talreDex_MpRibbonBar5";
            this.talreDex_MpRibbonBar5.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar5.Size= new System.Drawing.Size(365, 92);
            this.talreDex_MpRibbonBar5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar5.TabIndex= 5;
            this.talreDex_MpRibbonBar5.Tag= "bar.mammo.compare";
            this.talreDex_MpRibbonBar5.Text= LNGM.LanguageSupport.Instance.GetString("bar_mammo_compare_text");
            this.talreDex_MpRibbonBar5.TitleStyle.Class="";
            this.talreDex_MpRibbonBar5.TitleStyle.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar5.TitleStyleMouseOver.Class="";
            this.talreDex_MpRibbonBar5.TitleStyleMouseOver.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar5.Visible = false;
            // 
            // talreDex_MpLargeButtonItem59
            // 
            this.talreDex_MpLargeButtonItem59.AccessibleName="mammo_compare_butting";
            this.talreDex_MpLargeButtonItem59.ImageIndex=Wnd_UiServices.Instance.GetLargeImageIndex( Resolution, "mammo.compare.butting.png");
            this.talreDex_MpLargeButtonItem59.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem59.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem59.Name="talreDex_MpLargeButtonItem59";
            this.talreDex_MpLargeButtonItem59.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem59.SubItemsExpandWidth= 14;
            this.talreDex_MpLargeButtonItem59.Tag= "mammo.compare.butting";
            this.talreDex_MpLargeButtonItem59.Visible = false;
            this.talreDex_MpLargeButtonItem59.Text= LNGM.LanguageSupport.Instance.GetString("mammo_compare_butting_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem59, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("mammo_compare_butting_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mammo_compare_butting_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mammo_compare_butting_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpLargeButtonItem60
            // 
            this.talreDex_MpLargeButtonItem60.AccessibleName="mammo_compare_intellizoom";
            this.talreDex_MpLargeButtonItem60.ImageIndex=Wnd_UiServices.Instance.GetLargeImageIndex( Resolution, "mammo.compare.intellizoom.png");
            this.talreDex_MpLargeButtonItem60.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem60.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem60.Name="talreDex_MpLargeButtonItem60";
            this.talreDex_MpLargeButtonItem60.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem60.SubItemsExpandWidth= 14;
            this.talreDex_MpLargeButtonItem60.Tag= "mammo.compare.intellizoom";
            this.talreDex_MpLargeButtonItem60.Visible = false;
            this.talreDex_MpLargeButtonItem60.Text= LNGM.LanguageSupport.Instance.GetString("mammo_compare_intellizoom_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem60, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("mammo_compare_intellizoom_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mammo_compare_intellizoom_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mammo_compare_intellizoom_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpLargeButtonItem61
            // 
            this.talreDex_MpLargeButtonItem61.AccessibleName="mammo_compare_samesize";
            this.talreDex_MpLargeButtonItem61.ImageIndex=Wnd_UiServices.Instance.GetLargeImageIndex( Resolution, "mammo.compare.samesize.png");
            this.talreDex_MpLargeButtonItem61.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem61.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem61.Name="talreDex_MpLargeButtonItem61";
            this.talreDex_MpLargeButtonItem61.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem61.SubItemsExpandWidth= 14;
            this.talreDex_MpLargeButtonItem61.Tag= "mammo.compare.samesize";
            this.talreDex_MpLargeButtonItem61.Text= LNGM.LanguageSupport.Instance.GetString("mammo_compare_samesize_text");
            this.talreDex_MpLargeButtonItem61.Visible = false;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem61, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("mammo_compare_samesize_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mammo_compare_samesize_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mammo_compare_samesize_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpLargeButtonItem133
            // 
            this.talreDex_MpLargeButtonItem133.AccessibleName="mammo_reference_lines_mode";
            this.talreDex_MpLargeButtonItem133.ImageIndex=Wnd_UiServices.Instance.GetLargeImageIndex( Resolution, "mammo.reference.lines.mode.png");
            this.talreDex_MpLargeButtonItem133.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem133.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem133.Name="talreDex_MpLargeButtonItem133";
            this.talreDex_MpLargeButtonItem133.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem133.SubItemsExpandWidth= 14;
            this.talreDex_MpLargeButtonItem133.Tag= "mammo.reference.lines.mode";
            this.talreDex_MpLargeButtonItem133.Text= LNGM.LanguageSupport.Instance.GetString("mammo_reference_lines_mode_text");
            this.talreDex_MpLargeButtonItem133.Visible = false;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem133, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("mammo_reference_lines_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mammo_reference_lines_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mammo_reference_lines_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // Nipple_Alignment
            // 
            this.Nipple_Alignment.AccessibleName="mammo_nipple_alignment";
            this.Nipple_Alignment.ImageIndex=Wnd_UiServices.Instance.GetLargeImageIndex( Resolution, "mammo.nipple.alignment.png");
            this.Nipple_Alignment.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.Nipple_Alignment.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.Nipple_Alignment.Name="Nipple_Alignment";
            this.Nipple_Alignment.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.Nipple_Alignment.SubItemsExpandWidth= 14;
            this.Nipple_Alignment.Tag= "mammo.nipple.alignment";
            this.Nipple_Alignment.Text= LNGM.LanguageSupport.Instance.GetString("mammo_nipple_alignment_text");
            this.Nipple_Alignment.Visible = false;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.Nipple_Alignment, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("mammo_nipple_alignment_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mammo_nipple_alignment_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mammo_nipple_alignment_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpLargeButtonItem134
            // 
            this.talreDex_MpLargeButtonItem134.AccessibleName="mammo_nipple_correction_mode";
            this.talreDex_MpLargeButtonItem134.ImageIndex=Wnd_UiServices.Instance.GetLargeImageIndex( Resolution, "mammo.nipple.correction.mode.png");
            this.talreDex_MpLargeButtonItem134.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem134.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem134.Name="talreDex_MpLargeButtonItem134";
            this.talreDex_MpLargeButtonItem134.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem134.SubItemsExpandWidth= 14;
            this.talreDex_MpLargeButtonItem134.Tag= "mammo.nipple.correction.mode";
            this.talreDex_MpLargeButtonItem134.Text= LNGM.LanguageSupport.Instance.GetString("mammo_nipple_correction_mode_text");
            this.talreDex_MpLargeButtonItem134.Visible = false;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem134, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("mammo_nipple_correction_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mammo_nipple_correction_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mammo_nipple_correction_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpRibbonBar37
            // 
            this.talreDex_MpRibbonBar37.ImagesLarge=Wnd_UiServices.Instance.GetLargeImageList( Resolution);
            this.talreDex_MpRibbonBar37.ImagesMedium=Wnd_UiServices.Instance.GetMediumImageList( Resolution);
            this.talreDex_MpRibbonBar37.Images=Wnd_UiServices.Instance.GetSmallImageList( Resolution);
            this.talreDex_MpRibbonBar37.AccessibleName="mammo_bar_annotations";
            this.talreDex_MpRibbonBar37.AccessibleRole=System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar37.AutoOverflowEnabled= false;
            this.talreDex_MpRibbonBar37.BackgroundMouseOverStyle.Class="";
            this.talreDex_MpRibbonBar37.BackgroundMouseOverStyle.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar37.BackgroundStyle.Class="";
            this.talreDex_MpRibbonBar37.BackgroundStyle.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar37.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar37.Dock= System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar37.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem48,
            this.talreDex_MpLargeButtonItem64,
            this.talreDex_MpLargeButtonItem47});
            this.talreDex_MpRibbonBar37.LicenseKey= "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar37.Location= new System.Drawing.Point(721, 0);
            this.talreDex_MpRibbonBar37.Name="talreDex_MpRibbonBar37";
            this.talreDex_MpRibbonBar37.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar37.Size= new System.Drawing.Size(179, 92);
            this.talreDex_MpRibbonBar37.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar37.TabIndex= 13;
            this.talreDex_MpRibbonBar37.Tag="mammo.bar.annotations";
            this.talreDex_MpRibbonBar37.Text= LNGM.LanguageSupport.Instance.GetString("mammo_bar_annotations_text");
            this.talreDex_MpRibbonBar37.TitleStyle.Class="";
            this.talreDex_MpRibbonBar37.TitleStyle.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar37.TitleStyleMouseOver.Class="";
            this.talreDex_MpRibbonBar37.TitleStyleMouseOver.CornerType= DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpLargeButtonItem48
            // 
            this.talreDex_MpLargeButtonItem48.AccessibleName="img_graphics_lineMeasurement_mode";
            this.talreDex_MpLargeButtonItem48.ImageIndex=Wnd_UiServices.Instance.GetLargeImageIndex( Resolution, "img.graphics.lineMeasurement.mode.png");
           this.talreDex_MpLargeButtonItem48.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem48.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem48.Name="talreDex_MpLargeButtonItem48";
            this.talreDex_MpLargeButtonItem48.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem48.SubItemsExpandWidth= 14;
            this.talreDex_MpLargeButtonItem48.Tag="img.graphics.lineMeasurement.mode";
            this.talreDex_MpLargeButtonItem48.Text= LNGM.LanguageSupport.Instance.GetString("img_graphics_lineMeasurement_mode_text");
           this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem48, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_lineMeasurement_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_lineMeasurement_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_lineMeasurement_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpLargeButtonItem64
            // 
            this.talreDex_MpLargeButtonItem64.AccessibleName="img_graphics_ovalTemplateROI_dropdownitem_mode";
            this.talreDex_MpLargeButtonItem64.ImageIndex=Wnd_UiServices.Instance.GetLargeImageIndex( Resolution, "img.graphics.ovalTemplateROI.dropdownitem.mode.png");
            this.talreDex_MpLargeButtonItem64.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem64.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem64.Name="talreDex_MpLargeButtonItem64";
            this.talreDex_MpLargeButtonItem64.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem64.SubItemsExpandWidth= 14;
            this.talreDex_MpLargeButtonItem64.Tag="img.graphics.ovalTemplateROI.dropdownitem.mode";
            this.talreDex_MpLargeButtonItem64.Text= LNGM.LanguageSupport.Instance.GetString("img_graphics_ovalTemplateROI_dropdownitem_mode_text");
           this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem64, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_ovalTemplateROI_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_ovalTemplateROI_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_ovalTemplateROI_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpLargeButtonItem47
            // 
            this.talreDex_MpLargeButtonItem47.AccessibleName="img_graphics_text_mode";
            this.talreDex_MpLargeButtonItem47.ImageIndex=Wnd_UiServices.Instance.GetLargeImageIndex( Resolution, "img.graphics.text.mode.png");
            this.talreDex_MpLargeButtonItem47.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem47.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem47.Name="talreDex_MpLargeButtonItem47";
            this.talreDex_MpLargeButtonItem47.Resolution= MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem47.SubItemsExpandWidth= 14;
        }
        #endregion
    }
}
