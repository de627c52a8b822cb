/*
 * Lays out one WND_MSDesktopCtl per child of the root model side by side, giving each a width
 * proportional to its own child count. init_ui tears down and rebuilds all desktop controls and
 * wires their events. Init chooses between that rebuild and simply re-initialising the existing
 * controls, and every paint re-applies positions and sizes. Mouse presses, mouse leave, desktop
 * clicks and the parent form losing activation all close every desktop's table selector, while
 * layout requests from desktops are passed on to the model.
 */
using System;
using System.Windows.Forms;
using WNDM;
using System.Drawing;

namespace Talredex
{
    public class WND_MSMainCtl : WND_MSBaseCtl
    {
        /// <summary>
        /// Horizontal gap between desktops, also used as the left inset together with the
        /// factor-based top offset.
        /// </summary>
        const int DESKTOP_MARGIN = 10;
        const int BORDER_LINE_WIDTH = 5;
        const int MS_HEIGHT = 180;
        const int MS_WIDTH = 500;

        /// <summary>
        /// Grey vertical strip: created hidden in the constructor, removed by remove_all_controls,
        /// and re-added and shown by set_desktop_border_line.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx m_pnlMultiDesktopBorderLine;

        private System.ComponentModel.Container components = null;

        public WND_MSMainCtl()
        {
            InitializeComponent();
           
            m_pnlMultiDesktopBorderLine = new DevComponents.DotNetBar.PanelEx();
            m_pnlMultiDesktopBorderLine.Style.BackColor1.Color = System.Drawing.Color.DarkGray;
            m_pnlMultiDesktopBorderLine.Style.BackColor2.Color = System.Drawing.Color.DarkGray;
            m_pnlMultiDesktopBorderLine.Style.BorderColor.Color = System.Drawing.Color.DarkGray;
            m_pnlMultiDesktopBorderLine.Visible = false;
            this.Controls.Add(m_pnlMultiDesktopBorderLine);

            // Set after InitializeComponent, so this 500x180 size replaces the designer's size.
            Size = new Size(MS_WIDTH, MS_HEIGHT);
            Paint += new PaintEventHandler(WND_MSMainCtl_Paint);

            Text = "Wnd_MSMainCtl";
        }

