/*
 * Sets up the measurement, scan and bookmark ribbon bars, nesting buttons into containers with
 * localized labels and resolution-based images.
 */
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

using LNGM;


using WNDM;

namespace Talredex 
{
    public partial class RibbonContainer: WND_UserControl
    {
        /// <summary>
        /// All the item fields must already be created before this runs, since it dereferences
        /// every one.
        /// </summary>
        private void InitializeComponentPart7()
        {
            // 
            // graphicsMeasurementsBar

            // 
            this.graphicsMeasurementsBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.graphicsMeasurementsBar.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.graphicsMeasurementsBar.AccessibleName = "bar_measurments";
            this.graphicsMeasurementsBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.graphicsMeasurementsBar.AutoOverflowEnabled = false;
            this.graphicsMeasurementsBar.BackgroundMouseOverStyle.Class = "";
            this.graphicsMeasurementsBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.graphicsMeasurementsBar.BackgroundStyle.Class = "";
            this.graphicsMeasurementsBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.graphicsMeasurementsBar.ContainerControlProcessDialogKey = true;
            this.graphicsMeasurementsBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.graphicsMeasurementsBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imagePointerGra,
            this.graphicsLineMeasurements,
            this.graphicsAngleMeasurement,
            this.graphicsOvalMeasurement,
            this.talreDex_MpItemContainer24});
            this.graphicsMeasurementsBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.graphicsMeasurementsBar.Location = new System.Drawing.Point(335, 0);
            this.graphicsMeasurementsBar.Name = "graphicsMeasurementsBar";
            this.graphicsMeasurementsBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsMeasurementsBar.Size = new System.Drawing.Size(266, 92);
            this.graphicsMeasurementsBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.graphicsMeasurementsBar.TabIndex = 5;
            this.graphicsMeasurementsBar.Tag = "bar.measurments";
            this.graphicsMeasurementsBar.Text = LanguageSupport.Instance.GetString("bar_measurments_text");
            this.graphicsMeasurementsBar.TitleStyle.Class = "";
            this.graphicsMeasurementsBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.graphicsMeasurementsBar.TitleStyleMouseOver.Class = "";
            this.graphicsMeasurementsBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // imagePointerGra

            // 
            this.imagePointerGra.AccessibleName = "img_general_pointer_mode";
            this.imagePointerGra.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.general.pointer.mode.png");
            this.imagePointerGra.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.imagePointerGra.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imagePointerGra.Name = "imagePointerGra";
            this.imagePointerGra.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imagePointerGra.SubItemsExpandWidth = 14;
            this.imagePointerGra.Tag = "img.general.pointer.mode";
            this.imagePointerGra.Text = LanguageSupport.Instance.GetString("img_general_pointer_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.imagePointerGra, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_general_pointer_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_general_pointer_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_general_pointer_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // graphicsLineMeasurements

            // 
            this.graphicsLineMeasurements.AccessibleName = "img_graphics_lineMeasurement_mode";
            this.graphicsLineMeasurements.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.lineMeasurement.mode.png");
            this.graphicsLineMeasurements.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.graphicsLineMeasurements.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsLineMeasurements.Name = "graphicsLineMeasurements";
            this.graphicsLineMeasurements.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsLineMeasurements.SubItemsExpandWidth = 14;
            this.graphicsLineMeasurements.Tag = "img.graphics.lineMeasurement.mode";
            this.graphicsLineMeasurements.Text = LanguageSupport.Instance.GetString("img_graphics_lineMeasurement_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.graphicsLineMeasurements, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_graphics_lineMeasurement_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_lineMeasurement_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_lineMeasurement_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // graphicsAngleMeasurement

            // 
            this.graphicsAngleMeasurement.AccessibleName = "img_graphics_angleMeasurement_mode";
            this.graphicsAngleMeasurement.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.angleMeasurement.mode.png");
            this.graphicsAngleMeasurement.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.graphicsAngleMeasurement.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsAngleMeasurement.Name = "graphicsAngleMeasurement";
            this.graphicsAngleMeasurement.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsAngleMeasurement.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.graphicsAngleMeasurement, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_graphics_angleMeasurement_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_angleMeasurement_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_angleMeasurement_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.graphicsAngleMeasurement.Tag = "img.graphics.angleMeasurement.mode";
            this.graphicsAngleMeasurement.Text = LanguageSupport.Instance.GetString("img_graphics_angleMeasurement_mode_text");
            // 
            // graphicsOvalMeasurement

            // 
            this.graphicsOvalMeasurement.AccessibleName = "img_graphics_generalMeasurement_dropdownbase";
            this.graphicsOvalMeasurement.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.generalMeasurement.dropdownbase.png");
            this.graphicsOvalMeasurement.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.graphicsOvalMeasurement.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsOvalMeasurement.Name = "graphicsOvalMeasurement";
            this.graphicsOvalMeasurement.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsOvalMeasurement.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem151,
            this.talreDex_MpLargeButtonItem156,
            this.talreDex_MpLargeButtonItem157,
            this.talreDex_MpLargeButtonItem153});
            this.graphicsOvalMeasurement.SubItemsExpandWidth = 14;
            this.graphicsOvalMeasurement.Tag = "img.graphics.generalMeasurement.dropdownbase";
            this.graphicsOvalMeasurement.Text = LanguageSupport.Instance.GetString("img_graphics_generalMeasurement_dropdownbase_text");
            // 
            // talreDex_MpLargeButtonItem151

