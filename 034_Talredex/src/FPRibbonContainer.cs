using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using UPLib;
using DevComponents.DotNetBar;
using CFGLib;
namespace Talredex
{
	/// <summary>
	/// Summary description for FPRibbonContainer.
	/// </summary>
	public partial class FPRibbonContainer : Talredex.WND_UserControl		// Do not edit this line!
	{
        private WND_MpLargeButtonItem imageKeyMark;
		private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.RibbonPanel imageTabPanel;
        private DevComponents.DotNetBar.RibbonPanel graphicsTabPanel;
        private DevComponents.DotNetBar.ButtonItem buttonItem11;
        private DevComponents.DotNetBar.LabelItem labelItem5;
        private DevComponents.DotNetBar.LabelItem labelItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItem13;
        private DevComponents.DotNetBar.ButtonItem buttonItem17;
        private DevComponents.DotNetBar.LabelItem labelItem7;
        private DevComponents.DotNetBar.LabelItem labelItem9;
        private DevComponents.DotNetBar.ButtonItem buttonItem18;
        private DevComponents.DotNetBar.ButtonItem buttonItem19;
        private DevComponents.DotNetBar.LabelItem labelItem10;
        private DevComponents.DotNetBar.LabelItem labelItem11;
        private DevComponents.DotNetBar.ButtonItem buttonItem22;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel5;
        private DevComponents.DotNetBar.RibbonBar ribbonBar26;
        private DevComponents.DotNetBar.ItemContainer itemContainer82;
        private DevComponents.DotNetBar.ButtonItem buttonItem285;
        private DevComponents.DotNetBar.ButtonItem buttonItem286;
        private Talredex.WND_MpRibbonBar imageGroupSelectionBar;
        private Talredex.WND_MpLargeButtonItem biSelect;
        private Talredex.WND_MpLargeButtonItem customMatrix;
        public WND_MpRibbonControl panelRibbonControl;
        private Talredex.WND_MpLargeButtonItem trueSize;
        private WND_MpRibbonBar talreDex_MpRibbonBar25;
        private WND_MpRibbonBar talreDex_MpRibbonBar26;
        private WND_MpRibbonTabItem md;
        private WND_MpRibbonTabItem graphicsTab;
        private WND_MpRibbonTabItem PnlExportTab;
        private RibbonTabItem ribbonTabItem4;
        private RibbonTabItem ribbonTabItem5;
        private RibbonTabItem ribbonTabItem6;
        private ButtonItem buttonItem1;
		private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ItemContainer itemContainer6;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem7;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem8;
        private WND_MpMediumButtonItem undoLastVoi;
        private RibbonTabItem ribbonTabItem9;
        private DevComponents.DotNetBar.ItemContainer itemContainer7;
        private DevComponents.DotNetBar.ItemContainer itemContainer8;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem10;
        private DevComponents.DotNetBar.GalleryContainer galleryContainer1;
        private DevComponents.DotNetBar.ItemContainer itemContainer9;
        private DevComponents.DotNetBar.Office2007StartButton office2007StartButton1;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItem7;
        private DevComponents.DotNetBar.ButtonItem buttonItem8;
        private DevComponents.DotNetBar.GalleryContainer galleryContainer2;
        private DevComponents.DotNetBar.LabelItem labelItem8;
        private ButtonItem buttonItem9;
        private ButtonItem buttonItem10;
        private ButtonItem buttonItem12;
        private ButtonItem buttonItem14;

