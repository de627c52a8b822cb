/*
 * Supplies managed bodies for WndA's helper routines: deletes and allocations that forward to
 * delete and @new, set-up of the task-progress wrappers, command dispatch to WndA_Utils, HRESULT
 * checks, and many routines over opaque pointers that return their argument, do nothing, or report
 * that no interface is available. InitTaskProgressFactoryWrapper chains @new, GCHandle.Alloc and
 * two raw 4-byte writes, so the wrapper reaches the managed factory through the root and then
 * through the root's handle. Ref_HWND and WndCollection keep one static map from window handle to
 * native window address, and GetWndA and IsValid read that map.
 */
using System;
using System.Runtime.InteropServices;

using ATL;

namespace WndA
{
    /// <summary>
    /// The native helpers of WndA.dll that the managed half calls and whose bodies were in the
    /// absent native half. The task-progress roots get working bodies; the window, command, COM and
    /// container destructors are native plumbing that no job runs through here (smallest bodies).
    /// </summary>
    internal partial class Module1
    {
        // The shared factory wrapper built by GetFactoryInstance.
        internal static unsafe WNDA_TaskProgressFactoryWrapper* factoryInstance;

        /// <summary>
        /// Imports Win32 SetTimer from user32. The parameters are the window, the timer id, the
        /// interval in milliseconds and a callback pointer. The return value is the timer id, or 0
        /// on failure. Because SetLastError is true, Marshal.GetLastWin32Error can read the failure
        /// reason right after a zero return.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetTimer", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern unsafe uint SetTimer(HWND__* p0, uint p1, uint p2, void* p3);

        // The 1-argument delete of a pointer kept in a 4-byte field.
        internal static unsafe void delete(uint p)
        {
            // Widens the 32-bit value to a pointer and hands it to the void* overload. A stored
            // value of 0 reaches that overload as a null pointer.
            delete((void*)p);
        }

        /// <summary>
        /// Performs the same forwarding for fields typed as signed int, so either field type
        /// reaches the single void* overload.
        /// </summary>
        internal static unsafe void delete(int p)
        {
            delete((void*)p);
        }

        internal static unsafe void* AllocateArray(uint byteCount)
        {
            return @new(byteCount);
        }

        /// <summary>
        /// The wrapper points at a root (4 bytes) whose GCHandle holds a new managed factory.
        /// </summary>
        internal static unsafe WNDA_TaskProgressFactoryWrapper* InitTaskProgressFactoryWrapper(WNDA_TaskProgressFactoryWrapper* e)
        {
            // Allocates the 4-byte root first, then stores in it the IntPtr of a new GCHandle
            // around a fresh WNDA_TaskProgressFactory. GCHandle.Alloc without a type makes a
            // Normal handle, so the factory stays alive until that handle is freed. ToInt32 throws
            // OverflowException if the handle value does not fit in 32 bits.
            TaskProgressFactoryRoot* root = (TaskProgressFactoryRoot*)@new(4u);
            *(int*)root = ((IntPtr)GCHandle.Alloc(new WNDA.WNDA_TaskProgressFactory())).ToInt32();
            *(int*)e = (int)root;
            // The wrapper's first 4 bytes now hold the root's address, and the caller gets back
            // the same pointer it passed in. Freeing the wrapper alone leaves both the root and
            // the GCHandle allocated.
            return e;
        }

        /// <summary>
        /// Writes zeros into two 4-byte slots, at offsets 0 and 4, and allocates nothing. This
        /// differs from the factory wrapper, which receives a freshly allocated root.
        /// </summary>
        internal static unsafe WNDA_TaskProgressWrapper* InitTaskProgressWrapper(WNDA_TaskProgressWrapper* e)
        {
            *(int*)e = 0;
            *(int*)((nint)e + 4) = 0;
            return e;
        }

        /// <summary>
        /// Copies the NUL-terminated UTF-16 text at tag into a managed string before raising the
        /// event, so the native buffer is no longer needed once the copy is made. A null tag
        /// becomes an empty string under the string(char*) constructor.
        /// </summary>
        internal static unsafe void RunCommand(char* tag, int panelId) => WNDA.WndA_Utils.RaiseRunCommand(new string(tag), panelId);

        /// <summary>
        /// Marshal.ThrowExceptionForHR throws the .NET exception matching a negative HRESULT. Zero
        /// and any positive value return without throwing.
        /// </summary>
        internal static void czm(int hr)
        {
            Marshal.ThrowExceptionForHR(hr);
        }

