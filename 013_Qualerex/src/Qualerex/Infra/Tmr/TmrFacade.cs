/*
 * Exposes one static switch that forwards a bool to Module1.jd; the private constructor prevents
 * instances from being created.
 */
namespace Qualerex.Infra.Tmr
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public class TmrFacade
    {
        private TmrFacade()
        {
        }

        public static void UseZentevikFolder([MarshalAs(UnmanagedType.U1)] bool useZentevik)
        {
            Module1.jd(useZentevik);
        }
    }
}