        private ItemContainer itemContainer10;
        private ButtonItem buttonItem15;
        private ButtonItem buttonItem16;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private WND_MpItemContainer keyImagesButtonsContainer;
        private RibbonTabItem ribbonTabItem1;
        private WND_MpLargeButtonItem autoprintFormatsButton;
        private WND_MpLabelItem autoprintFormatsLabel;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem4;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem5;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem6;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem7;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem8;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem7;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem8;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem9;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem130;
        private WND_MpRibbonBar talreDex_MpRibbonBar2;
        private WND_MpRibbonBar talreDex_MpRibbonBar3;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem13;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem9;
        private WND_MpRibbonBar talreDex_MpRibbonBar4;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem14;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem15;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem16;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem17;
        private WND_MpItemContainer talreDex_MpItemContainer5;
        private WND_MpItemContainer talreDex_MpItemContainer6;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem1;
        private WND_MpItemContainer talreDex_MpItemContainer7;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem2;
        private WND_MpItemContainer talreDex_MpItemContainer8;
        private WND_MpItemContainer talreDex_MpItemContainer9;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem3;
        private WND_MpItemContainer talreDex_MpItemContainer10;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem20;
        private DevComponents.DotNetBar.ButtonItem buttonItem21;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem12;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem18;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem19;
        private WND_MpRibbonBar talreDex_MpRibbonBar5;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem2;
        private WND_MpLargeButtonItem imageZoom;
        private WND_MpLabelItem zoomLabel;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem12;
        private WND_MpSmallButtonItem imageZoomFromCursor;
        private WND_MpSmallButtonItem imageROIZoom;
        private WND_MpLabelItem resetLabel;
        private WND_MpSmallButtonItem imageFitToWindow;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem13;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem14;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem15;
        private WND_MpLabelItem talreDex_MpLabelItem15;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem16;
        private DevComponents.DotNetBar.ButtonItem buttonItem73;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem38;
        private DevComponents.DotNetBar.ButtonItem buttonItem100;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem3;
        private WND_MpItemContainer talreDex_MpItemContainer11;
        private WND_MpItemContainer talreDex_MpItemContainer12;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem5;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem6;
        private WND_MpSmallButtonItem imgGeneralEnhanceSofter;
        private WND_MpSmallButtonItem imgGeneralEnhanceSoft;
        private WND_MpSmallButtonItem imgGeneralEnhanceNormal;
        private WND_MpSmallButtonItem imgGeneralEnhanceSharp;
        private WND_MpSmallButtonItem imgGeneralEnhanceSharper;
        private WND_MpItemContainer talreDex_MpItemContainer13;
        private WND_MpMediumButtonItem imageShutter;
        private WND_MpMediumButtonItem resetAll;
        private WND_MpRibbonBar imageWindowingBar;
        private WND_MpLargeButtonItem imageWindowing;
        private WND_MpLabelItem presetLabel;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem100;
        private DevComponents.DotNetBar.ButtonItem talreDex_MpSmallButtonItem101;
        private WND_MpLabelItem voiLutLabel;
        private WND_MpLabelItem colorMapsLabel;
        private WND_MpSmallButtonItem grayscaleButton;
        private WND_MpSmallButtonItem dicomColorMap;
        private WND_MpLabelItem talreDex_MpLabelItem10;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem55;
        private WND_MpLabelItem resetLabel2;
        private WND_MpSmallButtonItem originalWindowing;
        private WND_MpItemContainer talreDex_MpItemContainer2;
        private WND_MpItemContainer talreDex_MpItemContainer3;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem7;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem8;
        private WND_MpItemContainer talreDex_MpItemContainer4;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem61;
        private WND_MpRibbonBar talreDex_MpRibbonBar1;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem1;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem1;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem2;
        private WND_MpRibbonBar talreDex_MpRibbonBar6;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem10;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem11;
        private WND_MpItemContainer talreDex_MpItemContainer1;
        private WND_MpItemContainer talreDex_MpItemContainer14;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem9;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem10;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem11;
        private WND_MpItemContainer talreDex_MpItemContainer15;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem12;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem13;
        private WND_MpRibbonBar talreDex_MpRibbonBar7;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem20;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem21;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem89;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem22;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem23;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem24;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem25;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem26;
        private WND_MpRibbonBar talreDex_MpRibbonBar8;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem27;
        private WND_MpSmallButtonItem hideSystemGraphics;
        private WND_MpItemContainer talreDex_MpItemContainer16;
        private WND_MpItemContainer talreDex_MpItemContainer17;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem14;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem15;
        private WND_MpSmallButtonItem hideLocationReferebces;
        private WND_MpItemContainer talreDex_MpItemContainer18;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem16;
        private WND_MpLargeButtonItem filmCropToROIButton;
        private WND_MpRibbonBar talreDex_MpRibbonBar9;
        private WND_MpItemContainer talreDex_MpItemContainer19;
        private WND_MpLargeButtonItem Save;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem3;
        private ButtonItem dummy;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem28;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem17;
        private WND_MpRibbonBar imageflipBar;
        private WND_MpItemContainer talreDex_MpItemContainer20;
        private WND_MpItemContainer talreDex_MpItemContainer21;
        private WND_MpMediumButtonItem imageFlipHorizontal;
        private WND_MpMediumButtonItem imageFlipVertical;
        private WND_MpItemContainer talreDex_MpItemContainer22;
        private WND_MpMediumButtonItem imageRotateCounterClockwise;
        private WND_MpMediumButtonItem imageRotateClockwise;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem29;
        private ButtonItem buttonItem23;
        private WND_MpRibbonBar talreDex_MpRibbonBar10;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem30;
        //---------------------------------------------------------------------------
		public FPRibbonContainer(MONITOR_RESOLUTION eRes, GRAPHIC_CONTEXT_TYPE eGCType): base(eRes,eGCType )
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
            this.elementsContainer.IsElementsOfRibbon = true;
			this.elementsContainer.InitFrom( this );
            // try to jump to the first visible ribbon tab anyhow
            this.PanelControl.SelectFirstVisibleRibbonTab();
        }
        //---------------------------------------------------------------------------
        public override void SetResolutionDependantProperties()
        {
            base.SetResolutionDependantProperties();
            int PnlWidth = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution( Resolution , Wnd_UiServices.FP_RIBBON_CONTAINER_WIDTH_PATH );
            int PnlHeight = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution( Resolution , Wnd_UiServices.FP_RIBBON_CONTAINER_HEIGHT_PATH );
            if( PnlWidth != -1 && PnlHeight != -1 ) {
                Size = new Size( PnlWidth , PnlHeight );
                panelRibbonControl.Size = new Size( PnlWidth , PnlHeight );
            }
        }
        //---------------------------------------------------------------------------
        public override Control[] GetContainers()
        {
            Control[] containers = { 
                PanelControl,
			};
            return containers;
        }
		///////////////////
        public DevComponents.DotNetBar.RibbonControl PanelControl
        {
            get { return panelRibbonControl; }
        }
        /////////////
        #region Event Handlers
        private void talreDex_MpRibbonTabItem1_Click(object sender, EventArgs e)
        {

        }

        private void talreDex_MpMediumButtonItem17_Click(object sender, EventArgs e)
        {

        }

        private void talreDex_MpMediumButtonItem13_Click(object sender, EventArgs e)
        {

        }
        #endregion
        //---------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			// Additional dispose functions:
            DisposeIcons();

			// Do not edit this line!
			base.Dispose(disposing);
		}

		//---------------------------------------------------------------------------
	}
}