            // 
            this.talreDex_MpLargeButtonItem151.AccessibleName = "img_graphics_ovalMeasurement_mode";
            this.talreDex_MpLargeButtonItem151.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.ovalMeasurement.mode.png");
            this.talreDex_MpLargeButtonItem151.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem151.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem151.Name = "talreDex_MpLargeButtonItem151";
            this.talreDex_MpLargeButtonItem151.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem151.Tag = "img.graphics.ovalMeasurement.mode";
            this.talreDex_MpLargeButtonItem151.Text = LanguageSupport.Instance.GetString("img_graphics_ovalMeasurement_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem151, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_graphics_ovalMeasurement_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_ovalMeasurement_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_ovalMeasurement_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpLargeButtonItem156

            // 
            this.talreDex_MpLargeButtonItem156.AccessibleName = "img_graphics_squareMeasurement_mode";
            this.talreDex_MpLargeButtonItem156.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.squareMeasurement.mode.png");
            this.talreDex_MpLargeButtonItem156.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem156.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem156.Name = "talreDex_MpLargeButtonItem156";
            this.talreDex_MpLargeButtonItem156.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem156.Tag = "img.graphics.squareMeasurement.mode";
            this.talreDex_MpLargeButtonItem156.Text = LanguageSupport.Instance.GetString("img_graphics_squareMeasurement_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem156, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_graphics_squareMeasurement_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_squareMeasurement_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_squareMeasurement_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            // 
            // talreDex_MpLargeButtonItem157

            // 
            this.talreDex_MpLargeButtonItem157.AccessibleName = "img_graphics_freehandMeasurement_mode";
            this.talreDex_MpLargeButtonItem157.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.freehandMeasurement.mode.png");
            this.talreDex_MpLargeButtonItem157.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem157.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem157.Name = "talreDex_MpLargeButtonItem157";
            this.talreDex_MpLargeButtonItem157.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem157.Tag = "img.graphics.freehandMeasurement.mode";
            this.talreDex_MpLargeButtonItem157.Text = LanguageSupport.Instance.GetString("img_graphics_freehandMeasurement_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem157, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_graphics_freehandMeasurement_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_freehandMeasurement_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_freehandMeasurement_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            // 
            // talreDex_MpLargeButtonItem153

            // 
            this.talreDex_MpLargeButtonItem153.AccessibleName = "img_graphics_ovalPersistentMeasurement_dropdownitem_mode";
            this.talreDex_MpLargeButtonItem153.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.ovalPersistentMeasurement.dropdownitem.mode.png");
            this.talreDex_MpLargeButtonItem153.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem153.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem153.Name = "talreDex_MpLargeButtonItem153";
            this.talreDex_MpLargeButtonItem153.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem153.Tag = "img.graphics.ovalPersistentMeasurement.dropdownitem.mode";
            this.talreDex_MpLargeButtonItem153.Text = LanguageSupport.Instance.GetString("img_graphics_ovalPersistentMeasurement_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem153, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_graphics_ovalPersistentMeasurement_dropdownitem_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_ovalPersistentMeasurement_dropdownitem_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_ovalPersistentMeasurement_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            // 
            // talreDex_MpItemContainer24
            // 
            this.talreDex_MpItemContainer24.AccessibleName = "talreDex_MpItemContainer24";
            this.talreDex_MpItemContainer24.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer24.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;

            this.talreDex_MpItemContainer24.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;

            this.talreDex_MpItemContainer24.MpMultiLine = false;
            this.talreDex_MpItemContainer24.Name = "talreDex_MpItemContainer24";
            this.talreDex_MpItemContainer24.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer24.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer25,
            this.talreDex_MpItemContainer26});
            this.talreDex_MpItemContainer25.AccessibleName = "talreDex_MpItemContainer25";
            this.talreDex_MpItemContainer25.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer25.BeginGroup = true;

            this.talreDex_MpItemContainer25.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;

            this.talreDex_MpItemContainer25.MpMultiLine = false;
            this.talreDex_MpItemContainer25.Name = "talreDex_MpItemContainer25";
            this.talreDex_MpItemContainer25.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer25.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.graphicsCurveMeasurement,
            this.talreDex_MpMediumButtonItem157});
            // 
            // graphicsCurveMeasurement

