namespace REPSTOR
{
    public partial class Procedure
    {
        /// <summary>True when the study's site is reached over a slow network (its tag TAMAR_SLOW_NETWORK is "1").</summary>
        public bool IsSlowNetwork
        {
            get { return m_IODMsg.GetTag("TAMAR_SLOW_NETWORK") == "1"; }
        }
    }
}
