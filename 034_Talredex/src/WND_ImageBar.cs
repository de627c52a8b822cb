/*
 * A small toolbar control that shows a panel of small image buttons, one of which opens a
 * drop-down of medium buttons. The constructor builds the items and then places and sizes the
 * control from the configured, resolution-dependent values. It also listens for visibility changes
 * on the top-level buttons so the width shrinks or grows to fit the buttons currently shown. A
 * caller can shift the bar horizontally with SetLocation and later restore the saved X with
 * ResetLocation.
 */
namespace Talredex
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using DevComponents.DotNetBar;

    using Talredex.Properties;

    using UPLib;

    using LNGM;

    #endregion

    public class WND_ImageBar : WND_UserControl
    {
        /// <summary>
        /// Saved location before the first SetLocation call; an X of -1 means nothing is saved.
        /// </summary>
        private System.Drawing.Point m_ptLastLocation = new System.Drawing.Point( -1, -1 );

        /// <summary>
        /// Cache for MaxWidth; -1 means not yet computed, and once set it is never recomputed.
        /// </summary>
        private int m_nMaxWidth = -1;                   // Holds the maximum width of the control.

        public WND_ImageBar( MONITOR_RESOLUTION eRes, GRAPHIC_CONTEXT_TYPE eGCType )
          : base( eRes, eGCType )
        {
            // The flag is raised only while InitializeComponent runs, so it affects only the
            // image-list and index lookups made while the items are built.
            Wnd_UiServices.Instance.m_bPatch2TakeMediumInsteadOfLowRes = true;
            this.InitializeComponent();
            Wnd_UiServices.Instance.m_bPatch2TakeMediumInsteadOfLowRes = false;

            // Must follow InitializeComponent, because it replaces the designer's fixed Location
            // and 121x18 Size.
            this.SetResolutionDependantProperties();

            this.SetStyle( ControlStyles.Opaque, true );
            this.imageBarPanel.SetUnSelectable();
            this.SetStyle( ControlStyles.Selectable, false );

            // Handlers are attached after InitializeComponent, so setting key.Visible = false
            // there does not fire them; the first size comes from
            // SetResolutionDependantProperties.
            cinePlay.VisibleChanged         += new EventHandler(ImageBarBtnVisibleChanged);
            cineTools.VisibleChanged        += new EventHandler(ImageBarBtnVisibleChanged);
            cinePause.VisibleChanged        += new EventHandler(ImageBarBtnVisibleChanged);
            cineFramePrev.VisibleChanged    += new EventHandler(ImageBarBtnVisibleChanged);
            cineFrameNext.VisibleChanged    += new EventHandler(ImageBarBtnVisibleChanged);
            film.VisibleChanged             += new EventHandler(ImageBarBtnVisibleChanged);
            key.VisibleChanged              += new EventHandler(ImageBarBtnVisibleChanged);
        }

        public override void SetResolutionDependantProperties()
        {
            base.SetResolutionDependantProperties();
            // Read the location from the configuration according to the resolution.

            int x = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution( this.Resolution, Wnd_UiServices.IMAGE_BAR_LOCATION_X );
            int y = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution( this.Resolution, Wnd_UiServices.IMAGE_BAR_LOCATION_Y );
            // If either configured coordinate is -1, the designer location is kept.
            if( ( x != -1 ) && ( y != -1 ) )
            {
                this.Location = new Point( x, y );
            }

            // Set the size of the control.
            Size sizeButton = Wnd_UiServices.Instance.GetResolutionDepandantButtonSize( Resolution, ImageListContainer.eLogicButtonsSize.SMALL );
            // The low resolution always uses 20x20 buttons, whatever the service returns.
            if( Resolution == MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW )
            {
                sizeButton = new Size( 20, 20 );
            }
            // This starting size assumes four buttons. At low resolution the buttons are 20x20,
            // giving 4*20+6 = 86 wide and 20+2 = 22 high.
            int newWidth = sizeButton.Width * 4 + 6;
            int newHeight = sizeButton.Height + 2;
            if( ( newWidth != -1 ) && ( newHeight != -1 ) )
            {
                this.Size = new Size( newWidth, newHeight );
            }

            // Set the tooltip;
            this.m_userControlSuperTooltip.MinimumTooltipSize = new Size( 100, 24 );
            this.m_userControlSuperTooltip.CheckTooltipPosition = false;
            this.m_userControlSuperTooltip.PositionBelowControl = false;
        }

        /// <summary>
        /// Restores only the saved X and keeps the current Y. It does nothing when no location is
        /// saved, and it clears the saved point so the next SetLocation saves again.
        /// </summary>
        public void ResetLocation()
        {
            if( m_ptLastLocation.X >= 0 )
            {
                Point ptOrg = this.Location;
                this.Location = new Point( m_ptLastLocation.X, ptOrg.Y );
                m_ptLastLocation = new System.Drawing.Point( -1, -1 );
            }
        }

        /// <summary>
        /// Only X is taken from newLocation. The first call after a reset saves the current
        /// location, so repeated calls do not overwrite the original.
        /// </summary>
        public void SetLocation( Point newLocation )
        {
            if( m_ptLastLocation.X == -1 )
            {
                m_ptLastLocation = this.Location;
            }

            Point ptOrg = this.Location;
            this.Location = new Point( newLocation.X, ptOrg.Y );
        }
        
        /// <summary>
        /// Width needed to show every panel item, whether visible or not.
        /// </summary>
        public int MaxWidth
        {
            get
            {
                if( m_nMaxWidth < 0 )
                {
                    Size sizeButton = Wnd_UiServices.Instance.GetResolutionDepandantButtonSize( Resolution, ImageListContainer.eLogicButtonsSize.SMALL );
                    if( Resolution == MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW )
                    {
                        sizeButton = new Size( 20, 20 );
                    }
                    // Each button takes its width plus 1 px, plus a final 1 px. For example, 7
                    // items at 20 px give 21*7+1 = 148.
                    m_nMaxWidth = ( sizeButton.Width + 1 ) * this.imageBarPanel.Items.Count + 1;
                }
                return m_nMaxWidth;

            }
        }

        /// <summary>
        /// Exposes the inner panel so callers can reach its items directly.
        /// </summary>
        public ItemPanel PanelControl
        {
            get
            {
                return imageBarPanel;
            }
        }

        public void SetUnSelectable()
        {
            this.SetStyle( ControlStyles.Selectable, false );
        }

        /// <summary>
        /// Resizes the control to fit only the visible top-level items. For example, 5 visible
        /// items at 20 px give 5*20+5+2 = 107 wide and 22 high. With none visible, the width is 2.
        /// </summary>
        private void ImageBarBtnVisibleChanged(Object sender, System.EventArgs e)
        {
            // Get the number of currently visible buttons
            int btnCount = 0;
            foreach( BaseItem item in imageBarPanel.Items )
            {
                if( item.Visible == true )
                {
                    btnCount ++;
                }
            }

            // Fetch the button size
            Size sizeButton = Wnd_UiServices.Instance.GetResolutionDepandantButtonSize( Resolution, ImageListContainer.eLogicButtonsSize.SMALL );
            if( Resolution == MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW )
            {
                sizeButton = new Size( 20, 20 );
            }
            int newWidth = sizeButton.Width * btnCount + btnCount + 2;

            // Set the size of the control.
            int newHeight = sizeButton.Height + 2;      //add a border of 1 px for icons
            if( ( newWidth != -1 ) && ( newHeight != -1 ) )
            {
                this.Size = new Size( newWidth, newHeight );
            }
        }

        #region Objects Included By the Designer

        private System.ComponentModel.IContainer components = null;
        private ImageBarPanel imageBarPanel;
        private WND_MpSmallButtonItem cinePlay;
        private WND_MpSmallButtonItem cinePause;
        private WND_MpSmallButtonItem film;
        private WND_MpSmallButtonItem key;
        private WND_MpSmallButtonItem cineFramePrev;
        private WND_MpSmallButtonItem cineFrameNext;
        private WND_MpSmallButtonItem cineTools;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem1;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem2;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem3;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem4;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem5;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem6;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem7;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem8;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem9;
        private WND_MpMediumButtonItem wnD_MpMediumButtonItem10;
        private WND_MpSmallButtonItem saveToArchive;
        private WND_MpSmallButtonItem saveToFile;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the panel items and the two nested drop-downs: cineTools holds ten medium items,
        /// and wnD_MpMediumButtonItem9 holds saveToArchive and saveToFile. Each Tag joins a key and
        /// flags with '&amp;', and this class does not read them. Image indexes and texts are
        /// looked up through the resolution and language services.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageBarPanel = new Talredex.ImageBarPanel();
            this.cinePlay = new Talredex.WND_MpSmallButtonItem();
            this.cinePause = new Talredex.WND_MpSmallButtonItem();
            this.cineFramePrev = new Talredex.WND_MpSmallButtonItem();
            this.cineFrameNext = new Talredex.WND_MpSmallButtonItem();
            this.cineTools = new Talredex.WND_MpSmallButtonItem();
            this.wnD_MpMediumButtonItem4 = new Talredex.WND_MpMediumButtonItem();
            this.wnD_MpMediumButtonItem10 = new Talredex.WND_MpMediumButtonItem();
            this.wnD_MpMediumButtonItem7 = new Talredex.WND_MpMediumButtonItem();
            this.wnD_MpMediumButtonItem1 = new Talredex.WND_MpMediumButtonItem();
            this.wnD_MpMediumButtonItem2 = new Talredex.WND_MpMediumButtonItem();
            this.wnD_MpMediumButtonItem3 = new Talredex.WND_MpMediumButtonItem();
            this.wnD_MpMediumButtonItem6 = new Talredex.WND_MpMediumButtonItem();
            this.wnD_MpMediumButtonItem5 = new Talredex.WND_MpMediumButtonItem();
            this.wnD_MpMediumButtonItem8 = new Talredex.WND_MpMediumButtonItem();
            this.wnD_MpMediumButtonItem9 = new Talredex.WND_MpMediumButtonItem();
            this.saveToArchive = new Talredex.WND_MpSmallButtonItem();
            this.saveToFile = new Talredex.WND_MpSmallButtonItem();
            this.film = new Talredex.WND_MpSmallButtonItem();
            this.key = new Talredex.WND_MpSmallButtonItem();
            this.SuspendLayout();
            // 
            // imageBarPanel
            // 
            this.imageBarPanel.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.imageBarPanel.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.imageBarPanel.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.imageBarPanel.BackColor = System.Drawing.Color.Transparent;
            this.imageBarPanel.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.imageBarPanel.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.imageBarPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.imageBarPanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.imageBarPanel.BackgroundStyle.BorderLeftWidth = 1;
            this.imageBarPanel.BackgroundStyle.BorderRightWidth = 1;
            this.imageBarPanel.BackgroundStyle.BorderTopWidth = 1;
            this.imageBarPanel.BackgroundStyle.Class = "";
            this.imageBarPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageBarPanel.BackgroundStyle.PaddingBottom = 1;
            this.imageBarPanel.BackgroundStyle.PaddingLeft = 1;
            this.imageBarPanel.BackgroundStyle.PaddingRight = 1;
            this.imageBarPanel.BackgroundStyle.PaddingTop = 1;
            this.imageBarPanel.ContainerControlProcessDialogKey = true;
            this.imageBarPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageBarPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cinePlay,
            this.cinePause,
            this.cineFramePrev,
            this.cineFrameNext,
            this.cineTools,
            this.film,
            this.key});
            this.imageBarPanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.imageBarPanel.Location = new System.Drawing.Point(0, 0);
            this.imageBarPanel.Name = "imageBarPanel";
            this.imageBarPanel.Size = new System.Drawing.Size(121, 18);
            this.imageBarPanel.TabIndex = 0;
            this.imageBarPanel.Tag = "imagebar.panel";
            // 
            // cinePlay
            // 
            this.cinePlay.AccessibleName = "imagebar_cine_play";
            this.cinePlay.ImageIndex = global::Talredex.Wnd_UiServices.Instance.GetSmallImageIndex( this.Resolution, this.GraphicContextType, "imagebar.cine.play.png");
            this.cinePlay.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.cinePlay.ImagePaddingHorizontal = 0;
            this.cinePlay.ImagePaddingVertical = 0;
            this.cinePlay.LastMonitorResolutionOfPopupAppearance = default( UPLib.MONITOR_RESOLUTION );
            this.cinePlay.Name = "cinePlay";
            this.cinePlay.Resolution = default( UPLib.MONITOR_RESOLUTION );
            this.cinePlay.Tag = "imagebar.cine.play&force.enable.without.model&force.show.without.model";
            this.cinePlay.Text = LanguageSupport.Instance.GetString("imagebar_cine_play_text");
            this.m_userControlSuperTooltip.SetSuperTooltip( this.cinePlay, new DevComponents.DotNetBar.SuperTooltipInfo( LanguageSupport.Instance.GetString( "imagebar_cine_play_tooltip" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "imagebar_cine_play_supertooltip_footer" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "imagebar_cine_play_supertooltip_body" ),
                                                                                                                        null, null, DevComponents.DotNetBar.eTooltipColor.Office2003 ) );
            // 
            // cinePause
            // 
            this.cinePause.AccessibleName = "imagebar_cine_pause";
            this.cinePause.ImageIndex = global::Talredex.Wnd_UiServices.Instance.GetSmallImageIndex( this.Resolution, this.GraphicContextType, "imagebar.cine.pause.png");
            this.cinePause.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.cinePause.ImagePaddingHorizontal = 0;
            this.cinePause.ImagePaddingVertical = 0;
            this.cinePause.LastMonitorResolutionOfPopupAppearance = default( UPLib.MONITOR_RESOLUTION );
            this.cinePause.Name = "cinePause";
            this.cinePause.Resolution = default( UPLib.MONITOR_RESOLUTION );
            this.cinePause.Tag = "imagebar.cine.pause&force.hide.without.model";
            this.cinePause.Text = LanguageSupport.Instance.GetString("imagebar_cine_pause_text");
            this.m_userControlSuperTooltip.SetSuperTooltip( this.cinePause, new DevComponents.DotNetBar.SuperTooltipInfo( LanguageSupport.Instance.GetString( "imagebar_cine_pause_tooltip" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "imagebar_cine_pause_supertooltip_footer" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "imagebar_cine_pause_supertooltip_body" ),
                                                                                                                        null, null, DevComponents.DotNetBar.eTooltipColor.Office2003 ) );
            // 
            // cineFramePrev
            // 
            this.cineFramePrev.AccessibleName = "imagebar_cine_frame_prev";
            this.cineFramePrev.ImageIndex = global::Talredex.Wnd_UiServices.Instance.GetSmallImageIndex( this.Resolution, this.GraphicContextType, "imagebar.cine.frame.prev.png");
            this.cineFramePrev.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.cineFramePrev.ImagePaddingHorizontal = 0;
            this.cineFramePrev.ImagePaddingVertical = 0;
            this.cineFramePrev.LastMonitorResolutionOfPopupAppearance = default( UPLib.MONITOR_RESOLUTION );
            this.cineFramePrev.Name = "cineFramePrev";
            this.cineFramePrev.Resolution = default( UPLib.MONITOR_RESOLUTION );
            this.cineFramePrev.Tag = "imagebar.cine.frame.prev&force.hide.without.model";
            this.cineFramePrev.Text = LanguageSupport.Instance.GetString("imagebar_cine_frame_prev_text");
            this.m_userControlSuperTooltip.SetSuperTooltip( this.cineFramePrev, new DevComponents.DotNetBar.SuperTooltipInfo( LanguageSupport.Instance.GetString( "imagebar_cine_frame_prev_tooltip" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "imagebar_cine_frame_prev_supertooltip_footer" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "imagebar_cine_frame_prev_supertooltip_body" ),
                                                                                                                        null, null, DevComponents.DotNetBar.eTooltipColor.Office2003 ) );
            // 
            // cineFrameNext
            // 
            this.cineFrameNext.AccessibleName = "imagebar_cine_frame_next";
            this.cineFrameNext.ImageIndex = global::Talredex.Wnd_UiServices.Instance.GetSmallImageIndex( this.Resolution, this.GraphicContextType, "imagebar.cine.frame.next.png");
            this.cineFrameNext.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.cineFrameNext.ImagePaddingHorizontal = 0;
            this.cineFrameNext.ImagePaddingVertical = 0;
            this.cineFrameNext.LastMonitorResolutionOfPopupAppearance = default( UPLib.MONITOR_RESOLUTION );
            this.cineFrameNext.Name = "cineFrameNext";
            this.cineFrameNext.Resolution = default( UPLib.MONITOR_RESOLUTION );
            this.cineFrameNext.Tag = "imagebar.cine.frame.next&force.hide.without.model";
            this.cineFrameNext.Text = LanguageSupport.Instance.GetString("imagebar_cine_frame_next_text");
            this.m_userControlSuperTooltip.SetSuperTooltip( this.cineFrameNext, new DevComponents.DotNetBar.SuperTooltipInfo( LanguageSupport.Instance.GetString( "imagebar_cine_frame_next_tooltip" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "imagebar_cine_frame_next_supertooltip_footer" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "imagebar_cine_frame_next_supertooltip_body" ),
                                                                                                                        null, null, DevComponents.DotNetBar.eTooltipColor.Office2003 ) );
            // 
            // cineTools
            // 
            this.cineTools.AccessibleName = "imagebar_cine_tools";
            this.cineTools.AutoExpandOnClick = true;
            this.cineTools.ImageIndex = global::Talredex.Wnd_UiServices.Instance.GetSmallImageIndex( this.Resolution, this.GraphicContextType, "imagebar.cine.tools.png");
            this.cineTools.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.cineTools.ImagePaddingHorizontal = 0;
            this.cineTools.ImagePaddingVertical = 0;
            this.cineTools.LastMonitorResolutionOfPopupAppearance = default( UPLib.MONITOR_RESOLUTION );
            this.cineTools.Name = "cineTools";
            this.cineTools.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            this.cineTools.PopupSide = DevComponents.DotNetBar.ePopupSide.Bottom;
            this.cineTools.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            this.cineTools.Resolution = default( UPLib.MONITOR_RESOLUTION );
            this.cineTools.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpMediumButtonItem4,
            this.wnD_MpMediumButtonItem10,
            this.wnD_MpMediumButtonItem7,
            this.wnD_MpMediumButtonItem1,
            this.wnD_MpMediumButtonItem2,
            this.wnD_MpMediumButtonItem3,
            this.wnD_MpMediumButtonItem6,
            this.wnD_MpMediumButtonItem5,
            this.wnD_MpMediumButtonItem8,
            this.wnD_MpMediumButtonItem9});
            this.cineTools.SubItemsExpandWidth = 0;
            this.cineTools.Tag = "imagebar.cine.tools&force.enable.without.model&no.expand.area";
            this.cineTools.Text = LanguageSupport.Instance.GetString("imagebar_cine_tools_text");
            this.m_userControlSuperTooltip.SetSuperTooltip( this.cineTools, new DevComponents.DotNetBar.SuperTooltipInfo( LanguageSupport.Instance.GetString( "imagebar_cine_tools_tooltip" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "imagebar_cine_tools_supertooltip_footer" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "imagebar_cine_tools_supertooltip_body" ),
                                                                                                                        null, null, DevComponents.DotNetBar.eTooltipColor.Office2003 ) );
            // 
            // wnD_MpMediumButtonItem3
            // 
            this.wnD_MpMediumButtonItem3.AccessibleName = "cine_fwd_bkwd";
            this.wnD_MpMediumButtonItem3.ImageIndex = global::Talredex.Wnd_UiServices.Instance.GetMediumImageIndex( this.Resolution, "cine.fwd.bkwd.png");
            this.wnD_MpMediumButtonItem3.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem3.LastMonitorResolutionOfPopupAppearance = default( UPLib.MONITOR_RESOLUTION );
            this.wnD_MpMediumButtonItem3.Name = "wnD_MpMediumButtonItem3";
            this.wnD_MpMediumButtonItem3.Resolution = default( UPLib.MONITOR_RESOLUTION );
            this.wnD_MpMediumButtonItem3.Tag = "cine.fwd.bkwd&force.show.without.model&force.enable.without.model";
            this.wnD_MpMediumButtonItem3.Text = LanguageSupport.Instance.GetString("cine_fwd_bkwd_text");
            this.m_userControlSuperTooltip.SetSuperTooltip( this.wnD_MpMediumButtonItem3, new DevComponents.DotNetBar.SuperTooltipInfo( LanguageSupport.Instance.GetString( "cine_fwd_bkwd_tooltip" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_fwd_bkwd_supertooltip_footer" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_fwd_bkwd_supertooltip_body" ),
                                                                                                                        null, null, DevComponents.DotNetBar.eTooltipColor.Office2003 ) );
            // 
            // wnD_MpMediumButtonItem6
            // 
            this.wnD_MpMediumButtonItem6.AccessibleName = "cine_set_states";
            this.wnD_MpMediumButtonItem6.BeginGroup = true;
            this.wnD_MpMediumButtonItem6.ImageIndex =  Talredex.Wnd_UiServices.Instance.GetMediumImageIndex( this.Resolution, "cine.set.states.png");
            this.wnD_MpMediumButtonItem6.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem6.LastMonitorResolutionOfPopupAppearance = default( UPLib.MONITOR_RESOLUTION );
            this.wnD_MpMediumButtonItem6.Name = "wnD_MpMediumButtonItem6";
            this.wnD_MpMediumButtonItem6.PopupSide = DevComponents.DotNetBar.ePopupSide.Bottom;
            this.wnD_MpMediumButtonItem6.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            this.wnD_MpMediumButtonItem6.Resolution = default( UPLib.MONITOR_RESOLUTION );
            this.wnD_MpMediumButtonItem6.Tag = "cine.set.states&force.show.without.model&force.enable.without.model";
            this.wnD_MpMediumButtonItem6.Text = LanguageSupport.Instance.GetString("cine_set_states_text");
            this.m_userControlSuperTooltip.SetSuperTooltip( this.wnD_MpMediumButtonItem6, new DevComponents.DotNetBar.SuperTooltipInfo( LanguageSupport.Instance.GetString( "cine_set_states_tooltip" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_set_states_supertooltip_footer" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_set_states_supertooltip_body" ),
                                                                                                                        null, null, DevComponents.DotNetBar.eTooltipColor.Office2003 ) );
            // 
            // wnD_MpMediumButtonItem5
            // 
            this.wnD_MpMediumButtonItem5.AccessibleName = "cine_reset";
            this.wnD_MpMediumButtonItem5.ImageIndex = global::Talredex.Wnd_UiServices.Instance.GetMediumImageIndex( this.Resolution, "cine.reset.png");
            this.wnD_MpMediumButtonItem5.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem5.LastMonitorResolutionOfPopupAppearance = default( UPLib.MONITOR_RESOLUTION );
            this.wnD_MpMediumButtonItem5.Name = "wnD_MpMediumButtonItem5";
            this.wnD_MpMediumButtonItem5.Resolution = default( UPLib.MONITOR_RESOLUTION );
            this.wnD_MpMediumButtonItem5.Tag = "cine.reset&force.show.without.model&force.enable.without.model";
            this.wnD_MpMediumButtonItem5.Text = LanguageSupport.Instance.GetString("cine_reset_text");
            this.m_userControlSuperTooltip.SetSuperTooltip( this.wnD_MpMediumButtonItem5, new DevComponents.DotNetBar.SuperTooltipInfo( LanguageSupport.Instance.GetString( "cine_reset_tooltip" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_reset_supertooltip_footer" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_reset_supertooltip_body" ),
                                                                                                                        null, null, DevComponents.DotNetBar.eTooltipColor.Office2003 ) );
            // 
            // wnD_MpMediumButtonItem8
            // 
            this.wnD_MpMediumButtonItem8.AccessibleName = "cine_stop";
            this.wnD_MpMediumButtonItem8.ImageIndex = global::Talredex.Wnd_UiServices.Instance.GetMediumImageIndex( this.Resolution, "cine.stop.png");
            this.wnD_MpMediumButtonItem8.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem8.LastMonitorResolutionOfPopupAppearance = default( UPLib.MONITOR_RESOLUTION );
            this.wnD_MpMediumButtonItem8.Name = "wnD_MpMediumButtonItem8";
            this.wnD_MpMediumButtonItem8.Resolution = default( UPLib.MONITOR_RESOLUTION );
            this.wnD_MpMediumButtonItem8.Tag = "cine.stop&force.show.without.model";
            this.wnD_MpMediumButtonItem8.Text = LanguageSupport.Instance.GetString("cine_stop_text");
            this.m_userControlSuperTooltip.SetSuperTooltip( this.wnD_MpMediumButtonItem8, new DevComponents.DotNetBar.SuperTooltipInfo( LanguageSupport.Instance.GetString( "cine_stop_tooltip" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_stop_supertooltip_footer" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_stop_supertooltip_body" ),
                                                                                                                        null, null, DevComponents.DotNetBar.eTooltipColor.Office2003 ) );
            // 
            // wnD_MpMediumButtonItem9
            // 
            this.wnD_MpMediumButtonItem9.AccessibleName = "cine_save";
            this.wnD_MpMediumButtonItem9.AutoExpandOnClick = true;
            this.wnD_MpMediumButtonItem9.BeginGroup = true;
            this.wnD_MpMediumButtonItem9.ImageIndex = global::Talredex.Wnd_UiServices.Instance.GetMediumImageIndex( this.Resolution, "cine.save.png");
            this.wnD_MpMediumButtonItem9.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem9.LastMonitorResolutionOfPopupAppearance = default( UPLib.MONITOR_RESOLUTION );
            this.wnD_MpMediumButtonItem9.Name = "wnD_MpMediumButtonItem9";
            this.wnD_MpMediumButtonItem9.Resolution = default( UPLib.MONITOR_RESOLUTION );
            this.wnD_MpMediumButtonItem9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                this.saveToArchive,
                this.saveToFile});
            this.wnD_MpMediumButtonItem9.Tag = "cine.save&force.show.without.model&force.enable.without.model";
            this.wnD_MpMediumButtonItem9.Text = LanguageSupport.Instance.GetString("cine_save_text");
            this.m_userControlSuperTooltip.SetSuperTooltip( this.wnD_MpMediumButtonItem9, new DevComponents.DotNetBar.SuperTooltipInfo( LanguageSupport.Instance.GetString( "cine_save_tooltip" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_save_supertooltip_footer" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_save_supertooltip_body" ),
                                                                                                                        null, null, DevComponents.DotNetBar.eTooltipColor.Office2003 ) );
            // 
            // wnD_MpMediumButtonItem4
            // 
            this.wnD_MpMediumButtonItem4.AccessibleName = "cine_fps";
            this.wnD_MpMediumButtonItem4.ImageIndex = global::Talredex.Wnd_UiServices.Instance.GetMediumImageIndex( this.Resolution, "cine.fps.png");
            this.wnD_MpMediumButtonItem4.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem4.LastMonitorResolutionOfPopupAppearance = default( UPLib.MONITOR_RESOLUTION );
            this.wnD_MpMediumButtonItem4.Name = "wnD_MpMediumButtonItem4";
            this.wnD_MpMediumButtonItem4.Resolution = default( UPLib.MONITOR_RESOLUTION );
            this.wnD_MpMediumButtonItem4.Tag = "cine.fps&force.show.without.model&force.enable.without.model";
            this.wnD_MpMediumButtonItem4.Text = LanguageSupport.Instance.GetString("cine_fps_text");
            this.m_userControlSuperTooltip.SetSuperTooltip( this.wnD_MpMediumButtonItem4, new DevComponents.DotNetBar.SuperTooltipInfo( LanguageSupport.Instance.GetString( "cine_fps_tooltip" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_fps_supertooltip_footer" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_fps_supertooltip_body" ),
                                                                                                                        null, null, DevComponents.DotNetBar.eTooltipColor.Office2003 ) );
            // 
            // wnD_MpMediumButtonItem10
            // 
            this.wnD_MpMediumButtonItem10.AccessibleName = "cine_preview";
            this.wnD_MpMediumButtonItem10.ImageIndex = global::Talredex.Wnd_UiServices.Instance.GetMediumImageIndex( this.Resolution, "cine.preview.png");
            this.wnD_MpMediumButtonItem10.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem10.LastMonitorResolutionOfPopupAppearance = default( UPLib.MONITOR_RESOLUTION );
            this.wnD_MpMediumButtonItem10.Name = "wnD_MpMediumButtonItem10";
            this.wnD_MpMediumButtonItem10.Resolution = default( UPLib.MONITOR_RESOLUTION );
            this.wnD_MpMediumButtonItem10.Tag = "cine.preview&force.show.without.model&force.enable.without.model";
            this.wnD_MpMediumButtonItem10.Text = LanguageSupport.Instance.GetString("cine_preview_text");
            this.m_userControlSuperTooltip.SetSuperTooltip( this.wnD_MpMediumButtonItem10, new DevComponents.DotNetBar.SuperTooltipInfo( LanguageSupport.Instance.GetString( "cine_preview_tooltip" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_preview_supertooltip_footer" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_preview_supertooltip_body" ),
                                                                                                                        null, null, DevComponents.DotNetBar.eTooltipColor.Office2003 ) );
            // 
            // wnD_MpMediumButtonItem7
            // 
            this.wnD_MpMediumButtonItem7.AccessibleName = "cine_phase";
            this.wnD_MpMediumButtonItem7.ImageIndex = global::Talredex.Wnd_UiServices.Instance.GetMediumImageIndex( this.Resolution, "cine.phase.png");
            this.wnD_MpMediumButtonItem7.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem7.LastMonitorResolutionOfPopupAppearance = default( UPLib.MONITOR_RESOLUTION );
            this.wnD_MpMediumButtonItem7.Name = "wnD_MpMediumButtonItem7";
            this.wnD_MpMediumButtonItem7.Resolution = default( UPLib.MONITOR_RESOLUTION );
            this.wnD_MpMediumButtonItem7.Tag = "cine.phase";
            this.wnD_MpMediumButtonItem7.Text = LanguageSupport.Instance.GetString("cine_phase_text");
            this.m_userControlSuperTooltip.SetSuperTooltip( this.wnD_MpMediumButtonItem7, new DevComponents.DotNetBar.SuperTooltipInfo( LanguageSupport.Instance.GetString( "cine_phase_tooltip" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_phase_supertooltip_footer" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_phase_supertooltip_body" ),
                                                                                                                        null, null, DevComponents.DotNetBar.eTooltipColor.Office2003 ) );
            // 
            // wnD_MpMediumButtonItem1
            // 
            this.wnD_MpMediumButtonItem1.AccessibleName = "cine_bkwd";
            this.wnD_MpMediumButtonItem1.BeginGroup = true;
            this.wnD_MpMediumButtonItem1.ImageIndex = global::Talredex.Wnd_UiServices.Instance.GetMediumImageIndex( this.Resolution, "cine.bkwd.png");
            this.wnD_MpMediumButtonItem1.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem1.LastMonitorResolutionOfPopupAppearance = default( UPLib.MONITOR_RESOLUTION );
            this.wnD_MpMediumButtonItem1.Name = "wnD_MpMediumButtonItem1";
            this.wnD_MpMediumButtonItem1.Resolution = default( UPLib.MONITOR_RESOLUTION );
            this.wnD_MpMediumButtonItem1.Tag = "cine.bkwd&force.show.without.model&force.enable.without.model";
            this.wnD_MpMediumButtonItem1.Text = LanguageSupport.Instance.GetString("cine_bkwd_text");
            this.m_userControlSuperTooltip.SetSuperTooltip( this.wnD_MpMediumButtonItem1, new DevComponents.DotNetBar.SuperTooltipInfo( LanguageSupport.Instance.GetString( "cine_bkwd_tooltip" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_bkwd_supertooltip_footer" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_bkwd_supertooltip_body" ),
                                                                                                                        null, null, DevComponents.DotNetBar.eTooltipColor.Office2003 ) );
            // 
            // wnD_MpMediumButtonItem2
            // 
            this.wnD_MpMediumButtonItem2.AccessibleName = "cine_fwd";
            this.wnD_MpMediumButtonItem2.ImageIndex = global::Talredex.Wnd_UiServices.Instance.GetMediumImageIndex( this.Resolution, "cine.fwd.png");
            this.wnD_MpMediumButtonItem2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem2.LastMonitorResolutionOfPopupAppearance = default( UPLib.MONITOR_RESOLUTION );
            this.wnD_MpMediumButtonItem2.Name = "wnD_MpMediumButtonItem2";
            this.wnD_MpMediumButtonItem2.Resolution = default( UPLib.MONITOR_RESOLUTION );
            this.wnD_MpMediumButtonItem2.Tag = "cine.fwd&force.show.without.model&force.enable.without.model";
            this.wnD_MpMediumButtonItem2.Text = LanguageSupport.Instance.GetString("cine_fwd_text");
            this.m_userControlSuperTooltip.SetSuperTooltip( this.wnD_MpMediumButtonItem2, new DevComponents.DotNetBar.SuperTooltipInfo( LanguageSupport.Instance.GetString( "cine_fwd_tooltip" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_fwd_supertooltip_footer" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_fwd_supertooltip_body" ),
                                                                                                                        null, null, DevComponents.DotNetBar.eTooltipColor.Office2003 ) );
            // 
            // saveToArchive
            // 
            this.saveToArchive.AccessibleName = "cine_save_to_archive";
            this.saveToArchive.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.saveToArchive.LastMonitorResolutionOfPopupAppearance = default( UPLib.MONITOR_RESOLUTION );
            this.saveToArchive.Name = "saveToArchive";
            this.saveToArchive.Resolution = default( UPLib.MONITOR_RESOLUTION );
            this.saveToArchive.Tag = "cine.save.to.archive&force.show.without.model&force.enable.without.model";
            this.saveToArchive.Text =LanguageSupport.Instance.GetString("cine_save_to_archive_text");
            this.saveToArchive.ImageIndex = global::Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "cine.save.to.archive.png");
            this.m_userControlSuperTooltip.SetSuperTooltip( this.saveToArchive, new DevComponents.DotNetBar.SuperTooltipInfo( LanguageSupport.Instance.GetString( "cine_save_to_archive_tooltip" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_save_to_archive_supertooltip_footer" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_save_to_archive_supertooltip_body" ),
                                                                                                                        null, null, DevComponents.DotNetBar.eTooltipColor.Office2003 ) );
            // 
            // saveToFile
            // 
            this.saveToFile.AccessibleName = "cine_save_to_file";
            this.saveToFile.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.saveToFile.LastMonitorResolutionOfPopupAppearance = default( UPLib.MONITOR_RESOLUTION );
            this.saveToFile.Name = "saveToFile";
            this.saveToFile.Resolution = default( UPLib.MONITOR_RESOLUTION );
            this.saveToFile.Tag = "cine.save.to.file&force.show.without.model&force.enable.without.model";
            this.saveToFile.Text =LanguageSupport.Instance.GetString("cine_save_to_file_text");
            this.saveToFile.ImageIndex = global::Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "cine.save.to.file.png");
            this.m_userControlSuperTooltip.SetSuperTooltip( this.saveToFile, new DevComponents.DotNetBar.SuperTooltipInfo( LanguageSupport.Instance.GetString( "cine_save_to_file_tooltip" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_save_to_file_supertooltip_footer" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "cine_save_to_file_supertooltip_body" ),
                                                                                                                        null, null, DevComponents.DotNetBar.eTooltipColor.Office2003 ) );
            // 
            // film
            // 
            this.film.AccessibleName = "image_film_image";
            this.film.ImageIndex = global::Talredex.Wnd_UiServices.Instance.GetSmallImageIndex( this.Resolution, this.GraphicContextType, "image.film.image.png");
            this.film.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.film.ImagePaddingHorizontal = 0;
            this.film.ImagePaddingVertical = 0;
            this.film.LastMonitorResolutionOfPopupAppearance = default( UPLib.MONITOR_RESOLUTION );
            this.film.Name = "film";
            this.film.Resolution = default( UPLib.MONITOR_RESOLUTION );
            this.film.Tag = "image.film.image&no.model";
            this.film.Text = LanguageSupport.Instance.GetString("image_film_image_text");
            this.m_userControlSuperTooltip.SetSuperTooltip( this.film, new DevComponents.DotNetBar.SuperTooltipInfo( LanguageSupport.Instance.GetString( "image_film_image_tooltip" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "image_film_image_supertooltip_footer" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "image_film_image_supertooltip_body" ),
                                                                                                                        null, null, DevComponents.DotNetBar.eTooltipColor.Office2003 ) );
            // 
            // key
            // 
            this.key.AccessibleName = "image_key_mark";
            this.key.ImageIndex = global::Talredex.Wnd_UiServices.Instance.GetSmallImageIndex( this.Resolution, this.GraphicContextType, "image.key.mark.png");
            this.key.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.key.ImagePaddingHorizontal = 0;
            this.key.ImagePaddingVertical = 0;
            this.key.LastMonitorResolutionOfPopupAppearance = default( UPLib.MONITOR_RESOLUTION );
            this.key.Name = "key";
            this.key.Resolution = default( UPLib.MONITOR_RESOLUTION );
            this.key.Stretch = true;
            this.key.Tag = "image.key.mark";
            this.key.Text = LanguageSupport.Instance.GetString("image_key_mark_text");
            this.key.Visible = false;
            this.m_userControlSuperTooltip.SetSuperTooltip( this.key, new DevComponents.DotNetBar.SuperTooltipInfo( LanguageSupport.Instance.GetString( "image_key_mark_tooltip" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "image_key_mark_supertooltip_footer" ),
                                                                                                                        LanguageSupport.Instance.GetSuperTooltipString( "image_key_mark_supertooltip_body" ),
                                                                                                                        null, null, DevComponents.DotNetBar.eTooltipColor.Office2003 ) );

            // 
            // WND_ImageBar
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.imageBarPanel);
            this.Name = "WND_ImageBar";
            this.Size = new System.Drawing.Size(121, 18);
            this.ResumeLayout(false);
        }
        #endregion Objects Included By the Designer

    }
}