        /// <summary>
        /// Returns 0 without reading or writing the critical section.
        /// </summary>
        internal static unsafe int czr(CComCriticalSection* e) { return 0; }
        /// <summary>
        /// These three return their argument unchanged, so the result is the very pointer that was
        /// passed in.
        /// </summary>
        internal static unsafe WndA_ImageWnd* dqh(WndA_ImageWnd* e) { return e; }
        internal static unsafe WndA_ContainerWnd* dqd(WndA_ContainerWnd* e) { return e; }
        internal static unsafe WndA_BaseWnd* dpw(WndA_BaseWnd* e) { return e; }
        /// <summary>
        /// Overwrites the first 4 bytes of e with the container's address. No method is called on
        /// the container, so its reference count is not changed here.
        /// </summary>
        internal static unsafe void dvq(bq* e, IUnknown* pContainer) { *(int*)e = (int)pContainer; }
        /// <summary>
        /// These destructor-shaped routines have empty bodies, so the memory they receive is
        /// neither cleared nor released by the call.
        /// </summary>
        internal static unsafe void fjk(ACMD_BaseCmdImpl* e, ACMD_BaseCmdImpl* other) { }
        internal static unsafe void fjl(WNDA_ChangeTabsModeCmd* e) { }
        internal static unsafe void fsv(WNDA_GDAStripModeCmd* e) { }
        internal static unsafe void fyy(WndA_MDIFrameWnd* e) { }
        internal static unsafe void dse(WndA_BaseWnd* e) { }
        internal static unsafe void fjt(WndA_ContainerWnd* e) { }
        internal static unsafe void fxi(WndA_ImageWnd* e) { }
        internal static unsafe void fmn(zw* e) { }
        internal static unsafe void fnc(zz* e) { }
        internal static unsafe void fnr(aac* e) { }
        internal static unsafe void fvz(std.aak* e) { }
        internal static unsafe void fvm(std.aan* e) { }
        internal static unsafe void fvs(std.aaq* e) { }
        internal static unsafe void eek(qo* e) { }
        internal static unsafe void eeq(qs* e) { }
        internal static unsafe void eeu(qu* e) { }
        internal static unsafe void egg(qq* e) { }
        internal static unsafe void exs(vr* e) { }

        // QueryInterface over the ATL interface maps: no native interface is served here.
        private static unsafe int NoInterface(void** ppv)
        {
            *ppv = null;
            // Sets *ppv to null before returning, so a caller that checks only the out pointer
            // still sees no interface. The negative return value is a COM failure code.
            return -2147467262;
        }

        /// <summary>
        /// Every query routine from here down shares this one body. pv and riid are ignored, so
        /// each request fails the same way, whatever interface id is asked for.
        /// </summary>
        internal static unsafe int flp(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int flq(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int flr(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int fls(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int flt(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int flu(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int flv(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int flw(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eho(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int ehp(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int ehq(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int ehr(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int ehs(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eht(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int ehu(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int ehv(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int ehw(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int ehx(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int ehy(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int ehz(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eia(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eib(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eic(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eid(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eie(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eif(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eig(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eih(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eii(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eij(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eik(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eil(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eim(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int ein(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eio(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eip(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eiq(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eir(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eis(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eit(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eiu(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
        internal static unsafe int eiv(void* pv, _GUID* riid, void** ppv) => NoInterface(ppv);
    }

    // Roots of 4 bytes holding one GCHandle (factory, task).
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct TaskProgressFactoryRoot
    {
    }

    /// <summary>
    /// Kept separate from TaskProgressFactoryRoot, so a task root pointer and a factory root
    /// pointer cannot be swapped without an explicit cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct TaskProgressRoot
    {
    }

    /// <summary>
    /// Module1.exs accepts a vr pointer and leaves it untouched.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct vr
    {
    }

    // A native window handle keyed in the window collection.
    internal class Ref_HWND
    {
        /// <summary>
        /// Used only as an address: Equals and GetHashCode compare and hash the pointer value and
        /// never dereference it.
        /// </summary>
        internal unsafe HWND__* m_hwnd;

        /// <summary>
        /// Two keys are equal when they hold the same handle. A fresh Ref_HWND built for a lookup
        /// therefore finds an entry that was added under a different instance.
        /// </summary>
        public override unsafe bool Equals(object obj)
        {
            return obj is Ref_HWND other && other.m_hwnd == m_hwnd;
        }

        public override unsafe int GetHashCode()
        {
            // Hashes the handle as an IntPtr, which matches Equals, so equal handles always
            // produce equal hash codes.
            return ((IntPtr)m_hwnd).GetHashCode();
        }
    }

    /// <summary>
    /// The native windows of WndA by their window handle.
    /// </summary>
    internal unsafe class WndCollection
    {
        /// <summary>
        /// Maps window handles to native window addresses. Dictionary is not synchronized, so adds,
        /// removals and lookups must run on one thread or under a lock.
        /// </summary>
        internal static readonly System.Collections.Generic.Dictionary<Ref_HWND, IntPtr> gWndCollection = new System.Collections.Generic.Dictionary<Ref_HWND, IntPtr>();

        /// <summary>
        /// Wraps the handle in a temporary key. An unknown handle, including a null one, yields a
        /// null window pointer instead of throwing.
        /// </summary>
        internal static WndA_BaseWnd* GetWndA(HWND__* hwnd)
        {
            IntPtr wnd;
            return gWndCollection.TryGetValue(new Ref_HWND { m_hwnd = hwnd }, out wnd) ? (WndA_BaseWnd*)wnd : null;
        }

        /// <summary>
        /// A null pointer fails immediately. Otherwise ContainsValue scans every entry, so the cost
        /// grows linearly with the number of registered windows.
        /// </summary>
        internal static bool IsValid(WndA_BaseWnd* pWnd)
        {
            return pWnd != null && gWndCollection.ContainsValue((IntPtr)pWnd);
        }
    }
}
