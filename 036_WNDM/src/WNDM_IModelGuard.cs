/*
 * Declares a visibility check returning a bool marshalled as one byte.
 */
using System.Runtime.InteropServices;

namespace WNDM
{
    public interface WNDM_IModelGuard
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetVisible(object[] parameters);

    }
}