            // 
            this.graphicsCurveMeasurement.AccessibleName = "img_graphics_curveMeasurement_mode";
            this.graphicsCurveMeasurement.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.graphics.curveMeasurement.mode.png");
            this.graphicsCurveMeasurement.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.graphicsCurveMeasurement.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsCurveMeasurement.Name = "graphicsCurveMeasurement";
            this.graphicsCurveMeasurement.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsCurveMeasurement.Tag = "img.graphics.curveMeasurement.mode";
            this.graphicsCurveMeasurement.Text = LanguageSupport.Instance.GetString("img_graphics_curveMeasurement_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.graphicsCurveMeasurement, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_graphics_curveMeasurement_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_curveMeasurement_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_curveMeasurement_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpMediumButtonItem157

            // 
            this.talreDex_MpMediumButtonItem157.AccessibleName = "img_graphics_calibration";
            this.talreDex_MpMediumButtonItem157.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.graphics.calibration.png");
            this.talreDex_MpMediumButtonItem157.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem157.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem157.Name = "talreDex_MpMediumButtonItem157";
            this.talreDex_MpMediumButtonItem157.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem157.Tag = "img.graphics.calibration";
            this.talreDex_MpMediumButtonItem157.Text = LanguageSupport.Instance.GetString("img_graphics_calibration_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem157, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_graphics_calibration_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_calibration_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_calibration_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.talreDex_MpItemContainer26.AccessibleName = "talreDex_MpItemContainer26";
            this.talreDex_MpItemContainer26.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer26.BeginGroup = true;

            this.talreDex_MpItemContainer26.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;

            this.talreDex_MpItemContainer26.MpMultiLine = false;
            this.talreDex_MpItemContainer26.Name = "talreDex_MpItemContainer26";
            this.talreDex_MpItemContainer26.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer26.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.graphicsCursorMeasurement,
            this.graphicsLinesRatio});
            // 
            // graphicsCursorMeasurement

