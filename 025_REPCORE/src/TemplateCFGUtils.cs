using System.Collections.Generic;

namespace REPCORE
{
  public class TemplateCFGUtils
  {
    /// <summary>
    /// Returns an empty detached tree whose root key is named after the path. It is not attached to
    /// the store.
    /// </summary>
    public static CFGLib.CFG_ITree CreateSubTree(string path)
    {
      CFGLib.CFG_ITree tree = new CFGLib.CFG_SubTreeClass();
	  tree.InitEmptyTree();
	  tree.RenameKey(string.Empty, path);
      return tree;
    }

    /// <summary>
    /// Collects every value whose key starts with the key name. Null and empty values are skipped,
    /// so the list can come back shorter than the stored entries or empty.
    /// </summary>
    public static List<string> ReadListFromTree(CFGLib.CFG_ITree cfg_tree, string key_name)
    {
      List<string> values = new List<string>();
      CFGLib.CFG_Iterators iterator = new CFGLib.CFG_IteratorsClass();
      iterator.InitValueIterator(cfg_tree, key_name);
      while (iterator.IsValid() == 1)
      {
        if (iterator.ValueStr != null && string.Empty != iterator.ValueStr)
          values.Add(iterator.ValueStr);
        iterator.NextVal();
      }
      return values;
    }

    /// <summary>
    /// Suffixes are 1-based and unpadded: with the key name "item", a two-element list becomes
    /// "item1" and "item2".
    /// </summary>
    public static void WriteListToTree(List<string> list, CFGLib.CFG_ITree cfg_tree, string key_name)
    {
      for (int index = 1; index <= list.Count; ++index)
        cfg_tree.set_Value(key_name + (index).ToString(), list[index - 1]);
    }
  }
}
