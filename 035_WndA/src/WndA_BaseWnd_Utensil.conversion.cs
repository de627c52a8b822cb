/*
 * Gives raw native objects a set of small helpers that work on memory at fixed byte offsets. The
 * helpers cover window timers and window lookups, atomic and plain reference counters, and getters
 * that check interface pointers for null. They also keep GCHandle-backed references to managed
 * objects, and set up list heads and iterators. Each helper takes the object's address as its
 * first argument and reads or writes that object's fields directly, so the offsets used here must
 * match the object layouts. Each GCHandle slot follows a fixed order: allocate, optionally
 * retarget, read, then free and zero.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ATL;
using Talredex;
using WNDM;

namespace WndA {
internal partial class Module1
{
	/// <summary>
	/// Reads the byte at offset 164 of the window object; any nonzero value gives true and zero
	/// gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dtt(WndA_BaseWnd* e)
	{
		return *(sbyte*)((nint)e + 164) != 0;
	}

	/// <summary>
	/// Starts a timer on the window handle stored at offset 156. No callback is passed, so Windows
	/// posts WM_TIMER messages to that window. The identifier SetTimer returns is passed back, and
	/// zero means the call failed.
	/// </summary>
	internal static unsafe uint dtu(WndA_BaseWnd* e, uint nIDEvent, uint nElapse)
	{
		return (uint)SetTimer((HWND__*)*(int*)((nint)e + 156), nIDEvent, nElapse, null);
	}

	/// <summary>
	/// Stops the timer with id nIDEvent on the same handle at offset 156 that dtu used; KillTimer's
	/// nonzero result becomes true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dtv(WndA_BaseWnd* e, uint nIDEvent)
	{
		return KillTimer((HWND__*)*(int*)((nint)e + 156), nIDEvent) != 0;
	}

	/// <summary>
	/// Maps a native window handle back to its WndA_BaseWnd through WndCollection, so a caller
	/// holding only an HWND can reach the wrapper object.
	/// </summary>
	internal unsafe static WndA_BaseWnd* dtw(HWND__* wnd)
	{
		return WndCollection.GetWndA(wnd);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dtx(WndA_BaseWnd* pWnd)
	{
		return WndCollection.IsValid(pWnd);
	}

	/// <summary>
	/// Finds the window under a screen point with WindowFromPoint, then looks up its wrapper the
	/// same way dtw does, so the answer depends on what GetWndA returns for that handle.
	/// </summary>
	internal unsafe static WndA_BaseWnd* dty(tagPOINT point)
	{
		return WndCollection.GetWndA(WindowFromPoint(point));
	}

	internal static unsafe void duq(WndA_BaseWnd* e, uint wParam, int lParam)
	{
	}

	internal static unsafe void dux(WndA_BaseWnd* e, int button, int clicks, int delta, int x, int y)
	{
	}

	internal static unsafe void duy(WndA_BaseWnd* e, int button, int clicks, int delta, int x, int y)
	{
	}

	/// <summary>
	/// Stores an opaque pointer in the slot at offset 160, which dva hands back unchanged; nothing
	/// here frees or owns it.
	/// </summary>
	internal static unsafe void duz(WndA_BaseWnd* e, void* pObj)
	{
		*(int*)((nint)e + 160) = (int)pObj;
	}

	/// <summary>
	/// Returns whatever duz last wrote at offset 160.
	/// </summary>
	internal static unsafe void* dva(WndA_BaseWnd* e)
	{
		return (void*)(*(int*)((nint)e + 160));
	}

	/// <summary>
	/// Atomically adds one to the 32-bit counter at the start of the object and returns the new
	/// value; for example, 1 becomes 2 and 2 is returned.
	/// </summary>
	internal static unsafe uint dvr(en* e)
	{
		return (uint)InterlockedIncrement((int*)e);
	}

	/// <summary>
	/// Atomically subtracts one from the same counter and returns the new value; a result of 0
	/// means the counter reached zero, but nothing is freed here.
	/// </summary>
	internal static unsafe uint dvs(en* e)
	{
		return (uint)InterlockedDecrement((int*)e);
	}

	/// <summary>
	/// Initialises the critical section embedded in the object and returns czr's HRESULT unchanged.
	/// </summary>
	internal static unsafe int dvt(en* e)
	{
		// The critical section starts 4 bytes into the object, just after the counter that dvr and
		// dvs update.
		CComSafeDeleteCriticalSection* criticalSection = (CComSafeDeleteCriticalSection*)((nint)e + 4);
		int num = czr((CComCriticalSection*)criticalSection);
		// Only a non-negative HRESULT, which means success, sets the byte at offset 24 of the
		// section, so a failed czr leaves that flag as it was.
		if (num >= 0)
		{
			*(sbyte*)((nint)criticalSection + 24) = 1;
		}
		return num;
	}

	/// <summary>
	/// Zeroes the single pointer slot, giving the empty state that dwa reports as false and dvz
	/// rejects.
	/// </summary>
	internal static unsafe nl* dvu(nl* e)
	{
		*(int*)e = 0;
		return e;
	}

	/// <summary>
	/// Returns the raw slot with no check, so an empty slot comes back as null.
	/// </summary>
	internal static unsafe ACMD_IProducer* dvy(nl* e)
	{
		return (ACMD_IProducer*)(*(int*)e);
	}

	/// <summary>
	/// Unlike dvy, this getter refuses an empty slot: a zero value is passed to _com_issue_error
	/// with a fixed HRESULT before the cast.
	/// </summary>
	internal static unsafe ACMD_IProducer* dvz(nl* e)
	{
		int num = *(int*)e;
		if (num == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (ACMD_IProducer*)num;
	}

	/// <summary>
	/// Reports whether the slot holds a non-null pointer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dwa(nl* e)
	{
		return *(int*)e != 0;
	}

	internal static unsafe nm* dwb(nm* e)
	{
		*(int*)e = 0;
		return e;
	}

	/// <summary>
	/// Uses the same checked read as dvz for this slot type; each later getter that calls
	/// _com_issue_error repeats it with its own interface type.
	/// </summary>
	internal static unsafe SCMD_IKeyboardCmd* dwf(nm* e)
	{
		int num = *(int*)e;
		if (num == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (SCMD_IKeyboardCmd*)num;
	}

	internal static unsafe nn* dwg(nn* e)
	{
		*(int*)e = 0;
		return e;
	}

	internal static unsafe SCMD_IMouseButtonCmd* dwk(nn* e)
	{
		int num = *(int*)e;
		if (num == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (SCMD_IMouseButtonCmd*)num;
	}

	internal static unsafe no* dwl(no* e)
	{
		*(int*)e = 0;
		return e;
	}

	internal static unsafe SCMD_IMouseMoveCmd* dwp(no* e)
	{
		int num = *(int*)e;
		if (num == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (SCMD_IMouseMoveCmd*)num;
	}

	/// <summary>
	/// Only zeroes the slot; no getter for this slot type appears alongside it.
	/// </summary>
	internal static unsafe np* dwq(np* e)
	{
		*(int*)e = 0;
		return e;
	}

	internal static unsafe nq* dwu(nq* e)
	{
		*(int*)e = 0;
		return e;
	}

	internal static unsafe SCMD_ITimerCmd* dwy(nq* e)
	{
		int num = *(int*)e;
		if (num == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (SCMD_ITimerCmd*)num;
	}

	internal static unsafe nr* dwz(nr* e)
	{
		*(int*)e = 0;
		return e;
	}

	internal static unsafe ns* dxd(ns* e)
	{
		*(int*)e = 0;
		return e;
	}

	internal static unsafe SCMD_IWindowFocusCmd* dxh(ns* e)
	{
		int num = *(int*)e;
		if (num == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (SCMD_IWindowFocusCmd*)num;
	}

	internal static unsafe nt* dxi(nt* e)
	{
		*(int*)e = 0;
		return e;
	}

	internal static unsafe nu* dxm(nu* e)
	{
		*(int*)e = 0;
		return e;
	}

	internal static unsafe SCMD_IWindowResizeCmd* dxq(nu* e)
	{
		int num = *(int*)e;
		if (num == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (SCMD_IWindowResizeCmd*)num;
	}

	internal static unsafe nv* dxr(nv* e)
	{
		*(int*)e = 0;
		return e;
	}

	internal static unsafe SCMD_IWindowSizingCmd* dxv(nv* e)
	{
		int num = *(int*)e;
		if (num == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (SCMD_IWindowSizingCmd*)num;
	}

	internal static unsafe nw* dxw(nw* e)
	{
		*(int*)e = 0;
		return e;
	}

	/// <summary>
	/// Raw read without a null check; dyb, just below, is the checked form.
	/// </summary>
	internal static unsafe SCMD_IApplicationCmd* dxz(nw* e)
	{
		return (SCMD_IApplicationCmd*)(*(int*)e);
	}

	internal static unsafe SCMD_IApplicationCmd* dyb(nw* e)
	{
		int num = *(int*)e;
		if (num == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (SCMD_IApplicationCmd*)num;
	}

	internal static unsafe nx* dyc(nx* e)
	{
		*(int*)e = 0;
		return e;
	}

	internal static unsafe SCMD_IRenditionCmd* dyg(nx* e)
	{
		int num = *(int*)e;
		if (num == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (SCMD_IRenditionCmd*)num;
	}

	internal static unsafe ny* dyh(ny* e)
	{
		*(int*)e = 0;
		return e;
	}

	internal static unsafe SCMD_IUICmd* dyl(ny* e)
	{
		int num = *(int*)e;
		if (num == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (SCMD_IUICmd*)num;
	}

	internal static unsafe nz* dym(nz* e)
	{
		*(int*)e = 0;
		return e;
	}

	internal static unsafe SCMD_IRibbonMenuCreateCmd* dyq(nz* e)
	{
		int num = *(int*)e;
		if (num == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (SCMD_IRibbonMenuCreateCmd*)num;
	}

	internal static unsafe oa* dyr(oa* e)
	{
		*(int*)e = 0;
		return e;
	}

	internal unsafe static SCMD_IPopupClosedCmd* dyv(oa* e)
	{
		int num = *(int*)e;
		if (num == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (SCMD_IPopupClosedCmd*)num;
	}

	internal static unsafe ob* dyw(ob* e)
	{
		*(int*)e = 0;
		return e;
	}

	internal static unsafe oc* dza(oc* e)
	{
		*(int*)e = 0;
		return e;
	}

	internal static unsafe SCMD_IExternalShortcutCmd* dze(oc* e)
	{
		int num = *(int*)e;
		if (num == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (SCMD_IExternalShortcutCmd*)num;
	}

	internal static unsafe od* dzf(od* e)
	{
		*(int*)e = 0;
		return e;
	}

	/// <summary>
	/// Raw read without a null check; dzj is the checked form.
	/// </summary>
	internal static unsafe SCMD_IBaseCmd* dzi(od* e)
	{
		return (SCMD_IBaseCmd*)(*(int*)e);
	}

	internal static unsafe SCMD_IBaseCmd* dzj(od* e)
	{
		int num = *(int*)e;
		if (num == 0)
		{
			_com_issue_error(-2147467261);
		}
		return (SCMD_IBaseCmd*)num;
	}

	/// <summary>
	/// Initialises the object by running eej on the same address, so its first 16 bytes take the
	/// empty layout eej writes; dzx and dzy do the same with eep and eet.
	/// </summary>
	internal static unsafe my* dzw(my* e)
	{
		eej((qo*)e);
		return e;
	}

	internal static unsafe mz* dzx(mz* e)
	{
		eep((qs*)e);
		return e;
	}

	internal static unsafe na* dzy(na* e)
	{
		eet((qu*)e);
		return e;
	}

	/// <summary>
	/// Atomic counter kept at offset 4 rather than offset 0; for example, 5 becomes 6 and 6 is
	/// returned. eaa decrements the same word.
	/// </summary>
	internal static unsafe uint dzz(nc* e)
	{
		return (uint)InterlockedIncrement((int*)((nint)e + 4));
	}

	internal static unsafe uint eaa(nc* e)
	{
		return (uint)InterlockedDecrement((int*)((nint)e + 4));
	}

	/// <summary>
	/// Allocates a normal GCHandle with no target and stores its handle value in the slot. The
	/// handle stays allocated, keeping any target that ead assigns reachable, until eac frees it.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe pk* eab(pk* e)
	{
		System.IntPtr intPtr = (System.IntPtr)GCHandle.Alloc(null);
		*(int*)e = (int)intPtr.ToPointer();
		return e;
	}

	/// <summary>
	/// This overload allocates the handle already pointing at t, so no separate ead call is needed.
	/// </summary>
	internal static unsafe pk* eab(pk* e, Talredex.Wnd_BaseWnd t)
	{
		System.IntPtr intPtr = (System.IntPtr)GCHandle.Alloc(t);
		*(int*)e = (int)intPtr.ToPointer();
		return e;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot so the freed handle value does not stay behind; the
	/// slot must be set up again with eab before any further use.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe void eac(pk* e)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)e);
		handle.Free();
		*(int*)e = 0;
	}

	/// <summary>
	/// Retargets the existing handle instead of allocating a new one, so the slot keeps the same
	/// handle value and the previous target is no longer referenced through it.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe pk* ead(pk* e, Talredex.Wnd_BaseWnd t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)e);
		handle.Target = t;
		return e;
	}

	/// <summary>
	/// Casts the handle's target back to Wnd_BaseWnd; a handle made by the parameterless eab yields
	/// null until ead sets a target. eaf does the same.
	/// </summary>
	internal unsafe static Talredex.Wnd_BaseWnd eae(pk* e)
	{
		return (Talredex.Wnd_BaseWnd)((GCHandle)new IntPtr(*(int*)e)).Target;
	}

	internal unsafe static Talredex.Wnd_BaseWnd eaf(pk* e)
	{
		return (Talredex.Wnd_BaseWnd)((GCHandle)new IntPtr(*(int*)e)).Target;
	}

	/// <summary>
	/// Repeats the allocate, retarget, read and free sequence of eab through eac for a
	/// BarClickHandler; the ne, nf, ng and nh groups below each repeat it for their own delegate
	/// type.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe nd* eag(nd* e)
	{
		System.IntPtr intPtr = (System.IntPtr)GCHandle.Alloc(null);
		*(int*)e = (int)intPtr.ToPointer();
		return e;
	}

	[DebuggerStepThrough]
	internal static unsafe void eah(nd* e)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)e);
		handle.Free();
		*(int*)e = 0;
	}

	/// <summary>
	/// Replaces the target in place; the handle value in the slot does not change.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe nd* eai(nd* e, BarClickHandler t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)e);
		handle.Target = t;
		return e;
	}

	internal unsafe static BarClickHandler eaj(nd* e)
	{
		return (BarClickHandler)((GCHandle)new IntPtr(*(int*)e)).Target;
	}

	[DebuggerStepThrough]
	internal static unsafe ne* eak(ne* e)
	{
		System.IntPtr intPtr = (System.IntPtr)GCHandle.Alloc(null);
		*(int*)e = (int)intPtr.ToPointer();
		return e;
	}

	[DebuggerStepThrough]
	internal static unsafe void eal(ne* e)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)e);
		handle.Free();
		*(int*)e = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe ne* eam(ne* e, PopupMenuCreateHandler t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)e);
		handle.Target = t;
		return e;
	}

	internal unsafe static PopupMenuCreateHandler ean(ne* e)
	{
		return (PopupMenuCreateHandler)((GCHandle)new IntPtr(*(int*)e)).Target;
	}

	[DebuggerStepThrough]
	internal static unsafe nf* eao(nf* e)
	{
		System.IntPtr intPtr = (System.IntPtr)GCHandle.Alloc(null);
		*(int*)e = (int)intPtr.ToPointer();
		return e;
	}

	[DebuggerStepThrough]
	internal static unsafe void eap(nf* e)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)e);
		handle.Free();
		*(int*)e = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe nf* eaq(nf* e, PopupClosedHandler t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)e);
		handle.Target = t;
		return e;
	}

	internal unsafe static PopupClosedHandler ear(nf* e)
	{
		return (PopupClosedHandler)((GCHandle)new IntPtr(*(int*)e)).Target;
	}

	[DebuggerStepThrough]
	internal static unsafe ng* eas(ng* e)
	{
		System.IntPtr intPtr = (System.IntPtr)GCHandle.Alloc(null);
		*(int*)e = (int)intPtr.ToPointer();
		return e;
	}

	[DebuggerStepThrough]
	internal static unsafe void eat(ng* e)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)e);
		handle.Free();
		*(int*)e = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe ng* eau(ng* e, RightClickHandler t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)e);
		handle.Target = t;
		return e;
	}

	internal unsafe static RightClickHandler eav(ng* e)
	{
		return (RightClickHandler)((GCHandle)new IntPtr(*(int*)e)).Target;
	}

	[DebuggerStepThrough]
	internal static unsafe nh* eaw(nh* e)
	{
		System.IntPtr intPtr = (System.IntPtr)GCHandle.Alloc(null);
		*(int*)e = (int)intPtr.ToPointer();
		return e;
	}

	[DebuggerStepThrough]
	internal static unsafe void eax(nh* e)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)e);
		handle.Free();
		*(int*)e = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe nh* eay(nh* e, MyTabDragAndDropHandler t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)e);
		handle.Target = t;
		return e;
	}

	internal unsafe static MyTabDragAndDropHandler eaz(nh* e)
	{
		return (MyTabDragAndDropHandler)((GCHandle)new IntPtr(*(int*)e)).Target;
	}

	internal static unsafe SCMD_IBaseCmd* ebc(pl* e)
	{
		return (SCMD_IBaseCmd*)(*(int*)e);
	}

	/// <summary>
	/// Reads the handle's target and casts it to the requested type; these readers neither allocate
	/// nor free the handle.
	/// </summary>
	internal unsafe static WNDM_IBarModel ebd(pm* e)
	{
		return (WNDM_IBarModel)((GCHandle)new IntPtr(*(int*)e)).Target;
	}

	internal unsafe static WND_UserControl ebe(nk* e)
	{
		return (WND_UserControl)((GCHandle)new IntPtr(*(int*)e)).Target;
	}

	internal unsafe static Control ebf(pn* e)
	{
		return (Control)((GCHandle)new IntPtr(*(int*)e)).Target;
	}

	internal static unsafe px* edw(px* e)
	{
		return e;
	}

	internal static unsafe py* edx(py* e)
	{
		return e;
	}

	internal static unsafe pz* edy(pz* e)
	{
		return e;
	}

	internal static unsafe nj* edz(nj* e)
	{
		*(int*)e = 0;
		return e;
	}

	internal unsafe static qe* eea(qe* e)
	{
		return e;
	}

	internal unsafe static qf* eeb(qf* e)
	{
		return e;
	}

	internal unsafe static qg* eec(qg* e)
	{
		return e;
	}

	/// <summary>
	/// Zeroes the pointer slot that ebc reads back without a check.
	/// </summary>
	internal static unsafe pl* eed(pl* e)
	{
		*(int*)e = 0;
		return e;
	}

	internal unsafe static qi* eee(qi* e)
	{
		return e;
	}

	internal unsafe static qj* eef(qj* e)
	{
		return e;
	}

	internal unsafe static qk* eeg(qk* e)
	{
		return e;
	}

	/// <summary>
	/// Copies the pointer from second into e. When that pointer is non-null, gqr is called on the
	/// pointee's field at offset 4; copying a null pointer makes no call.
	/// </summary>
	[SpecialName]
	internal unsafe static qn* eeh(qn* e, qn* second)
	{
		int ptr = *(int*)second;
		*(int*)e = ptr;
		if (ptr != 0)
		{
			gqr((mw*)(ptr + 4));
		}
		return e;
	}

	/// <summary>
	/// Sets up the empty layout: the words at 0 and at offset 12 are zero, and the words at offsets
	/// 4 and 8 both hold the object's own address. On a fresh object, egi and egj (which copy
	/// offsets 4 and 8) therefore produce equal iterators.
	/// </summary>
	internal unsafe static qo* eej(qo* e)
	{
		*(int*)e = 0;
		*(int*)((nint)e + 4) = (int)e;
		*(int*)((nint)e + 8) = (int)e;
		*(int*)((nint)e + 12) = 0;
		return e;
	}

	/// <summary>
	/// Stores the body pointer as given; eem later releases it.
	/// </summary>
	internal unsafe static qp* eel(qp* e, qq* bodyP)
	{
		*(int*)e = (int)bodyP;
		return e;
	}

	/// <summary>
	/// For a non-null body, runs egg and then deletes it; an empty slot does nothing. The slot
	/// itself is not cleared afterwards.
	/// </summary>
	internal static unsafe void eem(qp* e)
	{
		qq* ptr = (qq*)(*(int*)e);
		if (ptr != null)
		{
			egg(ptr);
			delete(ptr);
		}
	}

	internal unsafe static qr* een(qr* e, RWTHRxmsg* bodyP)
	{
		*(int*)e = (int)bodyP;
		return e;
	}

	internal unsafe static qs* eep(qs* e)
	{
		*(int*)e = 0;
		*(int*)((nint)e + 4) = (int)e;
		*(int*)((nint)e + 8) = (int)e;
		*(int*)((nint)e + 12) = 0;
		return e;
	}

	/// <summary>
	/// Stores the condition pointer as given; ees later releases it.
	/// </summary>
	internal unsafe static qt* eer(qt* e, RWCondition* bodyP)
	{
		*(int*)e = (int)bodyP;
		return e;
	}

	/// <summary>
	/// Mirrors eem for the condition: gqq runs first and delete second, only when the pointer is
	/// non-null.
	/// </summary>
	internal static unsafe void ees(qt* e)
	{
		RWCondition* ptr = (RWCondition*)(*(int*)e);
		if (ptr != null)
		{
			gqq(ptr);
			delete(ptr);
		}
	}

	internal unsafe static qu* eet(qu* e)
	{
		*(int*)e = 0;
		*(int*)((nint)e + 4) = (int)e;
		*(int*)((nint)e + 8) = (int)e;
		*(int*)((nint)e + 12) = 0;
		return e;
	}

	/// <summary>
	/// Runs egg on the object, then frees its memory only when bit 0 of h is set. For example, h =
	/// 1 runs egg and then delete, while h = 0 or h = 2 runs egg only. e is returned either way, so
	/// a caller must not use it after a freeing call.
	/// </summary>
	internal static unsafe void* egd(qq* e, uint h)
	{
		egg(e);
		if ((h & 1) != 0)
		{
			delete(e);
		}
		return e;
	}

	/// <summary>
	/// Same as egd, with gqq as the cleanup step.
	/// </summary>
	internal static unsafe void* ege(RWCondition* e, uint h)
	{
		gqq(e);
		if ((h & 1) != 0)
		{
			delete(e);
		}
		return e;
	}

	internal static unsafe void egh(rk* e)
	{
		exs((vr*)e);
	}

	/// <summary>
	/// Builds an iterator from the link at offset 4; egj uses offset 8. On the empty layout from
	/// eej, both hold the object's own address.
	/// </summary>
	internal unsafe static qo.Iterator* egi(qo* e, qo.Iterator* h)
	{
		*(int*)h = *(int*)((nint)e + 4);
		return h;
	}

	internal unsafe static qo.Iterator* egj(qo* e, qo.Iterator* h)
	{
		*(int*)h = *(int*)((nint)e + 8);
		return h;
	}

	internal unsafe static std.rl* egk(std.rl* e)
	{
		return e;
	}

	internal unsafe static qs.Iterator* egl(qs* e, qs.Iterator* h)
	{
		*(int*)h = *(int*)((nint)e + 4);
		return h;
	}

	internal unsafe static qs.Iterator* egm(qs* e, qs.Iterator* h)
	{
		*(int*)h = *(int*)((nint)e + 8);
		return h;
	}

	internal unsafe static std.rm* egn(std.rm* e)
	{
		return e;
	}

	internal unsafe static qu.Iterator* ego(qu* e, qu.Iterator* h)
	{
		*(int*)h = *(int*)((nint)e + 4);
		return h;
	}

	internal unsafe static qu.Iterator* egp(qu* e, qu.Iterator* h)
	{
		*(int*)h = *(int*)((nint)e + 8);
		return h;
	}

	internal unsafe static std.rn* egq(std.rn* e)
	{
		return e;
	}

	/// <summary>
	/// Assigns one iterator to another by copying its single pointer word.
	/// </summary>
	[SpecialName]
	internal unsafe static qo.Iterator* egr(qo.Iterator* e, qo.Iterator* other)
	{
		*(int*)e = *(int*)other;
		return e;
	}

	[SpecialName]
	internal unsafe static qs.Iterator* egs(qs.Iterator* e, qs.Iterator* other)
	{
		*(int*)e = *(int*)other;
		return e;
	}

	[SpecialName]
	internal unsafe static qu.Iterator* egt(qu.Iterator* e, qu.Iterator* other)
	{
		*(int*)e = *(int*)other;
		return e;
	}

	/// <summary>
	/// Picks a function by pv: a null pv goes to eho with a null first argument, and any other
	/// value goes to ehp. Both receive the same riid and ppv, and that call's HRESULT is returned
	/// unchanged. egv through ehk repeat this with their own pair.
	/// </summary>
	internal static unsafe int egu(void* pv, _GUID* riid, void** ppv)
	{
		_GUID* ptr = riid;
		return ((pv == null) ? eho((void*)0, ptr, ppv) : ehp(pv, ptr, ppv));
	}

	internal static unsafe int egv(void* pv, _GUID* riid, void** ppv)
	{
		_GUID* ptr = riid;
		return ((pv == null) ? ehq((void*)0, ptr, ppv) : ehr(pv, ptr, ppv));
	}

	internal static unsafe int egw(void* pv, _GUID* riid, void** ppv)
	{
		_GUID* ptr = riid;
		return ((pv == null) ? ehs((void*)0, ptr, ppv) : eht(pv, ptr, ppv));
	}

	internal static unsafe int egx(void* pv, _GUID* riid, void** ppv)
	{
		_GUID* ptr = riid;
		return ((pv == null) ? ehu((void*)0, ptr, ppv) : ehv(pv, ptr, ppv));
	}

	internal static unsafe int egy(void* pv, _GUID* riid, void** ppv)
	{
		_GUID* ptr = riid;
		return ((pv == null) ? ehw((void*)0, ptr, ppv) : ehx(pv, ptr, ppv));
	}

	internal static unsafe int egz(void* pv, _GUID* riid, void** ppv)
	{
		_GUID* ptr = riid;
		return ((pv == null) ? ehy((void*)0, ptr, ppv) : ehz(pv, ptr, ppv));
	}

	internal static unsafe int eha(void* pv, _GUID* riid, void** ppv)
	{
		_GUID* ptr = riid;
		return ((pv == null) ? eia((void*)0, ptr, ppv) : eib(pv, ptr, ppv));
	}

	internal static unsafe int ehb(void* pv, _GUID* riid, void** ppv)
	{
		_GUID* ptr = riid;
		return ((pv == null) ? eic((void*)0, ptr, ppv) : eid(pv, ptr, ppv));
	}

	internal static unsafe int ehc(void* pv, _GUID* riid, void** ppv)
	{
		_GUID* ptr = riid;
		return ((pv == null) ? eie((void*)0, ptr, ppv) : eif(pv, ptr, ppv));
	}

	internal static unsafe int ehd(void* pv, _GUID* riid, void** ppv)
	{
		_GUID* ptr = riid;
		return ((pv == null) ? eig((void*)0, ptr, ppv) : eih(pv, ptr, ppv));
	}

	internal static unsafe int ehe(void* pv, _GUID* riid, void** ppv)
	{
		_GUID* ptr = riid;
		return ((pv == null) ? eii((void*)0, ptr, ppv) : eij(pv, ptr, ppv));
	}

	internal static unsafe int ehf(void* pv, _GUID* riid, void** ppv)
	{
		_GUID* ptr = riid;
		return ((pv == null) ? eik((void*)0, ptr, ppv) : eil(pv, ptr, ppv));
	}

	internal static unsafe int ehg(void* pv, _GUID* riid, void** ppv)
	{
		_GUID* ptr = riid;
		return ((pv == null) ? eim((void*)0, ptr, ppv) : ein(pv, ptr, ppv));
	}

	internal static unsafe int ehh(void* pv, _GUID* riid, void** ppv)
	{
		_GUID* ptr = riid;
		return ((pv == null) ? eio((void*)0, ptr, ppv) : eip(pv, ptr, ppv));
	}

	internal static unsafe int ehi(void* pv, _GUID* riid, void** ppv)
	{
		_GUID* ptr = riid;
		return ((pv == null) ? eiq((void*)0, ptr, ppv) : eir(pv, ptr, ppv));
	}

	internal static unsafe int ehj(void* pv, _GUID* riid, void** ppv)
	{
		_GUID* ptr = riid;
		return ((pv == null) ? eis((void*)0, ptr, ppv) : eit(pv, ptr, ppv));
	}

	internal static unsafe int ehk(void* pv, _GUID* riid, void** ppv)
	{
		_GUID* ptr = riid;
		return ((pv == null) ? eiu((void*)0, ptr, ppv) : eiv(pv, ptr, ppv));
	}

	/// <summary>
	/// This overload points the iterator at a node-pointer slot; ehl returns that slot again.
	/// </summary>
	internal unsafe static qo.Iterator* egr(qo.Iterator* e, qo.Node** spot)
	{
		*(int*)e = (int)spot;
		return e;
	}

	internal unsafe static qo.Node** ehl(qo.Iterator* e)
	{
		return (qo.Node**)(*(int*)e);
	}

	internal unsafe static qs.Iterator* egs(qs.Iterator* e, qs.Node** spot)
	{
		*(int*)e = (int)spot;
		return e;
	}

	internal unsafe static qs.Node** ehm(qs.Iterator* e)
	{
		return (qs.Node**)(*(int*)e);
	}

	internal unsafe static qu.Iterator* egt(qu.Iterator* e, qu.Node** spot)
	{
		*(int*)e = (int)spot;
		return e;
	}

	internal unsafe static qu.Node** ehn(qu.Iterator* e)
	{
		return (qu.Node**)(*(int*)e);
	}

	/// <summary>
	/// Forwards all three arguments to gnr, treating e as a SCMD_KeyboardCmd at the same address
	/// with no offset adjustment.
	/// </summary>
	internal static unsafe int eja(tr* e, _GUID* iid, void** ppvObject)
	{
		return gnr((SCMD_KeyboardCmd*)e, iid, ppvObject);
	}

	/// <summary>
	/// Returns 0 in every case without touching the object; ejd does the same.
	/// </summary>
	internal static unsafe int ejc(ts* e)
	{
		return 0;
	}

	internal static unsafe int ejd(ts* e)
	{
		return 0;
	}

	/// <summary>
	/// Adds one to the word at offset 4 and returns the new value; for example, 3 becomes 4 and 4
	/// is returned.
	/// </summary>
	internal static unsafe uint ejf(ts* e)
	{
		*(int*)((nint)e + 4) = *(int*)((nint)e + 4) + 1;
		return (uint)(*(int*)((nint)e + 4));
	}

	/// <summary>
	/// Forwards to gns with e treated as a SCMD_MouseButtonCmd at the same address.
	/// </summary>
	internal static unsafe int ejp(tu* e, _GUID* iid, void** ppvObject)
	{
		return gns((SCMD_MouseButtonCmd*)e, iid, ppvObject);
	}

	internal static unsafe int ejr(tv* e)
	{
		return 0;
	}

	internal static unsafe int ejs(tv* e)
	{
		return 0;
	}

	internal static unsafe uint eju(tv* e)
	{
		*(int*)((nint)e + 4) = *(int*)((nint)e + 4) + 1;
		return (uint)(*(int*)((nint)e + 4));
	}

	/// <summary>
	/// Moves the pointer back 24 bytes before forwarding to god, so an e that points 24 bytes into
	/// a SCMD_MouseMoveCmd reaches the start of that command. For example, e at 0x1018 passes
	/// 0x1000.
	/// </summary>
	internal static unsafe int eke(tx* e, _GUID* iid, void** ppvObject)
	{
		return god((SCMD_MouseMoveCmd*)((nint)e - 24), iid, ppvObject);
	}

	internal static unsafe int ekg(ty* e)
	{
		return 0;
	}

	internal static unsafe int ekh(ty* e)
	{
		return 0;
	}

	/// <summary>
	/// Same counter step as ejf: the word at offset 4 goes up by one and the new value is returned.
	/// </summary>
	internal static unsafe uint ekj(ty* e)
	{
		*(int*)((nint)e + 4) = *(int*)((nint)e + 4) + 1;
		return (uint)(*(int*)((nint)e + 4));
	}

	/// <summary>
	/// Forwards to goo at the same address, with no offset adjustment as eke makes.
	/// </summary>
	internal static unsafe int ekt(ua* e, _GUID* iid, void** ppvObject)
	{
		return goo((SCMD_MouseWheelCmd*)e, iid, ppvObject);
	}

	internal static unsafe int ekv(ub* e)
	{
		return 0;
	}

	internal static unsafe int ekw(ub* e)
	{
		return 0;
	}

	internal static unsafe uint eky(ub* e)
	{
		*(int*)((nint)e + 4) = *(int*)((nint)e + 4) + 1;
		return (uint)(*(int*)((nint)e + 4));
	}

	/// <summary>
	/// Forwards to gop with e treated as a SCMD_TimerCmd at the same address.
	/// </summary>
	internal static unsafe int eli(ud* e, _GUID* iid, void** ppvObject)
	{
		return gop((SCMD_TimerCmd*)e, iid, ppvObject);
	}

	internal static unsafe int elk(ue* e)
	{
		return 0;
	}

	internal static unsafe int ell(ue* e)
	{
		return 0;
	}

	internal static unsafe uint eln(ue* e)
	{
		*(int*)((nint)e + 4) = *(int*)((nint)e + 4) + 1;
		return (uint)(*(int*)((nint)e + 4));
	}

	/// <summary>
	/// Forwards to goq with e treated as a SCMD_WindowCloseCmd at the same address.
	/// </summary>
	internal static unsafe int elx(ug* e, _GUID* iid, void** ppvObject)
	{
		return goq((SCMD_WindowCloseCmd*)e, iid, ppvObject);
	}

	internal static unsafe int elz(uh* e)
	{
		return 0;
	}

	internal static unsafe int ema(uh* e)
	{
		return 0;
	}

	internal static unsafe uint emc(uh* e)
	{
		*(int*)((nint)e + 4) = *(int*)((nint)e + 4) + 1;
		return (uint)(*(int*)((nint)e + 4));
	}

	/// <summary>
	/// Forwards to gor with e treated as a SCMD_WindowFocusCmd at the same address.
	/// </summary>
	internal static unsafe int emm(uj* e, _GUID* iid, void** ppvObject)
	{
		return gor((SCMD_WindowFocusCmd*)e, iid, ppvObject);
	}

	internal static unsafe int emo(uk* e)
	{
		return 0;
	}

	internal static unsafe int emp(uk* e)
	{
		return 0;
	}

	internal static unsafe uint emr(uk* e)
	{
		*(int*)((nint)e + 4) = *(int*)((nint)e + 4) + 1;
		return (uint)(*(int*)((nint)e + 4));
	}

	/// <summary>
	/// Forwards to gos with e treated as a SCMD_WindowPaintCmd at the same address.
	/// </summary>
	internal static unsafe int enb(um* e, _GUID* iid, void** ppvObject)
	{
		return gos((SCMD_WindowPaintCmd*)e, iid, ppvObject);
	}

	/// <summary>
	/// Returns 0 in every case, like ejc; ene does the same.
	/// </summary>
	internal static unsafe int end(un* e)
	{
		return 0;
	}

	internal static unsafe int ene(un* e)
	{
		return 0;
	}

	/// <summary>
	/// Increments the word at offset 4 and returns the result; for example, 0 becomes 1 and 1 is
	/// returned.
	/// </summary>
	internal static unsafe uint eng(un* e)
	{
		*(int*)((nint)e + 4) = *(int*)((nint)e + 4) + 1;
		return (uint)(*(int*)((nint)e + 4));
	}
}
}
