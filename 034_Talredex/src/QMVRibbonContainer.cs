/*
 * Builds a ribbon panel whose tabs and bars hold image tools (zoom, windowing, enhancement, flip
 * and rotate, measurement, save and export), and exposes its ribbon control and collapsed height
 * through IRibbonContainer. The constructor creates the items, colors the control and its labels
 * from the shared appearance map, hands the control to elementsContainer, and opens the first
 * visible tab. SetResolutionDependantProperties later sizes the control and ribbon from
 * per-resolution config, sets the collapsed height and caption height, and shrinks the tooltip
 * font. The collapsed height stays 0 until that method finds both a width and a height in config.
 * Dispose releases the component container and the icons before the base class.
 */
using System.Drawing;
using System.Windows.Forms;
using Basic.Wrappers;
using DevComponents.DotNetBar;
using System.ComponentModel;
using System.Collections.Generic;

namespace Talredex
{
    public partial class QMVRibbonContainer : WND_UserControl, IRibbonContainer
    {
        /// <summary>
        /// Component container that Dispose releases, and only when disposing is true and it is not
        /// null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Both collapsed-height constants are 27, so any resolution gets the same collapsed height
        /// once the size config is found.
        /// </summary>
        public const int DEFAULT_COLLAPSED_HEIGHT_MEDIUM = 27;
        public const int DEFAULT_COLLAPSED_HEIGHT_HIGH = 27;
        /// <summary>
        /// Starts at 0 and only changes in SetResolutionDependantProperties when both width and
        /// height are configured; CollapsedHeight and GetCollapsedHeight return it unchanged.
        /// </summary>
        protected int m_collapsedHeight = 0;

