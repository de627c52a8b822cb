/*
 * Converts a tag-based matching context to and from a config tree. Each entry is stored as a child
 * node named tag0001, tag0002 and so on, holding a "tag" name and a "value" list. Read skips nodes
 * that are missing, unnamed or have no values, and returns null when none are usable. Write
 * numbers entries from 1 in the context's enumeration order, so its output matches the numbering
 * Read expects.
 */
using System;
using System.Collections.Generic;

namespace REPEDIT
{
	/// <summary>
	/// Serialization code for tag based filter context.
	/// </summary>
	internal class TemplateMatchingContextSerializer
	{
		public TemplateMatching.TemplateMatchingContext Read(CFGLib.CFG_ITree tags_tree)
		{
			if (tags_tree == null)
			{
				Infra.Log.Error(Infra.PackageID.REPEDIT, String.Format("Read got null tags_tree."));
				return null;
			}

			TemplateMatching.TemplateMatchingContext context = new TemplateMatching.TemplateMatchingContext();

			// Keys are built from the child count, so Read expects consecutive numbering from
			// tag0001; D4 pads the number, so i = 7 gives "tag0007". A gap in numbering shows up
			// as a logged missing key.
			int tag_count = tags_tree.get_SubTreeNum(string.Empty);
			for (int i = 1; i <= tag_count; i++)
			{
				string tag_key = string.Format("tag{0:D4}", i);
				CFGLib.CFG_ITree tag_node = tags_tree.get_SubTree(tag_key);
				if (tag_node == null)
				{
					Infra.Log.Error(Infra.PackageID.REPEDIT,
						"Read failed to locate " + tag_key);
					continue;
				}

				string tag_name = tag_node.get_Value("tag");
				if (tag_name == null || tag_name == string.Empty)
				{
					Infra.Log.Error(Infra.PackageID.REPEDIT,
						String.Format("Read failed to get tag({0}). ", i));
					continue;
				}

				List <string> values = TemplateCFGUtils.ReadListFromTree(tag_node, "value");
				if (values.Count > 0)
				{
					context.Add(tag_name, values);
				}
				else
				{
					Infra.Log.Error(Infra.PackageID.REPEDIT,
						String.Format("Read failed to get values for tag({0}). ",  i));
					continue;
				}
			}

			// An empty result is returned as null rather than as an empty context.
			if (context.Count > 0)
			{
				return context;
			}

			return null;
		}

		public void Write(TemplateMatching.TemplateMatchingContext context, CFGLib.CFG_ITree tags_tree)
		{
			int index = 1;
			foreach (KeyValuePair<string, List<string>> kv_pair in context)
			{
				// Index 1 yields "tag0001", the first key Read looks for.
				CFGLib.CFG_ITree tag_node = TemplateCFGUtils.CreateSubTree(string.Format("tag{0:D4}", index));
				tag_node.set_Value("tag", kv_pair.Key);
				TemplateCFGUtils.WriteListToTree(kv_pair.Value, tag_node, "value");

				tags_tree.AddOrReplaceSubTree(string.Empty, tag_node);
				index++;
			}
		}
	}
}
