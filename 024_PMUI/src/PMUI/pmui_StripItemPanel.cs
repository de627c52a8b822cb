/*
 * A user control that builds a vertical button strip for restore view, an icon-size popup, next
 * and previous study, collapse, and adjust height, plus a class that finds study content controls
 * by study UID. The second class searches the children of a table layout panel it is handed,
 * matching on each control's STUDY_INSTANCE_UID field. StudiesTableList must be set before any
 * lookup, or the search loops dereference null. GetStudyFlow raises ExploreStudy or LoadStudy when
 * no control matches, then searches again, so it only finds a control that a handler added during
 * that call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PM;
using UPLib;
using SECMCOMLib;
using UILib;
using Talredex;
using ICN;

namespace PMUI
{
	/// <summary>
	/// Summary description for PMUI_StripItemPanel.
	/// </summary>
	public class pmui_StripItemPanel : WND_UserControl
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Hosts every button item; GetContainers returns it and Dispose releases it.
		/// </summary>
		private WND_MpItemPanel pmuiStripItemPanel;

		private WND_MpMediumButtonItem btnIconSize;
		private WND_MpSmallButtonItem btnSmallIcon;
		private WND_MpSmallButtonItem btnStandard;
		private WND_MpSmallButtonItem btnLarge;
		private WND_MpSmallButtonItem btnCollapse;
		private WND_MpLabelItem wnD_MpLabelItem1;
		private WND_MpSmallButtonItem btnRestoreView;
		private WND_MpMediumButtonItem BtnPrevStudy;
		private WND_MpMediumButtonItem btnNextStudy;
		private WND_MpSmallButtonItem btnAdjustHeight2;

		public pmui_StripItemPanel(MONITOR_RESOLUTION eRes):base(eRes)
		{
			InitializeComponent();

			// Runs after InitializeComponent, so the panel and its items already exist when they
			// are handed over.
			elementsContainer.InitFrom(this);
		}

		#region Implimented abstract functions
		public override Control[] GetContainers()
		{
			// Only the item panel is reported; the ContainerControl array is returned as Control[]
			// through array covariance.
			ContainerControl[] oControls = {this.pmuiStripItemPanel};
			return oControls;
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Runs whether or not disposing is true, before any managed members are released.
			this.DisposeIcons();
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
					if( this.pmuiStripItemPanel != null )
					{
						this.pmuiStripItemPanel.Dispose();
						this.pmuiStripItemPanel = null;					

					}

				}
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pmuiStripItemPanel = new Talredex.WND_MpItemPanel();
			this.btnRestoreView = new Talredex.WND_MpSmallButtonItem();

			this.btnIconSize = new Talredex.WND_MpMediumButtonItem();
			this.wnD_MpLabelItem1 = new Talredex.WND_MpLabelItem();
			this.btnSmallIcon = new Talredex.WND_MpSmallButtonItem();
			this.btnStandard = new Talredex.WND_MpSmallButtonItem();
			this.btnLarge = new Talredex.WND_MpSmallButtonItem();

			this.btnNextStudy = new WND_MpMediumButtonItem();	
			this.BtnPrevStudy = new WND_MpMediumButtonItem();
		    this.btnCollapse = new WND_MpSmallButtonItem();
			this.btnAdjustHeight2 = new WND_MpSmallButtonItem();
          
			this.SuspendLayout();
			// 
			// pmuiStripItemPanel
			// 
			this.pmuiStripItemPanel.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
			this.pmuiStripItemPanel.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
			this.pmuiStripItemPanel.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
			this.pmuiStripItemPanel.BackColor = Color.FromArgb(((System.Byte)(194)),((System.Byte)(217)),((System.Byte)(247)));
			this.pmuiStripItemPanel.BackgroundStyle.BackColor = Color.FromArgb(((System.Byte)(194)),((System.Byte)(217)),((System.Byte)(247)));
			this.pmuiStripItemPanel.BackgroundStyle.Class = "";
			this.pmuiStripItemPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pmuiStripItemPanel.ContainerControlProcessDialogKey = true;
			this.pmuiStripItemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pmuiStripItemPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {this.btnRestoreView,
																							   this.btnIconSize,
																							   this.btnNextStudy,															  
																							   this.BtnPrevStudy,
																							   this.btnCollapse,
																							   this.btnAdjustHeight2});
			this.pmuiStripItemPanel.ItemSpacing = 0;
			this.pmuiStripItemPanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.pmuiStripItemPanel.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.pmuiStripItemPanel.Location = new System.Drawing.Point(0, 0);
			this.pmuiStripItemPanel.Margin = new System.Windows.Forms.Padding(0);
			this.pmuiStripItemPanel.Name = "pmuiStripItemPanel";
			this.pmuiStripItemPanel.Size = new System.Drawing.Size(57, 168);
			this.pmuiStripItemPanel.TabIndex = 0;
			this.pmuiStripItemPanel.Tag = "";
			this.pmuiStripItemPanel.Text = "wnD_MpItemPanel1";
			//
			// btnRestoreView
			//
			this.btnRestoreView.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "pmui.restore.view.png");
			this.btnRestoreView.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.btnRestoreView.ImagePaddingVertical = 4;
			this.btnRestoreView.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM;
			this.btnRestoreView.Name = "btnRestoreView";
			this.btnRestoreView.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.btnRestoreView.Tag = "pmui.restore.view";
			this.btnRestoreView.Text = LNGM.LanguageSupport.Instance.GetString("pmui_restore_view_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.btnRestoreView, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("pmui_restore_view_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_restore_view_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_restore_view_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.btnRestoreView.AccessibleName = "pmui_restore_view";
			// 
			// btnIconSize
			// 
			this.btnIconSize.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "pmui.icon.size.png");
			this.btnIconSize.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.btnIconSize.ImagePaddingVertical = 4;
			this.btnIconSize.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnIconSize.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM;
			this.btnIconSize.Name = "btnIconSize";
			this.btnIconSize.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.btnIconSize.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																						  this.wnD_MpLabelItem1,
																						  this.btnSmallIcon,
																						  this.btnStandard,
																						  this.btnLarge});
			this.btnIconSize.Tag = "pmui.icon.size";
			this.btnIconSize.Text = LNGM.LanguageSupport.Instance.GetString("pmui_icon_size_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.btnIconSize, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("pmui_icon_size_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_icon_size_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_icon_size_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.btnIconSize.AccessibleName = "pmui_icon_size";
			// 
			// wnD_MpLabelItem1
			// 
			this.wnD_MpLabelItem1.BackColor = Color.FromArgb(((System.Byte)(221)),((System.Byte)(231)),((System.Byte)(238)));
			this.wnD_MpLabelItem1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.wnD_MpLabelItem1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.wnD_MpLabelItem1.ForeColor = Color.FromArgb(((System.Byte)(0)),((System.Byte)(21)),((System.Byte)(110)));
			this.wnD_MpLabelItem1.Name = "wnD_MpLabelItem1";
			this.wnD_MpLabelItem1.PaddingBottom = 1;
			this.wnD_MpLabelItem1.PaddingLeft = 10;
			this.wnD_MpLabelItem1.PaddingTop = 1;
			this.wnD_MpLabelItem1.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM;
			this.wnD_MpLabelItem1.SingleLineColor = Color.FromArgb(((System.Byte)(197)),((System.Byte)(197)),((System.Byte)(197)));
			this.wnD_MpLabelItem1.Tag = "pmui.label.icon.size";
			this.wnD_MpLabelItem1.Text = LNGM.LanguageSupport.Instance.GetString("pmui_label_icon_size_text");
			this.wnD_MpLabelItem1.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,"pmui.label.icon.size.png");
			this.wnD_MpLabelItem1.AccessibleName = "pmui_label_icon_size";
			// 
			// btnSmallIcon
			// 
			this.btnSmallIcon.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.btnSmallIcon.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM;
			this.btnSmallIcon.Name = "btnSmallIcon";
			this.btnSmallIcon.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.btnSmallIcon.Tag = "pmui.icon.small";
			this.btnSmallIcon.Text = LNGM.LanguageSupport.Instance.GetString("pmui_icon_small_text");
			this.btnSmallIcon.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,this.GraphicContextType,"pmui.icon.small.png");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.btnSmallIcon, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("pmui_icon_small_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_icon_small_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_icon_small_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.btnSmallIcon.AccessibleName = "pmui_icon_small";
			// 
			// btnStandard
			// 
			this.btnStandard.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.btnStandard.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM;
			this.btnStandard.Name = "btnStandard";
			this.btnStandard.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.btnStandard.Tag = "pmui.icon.standard";
			this.btnStandard.Text = LNGM.LanguageSupport.Instance.GetString("pmui_icon_standard_text");
			this.btnStandard.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,this.GraphicContextType,"pmui.icon.standard.png");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.btnStandard, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("pmui_icon_standard_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_icon_standard_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_icon_standard_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.btnStandard.AccessibleName = "pmui_icon_standard";
			// 
			// btnLarge
			// 
			this.btnLarge.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.btnLarge.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM;
			this.btnLarge.Name = "btnLarge";
			this.btnLarge.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.btnLarge.Tag = "pmui.icon.large";
			this.btnLarge.Text = LNGM.LanguageSupport.Instance.GetString("pmui_icon_large_text");
			this.btnLarge.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,this.GraphicContextType,"pmui.icon.large.png");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.btnLarge, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("pmui_icon_large_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_icon_large_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_icon_large_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.btnLarge.AccessibleName = "pmui_icon_large";
			// 
			// btnNextStudy
			// 
			this.btnNextStudy.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution,"pmui.nextstudy.png");
			this.btnNextStudy.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.btnNextStudy.ImagePaddingVertical = 4;
			this.btnNextStudy.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM;
			this.btnNextStudy.Name = "btnNextStudy";
			this.btnNextStudy.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.btnNextStudy.Tag = "pmui.nextstudy";
			this.btnNextStudy.Text = LNGM.LanguageSupport.Instance.GetString("pmui_nextstudy_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.btnNextStudy, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("pmui_nextstudy_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_nextstudy_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_nextstudy_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.btnNextStudy.AccessibleName = "pmui_nextstudy";
			// 
			// BtnPrevStudy
			// 
			this.BtnPrevStudy.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution,"pmui.prevstudy.png");
			this.BtnPrevStudy.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.BtnPrevStudy.ImagePaddingVertical = 4;
			this.BtnPrevStudy.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM;
			this.BtnPrevStudy.Name = "BtnPrevStudy";
			this.BtnPrevStudy.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.BtnPrevStudy.Tag = "pmui.prevstudy";
			this.BtnPrevStudy.Text = LNGM.LanguageSupport.Instance.GetString("pmui_prevstudy_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.BtnPrevStudy, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("pmui_prevstudy_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_prevstudy_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_prevstudy_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.BtnPrevStudy.AccessibleName = "pmui_prevstudy";			    
			// 
			// btnCollapse
			// 
			this.btnCollapse.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,this.GraphicContextType,"pmui.collapse.all.png");
			this.btnCollapse.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.btnCollapse.ImagePaddingVertical = 4;
			this.btnCollapse.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM;
			this.btnCollapse.Name = "btnCollapse";
			this.btnCollapse.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.btnCollapse.Tag = "pmui.collapse.all";
			this.btnCollapse.Text = LNGM.LanguageSupport.Instance.GetString("pmui_collapse_all_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.btnCollapse, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("pmui_collapse_all_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_collapse_all_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_collapse_all_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.btnCollapse.AccessibleName = "pmui_collapse_all";
			// 
			// btnAdjustHeight2
			// 
			this.btnAdjustHeight2.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,this.GraphicContextType,"pmui.adjustheight.png");
			this.btnAdjustHeight2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.btnAdjustHeight2.ImagePaddingVertical = 4;
			this.btnAdjustHeight2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM;
			this.btnAdjustHeight2.Name = "btnAdjustHeight2";
			this.btnAdjustHeight2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.btnAdjustHeight2.Tag = "pmui.adjustheight";
			this.btnAdjustHeight2.Text = LNGM.LanguageSupport.Instance.GetString("pmui_adjustheight_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.btnAdjustHeight2, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("pmui_adjustheight_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_adjustheight_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_adjustheight_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.btnAdjustHeight2.AccessibleName = "pmui_adjustheight";
		
			// 
			// pmui_StripItemPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(((System.Byte)(194)),((System.Byte)(217)),((System.Byte)(247)));
			this.Controls.Add(this.pmuiStripItemPanel);
			this.Name = "pmui_StripItemPanel";
			this.Size = new System.Drawing.Size(57, 168);
			this.ResumeLayout(false);
		}
		#endregion


	}

	/// <summary>
	/// Summary description for PMUI_StStudiesDictionary.
	/// </summary>
	public class PMUI_StStudiesDictionary
	{

	private PMUI_TableLayoutPanel m_pStudiesControls;

	public delegate void ExploreStudyHandler(PM_BaseNodeBindingWrapper node);
	public event ExploreStudyHandler ExploreStudy;

	public delegate void LoadStudyHandler(PM_BaseNodeBindingWrapper node);
	public event LoadStudyHandler LoadStudy;

	private PM_BaseNodeBindingWrapper m_pNode;

	// helper member to remove binding for node;

	private PMUI_StudyNodeHelper m_pNodeHelper;

	/// <summary>
	/// ClearAll sets this to -1, used here as the no-selection value.
	/// </summary>
	private int m_nSelectedNode;

	private WND_AppearanceProperties m_pBigPMAMyAppearanceProperties;


	public PMUI_StStudiesDictionary()
	{
	}

	public void ClearAll()
	{
		// Only the selection and the current node are reset; the table panel, node helper and
		// event subscribers stay attached.
		m_nSelectedNode = -1;
		Node = null;

	}

	public PMUI_StudyNodeHelper NodeHelper
	{
		set 
		{ 
			this.m_pNodeHelper = value; 
		}
	}

	public int Selected
	{
		get 
		{ 
			return this.m_nSelectedNode; 
		}

		set 
		{ 
			this.m_nSelectedNode = value; 
		}
	}

	public PMUI_TableLayoutPanel StudiesTableList
	{
		set 
		{ 
			this.m_pStudiesControls = value; 
		}
	}


	/// <summary>
	/// Only the first control with a matching UID receives the flow, and nothing happens if none
	/// matches. Each child must be a PMUI_StudyContentCtl, or the cast throws.
	/// </summary>
	public void ReturnStudyFlow( FlowLayoutPanel flow, string sUID )
	{
		for (int i=0; i< m_pStudiesControls.Controls.Count; i++)
		{	
			Control ctrl = m_pStudiesControls.Controls[i];
			PMUI_StudyContentCtl pmuiStudyCtl = (PMUI_StudyContentCtl)ctrl;
		
			if ( sUID == pmuiStudyCtl.Node.GetField("STUDY_INSTANCE_UID", -1).ToString() )
			{
				pmuiStudyCtl.FlowView = flow;
				break;
			}
		}
	}

	public PM_BaseNodeBindingWrapper Node
	{
		get { return m_pNode; }
		set { m_pNode = value; }
	}

	public WNDM.WNDM_DefaultBarModel GetStudyBarModel( PM_BaseNodeBindingWrapper node )
	{

		// The UID is compared to each control's UID with ordinal string equality.
		string sUID = node.GetField("STUDY_INSTANCE_UID", -1);


		for (int i=0; i< m_pStudiesControls.Controls.Count; i++)
		{	
			Control ctrl = m_pStudiesControls.Controls[i];
			PMUI_StudyContentCtl pmuiStudyCtl = (PMUI_StudyContentCtl)ctrl;
		
			if ( sUID == pmuiStudyCtl.Node.GetField("STUDY_INSTANCE_UID", -1).ToString() )
			{
				return pmuiStudyCtl.StudyBarModel;

			}
		}

		return null;
	}


	/// <summary>
	/// Returns true as soon as any child control carries the same study UID.
	/// </summary>
	public bool HasStudySeriesGroupView( PM_BaseNodeBindingWrapper node )
	{
		string sUID = node.GetField("STUDY_INSTANCE_UID", -1);

		for (int i=0; i< m_pStudiesControls.Controls.Count; i++)
		{	
			Control ctrl = m_pStudiesControls.Controls[i];
			PMUI_StudyContentCtl pmuiStudyCtl = (PMUI_StudyContentCtl)ctrl;
		
			if ( sUID == pmuiStudyCtl.Node.GetField("STUDY_INSTANCE_UID", -1).ToString() )
			{
				return true;
			}
		}
	
		return false;
	}

	public WND_AppearanceProperties BigPMAAppearanceProperties
	{
		set	{ 		m_pBigPMAMyAppearanceProperties = value; 		}
	}

	/// <summary>
	/// A match has side effects before the flow is returned: appearance properties are applied and
	/// InNewStripView is set to true.
	/// </summary>
	private FlowLayoutPanel find_flow( PM_BaseNodeBindingWrapper node,
		WND_AppearanceProperties pStripMyAppearanceProperties)
	{
		string sUID = node.GetField("STUDY_INSTANCE_UID", -1);

		// find
		for (int i=0; i< m_pStudiesControls.Controls.Count; i++)
		{	
			Control ctrl = m_pStudiesControls.Controls[i];
			PMUI_StudyContentCtl pmuiStudyCtl = (PMUI_StudyContentCtl)ctrl;
		
			if ( sUID == pmuiStudyCtl.Node.GetField("STUDY_INSTANCE_UID", -1).ToString() )
			{
				pmuiStudyCtl.SetAppearanceProperties( pStripMyAppearanceProperties, false );
				pmuiStudyCtl.InNewStripView = true;
				return pmuiStudyCtl.FlowView;
			}
		}

		return null;
	}

	public void Loadstudy(PM_BaseNodeBindingWrapper node)
	{
		// The event is raised only when it has subscribers.
		if (LoadStudy != null)
			LoadStudy( node );


	}

	/// <summary>
	/// Example: with no match and EXPLORE_STUDY, ExploreStudy fires. With no match and any other
	/// action, LoadStudy fires. In both cases the search is repeated and may still return null.
	/// With a match and LOAD_STUDY, LoadStudy fires and the existing flow is returned. A match with
	/// EXPLORE_STUDY raises nothing.
	/// </summary>
	public FlowLayoutPanel GetStudyFlow( 
		PM_BaseNodeBindingWrapper node,
		COMMON.STUDY_ACTION_TYPE eAction,
		WND_AppearanceProperties pStripMyAppearanceProperties)
	{
		FlowLayoutPanel flow = find_flow(node, pStripMyAppearanceProperties);

		if (flow == null)	// if not exist, invoke exploring
		{
			if (eAction == COMMON.STUDY_ACTION_TYPE.EXPLORE_STUDY)
			{
				if (ExploreStudy != null)
					ExploreStudy( node );

			}
			else
			{
				if (LoadStudy != null)
					LoadStudy( node );
			}

			// if explored, find again
			flow = find_flow(node, pStripMyAppearanceProperties);

		}

		else if (eAction == COMMON.STUDY_ACTION_TYPE.LOAD_STUDY)
		{
			if (LoadStudy != null)
				LoadStudy( node );
		}


		return flow;
	}

}


}