        private DevComponents.DotNetBar.RibbonPanel imageTabPanel;
        private DevComponents.DotNetBar.LabelItem labelItem9;
        private DevComponents.DotNetBar.ButtonItem buttonItem19;
        private DevComponents.DotNetBar.LabelItem labelItem10;
        private DevComponents.DotNetBar.LabelItem labelItem11;
        private DevComponents.DotNetBar.ButtonItem buttonItem22;
        private DevComponents.DotNetBar.RibbonPanel exportTabRibbonPanel;
        /// <summary>
        /// Public ribbon control that PanelControl, GetPanelRibbonControl and GetContainers all
        /// return; each of them returns this same reference.
        /// </summary>
        public WND_MpRibbonControl panelRibbonControl;
        private WND_MpRibbonBar imageGroupSelectionBar;
        private WND_MpLargeButtonItem biSelect;
        private WND_MpRibbonBar ribbonBarKeyImages;
        private WND_MpRibbonTabItem imageTab;
        private DevComponents.DotNetBar.GalleryContainer galleryContainer1;
        private DevComponents.DotNetBar.ItemContainer itemContainer9;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItem8;
        private DevComponents.DotNetBar.GalleryContainer galleryContainer2;
        private DevComponents.DotNetBar.LabelItem labelItem8;
        private DevComponents.DotNetBar.ButtonItem buttonItem9;
        private DevComponents.DotNetBar.ButtonItem buttonItem10;
        private DevComponents.DotNetBar.ButtonItem buttonItem12;
        private DevComponents.DotNetBar.ButtonItem buttonItem14;
        private DevComponents.DotNetBar.ItemContainer itemContainer10;
        private DevComponents.DotNetBar.ButtonItem buttonItem15;
        private DevComponents.DotNetBar.ButtonItem buttonItem16;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private WND_MpItemContainer keyImagesButtonsContainer;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem1;
        private WND_MpSmallButtonItem wnD_MpSmallButtonItem7;
        private WND_MpSmallButtonItem wnD_MpSmallButtonItem8;
        private WND_MpSmallButtonItem wnD_MpSmallButtonItem9;
        private WND_MpRibbonBar wnD_MpRibbonBar5;
        private WND_MpLargeButtonItem wnD_MpLargeButtonItem2;
        private WND_MpLargeButtonItem imageZoom;
        private WND_MpLabelItem zoomLabel;
        private WND_MpSmallButtonItem wnD_MpSmallButtonItem12;
        private WND_MpSmallButtonItem imageZoomFromCursor;
        private WND_MpLabelItem resetLabel;
        private WND_MpSmallButtonItem imageFitToWindow;
        private WND_MpSmallButtonItem wnD_MpSmallButtonItem13;
        private WND_MpSmallButtonItem wnD_MpSmallButtonItem14;
        private WND_MpSmallButtonItem wnD_MpSmallButtonItem15;
        private WND_MpLargeButtonItem wnD_MpLargeButtonItem3;
        private WND_MpItemContainer wnD_MpItemContainer11;
        private WND_MpItemContainer wnD_MpItemContainer12;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem5;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem6;
        private WND_MpSmallButtonItem imgGeneralEnhanceSofter;
        private WND_MpSmallButtonItem imgGeneralEnhanceSoft;
        private WND_MpSmallButtonItem imgGeneralEnhanceNormal;
        private WND_MpSmallButtonItem imgGeneralEnhanceSharp;
        private WND_MpSmallButtonItem imgGeneralEnhanceSharper;
        private WND_MpItemContainer wnD_MpItemContainer13;
        private WND_MpMediumButtonItem imageShutter;
        private WND_MpMediumButtonItem resetAll;
        private WND_MpRibbonBar imageWindowingBar;
        private WND_MpLargeButtonItem imageWindowing;
        /// <summary>
        /// presetLabel, voiLutLabel, colorMapsLabel, wnD_MpLabelItem10, resetLabel2, zoomLabel and
        /// resetLabel are among the labels recolored in ApplyComponentColors.
        /// </summary>
        private WND_MpLabelItem presetLabel;
        private DevComponents.DotNetBar.ButtonItem wnD_MpSmallButtonItem101;
        private WND_MpLabelItem voiLutLabel;
        private WND_MpLabelItem colorMapsLabel;
        private WND_MpSmallButtonItem grayscaleButton;
        private WND_MpSmallButtonItem dicomColorMap;
        private WND_MpLabelItem wnD_MpLabelItem10;
        private WND_MpSmallButtonItem wnD_MpSmallButtonItem55;
        private WND_MpLabelItem resetLabel2;
        private WND_MpSmallButtonItem originalWindowing;
        private WND_MpItemContainer wnD_MpItemContainer2;
        private WND_MpItemContainer wnD_MpItemContainer3;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem7;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem8;
        private WND_MpItemContainer wnD_MpItemContainer4;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem61;
        private WND_MpRibbonBar ribbonBarMesurments;
        private WND_MpLargeButtonItem wnD_MpLargeButtonItem10;
        private WND_MpLargeButtonItem wnD_MpLargeButtonItem11;
        private WND_MpItemContainer wnD_MpItemContainer1;
        private WND_MpItemContainer wnD_MpItemContainer14;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem9;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem10;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem11;
        private WND_MpItemContainer wnD_MpItemContainer15;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem12;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem13;
        private WND_MpRibbonBar wnD_MpRibbonBar7;
        private WND_MpLargeButtonItem wnD_MpLargeButtonItem20;
        private WND_MpLargeButtonItem wnD_MpLargeButtonItem21;
        private WND_MpLargeButtonItem wnD_MpLargeButtonItem89;
        private WND_MpLargeButtonItem wnD_MpLargeButtonItem22;
        private WND_MpLargeButtonItem wnD_MpLargeButtonItem23;
        private WND_MpLargeButtonItem wnD_MpLargeButtonItem24;
        private WND_MpLargeButtonItem wnD_MpLargeButtonItem25;
        private WND_MpLargeButtonItem wnD_MpLargeButtonItem26;
        private WND_MpLargeButtonItem largeButtonClosedCurveTemplateROI;
        private WND_MpRibbonBar wnD_MpRibbonBar8;
        private WND_MpLargeButtonItem wnD_MpLargeButtonItem27;
        private WND_MpSmallButtonItem hideSystemGraphics;
        private WND_MpItemContainer wnD_MpItemContainer16;
        private WND_MpItemContainer wnD_MpItemContainer17;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem14;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem15;
        private WND_MpSmallButtonItem hideLocationReferebces;
        private WND_MpItemContainer wnD_MpItemContainer18;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem16;
        private WND_MpRibbonBar ribbonBarSave;
        private WND_MpLargeButtonItem imageKeyMark;
        private WND_MpLargeButtonItem Save;
        private WND_MpSmallButtonItem wnD_MpSmallButtonItem3;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem17;
        private WND_MpRibbonBar imageflipBar;
        private WND_MpItemContainer wnD_MpItemContainer20;
        private WND_MpItemContainer wnD_MpItemContainer21;
        private WND_MpMediumButtonItem imageFlipHorizontal;
        private WND_MpMediumButtonItem imageFlipVertical;
        private WND_MpItemContainer wnD_MpItemContainer22;
        private WND_MpMediumButtonItem imageRotateCounterClockwise;
        private WND_MpMediumButtonItem imageRotateClockwise;
        private WND_MpRibbonTabItem PnlExportTab;
        private WND_MpSmallButtonItem wnD_MpSmallButtonItem25;
        private WND_MpSmallButtonItem wnD_MpSmallButtonItem39;
        private WND_MpSmallButtonItem wnD_MpSmallButtonItem40;
        private WND_MpSmallButtonItem wnD_MpSmallButtonItem33;
        private WND_MpSmallButtonItem wnD_MpSmallButtonItem81;
        private DevComponents.DotNetBar.LabelItem lblQMVWarning;

