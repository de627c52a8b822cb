/*
 * Passes the user control straight to the AERibbonInterface base constructor and adds nothing
 * else.
 */
namespace Talredex
{
    public class SNRibbonInterface : AERibbonInterface
    {
        public SNRibbonInterface(WND_UserControl snUserControl) : base (snUserControl) { }
    }
}