        /// <summary>
        /// Repositions the existing desktops on each paint. The top offset is 5 times the rounded
        /// UI factor, and the total of columns sums the child counts of at most the first two model
        /// children.
        /// </summary>
        void WND_MSMainCtl_Paint(object sender, PaintEventArgs e)
        {
            if (m_pModel == null || m_pModel.NumOfChilds == 0)
            {
                return;
            }
            int nHeight = 5 * System.Convert.ToInt32(m_pMyAppearanceProperties.CurrUIFactor);
            int nTotalNumOfChilds = 1;
            if (m_pModel.NumOfChilds > 0)
            {
                nTotalNumOfChilds = m_pModel.GetChildAt(0).NumOfChilds;
                if (m_pModel.NumOfChilds > 1)
                {
                    nTotalNumOfChilds += m_pModel.GetChildAt(1).NumOfChilds;
                }
            }

            // For example, width 600 and two desktops with 2 and 1 children give a total of 3,
            // widths 600/3*2-10=390 and 600/3*1-10=190, and lefts 15 and 415 at factor 1.
            int nWidth = DisplayRectangle.Width / m_pModel.NumOfChilds - DESKTOP_MARGIN;
            int nLeft = DESKTOP_MARGIN + nHeight;
            int nNextDesktopValue = 0;
            for (int nIndex = 0; nIndex < this.Controls.Count; nIndex++)
            {
                if (this.Controls[nIndex] is WND_MSDesktopCtl)
                {
                    // Desktop controls beyond the model's child count keep the width computed for
                    // the previous one.
                    if (nNextDesktopValue < m_pModel.NumOfChilds)
                    {
                        nWidth = DisplayRectangle.Width / nTotalNumOfChilds * m_pModel.GetChildAt(nNextDesktopValue).NumOfChilds - DESKTOP_MARGIN;
                    }
                    nNextDesktopValue++;
                    WND_MSDesktopCtl pDesktopCtl = (WND_MSDesktopCtl)this.Controls[nIndex];
                    pDesktopCtl.Left = nLeft;
                    pDesktopCtl.Top = (int)(nHeight);
                    // Size is assigned only when it changed, so an unchanged layout does not
                    // trigger child relayout on every paint.
                    if (pDesktopCtl.Width != nWidth ||
                        pDesktopCtl.Height != (DisplayRectangle.Height - nHeight))
                    {
                        pDesktopCtl.Size = new Size(nWidth, DisplayRectangle.Height - nHeight);
                    }
                    nLeft = nLeft + nWidth + DESKTOP_MARGIN;
                }
            }
        }
        private void remove_all_controls()
        {
            // Controls array is indexed in Z-Order.
            // when you remove one, the array changes and clean-up is difficult.
            // Enumerating from the back and removing is the easiest way to clean up.
            //
            for (int nIndex = this.Controls.Count - 1; nIndex >= 0; nIndex--)
            {
                if (this.Controls[nIndex] is WND_MSDesktopCtl)
                {
                    WND_MSDesktopCtl pDesktopCtl = (WND_MSDesktopCtl)this.Controls[nIndex];
                    // Handlers are detached before disposal so removed desktops no longer call
                    // back into this control.
                    pDesktopCtl.LayoutRequest -= new WND_MSDesktopCtl.LayoutRequestHandler(OnLayoutRequest);
                    pDesktopCtl.MouseButtonDown -= new WND_MSBaseCtl.MouseButtonDownHandler(OnDesktopMouseButtonDown);
                    pDesktopCtl.Visible = false;
                    pDesktopCtl.ClearAll();
                    pDesktopCtl.Uninitialize();
                    this.Controls.Remove(this.Controls[nIndex]);
                    pDesktopCtl.Dispose();
                }
            }
            // The border panel is only removed, not disposed, so set_desktop_border_line can add
            // it again.
            this.Controls.Remove(m_pnlMultiDesktopBorderLine);
        }
        public override void ClearAll()
        {
            // The model is dropped first, so Paint and init_ui return early until Init supplies a
            // new one.
            m_pModel = null;
            remove_all_controls();
        }
        public override void Init(WNDM.WNDM_MSModelBaseContainer pModel)
        {
            // Rebuilds only for a first model or one that IsEqual reports as different. If the
            // existing desktop count already matches the new child count, it just re-initialises
            // them; the same model takes the else branch.
            if (m_pModel == null || (m_pModel != null && !m_pModel.IsEqual(pModel)))
            {
                m_pModel = pModel;
                int nNumOfChilds = 0;
                for (int nIndex = this.Controls.Count - 1; nIndex >= 0; nIndex--)
                {
                    if (this.Controls[nIndex] is WND_MSDesktopCtl)
                    {
                        nNumOfChilds++;
                    }
                }
                if (nNumOfChilds == m_pModel.NumOfChilds)
                {
                    InvalidateChilds(m_pModel);
                    return; // this is not the first initialization. only update the desktop
                }
                init_ui();
            }
            else
            {
                InvalidateChilds(pModel);
            }
        }
        /// <summary>
        /// The k-th desktop control receives the k-th model child, so the model needs at least as
        /// many children as there are desktop controls.
        /// </summary>
        public override void InvalidateChilds(WNDM.WNDM_MSModelBaseContainer pNewModel)
        {
            base.InvalidateChilds(pNewModel);

            int nIndex = 0;
            for (int nIndex1 = 0; nIndex1 < this.Controls.Count; nIndex1++)
            {
                if (this.Controls[nIndex1] is WND_MSDesktopCtl)
                {
                    WND_MSBaseCtl pCtl = (WND_MSBaseCtl)this.Controls[nIndex1];
                    pCtl.Init(pNewModel.GetChildAt(nIndex));
                    nIndex++;
                }
            }
        }
        /// <summary>
        /// LockWindowUpdate freezes window redraw while all desktops are destroyed and rebuilt, and
        /// is released with IntPtr.Zero at the end.
        /// </summary>
        protected override void init_ui()
        {
            if (m_pModel == null || m_pModel.NumOfChilds == 0)
            {
                return;
            }

            Infra.PerfLog.Log("PMUI", 1, "Mini Monitors===>Main::init_ui");
            Wnd_Win32NativeServices.LockWindowUpdate(Handle);
            SuspendLayout();

            int nHeight = 5 * System.Convert.ToInt32(m_pMyAppearanceProperties.CurrUIFactor);
            WNDM.WNDM_MSModelRoot m_pRootModel = (WNDM.WNDM_MSModelRoot)(m_pModel);
            int nLeft = DESKTOP_MARGIN + nHeight;
            bool bMultipleDesktops = false;
            if (m_pRootModel.NumOfChilds > 1)
            {
                bMultipleDesktops = true;
            }

            //Check maximum number of horizontal monitors.
            int nMaximumHorizontal = 0;
            for (int nIndex = 0; nIndex < m_pRootModel.NumOfChilds; nIndex++)
            {
                if (m_pRootModel.GetChildAt(nIndex).NumOfChilds > nMaximumHorizontal)
                {
                    nMaximumHorizontal = m_pRootModel.GetChildAt(nIndex).NumOfChilds;
                }
            }

            int nTotalNumOfChilds = 1;
            if (m_pRootModel.NumOfChilds > 0)
            {
                nTotalNumOfChilds = m_pModel.GetChildAt(0).NumOfChilds;
                if (m_pRootModel.NumOfChilds > 1)
                {
                    nTotalNumOfChilds += m_pModel.GetChildAt(1).NumOfChilds;
                }
            }

            // Old desktops are torn down before the new ones are created from the same root model.
            remove_all_controls();
            for (int nIndex = 0; nIndex < m_pRootModel.NumOfChilds; nIndex++)
            {
                int nWidth = DisplayRectangle.Width / nTotalNumOfChilds * m_pModel.GetChildAt(nIndex).NumOfChilds - DESKTOP_MARGIN;
                WND_MSDesktopCtl pDesktopCtl = new WND_MSDesktopCtl(m_pModel.GetChildAt(nIndex).NumOfChilds, bMultipleDesktops);
                // Each desktop gets the appearance listener and its own UI before being
                // initialised with its model child, and its event handlers are wired after it
                // joins Controls.
                pDesktopCtl.AddListener(m_pMyAppearanceProperties);
                pDesktopCtl.InitUI();
                pDesktopCtl.MainContainer = m_pMainContainer;
                pDesktopCtl.Left = nLeft;
                pDesktopCtl.Width = nWidth;
                pDesktopCtl.Top = (int)(nHeight);
                pDesktopCtl.Height = DisplayRectangle.Height - nHeight ;
                pDesktopCtl.Size = new Size(nWidth, pDesktopCtl.Height);
                pDesktopCtl.Init(m_pRootModel.GetChildAt(nIndex));
                this.Controls.Add(pDesktopCtl);
                pDesktopCtl.MouseButtonDown += new WND_MSBaseCtl.MouseButtonDownHandler(OnDesktopMouseButtonDown);
                pDesktopCtl.LayoutRequest += new WND_MSDesktopCtl.LayoutRequestHandler(OnLayoutRequest);
                nLeft = nLeft + nWidth + DESKTOP_MARGIN;
                pDesktopCtl.Show();
            }

            // Closes the table selectors when the hosting form loses activation; only a Form
            // parent is hooked.
            if (this.Parent is Form)
            {
                Form pForm = (Form)this.Parent;
                pForm.Deactivate += new EventHandler(OnParentDeactivate);
            }
            this.ResumeLayout();
            Wnd_Win32NativeServices.LockWindowUpdate(System.IntPtr.Zero);
            Infra.PerfLog.Log("PMUI", -1, "Mini Monitors===>Main::init_ui");
        }
        public override void UIFactorChanged(float nFontSize, string sName, UPLib.MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
        {
            // A full rebuild is needed because the top offset and left inset both depend on the UI
            // factor.
            init_ui();
        }
        void OnLayoutRequest(Object sender, LayoutRequest pRequest)
		{
            // Desktop layout requests are handled by the root model, not by this control.
            m_pModel.UserLayoutRequest(pRequest);
		}
        void OnDesktopMouseButtonDown(object sender, MouseEventArgs e)
        {
             close_desktop_table_selector();
        }
        /// <summary>
        /// Closes the table selector on every desktop control in Controls, leaving other controls
        /// untouched.
        /// </summary>
        private void close_desktop_table_selector()
        {
            for (int nIndex = 0; nIndex < this.Controls.Count; nIndex++)
            {
                if (this.Controls[nIndex] is WND_MSDesktopCtl)
                {
                    WND_MSDesktopCtl pCtl = (WND_MSDesktopCtl)this.Controls[nIndex];
                    pCtl.CloseTableSelector();
                }
            }
        }
        /// <summary>
        /// Shows the strip BORDER_LINE_WIDTH pixels wide at the given left position and the full
        /// control height.
        /// </summary>
        private void set_desktop_border_line(int nLeft)
        {
            m_pnlMultiDesktopBorderLine.Size = new Size(BORDER_LINE_WIDTH, Height);
            m_pnlMultiDesktopBorderLine.Left = nLeft;
            m_pnlMultiDesktopBorderLine.Visible = true;
            this.Controls.Add(m_pnlMultiDesktopBorderLine);
        }
		void OnParentDeactivate(object sender, EventArgs e)
		{
            close_desktop_table_selector();
		}

        private void WND_MSMainCtl_MouseDown(object sender, MouseEventArgs e)
        {
            close_desktop_table_selector();
        }

        private void WND_MSMainCtl_MouseLeave(object sender, EventArgs e)
        {
            close_desktop_table_selector();
        }

		/// <summary>
		/// Only the designer container is disposed here; desktop controls are disposed by
		/// remove_all_controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// The designer size set here is overwritten by the constructor's MS_WIDTH x MS_HEIGHT.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// WND_MSMainCtl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(201)), ((System.Byte)(211)), ((System.Byte)(224)));
			this.Name = "WND_MSMainCtl";
			this.Size = new System.Drawing.Size(696, 356);
			this.MouseLeave += new System.EventHandler(this.WND_MSMainCtl_MouseLeave);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WND_MSMainCtl_MouseDown);
			this.ResumeLayout(false);
			this.PerformLayout();		}
		#endregion
    }
}
