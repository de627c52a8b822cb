// Minimal declarations of the native LM2 types that the managed half passes by pointer; their
// native half (the LM2 C++ classes) is not in the repository.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The named kinds start at 1, so a zero-initialized value holds none of them.
/// </summary>
public enum _LM2_LayoutObjectType
{
	LAYOUT_OT_MPR = 1,
	LAYOUT_OT_MIP = 2,
	LAYOUT_OT_FUSE = 3,
	LAYOUT_OT_VOLR = 4
}

/// <summary>
/// These structs declare no members of the native classes they name; managed code holds them only
/// through pointers.
/// </summary>
[NativeCppClass]
public struct LM2_ContentProvider
{
	/// <summary>
	/// The layout object kind is the only member declared for the content provider, so it is the
	/// only one managed code can read.
	/// </summary>
	public _LM2_LayoutObjectType m_eLayoutObjectType;
}

[NativeCppClass]
public struct LM2_DesktopsManager
{
}

[NativeCppClass]
public struct LM2_Panel
{
}

[NativeCppClass]
public struct ACMD_AsyncTarget
{
}

[NativeCppClass]
public struct WndA_BaseWnd
{
}

[NativeCppClass]
public struct LM2_ZOrderCallback
{
}

// The drag handler reads the cursor handle at byte offset 4.
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct LM2_DropSource
{
}


// Native types that only Module1's plumbing passes by pointer.

[NativeCppClass]
internal struct AFX_MSGMAP
{
}

/// <summary>
/// Each of these empty structs exists just so a pointer type of that name can appear in a method
/// signature.
/// </summary>
[NativeCppClass]
internal struct CArchive
{
}

[NativeCppClass]
internal struct CDumpContext
{
}

[NativeCppClass]
internal struct CLM2App
{
}

[NativeCppClass]
internal struct CObject
{
}

[NativeCppClass]
internal struct CWinApp
{
}

[NativeCppClass]
internal struct IUnknown
{
}

[NativeCppClass]
internal struct LM2_AppDropCmd
{
}

[NativeCppClass]
internal struct LM2_AppLayoutWizardCmd
{
}

[NativeCppClass]
internal struct LM2_AppLocalizePanelCmd
{
}

[NativeCppClass]
internal struct LM2_AppPanelDragStart
{
}

[NativeCppClass]
internal struct LM2_AppPanelSizeCmd
{
}

[NativeCppClass]
internal struct LM2_AppPopupCmd
{
}

[NativeCppClass]
internal struct LM2_AppPresetLayoutCmd
{
}

[NativeCppClass]
internal struct LM2_AppRemoveContainerCmd
{
}

[NativeCppClass]
internal struct LM2_AppStackEnlargeCmd
{
}

[NativeCppClass]
internal struct LM2_AppUpdateByDDPCmd
{
}

[NativeCppClass]
internal struct LM2_AppWindowResizeCmd
{
}

[NativeCppClass]
internal struct LM2_AppWindowSizingCmd
{
}

[NativeCppClass]
internal struct LM2_ApplicationDesc
{
}

[NativeCppClass]
internal struct LM2_ApplicationDescProvider
{
}

[NativeCppClass]
internal struct LM2_ApplicationSpecificDefaultsProvider
{
}

[NativeCppClass]
internal struct LM2_AssignContainerCmd
{
}

[NativeCppClass]
internal struct LM2_BaseCmd
{
}

[NativeCppClass]
internal struct LM2_BaseLayoutPresetsProvider
{
}

[NativeCppClass]
internal struct LM2_BasicContainer
{
}

[NativeCppClass]
internal struct LM2_COMLRAsymmetricPanelRow
{
}

[NativeCppClass]
internal struct LM2_ChangeActiveCPCmd
{
}

[NativeCppClass]
internal struct LM2_DisplayChangedEvent
{
}

