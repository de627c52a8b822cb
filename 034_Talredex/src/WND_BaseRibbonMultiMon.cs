/*
 * Ribbon form that can own a multi-monitor helper, which sees each window message first. The
 * parameterless constructor creates no helper, so the form then handles messages as a plain ribbon
 * form and Uninitialize does nothing.
 */
using System.Windows.Forms;

namespace Talredex
{
    public class WND_BaseRibbonMultiMon : WND_RibbonBaseForm
    {
        public WND_MultiMon m_WndMultiMon;

        public WND_BaseRibbonMultiMon()
        {
        }

        public WND_BaseRibbonMultiMon(bool bActivate)
        {
           m_WndMultiMon = new WND_MultiMon(this,bActivate);
        }

        public virtual void Uninitialize()
        {
           if( m_WndMultiMon != null)
              m_WndMultiMon.Uninitialize();
        }

        /// <summary>
        /// The base form sees a message only when there is no helper or when the helper's WndProc
        /// returns false.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // We don't handle this message, go on with it        
            if (m_WndMultiMon == null || !m_WndMultiMon.WndProc(ref m))
                base.WndProc(ref m);
        }
    }
}
