/*
 * A panel window variant that, after the base setup, removes the status bar, puts the content view
 * at the front of the control order and slots a top-docked ribbon just behind it. Ribbons can also
 * be attached later, and they are disposed when detached.
 */
using UILib;
using System.Windows.Forms;
using System.Collections.Generic;
using Basic.Wrappers;

namespace Talredex
{
    public class Wnd_QMVPanelWnd : Wnd_PanelWnd
    {


        public Wnd_QMVPanelWnd()
        {
        }

        ~Wnd_QMVPanelWnd()
        {
        }

        public override void Init(long eRes, long eGCType)
        {
            this.Text = "Wnd_QMVPanelWnd";
            base.Init(eRes, eGCType);
            // Called only after base.Init, because it resizes m_contentView instead of creating
            // it.
            InitializeComponent();
            this.SuspendLayout();
            this.Controls.SetChildIndex(m_contentView, 0);
            this.Controls.Remove(m_statusBar);
            if (m_bNeedsToCreateRibbon)
            {
                m_RibbonContainer.Dock = DockStyle.Top;
                this.Controls.Add(m_RibbonContainer);
                this.Controls.SetChildIndex(m_RibbonContainer, 1);
            }
            this.ResumeLayout(false);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            m_contentView.AutoSize = false;
            m_contentView.CausesValidation = false;
            m_contentView.Size = new System.Drawing.Size(702, 362);

            this.AutoScaleMode = AutoScaleMode.None;
            this.CausesValidation = false;
            this.Name = "Wnd_QMVPanelWnd";
            this.Size = new System.Drawing.Size(179, 189);

            this.ResumeLayout(false);
        }

        public override void AttachRibbon(WND_UserControl ribbon)
        {
            m_RibbonContainer = ribbon;
            m_RibbonContainer.Dock = DockStyle.Top;
            this.Controls.Add(m_RibbonContainer);
            this.Controls.SetChildIndex(m_RibbonContainer, 1);

            Ribbon.BarModel = m_barModel;
        }

        public override void DettachRibbon()
        {
            // The ribbon is captured before base.DettachRibbon runs so it can still be disposed
            // afterwards. When there is no ribbon, nothing is disposed.
            WND_UserControl to_dispose = Ribbon;
            base.DettachRibbon();

            if (to_dispose != null)
                to_dispose.Dispose();
        }

    }
}