[NativeCppClass]
internal struct LM2_LRAsymmetric
{
	/// <summary>
	/// Row is the enum's only member, so its value is 0.
	/// </summary>
	internal enum LM2_AsymmetricType
	{
		Row
	}
}

[NativeCppClass]
internal struct LM2_LRAsymmetricRow
{
}

[NativeCppClass]
internal struct LM2_LRAsymmetricPanelRow
{
}

[NativeCppClass]
internal struct LM2_DisplayParams
{
}

[NativeCppClass]
internal struct LM2_LRMatrix
{
}

[NativeCppClass]
internal struct LM2_LayoutPresetInfo
{
}

[NativeCppClass]
internal struct LM2_LayoutRule
{
}

[NativeCppClass]
internal struct LM2_Rect
{
}

[NativeCppClass]
internal struct LM2_RectLayout
{
}

[NativeCppClass]
internal struct LM2_RectLayouts
{
}

[NativeCppClass]
internal struct LM2_Size
{
}

[NativeCppClass]
internal struct PD_ProcessedData
{
}

[NativeCppClass]
internal struct _GUID
{
}

[NativeCppClass]
internal struct cd
{
}

[NativeCppClass]
internal struct tagRECT
{
}

[NativeCppClass]
internal struct _bstr_t
{
}

[NativeCppClass]
internal struct _RTL_CRITICAL_SECTION
{
}

// Instantiations of the C++ standard library templates (vectors, allocators, iterator tags).
internal static class NativeStandard
{
	/// <summary>
	/// Some of these types are passed by value, such as fli's where or fpf's first and last, so
	/// they must exist as value types and not only behind pointers.
	/// </summary>
	[NativeCppClass]
	internal struct av
	{
	}

	[NativeCppClass]
	internal struct aw
	{
	}

	[NativeCppClass]
	internal struct bf
	{
	}

	[NativeCppClass]
	internal struct bg
	{
	}

	[NativeCppClass]
	internal struct bk
	{
	}

	[NativeCppClass]
	internal struct bl
	{
	}

	[NativeCppClass]
	internal struct bs
	{
	}

	[NativeCppClass]
	internal struct bt
	{
	}

	[NativeCppClass]
	internal struct bu
	{
	}

	[NativeCppClass]
	internal struct bv
	{
	}

	[NativeCppClass]
	internal struct bw
	{
	}

	[NativeCppClass]
	internal struct bx
	{
	}

	[NativeCppClass]
	internal struct bz
	{
	}

	[NativeCppClass]
	internal struct ca
	{
	}

	[NativeCppClass]
	internal struct nj
	{
	}

	[NativeCppClass]
	internal struct nk
	{
	}

	[NativeCppClass]
	internal struct nl
	{
	}

	[NativeCppClass]
	internal struct no
	{
	}

	[NativeCppClass]
	internal struct logic_error
	{
	}

	[NativeCppClass]
	internal struct _Nonscalar_ptr_iterator_tag
	{
	}

	[NativeCppClass]
	internal struct random_access_iterator_tag
	{
	}

	[NativeCppClass]
	internal struct _Undefined_move_tag
	{
	}

	[NativeCppClass]
	internal struct _Range_checked_iterator_tag
	{
	}
}

// ATL helper classes.
internal static class ATL
{
	[NativeCppClass]
	internal struct ce
	{
	}

	[NativeCppClass]
	internal struct ct
	{
	}

	[NativeCppClass]
	internal struct cu
	{
	}

	internal static class _ATL_SAFE_ALLOCA_IMPL
	{
		/// <summary>
		/// The nested buffer-node struct is reached as
		/// ATL._ATL_SAFE_ALLOCA_IMPL.fe.CAtlSafeAllocBufferNode.
		/// </summary>
		[NativeCppClass]
		internal struct fe
		{
			[NativeCppClass]
			internal struct CAtlSafeAllocBufferNode
			{
			}
		}
	}
}

