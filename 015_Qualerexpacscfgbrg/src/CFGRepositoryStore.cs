// The native halves of CFG_Base, CFG_REP, CFG_SubTree_Wrapper and CFG_Iterator_wrapper (absent with the native
// configuration repository): here they read and write the same store as the viewer's CFGLib, the tree kept
// under settings/cfg (CFGLib.CFG_Store describes the files). A native CFG_SubTree* is a GCHandle to a CFGLib.CFG_Node;
// a native iterator is a GCHandle to a CFGLib.CFG_IteratorsClass.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Text;
using CFGLib;

namespace Qualerex.pacs.cfgbrg
{
    public partial class CFG_Base
    {
        /// <summary>The node that paths of this object start from; null for an empty subtree.</summary>
        internal virtual CFG_Node BaseNode()
        {
            // A base object has no node, so every lookup here finds nothing: getters fall back to
            // their defaults and setters return false. CFG_SubTree_Wrapper and CFG_REP override
            // this to supply a real node.
            return null;
        }

        /// <summary>Called after a write below path.</summary>
        internal virtual void Written(string path)
        {
        }

        /// <summary>
        /// Allocates a normal, unpinned GCHandle that keeps o alive and turns it into an opaque
        /// pointer, which FromHandle later turns back into o. Each call needs one matching
        /// FreeHandle, or o can never be collected.
        /// </summary>
        internal unsafe static CFG_SubTree* ToHandle(object o)
        {
            return (CFG_SubTree*)GCHandle.ToIntPtr(GCHandle.Alloc(o)).ToPointer();
        }

        /// <summary>
        /// A null pointer stands for no object and gives null. Any other pointer must come from
        /// ToHandle and must not have been freed yet.
        /// </summary>
        internal unsafe static object FromHandle(void* p)
        {
            return p == null ? null : GCHandle.FromIntPtr(new IntPtr(p)).Target;
        }

        /// <summary>
        /// Frees the handle so its target can be collected. Null is ignored, so a wrapper holding
        /// nothing can still be disposed. After this the pointer must not reach FromHandle again.
        /// </summary>
        internal unsafe static void FreeHandle(void* p)
        {
            if (p != null)
                GCHandle.FromIntPtr(new IntPtr(p)).Free();
        }

        /// <summary>
        /// A null node gives a wrapper with no pointer (IsNULL is true) rather than null, so
        /// callers always get an object. Otherwise the wrapper is marked as data owner, so its
        /// PrivateNativeDispose frees the new handle.
        /// </summary>
        internal static CFG_SubTree_Wrapper Wrap(CFG_Node node)
        {
            unsafe
            {
                return node == null ? new CFG_SubTree_Wrapper() : new CFG_SubTree_Wrapper(ToHandle(node), true, false);
            }
        }

