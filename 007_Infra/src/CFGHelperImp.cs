/*
 * Bridges native pointer arguments to the managed blob routines. The write wrappers copy the
 * native bytes into a new managed array with Marshal.Copy and pass it to the overload that takes a
 * byte array. Each wrapper returns a bool marshalled as one byte.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Infra
{
    public partial class CFGHelperImp
    {
        private const string TempDirName = "cfg_data2";

        /// <summary>
        /// Registers the temp directory on first use of the class. Its path is built from
        /// TempFileManager's root at that moment, so Init must already have run.
        /// </summary>
        static CFGHelperImp()
        {
            TempFileManager.Instance.CreateTempDir(TempDirName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool ReadBlobDataByteArray(CFG_SubTree* root_tree, sbyte* path, ref byte[] blob_buff)
        {
            bool bResult = ReadBlobData(root_tree, path, ref blob_buff);
            return bResult;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool WriteBlobFromData(sbyte* cfgPath, sbyte* data, int size)
        {
            // Exactly size bytes are copied from data, so size must not be negative and data must
            // point to at least size readable bytes. Copying into a managed array lets the native
            // buffer be freed after this call.
            byte[] blob = new byte[size];
            Marshal.Copy(new IntPtr(data), blob, 0, size);
            WriteBlobFromData(cfgPath, blob);
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool WriteBlobToSubTree(CFG_SubTree* cfgTree, sbyte* cfgPath, sbyte* orig_data, int orig_size)
        {
            byte[] blob = new byte[orig_size];
            Marshal.Copy(new IntPtr(orig_data), blob, 0, orig_size);
            WriteBlobToSubTree(cfgTree, cfgPath, blob);
            return true;
        }
    }
}
