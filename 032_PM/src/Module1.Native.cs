using System;
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>
/// The native functions that PM's Module1 helpers call; their bodies lived in the absent native
/// half. No job of the managed wrapper runs through them (PM_BaseNodeBindingWrapper talks to the
/// patient model through XNODELib): heap blocks are HGlobal blocks, reference counts and smart
/// pointer slots work on the slot itself, and the group/DICOM lookups of the viewer answer null.
/// </summary>
internal partial class Module1
{
    internal static unsafe void* AllocateBlock(uint count, uint size)
    {
        return Marshal.AllocHGlobal(new IntPtr((long)count * size)).ToPointer();
    }

    internal static unsafe void delete(void* p)
    {
        if (p != null)
            Marshal.FreeHGlobal(new IntPtr(p));
    }

    internal static void _com_issue_error(int hr)
    {
        Marshal.ThrowExceptionForHR(hr);
    }

    // ATL reference counts: InterlockedIncrement / InterlockedDecrement of the count.
    internal static unsafe uint dvz(int* p) { return (uint)Interlocked.Increment(ref *p); }

    internal static unsafe uint dwb(int* p) { return (uint)Interlocked.Decrement(ref *p); }

    internal static unsafe int eqh(ATL.CComSafeDeleteCriticalSection* cs) { return 0; }

    // AtlComPtrAssign: the slot takes the new pointer.
    internal static unsafe IUnknown* eqg(IUnknown** pp, IUnknown* lp)
    {
        *pp = lp;
        return lp;
    }

    internal static unsafe void ejg(ob* self) { *(IntPtr*)self = IntPtr.Zero; }

    internal static unsafe void eke(ov* self) { *(IntPtr*)self = IntPtr.Zero; }

    internal static unsafe void ehr(ATL.nz* self) { *(IntPtr*)self = IntPtr.Zero; }

    internal static unsafe void ekn(ATL.nz* self, XNODE_INode* lp) { *(XNODE_INode**)self = lp; }

    /// <summary>CoCreateInstance: no COM classes are registered here.</summary>
    internal static unsafe int ekd(ov* self, _GUID* clsid, IUnknown* pOuter, uint dwClsContext)
    {
        return unchecked((int)0x80040154); // REGDB_E_CLASSNOTREG
    }

    internal static unsafe void ehc(PM_GroupNode* self) { }

    internal static unsafe void emv(pa* self, pa* lst) { }

    internal static unsafe void ejq(std.oj* self) { }

    internal static unsafe ATL.CComBSTR* ejp(oi* self, uint index) { return null; }

    internal static void ely()
    {
        throw new OverflowException("vector<T> too long");
    }

    internal static unsafe void* emi() { return null; }

    internal static unsafe void* enh(uint count, int hint) { return AllocateBlock(count, 12u); }

    internal static unsafe void* enj(uint count, int hint) { return AllocateBlock(count, 4u); }

    internal static unsafe void* enm(uint count, int hint) { return AllocateBlock(count, 88u); }

    internal static unsafe void eni(ATL.CComBSTR* _Ptr, uint _Count, ATL.CComBSTR* _Val, std.qm* _Al)
    {
        for (uint i = 0; i < _Count; i++)
            eqf((ATL.CComBSTR*)((nint)_Ptr + (int)(i * 4u)), _Val);
    }

    internal static unsafe void enl(Dicom_UI* _Ptr, uint _Count, Dicom_UI* _Val, std.rb* _Al)
    {
        for (uint i = 0; i < _Count; i++)
            hqe((Dicom_UI*)((nint)_Ptr + (int)(i * 88u)), _Val);
    }

    internal static unsafe void* eoo(ATL.CComBSTR* _First, ATL.CComBSTR* _Last, ATL.CComBSTR* _Ptr, std.qm* _Al)
    {
        for (; _First != _Last; _First = (ATL.CComBSTR*)((nint)_First + 4), _Ptr = (ATL.CComBSTR*)((nint)_Ptr + 4))
            eqf(_Ptr, _First);
        return _Ptr;
    }

    internal static unsafe void* eos(Dicom_UI* _First, Dicom_UI* _Last, Dicom_UI* _Ptr, std.rb* _Al)
    {
        for (; _First != _Last; _First = (Dicom_UI*)((nint)_First + 88), _Ptr = (Dicom_UI*)((nint)_Ptr + 88))
            hqe(_Ptr, _First);
        return _Ptr;
    }

    // Element copy and destroy of the 4-byte CComBSTR and 88-byte Dicom_UI slots.
    internal static unsafe void eqf(ATL.CComBSTR* _Dest, ATL.CComBSTR* _Src) { *(int*)_Dest = *(int*)_Src; }

    internal static unsafe void hqe(Dicom_UI* _Dest, Dicom_UI* _Src) { Buffer.MemoryCopy(_Src, _Dest, 88, 88); }

    internal static unsafe void epb(std.qm* _Al, ATL.CComBSTR* _Ptr) { *(int*)_Ptr = 0; }

    internal static unsafe void epd(std.rb* _Al, Dicom_UI* _Ptr) { }

    internal static unsafe void ena(ATL.CComBSTR* _First, ATL.CComBSTR* _Last, std.qm* _Al)
    {
        ena(_First, _Last, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe void enk(Dicom_UI* _First, Dicom_UI* _Last, std.rb* _Al)
    {
        enk(_First, _Last, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    // The viewer's group manager (GM) and DICOM message lookups: no native groups here.
    internal static unsafe GM_DicomMsgWrapper* hwg(GM_Group* pGroup) { return null; }

    internal static unsafe GM_DicomMsgWrapper* hwv(GM_Group* pGroup, int index) { return null; }

    internal static unsafe IOD_Msg* hxa(GM_DicomMsgWrapper* pWrapper) { return null; }
}
