// Stand-in for the viewer's UTLLib type library: UTL_IntegrationHelperM, which tells whether the
// viewer runs under the session manager (SEM) and which product it runs as. No session manager
// runs here, so IsUsingSEM answers false.
namespace UTLLib
{
    public class UTL_IntegrationHelperM
    {
        public bool IsUsingSEM()
        {
            return false;
        }

        /// <summary>The product the session manager started; none here, so empty.</summary>
        public string GetProduct()
        {
            return string.Empty;
        }
    }
}
