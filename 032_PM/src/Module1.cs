/*
 * Provides small native-layout helpers that read and write objects through raw pointer offsets,
 * storing every pointer as a 32-bit int. PM_GroupNode helpers reach fields relative to the passed
 * pointer. Some subtract 228 first to get back to the object's start, as ehb does before calling
 * ehc. Smart-pointer helpers keep one interface pointer in their first four bytes and compare,
 * clear, swap or check it there. Vector helpers keep first, last and end-of-storage pointers at
 * offsets 4, 8 and 12, with 4-byte CComBSTR elements or 88-byte Dicom_UI elements. List helpers
 * walk nodes whose next pointer sits at offset 0 and whose Dicom_Tag pointer sits at offset 4.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns the message held by the group's wrapper, or null when egw finds no wrapper; hxa is
    /// reached only with a non-null wrapper, so it never sees a null input from here.
    /// </summary>
    internal static unsafe IOD_Msg* egv(PM_GroupNode* self, GM_Group* pGroup)
    {
        GM_DicomMsgWrapper* member_of_this = egw(self, pGroup);
        IOD_Msg* ReturnValue = (IOD_Msg*)null;
        // Guards hxa: a null pGroup or a lookup that yields nothing both end here with a null
        // result.
        if ((nint)member_of_this != (nint)0)
        { 
            ReturnValue = hxa(member_of_this);
        }
        IOD_Msg* result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Picks which lookup produces the wrapper from an int flag at offset 216 of self, read without
    /// the 228-byte adjustment the other node helpers use; a null pGroup skips both lookups and
    /// returns null.
    /// </summary>
    internal static unsafe GM_DicomMsgWrapper* egw(PM_GroupNode* self, GM_Group* pGroup)
    {
        GM_DicomMsgWrapper* ReturnValue = (GM_DicomMsgWrapper*)null;
        if ((nint)pGroup != (nint)0)
        { 
            // Only the exact value 1 selects hwg; every other flag value, including 0, goes to hwv
            // with a second argument of 0.
            if (*(int*)((nint)self + 216) == 1)
            { 
                ReturnValue = hwg(pGroup);
            }
            else
            { 
                ReturnValue = hwv(pGroup, 0);
            }
        }
        GM_DicomMsgWrapper* result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Copies one byte into *pVal, zero-extended to int, so the caller sees 0 to 255. The address
    /// is self minus 228 plus 280, which is self plus 52. The method always returns 0.
    /// </summary>
    internal static unsafe int egy(PM_GroupNode* self, int* pVal)
    {
        *(int*)pVal = (int)((byte*)((nint)self - 228))[280];
        int result = 0;
        return result;
    }

    /// <summary>
    /// Clears the same byte that egy reads (self minus 228 plus 280), so a later egy call yields 0.
    /// </summary>
    internal static unsafe int egz(PM_GroupNode* self)
    {
        ((byte*)((nint)self - 228))[280] = (byte)0;
        int result = 0;
        return result;
    }

    /// <summary>
    /// Stores the enum value as an int at offset 284 of the object start (self minus 228); id is
    /// not read.
    /// </summary>
    internal static unsafe int eha(PM_GroupNode* self, int id, __MIDL___MIDL_itf_PM_0000_0000_0003 shown)
    {
        *(int*)((nint)self - 228 + 284) = (int)shown;
        int result = 0;
        return result;
    }

    /// <summary>
    /// Converts self back to the object start by subtracting 228, then calls ehc on that pointer.
    /// Passing self unadjusted would hand ehc an address 228 bytes into the object.
    /// </summary>
    internal static unsafe int ehb(PM_GroupNode* self)
    {
        ehc((PM_GroupNode*)((nint)self - 228));
        int result = 0;
        return result;
    }

    /// <summary>
    /// Forwards through two casts, ehh to ehi to ehr, so all three act on the same address.
    /// </summary>
    internal static unsafe void ehh(ATL.nj* self)
    {
        ehi((ATL.nk*)self);
    }

    internal static unsafe void ehi(ATL.nk* self)
    {
        ehr((ATL.nz*)self);
    }

    /// <summary>
    /// Assigns pVal into the listener slot at offset 292 of the object start, using eij's
    /// compare-then-store logic; eij's result is discarded and 0 is always returned.
    /// </summary>
    internal static unsafe int ehk(PM_GroupNode* self, PM_IImageIconListener* pVal)
    {
        eij((ATL.ne*)((nint)self - 228 + 292), pVal);
        int result = 0;
        return result;
    }

    /// <summary>
    /// Passes the first int of self to dvz and returns its result unchanged; ehn does the same with
    /// dwb, and ein/eio reach these through offset 4 of an nb.
    /// </summary>
    internal static unsafe uint ehm(ATL.na* self)
    {
        uint ReturnValue = dvz((int*)self);
        uint result = ReturnValue;
        return result;
    }

    internal static unsafe uint ehn(ATL.na* self)
    {
        uint ReturnValue = dwb((int*)self);
        uint result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Passes the critical-section member that starts 4 bytes into self to eqh.
    /// </summary>
    internal static unsafe int eho(ATL.na* self)
    {
        int ReturnValue = eqh((ATL.CComSafeDeleteCriticalSection*)((nint)self + 4));
        int result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Operator-style copy: ejd runs on self first, but its chain ejd to ekg to eki returns without
    /// writing anything. The contents of lst therefore reach self only through emv.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe mu* ehp(mu* self, mu* lst)
    {
        ejd((nv*)self);
        emv((pa*)self, (pa*)lst);
        return self;
    }

    internal static unsafe ATL.nj* ehq(ATL.nj* self, XNODE_INode* lp)
    {
        ejf((ATL.nk*)self, lp);
        return self;
    }

    /// <summary>
    /// Reads the pointer stored in the first four bytes; ehv, eib, eil and eim read the same slot
    /// typed as other interfaces.
    /// </summary>
    internal static unsafe ATL.oa* ehs(ATL.nz* self)
    {
        ATL.oa* ReturnValue = *(ATL.oa**)self;
        ATL.oa* result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Sets the stored pointer to null without releasing anything; use ehw or ehu when a previous
    /// pointer must be handed to ejg first.
    /// </summary>
    internal static unsafe ob* eht(ob* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe void ehu(ob* self)
    {
        ejg(self);
    }

    internal static unsafe CFG_ITree* ehv(ob* self)
    {
        CFG_ITree* ReturnValue = *(CFG_ITree**)self;
        CFG_ITree* result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Hands the current pointer to ejg, nulls the slot, then returns the slot's address so a
    /// caller can write a new pointer through it. Skipping the ejg call would lose the old pointer
    /// without passing it on.
    /// </summary>
    internal static unsafe CFG_ITree** ehw(ob* self)
    {
        ejg(self);
        *(int*)self = 0;
        CFG_ITree** ReturnValue = (CFG_ITree**)self;
        CFG_ITree** result = ReturnValue;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ehx(ob* self, int @null)
    {
        if (@null != 0)
        { 
            _com_issue_error(-2147467261);
        }
        int ReturnValue;
        if (*(int*)self == 0)
        {
            ReturnValue = 1;
        }
        else
        {
            ReturnValue = 0;
        }
        bool result = ReturnValue != 0;
        return result;
    }

    /// <summary>
    /// Initializes the slot to null through ejh and then ekp.
    /// </summary>
    internal static unsafe ATL.nc* ehy(ATL.nc* self)
    {
        ejh((ATL.nf*)self);
        return self;
    }

    /// <summary>
    /// Assignment with a self-check: when lp differs from the stored pointer, eqg stores it and its
    /// return is used. When they are equal, nothing is written and the current pointer is returned
    /// through eji. Example: stored 0x500 and lp 0x500 skips eqg.
    /// </summary>
    internal static unsafe GM_IGroupManager* ehz(ATL.nc* self, GM_IGroupManager* lp)
    {
        GM_IGroupManager* ReturnValue;
        if (ejj((ATL.of*)self, lp))
        {
            ReturnValue = (GM_IGroupManager*)eqg((IUnknown**)self, (IUnknown*)lp);
        }
        else
        {
            ReturnValue = eji((ATL.of*)self);
        }
        GM_IGroupManager* result = ReturnValue;
        return result;
    }

    internal static unsafe ATL.og* eib(ATL.of* self)
    {
        ATL.og* ReturnValue = *(ATL.og**)self;
        ATL.og* result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Element count of the underlying vector, as (last - first) &gt;&gt; 2. Example: first 0x1000
    /// and last 0x100C give 12 &gt;&gt; 2 = 3.
    /// </summary>
    internal static unsafe uint eic(nd* self)
    {
        uint ReturnValue = ejr(ejk(self));
        uint result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Runs ejl (which ends in elu, a no-op) and then ejq on the same address, since nd, oh and
    /// std.oj all alias self.
    /// </summary>
    internal static unsafe nd* eid(nd* self)
    {
        ejl((oh*)self);
        ejq((std.oj*)self);
        return self;
    }

    internal static unsafe ATL.CComBSTR* eig(oi* self, uint index)
    {
        ATL.CComBSTR* ReturnValue = ejp(self, index);
        ATL.CComBSTR* result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Initializes the listener slot to null through ejw and then elc.
    /// </summary>
    internal static unsafe ATL.ne* eii(ATL.ne* self)
    {
        ejw((ATL.ng*)self);
        return self;
    }

    /// <summary>
    /// Same compare-then-store as ehz, for PM_IImageIconListener. ejx is true only when lp differs
    /// from the stored pointer, so assigning the pointer already held skips eqg.
    /// </summary>
    internal static unsafe PM_IImageIconListener* eij(ATL.ne* self, PM_IImageIconListener* lp)
    {
        PM_IImageIconListener* ReturnValue;
        if (ejx((ATL.ok*)self, lp))
        {
            ReturnValue = (PM_IImageIconListener*)eqg((IUnknown**)self, (IUnknown*)lp);
        }
        else
        {
            ReturnValue = eil((ATL.ok*)self);
        }
        PM_IImageIconListener* result = ReturnValue;
        return result;
    }

    internal static unsafe PM_IImageIconListener* eil(ATL.ok* self)
    {
        PM_IImageIconListener* ReturnValue = *(PM_IImageIconListener**)self;
        PM_IImageIconListener* result = ReturnValue;
        return result;
    }

    internal static unsafe ATL.ol* eim(ATL.ok* self)
    {
        ATL.ol* ReturnValue = *(ATL.ol**)self;
        ATL.ol* result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Reads from the ATL.na member located 4 bytes into self; eio below uses the same member with
    /// ehn.
    /// </summary>
    internal static unsafe uint ein(nb* self)
    {
        uint result;
        uint count = ehm((ATL.na*)((nint)self + 4));
        result = count;
        return result;
    }

    internal static unsafe uint eio(nb* self)
    {
        uint result;
        uint count = ehn((ATL.na*)((nint)self + 4));
        result = count;
        return result;
    }

    /// <summary>
    /// Inverts ejy: true when the stored PM_IGroupNode pointer is not pT.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eip(ATL.ia* self, PM_IGroupNode* pT)
    {
        int ReturnValue;
        if (!ejy(self, pT))
        {
            ReturnValue = 1;
        }
        else
        {
            ReturnValue = 0;
        }
        bool result = ReturnValue != 0;
        return result;
    }

    internal static unsafe ATL.os* eis(ATL.oq* self)
    {
        ATL.os* ReturnValue = *(ATL.os**)self;
        ATL.os* result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Returns the character pointer kept at offset 4, not the first field.
    /// </summary>
    internal static unsafe char* eiv(ot* self)
    {
        char* ReturnValue = *(char**)((nint)self + 4);
        char* result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Nulls the slot first so the smart pointer is well-defined even if ekd fails. Any negative
    /// HRESULT except one specific tolerated code is raised through _com_issue_error. The tolerated
    /// code and success both return self normally.
    /// </summary>
    internal static unsafe ov* eix(ov* self, _GUID* clsid, IUnknown* pOuter, uint dwClsContext)
    {
        *(int*)self = 0;
        int hr = ekd(self, clsid, pOuter, dwClsContext);
        if (hr < 0 && hr != -2147467262)
        { 
            _com_issue_error(hr);
        }
        ov* result = self;
        return result;
    }

    internal static unsafe void eiy(ov* self)
    {
        eke(self);
    }

    /// <summary>
    /// Dereference guard: a null stored pointer raises a fixed HRESULT through _com_issue_error
    /// instead of returning null.
    /// </summary>
    internal static unsafe UP_IManager* eiz(ov* self)
    {
        if (*(int*)self == 0)
        { 
            _com_issue_error(-2147467261);
        }
        UP_IManager* ReturnValue = *(UP_IManager**)self;
        UP_IManager* result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Calls ejv, whose body is empty.
    /// </summary>
    internal static unsafe void eja(std.pe* self)
    {
        ejv((std.pu*)self);
    }

    /// <summary>
    /// Operator-style copy that returns self without reading other; ekh, ekl, ekm, eko, the
    /// two-argument ela, enw and eoh behave the same way.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ox* ejc(std.ox* self, std.ox* other)
    {
        return self;
    }

    internal static unsafe nv* ejd(nv* self)
    {
        ekg((qd*)self);
        return self;
    }

    internal static unsafe ATL.nk* ejf(ATL.nk* self, XNODE_INode* lp)
    {
        ekn((ATL.nz*)self, lp);
        return self;
    }

    /// <summary>
    /// ejh delegates to ekp, which writes 0 into the first four bytes.
    /// </summary>
    internal static unsafe ATL.nf* ejh(ATL.nf* self)
    {
        ekp((ATL.of*)self);
        return self;
    }

    internal static unsafe GM_IGroupManager* eji(ATL.of* self)
    {
        GM_IGroupManager* ReturnValue = *(GM_IGroupManager**)self;
        GM_IGroupManager* result = ReturnValue;
        return result;
    }

    /// <summary>
    /// True when pT differs from the stored pointer; ekq does the equality test.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ejj(ATL.of* self, GM_IGroupManager* pT)
    {
        int ReturnValue;
        if (!ekq(self, pT))
        {
            ReturnValue = 1;
        }
        else
        {
            ReturnValue = 0;
        }
        bool result = ReturnValue != 0;
        return result;
    }

    /// <summary>
    /// Reinterprets the object as the std.oj vector that starts at the same address; ejm, imx, eka
    /// and imy are the same kind of cast.
    /// </summary>
    internal static unsafe std.oj* ejk(nd* self)
    {
        std.oj* ReturnValue = (std.oj*)self;
        std.oj* result = ReturnValue;
        return result;
    }

    internal static unsafe oh* ejl(oh* self)
    {
        ekr((qz*)self);
        return self;
    }

    internal static unsafe std.oj* ejm(oi* self)
    {
        std.oj* ReturnValue = (std.oj*)self;
        std.oj* result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Builds an iterator at the vector's first element (offset 4) into target; ejo does the same
    /// for last (offset 8).
    /// </summary>
    internal static unsafe std.pt* ejn(oi* self, std.pt* target)
    {
        ekt(ejm(self), target);
        std.pt* result = target;
        return result;
    }

    internal static unsafe std.pt* ejo(oi* self, std.pt* target)
    {
        eku(ejm(self), target);
        std.pt* result = target;
        return result;
    }

    /// <summary>
    /// Size in 4-byte elements. The pointer difference is taken as a signed int and shifted right
    /// by 2, so the byte distance must be a multiple of 4.
    /// </summary>
    internal static unsafe uint ejr(std.oj* self)
    {
        uint ReturnValue = (uint)(*(int*)((nint)self + 8) - *(int*)((nint)self + 4) >> 2);
        uint result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Frees the vector's storage. Each element in [first, last) is passed to epb via ekx and ena,
    /// then the block is released through elb. The three pointers are then zeroed, even when first
    /// was already null, so the vector reads as empty afterwards.
    /// </summary>
    internal static unsafe void eju(std.oj* self)
    {
        if (*(int*)((nint)self + 4) != 0)
        {
            ekx(self, *(ATL.CComBSTR**)((nint)self + 4), *(ATL.CComBSTR**)((nint)self + 8));
            // The count passed here is the capacity, (end - first) >> 2, not the size.
            elb((std.qm*)self, *(ATL.CComBSTR**)((nint)self + 4), (uint)(*(int*)((nint)self + 12) - *(int*)((nint)self + 4) >> 2));
        }
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
    }

    internal static unsafe void ejv(std.pu* self)
    {
    }

    /// <summary>
    /// Initializes the slot to null through elc.
    /// </summary>
    internal static unsafe ATL.ng* ejw(ATL.ng* self)
    {
        elc((ATL.ok*)self);
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ejx(ATL.ok* self, PM_IImageIconListener* pT)
    {
        int ReturnValue;
        if (!eld(self, pT))
        {
            ReturnValue = 1;
        }
        else
        {
            ReturnValue = 0;
        }
        bool result = ReturnValue != 0;
        return result;
    }

    /// <summary>
    /// Equality test between the stored 32-bit pointer and pT. The stored int goes through uint, so
    /// it is zero-extended before the comparison. ekq and eld use the same test.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ejy(ATL.ia* self, PM_IGroupNode* pT)
    {
        int ReturnValue;
        if (!((nint)(nuint)(uint)(*(int*)self) != (nint)pT))
        {
            ReturnValue = 1;
        }
        else
        {
            ReturnValue = 0;
        }
        bool result = ReturnValue != 0;
        return result;
    }

    /// <summary>
    /// Initializes through ele, which nulls the first four bytes.
    /// </summary>
    internal static unsafe ATL.ni* ejz(ATL.ni* self)
    {
        ele((ATL.oq*)self);
        return self;
    }

    internal static unsafe std.py* eka(px* self)
    {
        std.py* ReturnValue = (std.py*)self;
        std.py* result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Writes an iterator at the Dicom_UI vector's last element (offset 8) into target, going
    /// through eka and elg.
    /// </summary>
    internal static unsafe std.pz* ekb(px* self, std.pz* target)
    {
        elg(eka(self), target);
        std.pz* result = target;
        return result;
    }

    /// <summary>
    /// Copies the node slot held by other into self.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe pa.Iterator* ekf(pa.Iterator* self, pa.Iterator* other)
    {
        *(pa.Node***)self = elk(other);
        return self;
    }

    internal static unsafe qd* ekg(qd* self)
    {
        eki((pl*)self);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.qb* ekh(std.qb* self, std.qb* other)
    {
        return self;
    }

    internal static unsafe pl* eki(pl* self)
    {
        return self;
    }

    /// <summary>
    /// Iterator built from the node slot stored at offset 8 of the list; enn builds one from offset
    /// 4.
    /// </summary>
    internal static unsafe pa.Iterator* ekj(pa* self, pa.Iterator* target)
    {
        ekf(target, *(pa.Node***)((nint)self + 8));
        pa.Iterator* result = target;
        return result;
    }

    /// <summary>
    /// The hint is ignored; allocation goes to the two-argument ekk, which calls enh with count and
    /// 0.
    /// </summary>
    internal static unsafe pa.Node* ekk(std.qv* self, uint _Count, void* hint)
    {
        pa.Node* ReturnValue = ekk(self, _Count);
        pa.Node* result = ReturnValue;
        return result;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.qf* ekl(std.qf* self, std.qf* other)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.qi* ekm(std.qi* self, std.qi* other)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.qk* eko(std.qk* self, std.qk* other)
    {
        return self;
    }

    /// <summary>
    /// Writes 0 into the stored-pointer slot and returns self.
    /// </summary>
    internal static unsafe ATL.of* ekp(ATL.of* self)
    {
        *(int*)self = 0;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ekq(ATL.of* self, GM_IGroupManager* pT)
    {
        int ReturnValue;
        if (!((nint)(nuint)(uint)(*(int*)self) != (nint)pT))
        {
            ReturnValue = 1;
        }
        else
        {
            ReturnValue = 0;
        }
        bool result = ReturnValue != 0;
        return result;
    }

    internal static unsafe qz* ekr(qz* self)
    {
        elu((oi*)self);
        return self;
    }

    /// <summary>
    /// Iterator from the first pointer (offset 4); eku below uses last (offset 8). An empty vector
    /// gives equal iterators.
    /// </summary>
    internal static unsafe std.pt* ekt(std.oj* self, std.pt* target)
    {
        emj(target, *(ATL.CComBSTR**)((nint)self + 4));
        std.pt* result = target;
        return result;
    }

    internal static unsafe std.pt* eku(std.oj* self, std.pt* target)
    {
        emj(target, *(ATL.CComBSTR**)((nint)self + 8));
        std.pt* result = target;
        return result;
    }

    /// <summary>
    /// Prepares storage for _Capacity elements. All three pointers are zeroed first. A capacity of
    /// 0 returns false with no allocation. A capacity above elw's fixed limit calls ely. Otherwise
    /// ema allocates and first, last and end are set.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ekw(std.oj* self, uint _Capacity)
    {
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
        bool result;
        if (_Capacity == 0u)
        {
            result = false;
        }
        else
        {
            if (elw(self) < _Capacity)
            {
                ely();
            }
            else
            {
                *(int*)((nint)self + 4) = (int)ema((std.qm*)self, _Capacity);
                *(int*)((nint)self + 8) = *(int*)((nint)self + 4);
                *(int*)((nint)self + 12) = *(int*)((nint)self + 4) + (int)_Capacity * 4;
            }
            result = true;
        }
        return result;
    }

    internal static unsafe void ekx(std.oj* self, ATL.CComBSTR* _First, ATL.CComBSTR* _Last)
    {
        ena(_First, _Last, (std.qm*)self);
    }

    internal static unsafe std.qm* ela(std.qm* self)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.qm* ela(std.qm* self, std.qm* other)
    {
        return self;
    }

    /// <summary>
    /// Releases the block with delete; the elements must already have been handled by ena.
    /// </summary>
    internal static unsafe void elb(std.qm* self, ATL.CComBSTR* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe ATL.ok* elc(ATL.ok* self)
    {
        *(int*)self = 0;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eld(ATL.ok* self, PM_IImageIconListener* pT)
    {
        int ReturnValue;
        if (!((nint)(nuint)(uint)(*(int*)self) != (nint)pT))
        {
            ReturnValue = 1;
        }
        else
        {
            ReturnValue = 0;
        }
        bool result = ReturnValue != 0;
        return result;
    }

    internal static unsafe ATL.oq* ele(ATL.oq* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Builds an iterator at the Dicom_UI vector's first element (offset 4); elg uses last (offset
    /// 8).
    /// </summary>
    internal static unsafe std.pz* elf(std.py* self, std.pz* target)
    {
        emn(target, *(Dicom_UI**)((nint)self + 4));
        std.pz* result = target;
        return result;
    }

    internal static unsafe std.pz* elg(std.py* self, std.pz* target)
    {
        emn(target, *(Dicom_UI**)((nint)self + 8));
        std.pz* result = target;
        return result;
    }

    /// <summary>
    /// Size in 88-byte Dicom_UI elements. Example: a byte distance of 264 between first and last
    /// gives 264 / 88 = 3.
    /// </summary>
    internal static unsafe uint elh(std.py* self)
    {
        uint ReturnValue = (uint)((*(int*)((nint)self + 8) - *(int*)((nint)self + 4)) / 88);
        uint result = ReturnValue;
        return result;
    }

    internal static unsafe _GUID* elj()
    {
        _GUID* result = (_GUID*)emi();
        return result;
    }

    internal static unsafe pa.Node** elk(pa.Iterator* self)
    {
        pa.Node** ReturnValue = *(pa.Node***)self;
        pa.Node** result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Unlike elk, returns the address of the iterator's own slot, so enx can write through it.
    /// </summary>
    internal static unsafe pa.Node*** imz(pa.Iterator* self)
    {
        pa.Node*** ReturnValue = (pa.Node***)self;
        pa.Node*** result = ReturnValue;
        return result;
    }

    internal static unsafe ATL.CComBSTR* ell(std.pt* self)
    {
        ATL.CComBSTR* ReturnValue = eml((std.mc*)self);
        ATL.CComBSTR* result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Signed distance in elements between two CComBSTR iterators. Example: 0x1010 minus 0x1004 is
    /// 12, and 12 &gt;&gt; 2 = 3.
    /// </summary>
    internal static unsafe int eln(std.mc* self, std.mc* _Right)
    {
        int ReturnValue = *(int*)self - *(int*)_Right >> 2;
        int result = ReturnValue;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool elo(std.mc* self, std.mc* _Right)
    {
        int ReturnValue;
        if (!emm(self, _Right))
        {
            ReturnValue = 1;
        }
        else
        {
            ReturnValue = 0;
        }
        bool result = ReturnValue != 0;
        return result;
    }

    /// <summary>
    /// Distance in Dicom_UI elements; the byte difference is divided by 88.
    /// </summary>
    internal static unsafe int elq(std.md* self, std.md* _Right)
    {
        int ReturnValue = (*(int*)self - *(int*)_Right) / 88;
        int result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Initializes a list node with next (offset 0) set to nx and the Dicom_Tag pointer copied from
    /// *t into offset 4.
    /// </summary>
    internal static unsafe pa.Node* elr(pa.Node* self, Dicom_Tag** t, pa.Node* nx)
    {
        *(pa.Node**)self = nx;
        *(Dicom_Tag**)((nint)self + 4) = *t;
        return self;
    }

    internal static unsafe pa.Node** els(pa.Node* self)
    {
        pa.Node** ReturnValue = (pa.Node**)self;
        pa.Node** result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Allocates through enh with a second argument of 0.
    /// </summary>
    internal static unsafe pa.Node* ekk(std.qv* self, uint _Count)
    {
        pa.Node* ReturnValue = (pa.Node*)enh(_Count, 0);
        pa.Node* result = ReturnValue;
        return result;
    }

    internal static unsafe uint elt(oi* self)
    {
        uint ReturnValue = ejr(imx(self));
        uint result = ReturnValue;
        return result;
    }

    internal static unsafe oi* elu(oi* self)
    {
        return self;
    }

    /// <summary>
    /// Capacity in elements: a null first pointer yields 0 without reading end; otherwise (end -
    /// first) &gt;&gt; 2.
    /// </summary>
    internal static unsafe uint elv(std.oj* self)
    {
        int capacity;
        if (*(int*)((nint)self + 4) == 0)
        {
            capacity = 0;
        }
        else
        {
            capacity = *(int*)((nint)self + 12) - *(int*)((nint)self + 4) >> 2;
        }
        uint result = (uint)capacity;
        return result;
    }

    /// <summary>
    /// Returns emp's constant, which ekw uses as its upper bound.
    /// </summary>
    internal static unsafe uint elw(std.oj* self)
    {
        uint result = emp((std.qm*)self);
        return result;
    }

    /// <summary>
    /// Fills _Count elements at _Ptr with copies of _Val via eni, then returns the address just
    /// past them, _Ptr + _Count * 4.
    /// </summary>
    internal static unsafe ATL.CComBSTR* elx(std.oj* self, ATL.CComBSTR* _Ptr, uint _Count, ATL.CComBSTR* _Val)
    {
        eni(_Ptr, _Count, _Val, (std.qm*)self);
        ATL.CComBSTR* result = (ATL.CComBSTR*)((nint)_Ptr + (int)(_Count * 4u));
        return result;
    }

    internal static unsafe std.pu* elz(std.pu* self, std.qm* other)
    {
        return self;
    }

    internal static unsafe ATL.CComBSTR* ema(std.qm* self, uint _Count)
    {
        ATL.CComBSTR* ReturnValue = (ATL.CComBSTR*)enj(_Count, 0);
        ATL.CComBSTR* result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Capacity in 88-byte elements: 0 when first is null, else (end - first) / 88.
    /// </summary>
    internal static unsafe uint emb(std.py* self)
    {
        int capacity;
        if (*(int*)((nint)self + 4) == 0)
        {
            capacity = 0;
        }
        else
        {
            capacity = (*(int*)((nint)self + 12) - *(int*)((nint)self + 4)) / 88;
        }
        uint result = (uint)capacity;
        return result;
    }

    internal static unsafe uint emc(std.py* self)
    {
        uint result = emq((std.rb*)self);
        return result;
    }

    internal static unsafe void emd(std.py* self, Dicom_UI* _First, Dicom_UI* _Last)
    {
        enk(_First, _Last, (std.rb*)self);
    }

    /// <summary>
    /// Fills _Count Dicom_UI slots from _Val via enl and returns _Ptr + _Count * 88.
    /// </summary>
    internal static unsafe Dicom_UI* eme(std.py* self, Dicom_UI* _Ptr, uint _Count, Dicom_UI* _Val)
    {
        enl(_Ptr, _Count, _Val, (std.rb*)self);
        Dicom_UI* result = (Dicom_UI*)((nint)_Ptr + (int)(_Count * 88u));
        return result;
    }

    internal static unsafe void emg(std.rb* self, Dicom_UI* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe Dicom_UI* emh(std.rb* self, uint _Count)
    {
        Dicom_UI* ReturnValue = (Dicom_UI*)enm(_Count, 0);
        Dicom_UI* result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Stores a raw node slot into the iterator; the other ekf overload copies from another
    /// iterator instead.
    /// </summary>
    internal static unsafe pa.Iterator* ekf(pa.Iterator* self, pa.Node** spot)
    {
        *(pa.Node***)self = spot;
        return self;
    }

    internal static unsafe std.pt* emj(std.pt* self, ATL.CComBSTR* _Ptr)
    {
        emr((std.mc*)self, _Ptr);
        return self;
    }

    /// <summary>
    /// Moves the iterator by _Off elements through ems, which adds _Off * 4 bytes; a negative _Off
    /// moves it backward.
    /// </summary>
    internal static unsafe std.pt* emk(std.pt* self, int _Off)
    {
        ems((std.mc*)self, _Off);
        std.pt* result = self;
        return result;
    }

    internal static unsafe ATL.CComBSTR* eml(std.mc* self)
    {
        ATL.CComBSTR* ReturnValue = *(ATL.CComBSTR**)self;
        ATL.CComBSTR* result = ReturnValue;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool emm(std.mc* self, std.mc* _Right)
    {
        int ReturnValue;
        if (*(int*)self == *(int*)_Right)
        {
            ReturnValue = 1;
        }
        else
        {
            ReturnValue = 0;
        }
        bool result = ReturnValue != 0;
        return result;
    }

    internal static unsafe std.pz* emn(std.pz* self, Dicom_UI* _Ptr)
    {
        emt((std.md*)self, _Ptr);
        return self;
    }

    internal static unsafe std.pz* emo(std.pz* self, int _Off)
    {
        emu((std.md*)self, _Off);
        std.pz* result = self;
        return result;
    }

    internal static unsafe std.oj* imx(oi* self)
    {
        std.oj* ReturnValue = (std.oj*)self;
        std.oj* result = ReturnValue;
        return result;
    }

    /// <summary>
    /// The test 0 &lt; 1073741823 is always true, so this always returns 1073741823 and the else
    /// branch is never taken.
    /// </summary>
    internal static unsafe uint emp(std.qm* self)
    {
        uint maxCount = 1073741823u;
        uint count;
        if (0u < maxCount)
        { 
            count = maxCount;
        }
        else
        { 
            count = 1u;
        }
        uint result = count;
        return result;
    }

    /// <summary>
    /// Same shape as emp with a fixed 48806446; the else branch is never taken.
    /// </summary>
    internal static unsafe uint emq(std.rb* self)
    {
        uint maxCount = 48806446u;
        uint count;
        if (0u < maxCount)
        { 
            count = maxCount;
        }
        else
        { 
            count = 1u;
        }
        uint result = count;
        return result;
    }

    internal static unsafe std.mc* emr(std.mc* self, ATL.CComBSTR* _Ptr)
    {
        *(ATL.CComBSTR**)self = _Ptr;
        return self;
    }

    internal static unsafe std.mc* ems(std.mc* self, int _Off)
    {
        *(int*)self = *(int*)self + _Off * 4;
        std.mc* result = self;
        return result;
    }

    internal static unsafe std.md* emt(std.md* self, Dicom_UI* _Ptr)
    {
        *(Dicom_UI**)self = _Ptr;
        return self;
    }

    /// <summary>
    /// Moves by _Off Dicom_UI elements, adding _Off * 88 bytes to the stored pointer.
    /// </summary>
    internal static unsafe std.md* emu(std.md* self, int _Off)
    {
        *(int*)self = *(int*)self + _Off * 88;
        std.md* result = self;
        return result;
    }

    /// <summary>
    /// Passes [_First, _Last) and destination _Ptr to eoo, together with the vector cast as its
    /// element handler, and returns the pointer eoo produces.
    /// </summary>
    internal static unsafe ATL.CComBSTR* enb(std.oj* self, ATL.CComBSTR* _First, ATL.CComBSTR* _Last, ATL.CComBSTR* _Ptr)
    {
        ATL.CComBSTR* ReturnValue = (ATL.CComBSTR*)eoo(_First, _Last, _Ptr, (std.qm*)self);
        ATL.CComBSTR* result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Assigns *_Val to every element in [_First, _Last) through eop.
    /// </summary>
    internal static unsafe void enc(ATL.CComBSTR* _First, ATL.CComBSTR* _Last, ATL.CComBSTR* _Val)
    {
        eop(_First, _Last, _Val);
    }

    internal static unsafe Dicom_UI* ene(std.py* self, Dicom_UI* _First, Dicom_UI* _Last, Dicom_UI* _Ptr)
    {
        Dicom_UI* ReturnValue = (Dicom_UI*)eos(_First, _Last, _Ptr, (std.rb*)self);
        Dicom_UI* result = ReturnValue;
        return result;
    }

    internal static unsafe void enf(Dicom_UI* _First, Dicom_UI* _Last, Dicom_UI* _Val)
    {
        eot(_First, _Last, _Val);
    }

    /// <summary>
    /// Iterator over the node slot at offset 4 of the list; the ConstIterator overload below reads
    /// the same slot.
    /// </summary>
    internal static unsafe pa.Iterator* enn(pa* self, pa.Iterator* target)
    {
        ekf(target, *(pa.Node***)((nint)self + 4));
        pa.Iterator* result = target;
        return result;
    }

    internal static unsafe pa.ConstIterator* enn(pa* self, pa.ConstIterator* target)
    {
        env(target, *(pa.Node***)((nint)self + 4));
        pa.ConstIterator* result = target;
        return result;
    }

    internal static unsafe pa.ConstIterator* ekj(pa* self, pa.ConstIterator* target)
    {
        env(target, *(pa.Node***)((nint)self + 8));
        pa.ConstIterator* result = target;
        return result;
    }

    internal static unsafe std.qv* eno(std.qv* self)
    {
        return self;
    }

    internal static unsafe std.md* enp(px* self, std.md* target)
    {
        elf(imy(self), target);
        std.md* result = target;
        return result;
    }

    internal static unsafe std.md* ekb(px* self, std.md* target)
    {
        elg(imy(self), target);
        std.md* result = target;
        return result;
    }

    /// <summary>
    /// Dereferences a Dicom_UI iterator to the element pointer it holds.
    /// </summary>
    internal static unsafe Dicom_UI* enq(std.md* self)
    {
        Dicom_UI* ReturnValue = *(Dicom_UI**)self;
        Dicom_UI* result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Advances the iterator one Dicom_UI element (88 bytes).
    /// </summary>
    internal static unsafe std.md* enr(std.md* self)
    {
        *(int*)self = *(int*)self + 88;
        std.md* result = self;
        return result;
    }

    /// <summary>
    /// True when the two Dicom_UI iterators point to different elements.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ens(std.md* self, std.md* _Right)
    {
        int ReturnValue;
        if (!enz(self, _Right))
        {
            ReturnValue = 1;
        }
        else
        {
            ReturnValue = 0;
        }
        bool result = ReturnValue != 0;
        return result;
    }

    /// <summary>
    /// Copy assignments for list iterators: each copies the node slot from other into self. ent,
    /// enu and env differ only in node type.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe qs.Iterator* ent(qs.Iterator* self, qs.Iterator* other)
    {
        *(qs.Node***)self = eoa(other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe rf.Iterator* enu(rf.Iterator* self, rf.Iterator* other)
    {
        *(rf.Node***)self = eob(other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe pa.ConstIterator* env(pa.ConstIterator* self, pa.ConstIterator* other)
    {
        *(pa.Node***)self = eof(other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ro* enw(std.ro* self, std.ro* other)
    {
        return self;
    }

    internal static unsafe std.py* imy(px* self)
    {
        std.py* ReturnValue = (std.py*)self;
        std.py* result = ReturnValue;
        return result;
    }

    internal static unsafe std.md* elf(std.py* self, std.md* target)
    {
        emt(target, *(Dicom_UI**)((nint)self + 4));
        std.md* result = target;
        return result;
    }

    internal static unsafe std.md* elg(std.py* self, std.md* target)
    {
        emt(target, *(Dicom_UI**)((nint)self + 8));
        std.md* result = target;
        return result;
    }

    /// <summary>
    /// Same effect as the iterator-copy form of ekf, written through imz's slot address.
    /// </summary>
    internal static unsafe pa.Iterator* enx(pa.Iterator* self, pa.Iterator* other)
    {
        *imz(self) = elk(other);
        pa.Iterator* result = self;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool enz(std.md* self, std.md* _Right)
    {
        int ReturnValue;
        if (*(int*)self == *(int*)_Right)
        {
            ReturnValue = 1;
        }
        else
        {
            ReturnValue = 0;
        }
        bool result = ReturnValue != 0;
        return result;
    }

    internal static unsafe qs.Node** eoa(qs.Iterator* self)
    {
        qs.Node** ReturnValue = *(qs.Node***)self;
        qs.Node** result = ReturnValue;
        return result;
    }

    internal static unsafe rf.Node** eob(rf.Iterator* self)
    {
        rf.Node** ReturnValue = *(rf.Node***)self;
        rf.Node** result = ReturnValue;
        return result;
    }

    /// <summary>
    /// Compares the nodes the two slots point to, not the slots' addresses. Two iterators over
    /// different slots that hold the same node compare as equal here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eoc(pa.ConstIterator* self, pa.ConstIterator* other)
    {
        int ReturnValue;
        if (*eof(self) != *eof(other))
        {
            ReturnValue = 1;
        }
        else
        {
            ReturnValue = 0;
        }
        bool result = ReturnValue != 0;
        return result;
    }

    /// <summary>
    /// Returns the address of the Dicom_Tag pointer inside the current node (offset 4 via eog), so
    /// a caller can read or replace it.
    /// </summary>
    internal static unsafe Dicom_Tag** eod(pa.ConstIterator* self)
    {
        Dicom_Tag** ReturnValue = eog(*eof(self));
        Dicom_Tag** result = ReturnValue;
        return result;
    }

    internal static unsafe pa.ConstIterator* env(pa.ConstIterator* self, pa.Node** spot)
    {
        *(pa.Node***)self = spot;
        return self;
    }

    internal static unsafe pa.Node** eof(pa.ConstIterator* self)
    {
        pa.Node** ReturnValue = *(pa.Node***)self;
        pa.Node** result = ReturnValue;
        return result;
    }

    internal static unsafe Dicom_Tag** eog(pa.Node* self)
    {
        Dicom_Tag** ReturnValue = (Dicom_Tag**)((nint)self + 4);
        Dicom_Tag** result = ReturnValue;
        return result;
    }

    internal static unsafe pa.Node*** ina(pa.ConstIterator* self)
    {
        pa.Node*** ReturnValue = (pa.Node***)self;
        pa.Node*** result = ReturnValue;
        return result;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.so* eoh(std.so* self, std.so* other)
    {
        return self;
    }

    internal static unsafe std.random_access_iterator_tag* eoj(std.random_access_iterator_tag* self, std.pt* other)
    {
        std.random_access_iterator_tag* result = self;
        return result;
    }

    /// <summary>
    /// The iterator category is only for overload choice; the move is a plain offset of _Off
    /// elements through emk.
    /// </summary>
    internal static unsafe void eok(std.pt* _Where, uint _Off, std.random_access_iterator_tag iteratorCategory)
    {
        emk(_Where, (int)_Off);
    }

    internal static unsafe std.random_access_iterator_tag* eol(std.random_access_iterator_tag* self, ATL.CComBSTR** first, ATL.CComBSTR** second)
    {
        std.random_access_iterator_tag* result = self;
        return result;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag eom(ATL.CComBSTR** first, ATL.CComBSTR** second)
    {
        std._Nonscalar_ptr_iterator_tag result, tag = default(std._Nonscalar_ptr_iterator_tag);
        result = tag;
        return result;
    }

    /// <summary>
    /// Calls eqf(dest, first) for each element, advancing both pointers by 4 bytes, and returns the
    /// destination end. Example: copying two elements into 0x3000 returns 0x3008. An empty range
    /// returns _Dest unchanged.
    /// </summary>
    internal static unsafe ATL.CComBSTR* eon(ATL.CComBSTR* _First, ATL.CComBSTR* _Last, ATL.CComBSTR* _Dest, std.random_access_iterator_tag iteratorCategory, std._Nonscalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag checkedCategory)
    {
        while ((nint)_First != (nint)_Last)
        { 
            eqf(_Dest, _First);
            _Dest = (ATL.CComBSTR*)((nint)_Dest + 4);
            _First = (ATL.CComBSTR*)((nint)_First + 4);
        }
        ATL.CComBSTR* result = _Dest;
        return result;
    }

    /// <summary>
    /// Passes each element in [_First, _Last) to epb, one 4-byte step at a time; an empty range
    /// makes no calls.
    /// </summary>
    internal static unsafe void ena(ATL.CComBSTR* _First, ATL.CComBSTR* _Last, std.qm* _Al, std._Nonscalar_ptr_iterator_tag pointerCategory)
    {
        while ((nint)_First != (nint)_Last)
        { 
            epb(_Al, _First);
            _First = (ATL.CComBSTR*)((nint)_First + 4);
        }
    }

    /// <summary>
    /// Applies eqf(element, _Val) to every element, so the whole range takes the same value.
    /// </summary>
    internal static unsafe void eop(ATL.CComBSTR* _First, ATL.CComBSTR* _Last, ATL.CComBSTR* _Val)
    {
        while ((nint)_First != (nint)_Last)
        { 
            eqf(_First, _Val);
            _First = (ATL.CComBSTR*)((nint)_First + 4);
        }
    }

    internal static unsafe std._Undefined_move_tag eoq(ATL.CComBSTR** first)
    {
        std._Undefined_move_tag result, tag = default(std._Undefined_move_tag);
        result = tag;
        return result;
    }

    /// <summary>
    /// Same as eop for 88-byte Dicom_UI elements, using hqe per element.
    /// </summary>
    internal static unsafe void eot(Dicom_UI* _First, Dicom_UI* _Last, Dicom_UI* _Val)
    {
        while ((nint)_First != (nint)_Last)
        { 
            hqe(_First, _Val);
            _First = (Dicom_UI*)((nint)_First + 88);
        }
    }

    internal static unsafe std.random_access_iterator_tag* eou(std.random_access_iterator_tag* self, Dicom_UI** first, Dicom_UI** second)
    {
        std.random_access_iterator_tag* result = self;
        return result;
    }

    internal static unsafe std._Undefined_move_tag eov(Dicom_UI** first)
    {
        std._Undefined_move_tag result, tag = default(std._Undefined_move_tag);
        result = tag;
        return result;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag eoy(Dicom_UI** first, Dicom_UI** second)
    {
        std._Nonscalar_ptr_iterator_tag result, tag = default(std._Nonscalar_ptr_iterator_tag);
        result = tag;
        return result;
    }

    /// <summary>
    /// Passes each Dicom_UI element to epd, stepping 88 bytes; _Last must be reachable from _First
    /// in whole 88-byte steps or the loop will not stop.
    /// </summary>
    internal static unsafe void enk(Dicom_UI* _First, Dicom_UI* _Last, std.rb* _Al, std._Nonscalar_ptr_iterator_tag pointerCategory)
    {
        while ((nint)_First != (nint)_Last)
        { 
            epd(_Al, _First);
            _First = (Dicom_UI*)((nint)_First + 88);
        }
    }
}
