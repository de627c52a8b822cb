/*
 * Exposes one shared InstallDictation through Instance, and Install() runs the Install overload
 * with false.
 */
using System.Runtime.InteropServices;

using Infra;

namespace Infra
{
    public partial class InstallDictation
    {
        private InstallDictation()
        { }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Install()
        {
            bool bIsInstalled = this.Install(false);
            return bIsInstalled;
        }

    	public readonly static InstallDictation Instance = new InstallDictation();
    }
}
