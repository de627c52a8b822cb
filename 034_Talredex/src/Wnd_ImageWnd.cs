namespace Talredex
{
	using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    using UPLib;
    using WNDM;
    using AWINLib;
    using DevComponents.DotNetBar;

	//
	// Wnd_ImageWnd
	//
	public class Wnd_ImageWnd : Wnd_BaseContentWnd
	{
        #region ctor & cctor
		public Wnd_ImageWnd()
		{
            this.Text = "Wnd_ImageWnd";
            this.Paint += new PaintEventHandler(image_paint);
        }

        ~Wnd_ImageWnd()
        {
        }
        #endregion


        #region methods - virtual overrides

        /// <summary>
        /// Builds the image bar, trigger panel and trigger button before base.Init, so they exist
        /// when the base class and InitializeComponent run.
        /// </summary>
        public override void Init(Int64 eRes, Int64 eGCType)
        {
            // init MP UI elements
            m_imageBarGaltaria = new WND_ImageBar(
                (MONITOR_RESOLUTION)eRes,
                (GRAPHIC_CONTEXT_TYPE)eGCType);

            m_gdaTriggerPanel = new GDATriggerPanel();
            m_gdaTriggerPanel.Images = Wnd_UiServices.Instance.GetHorizontalImageList((MONITOR_RESOLUTION)eRes);
            m_gdaTriggerPanel.AutoSize = true;

            GDATrigger = new WND_MpHorizontalButtonItem();

            // The white-on-black context gets its own trigger icon; every other context type uses
            // the regular one.
            if (eGCType == (int)GRAPHIC_CONTEXT_TYPE.GCT_GRAYSCALE)
            {
                GDATrigger.ImageIndex = Wnd_UiServices.Instance.GetHorizontalImageIndex(
                     (MONITOR_RESOLUTION)eRes,
                     "gda.trigger.bw.png");
            }
            else
            {
                GDATrigger.ImageIndex = Wnd_UiServices.Instance.GetHorizontalImageIndex(
                    (MONITOR_RESOLUTION)eRes,
                    "gda.trigger.png");
            }

            base.Init(eRes, eGCType);

            InitializeComponent();

            this.SuspendLayout();
            
            m_imageBarGaltaria.BackColor = Color.Black;
            m_imageBarGaltaria.Margin = new System.Windows.Forms.Padding(0);
            m_imageBarGaltaria.Name = "m_imageBarGaltaria";
            m_imageBarGaltaria.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            m_imageBarGaltaria.TabIndex = 2;

            m_gdaTriggerPanel.Anchor = AnchorStyles.Top;
            m_gdaTriggerPanel.BackColor = Color.Black;
            m_gdaTriggerPanel.BackgroundStyle.BackColor = Color.Black;
            m_gdaTriggerPanel.Items.AddRange(new BaseItem[] { GDATrigger});
            m_gdaTriggerPanel.LayoutOrientation = eOrientation.Vertical;
            // Component license key passed to the panel; keep the value exactly as it is.
            m_gdaTriggerPanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            m_gdaTriggerPanel.Location = new System.Drawing.Point(151, 3);
            m_gdaTriggerPanel.Margin = new System.Windows.Forms.Padding(0);
            m_gdaTriggerPanel.Name = "m_gdaTriggerPanel";
            m_gdaTriggerPanel.TabIndex = 3;
            m_gdaTriggerPanel.Text = "itemPanel1";
            
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Wnd_ImageWnd));

            GDATrigger.ImagePaddingHorizontal = 0;
            GDATrigger.ImagePaddingVertical = 0;
            GDATrigger.ItemAlignment = eItemAlignment.Far;
            GDATrigger.Name = "GDATrigger";
            GDATrigger.Tag = "gda.strip.waving.mode.trigger&no.model";

            this.Controls.Add((Control)m_imageBarGaltaria);
            this.Controls.Add(m_gdaTriggerPanel);
            // Child index 0 is the front of the z-order, so each later call pushes the previous
            // one back: the image bar ends up on top, then the trigger panel, with the content
            // view behind both.
            this.Controls.SetChildIndex(m_contentView, 0);

            this.Controls.SetChildIndex(m_gdaTriggerPanel, 0);
            this.Controls.SetChildIndex(m_imageBarGaltaria, 0);

            this.ResumeLayout(false);
            this.PerformLayout();

            //
            // create UI elements for the image
            //
            m_imageUiElements = new WND_ImageUiElements(
                (MONITOR_RESOLUTION)eRes,
                (GRAPHIC_CONTEXT_TYPE)eGCType);

            // The UI elements object needs the panel and bar wired in before its Init call runs.
            m_imageUiElements.GDATriggerPanel = this.GDATriggerPanel;

            m_imageUiElements.ImageBar = this.ImageBarControl.PanelControl;
            m_imageUiElements.ImageBarCtrl = this.ImageBarControl;

            m_imageUiElements.Init();

            // The bar model is handed over only after Init has run.
            m_imageUiElements.BarModel = this.m_imageAggregateBarModel;

            this.m_imageBarGaltaria.SetUnSelectable();
            this.m_gdaTriggerPanel.SetUnSelectable();

            // Clicking the image bar panel gives focus back to the content view; Dispose removes
            // this handler.
            this.ImageBarControl.PanelControl.Click += new EventHandler(ImgaeBarPanelClickHandler); 
        }

        /// <summary>
        /// True docks the bar at the bottom-left; false moves it so its right edge sits 4 pixels
        /// inside the window and anchors it bottom-right.
        /// </summary>
        public void SetAnchorStyle(bool useRegularLeftSide)
        {
            if (useRegularLeftSide)
            {
                this.m_imageBarGaltaria.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
                this.m_imageBarGaltaria.ResetLocation();
            }
            else // right side screen
            {
                // Example: width 1000, bar MaxWidth 200 gives x = 1000 - 200 - 4
                // = 796.
                Int32 x = this.Size.Width - this.m_imageBarGaltaria.MaxWidth - 4;
                Int32 y = this.m_imageBarGaltaria.Location.Y;
                // The location is set before the anchor changes, so the right anchor keeps this
                // offset on later resizes.
                this.m_imageBarGaltaria.SetLocation(new Point(x, y));
                this.m_imageBarGaltaria.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            }
        }


		public override void SetResolutionDependantProperties(Int64 eRes)
		{
            Size btnSize = Wnd_UiServices.Instance.GetResolutionDepandantButtonSize(
                (MONITOR_RESOLUTION)eRes,
                ImageListContainer.eLogicButtonsSize.HORIZONTAL);

            // A zero width or height means no size was found for this resolution, so the panel
            // keeps its current size.
            if (btnSize.Width != 0 && btnSize.Height != 0)
            {
                this.m_gdaTriggerPanel.Size = new Size(btnSize.Width, btnSize.Height);
            }
        }

        protected override Wnd_BaseContentImpl create_content_view()
        {
            return new Wnd_ImageContentImpl();
        }
        #endregion


        #region handlers

        internal virtual void ImgaeBarPanelClickHandler(object sender, EventArgs e)
        {
            m_contentView.Focus();
        }

        #endregion 


        #region properties
        public WND_ImageUiElements ImageUiElements
        {
            get {return m_imageUiElements;}
        }

        public ItemPanel GDATriggerPanel
        {
            get {return m_gdaTriggerPanel;}
        }

        public WND_ImageBar ImageBarControl
        {
            get {return m_imageBarGaltaria;}
        }

        public WNDM.WNDM_AggregateBarModel BarModel
        {
            get {return m_imageAggregateBarModel;}
            set {m_imageAggregateBarModel = value;}
        }
        #endregion


        #region additional methods

        private void image_paint(object sender, PaintEventArgs e)
        {
        }

        public void EraseWindow(Color bColor)
        {
            // Paints the content view's client area straight away rather than waiting for a paint
            // cycle.
            Control p = (Control)ContentView;

            Graphics g = p.CreateGraphics();
            SolidBrush aBrush = new SolidBrush(bColor);

            g.FillRectangle(aBrush, p.ClientRectangle);

            aBrush.Dispose();
            g.Dispose();
        }

        public void ShowGDAStripTriggerButton(bool bShow)
        {
            if (bShow)
            {
                this.m_gdaTriggerPanel.Show();
            }
            else
            {
                this.m_gdaTriggerPanel.Hide();
            }
        }
        #endregion


        #region private/protected properties
        // waving mode for GDA strip
        public Int32 GDAStripMode
        {
            get {return m_iGDAStripMode;}
            set {m_iGDAStripMode = value;}
        }

        public Boolean ShowImageBar
        {
            get {return m_bShowImageBar;}
            set {m_bShowImageBar = value;}
        }

        public Int32 ScrollbarMode
        {
            get {return m_iScrollbarMode;}
            set {m_iScrollbarMode = value;}
        }

        public Boolean ShowUI
        {
            get {return m_bShowUI;}
            set {m_bShowUI = value;}
        }

        public Wnd_ContentProviderWnd ParentCPWindow
        {
            get {return m_panentCPWnd;}
            set {m_panentCPWnd = value;}
        }

        /// <summary>
        /// Layout is suspended so that the show and hide changes below are applied together in a
        /// single pass.
        /// </summary>
        public void HandleShowUI(Boolean bHasImage)
        {
            this.SuspendLayout();

            if (bHasImage)
            {
                // The trigger is left untouched when the UI is off or when the level is any other
                // value, so it keeps whatever state it had before.
                if (m_bShowUI)
                {
                    if (m_iGDAStripMode == (Int32)APP_ELVL.APP_ELVL_DEVELOPER ||
                         m_iGDAStripMode == (Int32)APP_ELVL.APP_ELVL_CRITICAL)
                    {
                        // don't show GDA strip waveing trigger
                        this.m_gdaTriggerPanel.Hide();
                    }
                    else if (m_iGDAStripMode == (Int32)APP_ELVL.APP_ELVL_ADJUDICATOR)
                    {
                        // show GDA strip waveing trigger
                        this.m_gdaTriggerPanel.Show();
                    }
                }

                if (m_bShowImageBar == true)
                {
                    this.m_imageBarGaltaria.Show();
                }
                else
                {
                    this.m_imageBarGaltaria.Hide();
                }
            }
            else
            {
                // Without an image, both the trigger and the bar are hidden, whatever the level or
                // settings.
                this.m_gdaTriggerPanel.Hide();
                this.m_imageBarGaltaria.Hide();
            }
            this.ResumeLayout();

        }
        #endregion

        
        #region component designer generated code

        private void InitializeComponent()
		{
            this.m_contentView.Size = new System.Drawing.Size(371, 326);
            this.Name = "Wnd_ImageWnd";
            this.Size = new System.Drawing.Size(371, 326);

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // Unhooks the click handler before disposing the bar so the bar no longer points
                // back to this window.
                m_imageUiElements.ElementsContainer.ClearElementContainers();
                m_imageUiElements.Dispose();
                this.ImageBarControl.PanelControl.Click -= new EventHandler(ImgaeBarPanelClickHandler);

                this.m_imageBarGaltaria.Dispose();
                this.m_gdaTriggerPanel.Dispose();
            }
			base.Dispose( disposing );
		}
		#endregion

        protected WND_ImageUiElements m_imageUiElements ;

        private GDATriggerPanel m_gdaTriggerPanel;

        private WND_MpHorizontalButtonItem GDATrigger;

        private WND_ImageBar m_imageBarGaltaria;

        WNDM.WNDM_AggregateBarModel m_imageAggregateBarModel = new WNDM.WNDM_AggregateBarModel("ImageModel");

        // GDA strip waveing mode
		protected Int32 m_iGDAStripMode;

		protected Int32 m_iScrollbarMode;

        /// <summary>
        /// The image bar is shown by default once an image is loaded.
        /// </summary>
        protected Boolean m_bShowImageBar = true;

        protected Boolean m_bShowUI;

        protected Wnd_ContentProviderWnd m_panentCPWnd;

        // ITouchInkServices
        public WND_ITouchInkServices m_touchInkServices;
    }
}
