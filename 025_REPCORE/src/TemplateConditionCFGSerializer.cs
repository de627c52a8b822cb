/*
 * Converts condition lists to and from a CFG tree. Each condition becomes a child of a conditions
 * node, holding its type, a must flag stored as an integer, a name and numbered values. Reading
 * rebuilds TemplateCondition objects from those children and logs and skips any child that lacks a
 * field. Writing either returns the built tree or attaches it under a path in the m_cfg store.
 */
using System;
using System.Collections.Generic;
using Qualerex.Infra.Log;
using CFGLib;
using REPINFRA;

namespace REPCORE
{
	/// <summary>
	/// Class for serializing conditions arrays
	/// </summary>
	public class TemplateConditionCFGSerializer : ITemplateConditionSerializer
	{

		private CFG_ITree m_cfg;

        /// <summary>
        /// Class ctor
        /// </summary>
        public TemplateConditionCFGSerializer()
		{

            m_cfg = new CFG_CFGClass();

        }


        /// <summary>
        /// read conditions from path
        /// </summary>
        /// <param name="path">path in the cfg</param>
        public ITemplateConditionList Read(string path)
		{

            CFG_ITree template_tree = m_cfg.get_SubTree(path);

			if (template_tree == null)
			{

				Logger.CreateMessage(CoreBase.PkgID).Debug("Read unknown path ({0})",
                    path);
				// Returns null, not an empty list, when the path does not exist, so callers must
				// check the result.
				return null;
			}

            return Read(template_tree);

        }

        /// <summary>
        /// read conditions from a tree
        /// </summary>
        /// <param name="template_tree">tree holding the conditions</param>
        public ITemplateConditionList Read(CFG_ITree template_tree)
		{

            // The tree passed in is the parent of the conditions node, such as a conditions_table
            // entry written by the synonym serializer. Without that node the result is null, while
            // an empty conditions node gives an empty list.
            CFG_ITree current_tree = template_tree.get_SubTree("conditions");

			if (current_tree == null)
			{

				return null;
			}


            TemplateConditionList template_condition_list = new TemplateConditionList();


			// The child count is re-read on every pass. A rejected child is logged and skipped
			// with continue, so the remaining conditions still load.
			for (int index = 0; index < current_tree.get_SubTreeNum(string.Empty); index++)
			{

                CFG_ITree child_tree = current_tree.get_SubTrees(string.Empty, index);
				
				if (child_tree == null)
					continue;

                string given_type = child_tree.get_Value("conditiontype");
				
				if (given_type == null || given_type == string.Empty)
				{

					Logger.CreateMessage(
                        CoreBase.PkgID).Error(
                        "Read failed to locate conditiontype for key({0})", child_tree.KeyName);

                    continue;
				}

				
				bool must;

				try
				{

					// must is stored as an integer, so nonzero converts to true and zero to false.
					// Any exception while reading or converting it is logged, and the child is
					// skipped.
					must = Convert.ToBoolean(child_tree.get_IntValue("must"));

                }
				catch(Exception ex)
				{

					Logger.CreateMessage(CoreBase.PkgID).Error(
                        "Read failed to locate must for key({0})", ex, child_tree.KeyName);

                    continue;
				}

		
				string tag = child_tree.get_Value("name");
				
				if (tag == null || tag == string.Empty)
				{

					Logger.CreateMessage(CoreBase.PkgID).Error("Read failed to locate name for key({0})",
                        child_tree.KeyName);

                    continue;
                }


				//read values

				System.Collections.Generic.List <string> values = new System.Collections.Generic.List<string>()	;

				CFG_Iterators iterators = new CFG_IteratorsClass();

				iterators.InitValueIterator(child_tree, "value");
				while (iterators.IsValid() == 1)
				{
					values.Add(iterators.ValueStr);

					iterators.NextVal();	
				}

				

				// A condition needs at least one value; a condition with none is rejected.
				if (values.Count == 0)
				{

					Logger.CreateMessage(CoreBase.PkgID).Error("Read failed to locate values for key({0})",
                        child_tree.KeyName);
                    continue;
                }


			    TemplateCondition new_condition = new TemplateCondition(given_type, values, tag, must);
                template_condition_list.Add(new_condition);


            }

            return template_condition_list;

        }

        /// <summary>
        /// Convert a ITemplateConditionList to an ITree without writing to cfg
        /// </summary>
        /// <param name="condition_list">the ITemplateConditionList</param>
        /// <returns>the generated ITree</returns>
        public CFG_ITree WriteToCFGTree(ITemplateConditionList condition_list)
        {
            // Builds a detached tree named conditions and leaves m_cfg untouched; an empty list
            // yields an empty conditions node.
            CFG_ITree template_tree = new CFG_SubTreeClass();

            template_tree.InitEmptyTree();

            template_tree.RenameKey(string.Empty, "conditions");

            // Indices start at 1 for the unpadded names condition1, condition2 and value1, value2;
            // index - 1 addresses the zero-based list.
            for (int index = 1; index <= condition_list.Count; index++)
            {
                CFG_ITree current_condition = new CFG_SubTreeClass();

                current_condition.InitEmptyTree();

                current_condition.RenameKey(string.Empty, "condition" + index.ToString());

                ITemplateCondition template_condition = condition_list[index - 1] as ITemplateCondition;

                current_condition.set_Value("conditiontype", template_condition.condition_type);

                // The bool is written as 1 or 0, so Read's integer-to-bool conversion restores it.
                current_condition.set_IntValue("must", Convert.ToInt32(template_condition.must));

                current_condition.set_Value("name", template_condition.tag);

                //add values

                for (int index2 = 1; index2 <= template_condition.values.Count; index2++)
                {

                    current_condition.set_Value("value" + index2.ToString(), template_condition.values[index2 - 1]);

                }

                template_tree.AddOrReplaceSubTree(string.Empty, current_condition);
            }

            return template_tree;
        }

        /// <summary>
        /// Write a template_condition_list to cfg
        /// </summary>
        /// <param name="path">the path to insert the condition</param>
        /// <param name="condition_list">the conditions to write</param>
        public void Write(string path, ITemplateConditionList condition_list)
		{
            CFG_ITree template_tree = WriteToCFGTree(condition_list);

            // Attaches the generated conditions tree under path in the m_cfg store.
            m_cfg.AddOrReplaceSubTree(path, template_tree);

		}


	}
}