        public QMVRibbonContainer(
            UPLib.MONITOR_RESOLUTION eRes,
            UPLib.GRAPHIC_CONTEXT_TYPE eGCType) : base(eRes, eGCType)
        {
            // Must run first, because ApplyComponentColors and the steps after it use the item
            // fields and expect them to be set.
            InitializeComponent();
            InitializeNonMpComponentsWithMpProperties();
            ApplyComponentColors();
            // The ribbon flag is set before InitFrom(this), so it is already in place while that
            // call runs.
            elementsContainer.IsElementsOfRibbon = true;
            elementsContainer.InitFrom(this);

            // Runs last so a tab is chosen only after items, colors and the elements container are
            // set up.
            this.PanelControl.SelectFirstVisibleRibbonTab();
            
        }

        public override void SetResolutionDependantProperties()
        {
            // The base values go in first, and the settings below then override size, caption
            // height and tooltip font.
            base.SetResolutionDependantProperties();
            // Each lookup uses the current Resolution, and the code treats -1 as "not configured";
            // the results are cast to int.
            int ribbonContainerWidth = (int)Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution, Wnd_UiServices.FP_RIBBON_CONTAINER_WIDTH_PATH);
            int ribbonControlHeight = (int)Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution, Wnd_UiServices.FP_RIBBON_CONTAINER_HEIGHT_PATH);
            int RibbonCaptionHeight = (int)Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution, Wnd_UiServices.RIBBON_CAPTION_HEIGHT);

            // Width and height are applied only as a pair: if either is -1, both sizes stay as
            // they are and m_collapsedHeight keeps its earlier value, which is 0 the first time.
            if (ribbonContainerWidth != -1 && ribbonControlHeight != -1)
            {
                // The user control and the ribbon get the same size; for example, a configured
                // 1200 by 130 makes both 1200 by 130 pixels.
                this.Size = new Size(ribbonContainerWidth, ribbonControlHeight);
                PanelControl.Size = new Size(ribbonContainerWidth, ribbonControlHeight);

                // Medium is the default, and high replaces it; both are 27, so the branch does not
                // change the result.
                m_collapsedHeight = DEFAULT_COLLAPSED_HEIGHT_MEDIUM;
                if (Resolution == UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH)
                {
                    m_collapsedHeight = DEFAULT_COLLAPSED_HEIGHT_HIGH;
                }
            }

            // The caption height is checked apart from the size pair, so it is applied even when
            // width or height is missing.
            if (RibbonCaptionHeight != -1)
            {
                panelRibbonControl.CaptionHeight = RibbonCaptionHeight;
            }
            
            // The tooltip font is one point smaller than the current appearance font and always
            // regular; a 9-point font gives 8 points. A current font of 1 point or less would give
            // a size the Font constructor rejects with ArgumentException.
            float fontSize = m_pMyAppearanceProperties.CurrFont.Size - 1;
            System.Drawing.Font font = new System.Drawing.Font(m_pMyAppearanceProperties.CurrFont.Name, fontSize, FontStyle.Regular);
            // A new Font object is built on every call and assigned as the tooltip default.
            m_userControlSuperTooltip.DefaultFont = font; 
        }
        
        /// <summary>
        /// Get a list of containers on this control and its child control which
        /// should be resolution and graphic context type dependant.
        /// </summary>
        /// <returns>List of Panels</returns>
        public override System.Windows.Forms.Control[] GetContainers()
        {
            return new System.Windows.Forms.Control[] { PanelControl };
        }

        /// <summary>
        /// Get the ribbon control of this container
        /// </summary>
        public DevComponents.DotNetBar.RibbonControl PanelControl
        {
            get
            {
                return this.panelRibbonControl;
            }
        }

        /// <summary>
        /// Returns 0 until SetResolutionDependantProperties has found both size values, and 27
        /// after that.
        /// </summary>
        protected int CollapsedHeight
        {
            get
            {
                return m_collapsedHeight;
            }
        }



        /// <summary>
        /// Sets the control background from the "Another_Background" entry, then gives ten label
        /// items the "label_backcolor" and "label_forecolor" entries; each color is looked up again
        /// for every label. Every label field must already be set, or the assignment throws
        /// NullReferenceException.
        /// </summary>
        private void ApplyComponentColors()
        {
            this.BackColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "Another_Background");

            labelItem9.BackColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_backcolor");
            labelItem9.ForeColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_forecolor");

            labelItem10.BackColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_backcolor");
            labelItem10.ForeColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_forecolor");
            labelItem11.BackColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_backcolor");
            labelItem11.ForeColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_forecolor");
            presetLabel.BackColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_backcolor");
            presetLabel.ForeColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_forecolor");
            voiLutLabel.BackColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_backcolor");
            voiLutLabel.ForeColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_forecolor");
            colorMapsLabel.BackColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_backcolor");
            colorMapsLabel.ForeColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_forecolor");

            wnD_MpLabelItem10.BackColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_backcolor");
            wnD_MpLabelItem10.ForeColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_forecolor");
            resetLabel2.BackColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_backcolor");
            resetLabel2.ForeColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_forecolor");

            zoomLabel.BackColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_backcolor");
            zoomLabel.ForeColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_forecolor");
            resetLabel.BackColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_backcolor");
            resetLabel.ForeColor = WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_forecolor");

        }

        private void InitializeNonMpComponentsWithMpProperties()
        {

        }


        #region IRibbonContainer Members

        /// <summary>
        /// Returns the same object as PanelControl, but typed as WND_MpRibbonControl, not as the
        /// base RibbonControl.
        /// </summary>
        public WND_MpRibbonControl GetPanelRibbonControl()
        {
            return panelRibbonControl;
        }


        #endregion
        /// <summary>
        /// Returns 0 before SetResolutionDependantProperties has run, or when width or height is
        /// missing from config.
        /// </summary>
        public int GetCollapsedHeight()
        {
            return CollapsedHeight;
        }

        protected override void Dispose(bool disposing)
        {
            // The component container is released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // DisposeIcons runs whether or not disposing is true, and always before base.Dispose.
            DisposeIcons();
            base.Dispose(disposing);
        }
    }
}
