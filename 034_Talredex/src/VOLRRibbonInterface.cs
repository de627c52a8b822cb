/*
 * Passes its user control to the AERibbonInterface base constructor and adds nothing else.
 */
namespace Talredex
{
    public class VOLRRibbonInterface : AERibbonInterface
    {

        #region construction
        public VOLRRibbonInterface(WND_UserControl volrUserControl) : base(volrUserControl)
        {
        }
        #endregion // construction

    }
}
