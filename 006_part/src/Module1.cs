internal partial class Module1
{
    /// <summary>
    /// Each rect takes 16 bytes, the four ints that ResetRect zeroes. Every rect count here is a
    /// byte distance divided by this, so 48 bytes between First and Last means 3 rects.
    /// </summary>
    private const int RectSize = 16;
    /// <summary>
    /// A layout takes 20 bytes: its own rect vector, whose slots sit at offsets 4, 8 and 12, then
    /// an int at offset 16. CopyRectLayout and the layout copy loops carry that int across
    /// separately.
    /// </summary>
    private const int RectLayoutSize = 20;
    /// <summary>
    /// This is uint.MaxValue divided by RectSize and rounded down (4294967295 / 16 = 268435455.9),
    /// so the byte size of this many rects still fits in a uint. ReserveRects calls flk above it.
    /// </summary>
    private const uint MaxRectCount = 268435455u;
    /// <summary>
    /// The same bound for 20-byte layouts: 4294967295 / 20 = 214748364.75, rounded down.
    /// ReserveLayouts calls fmy above it.
    /// </summary>
    private const uint MaxRectLayoutCount = 214748364u;

    //Slots of a native vector: first element, end of used range, end of storage
    private static unsafe byte** VectorFirst (void* vector)
    {
        // The helpers here never touch offset 0 of a vector. All vector and layout routines in
        // this class reach storage only through these three offsets, so moving one changes both
        // the rect vectors and the layouts that embed them.
        return (byte**)((byte*)vector + 4);
    }//VectorFirst

    private static unsafe byte** VectorLast (void* vector)
    {
        return (byte**)((byte*)vector + 8);
    }//VectorLast

    /// <summary>
    /// End minus First, divided by the element size, is the capacity. GetRectVectorSize and
    /// GetLayoutsSize read End, not Last.
    /// </summary>
    private static unsafe byte** VectorEnd (void* vector)
    {
        return (byte**)((byte*)vector + 12);
    }//VectorEnd

    internal static unsafe sbyte* GetErrorBuffer (NativeStandard.logic_error* c)
    {
        // Returns whatever llv yields for the object embedded at byte offset 12 of the error.
        return llv ((NativeStandard.av*)((byte*)c + 12));
    }//GetErrorBuffer

    internal static unsafe LM2_Rect* ResetRect (LM2_Rect* c)
    {
        // Writes four ints, exactly the RectSize bytes of one rect, and returns the same pointer
        // so the call can be chained.
        int* fields = (int*)c;
        fields[0] = 0;
        fields[1] = 0;
        fields[2] = 0;
        fields[3] = 0;
        return c;
    }//ResetRect

    internal static unsafe NativeStandard.bt* Assign (NativeStandard.bt* c, NativeStandard.bt* e)
    {
        return c;
    }//Assign

    internal static unsafe void Destroy (NativeStandard.bt* c)
    {
    }//Destroy

    internal static unsafe NativeStandard.bt* MoveAssign (NativeStandard.bt* c, NativeStandard.bt* e)
    {
        return c;
    }//MoveAssign

    internal static unsafe void Dispose (NativeStandard.bt* c)
    {
    }//Dispose

    internal static unsafe void FreeRectLayout (LM2_RectLayout* c)
    {
        // Releases the layout's own rect buffer and nulls all three slots, so a second call finds
        // First null and deletes nothing. The int at offset 16 is left as it was.
        byte* rects = *VectorFirst (c);
        if (rects != null)
        {
            delete (rects);
        }
        *VectorFirst (c) = null;
        *VectorLast (c) = null;
        *VectorEnd (c) = null;
    }//FreeRectLayout

    internal static unsafe LM2_RectLayout* CopyRectLayout (LM2_RectLayout* c, LM2_RectLayout* e)
    {
        // The embedded rect vector is copied first through AssignRectVector, which reuses c's
        // buffer when it is large enough. The int at offset 16 is copied after it.
        AssignRectVector ((NativeStandard.bu*)c, (NativeStandard.bu*)e);
        *(int*)((byte*)c + 16) = *(int*)((byte*)e + 16);
        return c;
    }//CopyRectLayout

    internal static unsafe void ResetRectLayout (LM2_RectLayout* c)
    {
        // Hands the layout to fii with 0 and nothing else.
        fii (c, 0);
    }//ResetRectLayout

    internal static unsafe NativeStandard.bx* Assign (NativeStandard.bx* c, NativeStandard.bx* e)
    {
        return c;
    }//Assign

    internal static unsafe void DestroyNode (NativeStandard.bx* c)
    {
    }//DestroyNode

    internal static unsafe NativeStandard.bx* MoveAssignNode (NativeStandard.bx* c, NativeStandard.bx* e)
    {
        return c;
    }//MoveAssignNode

    internal static unsafe void DisposeNode (NativeStandard.bx* c)
    {
    }//DisposeNode

    internal static unsafe LM2_RectLayouts* InitRectList (LM2_RectLayouts* c)
    {
        *VectorFirst (c) = null;
        *VectorLast (c) = null;
        *VectorEnd (c) = null;
        // The list is left with no storage. The free and copy routines read a null First as
        // nothing to release.
        return c;
    }//InitRectList

    internal static unsafe void FreeRectList (LM2_RectLayouts* c)
    {
        byte* layouts = *VectorFirst (c);
        if (layouts != null)
        {
            // Each live layout owns a rect buffer whose pointer lies inside the outer buffer, so
            // the range First to Last is destroyed before the outer buffer is deleted. Slots past
            // Last hold no layouts, so Last and not End bounds the walk.
            DestroyLayoutRange ((LM2_RectLayout*)layouts, (LM2_RectLayout*)*VectorLast (c), (NativeStandard.ca*)c, default(NativeStandard._Nonscalar_ptr_iterator_tag));
            delete (*VectorFirst (c));
        }
        *VectorFirst (c) = null;
        *VectorLast (c) = null;
        *VectorEnd (c) = null;
    }//FreeRectList

    internal static unsafe LM2_RectLayouts* AssignRectList (LM2_RectLayouts* c, LM2_RectLayouts* e)
    {
        flq ((NativeStandard.bz*)c, (NativeStandard.bz*)e);
        return c;
    }//AssignRectList

    internal static unsafe LM2_RectLayouts* CopyRectList (LM2_RectLayouts* c, LM2_RectLayouts* e)
    {
        // This goes through CopyAssignLayouts, so existing layouts and their rect buffers are
        // overwritten in place when the counts allow.
        CopyAssignLayouts ((NativeStandard.bz*)c, (NativeStandard.bz*)e);
        return c;
    }//CopyRectList

    internal static unsafe float* GetNullRule (LM2_LayoutRule* c)
    {
        return null;
    }//GetNullRule

    internal static unsafe LM2_LayoutRule* CopyLayoutRule (LM2_LayoutRule* c, LM2_LayoutRule* e)
    {
        *((byte*)c + 4) = *((byte*)e + 4);
        *(int*)((byte*)c + 8) = *(int*)((byte*)e + 8);
        // A byte at offset 4 and an int at offset 8 are copied directly, and the object at offset
        // 12 goes to llx. CopyAsymmetric repeats these same three steps before its own fields.
        llx ((NativeStandard.aw*)((byte*)c + 12), (NativeStandard.aw*)((byte*)e + 12));
        return c;
    }//CopyLayoutRule

    internal static unsafe bool IsMirrored (LM2_LRAsymmetric* c)
    {
        // Reads the byte at offset 44, which CopyAsymmetric copies together with the float at 40
        // and the byte at 45. Any non-zero value counts as true.
        return *((byte*)c + 44) != 0;
    }//IsMirrored

    internal static unsafe void ScaleAsymmetric (LM2_LRAsymmetric* c, float factor)
    {
    }//ScaleAsymmetric

    internal static unsafe LM2_LRAsymmetric* CopyAsymmetric (LM2_LRAsymmetric* c, LM2_LRAsymmetric* e)
    {
        *((byte*)c + 4) = *((byte*)e + 4);
        *(int*)((byte*)c + 8) = *(int*)((byte*)e + 8);
        // After the three steps shared with CopyLayoutRule, the fields at 40, 44 and 45 are copied
        // one by one. A field added past these offsets is not carried over unless a line is added
        // here.
        llx ((NativeStandard.aw*)((byte*)c + 12), (NativeStandard.aw*)((byte*)e + 12));
        *(float*)((byte*)c + 40) = *(float*)((byte*)e + 40);
        *((byte*)c + 44) = *((byte*)e + 44);
        *((byte*)c + 45) = *((byte*)e + 45);
        return c;
    }//CopyAsymmetric

    internal static unsafe LM2_LRAsymmetric.LM2_AsymmetricType GetAsymmetricType (LM2_LRAsymmetricRow* c)
    {
        // Returns Row whatever row is passed; c is not read.
        return LM2_LRAsymmetric.LM2_AsymmetricType.Row;
    }//GetAsymmetricType

    internal static unsafe void ReleaseLock (cd* c)
    {
        // The critical section starts at offset 8 of c, and its initialized flag sits right after
        // the section's 24 bytes, at offset 32 of c.
        byte* section = (byte*)c + 8;
        byte* initialized = section + 24;
        // The flag is cleared before DeleteCriticalSection, so a repeated call sees zero and does
        // not delete the same section twice.
        if (*initialized != 0)
        {
            *initialized = 0;
            DeleteCriticalSection ((_RTL_CRITICAL_SECTION*)section);
        }
    }//ReleaseLock

    internal static unsafe int SafeQueryInterface (void* pv, _GUID* iid, void** ppvObject, uint dw)
    {
        // Forwards all four arguments to frp unchanged and returns its result.
        return frp (pv, iid, ppvObject, dw);
    }//SafeQueryInterface

    internal static unsafe IUnknown* GetUnknown (LM2_COMLRAsymmetricPanelRow* c)
    {
        // This is an interior pointer 80 bytes into the row, not a separate object. GetUnknownAlt
        // returns the same address.
        return (IUnknown*)((byte*)c + 80);
    }//GetUnknown

    internal static unsafe IUnknown* GetUnknownAlt (LM2_COMLRAsymmetricPanelRow* c)
    {
        return (IUnknown*)((byte*)c + 80);
    }//GetUnknownAlt

    internal static unsafe ATL.ce* AssignCe (ATL.ce* c, ATL.ce* e)
    {
        return c;
    }//AssignCe

    internal static unsafe void ResetPanelRow (LM2_COMLRAsymmetricPanelRow* c)
    {
        // Passes the row to kah through its LM2_LRAsymmetricPanelRow view. ReleasePanelRow further
        // down does the same for an ATL.cu pointer.
        kah ((LM2_LRAsymmetricPanelRow*)c);
    }//ResetPanelRow

    internal static unsafe AFX_MSGMAP* GetMessageMap (CLM2App* c)
    {
        // The message map comes from fjr alone; c is not read.
        return fjr ();
    }//GetMessageMap

    internal static unsafe void ExitInstance (CLM2App* c)
    {
        // Hands the app to lma through its CWinApp view.
        lma ((CWinApp*)c);
    }//ExitInstance

    internal static unsafe NativeStandard.bu* CreateRectVector (NativeStandard.bu* c)
    {
        *VectorFirst (c) = null;
        *VectorLast (c) = null;
        *VectorEnd (c) = null;
        // The empty constructors only null the three slots. Storage is first allocated by
        // ReserveRects, or by a fill or assignment that calls into it.
        return c;
    }//CreateRectVector

    internal static unsafe NativeStandard.bu* CreateRectVector (NativeStandard.bu* c, NativeStandard.bv* _Al)
    {
        *VectorFirst (c) = null;
        *VectorLast (c) = null;
        *VectorEnd (c) = null;
        return c;
    }//CreateRectVector

    internal static unsafe NativeStandard.bu* CreateRectVector (NativeStandard.bu* c, uint _Count, LM2_Rect* _Val)
    {
        // Building _Count copies of *_Val is left entirely to fkd; this method only returns c for
        // chaining.
        fkd (c, _Count, _Val);
        return c;
    }//CreateRectVector

    internal static unsafe NativeStandard.bu* CreateRectVector (NativeStandard.bu* c, uint _Count, LM2_Rect* _Val, NativeStandard.bv* _Al)
    {
        fkd (c, _Count, _Val);
        return c;
    }//CreateRectVector

    internal static unsafe void FreeRectVector (NativeStandard.bu* c)
    {
        byte* rects = *VectorFirst (c);
        if (rects != null)
        {
            delete (rects);
        }
        *VectorFirst (c) = null;
        *VectorLast (c) = null;
        *VectorEnd (c) = null;
    }//FreeRectVector

    internal static unsafe NativeStandard.bu* AssignRectVector (NativeStandard.bu* c, NativeStandard.bu* _Right)
    {
        // Self-assignment is skipped because the reallocation path would delete the very rects it
        // then copies from.
        if (c != _Right)
        {
            byte* rightFirst = *VectorFirst (_Right);
            byte* rightLast = *VectorLast (_Right);
            // The source count comes from its used range: 48 bytes between First and Last give 3.
            uint newCount = (uint)((rightLast - rightFirst) / RectSize);
            if (newCount == 0)
            {
                // An empty source is handed to flc with c alone.
                flc (c);
            }
            else
            {
                byte* first = *VectorFirst (c);
                uint oldCount = (uint)((*VectorLast (c) - first) / RectSize);
                // Example: source 3, c holds 5. fot overwrites the first three and Last moves to
                // First + 48. Rects own no memory, so dropping the two extra rects only needs Last
                // to move.
                if (newCount <= oldCount)
                {
                    //Enough elements: overwrite and shrink
                    fot ((LM2_Rect*)rightFirst, (LM2_Rect*)rightLast, (LM2_Rect*)first);
                    *VectorLast (c) = *VectorFirst (c) + newCount * RectSize;
                }
                else
                {
                    // Capacity is measured to End. A null First gives 0 without subtracting, which
                    // sends an unallocated c straight to the reallocation branch.
                    uint capacity = first == null ? 0u : (uint)((*VectorEnd (c) - first) / RectSize);
                    // Example: c holds 2 with room for 4, source 3. fot overwrites the two
                    // existing rects, fou gets the third source rect and c's old Last, and fou's
                    // return becomes the new Last.
                    if (newCount <= capacity)
                    {
                        //Overwrite existing elements, construct the rest
                        byte* middle = rightFirst + oldCount * RectSize;
                        fot ((LM2_Rect*)rightFirst, (LM2_Rect*)middle, (LM2_Rect*)first);
                        *VectorLast (c) = (byte*)fou (c, (LM2_Rect*)middle, (LM2_Rect*)*VectorLast (_Right), (LM2_Rect*)*VectorLast (c));
                    }
                    else
                    {
                        //Reallocate
                        if (first != null)
                        {
                            // The old buffer goes first. ReserveRects then nulls all three slots
                            // and allocates exactly newCount slots. newCount is at least 1 here,
                            // so ReserveRects takes its allocating path.
                            delete (first);
                        }
                        if (ReserveRects (c, newCount))
                        {
                            *VectorLast (c) = (byte*)fou (c, (LM2_Rect*)*VectorFirst (_Right), (LM2_Rect*)*VectorLast (_Right), (LM2_Rect*)*VectorFirst (c));
                        }
                    }
                }
            }
        }
        // Returns c whether or not anything changed, so calls can chain.
        return c;
    }//AssignRectVector

    internal static unsafe uint GetRectVectorSize (NativeStandard.bu* c)
    {
        byte* first = *VectorFirst (c);
        if (first == null) return 0u;
        // Counts slots up to End, not Last, so this is allocated room rather than rects in use.
        // With 64 bytes reserved and 32 used it returns 4 while GetCount returns 2.
        return (uint)((*VectorEnd (c) - first) / RectSize);
    }//GetRectVectorSize

    internal static unsafe NativeStandard.bg* GetBegin (NativeStandard.bu* c, NativeStandard.bg* e)
    {
        *(byte**)e = *VectorFirst (c);
        // Stores First into the first pointer-sized field of e and returns e. GetEnd below stores
        // Last the same way, so walking from one to the other covers only used rects.
        return e;
    }//GetBegin

    internal static unsafe NativeStandard.bf* GetBegin (NativeStandard.bu* c, NativeStandard.bf* e)
    {
        *(byte**)e = *VectorFirst (c);
        return e;
    }//GetBegin

    internal static unsafe NativeStandard.bg* GetEnd (NativeStandard.bu* c, NativeStandard.bg* e)
    {
        *(byte**)e = *VectorLast (c);
        return e;
    }//GetEnd

    internal static unsafe NativeStandard.bf* GetEnd (NativeStandard.bu* c, NativeStandard.bf* e)
    {
        *(byte**)e = *VectorLast (c);
        return e;
    }//GetEnd

    internal static unsafe uint GetCount (NativeStandard.bu* c)
    {
        // Needs no null check: an empty vector has First and Last both null, giving 0.
        return (uint)((*VectorLast (c) - *VectorFirst (c)) / RectSize);
    }//GetCount

    internal static unsafe uint GetMaxSize (NativeStandard.bu* c)
    {
        // A fixed bound; c is not read.
        return MaxRectCount;
    }//GetMaxSize

    internal static unsafe bool IsEmpty (NativeStandard.bu* c)
    {
        // True whenever fewer than 16 bytes lie between First and Last, which includes both slots
        // being null.
        return *VectorLast (c) - *VectorFirst (c) < RectSize;
    }//IsEmpty

    internal static unsafe NativeStandard.bv* GetAllocator (NativeStandard.bu* c, NativeStandard.bv* e)
    {
        return e;
    }//GetAllocator

    internal static unsafe LM2_Rect* GetAt (NativeStandard.bu* c, uint _Pos)
    {
        // No bounds check: _Pos is scaled by 16, so _Pos 3 gives First + 48. A position at or past
        // the count points outside the used rects.
        return (LM2_Rect*)(*VectorFirst (c) + _Pos * RectSize);
    }//GetAt

    internal static unsafe LM2_Rect* GetAtIndex (NativeStandard.bu* c, uint _Pos)
    {
        return (LM2_Rect*)(*VectorFirst (c) + _Pos * RectSize);
    }//GetAtIndex

    internal static unsafe LM2_Rect* GetData (NativeStandard.bu* c)
    {
        return (LM2_Rect*)*VectorFirst (c);
    }//GetData

    internal static unsafe LM2_Rect* GetDataPtr (NativeStandard.bu* c)
    {
        return (LM2_Rect*)*VectorFirst (c);
    }//GetDataPtr

    internal static unsafe void PopBack (NativeStandard.bu* c)
    {
        // Only Last moves back 16 bytes. Rects own nothing, so no memory is released and the slot
        // keeps its bytes. On an empty vector nothing changes.
        if (!IsEmpty (c))
        {
            *VectorLast (c) = *VectorLast (c) - RectSize;
        }
    }//PopBack

    internal static unsafe void FillRects (NativeStandard.bu* c, uint _Count, LM2_Rect* _Val)
    {
        fle (c, _Count, _Val);
    }//FillRects

    internal static unsafe void InsertRects (NativeStandard.bu* c, NativeStandard.bf _Where, uint _Count, LM2_Rect* _Val)
    {
        fli (c, _Where, _Count, _Val);
    }//InsertRects

    internal static unsafe void SwapRectVector (NativeStandard.bu* c, NativeStandard.bu* _Right)
    {
        // Only the three slot pointers are exchanged. No rect moves and nothing is allocated, and
        // swapping a vector with itself is skipped.
        if (c != _Right)
        {
            byte* first = *VectorFirst (c);
            *VectorFirst (c) = *VectorFirst (_Right);
            *VectorFirst (_Right) = first;

            byte* last = *VectorLast (c);
            *VectorLast (c) = *VectorLast (_Right);
            *VectorLast (_Right) = last;

            byte* end = *VectorEnd (c);
            *VectorEnd (c) = *VectorEnd (_Right);
            *VectorEnd (_Right) = end;
        }
    }//SwapRectVector

    internal static unsafe bool ReserveRects (NativeStandard.bu* c, uint _Capacity)
    {
        *VectorFirst (c) = null;
        *VectorLast (c) = null;
        *VectorEnd (c) = null;
        // The slots were just overwritten without releasing them, so callers must free any old
        // buffer first, as AssignRectVector does. A zero capacity leaves c empty and returns
        // false.
        if (_Capacity == 0u)
        {
            return false;
        }
        if (_Capacity > MaxRectCount)
        {
            flk ();
        }
        // Example: capacity 4 sets End 64 bytes past the buffer from fnn, with Last equal to First
        // because no rect exists yet.
        byte* buffer = (byte*)fnn ((NativeStandard.bv*)c, _Capacity);
        *VectorFirst (c) = buffer;
        *VectorLast (c) = buffer;
        *VectorEnd (c) = buffer + _Capacity * RectSize;
        return true;
    }//ReserveRects

    internal static unsafe void EraseRects (NativeStandard.bu* c, LM2_Rect* _First, LM2_Rect* _Last)
    {
    }//EraseRects

    internal static unsafe void FreeRects (NativeStandard.bu* c)
    {
        // Same release as FreeRectVector: delete the buffer if any, then null every slot so the
        // vector reads as empty.
        byte* rects = *VectorFirst (c);
        if (rects != null)
        {
            delete (rects);
        }
        *VectorFirst (c) = null;
        *VectorLast (c) = null;
        *VectorEnd (c) = null;
    }//FreeRects

    internal static unsafe NativeStandard.bt* Assign (NativeStandard.bt* c, NativeStandard.bv* _Al)
    {
        return c;
    }//Assign

    internal static unsafe NativeStandard.bs* InitAllocator (NativeStandard.bs* c, NativeStandard.bv* e)
    {
        return c;
    }//InitAllocator

    internal static unsafe NativeStandard.bs* AssignAllocator (NativeStandard.bs* c, NativeStandard.bs* e)
    {
        return c;
    }//AssignAllocator

    internal static unsafe NativeStandard.bs* MoveAllocator (NativeStandard.bs* c, NativeStandard.bs* e)
    {
        return c;
    }//MoveAllocator

    internal static unsafe void DestroyAllocator (NativeStandard.bs* c)
    {
    }//DestroyAllocator

    internal static unsafe NativeStandard.bz* ResetLayouts (NativeStandard.bz* c)
    {
        *VectorFirst (c) = null;
        *VectorLast (c) = null;
        *VectorEnd (c) = null;
        return c;
    }//ResetLayouts

    internal static unsafe NativeStandard.bz* ResetLayouts (NativeStandard.bz* c, NativeStandard.ca* _Al)
    {
        *VectorFirst (c) = null;
        *VectorLast (c) = null;
        *VectorEnd (c) = null;
        return c;
    }//ResetLayouts

    internal static unsafe NativeStandard.bz* AssignLayouts (NativeStandard.bz* c, uint _Count, LM2_RectLayout* _Val)
    {
        flr (c, _Count, _Val);
        return c;
    }//AssignLayouts

    internal static unsafe NativeStandard.bz* AssignLayouts (NativeStandard.bz* c, uint _Count, LM2_RectLayout* _Val, NativeStandard.ca* _Al)
    {
        flr (c, _Count, _Val);
        return c;
    }//AssignLayouts

    internal static unsafe void FreeLayouts (NativeStandard.bz* c)
    {
        byte* layouts = *VectorFirst (c);
        if (layouts != null)
        {
            // Same order as FreeRectList: the inner rect buffers go first, then the outer buffer,
            // then the slots are nulled.
            DestroyLayoutRange ((LM2_RectLayout*)layouts, (LM2_RectLayout*)*VectorLast (c), (NativeStandard.ca*)c, default(NativeStandard._Nonscalar_ptr_iterator_tag));
            delete (*VectorFirst (c));
        }
        *VectorFirst (c) = null;
        *VectorLast (c) = null;
        *VectorEnd (c) = null;
    }//FreeLayouts

    internal static unsafe NativeStandard.bz* CopyAssignLayouts (NativeStandard.bz* c, NativeStandard.bz* _Right)
    {
        if (c != _Right)
        {
            byte* rightFirst = *VectorFirst (_Right);
            byte* rightLast = *VectorLast (_Right);
            // The source count comes from its used range: 60 bytes between First and Last give 3
            // layouts.
            uint newCount = (uint)((rightLast - rightFirst) / RectLayoutSize);
            if (newCount == 0)
            {
                fmq (c);
            }
            else
            {
                byte* first = *VectorFirst (c);
                byte* last = *VectorLast (c);
                uint oldCount = (uint)((last - first) / RectLayoutSize);
                if (newCount <= oldCount)
                {
                    //Enough elements: overwrite, destroy the surplus
                    LM2_RectLayout* newLast = CopyLayoutsForward ((LM2_RectLayout*)rightFirst, (LM2_RectLayout*)rightLast, (LM2_RectLayout*)first);
                    // Example: source 3, c holds 5. CopyLayoutsForward overwrites three layouts
                    // and returns the fourth slot. DestroyLayoutRange frees the rect buffers of
                    // slots four and five, and Last moves to First + 60. Layouts own memory, so
                    // moving Last alone would leave those buffers allocated.
                    DestroyLayoutRange (newLast, (LM2_RectLayout*)*VectorLast (c), (NativeStandard.ca*)c, default(NativeStandard._Nonscalar_ptr_iterator_tag));
                    *VectorLast (c) = *VectorFirst (c) + newCount * RectLayoutSize;
                }
                else
                {
                    uint capacity = first == null ? 0u : (uint)((*VectorEnd (c) - first) / RectLayoutSize);
                    if (newCount <= capacity)
                    {
                        //Overwrite existing elements, construct the rest
                        byte* middle = rightFirst + oldCount * RectLayoutSize;
                        // Example: c holds 2 with room for 4, source 3. Two layouts are
                        // overwritten, fpa gets the third source layout and c's current Last, and
                        // fpa's return becomes the new Last.
                        CopyLayoutsForward ((LM2_RectLayout*)rightFirst, (LM2_RectLayout*)middle, (LM2_RectLayout*)first);
                        *VectorLast (c) = (byte*)fpa (c, (LM2_RectLayout*)middle, (LM2_RectLayout*)*VectorLast (_Right), (LM2_RectLayout*)*VectorLast (c));
                    }
                    else
                    {
                        //Reallocate
                        if (first != null)
                        {
                            // The old layouts are destroyed up to the Last read on entry, then the
                            // outer buffer is deleted. ReserveLayouts then allocates exactly
                            // newCount, so 3 layouts take 60 bytes.
                            DestroyLayoutRange ((LM2_RectLayout*)first, (LM2_RectLayout*)last, (NativeStandard.ca*)c, default(NativeStandard._Nonscalar_ptr_iterator_tag));
                            delete (*VectorFirst (c));
                        }
                        if (ReserveLayouts (c, newCount))
                        {
                            *VectorLast (c) = (byte*)fpa (c, (LM2_RectLayout*)*VectorFirst (_Right), (LM2_RectLayout*)*VectorLast (_Right), (LM2_RectLayout*)*VectorFirst (c));
                        }
                    }
                }
            }
        }
        return c;
    }//CopyAssignLayouts

    internal static unsafe uint GetLayoutsSize (NativeStandard.bz* c)
    {
        byte* first = *VectorFirst (c);
        if (first == null) return 0u;
        // Counts slots up to End, so 100 reserved bytes give 5 however many layouts are in use. No
        // buffer gives 0.
        return (uint)((*VectorEnd (c) - first) / RectLayoutSize);
    }//GetLayoutsSize

    internal static unsafe NativeStandard.bl* GetBegin (NativeStandard.bz* c, NativeStandard.bl* e)
    {
        *(byte**)e = *VectorFirst (c);
        return e;
    }//GetBegin

    internal static unsafe NativeStandard.bk* GetBegin (NativeStandard.bz* c, NativeStandard.bk* e)
    {
        *(byte**)e = *VectorFirst (c);
        return e;
    }//GetBegin

    internal static unsafe NativeStandard.bl* GetEnd (NativeStandard.bz* c, NativeStandard.bl* e)
    {
        *(byte**)e = *VectorLast (c);
        return e;
    }//GetEnd

    internal static unsafe NativeStandard.bk* GetEnd (NativeStandard.bz* c, NativeStandard.bk* e)
    {
        *(byte**)e = *VectorLast (c);
        return e;
    }//GetEnd

    internal static unsafe uint GetLayoutCount (NativeStandard.bz* c)
    {
        // Empty vectors have both slots null and give 0 with no special case.
        return (uint)((*VectorLast (c) - *VectorFirst (c)) / RectLayoutSize);
    }//GetLayoutCount

    internal static unsafe uint GetLayoutMaxSize (NativeStandard.bz* c)
    {
        // A fixed bound; c is not read.
        return MaxRectLayoutCount;
    }//GetLayoutMaxSize

    internal static unsafe bool IsLayoutsEmpty (NativeStandard.bz* c)
    {
        // The byte gap is divided by 20 before comparing with zero, so any gap under 20 bytes,
        // including two null slots, counts as empty.
        return (*VectorLast (c) - *VectorFirst (c)) / RectLayoutSize == 0;
    }//IsLayoutsEmpty

    internal static unsafe NativeStandard.ca* GetLayoutsAllocator (NativeStandard.bz* c, NativeStandard.ca* e)
    {
        return e;
    }//GetLayoutsAllocator

    internal static unsafe LM2_RectLayout* GetLayoutAt (NativeStandard.bz* c, uint _Pos)
    {
        // No bounds check: _Pos 2 gives First + 40.
        return (LM2_RectLayout*)(*VectorFirst (c) + _Pos * RectLayoutSize);
    }//GetLayoutAt

    internal static unsafe LM2_RectLayout* GetLayoutAtIndex (NativeStandard.bz* c, uint _Pos)
    {
        return (LM2_RectLayout*)(*VectorFirst (c) + _Pos * RectLayoutSize);
    }//GetLayoutAtIndex

    internal static unsafe LM2_RectLayout* GetLayoutData (NativeStandard.bz* c)
    {
        return (LM2_RectLayout*)*VectorFirst (c);
    }//GetLayoutData

    internal static unsafe LM2_RectLayout* GetLayoutDataPtr (NativeStandard.bz* c)
    {
        return (LM2_RectLayout*)*VectorFirst (c);
    }//GetLayoutDataPtr

    internal static unsafe void PopLayout (NativeStandard.bz* c)
    {
        byte* last = *VectorLast (c);
        if (!IsLayoutsEmpty (c))
        {
            // The last layout's rect buffer is freed before Last moves back 20 bytes, so popping
            // does not leave that buffer allocated. On an empty vector nothing changes.
            DestroyLayoutRange ((LM2_RectLayout*)(last - RectLayoutSize), (LM2_RectLayout*)last, (NativeStandard.ca*)c, default(NativeStandard._Nonscalar_ptr_iterator_tag));
            *VectorLast (c) = *VectorLast (c) - RectLayoutSize;
        }
    }//PopLayout

    internal static unsafe void FillLayouts (NativeStandard.bz* c, uint _Count, LM2_RectLayout* _Val)
    {
        fms (c, _Count, _Val);
    }//FillLayouts

    internal static unsafe void InsertLayouts (NativeStandard.bz* c, NativeStandard.bk _Where, uint _Count, LM2_RectLayout* _Val)
    {
        fmw (c, _Where, _Count, _Val);
    }//InsertLayouts

    internal static unsafe void ReverseLayouts (NativeStandard.bz* c, LM2_RectLayout* _First, LM2_RectLayout* _Last)
    {
        byte* first = (byte*)_First;
        byte* last = (byte*)_Last;
        // Walks inward from both ends, calling fpi on each mirrored pair. With 3 layouts it
        // handles the pair (0, 2), then last reaches first at index 1 and the loop breaks, leaving
        // the middle one untouched. An empty range does nothing.
        while (first != last)
        {
            last -= RectLayoutSize;
            if (first == last) break;
            fpi ((LM2_RectLayout*)first, (LM2_RectLayout*)last);
            first += RectLayoutSize;
        }
    }//ReverseLayouts

    internal static unsafe void SwapLayouts (NativeStandard.bz* c, NativeStandard.bz* _Right)
    {
        // As with rects, only the three slot pointers trade places and self-swap is skipped.
        if (c != _Right)
        {
            byte* first = *VectorFirst (c);
            *VectorFirst (c) = *VectorFirst (_Right);
            *VectorFirst (_Right) = first;

            byte* last = *VectorLast (c);
            *VectorLast (c) = *VectorLast (_Right);
            *VectorLast (_Right) = last;

            byte* end = *VectorEnd (c);
            *VectorEnd (c) = *VectorEnd (_Right);
            *VectorEnd (_Right) = end;
        }
    }//SwapLayouts

    internal static unsafe bool ReserveLayouts (NativeStandard.bz* c, uint _Capacity)
    {
        *VectorFirst (c) = null;
        *VectorLast (c) = null;
        *VectorEnd (c) = null;
        if (_Capacity == 0u)
        {
            return false;
        }
        // Mirrors ReserveRects with 20-byte slots: the slots are overwritten without freeing, and
        // zero returns false. A capacity of 3 sets End 60 bytes past the buffer from fnp.
        if (_Capacity > MaxRectLayoutCount)
        {
            fmy ();
        }
        byte* buffer = (byte*)fnp ((NativeStandard.ca*)c, _Capacity);
        *VectorFirst (c) = buffer;
        *VectorLast (c) = buffer;
        *VectorEnd (c) = buffer + _Capacity * RectLayoutSize;
        return true;
    }//ReserveLayouts

    internal static unsafe void EraseLayoutRange (NativeStandard.bz* c, LM2_RectLayout* _First, LM2_RectLayout* _Last)
    {
        // Frees the rect buffer of each layout in the range. This method itself neither moves c's
        // Last nor shifts later layouts down.
        DestroyLayoutRange (_First, _Last, (NativeStandard.ca*)c, default(NativeStandard._Nonscalar_ptr_iterator_tag));
    }//EraseLayoutRange

    internal static unsafe void FreeLayoutsBuffer (NativeStandard.bz* c)
    {
        byte* layouts = *VectorFirst (c);
        if (layouts != null)
        {
            DestroyLayoutRange ((LM2_RectLayout*)layouts, (LM2_RectLayout*)*VectorLast (c), (NativeStandard.ca*)c, default(NativeStandard._Nonscalar_ptr_iterator_tag));
            delete (*VectorFirst (c));
        }
        *VectorFirst (c) = null;
        *VectorLast (c) = null;
        *VectorEnd (c) = null;
    }//FreeLayoutsBuffer

    internal static unsafe NativeStandard.bx* Assign (NativeStandard.bx* c, NativeStandard.ca* _Al)
    {
        return c;
    }//Assign

    internal static unsafe NativeStandard.bw* InitBuffer (NativeStandard.bw* c, NativeStandard.ca* e)
    {
        return c;
    }//InitBuffer

    internal static unsafe NativeStandard.bw* AssignBuffer (NativeStandard.bw* c, NativeStandard.bw* e)
    {
        return c;
    }//AssignBuffer

    internal static unsafe NativeStandard.bw* MoveBuffer (NativeStandard.bw* c, NativeStandard.bw* e)
    {
        return c;
    }//MoveBuffer

    internal static unsafe void DisposeBuffer (NativeStandard.bw* c)
    {
    }//DisposeBuffer

    internal static unsafe char* GetNullString ()
    {
        return null;
    }//GetNullString

    internal static unsafe int QueryInterfaceOrNull (void* pv, _GUID* riid, void** ppv)
    {
        if (pv == null)
        {
            // A null pv goes to fnx with an explicit null, and any other pointer goes to fny. riid
            // and ppv pass through unchanged in both cases.
            return fnx (null, riid, ppv);
        }
        return fny (pv, riid, ppv);
    }//QueryInterfaceOrNull

    internal static unsafe void DeallocateRects (NativeStandard.bv* c, LM2_Rect* _Ptr, uint count)
    {
        // count is not read; the block is handed to delete by its pointer alone.
        delete ((void*)_Ptr);
    }//DeallocateRects

    internal static unsafe void DeallocateLayouts (NativeStandard.ca* c, LM2_RectLayout* _Ptr, uint count)
    {
        delete ((void*)_Ptr);
    }//DeallocateLayouts

    internal static unsafe bool IsNotEqual (NativeStandard.bf* c, NativeStandard.bf* _Right)
    {
        // Compares only the stored pointers, so two iterators are equal exactly when they hold the
        // same address.
        return *(byte**)c != *(byte**)_Right;
    }//IsNotEqual

    internal static unsafe bool IsNotEqual (NativeStandard.bk* c, NativeStandard.bk* _Right)
    {
        return *(byte**)c != *(byte**)_Right;
    }//IsNotEqual

    internal static unsafe uint AddRef (ATL.ct* c)
    {
        // The count is the int at offset 4. The new value is returned, so a count of 1 becomes 2
        // and 2 comes back.
        int* refCount = (int*)((byte*)c + 4);
        *refCount = *refCount + 1;
        return (uint)*refCount;
    }//AddRef

    internal static unsafe void ReleasePanelRow (ATL.cu* c)
    {
        kah ((LM2_LRAsymmetricPanelRow*)c);
    }//ReleasePanelRow

    internal static unsafe LM2_Rect* UninitCopyRects (NativeStandard.bu* c, NativeStandard.bg _First, NativeStandard.bg _Last, LM2_Rect* _Ptr)
    {
        // Passes the range, the destination and c, viewed as the allocator type, to fpf and
        // returns its result.
        return fpf (_First, _Last, _Ptr, (NativeStandard.bv*)c);
    }//UninitCopyRects

    internal static unsafe LM2_RectLayout* CopyLayoutsForward (LM2_RectLayout* _First, LM2_RectLayout* _Last, LM2_RectLayout* _Dest)
    {
        byte* dest = (byte*)_Dest;
        byte* source = (byte*)_First;
        // Copies front to back: each layout's rect vector at offset 0 goes through
        // AssignRectVector, which reads the destination's slots, so the destination must already
        // hold layouts. The result is the slot past the last one written: two layouts copied to D
        // give D + 40.
        while (source != (byte*)_Last)
        {
            AssignRectVector ((NativeStandard.bu*)dest, (NativeStandard.bu*)source);
            *(int*)(dest + 16) = *(int*)(source + 16);
            dest += RectLayoutSize;
            source += RectLayoutSize;
        }
        return (LM2_RectLayout*)dest;
    }//CopyLayoutsForward

    internal static unsafe LM2_RectLayout* UninitCopyLayouts (NativeStandard.bz* c, NativeStandard.bl _First, NativeStandard.bl _Last, LM2_RectLayout* _Ptr)
    {
        // Passes the range, the destination and c, viewed as the allocator type, to fph and
        // returns its result.
        return fph (_First, _Last, _Ptr, (NativeStandard.ca*)c);
    }//UninitCopyLayouts

    internal static unsafe LM2_RectLayout* CopyLayoutsBackward (LM2_RectLayout* _First, LM2_RectLayout* _Last, LM2_RectLayout* _Dest)
    {
        byte* dest = (byte*)_Dest;
        byte* source = (byte*)_Last;
        // Walks both ranges from the back, so _Dest is the end of the destination and the result
        // is its start: two layouts ending at D give D - 40. Going back to front means a
        // destination overlapping the source's upper end reads each source layout before writing
        // over it.
        while (source != (byte*)_First)
        {
            source -= RectLayoutSize;
            dest -= RectLayoutSize;
            AssignRectVector ((NativeStandard.bu*)dest, (NativeStandard.bu*)source);
            *(int*)(dest + 16) = *(int*)(source + 16);
        }
        return (LM2_RectLayout*)dest;
    }//CopyLayoutsBackward

    internal static unsafe void DestroyLayoutRange (LM2_RectLayout* _First, LM2_RectLayout* _Last, NativeStandard.ca* _Al, NativeStandard._Nonscalar_ptr_iterator_tag tag)
    {
        byte* layout = (byte*)_First;
        // Each layout's rect buffer is deleted and its slots nulled, so a layout passed twice
        // frees nothing the second time. The int at offset 16 and the outer buffer are not
        // touched.
        while (layout != (byte*)_Last)
        {
            byte* rects = *VectorFirst (layout);
            if (rects != null)
            {
                delete (rects);
            }
            *VectorFirst (layout) = null;
            *VectorLast (layout) = null;
            *VectorEnd (layout) = null;
            layout += RectLayoutSize;
        }
    }//DestroyLayoutRange

    internal static unsafe void FreeLayout (NativeStandard.ca* c, LM2_RectLayout* _Ptr)
    {
        // Single-layout form of the DestroyLayoutRange loop: delete the rect buffer if any, then
        // null its slots.
        byte* rects = *VectorFirst (_Ptr);
        if (rects != null)
        {
            delete (rects);
        }
        *VectorFirst (_Ptr) = null;
        *VectorLast (_Ptr) = null;
        *VectorEnd (_Ptr) = null;
    }//FreeLayout

    internal static unsafe void Dump (CObject* c, CDumpContext* dc)
    {
    }//Dump

    internal static unsafe void AssertValid (CObject* c)
    {
    }//AssertValid

    internal static unsafe void Serialize (CObject* c, CArchive* ar)
    {
    }//Serialize

    internal static unsafe void delete (void* pointer, void* place)
    {
    }//delete

    internal static unsafe int TryAddUnsigned (uint* ptResult, uint tLeft, uint tRight)
    {
        //E_INVALIDARG on overflow
        if (uint.MaxValue - tLeft < tRight)
        {
            // *ptResult is written only on success. For example, tLeft 4294967290 and tRight 10
            // leave 5 of headroom, less than 10, so the error returns and *ptResult is unchanged.
            return unchecked((int)0x80070057);
        }
        *ptResult = tLeft + tRight;
        return 0;
    }//TryAddUnsigned

    internal static unsafe void* AllocateSafe (ATL._ATL_SAFE_ALLOCA_IMPL.fe* c, uint nRequestedSize)
    {
        uint size = 0u;
        // The extra 8 bytes are a header whose first pointer links the list. The check keeps
        // nRequestedSize + 8 from wrapping: a request of 100 asks malloc for 108.
        if (uint.MaxValue - nRequestedSize >= 8u)
        {
            size = nRequestedSize + 8u;
        }
        else
        {
            // fua receives the same error value that TryAddUnsigned returns on overflow.
            fua (unchecked((int)0x80070057));
        }
        var node = (ATL._ATL_SAFE_ALLOCA_IMPL.fe.CAtlSafeAllocBufferNode*)malloc (size);
        if (node == null)
        {
            // When malloc fails, null is returned and the list head in c is left as it was.
            return null;
        }
        //Link the new node in front of the list
        *(void**)node = *(void**)c;
        *(void**)c = node;
        // The caller gets the memory after the 8-byte header, so a node at N yields N + 8. The
        // header now points at the previous head, and c points at this node.
        return (byte*)node + 8;
    }//AllocateSafe

    internal static unsafe int IsEqualGUID (_GUID* rguid1, _GUID* rguid2)
    {
        byte* left = (byte*)rguid1;
        byte* right = (byte*)rguid2;
        // Compares all 16 bytes one at a time. It returns 0 at the first difference and 1 only
        // when every byte matches.
        for (int i = 0; i < 16; i++)
        {
            if (left[i] != right[i]) return 0;
        }
        return 1;
    }//IsEqualGUID

    internal static unsafe char* FindExtension (char* psz)
    {
        if (psz == null)
        {
            return null;
        }

        //Last dot after the last backslash, else the terminating zero
        char* extension = null;
        // Example: for C:\d.x\f.txt the dot in .x is recorded, the next backslash clears it, and
        // .txt is recorded last, so the result points at .txt. For a.tar.gz the last dot wins and
        // the result is .gz.
        while (*psz != '\0')
        {
            if (*psz == '.')
            {
                extension = psz;
            }
            else if (*psz == '\\')
            {
                extension = null;
            }
            // Steps with CharNextW rather than a plain increment.
            psz = CharNextW (psz);
        }
        // With no dot after the last backslash, the result points at the terminating zero, so a
        // non-null input never yields null.
        return extension != null ? extension : psz;
    }//FindExtension
}//class Module1