internal partial class Module1
{
	// Native: cancels the drag of the drop source. No job runs a native drag on Mono.
	internal static unsafe void jlk(LM2_DropSource* pDropSource)
	{
	}

	// Native: tells the listener that the z-order of the panels changed; the native listener
	// re-stacks the windows.
	internal static unsafe void ZOrderChanged(LM2_ZOrderCallback* pCallback)
	{
	}

	// The C runtime and Win32 calls of the plumbing, done in C#.
	internal static unsafe void* malloc(uint size)
	{
		// The uint size widens to long before it becomes an IntPtr; in a 32-bit process a size
		// above int.MaxValue makes that conversion throw OverflowException.
		return (void*)Marshal.AllocHGlobal((IntPtr)size);
	}

	/// <summary>
	/// Takes memory from the same AllocHGlobal heap as malloc, so a block from either one is
	/// released by delete.
	/// </summary>
	internal static unsafe void* @new(uint size)
	{
		return (void*)Marshal.AllocHGlobal((IntPtr)size);
	}

	internal static unsafe void delete(void* pointer)
	{
		// A null pointer is ignored, as C++ delete ignores it.
		if (pointer != null)
			Marshal.FreeHGlobal((IntPtr)pointer);
	}

	internal static unsafe char* CharNextW(char* psz)
	{
		// Moves one UTF-16 code unit per call and stays put on the terminator: for "ab" the calls
		// reach 'b', then '\0', then '\0' again. A surrogate pair takes two calls.
		return *psz == '\0' ? psz : psz + 1;
	}

