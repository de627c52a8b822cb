using UPLib;
using AWINLib;

namespace Talredex
{
    /// <summary>
    /// This interface was created because there is a need for the main ribbon in the panel mode when changing main ribbon
    /// to panel ribbon, to call "get_flags" of the main ribbon. The main ribbon interface has this function while the panel interface
    /// does not have it. we decided to create this interface for the main ribbon(WND_MpDoubleRibbonControl) and not change the common ribbon WND_MpRibbonControl.
    /// </summary>
    public interface IRibbonContainer
    {
        /// <summary>
        /// Lets a container expose its panel ribbon for use in panel mode.
        /// </summary>
        WND_MpRibbonControl GetPanelRibbonControl();
        /// <summary>
        /// Height of the ribbon when collapsed.
        /// </summary>
        int GetCollapsedHeight();
    }

}