        /// <summary>
        /// Resolves path relative to BaseNode under the store lock. Returns null when this object
        /// has no node or the path does not exist.
        /// </summary>
        CFG_Node Find(string path)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = BaseNode();
                return n == null ? null : n.Find(path);
            }
        }

        public CFG_SubTree_Wrapper GetSubTree(string path)
        {
            // Child lets CFG_REP hand out a clone, so edits to the returned subtree do not reach
            // the stored tree. Other objects wrap the very same node.
            lock (CFG_Store.SyncRoot)
                return Wrap(Child(Find(path)));
        }

        public CFG_SubTree_Wrapper GetSubTree(string path, int index)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = Find(path);
                // index counts the direct subtrees of the node at path. A missing path or an index
                // outside 0..Count-1 gives an empty wrapper: with 3 subtrees, index 3 gives an
                // empty wrapper.
                return Wrap(n == null || index < 0 || index >= n.SubTrees.Count ? null : Child(n.SubTrees[index]));
            }
        }

        /// <summary>name looked up under each path of search_rule in turn: the first found, or with merge all of them, earlier paths winning.</summary>
        public CFG_SubTree_Wrapper GetSubTree(string name, string[] search_rule, bool merge)
        {
            // Clones whole nodes, and merging is deep rather than one level.
            return Wrap(Search(name, search_rule, merge, false, false));
        }

        /// <summary>
        /// Each rule is joined with name and looked up. Every hit is cloned, so the stored tree is
        /// never changed, and each later hit is folded into the first.
        /// </summary>
        internal CFG_Node Search(string name, string[] search_rule, bool merge, bool onlyWithValues, bool mergeOneLevel)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node result = null;
                // A null search_rule acts as one empty rule, so name is looked up directly under
                // the base node.
                foreach (string rule in search_rule ?? new[] { string.Empty })
                {
                    CFG_Node n = Find(CFG_Node.JoinPath(rule, name));
                    if (n == null)
                        continue;
                    n = onlyWithValues ? n.CloneOnlyWithValues() : n.Clone();
                    if (result == null)
                        result = n;
                    else if (mergeOneLevel)
                    {
                        // One-level merge adds only the values and direct subtrees whose names the
                        // result lacks, each taken whole. A same-named subtree already present is
                        // kept as it is, with nothing merged below it.
                        foreach (var kv in n.Values)
                            if (result.GetValue(kv.Key) == null)
                                result.Values.Add(kv);
                        foreach (CFG_Node c in n.SubTrees)
                            if (result.Child(c.Name) == null)
                                result.SubTrees.Add(c);
                    }
                    else
                        result.MergeFrom(n, false);
                    // Without merge, the first rule that finds name ends the loop. Rules that find
                    // nothing are skipped either way.
                    if (!merge)
                        break;
                }
                // Null when no rule matched; callers pass this to Wrap, which turns it into an
                // empty wrapper.
                return result;
            }
        }

        /// <summary>The subtree handed out for a node found below this object (the repository hands out copies).</summary>
        internal virtual CFG_Node Child(CFG_Node node)
        {
            // The node itself is returned, so subtrees taken from a wrapper share its nodes and
            // writes through them change the wrapper's tree.
            return node;
        }

        public bool IsSubTreeExist(string path)
        {
            return Find(path) != null;
        }

        public string GetValue(string path)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = BaseNode();
                // A missing value or a missing node both give "" here, unlike the overload that
                // takes a default.
                return (n == null ? null : n.GetValue(path)) ?? string.Empty;
            }
        }

        public string GetValue(string path, string default_value)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = BaseNode();
                return (n == null ? null : n.GetValue(path)) ?? default_value;
            }
        }

        public string GetValue(string path, int index)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = Find(path);
                // index counts the values of the node at path in stored order. An index out of
                // range, or a missing node, gives "".
                return n == null || index < 0 || index >= n.Values.Count ? string.Empty : n.Values[index].Value;
            }
        }

        /// <summary>name looked up under each path of search_rule in turn; the wrapper holds the path where it was found.</summary>
        public Tree_ValueAndPath_Wrapper GetValue(string name, string[] search_rule)
        {
            // Rules are tried in order and the first path holding a value wins. The wrapper gets a
            // handle to a new ValueAndPath with unmanaged copies of both strings. search_rule must
            // not be null here, unlike Search.
            lock (CFG_Store.SyncRoot)
            {
                foreach (string rule in search_rule)
                {
                    string path = CFG_Node.JoinPath(rule, name);
                    CFG_Node n = BaseNode();
                    string v = n == null ? null : n.GetValue(path);
                    if (v != null)
                        unsafe { return new Tree_ValueAndPath_Wrapper(Natives.NewValueAndPath(path, v)); }
                }
                // No rule matched, so the wrapper holds a null pointer, which IsNull reports.
                unsafe { return new Tree_ValueAndPath_Wrapper(null); }
            }
        }

        public int GetIntegerValue(string path, int default_value)
        {
            // The (string)null cast picks the overload with a default, so a missing value reaches
            // ToInt as null and ToInt chooses between the parsed value and default_value.
            return CFG_TreeBase.ToInt(GetValue(path, (string)null), default_value);
        }

        public int GetIntegerValue(string path)
        {
            return GetIntegerValue(path, 0);
        }

        public bool GetBooleanValue(string path, bool default_value)
        {
            // TRUE and FALSE are accepted in any case, then any invariant integer, where nonzero
            // means true. For example, " 2 " gives true and "yes" gives default_value.
            string v = GetValue(path, (string)null);
            if (v == null)
                return default_value;
            v = v.Trim();
            if (v.Equals("TRUE", StringComparison.OrdinalIgnoreCase))
                return true;
            if (v.Equals("FALSE", StringComparison.OrdinalIgnoreCase))
                return false;
            int i;
            if (int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
                return i != 0;
            return default_value;
        }

        public double GetDoubleValue(string path, double default_value)
        {
            string v = GetValue(path, (string)null);
            double d;
            // Parsed with the invariant culture, so "1.5" reads as 1.5 on any machine. "1,5" fails
            // and gives default_value.
            if (v != null && double.TryParse(v.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return d;
            return default_value;
        }

        /// <summary>
        /// Counts only the values directly on the node at path; "" means the base node itself.
        /// </summary>
        public int GetValueNum(string path = "")
        {
            CFG_Node n = Find(path);
            return n == null ? 0 : n.Values.Count;
        }

        /// <summary>
        /// The key of the index-th value. Paired with GetValue(path, index), it lets a caller list
        /// a node's values by position.
        /// </summary>
        public string GetValueName(string path, int index)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = Find(path);
                return n == null || index < 0 || index >= n.Values.Count ? string.Empty : n.Values[index].Key;
            }
        }

        public int GetSubTreeNum(string path = "")
        {
            // Counts direct subtrees only; a missing path counts as zero.
            CFG_Node n = Find(path);
            return n == null ? 0 : n.SubTrees.Count;
        }

        /// <summary>
        /// Returns the names of the direct subtrees, not full paths, in stored order. A missing
        /// path gives an empty array.
        /// </summary>
        public string[] GetSubTreePaths(string path)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = Find(path);
                var list = new List<string>();
                if (n != null)
                    foreach (CFG_Node c in n.SubTrees)
                        list.Add(c.Name);
                return list.ToArray();
            }
        }

        /// <summary>The key name of the subtree at path ("" is this one).</summary>
        public string GetKeyName(string path = "")
        {
            CFG_Node n = Find(path);
            return n == null ? string.Empty : n.Name;
        }

        /// <summary>Every value below path as (path below it, value).</summary>
        public Tree_PathAndValueArray_Wrapper GetSubTreeValues(string path)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = Find(path);
                // A missing path gives a wrapper around an empty array rather than a null pointer.
                // The array is a handle to a list of IntPtr, each of which is itself a handle to a
                // ValueAndPath.
                unsafe { return new Tree_PathAndValueArray_Wrapper(Natives.NewPathAndValueArray(n == null ? new List<KeyValuePair<string, string>>() : n.AllValues())); }
            }
        }

        /// <summary>
        /// Written runs after each successful change, still under the lock. For CFG_REP it saves
        /// the store; the base version does nothing.
        /// </summary>
        public bool SetValue(string path, string value)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = BaseNode();
                if (n == null)
                    return false;
                n.SetValue(path, value);
                Written(path);
                return true;
            }
        }

        public bool SetIntegerValue(string path, int value)
        {
            // The invariant culture keeps the text readable by GetIntegerValue on any machine.
            return SetValue(path, value.ToString(CultureInfo.InvariantCulture));
        }

        public bool SetDoubleValue(string path, double value)
        {
            // The "R" round-trip format with the invariant culture lets GetDoubleValue read back
            // the same double, using "." as the separator.
            return SetValue(path, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public bool DeleteValue(string path)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = BaseNode();
                // Returns false without calling Written when there is no node or nothing was
                // deleted.
                if (n == null || !n.DeleteValue(path))
                    return false;
                Written(path);
                return true;
            }
        }

        public bool DeleteSubTree(string path)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = BaseNode();
                if (n == null || !n.DeleteSubTree(path))
                    return false;
                Written(path);
                return true;
            }
        }

        /// <summary>Puts sub_tree under path by its key name (which may itself be a path), in place of a subtree of that name; with merge that subtree keeps what sub_tree does not set.</summary>
        public bool AddOrReplaceSubTree(CFG_SubTree_Wrapper sub_tree, string path, bool merge)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = BaseNode();
                CFG_Node add = sub_tree == null ? null : sub_tree.BaseNode();
                if (n == null || add == null)
                    return false;
                // The caller's root is cloned first, so the stored tree never shares nodes with
                // sub_tree's wrapper.
                add = add.Clone();
                string full = CFG_Node.JoinPath(path, add.Name);
                // The key name of sub_tree is appended to path. For example, path "a" and name
                // "b\\c" give parts a, b, c: Ensure creates a\b and the node is stored there as c.
                string[] parts = CFG_Node.SplitPath(full);
                // An empty full path means sub_tree lands on the base node itself, and there it is
                // always merged in, whatever merge says.
                if (parts.Length == 0)
                {
                    n.MergeFrom(add, true);
                }
                else
                {
                    add.Name = parts[parts.Length - 1];
                    CFG_Node parent = n.Ensure(string.Join("\\", parts, 0, parts.Length - 1));
                    CFG_Node old = parent.Child(add.Name);
                    // With merge, an existing node of that name keeps the values sub_tree lacks;
                    // otherwise the node is replaced whole.
                    if (merge && old != null)
                        old.MergeFrom(add, true);
                    else
                        parent.AddOrReplace(add);
                }
                // Written receives the full joined path, so CFG_REP saves the place where the
                // subtree actually landed.
                Written(full);
                return true;
            }
        }

        public bool AddOrReplaceSubTree(CFG_SubTree_Wrapper sub_tree)
        {
            return AddOrReplaceSubTree(sub_tree, string.Empty, false);
        }

        public bool WriteBlobFromByteArray(string cfgPath, byte[] data, CFGBlobEncodingType encoding)
        {
            string text;
            // Text is decoded as UTF-8, Gzip_Base64 is compressed and then Base64-encoded, and
            // every other encoding is stored as plain Base64.
            switch (encoding)
            {
                case CFGBlobEncodingType.Text:
                    text = Encoding.UTF8.GetString(data);
                    break;
                case CFGBlobEncodingType.Gzip_Base64:
                    var ms = new MemoryStream();
                    // leaveOpen keeps ms usable once the GZipStream is disposed. Disposing it
                    // first writes the gzip trailer, so ms.ToArray holds the whole compressed
                    // stream.
                    using (var gz = new GZipStream(ms, CompressionMode.Compress, true))
                        gz.Write(data, 0, data.Length);
                    text = Convert.ToBase64String(ms.ToArray());
                    break;
                default:
                    text = Convert.ToBase64String(data);
                    break;
            }
            // Encoding is done before taking the lock, so only the tree change holds it.
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = BaseNode();
                if (n == null)
                    return false;
                // Deleting the old subtree first drops anything left at cfgPath, so the blob node
                // holds just the encoding and data values.
                n.DeleteSubTree(cfgPath);
                CFG_Node blob = n.Ensure(cfgPath);
                blob.SetValue("encoding", encoding.ToString());
                blob.SetValue("data", text);
                Written(cfgPath);
                return true;
            }
        }

        /// <summary>A blob is the subtree at cfgPath holding its encoding and its data.</summary>
        public bool ReadBlobToByteArray(string cfgPath, ref byte[] data)
        {
            string enc, text;
            // Both strings are copied out under the lock and decoded outside it.
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = Find(cfgPath);
                if (n == null || (text = n.GetValue("data")) == null)
                    return false;
                // A blob with no encoding value is read as Base64.
                enc = n.GetValue("encoding") ?? CFGBlobEncodingType.Base64.ToString();
            }
            CFGBlobEncodingType type;
            // The encoding name is matched without regard to case. An unknown name returns false
            // and leaves data unchanged.
            if (!Enum.TryParse(enc, true, out type))
                return false;
            if (type == CFGBlobEncodingType.Text)
            {
                data = Encoding.UTF8.GetBytes(text);
                return true;
            }
            // Text that is not valid Base64 makes Convert.FromBase64String throw FormatException
            // instead of returning false.
            byte[] raw = Convert.FromBase64String(text);
            if (type == CFGBlobEncodingType.Gzip_Base64)
                decode_gzip(raw, ref data);
            else
                data = raw;
            return true;
        }
    }

    public partial class CFG_SubTree_Wrapper
    {
        /// <summary>
        /// An empty wrapper has no pointer, so IsNULL is true, BaseNode is null, reads give
        /// defaults and writes return false.
        /// </summary>
        public CFG_SubTree_Wrapper()
        {
        }

        /// <summary>A new empty tree named name.</summary>
        public CFG_SubTree_Wrapper(string name)
        {
            // InitEmptyTree gives this wrapper an owned, unnamed root. RenameKey with an empty
            // path then names that root.
            InitEmptyTree();
            RenameKey(string.Empty, name);
        }

        internal unsafe CFG_SubTree_Wrapper(CFG_SubTree* p, bool is_data_owner, bool is_const)
        {
            // is_data_owner decides whether PrivateNativeDispose frees the handle; Wrap always
            // passes true.
            m_pSubPtr = p;
            m_isDataOwner = is_data_owner;
        }

        ~CFG_SubTree_Wrapper()
        {
            Dispose(false);
        }

        internal override CFG_Node BaseNode()
        {
            // Turns the handle back into the node; a null pointer gives null.
            unsafe { return FromHandle(m_pSubPtr) as CFG_Node; }
        }

        public unsafe bool IsNULL()
        {
            return m_pSubPtr == null;
        }

        public void InitEmptyTree()
        {
            // Any earlier handle is released first, if owned, so calling this again on a live
            // wrapper does not leave the old node pinned alive.
            PrivateNativeDispose();
            unsafe
            {
                m_pSubPtr = ToHandle(new CFG_Node(string.Empty));
            }
            m_isDataOwner = true;
        }

        public bool RenameKey(string path, string new_name)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = BaseNode();
                n = n == null ? null : n.Find(path);
                if (n == null)
                    return false;
                // Renames only the node found at path, where "" is the root. A null new_name
                // becomes "".
                n.Name = new_name ?? string.Empty;
                return true;
            }
        }

        unsafe void PrivateNativeDispose()
        {
            // Only an owning wrapper frees the handle; a non-owner just forgets the pointer.
            // KeepAlive keeps this object reachable until the handle is released.
            if (m_isDataOwner)
                FreeHandle(m_pSubPtr);
            m_pSubPtr = null;
            GC.KeepAlive(this);
        }
    }

    public partial class CFG_REP
    {
        internal override CFG_Node BaseNode()
        {
            // The repository's paths start at the store's root, so it reads and writes the shared
            // tree.
            return CFG_Store.Root;
        }

        internal override CFG_Node Child(CFG_Node node)
        {
            // Subtrees handed out by the repository are clones. Edits to them change nothing
            // stored until they are written back, for example with AddOrReplaceSubTree.
            return node == null ? null : node.Clone();
        }

        internal override void Written(string path)
        {
            // Every successful write through the repository is saved at once, for the path it
            // touched.
            CFG_Store.Save(path);
        }

        /// <summary>This machine's node name in the tree (imaginet\system\nodes\&lt;name&gt;).</summary>
        public string GetServerNodeName()
        {
            return Environment.MachineName;
        }

        /// <summary>The configuration server: this machine, where settings/ is.</summary>
        public string GetServerName()
        {
            // Returns m_sServerName when it is set, and the machine name otherwise.
            return m_sServerName ?? Environment.MachineName;
        }

        public void SetProperty(string name, string value)
        {
            new CFG_CFGClass().set_Properties(name, value);
        }

        public string GetProperty(string name)
        {
            return new CFG_CFGClass().get_Properties(name);
        }

        /// <summary>A copy of tree1 with what tree2 adds; tree1 wins where both hold a value.</summary>
        public static CFG_SubTree_Wrapper MergeTrees(CFG_SubTree_Wrapper tree1, CFG_SubTree_Wrapper tree2)
        {
            lock (CFG_Store.SyncRoot)
            {
                // Neither input is changed. With no tree1 node the result is a copy of tree2, and
                // with neither the result is an empty wrapper.
                CFG_Node a = tree1 == null ? null : tree1.BaseNode();
                CFG_Node b = tree2 == null ? null : tree2.BaseNode();
                if (a == null)
                    return Wrap(b == null ? null : b.Clone());
                CFG_Node result = a.Clone();
                if (b != null)
                    result.MergeFrom(b, false);
                return Wrap(result);
            }
        }

        CFG_SubTree_Wrapper inner_GetSubTreeOnlyWithValues(string name, string[] search_rule, bool merge, bool merge_one_level)
        {
            // Works like GetSubTree with search rules, but takes values-only clones and can merge
            // only one level deep.
            return Wrap(Search(name, search_rule, merge, true, merge_one_level));
        }

        unsafe void register_secm_session_id_getter()
        {
        }

        static unsafe RWCString* get_secm_session_id(RWCString* p0)
        {
            return p0;
        }
    }

    public partial class CFG_Iterator_wrapper
    {
        ~CFG_Iterator_wrapper()
        {
            Dispose(false);
        }

        CFG_IteratorsClass Iter
        {
            // The handle is resolved on each use; it gives null before InitIterator has run or
            // after disposal.
            get { unsafe { return CFG_Base.FromHandle(m_pCFGIterators) as CFG_IteratorsClass; } }
        }

        unsafe void InitIterator(CFG_SubTree_Wrapper tree, string name, bool is_tree)
        {
            // Handles from an earlier initialisation are freed first.
            PrivateNativeDispose();
            CFG_Node node = tree == null ? null : tree.BaseNode();
            var it = new CFG_IteratorsClass();
            // The node is not cloned, so the iterator walks the wrapper's live tree.
            CFG_ITree t = node == null ? null : new CFG_SubTreeClass(node);
            lock (CFG_Store.SyncRoot)
            {
                if (is_tree)
                    it.InitTreeIterator(t, name);
                else
                    it.InitValueIterator(t, name);
            }
            m_pCFGIterators = (CFG_IteratorBase*)CFG_Base.ToHandle(it);
            // A second handle keeps the iterated node alive for as long as the iterator wrapper
            // holds it.
            m_subTree = node == null ? null : CFG_Base.ToHandle(node);
        }

        public bool IsValid()
        {
            CFG_IteratorsClass it = Iter;
            // The iterator reports validity as the int 1.
            return it != null && it.IsValid() == 1;
        }

        public void NextVal()
        {
            CFG_IteratorsClass it = Iter;
            if (it != null)
                it.NextVal();
        }

        public string GetValueStr()
        {
            CFG_IteratorsClass it = Iter;
            // Gives "" when the iterator is uninitialised or has no string value.
            return it == null ? string.Empty : it.ValueStr ?? string.Empty;
        }

        public CFG_SubTree_Wrapper GetValueTree()
        {
            CFG_IteratorsClass it = Iter;
            CFG_ITree t = it == null ? null : it.ValueTree;
            // The iterator's tree is wrapped directly, without a clone, so changes through the
            // returned wrapper reach the iterated tree. Each call allocates a new owned handle.
            return CFG_Base.Wrap(t == null ? null : ((CFG_SubTreeClass)t).TreeNode);
        }

        unsafe void PrivateNativeDispose()
        {
            // The iterator wrapper always owns both handles, so they are freed together; null
            // pointers are skipped.
            CFG_Base.FreeHandle(m_pCFGIterators);
            CFG_Base.FreeHandle(m_subTree);
            m_pCFGIterators = null;
            m_subTree = null;
            GC.KeepAlive(this);
        }
    }

    /// <summary>A path and value pair as the native Tree_ValueAndPath holds them (ANSI copies, freed with it).</summary>
    sealed class ValueAndPath
    {
        public IntPtr Path;
        public IntPtr Value;

        public ValueAndPath(string path, string value)
        {
            // These are unmanaged ANSI copies that stay allocated until Free. A null string gives
            // IntPtr.Zero.
            Path = Marshal.StringToHGlobalAnsi(path);
            Value = Marshal.StringToHGlobalAnsi(value);
        }

        public void Free()
        {
            Marshal.FreeHGlobal(Path);
            Marshal.FreeHGlobal(Value);
            // Zeroing both pointers makes a second Free harmless, since FreeHGlobal ignores
            // IntPtr.Zero.
            Path = Value = IntPtr.Zero;
        }
    }
}

namespace Qualerex.pacs.cfgbrg
{
    unsafe internal partial class Natives
    {
        internal static CFG_MODE m_mode;

        internal static Tree_ValueAndPath* NewValueAndPath(string path, string value)
        {
            // A GCHandle keeps the ValueAndPath alive. Its ANSI buffers are released only by its
            // Free.
            return (Tree_ValueAndPath*)CFG_Base.ToHandle(new ValueAndPath(path, value));
        }

        internal static Tree_PathAndValueArray* NewPathAndValueArray(List<KeyValuePair<string, string>> values)
        {
            // Each pair gets its own handle and the list gets one more, so n pairs make n+1
            // handles.
            var list = new List<IntPtr>();
            foreach (var kv in values)
                list.Add(new IntPtr(NewValueAndPath(kv.Key, kv.Value)));
            return (Tree_PathAndValueArray*)CFG_Base.ToHandle(list);
        }
    }

    public partial class Tree_ValueAndPath_Wrapper
    {
        public unsafe bool IsNull()
        {
            // True when GetValue's search found no value under any rule.
            return m_pTpv == null;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 3672)]
[System.Runtime.CompilerServices.NativeCppClass]
public struct Tree_ValueAndPath
{
    private readonly long data;
}