	/// <summary>
	/// Does nothing; the section passed in is left as it is.
	/// </summary>
	internal static unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* section)
	{
	}

	internal static unsafe int InterlockedIncrement(int* addend)
	{
		// Atomic, and returns the new value; an addend at int.MaxValue wraps to int.MinValue.
		return System.Threading.Interlocked.Increment(ref *addend);
	}

	// Native helpers of the LM2 C++ classes (standard-library vector, string, COM and MFC
	// internals). Nothing managed reaches them in a job; they get the smallest bodies.
	internal static unsafe void fii(LM2_RectLayout* c, int n) { }
	/// <summary>
	/// Gives no message map.
	/// </summary>
	internal static unsafe AFX_MSGMAP* fjr() { return null; }
	internal static unsafe void fkd(NativeStandard.bu* c, uint count, LM2_Rect* val) { }
	internal static unsafe void flc(NativeStandard.bu* c) { }
	internal static unsafe void fle(NativeStandard.bu* c, uint count, LM2_Rect* val) { }
	internal static unsafe void fli(NativeStandard.bu* c, NativeStandard.bf where, uint count, LM2_Rect* val) { }
	internal static unsafe void flk() { }
	internal static unsafe void flq(NativeStandard.bz* c, NativeStandard.bz* e) { }
	internal static unsafe void flr(NativeStandard.bz* c, uint count, LM2_RectLayout* val) { }
	internal static unsafe void fmq(NativeStandard.bz* c) { }
	internal static unsafe void fms(NativeStandard.bz* c, uint count, LM2_RectLayout* val) { }
	internal static unsafe void fmw(NativeStandard.bz* c, NativeStandard.bk where, uint count, LM2_RectLayout* val) { }
	internal static unsafe void fmy() { }
	/// <summary>
	/// The allocation helpers return null and allocate no memory.
	/// </summary>
	internal static unsafe void* fnn(NativeStandard.bv* al, uint capacity) { return null; }
	internal static unsafe void* fnp(NativeStandard.ca* al, uint capacity) { return null; }
	/// <summary>
	/// The query helpers return 0, the COM success code, without writing anything through ppv.
	/// </summary>
	internal static unsafe int fnx(void* pv, _GUID* riid, void** ppv) { return 0; }
	internal static unsafe int fny(void* pv, _GUID* riid, void** ppv) { return 0; }
	/// <summary>
	/// The copy helpers copy no elements and return the destination or target pointer as they
	/// received it.
	/// </summary>
	internal static unsafe LM2_Rect* fot(LM2_Rect* first, LM2_Rect* last, LM2_Rect* dest) { return dest; }
	internal static unsafe LM2_Rect* fou(NativeStandard.bu* c, LM2_Rect* first, LM2_Rect* last, LM2_Rect* dest) { return dest; }
	internal static unsafe LM2_RectLayout* fpa(NativeStandard.bz* c, LM2_RectLayout* first, LM2_RectLayout* last, LM2_RectLayout* dest) { return dest; }
	internal static unsafe LM2_Rect* fpf(NativeStandard.bg first, NativeStandard.bg last, LM2_Rect* ptr, NativeStandard.bv* al) { return ptr; }
	internal static unsafe LM2_RectLayout* fph(NativeStandard.bl first, NativeStandard.bl last, LM2_RectLayout* ptr, NativeStandard.ca* al) { return ptr; }
	internal static unsafe void fpi(LM2_RectLayout* first, LM2_RectLayout* last) { }
	internal static unsafe int frp(void* pv, _GUID* iid, void** ppvObject, uint dw) { return 0; }
	internal static unsafe void frs(uint handle) { }
	internal static unsafe void fua(int hr) { }
	/// <summary>
	/// Returns the container pointer it was given.
	/// </summary>
	internal static unsafe LM2_BasicContainer* fwt(LM2_BasicContainer* c) { return c; }
	internal static unsafe void gtu(_bstr_t* c, char* s) { }
	/// <summary>
	/// Any two preset infos compare as unequal.
	/// </summary>
	internal static unsafe bool hfs(LM2_LayoutPresetInfo* c, LM2_LayoutPresetInfo* other) { return false; }
	internal static unsafe LM2_LayoutPresetInfo* hhu(NativeStandard.nj first, NativeStandard.nj last, LM2_LayoutPresetInfo* ptr, NativeStandard.no* al) { return ptr; }
	internal static unsafe void hla(LM2_BasicContainer* c, bool b) { }
	internal static unsafe void* hlo(LM2_BasicContainer* c) { return null; }
	/// <summary>
	/// Returns no layout rule, and jhj reports false.
	/// </summary>
	internal static unsafe LM2_LayoutRule* jhb(LM2_DisplayParams* c) { return null; }
	internal static unsafe bool jhj(LM2_DisplayParams* c) { return false; }
	internal static unsafe void kah(LM2_LRAsymmetricPanelRow* c) { }
	/// <summary>
	/// The child queries report no match: false for keh and kek, -1 for an index from kel, and null
	/// for the container at a position from keo.
	/// </summary>
	internal static unsafe bool keh(void* children, LM2_BasicContainer* item) { return false; }
	internal static unsafe bool kek(void* children, int index) { return false; }
	internal static unsafe int kel(void* children, LM2_BasicContainer* item) { return -1; }
	internal static unsafe LM2_BasicContainer* keo(void* children, int position) { return null; }
	/// <summary>
	/// Returns a null string pointer.
	/// </summary>
	internal static unsafe sbyte* llv(NativeStandard.av* c) { return null; }
	internal static unsafe void llw(NativeStandard.aw* c) { }
	/// <summary>
	/// llw and llx are each declared twice, with different parameter lists; every body is empty.
	/// </summary>
	internal static unsafe void llw(NativeStandard.aw* c, NativeStandard.aw* e) { }
	internal static unsafe void llx(NativeStandard.aw* c, NativeStandard.aw* e) { }
	internal static unsafe void llx(NativeStandard.aw* c, char* s) { }
	internal static unsafe void lma(CWinApp* c) { }
	internal static unsafe void lng(NativeStandard.aw* c) { }
	internal static unsafe int lno(NativeStandard.aw* c) { return 0; }
}
