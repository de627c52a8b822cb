/*
 * Native-layout helpers that read and write raw memory blocks at fixed byte offsets. They cover a
 * key/value map accessed by index, a single owned heap pointer, small-buffer temporaries that use
 * inline storage up to 1024 or 256 bytes and fall back to malloc, reference-counted wide-string
 * holders, padding rectangles, a pointer vector and once-only critical-section teardown. The
 * second half works on a base window block: it reads its owner, HWND, id and colour fields and
 * wires managed WinForms and ribbon events to a BaseWndEventHandle. Pointers are stored and read
 * as 32-bit ints, so every offset assumes 4-byte pointers. Init functions must run before the
 * matching Allocate, Get or Dispose, and the delete-style functions release the block itself only
 * when bit 0 of flags is set.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Talredex;
using WNDM;
using ATL;

namespace WndA
{
    internal partial class Module1
    {
        /// <summary>
        /// Returns the address of key slot nIndex. The key array pointer is at offset 0, the count
        /// is at offset 8 and each slot is 4 bytes, so nIndex 2 yields key array + 8. An index that
        /// is negative or not below the count goes to RaiseException instead, and null is returned
        /// if that call comes back.
        /// </summary>
        internal static unsafe char** SimpleMapGetKeyAt(ATL.dw* e,int nIndex)
        {
            if (nIndex >= 0 && nIndex < *(int*)((byte*)e + 8))
            {
                return (char**)(nIndex * 4 + *(int*)e);
            }
            RaiseException(3221225612u, 1u, 0u, null);
            return null;
        }

        /// <summary>
        /// Same bounds rule as SimpleMapGetKeyAt, but the slot is taken from the value array whose
        /// pointer sits at offset 4; nIndex 3 yields value array + 12.
        /// </summary>
        internal static unsafe char** SimpleMapGetValueAt(ATL.dw* e,int nIndex)
        {
            if (nIndex >= 0 && nIndex < *(int*)((byte*)e + 8))
            {
                return (char**)(nIndex * 4 + *(int*)((byte*)e + 4));
            }
            RaiseException(3221225612u, 1u, 0u, null);
            return null;
        }

        /// <summary>
        /// Starts the holder empty by zeroing its only field. HeapPtrFree and HeapPtrDestroy pass
        /// that field to gnl, so it must hold zero or a block gnl can release.
        /// </summary>
        internal static unsafe ATL.dy* HeapPtrInit(ATL.dy* e)
        {
            *(int*)e = 0;
            return e;
        }

        /// <summary>
        /// Releases the held block through gnl and then zeroes the slot, so a second call hands gnl
        /// a zero pointer rather than the old address.
        /// </summary>
        internal static unsafe void HeapPtrFree(ATL.dy* e)
        {
            gnl((void*)(*(int*)e));
            *(int*)e = 0;
        }

        /// <summary>
        /// Takes over p by overwriting the slot. A block already held is not released first, so
        /// callers free or detach it before attaching.
        /// </summary>
        internal static unsafe void HeapPtrAttach(ATL.dy* e,char* p)
        {
            *(int*)e = (int)p;
        }

        /// <summary>
        /// Returns ownership to the caller. The pointer is read before the slot is cleared, so the
        /// holder no longer releases it and the caller must free the returned block.
        /// </summary>
        internal static unsafe char* HeapPtrDetach(ATL.dy* e)
        {
            int h = *(int*)e;
            *(int*)e = 0;
            return (char*)h;
        }

        /// <summary>
        /// Sets the data pointer to zero; until an Allocate call it points neither at the inline
        /// area 4 bytes into the object nor at a heap block.
        /// </summary>
        internal static unsafe ATL.dz* TempBuffer1024Init(ATL.dz* e)
        {
            *(int*)e = 0;
            return e;
        }

        /// <summary>
        /// Frees only when the data pointer is not the inline area starting 4 bytes into the
        /// object, because that area belongs to the buffer itself; a block from
        /// TempBuffer1024AllocateHeap goes to free.
        /// </summary>
        internal static unsafe void TempBuffer1024Dispose(ATL.dz* e)
        {
            if (*(int*)e != (int)((byte*)e + 4))
            {
                TempBuffer1024Free(e);
            }
        }

        /// <summary>
        /// Returns the current data pointer, which is zero before any Allocate call.
        /// </summary>
        internal static unsafe char* TempBuffer1024Get(ATL.dz* e)
        {
            return (char*)(*(int*)e);
        }

        /// <summary>
        /// Sizes the request as two bytes per element and then picks storage. 300 elements need 600
        /// bytes, which fit the 1024-byte limit and use the inline area. 600 elements need 1200
        /// bytes and go to malloc through TempBuffer1024AllocateHeap. The 64-bit product keeps a
        /// count above 2147483647 from wrapping to a small byte size.
        /// </summary>
        internal static unsafe char* TempBuffer1024Allocate(ATL.dz* e,uint nElements)
        {
            uint nBytes = 0;
            ulong requestedBytes = (ulong)nElements * 2uL;
            if (requestedBytes <= uint.MaxValue)
            {
                nBytes = (uint)requestedBytes;
            }
            else
            {
                // If czm returns, nBytes stays 0 and the inline area is used.
                czm(-2147024809);
            }
            // Exactly 1024 bytes still uses the inline area; only larger requests reach the heap.
            if (nBytes > 1024u)
            {
                TempBuffer1024AllocateHeap(e, nBytes);
            }
            else
            {
                *(int*)e = (int)((byte*)e + 4);
            }
            // The returned pointer is whichever storage the branch above selected, read back from
            // offset 0.
            return (char*)(*(int*)e);
        }

        /// <summary>
        /// Same empty start as TempBuffer1024Init: the data pointer at offset 0 is zeroed.
        /// </summary>
        internal static unsafe ATL.eb* TempBuffer256Init(ATL.eb* e)
        {
            *(int*)e = 0;
            return e;
        }

        /// <summary>
        /// Frees only a heap block; the inline area 4 bytes into the object is never passed to
        /// free.
        /// </summary>
        internal static unsafe void TempBuffer256Dispose(ATL.eb* e)
        {
            if (*(int*)e != (int)((byte*)e + 4))
            {
                TempBuffer256Free(e);
            }
        }

        internal static unsafe char* TempBuffer256Get(ATL.eb* e)
        {
            return (char*)(*(int*)e);
        }

        /// <summary>
        /// Two bytes per element against a 256-byte limit: 100 elements give 200 bytes and stay
        /// inline, while 200 elements give 400 bytes and are taken from malloc.
        /// </summary>
        internal static unsafe char* TempBuffer256Allocate(ATL.eb* e,uint nElements)
        {
            uint nBytes = 0;
            ulong requestedBytes = (ulong)nElements * 2uL;
            if (requestedBytes <= uint.MaxValue)
            {
                nBytes = (uint)requestedBytes;
            }
            else
            {
                // Same invalid-size path as the 1024 variant: if czm returns, nBytes is still 0
                // and the inline area is chosen.
                czm(-2147024809);
            }
            if (nBytes > 256u)
            {
                TempBuffer256AllocateHeap(e, nBytes);
            }
            else
            {
                *(int*)e = (int)((byte*)e + 4);
            }
            return (char*)(*(int*)e);
        }

        /// <summary>
        /// Zeroes the data pointer of the byte buffer so Get returns null before any allocation.
        /// </summary>
        internal static unsafe ATL.ec* ByteTempBufferInit(ATL.ec* e)
        {
            *(int*)e = 0;
            return e;
        }

        /// <summary>
        /// As with the character buffers, only a pointer that differs from the inline area at
        /// offset 4 is passed to free.
        /// </summary>
        internal static unsafe void ByteTempBufferDispose(ATL.ec* e)
        {
            if (*(int*)e != (int)((byte*)e + 4))
            {
                ByteTempBufferFree(e);
            }
        }

        internal static unsafe byte* ByteTempBufferGet(ATL.ec* e)
        {
            return (byte*)(*(int*)e);
        }

        /// <summary>
        /// Counts one byte per element, so 256 elements stay inline and 257 elements are taken from
        /// the heap.
        /// </summary>
        internal static unsafe byte* ByteTempBufferAllocate(ATL.ec* e,uint nElements)
        {
            uint nBytes = 0;
            ulong requestedBytes = (ulong)nElements;
            if (requestedBytes <= uint.MaxValue)
            {
                nBytes = (uint)requestedBytes;
            }
            else
            {
                czm(-2147024809);
            }
            if (nBytes > 256u)
            {
                ByteTempBufferAllocateHeap(e, nBytes);
            }
            else
            {
                *(int*)e = (int)((byte*)e + 4);
            }
            return (byte*)(*(int*)e);
        }

        internal static void DoNothing()
        {
        }

        /// <summary>
        /// Writes a key and a value into slot nIndex of the two parallel arrays at offsets 0 and 4,
        /// storing the pointer that key and val each point at. Unlike the two getters it checks no
        /// range, so callers must keep nIndex from 0 up to but not including the count at offset 8.
        /// </summary>
        internal static unsafe void SimpleMapSetAtIndex(ATL.dw* e,int nIndex,char** key,char** val)
        {
            int offset = nIndex * 4;
            ATL.dw.dx* _t = (ATL.dw.dx*)(offset + *(int*)e);
            bool b = false;
            // The flag becomes true on both normal paths, so the finally block calls
            // PlacementDelete only if the write throws; PlacementDelete has an empty body.
            try
            {
                if (_t == null)
                {
                    b = true;
                }
                else
                {
                    *(int*)_t = *(int*)key;
                    b = true;
                }
            }
            finally
            {
                if (!b)
                {
                    PlacementDelete((void*)_t, (char**)(*(int*)e + nIndex * 4));
                }
            }
            // The value slot uses the same 4-byte stride, taken from the value array pointer at
            // offset 4.
            ATL.dw.dx* _t2 = (ATL.dw.dx*)(*(int*)((byte*)e + 4) + offset);
            bool b2 = false;
            try
            {
                if (_t2 == null)
                {
                    b2 = true;
                }
                else
                {
                    *(int*)_t2 = *(int*)val;
                    b2 = true;
                }
            }
            finally
            {
                if (!b2)
                {
                    PlacementDelete((void*)_t2, (char**)(*(int*)((byte*)e + 4) + nIndex * 4));
                }
            }
        }

        /// <summary>
        /// Same release as HeapPtrFree: gnl receives the held pointer and the slot is zeroed
        /// afterwards.
        /// </summary>
        internal static unsafe void HeapPtrDestroy(ATL.dy* e)
        {
            gnl((void*)(*(int*)e));
            *(int*)e = 0;
        }

        /// <summary>
        /// Takes a byte count directly, skipping the doubling and overflow check of
        /// TempBuffer1024Allocate; 1024 or fewer bytes select the inline area.
        /// </summary>
        internal static unsafe char* TempBuffer1024AllocateBytes(ATL.dz* e,uint nBytes)
        {
            if (nBytes > 1024u)
            {
                TempBuffer1024AllocateHeap(e, nBytes);
            }
            else
            {
                *(int*)e = (int)((byte*)e + 4);
            }
            return (char*)(*(int*)e);
        }

        /// <summary>
        /// Hands the data pointer to free; TempBuffer1024Dispose calls this only when the pointer
        /// is not the inline area.
        /// </summary>
        internal static unsafe void TempBuffer1024Free(ATL.dz* e)
        {
            free((void*)(*(int*)e));
        }

        /// <summary>
        /// Byte-count form of TempBuffer256Allocate: more than 256 bytes go to the heap, anything
        /// else uses the inline area.
        /// </summary>
        internal static unsafe char* TempBuffer256AllocateBytes(ATL.eb* e,uint nBytes)
        {
            if (nBytes > 256u)
            {
                TempBuffer256AllocateHeap(e, nBytes);
            }
            else
            {
                *(int*)e = (int)((byte*)e + 4);
            }
            return (char*)(*(int*)e);
        }

        /// <summary>
        /// Hands the data pointer to free; reached from TempBuffer256Dispose only for heap storage.
        /// </summary>
        internal static unsafe void TempBuffer256Free(ATL.eb* e)
        {
            free((void*)(*(int*)e));
        }

        /// <summary>
        /// Byte-count form of ByteTempBufferAllocate with the same 256-byte split.
        /// </summary>
        internal static unsafe byte* ByteTempBufferAllocateBytes(ATL.ec* e,uint nBytes)
        {
            if (nBytes > 256u)
            {
                ByteTempBufferAllocateHeap(e, nBytes);
            }
            else
            {
                *(int*)e = (int)((byte*)e + 4);
            }
            return (byte*)(*(int*)e);
        }

        /// <summary>
        /// Hands the data pointer to free; reached from ByteTempBufferDispose only for heap
        /// storage.
        /// </summary>
        internal static unsafe void ByteTempBufferFree(ATL.ec* e)
        {
            free((void*)(*(int*)e));
        }

        /// <summary>
        /// Allocates with malloc and stores the result at offset 0. On a null result czm is called
        /// with an error code before the store, so if czm returns, the data pointer is left null.
        /// </summary>
        internal static unsafe void TempBuffer1024AllocateHeap(ATL.dz* e,uint nBytes)
        {
            char* h = (char*)malloc(nBytes);
            if (h == null)
            {
                czm(-2147024882);
            }
            *(int*)e = (int)h;
        }

        /// <summary>
        /// Same malloc-then-store sequence as TempBuffer1024AllocateHeap, used by the 256-byte
        /// character buffer.
        /// </summary>
        internal static unsafe void TempBuffer256AllocateHeap(ATL.eb* e,uint nBytes)
        {
            char* h = (char*)malloc(nBytes);
            if (h == null)
            {
                czm(-2147024882);
            }
            *(int*)e = (int)h;
        }

        /// <summary>
        /// Same malloc-then-store sequence, used by the byte buffer.
        /// </summary>
        internal static unsafe void ByteTempBufferAllocateHeap(ATL.ec* e,uint nBytes)
        {
            byte* h = (byte*)malloc(nBytes);
            if (h == null)
            {
                czm(-2147024882);
            }
            *(int*)e = (int)h;
        }

        /// <summary>
        /// Initialises a map entry by copying the pointer that _t points at into the entry's first
        /// 4 bytes.
        /// </summary>
        internal static unsafe ATL.dw.dx* SimpleMapEntryInit(ATL.dw.dx* e,char** _t)
        {
            *(int*)e = *(int*)_t;
            return e;
        }

        /// <summary>
        /// Multiplies in 64 bits and returns the product only if it fits in 32 bits. 65536 × 65536
        /// is 4294967296, one past uint.MaxValue, so czm is called and 0 is returned if that call
        /// comes back.
        /// </summary>
        internal static uint MultiplyThrow(uint tLeft,uint tRight)
        {
            ulong product = (ulong)tLeft * (ulong)tRight;
            uint result = 0;
            if (product <= uint.MaxValue)
            {
                result = (uint)product;
            }
            else
            {
                czm(-2147024809);
            }
            return result;
        }

        /// <summary>
        /// Returns p unchanged regardless of nBytes, so placement construction reuses the caller's
        /// storage.
        /// </summary>
        internal static unsafe void* PlacementNew(uint nBytes,char** p)
        {
            return (void*)p;
        }

        /// <summary>
        /// Counterpart of PlacementNew with an empty body; nothing was allocated, so nothing is
        /// released.
        /// </summary>
        internal static unsafe void PlacementDelete(void* placementarg,char** p)
        {
        }

        /// <summary>
        /// The wide-string pointer is the first field, so the block's own address is also the
        /// address of that field.
        /// </summary>
        internal static unsafe char** BstrDataGetWString(_bstr_t.Data_t* e)
        {
            return (char**)e;
        }

        /// <summary>
        /// Releases both owned pointers of a string block without freeing the block: offset 0 goes
        /// through SysFreeString and offset 4 through gnl, each skipped when zero. The reference
        /// count at offset 8 is left as it was.
        /// </summary>
        internal static unsafe void BstrDataFree(_bstr_t.Data_t* e)
        {
            uint address = (uint)(*(int*)e);
            if (address != 0u)
            {
                SysFreeString((char*)address);
            }
            address = (uint)(*(int*)((byte*)e + 4));
            if (address != 0u)
            {
                gnl((void*)address);
            }
        }

        /// <summary>
        /// Same release of the two owned pointers as BstrDataFree.
        /// </summary>
        internal static unsafe void BstrDataDestroy(_bstr_t.Data_t* e)
        {
            uint address = (uint)(*(int*)e);
            if (address != 0u)
            {
                SysFreeString((char*)address);
            }
            address = (uint)(*(int*)((byte*)e + 4));
            if (address != 0u)
            {
                gnl((void*)address);
            }
        }

        /// <summary>
        /// Runs the same release as BstrDataFree, then deletes the block itself only when bit 0 of
        /// flags is set; the address is returned either way.
        /// </summary>
        internal static unsafe void* BstrDataDelete(_bstr_t.Data_t* e,uint flags)
        {
            uint address = (uint)(*(int*)e);
            if (address != 0u)
            {
                SysFreeString((char*)address);
            }
            address = (uint)(*(int*)((byte*)e + 4));
            if (address != 0u)
            {
                gnl((void*)address);
            }
            if ((flags & 1u) != 0u)
            {
                delete((void*)e);
            }
            return (void*)e;
        }

        /// <summary>
        /// Decrements the count at offset 8 with InterlockedDecrement, so concurrent releases each
        /// see a distinct result. Only the call that brings the count to 0 frees the string at
        /// offset 0, the pointer at offset 4 and the block. A block made by BstrInit starts at 1,
        /// so a single release frees it.
        /// </summary>
        internal static unsafe uint BstrDataRelease(_bstr_t.Data_t* p)
        {
            uint newCount = (uint)InterlockedDecrement((int*)((byte*)p + 8));
            if (newCount == 0u && p != null)
            {
                uint address = (uint)(*(int*)p);
                if (address != 0u)
                {
                    SysFreeString((char*)address);
                }
                address = (uint)(*(int*)((byte*)p + 4));
                if (address != 0u)
                {
                    gnl((void*)address);
                }
                delete((void*)p);
            }
            // Callers can test the returned count for zero to learn that the block is gone.
            return newCount;
        }

        /// <summary>
        /// Drops this holder's reference to its shared block and clears the field, so a repeated
        /// call does nothing; a zero field skips the release entirely.
        /// </summary>
        internal static unsafe void BstrFree(_bstr_t* e)
        {
            uint data = (uint)(*(int*)e);
            if (data != 0u)
            {
                BstrDataRelease((_bstr_t.Data_t*)data);
                *(int*)e = 0;
            }
        }

        /// <summary>
        /// Same release-and-clear sequence as BstrFree.
        /// </summary>
        internal static unsafe void BstrDestroy(_bstr_t* e)
        {
            uint data = (uint)(*(int*)e);
            if (data != 0u)
            {
                BstrDataRelease((_bstr_t.Data_t*)data);
                *(int*)e = 0;
            }
        }

        /// <summary>
        /// Returns sz uninitialised bytes from new; BstrDataInit is what fills them in.
        /// </summary>
        internal static unsafe void* BstrDataNew(uint sz)
        {
            return @new(sz);
        }

        /// <summary>
        /// Zeroes the pointer at offset 4 and sets the count to 1, then either stores a fresh copy
        /// of bstr or takes bstr itself. The copy is sized with SysStringByteLen, so the full byte
        /// length, including any embedded zeros, is kept. A failed copy calls _com_issue_error
        /// after the null has already been stored.
        /// </summary>
        internal static unsafe _bstr_t.Data_t* BstrDataInit(_bstr_t.Data_t* e,char* bstr,[MarshalAs(UnmanagedType.U1)] bool fCopy)
        {
            *(int*)((byte*)e + 4) = 0;
            *(int*)((byte*)e + 8) = 1;
            // A null bstr is stored as is even when fCopy is true, and no copy is made.
            if (fCopy && bstr != null)
            {
                char* copy = SysAllocStringByteLen((sbyte*)bstr, SysStringByteLen(bstr));
                *(int*)e = (int)copy;
                if (copy == null)
                {
                    _com_issue_error(-2147024882);
                }
            }
            else
            {
                *(int*)e = (int)bstr;
            }
            return e;
        }

        /// <summary>
        /// Allocates a 12-byte block (string pointer, second pointer, count), fills it as
        /// BstrDataInit does and stores it as the holder's only field. The finally block deletes
        /// the block only if construction threw before the flag was set. A null allocation is
        /// stored and then reported through _com_issue_error.
        /// </summary>
        internal static unsafe _bstr_t* BstrInit(_bstr_t* e,char* bstr,[MarshalAs(UnmanagedType.U1)] bool fCopy)
        {
            _bstr_t.Data_t* block = (_bstr_t.Data_t*)@new(12u);
            bool constructed = false;
            _bstr_t.Data_t* data;
            try
            {
                if (block != null)
                {
                    *(int*)((byte*)block + 4) = 0;
                    *(int*)((byte*)block + 8) = 1;
                    if (fCopy && bstr != null)
                    {
                        char* copy = SysAllocStringByteLen((sbyte*)bstr, SysStringByteLen(bstr));
                        *(int*)block = (int)copy;
                        if (copy == null)
                        {
                            _com_issue_error(-2147024882);
                        }
                    }
                    else
                    {
                        *(int*)block = (int)bstr;
                    }
                    data = block;
                    constructed = true;
                }
                else
                {
                    data = null;
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)block);
                }
            }
            *(int*)e = (int)data;
            if (data == null)
            {
                _com_issue_error(-2147024882);
            }
            return e;
        }

        /// <summary>
        /// Assignment leaves e unchanged and returns it; other is never read.
        /// </summary>
        [SpecialName]
        internal static unsafe std._Container_base_aux* ContainerBaseAuxAssign(std._Container_base_aux* e,std._Container_base_aux* other)
        {
            return e;
        }

        /// <summary>
        /// Passes the member at offset 12 of the exception object to gpe and returns what gpe
        /// returns.
        /// </summary>
        internal static unsafe sbyte* LogicErrorWhat(std.logic_error* e)
        {
            return gpe((std.li*)((byte*)e + 12));
        }

        /// <summary>
        /// Same offset-12 lookup through gpe as LogicErrorWhat.
        /// </summary>
        internal static unsafe sbyte* RuntimeErrorWhat(std.runtime_error* e)
        {
            return gpe((std.li*)((byte*)e + 12));
        }

        /// <summary>
        /// Zeroes all four edges: left at 0, top at 4, right at 8 and bottom at 12.
        /// </summary>
        internal static unsafe WndA_UIPadding* UIPaddingInit(WndA_UIPadding* Padding)
        {
            *(int*)Padding = 0;
            *(int*)((byte*)Padding + 4) = 0;
            *(int*)((byte*)Padding + 8) = 0;
            *(int*)((byte*)Padding + 12) = 0;
            return Padding;
        }

        /// <summary>
        /// Stores the edges in left, top, right, bottom order at offsets 0, 4, 8 and 12.
        /// </summary>
        internal static unsafe WndA_UIPadding* UIPaddingInit(WndA_UIPadding* Padding,Int32 left,Int32 top,Int32 right,Int32 bottom)
        {
            *(int*)Padding = left;
            *(int*)((byte*)Padding + 4) = top;
            *(int*)((byte*)Padding + 8) = right;
            *(int*)((byte*)Padding + 12) = bottom;
            return Padding;
        }

        /// <summary>
        /// Returns right plus left; left 4 and right 6 give 10.
        /// </summary>
        internal static unsafe int UIPaddingHorizontal(WndA_UIPadding* Padding)
        {
            return *(int*)((byte*)Padding + 8) + *(int*)Padding;
        }

        /// <summary>
        /// Returns bottom plus top, read from offsets 12 and 4; top 2 and bottom 3 give 5.
        /// </summary>
        internal static unsafe int UIPaddingVertical(WndA_UIPadding* Padding)
        {
            return *(int*)((byte*)Padding + 12) + *(int*)((byte*)Padding + 4);
        }

        /// <summary>
        /// Runs dse on the window, then deletes its memory only when bit 0 of flags is set. With
        /// flags 0 the block stays allocated and only the dse step runs.
        /// </summary>
        internal static unsafe void* BaseWndDelete(WndA_BaseWnd* e,uint flags)
        {
            dse(e);
            if ((flags & 1u) != 0u)
            {
                delete((void*)e);
            }
            return (void*)e;
        }

        /// <summary>
        /// Copies nothing; returns e.
        /// </summary>
        internal static unsafe WndA_DragFormats* DragFormatsAssign(WndA_DragFormats* e,WndA_DragFormats* other)
        {
            return e;
        }

        /// <summary>
        /// Sets defaults: the ints at offsets 0 and 4 become 1, the bytes at 8 and 9 become 0 and
        /// the int at 12 becomes 0. Offsets 10 and 11 are not written.
        /// </summary>
        internal static unsafe WndA_CustomLayoutDialogState* CustomLayoutDialogStateInit(WndA_CustomLayoutDialogState* e)
        {
            *(int*)e = 1;
            *(int*)((byte*)e + 4) = 1;
            *(sbyte*)((byte*)e + 8) = 0;
            *(sbyte*)((byte*)e + 9) = 0;
            *(int*)((byte*)e + 12) = 0;
            return e;
        }

        /// <summary>
        /// Same flag-controlled pattern as BaseWndDelete, with fjt as the teardown step.
        /// </summary>
        internal static unsafe void* ContainerWndDelete(WndA_ContainerWnd* e,uint flags)
        {
            fjt(e);
            if ((flags & 1u) != 0u)
            {
                delete((void*)e);
            }
            return (void*)e;
        }

        /// <summary>
        /// Same flag-controlled pattern, with fxi as the teardown step.
        /// </summary>
        internal static unsafe void* ImageWndDelete(WndA_ImageWnd* e,uint flags)
        {
            fxi(e);
            if ((flags & 1u) != 0u)
            {
                delete((void*)e);
            }
            return (void*)e;
        }

        /// <summary>
        /// Empty vector: length 0 at offset 0 and a null data pointer at offset 4.
        /// </summary>
        internal static unsafe RWSlistCollectablesPRWGVector* SlistVectorInit(RWSlistCollectablesPRWGVector* v)
        {
            *(int*)v = 0;
            *(int*)((byte*)v + 4) = 0;
            return v;
        }

        /// <summary>
        /// Stores the length, then requests newSize × 4 bytes from gnn. Sizes above 1073741823
        /// would wrap the shift (1073741824 &lt;&lt; 2 is 0), so they request uint.MaxValue bytes
        /// instead. A size of 0 stores a null data pointer without calling gnn.
        /// </summary>
        internal static unsafe RWSlistCollectablesPRWGVector* SlistVectorInit(RWSlistCollectablesPRWGVector* v,uint newSize)
        {
            *(int*)v = (int)newSize;
            RWSlistCollectables** ptr;
            if (0u == newSize)
            {
                ptr = null;
            }
            else
            {
                uint num;
                if (newSize <= 1073741823u)
                {
                    num = newSize << 2;
                }
                else
                {
                    num = uint.MaxValue;
                }
                ptr = (RWSlistCollectables**)gnn(num);
            }
            *(int*)((byte*)v + 4) = (int)ptr;
            return v;
        }

        /// <summary>
        /// Releases the data array through gnl unless it is null; the length at offset 0 is not
        /// changed.
        /// </summary>
        internal static unsafe void SlistVectorDestroy(RWSlistCollectablesPRWGVector* v)
        {
            uint num = (uint)(*(int*)((byte*)v + 4));
            if (num != 0u)
            {
                gnl((void*)num);
            }
        }

        /// <summary>
        /// Unchecked element address: data pointer plus 4 × i, with no comparison against the
        /// length.
        /// </summary>
        internal static unsafe RWSlistCollectables** SlistVectorItem(RWSlistCollectablesPRWGVector* v,uint i)
        {
            return (RWSlistCollectables**)((int)(i * 4u) + *(int*)((byte*)v + 4));
        }

        /// <summary>
        /// Calls gqx with the vector and index before computing the same address as
        /// SlistVectorItem.
        /// </summary>
        internal static unsafe RWSlistCollectables** SlistVectorCheckedItem(RWSlistCollectablesPRWGVector* v,uint i)
        {
            gqx(v, i);
            return (RWSlistCollectables**)((int)(i * 4u) + *(int*)((byte*)v + 4));
        }

        internal static unsafe RWSlistCollectables** SlistVectorData(RWSlistCollectablesPRWGVector* v)
        {
            return (RWSlistCollectables**)(*(int*)((byte*)v + 4));
        }

        internal static unsafe uint SlistVectorLength(RWSlistCollectablesPRWGVector* v)
        {
            return (uint)(*(int*)v);
        }

        /// <summary>
        /// Passes the new length to gqw; this wrapper adds nothing else.
        /// </summary>
        internal static unsafe void SlistVectorReshape(RWSlistCollectablesPRWGVector* v,uint N)
        {
            gqw(v, N);
        }

        internal static unsafe void SlistVectorWrapperDestroy(my* v)
        {
            eek((qo*)v);
        }

        internal static unsafe void LayoutPresetVectorDestroy(mz* v)
        {
            eeq((qs*)v);
        }

        internal static unsafe void LayoutPresetListDestroy(na* v)
        {
            eeu((qu*)v);
        }

        /// <summary>
        /// Zeroes the single int at offset 0.
        /// </summary>
        internal static unsafe ATL.gk* PolicyInit(ATL.gk* p)
        {
            *(int*)p = 0;
            return p;
        }

        /// <summary>
        /// Deletes the critical section 4 bytes into the object only when the byte 24 bytes past
        /// the section's start is nonzero. That byte is cleared first, so a later call on the same
        /// object skips DeleteCriticalSection.
        /// </summary>
        internal static unsafe void AlgJunkForVC7LinkingDestroy(AlgJunkForVC7Linking* e)
        {
            ATL.CComAutoDeleteCriticalSection* section = (ATL.CComAutoDeleteCriticalSection*)((byte*)e + 4);
            ATL.CComAutoDeleteCriticalSection* initializedFlag = (ATL.CComAutoDeleteCriticalSection*)((byte*)section + 24);
            if (*(byte*)initializedFlag != 0)
            {
                *(sbyte*)initializedFlag = 0;
                DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
            }
        }

        /// <summary>
        /// Same once-only teardown as AlgJunkForVC7LinkingDestroy.
        /// </summary>
        internal static unsafe void AlgJunkForVC7LinkingRelease(AlgJunkForVC7Linking* e)
        {
            ATL.CComAutoDeleteCriticalSection* section = (ATL.CComAutoDeleteCriticalSection*)((byte*)e + 4);
            ATL.CComAutoDeleteCriticalSection* initializedFlag = (ATL.CComAutoDeleteCriticalSection*)((byte*)section + 24);
            if (*(byte*)initializedFlag != 0)
            {
                *(sbyte*)initializedFlag = 0;
                DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
            }
        }

        /// <summary>
        /// The section is nested two levels down, 4 bytes into the holder at offset 4, which is
        /// offset 8 overall. Its flag byte is 24 bytes beyond that, and the same once-only rule
        /// applies.
        /// </summary>
        internal static unsafe void ModuleLockDestroy(nc* e)
        {
            ATL.en* holder = (ATL.en*)((byte*)e + 4);
            ATL.CComAutoDeleteCriticalSection* section = (ATL.CComAutoDeleteCriticalSection*)((byte*)holder + 4);
            ATL.CComAutoDeleteCriticalSection* initializedFlag = (ATL.CComAutoDeleteCriticalSection*)((byte*)section + 24);
            if (*(byte*)initializedFlag != 0)
            {
                *(sbyte*)initializedFlag = 0;
                DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
            }
        }

        internal static unsafe void PolicyInstanceDestroy(nb* e)
        {
        }

        /// <summary>
        /// Same two-level layout and once-only teardown as ModuleLockDestroy.
        /// </summary>
        internal static unsafe void AlgJunkForVC7LinkingAlgDestroy(AlgJunkForVC7LinkingAlg* e)
        {
            ATL.en* holder = (ATL.en*)((byte*)e + 4);
            ATL.CComAutoDeleteCriticalSection* section = (ATL.CComAutoDeleteCriticalSection*)((byte*)holder + 4);
            ATL.CComAutoDeleteCriticalSection* initializedFlag = (ATL.CComAutoDeleteCriticalSection*)((byte*)section + 24);
            if (*(byte*)initializedFlag != 0)
            {
                *(sbyte*)initializedFlag = 0;
                DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
            }
        }

        /// <summary>
        /// Identical to AlgJunkForVC7LinkingAlgDestroy.
        /// </summary>
        internal static unsafe void AlgJunkForVC7LinkingAlgRelease(AlgJunkForVC7LinkingAlg* e)
        {
            ATL.en* holder = (ATL.en*)((byte*)e + 4);
            ATL.CComAutoDeleteCriticalSection* section = (ATL.CComAutoDeleteCriticalSection*)((byte*)holder + 4);
            ATL.CComAutoDeleteCriticalSection* initializedFlag = (ATL.CComAutoDeleteCriticalSection*)((byte*)section + 24);
            if (*(byte*)initializedFlag != 0)
            {
                *(sbyte*)initializedFlag = 0;
                DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
            }
        }

        internal static unsafe void BaseWndNoop(WndA_BaseWnd* e)
        {
        }

        /// <summary>
        /// Builds a Ref_HWND from the handle at offset 156, removes it from the global
        /// WndCollection and then zeroes the field, so later BaseWndPostMessage calls target a null
        /// handle.
        /// </summary>
        internal static unsafe void BaseWndRemoveFromCollection(WndA_BaseWnd* e)
        {
            Ref_HWND refer = new Ref_HWND();
            refer.m_hwnd = (HWND__*)(*(int*)((byte*)e + 156));
            WndCollection.gWndCollection.Remove(refer);
            *(int*)((byte*)e + 156) = 0;
        }

        /// <summary>
        /// Frees the GCHandle whose value sits in the block's single int and zeroes that int, which
        /// lets the delegate it kept reachable be collected. The 4-byte block is then deleted only
        /// when bit 0 of flags is set.
        /// </summary>
        internal static unsafe void* BarClickRootDelete(nd* e,uint flags)
        {
            GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)e);
            gCHandle.Free();
            *(int*)e = 0;
            if ((flags & 1u) != 0u)
            {
                delete((void*)e);
            }
            return (void*)e;
        }

        /// <summary>
        /// Same handle release and flag-controlled delete as BarClickRootDelete, for the
        /// popup-create root.
        /// </summary>
        internal static unsafe void* PopupCreateRootDelete(ne* e,uint flags)
        {
            GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)e);
            gCHandle.Free();
            *(int*)e = 0;
            if ((flags & 1u) != 0u)
            {
                delete((void*)e);
            }
            return (void*)e;
        }

        /// <summary>
        /// Same handle release and flag-controlled delete, for the popup-closed root.
        /// </summary>
        internal static unsafe void* PopupClosedRootDelete(nf* e,uint flags)
        {
            GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)e);
            gCHandle.Free();
            *(int*)e = 0;
            if ((flags & 1u) != 0u)
            {
                delete((void*)e);
            }
            return (void*)e;
        }

        /// <summary>
        /// Same handle release and flag-controlled delete, for the right-click root.
        /// </summary>
        internal static unsafe void* RightClickRootDelete(ng* e,uint flags)
        {
            GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)e);
            gCHandle.Free();
            *(int*)e = 0;
            if ((flags & 1u) != 0u)
            {
                delete((void*)e);
            }
            return (void*)e;
        }

        /// <summary>
        /// Same handle release and flag-controlled delete, for the tab drag-and-drop root.
        /// </summary>
        internal static unsafe void* TabDragAndDropRootDelete(nh* e,uint flags)
        {
            GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)e);
            gCHandle.Free();
            *(int*)e = 0;
            if ((flags & 1u) != 0u)
            {
                delete((void*)e);
            }
            return (void*)e;
        }

        /// <summary>
        /// Creates one BaseWndEventHandle for this window and subscribes its methods to the
        /// WinForms control found for the owner at offset 4. Frame, ribbon and layout-preset events
        /// are added depending on the owner's runtime type. No event is unsubscribed here, and the
        /// handler object stays reachable through the subscribed delegates.
        /// </summary>
        internal static unsafe void BaseWndRegisterEvents(WndA_BaseWnd* e)
        {
            BaseWndEventHandle baseWndEventHandle = new BaseWndEventHandle(e);
            pk* owner = (pk*)(*(int*)((byte*)e + 4));
            Control control = WNDA.WndA_Utils.GetControl((Wnd_BaseWnd)eae(owner));
            control.MouseCaptureChanged += baseWndEventHandle.OnMouseCaptureChanged;
            control.MouseDoubleClick += baseWndEventHandle.OnMouseDoubleClick;
            control.MouseDown += baseWndEventHandle.OnMouseDown;
            control.MouseUp += baseWndEventHandle.OnMouseUp;
            control.MouseMove += baseWndEventHandle.OnMouseMove;
            KeyEventHandler onKeyDown = baseWndEventHandle.OnKeyDown;
            KeyEventHandler onKeyUp = baseWndEventHandle.OnKeyUp;
            new Wnd_KeyEventsRegister(onKeyDown, onKeyUp).RegisterKeyEvents(control);
            // Closing, resize and sizing events are attached only when the owner is a
            // Wnd_PanelFrameWnd whose Parent is a Form; otherwise none of the three is subscribed.
            if (typeof(Wnd_PanelFrameWnd).IsInstanceOfType(eae(owner)))
            {
                Wnd_PanelFrameWnd wnd_PanelFrameWnd = (Wnd_PanelFrameWnd)(object)eae(owner);
                if (typeof(Form).IsInstanceOfType(((Control)wnd_PanelFrameWnd).Parent))
                {
                    ((Form)((Control)wnd_PanelFrameWnd).Parent).FormClosing += baseWndEventHandle.OnClosing;
                    ((Control)wnd_PanelFrameWnd).Resize += baseWndEventHandle.OnResize;
                    wnd_PanelFrameWnd.WindowSizing += baseWndEventHandle.OnSizing;
                }
            }
            control.GotFocus += baseWndEventHandle.OnGotFocus;
            control.LostFocus += baseWndEventHandle.OnLostFocus;
            control.Paint += baseWndEventHandle.OnPaint;
            // WndMessage is taken from Wnd_BaseWndImpl when the owner is a content or
            // implementation window, and from Wnd_MDIFrameWnd otherwise; both casts apply to the
            // control, not to the owner.
            if (typeof(Wnd_BaseContentWnd).IsInstanceOfType(eae(owner)) || typeof(Wnd_BaseWndImpl).IsInstanceOfType(eae(owner)))
            {
                ((Wnd_BaseWndImpl)(object)control).WndMessage += baseWndEventHandle.OnMessage;
            }
            else
            {
                ((Wnd_MDIFrameWnd)(object)control).WndMessage += baseWndEventHandle.OnMessage;
            }
            // For panel windows, five 4-byte root blocks are created and their addresses stored at
            // offsets 172, 176, 180, 184 and 188. Each holds a GCHandle that keeps a handler
            // delegate reachable. The first three are filled here with GCHandle.Alloc(null) and
            // then given a Target; the last two are built by eas and eaw and bound by eau and eay.
            if (typeof(Wnd_PanelWnd).IsInstanceOfType(eae(owner)))
            {
                Wnd_PanelWnd wnd_PanelWnd = (Wnd_PanelWnd)(object)eae(owner);
                nd* clickBlock = (nd*)@new(4u);
                bool clickConstructed = false;
                nd* clickRoot;
                // The constructed flag is set on both branches, so the finally block deletes the
                // block only when an exception escapes before that point.
                try
                {
                    if (clickBlock != null)
                    {
                        *(int*)clickBlock = ((IntPtr)GCHandle.Alloc(null)).ToInt32();
                        clickRoot = clickBlock;
                        clickConstructed = true;
                    }
                    else
                    {
                        clickRoot = null;
                        clickConstructed = true;
                    }
                }
                finally
                {
                    if (!clickConstructed)
                    {
                        delete((void*)clickBlock);
                    }
                }
                *(int*)((byte*)e + 172) = (int)clickRoot;
                BarClickHandler onClick = baseWndEventHandle.OnClick;
                // Reads the handle back through the pointer just stored at offset 172 and points
                // it at OnClick; the handle value stays the same and only its target changes.
                GCHandle clickHandle = (GCHandle)new IntPtr(*(int*)(*(int*)((byte*)e + 172)));
                clickHandle.Target = onClick;
                ne* popupCreateBlock = (ne*)@new(4u);
                bool popupCreateConstructed = false;
                ne* popupCreateRoot;
                try
                {
                    if (popupCreateBlock != null)
                    {
                        *(int*)popupCreateBlock = ((IntPtr)GCHandle.Alloc(null)).ToInt32();
                        popupCreateRoot = popupCreateBlock;
                        popupCreateConstructed = true;
                    }
                    else
                    {
                        popupCreateRoot = null;
                        popupCreateConstructed = true;
                    }
                }
                finally
                {
                    if (!popupCreateConstructed)
                    {
                        delete((void*)popupCreateBlock);
                    }
                }
                *(int*)((byte*)e + 176) = (int)popupCreateRoot;
                PopupMenuCreateHandler onPopupOpened = baseWndEventHandle.OnPopupOpened;
                // Same read-back through offset 176, this time targeting OnPopupOpened.
                GCHandle popupCreateHandle = (GCHandle)new IntPtr(*(int*)(*(int*)((byte*)e + 176)));
                popupCreateHandle.Target = onPopupOpened;
                nf* popupClosedBlock = (nf*)@new(4u);
                bool popupClosedConstructed = false;
                nf* popupClosedRoot;
                try
                {
                    if (popupClosedBlock != null)
                    {
                        *(int*)popupClosedBlock = ((IntPtr)GCHandle.Alloc(null)).ToInt32();
                        popupClosedRoot = popupClosedBlock;
                        popupClosedConstructed = true;
                    }
                    else
                    {
                        popupClosedRoot = null;
                        popupClosedConstructed = true;
                    }
                }
                finally
                {
                    if (!popupClosedConstructed)
                    {
                        delete((void*)popupClosedBlock);
                    }
                }
                *(int*)((byte*)e + 180) = (int)popupClosedRoot;
                PopupClosedHandler onPopupClosed = baseWndEventHandle.OnPopupClosed;
                // Same read-back through offset 180, targeting OnPopupClosed.
                GCHandle popupClosedHandle = (GCHandle)new IntPtr(*(int*)(*(int*)((byte*)e + 180)));
                popupClosedHandle.Target = onPopupClosed;
                ng* rightClickBlock = (ng*)@new(4u);
                bool rightClickConstructed = false;
                ng* rightClickRoot;
                try
                {
                    if (rightClickBlock != null)
                    {
                        rightClickRoot = eas(rightClickBlock);
                        rightClickConstructed = true;
                    }
                    else
                    {
                        rightClickRoot = null;
                        rightClickConstructed = true;
                    }
                }
                finally
                {
                    if (!rightClickConstructed)
                    {
                        delete((void*)rightClickBlock);
                    }
                }
                *(int*)((byte*)e + 184) = (int)rightClickRoot;
                eau((ng*)(*(int*)((byte*)e + 184)), new RightClickHandler(baseWndEventHandle.OnRightClick));
                nh* tabDragAndDropBlock = (nh*)@new(4u);
                bool tabDragAndDropConstructed = false;
                nh* tabDragAndDropRoot;
                try
                {
                    if (tabDragAndDropBlock != null)
                    {
                        tabDragAndDropRoot = eaw(tabDragAndDropBlock);
                        tabDragAndDropConstructed = true;
                    }
                    else
                    {
                        tabDragAndDropRoot = null;
                        tabDragAndDropConstructed = true;
                    }
                }
                finally
                {
                    if (!tabDragAndDropConstructed)
                    {
                        delete((void*)tabDragAndDropBlock);
                    }
                }
                *(int*)((byte*)e + 188) = (int)tabDragAndDropRoot;
                eay((nh*)(*(int*)((byte*)e + 188)), new MyTabDragAndDropHandler(baseWndEventHandle.OnMyTabDragAndDrop));
                // Ribbon events are attached only when the panel has a Ribbon; their delegates
                // come from the stored roots via eaj, ean, ear, eav and eaz.
                if ((object)wnd_PanelWnd.Ribbon != null)
                {
                    wnd_PanelWnd.Ribbon.ElementsContainer.Click += eaj((nd*)(*(int*)((byte*)e + 172)));
                    wnd_PanelWnd.Ribbon.ElementsContainer.PopupCreate += ean((ne*)(*(int*)((byte*)e + 176)));
                    wnd_PanelWnd.Ribbon.ElementsContainer.PopupClosed += ear((nf*)(*(int*)((byte*)e + 180)));
                    // Wnd_FPPanelWnd panels skip the ribbon RightClick subscription, but their
                    // other four ribbon events are still attached.
                    if (!typeof(Wnd_FPPanelWnd).IsInstanceOfType(eae(owner)))
                    {
                        wnd_PanelWnd.Ribbon.ElementsContainer.RightClick += eav((ng*)(*(int*)((byte*)e + 184)));
                    }
                    wnd_PanelWnd.Ribbon.ElementsContainer.MyTabDragAndDropEvent += eaz((nh*)(*(int*)((byte*)e + 188)));
                }
            }
            // Both layout presets forward Click to the same OnClick method, through fresh
            // delegates rather than the rooted one at offset 172.
            if (typeof(Wnd_FPPanelWnd).IsInstanceOfType(eae(owner)))
            {
                Wnd_FPPanelWnd wnd_FPPanelWnd = (Wnd_FPPanelWnd)(object)eae(owner);
                ((WND_UserControl)wnd_FPPanelWnd.LeftLayoutPreset).ElementsContainer.Click += new BarClickHandler(baseWndEventHandle.OnClick);
                ((WND_UserControl)wnd_FPPanelWnd.RightLayoutPreset).ElementsContainer.Click += new BarClickHandler(baseWndEventHandle.OnClick);
            }
            // MouseActivate is subscribed on the owner itself, not on the control, and only for
            // frame windows.
            if (typeof(Wnd_PanelFrameWnd).IsInstanceOfType(eae(owner)))
            {
                ((Wnd_PanelFrameWnd)(object)eae(owner)).MouseActivate += new MouseActivateHandler(baseWndEventHandle.OnMouseActivate);
            }
        }

        /// <summary>
        /// Allocates a 1192-byte block and constructs it with dpw. The block is deleted only if dpw
        /// throws, and a failed allocation returns null without calling dpw.
        /// </summary>
        internal static unsafe WndA_BaseWnd* NewBaseWnd(WndA_BaseWnd* e)
        {
            WndA_BaseWnd* ptr = (WndA_BaseWnd*)@new(1192u);
            bool b = false;
            WndA_BaseWnd* result;
            try
            {
                if (ptr != null)
                {
                    result = dpw(ptr);
                    b = true;
                }
                else
                {
                    result = null;
                    b = true;
                }
            }
            finally
            {
                if (!b)
                {
                    delete((void*)ptr);
                }
            }
            return result;
        }

        /// <summary>
        /// The producer pointer is the int at offset 8.
        /// </summary>
        internal static unsafe ACMD_IProducer* BaseWndGetProducer(WndA_BaseWnd* e)
        {
            return (ACMD_IProducer*)(*(int*)((byte*)e + 8));
        }

        internal static unsafe void BaseWndNotifySender(WndA_BaseWnd* e,HWND__* senderHwnd)
        {
        }

        /// <summary>
        /// Posts through PostMessageW to the handle at offset 156 and returns its
        /// nonzero-on-success result. wParam is reinterpreted as unsigned, so -1 arrives as
        /// 4294967295.
        /// </summary>
        internal static unsafe int BaseWndPostMessage(WndA_BaseWnd* e,uint message,int wParam,int lParam)
        {
            return PostMessageW((HWND__*)(*(int*)((byte*)e + 156)), message, (uint)wParam, lParam);
        }

        /// <summary>
        /// The window id is kept at offset 152; BaseWndSetId writes the same field.
        /// </summary>
        internal static unsafe int BaseWndGetId(WndA_BaseWnd* e)
        {
            return *(int*)((byte*)e + 152);
        }

        internal static unsafe void BaseWndSetId(WndA_BaseWnd* e,int id)
        {
            *(int*)((byte*)e + 152) = id;
        }

        /// <summary>
        /// The draw flag at offset 164 is always written, but the colour at offset 168 only when
        /// draw is true, so switching drawing off keeps the last colour for a later call.
        /// </summary>
        internal static unsafe void BaseWndSetDrawColor(WndA_BaseWnd* e,[MarshalAs(UnmanagedType.U1)] bool draw,uint color)
        {
            *(bool*)((byte*)e + 164) = draw;
            if (draw)
            {
                *(int*)((byte*)e + 168) = (int)color;
            }
        }
    }
}
