// Stand-in for the interfaces of the viewer's CFGLib COM type library: the configuration tree (CFG_ITree),
// the repository (CFG_ICFG / CFG_CFG), subtrees (CFG_SubTree), iterators and path lists.
// The coclass interfaces carry CoClass so that `new CFG_CFG()` / `new CFG_SubTree()` / `new CFG_Iterators()` create the class, as with the interop assembly.
using System.Runtime.InteropServices;

namespace CFGLib
{
    public interface CFG_ITree
    {
        string KeyName { get; }

        string get_Value(string path);
        void set_Value(string path, string value);
        int get_IntValue(string path);
        void set_IntValue(string path, int value);
        string get_DefaultValue(string path, string defaultValue);
        int get_DefaultIntValue(string path, int defaultValue = 0);
        double get_DefaultDoubleValue(string path, double defaultValue);

        CFG_ITree get_SubTree(string path);
        CFG_ITree get_SubTrees(string path, int index);
        int get_SubTreeNum(string path);
        int get_SubTreeExist(string path);
        CFG_IPathList get_SubTreePaths(string path);

        int get_ValueNum(string path);
        string get_Values(string path, int index);
        string get_ValuesName(string path, int index);

        void AddOrReplaceSubTree(string path, CFG_ITree tree);
        void AddOrReplaceSubTreeWithMerge(string path, CFG_ITree tree);
        void DeleteSubTree(string path);
        void DeleteValue(string path);
        void RenameKey(string path, string newName);
        void InitEmptyTree();
        // the repository's process-wide properties (CurrUser, CurrGroup, CurrApp, ImaginetRoot), readable from any tree
        string get_Properties(string name);
        void set_Properties(string name, string value);
    }

    [ComImport, Guid("3C1F0A10-6B7E-4C55-9E1A-0000CF600001"), CoClass(typeof(CFG_SubTreeClass))]
    public interface CFG_SubTree : CFG_ITree
    {
    }

    public interface CFG_ICFG : CFG_ITree
    {
        string get_Properties(string name);
        void set_Properties(string name, string value);
        void Synchronize(CFG_IPathList paths, string options);
        void AsyncAddOrReplaceSubTree(string path, CFG_ITree tree, int p1, int p2);
    }

    [ComImport, Guid("3C1F0A10-6B7E-4C55-9E1A-0000CF600002"), CoClass(typeof(CFG_CFGClass))]
    public interface CFG_CFG : CFG_ICFG
    {
    }

    public interface CFG_IIterators
    {
        CFG_ITree ValueTree { get; }
        string ValueStr { get; }
        void InitTreeIterator(CFG_ITree tree, string name);
        void InitValueIterator(CFG_ITree tree, string name);
        int IsValid();
        void NextVal();
    }

    [ComImport, Guid("3C1F0A10-6B7E-4C55-9E1A-0000CF600003"), CoClass(typeof(CFG_IteratorsClass))]
    public interface CFG_Iterators : CFG_IIterators
    {
    }

    public interface CFG_IPathList
    {
        int Elements { get; }
        string get_PathAt(int index);
        void AddPath(string path);
    }
}
