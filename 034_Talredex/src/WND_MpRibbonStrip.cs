/*
 * Ribbon strip subclass that only stores a monitor resolution. SetResolutionDependantProperties
 * just assigns it through Resolution.
 */
using DevComponents.DotNetBar;

namespace Talredex
{
    public class WND_MpRibbonStrip : DevComponents.DotNetBar.RibbonStrip
        {
        /// <summary>
        /// Holds the enum default until assigned.
        /// </summary>
        protected UPLib.MONITOR_RESOLUTION m_resolution;
        public WND_MpRibbonStrip()
            {

            }
        public void SetResolutionDependantProperties(UPLib.MONITOR_RESOLUTION eRes)
            {
            Resolution = eRes;
            }
        public UPLib.MONITOR_RESOLUTION Resolution
            {
            get
                {
                return m_resolution;
                }
            set
                {
                m_resolution = value;
                }
            }
        }
}
