/*
 * Helper routines for creating named CFG subtrees and for moving string lists into and out of a
 * tree's values.
 */
using System.Collections.Generic;

namespace REPCORE
{
  public class TemplateCFGUtils
  {
    public static CFGLib.CFG_ITree CreateSubTree(string path)
    {
      CFGLib.CFG_ITree local = (CFGLib.CFG_ITree) new CFGLib.CFG_SubTreeClass();
	  local.InitEmptyTree();
	  local.RenameKey(string.Empty, path);
      return local;
    }

    public static List<string> ReadListFromTree(CFGLib.CFG_ITree cfg_tree, string key_name)
    {
      List<string> local1 = new List<string>();
      CFGLib.CFG_Iterators local2 = new CFGLib.CFG_IteratorsClass();
      local2.InitValueIterator(cfg_tree, key_name);
      while (local2.IsValid() == 1)
      {
        // Null and empty values are skipped, so the list can be shorter than the number of stored
        // values.
        if (local2.ValueStr != null && string.Empty != local2.ValueStr)
          local1.Add(local2.ValueStr);
        local2.NextVal();
      }
      return local1;
    }

    public static void WriteListToTree(List<string> list, CFGLib.CFG_ITree cfg_tree, string key_name)
    {
      // Keys are key_name plus a 1-based unpadded index, such as "item1" and "item2"; an empty
      // list writes nothing.
      for (int index = 1; index <= list.Count; ++index)
        cfg_tree.set_Value(key_name + (index).ToString(), list[index - 1]);
    }
  }
}
