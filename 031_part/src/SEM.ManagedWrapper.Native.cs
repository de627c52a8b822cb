using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native functions and start-up state that SEM.ManagedWrapper's Module1 uses; they lived in
/// the absent native half and the C++/CLI runtime. The start-up follows the runtime's order
/// (default-domain set-up, then registration for unload); the STL helpers of the native study
/// records do no work here, as no managed job runs through them.
/// </summary>
internal partial class Module1
{
    // Start-up state of the C++/CLI runtime.
    internal static int nb;                      // app domains initialised
    internal static bool na;                     // default domain initialised
    internal static bool ng;                     // native start-up done for this domain
    internal static bool nd;                     // the CRT must be shut down on exit
    internal static bool my;                     // process-wide set-up done
    internal static unsafe delegate*<void>* ns;  // per-process exit list (encoded)
    internal static unsafe delegate*<void>* nw;
    internal static ulong nt;
    internal static uint __scrt_native_dllmain_reason = uint.MaxValue;
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;

    /// <summary>The module's initialisation: the default domain first, then the unload hook.</summary>
    [System.Security.SecurityCriticalAttribute()]
    internal unsafe static void wo(b.LanguageSupport* t)
    {
        if (AppDomain.CurrentDomain.IsDefaultAppDomain())
        {
            wj(t);
        }
        nc = 1;
        wn(t);
    }

    internal static void wa()
    {
        na = true;
    }

    internal unsafe static void wr()
    {
        wq(null);
    }

    internal static void _exit_callback()
    {
    }

    internal static void _app_exit_callback()
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool vw()
    {
        return na;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool vx()
    {
        return ng;
    }

    // The process-wide lock object kept through a GCHandle in nu (see xb, xc, xg).
    internal unsafe static void xd(object value)
    {
        nu = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
    }

    internal unsafe static object xe()
    {
        if (nu == null)
        {
            return null;
        }
        return GCHandle.FromIntPtr(new IntPtr(nu)).Target;
    }

    internal unsafe static void xf()
    {
        if (nu != null)
        {
            GCHandle.FromIntPtr(new IntPtr(nu)).Free();
            nu = null;
        }
    }

    internal static void of()
    {
        throw new OverflowException("vector<T> too long");
    }

    internal unsafe static void* pr(ulong size)
    {
        return Marshal.AllocHGlobal(new IntPtr((long)size)).ToPointer();
    }

    // STL helpers of the native study records (vector copy, tidy, destroy, string compare).
    internal unsafe static void ta(std.aw* t, std.aw* _Right)
    {
    }

    internal unsafe static void tb(std.aw* t)
    {
    }

    internal unsafe static void tg(std.aw* t, std.aw* _Right, std.aw._Copy_tag tag)
    {
    }

    internal unsafe static void te(std.bc* al, std.bd* t)
    {
    }

    internal unsafe static void tn(std.bh* t)
    {
    }

    internal unsafe static int tx(std.v* _Left, std.v* _Right)
    {
        return 0;
    }
}
