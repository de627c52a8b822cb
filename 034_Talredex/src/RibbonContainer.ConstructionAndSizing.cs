using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LNGM;
using System.Collections.Generic;
using UILib;
using UPLib;

namespace Talredex
{
    public partial class RibbonContainer : WND_UserControl
    {
        /// <summary>
        /// Order matters: designer controls must exist before the search tooltip is set and
        /// elements are loaded, and tabs must be loaded before the first visible one can be
        /// selected.
        /// </summary>
        public RibbonContainer(MONITOR_RESOLUTION eRes, GRAPHIC_CONTEXT_TYPE eGCType, Dictionary<string, string> tagParsingParams)
            : base(eRes, eGCType)
        {
            Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            LanguageSupport langSupport = LNGM.LanguageSupport.Instance;
            langSupport.GetString("a");

            InitializeComponent();

            InitializeNonMpComponentsWithMpProperties();

            // Set before InitFrom so the container loads its elements as ribbon elements.
            elementsContainer.IsElementsOfRibbon = true;

            Wnd_UiServices.Instance.SetGlobalRenderer();

            // Loads the ribbon elements from configuration using the given tag parsing parameters.
            elementsContainer.InitFrom(this, tagParsingParams);

            office2007StartButton1.Resolution = Resolution;

            SetElementsContainerAsGlobal4Shortcuts();

            PanelControl.SelectFirstVisibleRibbonTab();
        }

        private void InitializeNonMpComponentsWithMpProperties()
        {
            textBoxItem2.Tooltip = LanguageSupport.Instance.GetString("search_text_box_tooltip");
        }

        #region UIFactor

        /// <summary>
        /// Scaling resets the tooltip font to the full current font, not the one-point-smaller size
        /// set with the resolution properties.
        /// </summary>
        protected override void UIFactorChanged(float nNewFontSize, string sFontName, MONITOR_RESOLUTION eNewRes, double nNewFactor, double nCurrFactor, int nMonitor)
        {
            base.UIFactorChanged(nNewFontSize, sFontName, eNewRes, nNewFactor, nCurrFactor, nMonitor);
            m_userControlSuperTooltip.DefaultFont = m_pMyAppearanceProperties.CurrFont;
        }

        #endregion UIFactor


        public override void SetResolutionDependantProperties()
        {
            base.SetResolutionDependantProperties();

            PanelControl.CaptionFont = Font;

            int width = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution, Wnd_UiServices.RIBBON_CONTAINER_WIDTH_PATH);
            int height = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution, Wnd_UiServices.RIBBON_CONTAINER_HEIGHT_PATH);
            int captionHeight = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution, Wnd_UiServices.RIBBON_CAPTION_HEIGHT);

            // -1 means no configured value for this resolution; the control then keeps its current
            // size and collapsed height.
            if (width != -1 && height != -1)
            {
                Size = new Size(width, height);
                PanelControl.Size = new Size(width, height);
                // The collapsed height is 27 at every resolution, including LOW_RES.
                m_collapsedHeight = 27;

                if (Resolution == MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW)
                    m_collapsedHeight = 27;
            }

            // Without a configured caption height, the ribbon keeps its existing caption height.
            if (captionHeight != -1)
            {
                PanelControl.CaptionHeight = captionHeight;
            }

            // Allow as more text as possible in tooltips
            float nTooltipFontSize = m_pMyAppearanceProperties.CurrFont.Size - 1;
            // The tooltip font is one point smaller than the current UI font, so a 9pt font gives
            // 8pt tooltips.
            Font tooltipFont = new Font(m_pMyAppearanceProperties.CurrFont.Name, nTooltipFontSize, FontStyle.Regular);
            m_userControlSuperTooltip.DefaultFont = tooltipFont;
        }

        public override Control[] GetContainers()
        {
            Control[] containers;

            containers = new Control[1];
            containers[0] = PanelControl;

            return containers;
        }


        public DevComponents.DotNetBar.RibbonControl PanelControl
        {
            get { return panelRibbonControl; }
        }

        public int CollapsedHeight
        {
            get { return m_collapsedHeight; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Icons are released on every Dispose call, not only when disposing is true.
            DisposeIcons();
            base.Dispose(disposing);
        }
    }
}
