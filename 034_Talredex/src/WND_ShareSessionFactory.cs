namespace Talredex
{
    /**
    Factory of ShareSession Forms.
    If Feature_Flag in this Factory will be toggled, the appropriate UI will be loaded from this Factory.
    The Factory will return a Winform instance that implements "WND_IShareSessionFrmBase" interface.
    Base Ui code:
        Use WND_IShareSessionFrmBase object from Factory.
        bShareSessionUi = WND_ShareSessionFactory.GetShareSessionForm();
        bShareSessionUi.Show();
    */
    public class WND_ShareSessionFactory
    {
        /// <summary>
        /// Always returns a WND_ShareDesktopDialog. The caller only sees the
        /// WND_IShareSessionFrmBase interface.
        /// </summary>
        public static WND_IShareSessionFrmBase GetShareSessionForm()
        {
            return new WND_ShareDesktopDialog();
        }
    }
}
