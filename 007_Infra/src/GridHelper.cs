namespace Infra
{
    /// <summary>
    /// InitGridHelper runs its setup only once per session.
    /// </summary>
    public class     GridHelper
    {

        static bool m_bInitialized = false;

       
        public static void InitGridHelper()
        {
            if (m_bInitialized == true)
                return;

            Module1.GetStateCode();
            Module1.ResetState2();
            m_bInitialized = true;
        }
    }
}