            // 
            this.graphicsCursorMeasurement.AccessibleName = "img_graphics_cursorMeasurement_mode";
            this.graphicsCursorMeasurement.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.graphics.cursorMeasurement.mode.png");
            this.graphicsCursorMeasurement.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.graphicsCursorMeasurement.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsCursorMeasurement.Name = "graphicsCursorMeasurement";
            this.graphicsCursorMeasurement.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsCursorMeasurement.Tag = "img.graphics.cursorMeasurement.mode";
            this.graphicsCursorMeasurement.Text = LanguageSupport.Instance.GetString("img_graphics_cursorMeasurement_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.graphicsCursorMeasurement, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_graphics_cursorMeasurement_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_cursorMeasurement_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_cursorMeasurement_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // graphicsLinesRatio

            // 
            this.graphicsLinesRatio.AccessibleName = "img_graphics_linesRatio_mode";
            this.graphicsLinesRatio.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.graphics.linesRatio.mode.png");
            this.graphicsLinesRatio.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.graphicsLinesRatio.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsLinesRatio.Name = "graphicsLinesRatio";
            this.graphicsLinesRatio.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsLinesRatio.Tag = "img.graphics.linesRatio.mode";
            this.graphicsLinesRatio.Text = LanguageSupport.Instance.GetString("img_graphics_linesRatio_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.graphicsLinesRatio, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_graphics_linesRatio_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_linesRatio_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_linesRatio_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // ribbonBar1

            // 
            this.ribbonBar1.AutoOverflowEnabled = false;
            this.ribbonBar1.AutoSizeItems = false;
            this.ribbonBar1.BackgroundMouseOverStyle.Class = "";
            this.ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.BackgroundStyle.Class = "";
            this.ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.ContainerControlProcessDialogKey = true;
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar1.Location = new System.Drawing.Point(294, 0);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(41, 92);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar1.TabIndex = 4;
            this.ribbonBar1.Text = "ribbonBar43";
            this.ribbonBar1.TitleStyle.Class = "";
            this.ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.TitleStyleMouseOver.Class = "";
            this.ribbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.TitleVisible = false;
            // 
            // talreDex_MpRibbonBar68

            // 
            this.talreDex_MpRibbonBar68.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.talreDex_MpRibbonBar68.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.talreDex_MpRibbonBar68.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.talreDex_MpRibbonBar68.AccessibleName = "scn_bar";
            this.talreDex_MpRibbonBar68.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar68.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar68.BackColor = System.Drawing.SystemColors.Control;
            this.talreDex_MpRibbonBar68.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar68.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar68.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar68.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar68.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar68.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar68.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem122,
            this.talreDex_MpLargeButtonItem125,
            this.talreDex_MpLargeButtonItem127,
            this.talreDex_MpItemContainer131,
            this.talreDex_MpItemContainer32});
            this.talreDex_MpRibbonBar68.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar68.Location = new System.Drawing.Point(3, 0);
            this.talreDex_MpRibbonBar68.Name = "talreDex_MpRibbonBar68";
            this.talreDex_MpRibbonBar68.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar68.Size = new System.Drawing.Size(291, 92);
            this.talreDex_MpRibbonBar68.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar68.TabIndex = 10;
            this.talreDex_MpRibbonBar68.Tag = "scn.bar";
            this.talreDex_MpRibbonBar68.Text = LanguageSupport.Instance.GetString("scn_bar_text");
            this.talreDex_MpRibbonBar68.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar68.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar68.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar68.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpLargeButtonItem122

