internal partial class Module1
{
    /// <summary>
    /// Every static here is marked FixedAddressValueType, so the runtime keeps each one at a single
    /// address for the life of the app domain, and native code can hold a pointer to it. ws uses mt
    /// as a one-shot gate: Interlocked.Exchange sets it to 1, and only the caller that saw 0 runs
    /// the shutdown steps. wc puts it back to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()] internal static int mt;
    /// <summary>
    /// Within the code here, mv, mx, nf and nh are only ever reset to the zero value of b.Progress,
    /// by wf, wh, we and wg.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()] internal static b.Progress mv;
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()] internal static b.Progress mx;
    /// <summary>
    /// ws does nothing while nc is 0, so nc must be nonzero before the unload handler can do any
    /// work. wb sets it back to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()] internal static int nc;
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()] internal static bool ne;
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()] internal static b.Progress nf;
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()] internal static b.Progress nh;
    /// <summary>
    /// _initatexit_app_domain fills this field together with __onexitbegin_app_domain and
    /// __exit_list_size_app_domain. Begin and end start out equal, both holding the
    /// EncodePointer-encoded address of a fresh block, so the list starts empty with room for 32
    /// entries.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()] internal static unsafe delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// xb returns null while this pointer is null, and otherwise turns it back into a GCHandle. xc
    /// sets it to null before it calls xd.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()] internal static unsafe void* nu;
    /// <summary>
    /// xh and xi keep this as a use count. xh restarts it at 0 when xg reports nothing present and
    /// then adds one. xi subtracts one and calls xf when the count reaches 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()] internal static int nv;
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()] internal static ulong __exit_list_size_app_domain;
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute()] internal static unsafe delegate*<void>* __onexitbegin_app_domain;
    /// <summary>
    /// Windows pairs this with EncodePointer. A value produced by EncodePointer must go back
    /// through DecodePointer in the same process before it can be dereferenced, so the exit-list
    /// fields set below cannot be used as raw addresses.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    [System.Security.SecurityCritical()]
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    public extern unsafe static void* DecodePointer(void* _Ptr);
    /// <summary>
    /// _initatexit_m and _initatexit_app_domain use this to store the address of their HGlobal
    /// block in encoded form.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [System.Security.SecurityCriticalAttribute()]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    public extern unsafe static void* EncodePointer(void* _Ptr);
    /// <summary>
    /// This is the Win32 conversion from UTF-16 text to a multibyte code page, and it returns 0 on
    /// failure. Because SetLastError is set, the runtime keeps the Windows error code, which
    /// Marshal.GetLastWin32Error can read after a failed call.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static void* xn(ulong p0);
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static void xo(void* p0);
    [System.Runtime.InteropServices.DllImportAttribute("msvcp140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static void xp(sbyte* p0);
    /// <summary>
    /// This UCRT routine reports an invalid parameter and does not return to its caller.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("ucrtbase.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern static void _invalid_parameter_noinfo_noreturn();
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static void* @new(ulong p0);
    /// <summary>
    /// Raises the C++ exception object p0, described by the throw information p1. Control does not
    /// come back through a normal return.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("VCRUNTIME140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static void _CxxThrowException(void* p0, _s__ThrowInfo* p1);
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static void xo(void* p0, ulong p1);
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static void delete(void* p0, ulong p1);
    [System.Runtime.InteropServices.DllImportAttribute("VCRUNTIME140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static void __std_exception_destroy(__std_exception_data* p0);
    [System.Runtime.InteropServices.DllImportAttribute("VCRUNTIME140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);
    /// <summary>
    /// This is the standard C memmove. It copies p2 bytes from p1 to p0, gives a correct result
    /// even when the two ranges overlap, and returns p0.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("VCRUNTIME140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static void* memmove(void* p0, void* p1, ulong p2);
    [System.Runtime.InteropServices.DllImportAttribute("VCRUNTIME140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static void __CxxUnregisterExceptionObject(void* p0, int p1);
    [System.Runtime.InteropServices.DllImportAttribute("VCRUNTIME140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern static int __CxxQueryExceptionSize();
    [System.Runtime.InteropServices.DllImportAttribute("VCRUNTIME140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static int __CxxDetectRethrow(void* p0);
    [System.Runtime.InteropServices.DllImportAttribute("VCRUNTIME140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static int __CxxRegisterExceptionObject(void* p0, void* p1);
    [System.Runtime.InteropServices.DllImportAttribute("VCRUNTIME140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);
    [System.Runtime.InteropServices.DllImportAttribute("msvcp140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static std.u* xq(std.u* p0, int p1);
    [System.Runtime.InteropServices.DllImportAttribute("msvcp140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static std.u* xq(std.u* p0, PACS.SessionManager.Common.Types.WorkflowOperationType p1);
    [System.Runtime.InteropServices.DllImportAttribute("UTL.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static char* xr(UTL_WorkflowSessionParams* p0);
    [System.Runtime.InteropServices.DllImportAttribute("UTL.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static char* xs(UTL_WorkflowSessionParams* p0);
    [System.Runtime.InteropServices.DllImportAttribute("UTL.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static char* xt(UTL_WorkflowSessionParams* p0);
    [System.Runtime.InteropServices.DllImportAttribute("VCRUNTIME140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);
    [System.Runtime.InteropServices.DllImportAttribute("VCRUNTIME140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static void** __current_exception_context();
    /// <summary>
    /// This UCRT routine ends the process; it does not return.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("ucrtbase.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern static void terminate();
    [System.Runtime.InteropServices.DllImportAttribute("VCRUNTIME140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static void** __current_exception();
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern unsafe static void* _getFiberPtrId();
    /// <summary>
    /// UCRT _cexit runs the exit-time cleanup without ending the process. wq is the caller that
    /// uses it.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("ucrtbase.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern static void _cexit();
    /// <summary>
    /// Win32 Sleep suspends the calling thread for p0 milliseconds.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern static void Sleep(uint p0);
    /// <summary>
    /// Ends the process abnormally, without returning.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("ucrtbase.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern static void abort();
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal extern static void __security_init_cookie();
    /// <summary>
    /// Reads the first 8 bytes at t as a GCHandle value and returns that handle's target cast to
    /// IBaseMessage. If those bytes are zero, as they are after rw, the conversion to GCHandle
    /// throws InvalidOperationException. A target of another type makes the cast throw
    /// InvalidCastException. The other getters in this class (re, ri, rm, rn, uf, vf, wx) follow
    /// the same steps with their own slot and result types.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    internal unsafe static PACS.SessionManager.ApplicationMessages.IBaseMessage ov(x* t)
    {
        // The 8-byte read matches what rx writes: the handle's value stored as a long in the first
        // 8 bytes of the x block.
        System.IntPtr VarHandle = new System.IntPtr(*(long*)t);
        var iToken = (System.Runtime.InteropServices.GCHandle)(VarHandle);
        return (PACS.SessionManager.ApplicationMessages.IBaseMessage)iToken.Target;
    }
    /// <summary>
    /// Reads the 8-byte value stored at t, reinterprets it as a pointer and passes it to xo. The
    /// memory at t itself is left unchanged.
    /// </summary>
    internal unsafe static void ow(msclr.interop.details.y* t)
    {
        xo((void*)(*((long*)(t))));
    }
    internal unsafe static void pa(std.z* t)
    {
    }
    internal unsafe static void pb(std.aa* t)
    {
    }
    internal unsafe static void pf(std.ab._Bxty* t)
    {
    }
    internal unsafe static void pj(std.ac._Bxty* t)
    {
    }
    /// <summary>
    /// Ignores t and returns 9223372036854775807, which is long.MaxValue.
    /// </summary>
    internal unsafe static ulong pk(std.u* t)
    {
        return 9223372036854775807UL;
    }
    /// <summary>
    /// Ignores t and returns 9223372036854775806, one less than long.MaxValue.
    /// </summary>
    internal unsafe static ulong pn(std.v* t)
    {
        return 9223372036854775806UL;
    }
    /// <summary>
    /// Returns uninitialized storage for _Count 16-bit chars. of is called first when _Count is
    /// above long.MaxValue, which is the largest count whose doubled byte size still fits in a
    /// ulong.
    /// </summary>
    internal unsafe static char* pp(std.ad* t, ulong _Count)
    {
        if (9223372036854775807UL < _Count)
        {
            of();
        }
        unchecked
        {
            // The byte size is _Count times 2. For example, _Count 3 gives 6 bytes, which @new
            // serves. _Count 2048 gives exactly 4096 bytes and goes to pr, because the cutoff is
            // inclusive.
            var size = (_Count * 2);
            void* ptr;
            if (size >= 4096UL)
            {
                ptr = pr(size);
            }
            else
            {
                if (size != 0UL)
                {
                    ptr = @new(size);
                }
                else
                {
                    // A zero count returns a null pointer and allocates nothing, so callers must
                    // accept null for an empty request.
                    ptr = null;
                }
            }
            return (char*)ptr;
        }
    }
    /// <summary>
    /// Works the same way as ov, returning the slot's target as CommandLaunchDataArgs.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    internal unsafe static PACS.SessionManager.Common.DataArgs.CommandLaunchDataArgs re(aq* t)
    {
        System.IntPtr VarHandle = new System.IntPtr(*(long*)t);
        var iToken = (System.Runtime.InteropServices.GCHandle)(VarHandle);
        return (PACS.SessionManager.Common.DataArgs.CommandLaunchDataArgs)iToken.Target;
    }
    /// <summary>
    /// Replaces the target of the handle already stored at VarHandle with t. The handle and the 8
    /// stored bytes stay the same, so the slot must already hold a live handle from rh. The same
    /// pointer comes back so calls can be chained.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal unsafe static aq* rf(aq* VarHandle, PACS.SessionManager.Common.DataArgs.CommandLaunchDataArgs t)
    {
        System.IntPtr VarHandle01 = new System.IntPtr(*(long*)VarHandle);
        var iToken1 = (System.Runtime.InteropServices.GCHandle)(VarHandle01);
        iToken1.Target = t;
        return VarHandle;
    }
    /// <summary>
    /// Frees the handle and then writes zero into the slot. After that, re or rg on the same slot
    /// fails with InvalidOperationException, because the zero cannot be converted back to a
    /// GCHandle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal unsafe static void rg(aq* t)
    {
        System.IntPtr VarHandle = new System.IntPtr(*(long*)t);
        var iToken = (System.Runtime.InteropServices.GCHandle)(VarHandle);
        iToken.Free();
        *((long*)(t)) = 0L;
    }
    /// <summary>
    /// GCHandle.Alloc(null) makes a Normal handle with no target, and its value overwrites whatever
    /// the slot held. The intended order is rh, then rf to set the target, re to read it, and rg to
    /// release it. The same holds for rl/rj/ri/rk, rq/ro/rm/rp, rx/rv/ov/rw, uh/ug/uf and
    /// xa/wy/wx/wz.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecuritySafeCriticalAttribute()]
    internal unsafe static aq* rh(aq* t)
    {
        System.IntPtr VarHandle = ((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null));
        *((long*)(t)) = (long)VarHandle.ToPointer();
        return t;
    }
    /// <summary>
    /// Works the same way as re, but for the ap slot and UrlLaunchDataArgs.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    internal unsafe static PACS.SessionManager.Common.DataArgs.UrlLaunchDataArgs ri(ap* t)
    {
        System.IntPtr VarHandle = new System.IntPtr(*(long*)t);
        var iToken = (System.Runtime.InteropServices.GCHandle)(VarHandle);
        return (PACS.SessionManager.Common.DataArgs.UrlLaunchDataArgs)iToken.Target;
    }
    /// <summary>
    /// Sets the target of the handle in the ap slot, which rl must have allocated.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal unsafe static ap* rj(ap* VarHandle, PACS.SessionManager.Common.DataArgs.UrlLaunchDataArgs t)
    {
        System.IntPtr VarHandle01 = new System.IntPtr(*(long*)VarHandle);
        var iToken1 = (System.Runtime.InteropServices.GCHandle)(VarHandle01);
        iToken1.Target = t;
        return VarHandle;
    }
    /// <summary>
    /// Releases the ap handle and zeroes the slot, following the same rule as rg.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal unsafe static void rk(ap* t)
    {
        System.IntPtr VarHandle = new System.IntPtr(*(long*)t);
        var iToken = (System.Runtime.InteropServices.GCHandle)(VarHandle);
        iToken.Free();
        *((long*)(t)) = 0L;
    }
    /// <summary>
    /// Allocates an empty handle for the ap slot, like rh.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecuritySafeCriticalAttribute()]
    internal unsafe static ap* rl(ap* t)
    {
        System.IntPtr VarHandle = ((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null));
        *((long*)(t)) = (long)VarHandle.ToPointer();
        return t;
    }
    /// <summary>
    /// rm and rn behave identically. Each reads the handle in the ao slot and casts its target to
    /// LaunchDataArgs.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    internal unsafe static PACS.SessionManager.Common.DataArgs.LaunchDataArgs rm(ao* t)
    {
        System.IntPtr VarHandle = new System.IntPtr(*(long*)t);
        var iToken = (System.Runtime.InteropServices.GCHandle)(VarHandle);
        return (PACS.SessionManager.Common.DataArgs.LaunchDataArgs)iToken.Target;
    }
    [System.Security.SecuritySafeCriticalAttribute()]
    internal unsafe static PACS.SessionManager.Common.DataArgs.LaunchDataArgs rn(ao* t)
    {
        System.IntPtr VarHandle = new System.IntPtr(*(long*)t);
        var iToken = (System.Runtime.InteropServices.GCHandle)(VarHandle);
        return (PACS.SessionManager.Common.DataArgs.LaunchDataArgs)iToken.Target;
    }
    /// <summary>
    /// Sets the target of the handle in the ao slot, which rq must have allocated.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal unsafe static ao* ro(ao* VarHandle, PACS.SessionManager.Common.DataArgs.LaunchDataArgs t)
    {
        System.IntPtr VarHandle01 = new System.IntPtr(*(long*)VarHandle);
        var iToken1 = (System.Runtime.InteropServices.GCHandle)(VarHandle01);
        iToken1.Target = t;
        return VarHandle;
    }
    /// <summary>
    /// Releases the ao handle and zeroes the slot. A second call, or a read afterwards, throws
    /// InvalidOperationException.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal unsafe static void rp(ao* t)
    {
        System.IntPtr VarHandle = new System.IntPtr(*(long*)t);
        var iToken = (System.Runtime.InteropServices.GCHandle)(VarHandle);
        iToken.Free();
        *((long*)(t)) = 0L;
    }
    /// <summary>
    /// Allocates an empty handle for the ao slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecuritySafeCriticalAttribute()]
    internal unsafe static ao* rq(ao* t)
    {
        System.IntPtr VarHandle = ((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null));
        *((long*)(t)) = (long)VarHandle.ToPointer();
        return t;
    }
    /// <summary>
    /// Sets the IBaseMessage target that ov later reads from the same x slot.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal unsafe static x* rv(x* VarHandle, PACS.SessionManager.ApplicationMessages.IBaseMessage t)
    {
        System.IntPtr VarHandle01 = new System.IntPtr(*(long*)VarHandle);
        var iToken1 = (System.Runtime.InteropServices.GCHandle)(VarHandle01);
        iToken1.Target = t;
        return VarHandle;
    }
    /// <summary>
    /// Frees the x handle and zeroes its slot, so ov on that slot then throws instead of returning
    /// a message.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal unsafe static void rw(x* t)
    {
        System.IntPtr VarHandle = new System.IntPtr(*(long*)t);
        var iToken = (System.Runtime.InteropServices.GCHandle)(VarHandle);
        iToken.Free();
        *((long*)(t)) = 0L;
    }
    /// <summary>
    /// Allocates an empty Normal handle for the x slot, which rv then fills.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal unsafe static x* rx(x* t)
    {
        System.IntPtr VarHandle = ((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null));
        *((long*)(t)) = (long)VarHandle.ToPointer();
        return t;
    }
    /// <summary>
    /// Passes the same address to te twice, once as std.bc and once as std.bd. The casts change
    /// only the pointer type, not the address.
    /// </summary>
    internal unsafe static void sm(PACS.SessionManager.ManagedWrapper.StudyExtraDataWrapper* t)
    {
        te(((std.bc*)(t)), ((std.bd*)(t)));
    }
    /// <summary>
    /// Copies _Right into t through sy, which does nothing when both pointers refer to the same
    /// wrapper.
    /// </summary>
    internal unsafe static PACS.SessionManager.ManagedWrapper.StudyExtraDataWrapper* sn(PACS.SessionManager.ManagedWrapper.StudyExtraDataWrapper* t, PACS.SessionManager.ManagedWrapper.StudyExtraDataWrapper* @_Right)
    {
        sy(((std.aw*)(t)), ((std.aw*)(@_Right)));
        return t;
    }
    /// <summary>
    /// When t and _Right differ, tb runs on t and then ta takes data from _Right. Self-assignment
    /// returns t untouched.
    /// </summary>
    internal unsafe static PACS.SessionManager.ManagedWrapper.StudyExtraDataWrapper* abl(PACS.SessionManager.ManagedWrapper.StudyExtraDataWrapper* t, PACS.SessionManager.ManagedWrapper.StudyExtraDataWrapper* @_Right)
    {
        if ((System.IntPtr)t != (System.IntPtr)@_Right)
        {
            tb(((std.aw*)(t)));
            ta(((std.aw*)(t)), ((std.aw*)(@_Right)));
        }
        return t;
    }
    /// <summary>
    /// A plain reinterpretation of the pointer: the same address comes back typed as std.bd.
    /// </summary>
    internal unsafe static std.bd* sx(std.aw* t)
    {
        return (std.bd*)t;
    }
    /// <summary>
    /// The identity check matters because tb runs on the destination before anything is read from
    /// _Right. In a self-assignment those would be the same storage, so the step is skipped.
    /// </summary>
    internal unsafe static std.aw* sy(std.aw* t, std.aw* @_Right)
    {
        if ((System.IntPtr)t != (System.IntPtr)@_Right)
        {
            tb(t);
            std.aw._Copy_tag _Copy_resource;
            tg(t, @_Right, _Copy_resource);
        }
        return t;
    }
    internal unsafe static std.bb* tl(std.bd* t, ulong _Count)
    {
        if (192153584101141162UL < _Count)
        {
            of();
        }
        unchecked
        {
            var size = (_Count * 96);
            void* ptr;
            if (size >= 4096UL)
            {
                ptr = pr(size);
            }
            else
            {
                if (size != 0UL)
                {
                    ptr = @new(size);
                }
                else
                {
                    ptr = null;
                }
            }
            return (std.bb*)ptr;
        }
    }
    /// <summary>
    /// Forwards t to tn with only its pointer type changed.
    /// </summary>
    internal unsafe static void tm(std.bi* t)
    {
        tn(((std.bh*)(t)));
    }
    /// <summary>
    /// Returns true exactly when tx returns a negative value: -1 gives true, while 0 or 1 give
    /// false. The U1 attribute makes the bool cross to native callers as a single byte.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool tw(std.v* _Left, std.v* @_Right)
    {
        return ((0 > tx(_Left, @_Right)) ? ((byte)(1)) : ((byte)(0))) != ((byte)(0));
    }
    /// <summary>
    /// Reads the handle in the bm slot and casts its target to LinkStudiesData. vf below does the
    /// same.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    internal unsafe static PACS.SessionManager.ApplicationMessages.LinkStudiesData uf(bm* t)
    {
        System.IntPtr VarHandle = new System.IntPtr(*(long*)t);
        var iToken = (System.Runtime.InteropServices.GCHandle)(VarHandle);
        return (PACS.SessionManager.ApplicationMessages.LinkStudiesData)iToken.Target;
    }
    /// <summary>
    /// Sets the LinkStudiesData target of the handle that uh allocated in the bm slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal unsafe static bm* ug(bm* VarHandle, PACS.SessionManager.ApplicationMessages.LinkStudiesData t)
    {
        System.IntPtr VarHandle01 = new System.IntPtr(*(long*)VarHandle);
        var iToken1 = (System.Runtime.InteropServices.GCHandle)(VarHandle01);
        iToken1.Target = t;
        return VarHandle;
    }
    /// <summary>
    /// Allocates an empty Normal handle and writes its value into the bm slot, overwriting what was
    /// there.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal unsafe static bm* uh(bm* t)
    {
        System.IntPtr VarHandle = ((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null));
        *((long*)(t)) = (long)VarHandle.ToPointer();
        return t;
    }
    /// <summary>
    /// Does for StudyDataWrapper what sm does for StudyExtraDataWrapper: te gets the same address
    /// under two pointer types.
    /// </summary>
    internal unsafe static void un(PACS.SessionManager.ManagedWrapper.StudyDataWrapper* t)
    {
        te(((std.bc*)(t)), ((std.bd*)(t)));
    }
    /// <summary>
    /// Copies through sy, which skips the work when source and destination are the same object.
    /// </summary>
    internal unsafe static PACS.SessionManager.ManagedWrapper.StudyDataWrapper* uo(PACS.SessionManager.ManagedWrapper.StudyDataWrapper* t, PACS.SessionManager.ManagedWrapper.StudyDataWrapper* @_Right)
    {
        sy(((std.aw*)(t)), ((std.aw*)(@_Right)));
        return t;
    }
    /// <summary>
    /// Uses the same guarded tb-then-ta sequence as abl, applied to StudyDataWrapper.
    /// </summary>
    internal unsafe static PACS.SessionManager.ManagedWrapper.StudyDataWrapper* abp(PACS.SessionManager.ManagedWrapper.StudyDataWrapper* t, PACS.SessionManager.ManagedWrapper.StudyDataWrapper* @_Right)
    {
        if ((System.IntPtr)t != (System.IntPtr)@_Right)
        {
            tb(((std.aw*)(t)));
            ta(((std.aw*)(t)), ((std.aw*)(@_Right)));
        }
        return t;
    }
    /// <summary>
    /// Maps the native PS360 method to the message enum one-to-one by name. Any value not listed,
    /// including one outside the enum, maps to NONE rather than throwing.
    /// </summary>
    internal static PACS.SessionManager.ApplicationMessages.PS360MethodM tranform_method_enum(PACS.SessionManager.ManagedWrapper.PS360Method nativeEnum)
    {
        switch ( nativeEnum)
        {
        case PACS.SessionManager.ManagedWrapper.PS360Method.NONE:
            return PACS.SessionManager.ApplicationMessages.PS360MethodM.NONE;
        case PACS.SessionManager.ManagedWrapper.PS360Method.INIT:
            return PACS.SessionManager.ApplicationMessages.PS360MethodM.INIT;
        case PACS.SessionManager.ManagedWrapper.PS360Method.LOGON:
            return PACS.SessionManager.ApplicationMessages.PS360MethodM.LOGON;
        case PACS.SessionManager.ManagedWrapper.PS360Method.OPEN:
            return PACS.SessionManager.ApplicationMessages.PS360MethodM.OPEN;
        case PACS.SessionManager.ManagedWrapper.PS360Method.OPEN_MULTIPLE:
            return PACS.SessionManager.ApplicationMessages.PS360MethodM.OPEN_MULTIPLE;
        case PACS.SessionManager.ManagedWrapper.PS360Method.RAISE_REPORT_STATUS_CHANGED:
            return PACS.SessionManager.ApplicationMessages.PS360MethodM.RAISE_REPORT_STATUS_CHANGED;
        case PACS.SessionManager.ManagedWrapper.PS360Method.SAVE:
            return PACS.SessionManager.ApplicationMessages.PS360MethodM.SAVE;
        case PACS.SessionManager.ManagedWrapper.PS360Method.SIGN:
            return PACS.SessionManager.ApplicationMessages.PS360MethodM.SIGN;
        case PACS.SessionManager.ManagedWrapper.PS360Method.DISCARD:
            return PACS.SessionManager.ApplicationMessages.PS360MethodM.DISCARD;
        case PACS.SessionManager.ManagedWrapper.PS360Method.SHOW:
            return PACS.SessionManager.ApplicationMessages.PS360MethodM.SHOW;
        case PACS.SessionManager.ManagedWrapper.PS360Method.REPORT_WAS_OPENED_BY_PS360:
            return PACS.SessionManager.ApplicationMessages.PS360MethodM.REPORT_WAS_OPENED_BY_PS360;
        case PACS.SessionManager.ManagedWrapper.PS360Method.CLOSE_PS360:
            return PACS.SessionManager.ApplicationMessages.PS360MethodM.CLOSE_PS360;
        case PACS.SessionManager.ManagedWrapper.PS360Method.UPDATE_AUTO_SIGN_OP:
            return PACS.SessionManager.ApplicationMessages.PS360MethodM.UPDATE_AUTO_SIGN_OP;
        default:
            return PACS.SessionManager.ApplicationMessages.PS360MethodM.NONE;
        }
    }
    [System.Security.SecuritySafeCriticalAttribute()]
    internal unsafe static PACS.SessionManager.ApplicationMessages.LinkStudiesData vf(bm* t)
    {
        System.IntPtr VarHandle = new System.IntPtr(*(long*)t);
        var iToken = (System.Runtime.InteropServices.GCHandle)(VarHandle);
        return (PACS.SessionManager.ApplicationMessages.LinkStudiesData)iToken.Target;
    }
    /// <summary>
    /// Always throws. The ModuleLoadExceptionHandlerException carries both the first exception and
    /// the one raised while handling it, so neither is lost. wt relies on this when its cleanup
    /// fails.
    /// </summary>
    internal static void vp(System.Exception innerException, System.Exception nestedException)
    {
        throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail" +
                " to load.\n", innerException, nestedException);
    }
    /// <summary>
    /// Always throws ModuleLoadException with the given text, so code after a call to vq does not
    /// run.
    /// </summary>
    internal static void vq(System.String errorMessage)
    {
        throw new b.ModuleLoadException(errorMessage);
    }
    /// <summary>
    /// This overload also keeps the original exception as the inner exception. ww's catch uses it.
    /// </summary>
    internal static void vq(System.String errorMessage, System.Exception innerException)
    {
        throw new b.ModuleLoadException(errorMessage, innerException);
    }
    /// <summary>
    /// Adds handler to b.ModuleUninitializer. wn uses it to hook up ws.
    /// </summary>
    internal static void vr(System.EventHandler handler)
    {
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }
    /// <summary>
    /// Returns false when __scrt_native_dllmain_reason is 0 or 1, and true for any other value.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        switch (__scrt_native_dllmain_reason)
        {
            case 0:
            case 1:
                {
                    return false;
                }
        }
        return true;
    }
    /// <summary>
    /// Ignores cookie and always returns 0. Its only other action is GC.KeepAlive on a boxed
    /// int.MaxValue.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    internal unsafe static int vv(void* cookie)
    {
        System.GC.KeepAlive((object)(int.MaxValue));
        return 0;
    }
    [System.Security.SecuritySafeCriticalAttribute()]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool vy()
    {
        // Returns true when vw() holds and na is false, or when vx() holds, ng is false and the
        // native startup state is still uninitialized. The operators short-circuit: na is read
        // only if vw() returned true, and vx() is called only if the first group is false.
        return (((vw() && !na) || (vx() && !ng && __scrt_current_native_startup_state == __scrt_native_startup_state.__scrt_native_startup_uninitialized)) ? ((byte)(1)) : ((byte)(0))) != ((byte)(0));
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool vz()
    {
        return my;
    }
    /// <summary>
    /// wb through wh each put one fixed-address static back to zero or false. For example, wc
    /// reopens the mt gate that ws closes.
    /// </summary>
    internal static void wb()
    {
        nc = 0;
    }
    internal static void wc()
    {
        mt = 0;
    }
    internal static void wd()
    {
        ne = false;
    }
    internal static void we()
    {
        unchecked
        {
            // The unchecked cast of 0UL yields the zero value of b.Progress, whichever named
            // member, if any, has that value.
            nf = ((b.Progress)(0UL));
        }
    }
    internal static void wf()
    {
        unchecked
        {
            mv = ((b.Progress)(0UL));
        }
    }
    internal static void wg()
    {
        unchecked
        {
            nh = ((b.Progress)(0UL));
        }
    }
    internal static void wh()
    {
        unchecked
        {
            mx = ((b.Progress)(0UL));
        }
    }
    /// <summary>
    /// Stores the message in the string handle at t before calling wa. ww's catch reads that same
    /// handle through wx, so the text describes the last step that set it.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    internal unsafe static void wj(b.LanguageSupport* t)
    {
        wy(((bt*)(t)), "The C++ module failed to load while attempting to initialize the default appdomain." +
                "\n");
        wa();
    }
    /// <summary>
    /// Stores its own failure text in the same way, then registers ws through vr so that it runs on
    /// the unload events.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal unsafe static void wn(b.LanguageSupport* t)
    {
        wy(((bt*)(t)), "The C++ module failed to load during registration for the unload events." +
                "\n");
        vr((System.EventHandler)(ws));
    }
    /// <summary>
    /// Calls _app_exit_callback. Both ws and wt run it before they decide whether to call wr.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    internal static void wp()
    {
        _app_exit_callback();
    }
    /// <summary>
    /// Calls _exit_callback and clears na. Only when nd is set does it call _cexit, reset the
    /// native startup state to uninitialized and clear nd, so a second wq skips _cexit. It then
    /// clears ng and returns 0; cookie is not used.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    internal unsafe static int wq(void* cookie)
    {
        _exit_callback();
        na = false;
        if (nd)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_native_startup_uninitialized;
            nd = false;
        }
        ng = false;
        return 0;
    }
    /// <summary>
    /// Does work only while nc is nonzero, and at most once until wc reopens mt.
    /// Interlocked.Exchange lets only one of several concurrent callers through. That caller
    /// decrements nb and always runs wp, but runs wr only when the decrement reaches zero. For
    /// example, nb 2 becomes 1 with no wr, and nb 1 becomes 0 and triggers wr.
    /// </summary>
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Runtime.ConstrainedExecution.PrePrepareMethodAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static void ws(System.Object _, System.EventArgs __)
    {
        if (nc != 0 && System.Threading.Interlocked.Exchange(ref mt, 1) == 0)
        {
            var force_unload = (System.Threading.Interlocked.Decrement(ref nb) == 0);
            wp();
            if (force_unload)
            {
                wr();
            }
        }
    }
    /// <summary>
    /// Repeats ws's decrement, wp and conditional wr without the nc and mt checks. ww calls it from
    /// its catch to undo its own increment of nb. Any exception raised here goes to vp, which
    /// throws a ModuleLoadExceptionHandlerException holding both innerException and the new
    /// exception.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCriticalAttribute()]
    internal unsafe static void wt(b.LanguageSupport* t, System.Exception innerException)
    {
        try
        {
            var force_unload = (System.Threading.Interlocked.Decrement(ref nb) == 0);
            wp();
            if (force_unload)
            {
                wr();
            }
        }
        catch (System.Exception nestedException)
        {
            vp(innerException, nestedException);
        }
    }
    /// <summary>
    /// Sets up the string slot at t through xa, giving an empty Normal handle, and returns t. This
    /// must happen before wy, wx or wz touch the slot. wv releases it again through wz.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    internal unsafe static b.LanguageSupport* wu(b.LanguageSupport* t)
    {
        xa(((bt*)(t)));
        return t;
    }
    [System.Security.SecurityCriticalAttribute()]
    internal unsafe static void wv(b.LanguageSupport* t)
    {
        wz(((bt*)(t)));
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal unsafe static void ww(b.LanguageSupport* t)
    {
        // v2 records whether nb was actually incremented, so the catch undoes only an increment
        // that really happened.
        var v2 = false;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // The generic message goes in first, so that if wo fails before storing a more
            // specific one, the catch still has text to hand to ModuleLoadException through wx.
            wy(((bt*)(t)), "The C++ module failed to load." +
                    "\n");
            // The increment and the flag are set inside the finally of an empty try in a
            // constrained region. A finally block is not cut short by a thread abort, so nb and v2
            // always change together.
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                System.Threading.Interlocked.Increment(ref nb);
                v2 = true;
            }
            wo(t);
        }
        catch (System.Exception varException)
        {
            // If wt itself throws, its ModuleLoadExceptionHandlerException propagates and the vq
            // call below is never reached.
            if (v2)
            {
                wt(t, varException);
            }
            vq(wx(((bt*)(t))), varException);
        }
    }
    /// <summary>
    /// Returns the string most recently stored by wy in the bt slot. After wz has zeroed the slot,
    /// it throws InvalidOperationException.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    internal unsafe static System.String wx(bt* t)
    {
        System.IntPtr VarHandle = new System.IntPtr(*(long*)t);
        var iToken = (System.Runtime.InteropServices.GCHandle)(VarHandle);
        return (System.String)iToken.Target;
    }
    /// <summary>
    /// Replaces the string target of the bt handle; the handle value in the slot stays the same.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal unsafe static bt* wy(bt* VarHandle, System.String t)
    {
        System.IntPtr VarHandle01 = new System.IntPtr(*(long*)VarHandle);
        var iToken1 = (System.Runtime.InteropServices.GCHandle)(VarHandle01);
        iToken1.Target = t;
        return VarHandle;
    }
    /// <summary>
    /// Frees the bt handle and zeroes the slot. wv is its caller here.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal unsafe static void wz(bt* t)
    {
        System.IntPtr VarHandle = new System.IntPtr(*(long*)t);
        var iToken = (System.Runtime.InteropServices.GCHandle)(VarHandle);
        iToken.Free();
        *((long*)(t)) = 0L;
    }
    /// <summary>
    /// Allocates an empty Normal handle for the bt slot. wu calls it before any message is written.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecuritySafeCriticalAttribute()]
    internal unsafe static bt* xa(bt* t)
    {
        System.IntPtr VarHandle = ((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null));
        *((long*)(t)) = (long)VarHandle.ToPointer();
        return t;
    }
    /// <summary>
    /// Returns the GCHandle rebuilt from nu, boxed as a ValueType, not the handle's target. Null
    /// comes back when nu is null.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal unsafe static System.ValueType xb()
    {
        if (nu == null)
        {
            return null;
        }
        System.IntPtr VarHandle = new System.IntPtr(nu);
        return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(VarHandle);
    }
    /// <summary>
    /// Sets nu to null first, then passes value on to xd.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal unsafe static void xc(System.Object value)
    {
        nu = ((void*)(0L));
        xd(value);
    }
    /// <summary>
    /// Returns true when xe() returns a non-null object. The byte round-trip does not change the
    /// result.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool xg()
    {
        return ((xe() == null) ? ((byte)(0)) : ((byte)(1))) != ((byte)(0));
    }
    /// <summary>
    /// When xg is false, xc is given a new object and nv restarts from 0, so the count becomes 1.
    /// When xg is true and nv is 1, nv becomes 2.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static void xh()
    {
        if (!xg())
        {
            xc(new System.Object());
            nv = 0;
        }
        nv++;
    }
    /// <summary>
    /// For example, nv 2 drops to 1 with no other effect, while nv 1 drops to 0 and calls xf.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static void xi()
    {
        nv--;
        if (nv == 0)
        {
            xf();
        }
    }
    /// <summary>
    /// Adds one use through xh and then reports xg. xk removes a use through xi, so each xj call is
    /// balanced by an xk.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool xj()
    {
        xh();
        return xg();
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static void xk()
    {
        xi();
    }
    /// <summary>
    /// xj is called every time, so each call adds one to nv whatever the result. Only when xj
    /// returns true does this allocate 32 * sizeof(void*) bytes (256 in a 64-bit process);
    /// AllocHGlobal throws OutOfMemoryException if it cannot. ns receives the encoded address, nw
    /// starts equal to it and nt is set to 32. The return value is 1 only when the block was
    /// allocated, otherwise 0.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal unsafe static int _initatexit_m()
    {
        var isInitializationAcquisition = true;
        var wereExitCallbacksAllocated = 0;
        if (xj() == isInitializationAcquisition)
        {
            var VarHandle = System.Runtime.InteropServices.Marshal.AllocHGlobal(32 * sizeof(void*));
            ns = (delegate*<void>*)EncodePointer(VarHandle.ToPointer());
            nw = ns;
            nt = 32;
            wereExitCallbacksAllocated = 1;
        }
        return wereExitCallbacksAllocated;
    }
    /// <summary>
    /// Performs the same allocation into the app-domain exit fields, but returns 1 whether or not a
    /// block was allocated. Like _initatexit_m, it adds one to nv through xj on every call.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal unsafe static int _initatexit_app_domain()
    {
        var isInitializationAcquisition = true;
        if (xj() == isInitializationAcquisition)
        {
            var VarHandle = System.Runtime.InteropServices.Marshal.AllocHGlobal(32 * sizeof(void*));
            unchecked
            {
                __onexitbegin_app_domain = (((delegate*<void>*)(EncodePointer(VarHandle.ToPointer()))));
            }
            __onexitend_app_domain = __onexitbegin_app_domain;
            unchecked
            {
                __exit_list_size_app_domain = 32UL;
            }
        }
        return 1;
    }
    /// <summary>
    /// Returns the ModuleHandle of the module that defines b.ThisModule. xm resolves tokens against
    /// it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static System.ModuleHandle xl()
    {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }
    /// <summary>
    /// Treats the incoming function-pointer value as a method token. The low 32 bits, taken through
    /// (int)(nint), are resolved in the module from xl, and the native entry point from
    /// GetFunctionPointer is returned as a function pointer. ResolveMethodHandle throws if the
    /// token does not name a method in that module.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal unsafe static delegate*<void*> xm(delegate*<void*> methodToken)
    {
        unchecked
        {
            System.ModuleHandle varModuleCopy = xl();
            System.IntPtr varResult = (varModuleCopy.ResolveMethodHandle((int)(nint)methodToken)).GetFunctionPointer();
            return ((delegate*<void*>)(varResult.ToPointer()));
        }
    }
}
