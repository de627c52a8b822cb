using System.IO;
using CFGLib;
using System.Runtime.InteropServices;

namespace Infra
{
    public partial class CFGHelperImp
    {
        /// <summary>
        /// Reads the blob stored at path (under root_tree when given; a native subtree is not
        /// available here, so paths are taken from the configuration root).
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool ReadBlobData(CFG_SubTree* root_tree, sbyte* path, ref byte[] blob_buff)
        {
            byte[] blob = CfgStore.ReadBlob(new string(path));
            if (blob == null)
                return false;
            blob_buff = blob;
            return true;
        }

        internal static unsafe void WriteBlobFromData(sbyte* cfgPath, byte[] blob)
        {
            WriteBlobFromData(new string(cfgPath), blob);
        }

        internal static unsafe void WriteBlobToSubTree(CFG_SubTree* cfgTree, sbyte* cfgPath, byte[] blob)
        {
            CfgStore.WriteBlob(new string(cfgPath), blob);
        }

        /// <summary>Writes blob as the value at cfgPath.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool WriteBlobFromData(string cfgPath, byte[] blob)
        {
            return CfgStore.WriteBlob(cfgPath, blob);
        }

        /// <summary>
        /// Reads the blob at cfgPath below the first path of the search path list that holds it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ReadBlobData(string cfgPath, CFG_IPathList pathList, out byte[] blob_buff)
        {
            blob_buff = null;
            for (int i = 0; i < pathList.Elements && blob_buff == null; i++)
                blob_buff = CfgStore.ReadBlob(pathList.get_PathAt(i) + "\\" + cfgPath);
            return blob_buff != null;
        }

        /// <summary>Reads the blob named name under cfgPath; false when there is none.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ReadBlobDataToByteArray(string cfgPath, string name, ref byte[] blob_buff)
        {
            byte[] blob = CfgStore.ReadBlob(cfgPath + "\\" + name);
            if (blob == null)
                return false;
            blob_buff = blob;
            return true;
        }

        /// <summary>The value key at cfgPath of the (remote) configuration, or null.</summary>
        public static string ReadRemoteValue(string cfgPath, string key)
        {
            return CfgStore.ReadValue(cfgPath, key);
        }

        /// <summary>The value at path (its last part is the key), or defaultValue when unset.</summary>
        public static string ReadRemoteDefaultValue(string path, string defaultValue)
        {
            int last = path.LastIndexOf('\\');
            string value = CfgStore.ReadValue(path.Substring(0, last < 0 ? 0 : last), path.Substring(last + 1));
            return value ?? defaultValue;
        }
    }
}
