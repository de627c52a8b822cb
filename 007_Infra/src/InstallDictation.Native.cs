using System.Runtime.InteropServices;

namespace Infra
{
    public partial class InstallDictation
    {
        /// <summary>
        /// Installs the native dictation components; this build has none, so nothing is installed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Install(bool bSilent)
        {
            return false;
        }
    }
}
