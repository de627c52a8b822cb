/*
 * A Windows Forms user control that hosts a ribbon of tabs, panels, bars and buttons, all built by
 * the designer-generated InitializeComponent and handed to callers through PanelControl and
 * GetContainers. Each constructor first builds the ribbon items, then gets the bar model of the
 * shared popup user control from Wnd_UiServices, and only then calls
 * elementsContainer.InitFrom(this), so the items already exist when InitFrom reads them. The
 * parameterless constructor creates the shared popups if none exist yet, while the
 * resolution-aware constructor needs them to exist already. SetResolutionDependantProperties sizes
 * the control, the ribbon and the tooltip font from per-resolution configuration values, Dispose
 * releases the designer container and the icons, and is_runtime_mode caches whether the license
 * manager reports design time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.ComponentModel;
using UPLib;
using SECMCOMLib;
using Microsoft.Win32;


namespace Talredex
{
	public partial class AERibbonContainer : WND_UserControl
	{
		/// <summary>
		/// Designer container for components that are not controls; Dispose releases it only on the
		/// explicit disposing path.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The ribbon that PanelControl returns, that GetContainers puts in its array, and that
		/// SetResolutionDependantProperties resizes and sets the caption font and height on.
		/// </summary>
		public WND_MpRibbonControl AEPanelRibbonControl;
		private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
		private Talredex.WND_MpRibbonBar loadRibbonBar;
		private Talredex.WND_MpRibbonTabItem aeAssignToMeViewRibbon;
		private Talredex.WND_MpOffice2007StartButton office2007StartButton2;
		private Talredex.WND_MpLargeButtonItem aeLoadDropDown;
		private Talredex.WND_MpRibbonBar aeManageSelectionRibbonBar;
		private Talredex.WND_MpRibbonBar aeViewBurnRibbonBar;
		private Talredex.WND_MpLargeButtonItem copy;
		private Talredex.WND_MpLargeButtonItem spooler;
		private Talredex.WND_MpLargeButtonItem delete;
		private Talredex.WND_MpSmallButtonItem aeBurn2;
		private Talredex.WND_MpSmallButtonItem aeBurnSignificantSeries2;
		private Talredex.WND_MpSmallButtonItem aeBurnerSelect2;
		private Talredex.WND_MpRibbonBar aeManageSpoolerRibbonBar;
		private Talredex.WND_MpRibbonBar aeManagePushRibbonBar;
		private Talredex.WND_MpLargeButtonItem PushToClient;
		private Talredex.WND_MpLargeButtonItem ReceiveStudies;
		private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
		private Talredex.WND_MpLargeButtonItem aeViewEditReport;
		private Talredex.WND_MpLargeButtonItem aeViewDictateReport;
		private Talredex.WND_MpSmallButtonItem DictateReportSubItem;
		private Talredex.WND_MpSmallButtonItem EditReportSubItem;
		private Talredex.WND_MpLargeButtonItem wnD_MpLargeButtonItem1;
		private DevComponents.DotNetBar.RibbonPanel ribbonPanel2;
		private Talredex.WND_MpRibbonTabItem aeManageRibbonTabItem;
		private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem2;
		private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem3;
		private Talredex.WND_MpRibbonBar aeViewDisplayRibbonBar;
		private Talredex.WND_MpRibbonBar aeManageAssignToRibbonBar;
		private Talredex.WND_MpRibbonBar aeViewFilterRibbonBar;
		private WND_MpLargeButtonItem LoadKeyImagesSubItem;
		private WND_MpLargeButtonItem LoadSigSeriesSubItem;
		private WND_MpLargeButtonItem aeViewLoadQuickVue;
		private WND_MpLargeButtonItem AELoadBar_Burn;
		private WND_MpLargeButtonItem LoadWithPresentationSubItem;
		private WND_MpLargeButtonItem AELoadDicomTagsSubItem;
		private WND_MpLargeButtonItem AELoadGlobalPriorsSubItem;
		private WND_MpLargeButtonItem aeViewCreateReportWithoutStudySubItem;
		private WND_MpRibbonBar AEViewAssignToRibbonBar;
		private WND_MpLargeButtonItem viewTabAssignTo;
		private WND_MpItemContainer wnD_MpItemContainer1;
		private WND_MpMediumButtonItem viewTabAlwaysAssignTo;
		private WND_MpLargeButtonItem aeManageUnLock;
		private WND_MpLargeButtonItem aeManageMarkSigSeries;
		private WND_MpItemContainer wnD_MpItemContainer2;
		private WND_MpMediumButtonItem aeManageClearSelected;
		private WND_MpMediumButtonItem aeManageClearCache;
		private WND_MpLargeButtonItem aeWorklistFieldChooser;
		private WND_MpLargeButtonItem aeWorklistResetView;
		private WND_MpLargeButtonItem aeWorklistSaveAsDefault;
		private WND_MpItemContainer wnD_MpItemContainer3;
		private WND_MpMediumButtonItem aeWorklistShowGridLines;
		private WND_MpMediumButtonItem wnD_MpMediumButtonItem2;
		private WND_MpLargeButtonItem aeWorklistSaveAsFolder;
		private WND_MpLargeButtonItem aeWorklistSetAsHome;
		private WND_MpLargeButtonItem aeWorklistRestFilter;
		private WND_MpLargeButtonItem aeWorklistAssignToDoctor;
		private WND_MpItemContainer wnD_MpItemContainer4;
		private WND_MpMediumButtonItem aeWorlistAlwaysAssignTo;
		private DevComponents.DotNetBar.ButtonItem LoadWithPresentationSharedSubItem;
		private WND_MpRibbonBar aeManageCloseRibbonBar;
		private WND_MpLargeButtonItem ManageAEClose;
		private WND_MpRibbonBar aeViewCloseRibbonBar;
		private WND_MpLargeButtonItem ViewAECLose;
		private WND_MpItemContainer wnD_MpItemContainer5;
		private WND_MpMediumButtonItem aeViewUpOneLevel;
		private WND_MpMediumButtonItem aeViewExplore;
		private WND_MpItemContainer wnD_MpItemContainer7;
		private WND_MpItemContainer wnD_MpItemContainer19;
		private WND_MpMediumButtonItem aeViewStickyNotes;
		private DevComponents.DotNetBar.RibbonBar ribbonBar1;
		private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
		private Talredex.WND_MpRibbonBar aeViewHomeRibbonBar;
		private WND_MpLargeButtonItem aeViewHome;
		private Talredex.WND_MpRibbonBar wnD_MpRibbonBar1;
		private WND_MpLargeButtonItem aeManageEditReport;
		private WND_MpSmallButtonItem wnD_MpSmallButtonItem1;
		private WND_MpLargeButtonItem aeManageDictateReport;
		private WND_MpSmallButtonItem wnD_MpSmallButtonItem2;
		private WND_MpLargeButtonItem aeManageloadBtn;
		private WND_MpLargeButtonItem aeWorklistLoadKeyImagesSubItem;
		private WND_MpLargeButtonItem aeWorklistLoadSegSeriesSubItem;
		private WND_MpLargeButtonItem aeWorklistLoadPresentationSubItem;
		private DevComponents.DotNetBar.ButtonItem buttonItem1;
		private WND_MpLargeButtonItem wnD_MpLargeButtonItem8;
		private WND_MpLargeButtonItem wnD_MpLargeButtonItem9;
		private WND_MpLargeButtonItem aeManageLoadQuickVue;
		private WND_MpLargeButtonItem aeBatchSign2;
		private WND_MpItemContainer aeManageUpOneLevel;
		private WND_MpMediumButtonItem wnD_MpMediumButtonItem1;
		private WND_MpMediumButtonItem aeManageExplore;
		private WND_MpItemContainer wnD_MpItemContainer10;
		private WND_MpMediumButtonItem aeManageStickyNotes;
		private DevComponents.DotNetBar.RibbonBar ribbonBar2;
		private WND_MpMediumButtonItem aeAssignToMeManageRibbon;
		private WND_MpMediumButtonItem wnD_MpMediumButtonItem4;
		private Talredex.WND_MpRibbonBar aeViewReportRibbonBar;
		private WND_MpLargeButtonItem aeViewStop;
		private WND_MpLargeButtonItem aeViewRefresh;
		private WND_MpLargeButtonItem aeManageStop;
		private WND_MpLargeButtonItem aeManageRefresh;
		private WND_MpSmallButtonItem aeViewAutoRefresh;
		private WND_MpSmallButtonItem aeManageAutoRefreshOnstop;
		private WND_MpSmallButtonItem aeManageAutoRefresh;
		private WND_MpSmallButtonItem aeViewAutoRefreshOnstop;
		private WND_MpLargeButtonItem aeLoadWorklistWithPresentationSubItem;
		private WND_MpLargeButtonItem aewLoadWorklistWithPresentationSubItem;
		private WND_MpLargeButtonItem aePushWorklistEnableSubItem;
		private WND_MpLargeButtonItem aePushWorklistDisableSubItem;
		private WND_MpLargeButtonItem aeLoadWorklistSubItem;
		private WND_MpLargeButtonItem aeLoadDictationWorklistSubItem;
		private WND_MpLargeButtonItem aeLoadWorklistSubItem2;
		private WND_MpLargeButtonItem aeLoadDictationWorklistSubItem2;
		private WND_MpSmallButtonItem help;
		private WND_MpSmallButtonItem wnD_MpSmallButtonItem3;
		private WND_MpSmallButtonItem wnD_MpSmallButtonPrintHelp;
		private WND_MpSmallButtonItem wnD_MpSmallButtonItem4;
		private WND_MpSmallButtonItem wnD_MpSmallButtonItem5;
		private WND_MpSmallButtonItem ae_generateSessionLog;
		private WND_MpSmallButtonItem ae_userWriteToLog;
		private WND_MpSmallButtonItem wnD_MpSmallButtonItem7;
		private WND_MpLargeButtonItem aeViewloadBtn;
		private WND_MpLargeButtonItem aeManageLoad;
		private WND_MpLargeButtonItem aeBatchSign;
		private WND_MpLargeButtonItem aeBatchSignFinal;
		private WND_MpLargeButtonItem aeBatchSignPreliminary;
		private WND_MpLargeButtonItem aeBatchSignWetread;
		private WND_MpLargeButtonItem aeBatchSignApproved;
		private WND_MpLargeButtonItem aeBatchSignReviewed;
		private WND_MpLargeButtonItem aeBatchSignFinal2;
		private WND_MpLargeButtonItem aeBatchSignPreliminary2;
		private WND_MpLargeButtonItem aeBatchSignWetread2;
		private WND_MpLargeButtonItem aeBatchSignApproved2;
		private WND_MpLargeButtonItem aeBatchSignReviewed2;
		private WND_MpMediumButtonItem ae_sessions_btn;
		private WND_MpSmallButtonItem ae_external_btn;
		private WND_MpSmallButtonItem ae_userLockWorkstationBtn;
		private WND_MpSmallButtonItem ae_app_settings_btn;
		private WND_MpMediumButtonItem ae_client_tools_btn;
		private WND_MpMediumButtonItem ae_client_tools_dpRepair_btn;
		private WND_MpMediumButtonItem ae_client_tools_dictionaryMaintenace_btn;
		private WND_MpMediumButtonItem ae_client_tools_screenPrintCalibration_btn;
		private WND_MpMediumButtonItem ae_client_tools_logLevelUtility_btn;

		private WND_MpSmallButtonItem ae_exit_btn;
		private ButtonItem AEApplicationsMenuBtn;
		private ButtonItem AEsessionsMenuButton;
		private WND_MpLargeButtonItem aeSaveFolderChanges;
		private WND_MpMediumButtonItem aeViewOnlyMode;
		private WND_MpMediumButtonItem aeViewOnlyMode2;
		private WND_MpLargeButtonItem aeViewReportsBtn;
		private WND_MpLargeButtonItem aeViewReportsBtn2;
        private WND_MpRibbonBar ae_manage_home_ribbon_bar;
        private WND_MpLargeButtonItem ae_manage_home;
        private WND_MpMediumButtonItem aeAnonymizedMode;
        private WND_MpMediumButtonItem aeAnonymizedMode2;
        private WND_MpItemContainer wnD_MpItemContainer6;

        /// <summary>
        /// Cache shared by all instances of the class, not one per control: -1 means not computed
        /// yet, 0 means design time, 1 means run time; is_runtime_mode fills it on its first call.
        /// </summary>
        private static int is_runtime = -1; //I hated to do it, but don't know of any event which come first and will provide me usage mode

        public AERibbonContainer()
		{
			// This call is required by the Windows.Forms Designer.
	 		InitializeComponent();
            
			// AE MTT-9175: please make sure to create a shared popup info object
			//   in your constructor, under your aggregate settings path
			WNDM.WNDM_AggregateBarModel m;
			// The shared popups are created by whichever instance is built first; later instances
			// find them already set and only read their bar model.
			if(Wnd_UiServices.Instance.SharedPopupUserControl == null)
			{
				// The aggregate bar model is built under this settings path and passed to
				// InitSharedPopups, which sets up the shared popup object.
				m = new WNDM.WNDM_AggregateBarModel("Temp_SCN_SceneUI");
				Wnd_UiServices.Instance.InitSharedPopups(m);
			}
			else
			{
				// The as cast gives null, not an exception, when the existing bar model is some
				// other type.
				m = Wnd_UiServices.Instance.SharedPopupUserControl.BarModel as WNDM.WNDM_AggregateBarModel;
			}

			// Runs after InitializeComponent so that every ribbon item field is already assigned
			// when the elements container is filled from this control.
			elementsContainer.InitFrom(this);
		}

		/// <summary>
		/// The resolution and graphic context type go to the base constructor, which runs before
		/// any line of this body.
		/// </summary>
		public AERibbonContainer(UPLib.MONITOR_RESOLUTION eRes, UPLib.GRAPHIC_CONTEXT_TYPE eGCType):base(eRes, eGCType)
		{
			string s;
			Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
			s = LNGM.LanguageSupport.Instance.GetString(@"a");
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			WNDM.WNDM_AggregateBarModel m;
			// There is no null check here, so the shared popups must already exist, for example
			// made by an earlier parameterless construction; if SharedPopupUserControl is null
			// this line throws NullReferenceException.
			m = Wnd_UiServices.Instance.SharedPopupUserControl.BarModel as WNDM.WNDM_AggregateBarModel;

			elementsContainer.InitFrom(this);
		}


		#region set proprties acording to context
		/// <summary>
		/// Sets sizes and fonts for the current Resolution; the base version runs first, then this
		/// one applies the ribbon settings on top of it.
		/// </summary>
		public override void SetResolutionDependantProperties()
		{
			base.SetResolutionDependantProperties ();
			AEPanelRibbonControl.CaptionFont = this.Font;
			string wndpath = Wnd_UiServices.RIBBON_CONTAINER_WIDTH_PATH;

			string wndheigthpath = Wnd_UiServices.RIBBON_CONTAINER_HEIGHT_PATH;
			int size_width;
			int size_height;
			int size_caption_height;
			// Each of the three lookups reads one configuration path for the current Resolution,
			// and the code below treats a result of -1 as no value configured.
			size_width = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution,wndpath);
			size_height = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution,wndheigthpath);
			size_caption_height = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution,Wnd_UiServices.RIBBON_CAPTION_HEIGHT);
			// Both dimensions must be configured; if only one is, neither the control nor the
			// ribbon is resized. With a width of 800 and a height of 120, both the control and the
			// ribbon become 800 by 120.
			if (size_width != -1 && size_height != -1)
			{
				this.Size = new Size (size_width, size_height);
				this.AEPanelRibbonControl.Size = new Size (size_width, size_height);
			}

			// The caption height is handled on its own, so it can be set even when the size is
			// not.
			if (size_caption_height != -1)
			{
				AEPanelRibbonControl.CaptionHeight = size_caption_height;
			}
			// The tooltip font is one point smaller than the current font and always Regular: a 9
			// point current font gives an 8 point tooltip font. A current size of 1 or less gives
			// a size the Font constructor rejects with ArgumentException.
			float newFontSize = m_pMyAppearanceProperties.CurrFont.Size  - 1;
			System.Drawing.Font font_info = new Font(m_pMyAppearanceProperties.CurrFont.Name, newFontSize, FontStyle.Regular);
			m_userControlSuperTooltip.DefaultFont = font_info;
		}
		#endregion

		#region GetContainers() -- for cfgbrg.IWorkstationControl interface implementation
		/// <summary>
		/// Returns an array holding one element, the ribbon control, for the workstation control
		/// interface named in the region title.
		/// </summary>
		public override System.Windows.Forms.Control[] GetContainers()
		{
			System.Windows.Forms.Control[] ctnr = new System.Windows.Forms.Control[] {this.PanelControl};
			return ctnr;
		}
		#endregion GetContainers()

		#region PanelControl
		/// <summary>
		/// Exposes AEPanelRibbonControl as the library RibbonControl type, so callers need no
		/// knowledge of the derived ribbon class.
		/// </summary>
		public DevComponents.DotNetBar.RibbonControl PanelControl
		{
			get
			{
				return AEPanelRibbonControl;
			}
		}
		#endregion PanelControl
		private void wnD_MpMediumButtonItem4_Click(object sender, EventArgs e)
		{

		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only when Dispose is called explicitly, not on the finalizer
			// path.
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}

			}
			// DisposeIcons and base.Dispose run on both paths, whatever the value of disposing.
			DisposeIcons();
			base.Dispose (disposing);
		}
		#endregion Dispose



		#region Runtime detect replacment
		/// <summary>
		/// Replaces the use of DesignMode, due to fact that we use license, it is in runtime, but incorrectly returns incorrect result in DesignMode
		/// </summary>
		/// <returns></returns>
		private static bool is_runtime_mode()
		{
			// The license usage mode is read only on the first call; every later call returns the
			// cached answer from is_runtime.
			if (is_runtime == -1)
			{
				// Design time is stored as 0 and any other usage mode as 1, so only
				// LicenseUsageMode.Designtime counts as design mode.
				is_runtime = LicenseManager.UsageMode == LicenseUsageMode.Designtime? 0: 1;
			}

			// True only when the cached value is 1, that is, when the license manager did not
			// report design time.
			return is_runtime == 1;
		}
		#endregion
	}
}
