using System;
using System.Windows.Forms;
using UPLib;
using Infra;

namespace Talredex
{
    public class WND_BaseMultiMon : WND_BaseForm
    {
        private const int WM_QUERYENDSESSION = 0x11;

        public WND_MultiMon m_WndMultiMon;

        /// <summary>
        /// This constructor creates no WND_MultiMon. Resolution changes are not tracked,
        /// Uninitialize does nothing, and every message except WM_QUERYENDSESSION goes to the base
        /// form.
        /// </summary>
        public WND_BaseMultiMon()
        {
            InitEvents();
        }
        public WND_BaseMultiMon(bool bActivate)
        {
            m_WndMultiMon = new WND_MultiMon(this, bActivate);
            InitEvents();
        }
        private void InitEvents()
        {
            Move += new System.EventHandler(WND_BaseMultiMon_Move);
            if (m_WndMultiMon != null)
                m_WndMultiMon.ResolutionChanged += new WND_MultiMon.ResolutionChangedHandler(m_WndMultiMon_ResolutionChanged);
        }

        void m_WndMultiMon_ResolutionChanged()
        {
            m_pMyAppearanceProperties.CheckFactorChange(this);
        }

        void WND_BaseMultiMon_Move(object sender, System.EventArgs e)
        {
           // The owner frame is re-chosen only when there is more than one desktop. The probe
           // point is the client area's left edge. For example, Width 1016 and ClientSize.Width
           // 1000 give nDelta 8. A maximized form uses its horizontal centre instead.
           if(m_pUI.DesktopsNum>1)
           {
               int nDelta = (Width - ClientSize.Width)/2;
               int nLeft = Left +nDelta;
               if (WindowState == FormWindowState.Maximized)
               {
                  nLeft = Left + Width/2;
               }
               int nNewHWND = m_pUI.HFrameFromLongitude(nLeft);
                Log.Debug((PackageID)4790000, "HWND=" + nNewHWND + " Left=" + nLeft);
                // -8 is GWL_HWNDPARENT, so this makes the frame under nLeft the owner of this
                // window.
                Wnd_Win32NativeServices.SetWindowLong(Handle,  /* WindowLong.GWL_HWNDPARENT*/ -8, nNewHWND);
           }
        }
        private System.Drawing.Size m_designedClientSize = System.Drawing.Size.Empty;

        /// <summary>
        /// Which corner or side of the form the multi-monitor location gives: with Bottom|Right the
        /// location is the form's bottom-right corner; None centres the form on it.
        /// </summary>
        public AnchorStyles AnchoredPosition { get; set; } = AnchorStyles.Top | AnchorStyles.Left;

        /// <summary>
        /// Sizes the form to its designed client size times the factor (1.0 gives the designed size).
        /// </summary>
        public void ResizeByFactor(double nFactor)
        {
            if (m_designedClientSize.IsEmpty)
                m_designedClientSize = ClientSize;
            if (nFactor <= 0 || double.IsInfinity(nFactor) || double.IsNaN(nFactor))
                return;
            ClientSize = new System.Drawing.Size((int)(m_designedClientSize.Width * nFactor), (int)(m_designedClientSize.Height * nFactor));
        }

        /// <summary>
        /// Places the form on the given monitor, clipping area and position; the form's multi-monitor
        /// helper is created here when the constructor made none.
        /// </summary>
        public void SetFormPosition(UILib.UI_SpecialMonitors eMonitor, AWINLib.AWIN_ClippingType eClippingType, UILib.UI_Position ePosition)
        {
            if (m_WndMultiMon == null)
            {
                m_WndMultiMon = new WND_MultiMon(this, true);
                m_WndMultiMon.ResolutionChanged += new WND_MultiMon.ResolutionChangedHandler(m_WndMultiMon_ResolutionChanged);
            }
            m_WndMultiMon.Monitor = eMonitor;
            m_WndMultiMon.ClippingType = eClippingType;
            m_WndMultiMon.UIPosition = ePosition;
        }

        public override void Uninitialize()
        {
           if( m_WndMultiMon != null)
              m_WndMultiMon.Uninitialize();
        }
        protected override void WndProc(ref Message m)
        {
            // Answering 1 agrees to end the session. The message then goes no further.
            if (m.Msg == WM_QUERYENDSESSION)
            {
                m.Result = new IntPtr(1);        
                return;
            }

            // We don't handle this message, go on with it        
            if (m_WndMultiMon == null || !m_WndMultiMon.WndProc(ref m))
                base.WndProc(ref m);
        }
 
    }
}
