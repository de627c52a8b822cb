/*
 * Declares the native entry points and the address-fixed static state used by the rest of WndA.
 * The imports cover Win32 registry, module, resource, clipboard, window, cursor and
 * synchronization calls, the C runtime allocator, string and exit helpers, OLE automation strings
 * and variants, COM memory and object creation, and exported C++ members of command, string,
 * stream and date classes in other native libraries. Each DllImport asks the marshaler to save the
 * thread's last error after the call, and each extern skips the per-call unmanaged-code permission
 * walk. The file holds declarations only, so correctness rests on callers keeping each native
 * function's pairing rules, such as freeing with the matching allocator and closing whatever they
 * open.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace WndA
{
    internal partial class Module1
    {
        /// <summary>
        /// FixedAddressValueType keeps this static at one address for the life of the application
        /// domain, so a pointer taken to it stays valid across garbage collections and can be
        /// handed to native code that writes through it.
        /// </summary>
        [FixedAddressValueType]
        internal static int cxl;

        [FixedAddressValueType]
        internal static b.Progress.State cxo;

        /// <summary>
        /// A C# bool field takes one byte in memory, so native code reading or writing it through
        /// its fixed address must treat it as a single byte, not as a four-byte Win32 BOOL.
        /// </summary>
        [FixedAddressValueType]
        internal static bool cxq;

        [FixedAddressValueType]
        internal static b.Progress.State cxt;

        [FixedAddressValueType]
        internal static int cxv;

        [FixedAddressValueType]
        internal static b.Progress.State cxy;

        [FixedAddressValueType]
        internal static b.Progress.State cyb;

        /// <summary>
        /// Unsigned 32-bit, so incrementing past 4294967295 wraps to 0; any code that grows a table
        /// sized by this count has to test the bound before adding an entry.
        /// </summary>
        [FixedAddressValueType]
        internal static uint __exit_list_size_app_domain;

        /// <summary>
        /// A pointer to unmanaged parameterless function pointers, so it can address the first slot
        /// of an array of callbacks; each slot is invoked directly with no managed marshaling, and
        /// a slot must hold a real function address before it is called.
        /// </summary>
        [FixedAddressValueType]
        internal static unsafe delegate*<void>* __onexitbegin_app_domain;

        /// <summary>
        /// Same type as the field above; if the two delimit a half-open range, the number of slots
        /// is end minus begin, so begin at slot 0 and end at slot 3 means three entries, and equal
        /// pointers mean an empty range.
        /// </summary>
        [FixedAddressValueType]
        internal static unsafe delegate*<void>* __onexitend_app_domain;

        /// <summary>
        /// An untyped native pointer at a fixed address; it carries no size or ownership, so
        /// whoever stores into it must also decide who frees the memory it refers to and when.
        /// </summary>
        [FixedAddressValueType]
        internal static unsafe void* cyv;

        [FixedAddressValueType]
        internal static int cyw;

        [DllImport("msvcp140.dll", EntryPoint = "?clone@?$_iosb@H@std@@MEBAPEAV123@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe ATL.bu* gnk(ATL.bu* p0);

        /// <summary>
        /// Frees a local memory handle, including buffers that some Win32 functions allocate for
        /// the caller. It returns null on success and the same handle on failure, so success is
        /// tested by comparing with null; a null argument is ignored and returns null.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "LocalFree", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void* LocalFree(void* p0);

        /// <summary>
        /// p0 is an open key with set-value access, p1 the value name (null or empty selects the
        /// key's default value), p2 is reserved and must be 0, p3 the value type, and p4 and p5 the
        /// data and its size in bytes. A wide string's size counts its terminator: "abc" takes (3 +
        /// 1) * 2 = 8 bytes. The return value is the Win32 error code itself, 0 on success, rather
        /// than something to read from the last error.
        /// </summary>
        [DllImport("AdvApi32.dll", EntryPoint = "RegSetValueExW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int RegSetValueExW(HKEY__* p0, char* p1, uint p2, uint p3, byte* p4, uint p5);

        /// <summary>
        /// Each handle that RegOpenKeyExW or RegCreateKeyExW returns needs exactly one close; a
        /// handle used after this call, or closed a second time, is stale. Returns 0 on success.
        /// </summary>
        [DllImport("AdvApi32.dll", EntryPoint = "RegCloseKey", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int RegCloseKey(HKEY__* p0);

        /// <summary>
        /// Returns the number of bytes a caller must reserve for the per-handler exception record
        /// that __CxxRegisterExceptionObject fills in, so the buffer size is never hard-coded.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "__CxxQueryExceptionSize", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern int __CxxQueryExceptionSize();

        /// <summary>
        /// Given exception pointers, returns nonzero when the exception being dispatched is a
        /// rethrow of the one already being handled; that result is what decides the flag later
        /// passed to __CxxUnregisterExceptionObject.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "__CxxDetectRethrow", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int __CxxDetectRethrow(void* p0);

        /// <summary>
        /// Throws an MFC invalid-argument exception and does not return, so any statement after the
        /// call never runs; anything the caller holds must be released before the call or by an
        /// enclosing handler.
        /// </summary>
        [DllImport("mfc140.dll", EntryPoint = "?AfxThrowInvalidArgException@@YAXXZ", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern void AfxThrowInvalidArgException();

        /// <summary>
        /// Releases what InitializeCriticalSection set up. No thread may own or wait on the section
        /// at this point, and the structure must be initialized again before any later
        /// EnterCriticalSection.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "DeleteCriticalSection", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

        /// <summary>
        /// Lists subkeys by index: start p1 at 0 and increase it until the result is 259
        /// (ERROR_NO_MORE_ITEMS). p3 is in and out: on entry the capacity of p2 in characters
        /// including the terminator, on return the name length without it, so it has to be reset
        /// before every call. A name that does not fit returns 234 (ERROR_MORE_DATA). Deleting
        /// subkeys while counting upward shifts the indexes and skips entries.
        /// </summary>
        [DllImport("AdvApi32.dll", EntryPoint = "RegEnumKeyExW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int RegEnumKeyExW(HKEY__* p0, uint p1, char* p2, uint* p3, uint* p4, char* p5, uint* p6, _FILETIME* p7);

        /// <summary>
        /// Returns a pointer to the next character position, stepping over combining sequences
        /// rather than single UTF-16 units; at the terminator it returns the same pointer, so a
        /// loop that advances until it sees the null ends without running past the string.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "CharNextW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe char* CharNextW(char* p0);

        /// <summary>
        /// Case-insensitive, locale-aware comparison: negative when p0 sorts before p1, zero when
        /// equal, positive when after. Only the sign carries meaning, so results should not be
        /// compared with -1 or 1.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "lstrcmpiW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int lstrcmpiW(char* p0, char* p1);

        /// <summary>
        /// Frees a BSTR from the SysAlloc family; null is accepted and does nothing. The pointer is
        /// the first character with a length prefix stored 4 bytes before it, so an ordinary
        /// character buffer must never be passed here.
        /// </summary>
        [DllImport("OleAut32.dll", EntryPoint = "SysFreeString", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void SysFreeString(char* p0);

        /// <summary>
        /// Allocates p0 bytes from the COM task allocator, the heap COM callers expect to free, so
        /// the block goes back through CoTaskMemFree and not free. Returns null when memory runs
        /// out; a request of 0 bytes still returns a valid pointer.
        /// </summary>
        [DllImport("OLE32.dll", EntryPoint = "CoTaskMemAlloc", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void* CoTaskMemAlloc(uint p0);

        /// <summary>
        /// Returns the byte length held in the BSTR's prefix, without the terminator: a BSTR
        /// holding the two characters "ab" reports 4. A null BSTR yields 0.
        /// </summary>
        [DllImport("OleAut32.dll", EntryPoint = "SysStringByteLen", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe uint SysStringByteLen(char* p0);

        /// <summary>
        /// p0 is a root or already open key, p1 the subkey path, p2 the options (0), p3 the
        /// requested access and p4 receives the opened key. Unlike RegCreateKeyExW it does not
        /// create a missing key; it fails with 2 (ERROR_FILE_NOT_FOUND), and on any failure p4
        /// holds no handle to close.
        /// </summary>
        [DllImport("AdvApi32.dll", EntryPoint = "RegOpenKeyExW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int RegOpenKeyExW(HKEY__* p0, char* p1, uint p2, uint p3, HKEY__** p4);

        /// <summary>
        /// Throws an MFC OLE exception that carries p0 as its status code; it does not return, so
        /// passing a failed HRESULT here ends the current path.
        /// </summary>
        [DllImport("mfc140.dll", EntryPoint = "AfxThrowOleException", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern void AfxThrowOleException(int p0);

        /// <summary>
        /// Releases memory from CoTaskMemAlloc or CoTaskMemRealloc, including buffers a COM method
        /// hands back to its caller; null is accepted.
        /// </summary>
        [DllImport("OLE32.dll", EntryPoint = "CoTaskMemFree", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void CoTaskMemFree(void* p0);

        /// <summary>
        /// Copies p3 bytes from p2 into p0, whose capacity is p1 bytes. If p3 exceeds p1 the CRT
        /// invalid-parameter handler runs, p0 is zeroed and, if execution continues, ERANGE (34) is
        /// returned: capacity 16 with a count of 20 fails and copies nothing. A null p0, or a null
        /// p2 with a nonzero count, gives EINVAL (22). Returns 0 on success.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "memcpy_s", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int memcpy_s(void* p0, uint p1, void* p2, uint p3);

        /// <summary>
        /// p1 is the locale and p2 the parse flags. Text above uint.MaxValue fails with an overflow
        /// status instead of wrapping around.
        /// </summary>
        [DllImport("OleAut32.dll", EntryPoint = "VarUI4FromStr", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int VarUI4FromStr(char* p0, uint p1, uint p2, uint* p3);

        /// <summary>
        /// Has no DllImport; MethodImplOptions.Unmanaged marks a body implemented as native code in
        /// this image. It throws a C++ _com_error wrapping the HRESULT in p0 and does not return,
        /// so a failed status passed here ends the calling path.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        public static extern void _com_issue_error(int p0);

        /// <summary>
        /// p0 is the buffer given to __CxxRegisterExceptionObject and p1 says whether the handler
        /// rethrew, as reported by __CxxDetectRethrow; on a rethrow the exception object is kept
        /// for the outer handler instead of being destroyed, so a wrong flag either leaks it or
        /// frees it too early.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "__CxxUnregisterExceptionObject", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

        [DllImport("msvcrt.dll", EntryPoint = "delete", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void delete(void* p0);

        /// <summary>
        /// Removes one named value from an open key that has set-value access; returns 2
        /// (ERROR_FILE_NOT_FOUND) when the value is absent, which a caller removing an optional
        /// value can treat as already done.
        /// </summary>
        [DllImport("AdvApi32.dll", EntryPoint = "RegDeleteValueW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int RegDeleteValueW(HKEY__* p0, char* p1);

        /// <summary>
        /// Reads the calling thread's last Win32 error. Because the other imports set SetLastError,
        /// the runtime saves the value after each call for Marshal.GetLastWin32Error, and runtime
        /// work between calls can change the thread's own value, so a reading here is meaningful
        /// only directly after the call that failed.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "GetLastError", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern uint GetLastError();

        /// <summary>
        /// Raises a structured exception with code p0 on the calling thread. p1 = 1
        /// (EXCEPTION_NONCONTINUABLE) turns a handler's attempt to continue into a further
        /// exception; p2 is the number of arguments copied from p3, at most 15
        /// (EXCEPTION_MAXIMUM_PARAMETERS), and p3 may be null when p2 is 0.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "RaiseException", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void RaiseException(uint p0, uint p1, uint p2, uint* p3);

        /// <summary>
        /// Counts UTF-16 units before the terminator, so a surrogate pair counts as 2; a null
        /// pointer gives 0. The byte size of the text with its terminator is (n + 1) * 2, e.g. 5
        /// characters need 12 bytes.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "lstrlenW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int lstrlenW(char* p0);

        /// <summary>
        /// Decides whether a native C++ exception matches a catch clause: p1 describes the caught
        /// type and p3 receives the caught object on a match. The result is a filter value, 1 to
        /// run the handler and 0 to keep searching outer frames.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "__CxxExceptionFilter", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

        /// <summary>
        /// Converts p2 from code page p0 into UTF-16 at p4. With p3 = -1 the input is read to its
        /// terminator and the returned count includes it: "abc" gives 4. With p5 = 0 nothing is
        /// written and the required length in characters comes back, so the order is a sizing call,
        /// an allocation of that many characters, then the real call. A return of 0 is a failure,
        /// with 122 (ERROR_INSUFFICIENT_BUFFER) as the last error when p5 is too small.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "MultiByteToWideChar", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

        /// <summary>
        /// Bound to the same free entry point as the free import below, so it releases blocks from
        /// malloc, gnn or _recalloc alike, and null is ignored.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gnl(void* p0);

        /// <summary>
        /// Resizes block p0 to p1 elements of p2 bytes and zero-fills the added bytes: growing from
        /// 4 to 6 elements of 8 bytes gives a 48-byte block with bytes 32 through 47 cleared. A
        /// null p0 allocates a fresh zeroed block. On failure, including when p1 * p2 overflows, it
        /// returns null and p0 stays valid, so the result should not overwrite the only copy of p0
        /// before it is checked.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "_recalloc", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void* _recalloc(void* p0, uint p1, uint p2);

        /// <summary>
        /// Writes the full path of module p0 (null means the process executable) into p1, whose
        /// capacity is p2 characters. Returns the length without the terminator; when the path does
        /// not fit, the result equals p2, the text is truncated and the last error is 122, so a
        /// result equal to p2 calls for a retry with a larger buffer. Returns 0 on failure.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "GetModuleFileNameW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

        [DllImport("msvcrt.dll", EntryPoint = "strncpy_s", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe char* gxy(char* p0, char* p1);

        [DllImport("mfc140.dll", EntryPoint = "?PostDelete@CException@@UAEXXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gnm(CException* p0);

        /// <summary>
        /// Deletes subkey p1 of p0 only when that subkey has no subkeys of its own, so a tree is
        /// removed deepest first, for example by enumerating with RegEnumKeyExW and deleting
        /// children before their parent.
        /// </summary>
        [DllImport("AdvApi32.dll", EntryPoint = "RegDeleteKeyW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int RegDeleteKeyW(HKEY__* p0, char* p1);

        /// <summary>
        /// Returns the byte size of the resource that FindResourceW found in module p0, or 0 on
        /// failure; data obtained through LoadResource must not be read past this many bytes.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "SizeofResource", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe uint SizeofResource(HINSTANCE__* p0, HRSRC__* p1);

        /// <summary>
        /// Reports counts and maximum lengths for an open key through out pointers, any of which
        /// may be null to skip it. p4 gets the subkey count and p5 the longest subkey name in
        /// characters without its terminator, so a name buffer for RegEnumKeyExW needs p5 + 1
        /// characters: a longest name of 12 needs 13. p7 gets the value count and p9 the largest
        /// value data in bytes.
        /// </summary>
        [DllImport("AdvApi32.dll", EntryPoint = "RegQueryInfoKeyW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int RegQueryInfoKeyW(HKEY__* p0, char* p1, uint* p2, uint* p3, uint* p4, uint* p5,
            uint* p6, uint* p7, uint* p8, uint* p9, uint* p10, _FILETIME* p11);

        /// <summary>
        /// Sets the variant's type to VT_EMPTY without releasing anything it held, so it is meant
        /// for fresh storage only; a variant that already holds a BSTR or an interface would leak
        /// it.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "VariantInit", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void VariantInit(tagVARIANT* p0);

        /// <summary>
        /// Throws the MFC out-of-memory exception and does not return, so code after the call never
        /// runs and no null result needs handling on that path.
        /// </summary>
        [DllImport("mfc140.dll", EntryPoint = "?AfxThrowMemoryException@@YAXXZ", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern void AfxThrowMemoryException();

        /// <summary>
        /// Must run once on the structure before any EnterCriticalSection or LeaveCriticalSection;
        /// running it again on a section that is in use corrupts the section's state.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "InitializeCriticalSection", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

        /// <summary>
        /// Opens subkey p1, or creates it together with any missing keys along its path. p2 is
        /// reserved (0), p3 an optional class string, p4 options, p5 access, p6 optional security
        /// attributes and p7 receives the key. When p8 is not null it receives 1 if the key was
        /// created and 2 if it already existed. The handle in p7 needs RegCloseKey in both cases.
        /// </summary>
        [DllImport("AdvApi32.dll", EntryPoint = "RegCreateKeyExW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int RegCreateKeyExW(HKEY__* p0, char* p1, uint p2, char* p3, uint p4, uint p5, _SECURITY_ATTRIBUTES* p6, HKEY__** p7, uint* p8);

        /// <summary>
        /// Allocates a BSTR of p1 bytes, copies p1 bytes from p0 without any character conversion
        /// and adds a terminator; with a null p0 the contents stay uninitialized. Six bytes give a
        /// BSTR whose SysStringByteLen is 6 and whose character length is 3. Returns null when
        /// memory runs out; the result is freed with SysFreeString.
        /// </summary>
        [DllImport("OleAut32.dll", EntryPoint = "SysAllocStringByteLen", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe char* SysAllocStringByteLen(sbyte* p0, uint p1);

        /// <summary>
        /// p0 receives the exception pointers of the active native exception and p1 a buffer of at
        /// least __CxxQueryExceptionSize() bytes; the same buffer must later go to
        /// __CxxUnregisterExceptionObject so the exception object is released once, at the end of
        /// the handler.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "__CxxRegisterExceptionObject", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

        /// <summary>
        /// Returns the handle of a module already loaded in the process, or of the executable when
        /// p0 is null. It adds no reference, so the handle must not go to FreeLibrary and stays
        /// valid only while the module remains loaded.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "GetModuleHandleW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe HINSTANCE__* GetModuleHandleW(char* p0);

        /// <summary>
        /// Clears destination p0 first, then deep-copies p1 into it: a BSTR is duplicated and an
        /// interface gains a reference. p0 must therefore already be a valid variant, for example
        /// one set up by VariantInit, or the clearing step releases garbage. Returns an HRESULT.
        /// </summary>
        [DllImport("OleAut32.dll", EntryPoint = "VariantCopy", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

        /// <summary>
        /// p0 is a 32-bit unsigned byte count, and a null result means no memory; blocks from here
        /// go back through free or gnl.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "malloc", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void* malloc(uint p0);

        /// <summary>
        /// Releases a block from malloc, gnn or _recalloc, and ignores null. Releasing a block
        /// twice, or one from another allocator such as CoTaskMemAlloc or operator new, corrupts
        /// the heap.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void free(void* p0);

        /// <summary>
        /// Atomically subtracts one from the int at p0 and returns the new value, so when a count
        /// drops from 1 exactly one caller sees 0, which is what lets a shared object be released
        /// once.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "InterlockedDecrement", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int InterlockedDecrement(int* p0);

        /// <summary>
        /// Resizes a task-allocator block to p1 bytes, moving it if needed. A null p0 acts like
        /// CoTaskMemAlloc, and p1 = 0 with a non-null p0 frees the block and returns null. On
        /// failure it returns null and leaves p0 intact.
        /// </summary>
        [DllImport("OLE32.dll", EntryPoint = "CoTaskMemRealloc", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void* CoTaskMemRealloc(void* p0, uint p1);

        /// <summary>
        /// Atomically adds one and returns the new value: two concurrent calls starting from 5 end
        /// at 7, and each caller sees a distinct result, one 6 and the other 7.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "InterlockedIncrement", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int InterlockedIncrement(int* p0);

        /// <summary>
        /// Loads module p0, or adds a reference when it is already loaded; p1 is reserved and must
        /// be null and p2 holds load flags. Each successful call needs one matching FreeLibrary. A
        /// flag such as LOAD_LIBRARY_AS_DATAFILE maps the file for resource access only, and none
        /// of its code may be run.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "LoadLibraryExW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe HINSTANCE__* LoadLibraryExW(char* p0, void* p1, uint p2);

        /// <summary>
        /// Takes the handle that FindResourceW returned for the same module p0 and yields a handle
        /// to the resource data; the data belongs to the module and stays valid until the module is
        /// unloaded, so it is not freed on its own.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "LoadResource", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void* LoadResource(HINSTANCE__* p0, HRSRC__* p1);

        /// <summary>
        /// Drops one reference taken by LoadLibraryExW; the module unloads when the count reaches
        /// zero, and every pointer into it, resource data included, becomes invalid. Nonzero means
        /// success.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "FreeLibrary", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int FreeLibrary(HINSTANCE__* p0);

        /// <summary>
        /// Looks up a resource by name p1 and type p2 in module p0; either may be an integer
        /// identifier carried in the pointer value instead of a string. Returns null when absent.
        /// The lookup chain is FindResourceW, then LoadResource and SizeofResource with the same
        /// module and resource handle.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "FindResourceW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe HRSRC__* FindResourceW(HINSTANCE__* p0, char* p1, char* p2);

        /// <summary>
        /// Bound to the same malloc entry point as malloc above, so its blocks can be released with
        /// free or gnl.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "malloc", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void* gnn(uint p0);

        /// <summary>
        /// Creates an object of class p0 and returns interface p3 through p4; p1 is the aggregating
        /// outer object or null and p2 the context flags. COM must be initialized on the calling
        /// thread. On failure the pointer at p4 is set to null; on success the caller owns one
        /// reference and must release it.
        /// </summary>
        [DllImport("OLE32.dll", EntryPoint = "CoCreateInstance", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int CoCreateInstance(_GUID* p0, IUnknown* p1, uint p2, _GUID* p3, void** p4);

        /// <summary>
        /// Copies at most p3 characters of p2 into p0 and terminates it; p1 is p0's capacity in
        /// characters, not bytes. When the copied text plus terminator exceeds p1, the
        /// invalid-parameter handler runs, p0[0] is set to null and ERANGE (34) is returned if
        /// execution continues: a capacity of 10 holds at most 9 characters.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "wcsncpy_s", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int wcsncpy_s(char* p0, uint p1, char* p2, uint p3);

        /// <summary>
        /// Calls the C++ global operator new; on exhaustion it throws std::bad_alloc instead of
        /// returning null. Memory from here belongs to operator delete and must not go to free or
        /// CoTaskMemFree.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "??2@YAPEAX_K@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void* @new(uint p0);

        /// <summary>
        /// Native body like _com_issue_error; p1 and p2 let it ask the object whether it supports
        /// error information for interface p2 and attach any description found to the thrown
        /// _com_error. It does not return.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        public static extern unsafe void _com_issue_errorex(int p0, IUnknown* p1, _GUID* p2);

        /// <summary>
        /// Assigns the object at p1 into the object at p0 through the exported assignment member
        /// and returns p0; both must point to live, constructed objects.
        /// </summary>
        [DllImport("ParadoxDesktop.dll", EntryPoint = "??4RWStringID@@UEAAAEAU0@AEBU0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe RWStringID* gno(RWStringID* p0, RWStringID* p1);

        /// <summary>
        /// Runs the destructor of the object at p0 in place. The storage itself is not released by
        /// this call, and the object must not be used or destroyed again afterwards.
        /// </summary>
        [DllImport("tunicls.dll", EntryPoint = "??1RWStringID@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gnp(RWStringID* p0);

        /// <summary>
        /// Destructor run in place under the same rule: the storage stays allocated and the object
        /// is dead once this returns.
        /// </summary>
        [DllImport("tunicls.dll", EntryPoint = "??1RWTHRHandle@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gnq(RWTHRHandle* p0);

        /// <summary>
        /// Asks the keyboard command for its command object: p1 names the interface wanted and p2
        /// receives the pointer. The int result is a status, and the pointer written to p2 should
        /// be used only when that status reports success.
        /// </summary>
        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_KeyboardCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gnr(SCMD_KeyboardCmd* p0, _GUID* p1, void** p2);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_MouseButtonCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gns(SCMD_MouseButtonCmd* p0, _GUID* p1, void** p2);

        /// <summary>
        /// The pointer overload writes the button value into the caller's int at p1 and returns a
        /// status; the overload that takes an int by value, declared next, passes a new value in
        /// instead.
        /// </summary>
        [DllImport("WND.dll", EntryPoint = "?button@SCMD_MouseButtonCmd@@UEAAJPEAH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gnt(SCMD_MouseButtonCmd* p0, int* p1);

        [DllImport("WND.dll", EntryPoint = "?button@SCMD_MouseButtonCmd@@UEAAJH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gnu(SCMD_MouseButtonCmd* p0, int p1);

        /// <summary>
        /// Same read-and-write pair for the click count: the pointer form fills the caller's int,
        /// the value form sends one in, and both return a status rather than the count.
        /// </summary>
        [DllImport("WND.dll", EntryPoint = "?clickCount@SCMD_MouseButtonCmd@@UEAAJPEAH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gnv(SCMD_MouseButtonCmd* p0, int* p1);

        [DllImport("WND.dll", EntryPoint = "?clickCount@SCMD_MouseButtonCmd@@UEAAJH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gnw(SCMD_MouseButtonCmd* p0, int p1);

        /// <summary>
        /// location comes as a pointer overload that fills the caller's enum variable and a
        /// by-value overload that passes one in; C# selects between them by whether a pointer or a
        /// value is given.
        /// </summary>
        [DllImport("WND.dll", EntryPoint = "?location@SCMD_MouseButtonCmd@@UEAAJPEAW4__MIDL___MIDL_itf_SCMD_0000_0000_0006@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gnx(SCMD_MouseButtonCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0006* p1);

        [DllImport("WND.dll", EntryPoint = "?location@SCMD_MouseButtonCmd@@UEAAJ__MIDL___MIDL_itf_SCMD_0000_0000_0006@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gny(SCMD_MouseButtonCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0006 p1);

        /// <summary>
        /// state is declared for two distinct enum types, the _0005 one here and the _0004 one
        /// below, each with a pointer and a value form; C# picks the native member from the
        /// argument's type, so the variable's declared enum decides which native state is read or
        /// written.
        /// </summary>
        [DllImport("WND.dll", EntryPoint = "?state@SCMD_MouseButtonCmd@@UEAAJPEAW4__MIDL___MIDL_itf_SCMD_0000_0000_0005@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gnz(SCMD_MouseButtonCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0005* p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_MouseButtonCmd@@UEAAJW4__MIDL___MIDL_itf_SCMD_0000_0000_0005@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int goa(SCMD_MouseButtonCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0005 p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_MouseButtonCmd@@UEAAJPEAW4__MIDL___MIDL_itf_SCMD_0000_0000_0004@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gob(SCMD_MouseButtonCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0004* p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_MouseButtonCmd@@UEAAJW4__MIDL___MIDL_itf_SCMD_0000_0000_0004@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int goc(SCMD_MouseButtonCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0004 p1);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_MouseMoveCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int god(SCMD_MouseMoveCmd* p0, _GUID* p1, void** p2);

        /// <summary>
        /// xPos and yPos each come as a pointer form that reads into the caller's int and a value
        /// form that writes a coordinate; the returned int is a status, not the coordinate.
        /// </summary>
        [DllImport("WND.dll", EntryPoint = "?xPos@SCMD_MouseMoveCmd@@UEAAJPEAH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int goe(SCMD_MouseMoveCmd* p0, int* p1);

        [DllImport("WND.dll", EntryPoint = "?xPos@SCMD_MouseMoveCmd@@UEAAJH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gof(SCMD_MouseMoveCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "?yPos@SCMD_MouseMoveCmd@@UEAAJPEAH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gog(SCMD_MouseMoveCmd* p0, int* p1);

        [DllImport("WND.dll", EntryPoint = "?yPos@SCMD_MouseMoveCmd@@UEAAJH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int goh(SCMD_MouseMoveCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "?location@SCMD_MouseMoveCmd@@UEAAJPEAW4__MIDL___MIDL_itf_SCMD_0000_0000_0006@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int goi(SCMD_MouseMoveCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0006* p1);

        [DllImport("WND.dll", EntryPoint = "?location@SCMD_MouseMoveCmd@@UEAAJ__MIDL___MIDL_itf_SCMD_0000_0000_0006@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int goj(SCMD_MouseMoveCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0006 p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_MouseMoveCmd@@UEAAJPEAW4__MIDL___MIDL_itf_SCMD_0000_0000_0005@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gok(SCMD_MouseMoveCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0005* p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_MouseMoveCmd@@UEAAJW4__MIDL___MIDL_itf_SCMD_0000_0000_0005@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gol(SCMD_MouseMoveCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0005 p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_MouseMoveCmd@@UEAAJPEAW4__MIDL___MIDL_itf_SCMD_0000_0000_0004@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gom(SCMD_MouseMoveCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0004* p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_MouseMoveCmd@@UEAAJW4__MIDL___MIDL_itf_SCMD_0000_0000_0004@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gon(SCMD_MouseMoveCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0004 p1);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_MouseWheelCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int goo(SCMD_MouseWheelCmd* p0, _GUID* p1, void** p2);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_TimerCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gop(SCMD_TimerCmd* p0, _GUID* p1, void** p2);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_WindowCloseCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int goq(SCMD_WindowCloseCmd* p0, _GUID* p1, void** p2);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_WindowFocusCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gor(SCMD_WindowFocusCmd* p0, _GUID* p1, void** p2);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_WindowPaintCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gos(SCMD_WindowPaintCmd* p0, _GUID* p1, void** p2);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_WindowResizeCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int got(SCMD_WindowResizeCmd* p0, _GUID* p1, void** p2);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_WindowSizingCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gou(SCMD_WindowSizingCmd* p0, _GUID* p1, void** p2);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_ApplicationCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gov(SCMD_ApplicationCmd* p0, _GUID* p1, void** p2);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_RenditionCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gow(SCMD_RenditionCmd* p0, _GUID* p1, void** p2);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_UICmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gox(SCMD_UICmd* p0, _GUID* p1, void** p2);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_RibbonMenuCreateCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int goy(SCMD_RibbonMenuCreateCmd* p0, _GUID* p1, void** p2);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_PopupClosedCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int goz(SCMD_PopupClosedCmd* p0, _GUID* p1, void** p2);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_MouseActivateCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gpa(SCMD_MouseActivateCmd* p0, _GUID* p1, void** p2);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_ExternalShortcutCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gpb(SCMD_ExternalShortcutCmd* p0, _GUID* p1, void** p2);

        [DllImport("msvcp140.dll", EntryPoint = "?assign@?$list@PEAUSWND_NotificationMessage@@V?$allocator@PEAUSWND_NotificationMessage@@@std@@@std@@QEAAAEAV12@AEBV12@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe std.li* gpc(std.li* p0, std.li* p1);

        [DllImport("WND.dll", EntryPoint = "?cplusDestroy@SCMD_KeyboardCmd@@UEAAXXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gpd(std.li* p0);

        [DllImport("msvcp140.dll", EntryPoint = "?c_str@?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QEBAPEBDXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe sbyte* gpe(std.li* p0);

        [DllImport("msvcp140.dll", EntryPoint = "?assign@?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QEAAAEAV12@AEBV12@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe std.qb* gpf(std.qb* p0, std.qb* p1);

        /// <summary>
        /// Runs the keyboard command's destructor in place; the memory is not freed here, so its
        /// owner still releases it, and the object must not be destroyed twice.
        /// </summary>
        [DllImport("WND.dll", EntryPoint = "??1SCMD_KeyboardCmd@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gpg(SCMD_KeyboardCmd* p0);

        /// <summary>
        /// The same in-place destructor rule holds for each destructor import from here through
        /// gpq: storage stays with its owner and the object is dead after the call.
        /// </summary>
        [DllImport("WND.dll", EntryPoint = "??1SCMD_MouseButtonCmd@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gph(SCMD_MouseButtonCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??1SCMD_MouseMoveCmd@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gpi(SCMD_MouseMoveCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??1SCMD_MouseWheelCmd@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gpj(SCMD_MouseWheelCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??1SCMD_TimerCmd@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gpk(SCMD_TimerCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??1SCMD_WindowCloseCmd@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gpl(SCMD_WindowCloseCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??1SCMD_WindowFocusCmd@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gpm(SCMD_WindowFocusCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??1SCMD_WindowPaintCmd@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gpn(SCMD_WindowPaintCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??1SCMD_WindowResizeCmd@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gpo(SCMD_WindowResizeCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??1SCMD_WindowSizingCmd@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gpp(SCMD_WindowSizingCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??1SCMD_RenditionCmd@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gpq(SCMD_RenditionCmd* p0);

        [DllImport("??1ThreadLocalDestructor@RWThreadImp@@UEAA@XZ", EntryPoint = "??1ThreadLocalDestructor@RWThreadImp@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gpr(RWThreadImp.ThreadLocalDestructor* p0);

        [DllImport("WND.dll", EntryPoint = "?cplusDeleteBuffer@mw@@QEAA_KXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe uint gps(mw* p0);

        [DllImport("??1SCMD_UICmd@@UEAA@XZ", EntryPoint = "??1SCMD_UICmd@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gpt(SCMD_UICmd* p0);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_UICmd@@UEAAAEAV0@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_UICmd* gpu(SCMD_UICmd* p0);

        [DllImport("WND.dll", EntryPoint = "??1SCMD_ExternalShortcutCmd@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gpv(SCMD_ExternalShortcutCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_ExternalShortcutCmd@@UEAAAEAV0@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_ExternalShortcutCmd* gpw(SCMD_ExternalShortcutCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??1SCMD_MouseActivateCmd@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gpx(SCMD_MouseActivateCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_MouseActivateCmd@@UEAAAEAV0@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_MouseActivateCmd* gpy(SCMD_MouseActivateCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??1SCMD_PopupClosedCmd@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gpz(SCMD_PopupClosedCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_PopupClosedCmd@@UEAAAEAV0@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_PopupClosedCmd* gqa(SCMD_PopupClosedCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??1SCMD_RibbonMenuCreateCmd@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gqb(SCMD_RibbonMenuCreateCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_RibbonMenuCreateCmd@@UEAAAEAV0@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_RibbonMenuCreateCmd* gqc(SCMD_RibbonMenuCreateCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??0SCMD_RenditionCmd@@UEAA@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_RenditionCmd* gqd(SCMD_RenditionCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "??1SCMD_ApplicationCmd@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gqe(SCMD_ApplicationCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??0SCMD_ApplicationCmd@@UEAA@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_ApplicationCmd* gqf(SCMD_ApplicationCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_WindowSizingCmd@@UEAAAEAV0@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_WindowSizingCmd* gqg(SCMD_WindowSizingCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_WindowResizeCmd@@UEAAAEAV0@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_WindowResizeCmd* gqh(SCMD_WindowResizeCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_WindowPaintCmd@@UEAAAEAV0@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_WindowPaintCmd* gqi(SCMD_WindowPaintCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_WindowFocusCmd@@UEAAAEAV0@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_WindowFocusCmd* gqj(SCMD_WindowFocusCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_WindowCloseCmd@@UEAAAEAV0@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_WindowCloseCmd* gqk(SCMD_WindowCloseCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "??0SCMD_TimerCmd@@UEAA@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_TimerCmd* gql(SCMD_TimerCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_MouseWheelCmd@@UEAAAEAV0@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_MouseWheelCmd* gqm(SCMD_MouseWheelCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_MouseMoveCmd@@UEAAAEAV0@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_MouseMoveCmd* gqn(SCMD_MouseMoveCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_MouseButtonCmd@@UEAAAEAV0@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_MouseButtonCmd* gqo(SCMD_MouseButtonCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_KeyboardCmd@@UEAAAEAV0@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_KeyboardCmd* gqp(SCMD_KeyboardCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "?cplusDelete@RWCondition@@QEAAXXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gqq(RWCondition* p0);

        [DllImport("WND.dll", EntryPoint = "?cplusDeleteBuffer@mw@@QEAAXXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gqr(mw* p0);

        [DllImport("WND.dll", EntryPoint = "?SendMessageW@@YAJPEAUHWND__@@IIJ@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int SendMessageW(HWND__* p0, uint p1, uint p2, int p3);

        /// <summary>
        /// Checks the thread's queue without blocking: returns nonzero and fills p0 when a message
        /// in the range p2 to p3 for window p1 is waiting. p4 = 1 (PM_REMOVE) takes it off the
        /// queue while 0 leaves it there; p2 = p3 = 0 accepts every message.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PeekMessageW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int PeekMessageW(tagMSG* p0, HWND__* p1, uint p2, uint p3, uint p4);

        [DllImport("WND.dll", EntryPoint = "??$Equal@PEAD@@YA_NPEBD0@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern unsafe bool gqs(char* p0, char* p1);

        /// <summary>
        /// Ends the session begun by OpenClipboard; until it runs, no other window can open the
        /// clipboard. Any data locked through GlobalLock should be unlocked first, because the
        /// handles belong to the clipboard and are not to be read once it is closed.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "CloseClipboard", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern int CloseClipboard();

        /// <summary>
        /// Decrements the lock count taken by GlobalLock. It returns nonzero while the block is
        /// still locked; 0 means either that the count reached zero, with a last error of 0, or a
        /// failure, and only the last error tells the two apart.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GlobalUnlock", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int GlobalUnlock(void* p0);

        /// <summary>
        /// Turns a global memory handle, such as clipboard data, into a pointer and raises its lock
        /// count; null means failure. Each successful lock needs one GlobalUnlock.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GlobalLock", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void* GlobalLock(void* p0);

        /// <summary>
        /// Returns the handle for format p0, for example 13 (CF_UNICODETEXT), or null when that
        /// format is not on the clipboard. The clipboard must be open, and it owns the handle: read
        /// it through GlobalLock, never free it, and stop using it after CloseClipboard.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetClipboardData", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void* GetClipboardData(uint p0);

        /// <summary>
        /// Must succeed before GetClipboardData; p0 is the window to associate or null for the
        /// current task. It fails while another window holds the clipboard open, and each success
        /// needs one CloseClipboard.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "OpenClipboard", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int OpenClipboard(HWND__* p0);

        [DllImport("WND.dll", EntryPoint = "??1_Init@ios_base@std@@IEAA@_N@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern void gqu([MarshalAs(UnmanagedType.U1)] bool p0);

        /// <summary>
        /// Fills p0 with the cursor position in screen coordinates, the same space WindowFromPoint
        /// expects; returns nonzero on success.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "GetCursorPos", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int GetCursorPos(tagPOINT* p0);

        /// <summary>
        /// Takes the point by value in screen coordinates and returns the window under it, skipping
        /// hidden and disabled windows, or null when there is none; fed with GetCursorPos it finds
        /// the window under the mouse.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "WindowFromPoint", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe HWND__* WindowFromPoint(tagPOINT p0);

        /// <summary>
        /// Stops the timer identified by the same window and identifier pair it was created with.
        /// Timer messages already posted to the queue are not removed, so a handler can still
        /// receive one after this call.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "KillTimer", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int KillTimer(HWND__* p0, uint p1);

        /// <summary>
        /// Queues the message for the window's thread and returns at once, nonzero on success; the
        /// receiver runs later, so p2 and p3 must not carry pointers to data that will be gone by
        /// then.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PostMessageW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int PostMessageW(HWND__* p0, uint p1, uint p2, int p3);

        /// <summary>
        /// Confines the cursor to the screen rectangle p0, and a null p0 lifts the limit. The limit
        /// applies to the whole system, so it has to be lifted once it is no longer wanted.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ClipCursor", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int ClipCursor(tagRECT* p0);

        /// <summary>
        /// Ends the mouse capture held by a window of this thread so mouse input is routed normally
        /// again; returns nonzero on success.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "ReleaseCapture", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern int ReleaseCapture();

        /// <summary>
        /// Makes p1 the parent of p0 and returns the previous parent, or null on failure; a null p1
        /// makes the desktop window the new parent.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetParent", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe HWND__* SetParent(HWND__* p0, HWND__* p1);

        [DllImport("WND.dll", EntryPoint = "?cplusInitialize@Tmr_LogFile@@QEAAJPEBDHHHH@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gqv(Tmr_LogFile* p0, sbyte* p1, int p2, int p3, int p4, int p5);

        /// <summary>
        /// Returns a pointer into the CRT's copy of the environment, or null when the variable is
        /// not set. The text must not be freed or modified, and a later environment change can
        /// invalidate it, so a value needed later has to be copied.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "getenv", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe sbyte* getenv(sbyte* p0);

        /// <summary>
        /// Identifier of the calling thread; it is unique only while the thread lives and can be
        /// reused after it exits, so it is no lasting key.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "GetCurrentThreadId", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern uint GetCurrentThreadId();

        [DllImport("WND.dll", EntryPoint = "??0?$RWSlistCollectables@PEAVRWGVector@@@@QEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gqw(RWSlistCollectablesPRWGVector* p0, uint p1);

        [DllImport("WND.dll", EntryPoint = "??1?$RWSlistCollectables@PEAVRWGVector@@@@QEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gqx(RWSlistCollectablesPRWGVector* p0, uint p1);

        [DllImport("msvcp140.dll", EntryPoint = "?assign@exception@std@@UEAAAEAV12@AEBV12@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe std.exception* gqy(std.exception* p0, std.exception* p1);

        /// <summary>
        /// Runs the standard exception destructor on p0 in place; the storage itself still belongs
        /// to the caller.
        /// </summary>
        [DllImport("msvcp140.dll", EntryPoint = "??1exception@std@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gqz(std.exception* p0);

        /// <summary>
        /// Runs the base command destructor in place; the storage remains with its owner and the
        /// object is dead afterwards.
        /// </summary>
        [DllImport("WND.dll", EntryPoint = "??1ACMD_BaseCmd@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gra(ACMD_BaseCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??0ACMD_BaseCmd@@IEAA@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe ACMD_BaseCmd* grb(ACMD_BaseCmd* p0);

        /// <summary>
        /// Only the owning thread may call this, once per earlier entry; after the last matching
        /// leave, one waiting thread can enter.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "LeaveCriticalSection", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

        /// <summary>
        /// Blocks until the calling thread owns the section. Ownership is recursive: the same
        /// thread may enter again without blocking, and must leave once per entry, so two enters
        /// need two leaves before another thread gets in.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "EnterCriticalSection", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

        /// <summary>
        /// Copy constructor: p0 must be uninitialized storage large enough for the class and p1 the
        /// source object; returns p0. Constructing into a live object without destroying it first
        /// loses whatever it held.
        /// </summary>
        [DllImport("WND.dll", EntryPoint = "??0ACMD_BaseCmd@@IEAA@AEAV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe ACMD_BaseCmd* grc(ACMD_BaseCmd* p0, ACMD_BaseCmd* p1);

        /// <summary>
        /// Same copy-constructor shape bound to the other constructor export; C# tells it apart
        /// from the single-pointer grb by the number of arguments.
        /// </summary>
        [DllImport("WND.dll", EntryPoint = "??0ACMD_BaseCmd@@IEAA@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe ACMD_BaseCmd* grb(ACMD_BaseCmd* p0, ACMD_BaseCmd* p1);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_SliderCmd@@UEAAAEAV0@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int grd(SCMD_SliderCmd* p0, _GUID* p1, void** p2);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_DragEnterCmd@@UEAAAEAV0@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gre(SCMD_DragEnterCmd* p0, _GUID* p1, void** p2);

        /// <summary>
        /// Drag commands expose activeValue, minValue, location, two state types and active, each
        /// as a pair: the pointer form reads into the caller's variable and the value form writes,
        /// with an int status returned by both.
        /// </summary>
        [DllImport("WND.dll", EntryPoint = "?activeValue@SCMD_DragEnterCmd@@UEAAJPEAH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int grf(SCMD_DragEnterCmd* p0, int* p1);

        [DllImport("WND.dll", EntryPoint = "?activeValue@SCMD_DragEnterCmd@@UEAAJH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int grg(SCMD_DragEnterCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "?minValue@SCMD_DragEnterCmd@@UEAAJPEAH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int grh(SCMD_DragEnterCmd* p0, int* p1);

        [DllImport("WND.dll", EntryPoint = "?minValue@SCMD_DragEnterCmd@@UEAAJH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gri(SCMD_DragEnterCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "?location@SCMD_DragEnterCmd@@UEAAJPEAW4__MIDL___MIDL_itf_SCMD_0000_0000_0006@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int grj(SCMD_DragEnterCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0006* p1);

        [DllImport("WND.dll", EntryPoint = "?location@SCMD_DragEnterCmd@@UEAAJ__MIDL___MIDL_itf_SCMD_0000_0000_0006@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int grk(SCMD_DragEnterCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0006 p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_DragEnterCmd@@UEAAJPEAW4__MIDL___MIDL_itf_SCMD_0000_0000_0005@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int grl(SCMD_DragEnterCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0005* p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_DragEnterCmd@@UEAAJW4__MIDL___MIDL_itf_SCMD_0000_0000_0005@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int grm(SCMD_DragEnterCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0005 p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_DragEnterCmd@@UEAAJPEAW4__MIDL___MIDL_itf_SCMD_0000_0000_0004@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int grn(SCMD_DragEnterCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0004* p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_DragEnterCmd@@UEAAJW4__MIDL___MIDL_itf_SCMD_0000_0000_0004@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gro(SCMD_DragEnterCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0004 p1);

        [DllImport("WND.dll", EntryPoint = "?active@SCMD_DragEnterCmd@@UEAAJPEAH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int grp(SCMD_DragEnterCmd* p0, int* p1);

        [DllImport("WND.dll", EntryPoint = "?active@SCMD_DragEnterCmd@@UEAAJH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int grq(SCMD_DragEnterCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_DragOverCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int grr(SCMD_DragOverCmd* p0, _GUID* p1, void** p2);

        /// <summary>
        /// DragOver carries the same accessor pairs as DragEnter, with the same
        /// read-through-pointer and write-by-value split.
        /// </summary>
        [DllImport("WND.dll", EntryPoint = "?activeValue@SCMD_DragOverCmd@@UEAAJPEAH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int grs(SCMD_DragOverCmd* p0, int* p1);

        [DllImport("WND.dll", EntryPoint = "?activeValue@SCMD_DragOverCmd@@UEAAJH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int grt(SCMD_DragOverCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "?minValue@SCMD_DragOverCmd@@UEAAJPEAH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gru(SCMD_DragOverCmd* p0, int* p1);

        [DllImport("WND.dll", EntryPoint = "?minValue@SCMD_DragOverCmd@@UEAAJH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int grv(SCMD_DragOverCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "?location@SCMD_DragOverCmd@@UEAAJPEAW4__MIDL___MIDL_itf_SCMD_0000_0000_0006@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int grw(SCMD_DragOverCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0006* p1);

        [DllImport("WND.dll", EntryPoint = "?location@SCMD_DragOverCmd@@UEAAJ__MIDL___MIDL_itf_SCMD_0000_0000_0006@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int grx(SCMD_DragOverCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0006 p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_DragOverCmd@@UEAAJPEAW4__MIDL___MIDL_itf_SCMD_0000_0000_0005@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gry(SCMD_DragOverCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0005* p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_DragOverCmd@@UEAAJW4__MIDL___MIDL_itf_SCMD_0000_0000_0005@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int grz(SCMD_DragOverCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0005 p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_DragOverCmd@@UEAAJPEAW4__MIDL___MIDL_itf_SCMD_0000_0000_0004@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gsa(SCMD_DragOverCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0004* p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_DragOverCmd@@UEAAJW4__MIDL___MIDL_itf_SCMD_0000_0000_0004@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gsb(SCMD_DragOverCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0004 p1);

        [DllImport("WND.dll", EntryPoint = "?active@SCMD_DragOverCmd@@UEAAJPEAH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gsc(SCMD_DragOverCmd* p0, int* p1);

        [DllImport("WND.dll", EntryPoint = "?active@SCMD_DragOverCmd@@UEAAJH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gsd(SCMD_DragOverCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_DropCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gse(SCMD_DropCmd* p0, _GUID* p1, void** p2);

        /// <summary>
        /// The drop command repeats those accessor pairs, so a caller's pointer argument must point
        /// to writable storage for the read forms.
        /// </summary>
        [DllImport("WND.dll", EntryPoint = "?activeValue@SCMD_DropCmd@@UEAAJPEAH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gsf(SCMD_DropCmd* p0, int* p1);

        [DllImport("WND.dll", EntryPoint = "?activeValue@SCMD_DropCmd@@UEAAJH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gsg(SCMD_DropCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "?minValue@SCMD_DropCmd@@UEAAJPEAH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gsh(SCMD_DropCmd* p0, int* p1);

        [DllImport("WND.dll", EntryPoint = "?minValue@SCMD_DropCmd@@UEAAJH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gsi(SCMD_DropCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "?location@SCMD_DropCmd@@UEAAJPEAW4__MIDL___MIDL_itf_SCMD_0000_0000_0006@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gsj(SCMD_DropCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0006* p1);

        [DllImport("WND.dll", EntryPoint = "?location@SCMD_DropCmd@@UEAAJ__MIDL___MIDL_itf_SCMD_0000_0000_0006@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gsk(SCMD_DropCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0006 p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_DropCmd@@UEAAJPEAW4__MIDL___MIDL_itf_SCMD_0000_0000_0005@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gsl(SCMD_DropCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0005* p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_DropCmd@@UEAAJW4__MIDL___MIDL_itf_SCMD_0000_0000_0005@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gsm(SCMD_DropCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0005 p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_DropCmd@@UEAAJPEAW4__MIDL___MIDL_itf_SCMD_0000_0000_0004@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gsn(SCMD_DropCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0004* p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_DropCmd@@UEAAJW4__MIDL___MIDL_itf_SCMD_0000_0000_0004@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gso(SCMD_DropCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0004 p1);

        [DllImport("WND.dll", EntryPoint = "?active@SCMD_DropCmd@@UEAAJPEAH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gsp(SCMD_DropCmd* p0, int* p1);

        [DllImport("WND.dll", EntryPoint = "?active@SCMD_DropCmd@@UEAAJH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gsq(SCMD_DropCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "?cplusDestroy@SCMD_SliderCmd@@UEAAXXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gsr(SCMD_SliderCmd* p0);

        [DllImport("WND.dll", EntryPoint = "?cplusDestroy@SCMD_DragEnterCmd@@UEAAXXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gss(SCMD_DragEnterCmd* p0);

        [DllImport("WND.dll", EntryPoint = "?cplusDestroy@SCMD_DragOverCmd@@UEAAXXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gst(SCMD_DragOverCmd* p0);

        [DllImport("WND.dll", EntryPoint = "?cplusDestroy@SCMD_DropCmd@@UEAAXXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gsu(SCMD_DropCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_DropCmd@@UEAAAEAV0@H@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_DropCmd* gsv(SCMD_DropCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_DragOverCmd@@UEAAAEAV0@H@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_DragOverCmd* gsw(SCMD_DragOverCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_DragEnterCmd@@UEAAAEAV0@H@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_DragEnterCmd* gsx(SCMD_DragEnterCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_SliderCmd@@UEAAAEAV0@H@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_SliderCmd* gsy(SCMD_SliderCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "??0RWDate@@QEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe RWDate* gsz(RWDate* p0, RWDate* p1);

        [DllImport("msvcp140.dll", EntryPoint = "?length@?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QEBA_KXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gta(std.lj* p0);

        [DllImport("msvcp140.dll", EntryPoint = "?c_str@?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QEBAPEBDXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe char* gtb(std.lj* p0);

        /// <summary>
        /// getHour, getMinute and getSeconds each read one time component of the date at p0 and
        /// return it as a uint; p0 must point to a constructed object.
        /// </summary>
        [DllImport("tdateb.dll", EntryPoint = "?getHour@RWDate@@QEBAEXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe uint gtc(RWDate* p0);

        [DllImport("tdateb.dll", EntryPoint = "?getMinute@RWDate@@QEBAEXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe uint gtd(RWDate* p0);

        [DllImport("tdateb.dll", EntryPoint = "?getSeconds@RWDate@@QEBAEXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe uint gte(RWDate* p0);

        /// <summary>
        /// Runtime support for dynamic_cast: p0 is the object pointer, p1 the offset of its vtable
        /// pointer, p2 and p3 the type descriptors of source and target, and p4 nonzero for a
        /// reference cast. A failed pointer cast returns null, while a failed reference cast throws
        /// std::bad_cast.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "__RTDynamicCast", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_WindowActivateCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gtf(SCMD_WindowActivateCmd* p0, _GUID* p1, void** p2);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_WindowRestoreCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gtg(SCMD_WindowRestoreCmd* p0, _GUID* p1, void** p2);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_ProcessFinishedCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gth(SCMD_ProcessFinishedCmd* p0, _GUID* p1, void** p2);

        [DllImport("WND.dll", EntryPoint = "?commandObject@SCMD_DragStartCmd@@UEAAPEAUIUICommandObject@@PEAU_GUID@@PEAPEAX@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gti(SCMD_DragStartCmd* p0, _GUID* p1, void** p2);

        /// <summary>
        /// DragStart repeats the accessor pairs of the other drag commands; as there, the int
        /// return is a status and the value itself travels through p1.
        /// </summary>
        [DllImport("WND.dll", EntryPoint = "?activeValue@SCMD_DragStartCmd@@UEAAJPEAH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gtj(SCMD_DragStartCmd* p0, int* p1);

        [DllImport("WND.dll", EntryPoint = "?activeValue@SCMD_DragStartCmd@@UEAAJH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gtk(SCMD_DragStartCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "?minValue@SCMD_DragStartCmd@@UEAAJPEAH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gtl(SCMD_DragStartCmd* p0, int* p1);

        [DllImport("WND.dll", EntryPoint = "?minValue@SCMD_DragStartCmd@@UEAAJH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gtm(SCMD_DragStartCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "?location@SCMD_DragStartCmd@@UEAAJPEAW4__MIDL___MIDL_itf_SCMD_0000_0000_0006@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gtn(SCMD_DragStartCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0006* p1);

        [DllImport("WND.dll", EntryPoint = "?location@SCMD_DragStartCmd@@UEAAJ__MIDL___MIDL_itf_SCMD_0000_0000_0006@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gto(SCMD_DragStartCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0006 p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_DragStartCmd@@UEAAJPEAW4__MIDL___MIDL_itf_SCMD_0000_0000_0005@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gtp(SCMD_DragStartCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0005* p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_DragStartCmd@@UEAAJW4__MIDL___MIDL_itf_SCMD_0000_0000_0005@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gtq(SCMD_DragStartCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0005 p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_DragStartCmd@@UEAAJPEAW4__MIDL___MIDL_itf_SCMD_0000_0000_0004@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gtr(SCMD_DragStartCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0004* p1);

        [DllImport("WND.dll", EntryPoint = "?state@SCMD_DragStartCmd@@UEAAJW4__MIDL___MIDL_itf_SCMD_0000_0000_0004@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gts(SCMD_DragStartCmd* p0, __MIDL___MIDL_itf_SCMD_0000_0000_0004 p1);

        [DllImport("WND.dll", EntryPoint = "?active@SCMD_DragStartCmd@@UEAAJPEAH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gtt(SCMD_DragStartCmd* p0, int* p1);

        [DllImport("WND.dll", EntryPoint = "?active@SCMD_DragStartCmd@@UEAAJH@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gtu(SCMD_DragStartCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "?cplusDestroy@SCMD_ProcessFinishedCmd@@UEAAXXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gtv(SCMD_ProcessFinishedCmd* p0);

        [DllImport("WND.dll", EntryPoint = "?cplusDestroy@SCMD_DragStartCmd@@UEAAXXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gtw(SCMD_DragStartCmd* p0);

        [DllImport("WND.dll", EntryPoint = "?assign@SCMD_DragStartCmd@@UEAAAEAV1@H@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_DragStartCmd* gtx(SCMD_DragStartCmd* p0, int p1);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_ProcessFinishedCmd@@UEAAAEAV0@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_ProcessFinishedCmd* gty(SCMD_ProcessFinishedCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??1SCMD_WindowRestoreCmd@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gtz(SCMD_WindowRestoreCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_WindowRestoreCmd@@UEAAAEAV0@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_WindowRestoreCmd* gua(SCMD_WindowRestoreCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??1SCMD_WindowActivateCmd@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gub(SCMD_WindowActivateCmd* p0);

        [DllImport("WND.dll", EntryPoint = "??4SCMD_WindowActivateCmd@@UEAAAEAV0@AEBV0@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe SCMD_WindowActivateCmd* guc(SCMD_WindowActivateCmd* p0);

        [DllImport("ParadoxDesktop.dll", EntryPoint = "?hash@RWPRWCollectableString@@UEBAIXZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe uint gud(char* p0);

        [DllImport("ParadoxDesktop.dll", EntryPoint = "??8@YA_NQEBE0@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern unsafe bool gue(ushort* p0, ushort* p1);

        /// <summary>
        /// Returns true only when no error bits are set, that is when rdstate() is 0. The native
        /// return is a one-byte bool, so UnmanagedType.U1 reads just that byte; the default
        /// four-byte mapping would also read whatever lies in the upper bytes.
        /// </summary>
        [DllImport("ParadoxDesktopM.dll", EntryPoint = "?good@ios_base@std@@QEBA_NXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern unsafe bool guf(std.ios_base* p0);

        /// <summary>
        /// Returns the stream's error bits; 0 means good, and eof, fail and bad are separate bits,
        /// so several can be set at once, as when an extraction that reaches the end of input sets
        /// both eof and fail.
        /// </summary>
        [DllImport("ParadoxDesktopM.dll", EntryPoint = "?rdstate@ios_base@std@@QEBAHXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int gug(std.ios_base* p0);

        /// <summary>
        /// Reads the number of digits used for floating-point output; a freshly constructed stream
        /// reports 6.
        /// </summary>
        [DllImport("ParadoxDesktopM.dll", EntryPoint = "?precision@ios_base@std@@QEBAHXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int guh(std.ios_base* p0);

        /// <summary>
        /// Sets the precision to p1 and returns the previous value, so calling it with 3 on a fresh
        /// stream returns 6, and passing that 6 back later restores the original setting.
        /// </summary>
        [DllImport("ParadoxDesktopM.dll", EntryPoint = "?precision@ios_base@std@@QEAAHH@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int guh(std.ios_base* p0, int p1);

        [DllImport("ParadoxDesktopM.dll", EntryPoint = "?fill@?$basic_ios@DU?$char_traits@D@std@@@std@@QEBADXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gui(std.adn* p0);

        [DllImport("ParadoxDesktopM.dll", EntryPoint = "?setstate@?$basic_ios@DU?$char_traits@D@std@@@std@@QEAAXH_N@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void guj(std.ou* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

        [DllImport("ParadoxDesktopM.dll", EntryPoint = "?rdbuf@?$basic_ios@DU?$char_traits@D@std@@@std@@QEAAPEAV?$basic_streambuf@DU?$char_traits@D@std@@@2@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe std.ok* guk(std.ou* p0);

        [DllImport("ParadoxDesktopM.dll", EntryPoint = "?rdstate@?$basic_ios@DU?$char_traits@D@std@@@std@@QEBAHXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe std.ow* gul(std.ow* p0, int p1);

        [DllImport("ParadoxDesktopM.dll", EntryPoint = "??4?$basic_ios@DU?$char_traits@D@std@@@std@@QEAAAEAV01@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe std.ow* gum(std.ow* p0);

        [DllImport("ParadoxDesktopM.dll", EntryPoint = "?exceptions@?$basic_ios@DU?$char_traits@D@std@@@std@@QEBAHXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe std.adn* gun(std.adn* p0, int p1, int p2);

        [DllImport("ParadoxDesktopM.dll", EntryPoint = "?str@?$basic_stringstream@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QEBA?AV?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@2@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe std.lj* guo(std.adn* p0, std.lj* p1);

        [DllImport("ParadoxDesktopM.dll", EntryPoint = "?sputn@?$basic_streambuf@DU?$char_traits@D@std@@@std@@QEAA_JPEBD_J@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe ushort gup(std.ok* p0, [MarshalAs(UnmanagedType.U2)] char p1);

        [DllImport("ParadoxDesktopM.dll", EntryPoint = "?pbump@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IEAAXH@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void guq(std.ok* p0);

        [DllImport("ParadoxDesktopM.dll", EntryPoint = "?eof@?$basic_ios@DU?$char_traits@D@std@@@std@@QEBA_NXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [return: MarshalAs(UnmanagedType.U2)]
        public static extern unsafe char gur(std.ou* p0);

        [DllImport("ParadoxDesktopM.dll", EntryPoint = "?setg@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IEAAXPEAD00@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void gus(std.ok* p0);

        [DllImport("ParadoxDesktopM.dll", EntryPoint = "?swap@?$basic_ios@DU?$char_traits@D@std@@@std@@IEAAXAEAV12@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe std.ow* gut(std.ou* p0);

        [DllImport("ParadoxDesktopM.dll", EntryPoint = "?swap@?$basic_streambuf@DU?$char_traits@D@std@@@std@@QEAAXAEAV12@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void guu(std.ow* p0);

        [DllImport("ParadoxDesktopM.dll", EntryPoint = "?xsgetn@?$basic_streambuf@DU?$char_traits@D@std@@@std@@QEAA_JPEAD_J@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int guv(std.ok* p0, char* p1, int p2);

        [DllImport("ParadoxDesktopM.dll", EntryPoint = "?sync_with_stdio@ios_base@std@@SA_N_N@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern bool guw();

        [DllImport("WND.dll", EntryPoint = "?remove@ACMD_AsyncTarget@@QEAA_ND@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern unsafe bool gux(ACMD_AsyncTarget* p0, uint p1, uint p2);

        [DllImport("WND.dll", EntryPoint = "?isAvailable@ACMD_AsyncTarget@@QEAA_ND@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern unsafe bool guy(ACMD_AsyncTarget* p0, uint p1);

        /// <summary>
        /// Runs the wrapper's destructor in place; the storage stays with its owner and the wrapper
        /// must not be used again.
        /// </summary>
        [DllImport("WNDM.dll", EntryPoint = "??1WNDM_IBarBuilderWrapper@@UEAA@XZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void guz(WNDM_IBarBuilderWrapper* p0);

        [DllImport("WNDM.dll", EntryPoint = "??0WNDM_IBarBuilderWrapper@@QEAA@AEAV?$managed_ptr@VWNDM_IBarBuilder@@@@@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe WNDM_IBarBuilderWrapper* gva(WNDM_IBarBuilderWrapper* p0);

        /// <summary>
        /// Nonzero when p1 is a child or deeper descendant of p0 through the parent chain; owned
        /// pop-up windows are not children, so they give 0.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "IsChild", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int IsChild(HWND__* p0, HWND__* p1);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        public static extern unsafe void* _getFiberPtrId();

        /// <summary>
        /// Reports CRT runtime error number p0 and ends the process; it does not return.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "_amsg_exit", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern void _amsg_exit(int p0);

        /// <summary>
        /// Native body; seeds the process's buffer-overrun check value. It has to run before any
        /// function that checks the value returns, otherwise the value saved on entry differs from
        /// the one compared on exit and the process is stopped.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        public static extern void __security_init_cookie();

        /// <summary>
        /// Suspends the calling thread for at least p0 milliseconds, and 0 only gives up the rest
        /// of the time slice to other ready threads; on a thread that pumps messages, window
        /// messages wait for as long.
        /// </summary>
        [DllImport("KernelBase.dll", EntryPoint = "Sleep", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern void Sleep(uint p0);

        [DllImport("msvcrt.dll", EntryPoint = "?_raise@@YAXABVException@System@@0@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern void gvb(string p0, global::System.Exception p1);

        [DllImport("msvcrt.dll", EntryPoint = "?_raise@@YAXABVException@System@@@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern void gvb(string p0);

        [DllImport("msvcrt.dll", EntryPoint = "?_raise_exit@@YAXXZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern void gvc();

        [DllImport("msvcrt.dll", EntryPoint = "?_throw@@YAXABVException@System@@0@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern void gvd(global::System.Exception p0, global::System.Exception p1);

        [DllImport("msvcrt.dll", EntryPoint = "?_invoke_watson@@YAXPEBG0000II_K@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern void gve(global::System.EventHandler p0);

        /// <summary>
        /// Runs the CRT's registered exit routines and flushes streams but, unlike exit, does not
        /// end the process, so execution continues after the call.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "_cexit", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern void _cexit();

        /// <summary>
        /// Calls the current terminate handler, which by default calls abort; it does not return.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "terminate", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern void terminate();

        [DllImport("msvcrt.dll", EntryPoint = "__FrameUnwindFilter", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

        /// <summary>
        /// Mixes p0 with a per-process secret so a stored pointer cannot be used as is;
        /// _decode_pointer reverses it exactly, so decoding an encoded value gives back the
        /// original address.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "_encode_pointer", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void* _encode_pointer(void* p0);

        /// <summary>
        /// Only values produced by _encode_pointer in this same process decode to a real address;
        /// decoding a raw pointer yields an unusable value.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "_decode_pointer", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void* _decode_pointer(void* p0);

        /// <summary>
        /// Returns the encoded form of null, which differs from 0; a table of encoded pointers that
        /// marks empty slots with it must compare against this value rather than against 0.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "_encoded_null", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe void* _encoded_null();

        [DllImport("msvcp140.dll", EntryPoint = "?_Incref@facet@locale@std@@UEAAXXZ", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern unsafe std.locale.facet* gvg(std.locale.facet* p0);

        [DllImport("msvcrt.dll", EntryPoint = "_Thrd_abort", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern void gvh(int p0);

        [DllImport("msvcp140.dll", EntryPoint = "_Xlength_error", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern void gvi(int p0);

        /// <summary>
        /// Ends the process abnormally without running exit routines or flushing streams; a SIGABRT
        /// handler, if one is installed, runs first.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "abort", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public static extern void abort();
    }
}