            // 
            this.talreDex_MpLargeButtonItem122.AccessibleName = "scn_confirm";
            this.talreDex_MpLargeButtonItem122.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "scn.confirm.png");
            this.talreDex_MpLargeButtonItem122.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem122.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem122.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem122.Name = "talreDex_MpLargeButtonItem122";
            this.talreDex_MpLargeButtonItem122.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem122.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem78});
            this.talreDex_MpLargeButtonItem122.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem122.Tag = "scn.confirm&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem122, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_confirm_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // buttonItem78

            // 
            this.buttonItem78.AccessibleName = "scn_confirm";
            this.buttonItem78.Name = "buttonItem78";
            this.buttonItem78.Tag = "#share#.scn.confirm";
            this.buttonItem78.Text = "share";
            // 
            // talreDex_MpLargeButtonItem125

            // 
            this.talreDex_MpLargeButtonItem125.AccessibleName = "scn_dismiss";
            this.talreDex_MpLargeButtonItem125.BeginGroup = true;
            this.talreDex_MpLargeButtonItem125.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "scn.dismiss.png");
            this.talreDex_MpLargeButtonItem125.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem125.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem125.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem125.Name = "talreDex_MpLargeButtonItem125";
            this.talreDex_MpLargeButtonItem125.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem125.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem96});
            this.talreDex_MpLargeButtonItem125.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem125.Tag = "scn.dismiss&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem125, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dismiss_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // buttonItem96

            // 
            this.buttonItem96.AccessibleName = "scn_dismiss";
            this.buttonItem96.Name = "buttonItem96";
            this.buttonItem96.Tag = "#share#.scn.dismiss";
            this.buttonItem96.Text = "share";
            // 
            // talreDex_MpLargeButtonItem127

            // 
            this.talreDex_MpLargeButtonItem127.AccessibleName = "scn_pma";
            this.talreDex_MpLargeButtonItem127.BeginGroup = true;
            this.talreDex_MpLargeButtonItem127.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "scn.pma.png");
            this.talreDex_MpLargeButtonItem127.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem127.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem127.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem127.Name = "talreDex_MpLargeButtonItem127";
            this.talreDex_MpLargeButtonItem127.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem127.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem127.Tag = "scn.pma&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem127, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_pma_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpItemContainer131
            // 
            this.talreDex_MpItemContainer131.AccessibleName = "talreDex_MpItemContainer131";
            this.talreDex_MpItemContainer131.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer131.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer131.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;

            this.talreDex_MpItemContainer131.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;

            this.talreDex_MpItemContainer131.MpMultiLine = false;
            this.talreDex_MpItemContainer131.Name = "talreDex_MpItemContainer131";
            this.talreDex_MpItemContainer131.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer131.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem163,
            this.talreDex_MpMediumButtonItem56});
            // 
            // talreDex_MpMediumButtonItem163

            // 
            this.talreDex_MpMediumButtonItem163.AccessibleName = "scn_sticky_notes";
            this.talreDex_MpMediumButtonItem163.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.sticky.notes.png");
            this.talreDex_MpMediumButtonItem163.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem163.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem163.Name = "talreDex_MpMediumButtonItem163";
            this.talreDex_MpMediumButtonItem163.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem163.Tag = "scn.sticky.notes";
            this.talreDex_MpMediumButtonItem163.Text = LanguageSupport.Instance.GetString("scn_sticky_notes_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem163, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_sticky_notes_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpMediumButtonItem56

            // 
            this.talreDex_MpMediumButtonItem56.AccessibleName = "scn_load";
            this.talreDex_MpMediumButtonItem56.BeginGroup = true;
            this.talreDex_MpMediumButtonItem56.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.load.png");
            this.talreDex_MpMediumButtonItem56.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem56.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem56.Name = "talreDex_MpMediumButtonItem56";
            this.talreDex_MpMediumButtonItem56.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem56.Tag = "scn.load";
            this.talreDex_MpMediumButtonItem56.Text = LanguageSupport.Instance.GetString("scn_load_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem56, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_load_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.talreDex_MpItemContainer32.AccessibleName = "talreDex_MpItemContainer32";
            this.talreDex_MpItemContainer32.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer32.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer32.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;

            this.talreDex_MpItemContainer32.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;

            this.talreDex_MpItemContainer32.MpMultiLine = false;
            this.talreDex_MpItemContainer32.Name = "talreDex_MpItemContainer32";
            this.talreDex_MpItemContainer32.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer32.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer35,
            this.talreDex_MpMediumButtonItem82});
            this.talreDex_MpItemContainer35.AccessibleName = "talreDex_MpItemContainer35";
            this.talreDex_MpItemContainer35.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer35.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;

            this.talreDex_MpItemContainer35.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;

            this.talreDex_MpItemContainer35.MpMultiLine = false;
            this.talreDex_MpItemContainer35.Name = "talreDex_MpItemContainer35";
            this.talreDex_MpItemContainer35.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer35.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem118,
            this.talreDex_MpMediumButtonItem53});
            // 
            // talreDex_MpMediumButtonItem118

            // 
            this.talreDex_MpMediumButtonItem118.AccessibleName = "scn_dictate_toggle";
            this.talreDex_MpMediumButtonItem118.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.dictate.toggle.png");
            this.talreDex_MpMediumButtonItem118.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem118.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem118.Name = "talreDex_MpMediumButtonItem118";
            this.talreDex_MpMediumButtonItem118.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem118.Tag = "scn.dictate.toggle";
            this.talreDex_MpMediumButtonItem118.Text = LanguageSupport.Instance.GetString("scn_dictate_toggle_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem118, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dictate_toggle_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpMediumButtonItem53

            // 
            this.talreDex_MpMediumButtonItem53.AccessibleName = "scn_dictate_dropdownbase";
            this.talreDex_MpMediumButtonItem53.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.dictate.dropdownbase.png");
            this.talreDex_MpMediumButtonItem53.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem53.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem53.Name = "talreDex_MpMediumButtonItem53";
            this.talreDex_MpMediumButtonItem53.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem53.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem56});
            this.talreDex_MpMediumButtonItem53.Tag = "scn.dictate.dropdownbase&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem53, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dictate_dropdownbase_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // buttonItem56

            // 
            this.buttonItem56.AccessibleName = "scn_dictate_dropdownbase";
            this.buttonItem56.Name = "buttonItem56";
            this.buttonItem56.Tag = "#share#.scn.dictate.dropdownbase";
            this.buttonItem56.Text = "Shared";
            // 
            // talreDex_MpMediumButtonItem82

            // 
            this.talreDex_MpMediumButtonItem82.AccessibleName = "scn_report";
            this.talreDex_MpMediumButtonItem82.BeginGroup = true;
            this.talreDex_MpMediumButtonItem82.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.report.png");
            this.talreDex_MpMediumButtonItem82.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem82.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem82.Name = "talreDex_MpMediumButtonItem82";
            this.talreDex_MpMediumButtonItem82.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem82.Tag = "scn.report";
            this.talreDex_MpMediumButtonItem82.Text = LanguageSupport.Instance.GetString("scn_report_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem82, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_report_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // ribbonPanel15_generated_2

            // 
            this.ribbonPanel15_generated_2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel15_generated_2.Controls.Add(this.talreDex_MpRibbonBar78);
            this.ribbonPanel15_generated_2.Controls.Add(this.talreDex_MpRibbonBar73);
            this.ribbonPanel15_generated_2.Controls.Add(this.talreDex_MpRibbonBar76);
            this.ribbonPanel15_generated_2.Controls.Add(this.talreDex_MpRibbonBar74_generated_3);
            this.ribbonPanel15_generated_2.Controls.Add(this.ribbonBar30);
            this.ribbonPanel15_generated_2.Controls.Add(this.talreDex_MpRibbonBar95);
            this.ribbonPanel15_generated_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel15_generated_2.Location = new System.Drawing.Point(0, 56);
            this.ribbonPanel15_generated_2.Name = "ribbonPanel15_generated_2";
            this.ribbonPanel15_generated_2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel15_generated_2.Size = new System.Drawing.Size(1500, 95);
            this.ribbonPanel15_generated_2.Style.Class = "";
            this.ribbonPanel15_generated_2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel15_generated_2.StyleMouseDown.Class = "";
            this.ribbonPanel15_generated_2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel15_generated_2.StyleMouseOver.Class = "";
            this.ribbonPanel15_generated_2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel15_generated_2.TabIndex = 22;
            this.ribbonPanel15_generated_2.Visible = false;
            // 
            // talreDex_MpRibbonBar78

            // 
            this.talreDex_MpRibbonBar78.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.talreDex_MpRibbonBar78.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.talreDex_MpRibbonBar78.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.talreDex_MpRibbonBar78.AccessibleName = "bar_bookmarks";
            this.talreDex_MpRibbonBar78.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar78.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar78.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar78.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar78.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar78.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar78.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar78.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar78.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem155,
            this.talreDex_MpLargeButtonItem154,
            this.talreDex_MpItemContainer75});
            this.talreDex_MpRibbonBar78.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar78.Location = new System.Drawing.Point(931, 0);
            this.talreDex_MpRibbonBar78.Name = "talreDex_MpRibbonBar78";
            this.talreDex_MpRibbonBar78.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar78.Size = new System.Drawing.Size(159, 92);
            this.talreDex_MpRibbonBar78.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar78.TabIndex = 25;
            this.talreDex_MpRibbonBar78.Tag = "bar.bookmarks";
            this.talreDex_MpRibbonBar78.Text = LanguageSupport.Instance.GetString("bar_bookmarks_text");
            this.talreDex_MpRibbonBar78.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar78.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar78.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar78.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar78.UseNativeDragDrop = true;
            // 
            // talreDex_MpLargeButtonItem155

            // 
            this.talreDex_MpLargeButtonItem155.AccessibleName = "img_followup_association";
            this.talreDex_MpLargeButtonItem155.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.followup.association.png");
            this.talreDex_MpLargeButtonItem155.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem155.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem155.Name = "talreDex_MpLargeButtonItem155";
            this.talreDex_MpLargeButtonItem155.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem155.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem155.Tag = "img.followup.association";
            this.talreDex_MpLargeButtonItem155.Text = LanguageSupport.Instance.GetString("img_followup_association_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem155, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_followup_association_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_followup_association_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_followup_association_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpLargeButtonItem154

            // 
            this.talreDex_MpLargeButtonItem154.AccessibleName = "img_bookmarks_list_toggle";
            this.talreDex_MpLargeButtonItem154.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.bookmarks.list.toggle.png");
            this.talreDex_MpLargeButtonItem154.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem154.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem154.Name = "talreDex_MpLargeButtonItem154";
            this.talreDex_MpLargeButtonItem154.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem154.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem154.Tag = "img.bookmarks.list.toggle";
            this.talreDex_MpLargeButtonItem154.Text = LanguageSupport.Instance.GetString("img_bookmarks_list_toggle_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem154, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_bookmarks_list_toggle_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_bookmarks_list_toggle_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_bookmarks_list_toggle_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpItemContainer75
            // 
            this.talreDex_MpItemContainer75.AccessibleName = "talreDex_MpItemContainer75";
            this.talreDex_MpItemContainer75.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer75.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer75.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;

            this.talreDex_MpItemContainer75.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;

            this.talreDex_MpItemContainer75.MpMultiLine = false;
            this.talreDex_MpItemContainer75.Name = "talreDex_MpItemContainer75";
            this.talreDex_MpItemContainer75.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer75.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer108,
            this.talreDex_MpItemContainer109});
            this.talreDex_MpItemContainer108.AccessibleName = "talreDex_MpItemContainer108";
            this.talreDex_MpItemContainer108.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer108.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer108.BeginGroup = true;

            this.talreDex_MpItemContainer108.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;

            this.talreDex_MpItemContainer108.MpMultiLine = false;
            this.talreDex_MpItemContainer108.Name = "talreDex_MpItemContainer108";
            this.talreDex_MpItemContainer108.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer108.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem99});
            // 
            // talreDex_MpMediumButtonItem99

            // 
            this.talreDex_MpMediumButtonItem99.AccessibleName = "img_bookmarks_get_prev";
            this.talreDex_MpMediumButtonItem99.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.bookmarks.get.prev.png");
        }
    }
}
