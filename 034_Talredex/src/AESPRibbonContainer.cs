/*
 * A ribbon control that hosts one docked item panel with five large buttons: cancel, retry, select
 * all, select node and refresh. Each button's image index, text and tooltip are looked up at
 * construction from the shared UI-services and language singletons, using the current Resolution.
 * Resolution and graphic-context changes reported by the base class only update the matching
 * properties. SetResolutionDependantProperties resizes the control and its panel from
 * configuration and derives the tooltip font. The panel is exposed through PanelControl and is the
 * only container returned by GetContainers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using UPLib;

using LNGM;

namespace Talredex
{
	/// <summary>
	/// Summary description for AESPRibbonContainer.
	/// </summary>
	public class AESPRibbonContainer : Talredex.WND_UserControl
	{
		private System.ComponentModel.IContainer components;
		private WND_MpItemPanel m_spItemPanel;
		private WND_MpLargeButtonItem SPCancel;
		private WND_MpLargeButtonItem SPRetry;
		private WND_MpLargeButtonItem SPSelectAll;
		private WND_MpLargeButtonItem SPSelectNode;
		private WND_MpLargeButtonItem SPRefresh;
		
		#region Constructors

		/// <summary>
		/// Builds the items first, then registers this control with elementsContainer and
		/// subscribes it to appearance-property changes.
		/// </summary>
		public AESPRibbonContainer()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			elementsContainer.InitFrom(this);
			m_pMyAppearanceProperties.AddListener(this);
		}

		/// <summary>
		/// The base constructor receives the resolution and graphic context before
		/// InitializeComponent reads Resolution to pick image lists and image indices.
		/// </summary>
		public AESPRibbonContainer(MONITOR_RESOLUTION eRes, GRAPHIC_CONTEXT_TYPE eGCType) : base(eRes, eGCType)
		{
			Wnd_UiServices.Instance.GetLargeImageList(Resolution);
			LNGM.LanguageSupport.Instance.GetString("a");

			// This call is required by the Windows Form Designer.
			InitializeComponent();
			elementsContainer.InitFrom(this);
		}

		#endregion // Constructors

		#region UI Factor Handler
		protected override void UIFactorChanged(float nFontSize, string sName, MONITOR_RESOLUTION eRes, 
			double nFactor, double nOldFactor, int nMonitor)
		{
			// Only the Resolution property is updated; the font size, name, factors and monitor
			// number are not used here.
			Resolution = eRes;	
		}
		#endregion // UI Factor Handler

		#region Monitor Type Changed
		protected override void MonitorTypeChanged(int nNewMonitor, int nOldMonitor, GRAPHIC_CONTEXT_TYPE nNewType)
		{
			GraphicContextType = nNewType;
		}
		#endregion // Monitor Type Changed
      
		#region On Resolution Type Changed handler
		public override void SetResolutionDependantProperties()
		{
			base.SetResolutionDependantProperties ();
			
			// Resolve Size
			int nWidth	= Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution,Wnd_UiServices.RIBBON_CONTAINER_WIDTH_PATH);
			int nHeight = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution,Wnd_UiServices.RIBBON_CONTAINER_HEIGHT_PATH);
			int nCaptionHeight = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution,Wnd_UiServices.RIBBON_CAPTION_HEIGHT);

			// A lookup result of -1 is treated as missing, and the current size is kept; both
			// values must be present, so a width of 400 with a height of -1 leaves the size
			// unchanged.
			if ((-1 != nWidth) && (-1 != nHeight))
			{
				Size					= new Size(nWidth, nHeight);
				PanelControl.Size		= new Size(nWidth,nHeight);
			}

			// Adjust font tooltip size
			float fTooltipFontSize = m_pMyAppearanceProperties.CurrFont.Size - 1F;
			Font TooltipFont = new Font(m_pMyAppearanceProperties.CurrFont.Name, fTooltipFontSize, FontStyle.Regular);
			m_userControlSuperTooltip.DefaultFont = TooltipFont;
		}
		#endregion

		#region IContainersProvider Implementation

		/// <summary>
		/// The item panel is the only container this control exposes.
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
            this.m_spItemPanel = new Talredex.WND_MpItemPanel();
            this.SPCancel = new Talredex.WND_MpLargeButtonItem();
            this.SPRetry = new Talredex.WND_MpLargeButtonItem();
            this.SPSelectAll = new Talredex.WND_MpLargeButtonItem();
            this.SPSelectNode = new Talredex.WND_MpLargeButtonItem();
            this.SPRefresh = new Talredex.WND_MpLargeButtonItem();
            this.SuspendLayout();
            // 
            // m_spItemPanel
            // 
            this.m_spItemPanel.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.m_spItemPanel.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.m_spItemPanel.BackgroundStyle.Class = "ItemPanel";
            this.m_spItemPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_spItemPanel.BackColor = System.Drawing.Color.Transparent;
            this.m_spItemPanel.ContainerControlProcessDialogKey = true;
            this.m_spItemPanel.Location = new System.Drawing.Point(0, 0);
            this.m_spItemPanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.m_spItemPanel.AccessibleName = "SPItemPanel";
            this.m_spItemPanel.Name = "m_spItemPanel";
            this.m_spItemPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.SPCancel,
            this.SPRetry,
            this.SPSelectAll,
            this.SPSelectNode,
            this.SPRefresh});
            this.m_spItemPanel.Size = new System.Drawing.Size(336, 60);
            this.m_spItemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_spItemPanel.TabIndex = 0;
            this.m_spItemPanel.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.m_spItemPanel.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.m_spItemPanel.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            // 
            // SPCancel
            // 
            this.SPCancel.AccessibleName = "sp_cancel_req";
            this.SPCancel.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution,"sp.cancel.req.png");
            this.SPCancel.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.SPCancel.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.SPCancel.Name = "SPCancel";
            this.SPCancel.Resolution =  MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.SPCancel.Tag = "sp.cancel.req";
            this.SPCancel.Text = LanguageSupport.Instance.GetString("sp_cancel_req_text");
            this.SPCancel.Tooltip = LanguageSupport.Instance.GetString("sp_cancel_req_tooltip");
            // 
            // SPRetry
            // 
            this.SPRetry.AccessibleName = "sp_retry";
            this.SPRetry.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution,"sp.retry.png");
            this.SPRetry.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.SPRetry.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.SPRetry.Name = "SPRetry";
            this.SPRetry.Resolution =  MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.SPRetry.Tag = "sp.retry";
            this.SPRetry.Text = LanguageSupport.Instance.GetString("sp_retry_text");
            this.SPRetry.Tooltip = LanguageSupport.Instance.GetString("sp_retry_tooltip");
 
            // 
            // SPSelectAll
            // 
            this.SPSelectAll.AccessibleName = "sp_select_all";
            this.SPSelectAll.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution,"sp.select.all.png");
            this.SPSelectAll.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.SPSelectAll.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.SPSelectAll.Name = "SPSelectAll";
            this.SPSelectAll.Resolution =  MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.SPSelectAll.Tag = "sp.select.all";
            this.SPSelectAll.Text = LanguageSupport.Instance.GetString("sp_select_all_text");
            this.SPSelectAll.Tooltip = LanguageSupport.Instance.GetString("sp_select_all_tooltip");
            // 
            // SPSelectNode
            // 
            this.SPSelectNode.AccessibleName = "sp_select_node";
            this.SPSelectNode.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution,"sp.select.node.png");
            this.SPSelectNode.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.SPSelectNode.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.SPSelectNode.Name = "SPSelectNode";
            this.SPSelectNode.Resolution =  MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.SPSelectNode.Tag = "sp.select.node";
            this.SPSelectNode.Text = LanguageSupport.Instance.GetString("sp_select_node_text");
            this.SPSelectNode.Tooltip = LanguageSupport.Instance.GetString("sp_select_node_tooltip");
            // 
            // SPRefresh
            // 
            this.SPRefresh.AccessibleName = "sp_refresh";
            this.SPRefresh.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution,"sp.refresh.png");
            this.SPRefresh.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.SPRefresh.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.SPRefresh.Name = "SPRefresh";
            this.SPRefresh.Resolution =  MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.SPRefresh.Tag = "sp.refresh";
            this.SPRefresh.Text = LanguageSupport.Instance.GetString("sp_refresh_text");
            this.SPRefresh.Tooltip = LanguageSupport.Instance.GetString("sp_refresh_tooltip");
 
            // 
            // AESPRibbonContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AESPRibbonContainer";
            this.Size = new System.Drawing.Size(336, 60);
            this.Controls.Add(this.m_spItemPanel);
            this.ResumeLayout(false);

		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Returns the designer-built item panel typed as its DotNetBar base class.
		/// </summary>
		public DevComponents.DotNetBar.ItemPanel PanelControl	
		{
			get	{return m_spItemPanel;}
		}
		#endregion
	}
}
