/*
 * Reads and writes template weight functions in the configuration tree. Read walks the
 * weight_functions subtree under a path: each child yields a condition list, via
 * TemplateConditionCFGSerializer, paired with a weight function that ReadWeightFunction builds
 * from the child's tag_matching_properties subtree. Write builds the same shape, naming children
 * weight_function0001, weight_function0002 and so on, and adds it at the path through the same
 * m_cfg instance. Booleans, enums and the generate flag are written in the forms the reader
 * converts back.
 */
using System;
using System.Collections.Generic;
using CFGLib;

namespace REPCORE
{
    public class WeightFunctionsCFGSerializer
    {
        /// <summary>
        /// The single configuration handle used by both Read and Write.
        /// </summary>
        private CFG_ITree m_cfg;

        public WeightFunctionsCFGSerializer()
        {
            m_cfg = new CFG_CFGClass();
        }

        public weight_function_table Read(string path)
        {
            TemplateConditionCFGSerializer condSerializer = new TemplateConditionCFGSerializer();

            weight_function_table table = new weight_function_table();
            
            // The table keeps the order of the subtrees. An entry whose subtree comes back null is
            // skipped rather than added.
            CFG_ITree weight_functions_tree = m_cfg.get_SubTree(path + "\\weight_functions");
            int numOfSubTrees = weight_functions_tree.get_SubTreeNum(string.Empty);
            for (int i = 0; i < numOfSubTrees; ++i)
            {
                CFG_ITree condTree = weight_functions_tree.get_SubTrees(string.Empty, i);
                if (null == condTree) continue;
                // The as-cast yields null when the serializer returns another type, so a table
                // entry can pair a null condition list with a weight function.
                TemplateConditionList conditionList = condSerializer.Read(condTree) as TemplateConditionList;
                weight_function wf = ReadWeightFunction(condTree);

                table.Add(new KeyValuePair<TemplateConditionList,weight_function>(conditionList as TemplateConditionList, wf));
            }

            return table;
        }

        /// <summary>
        /// With no tag_matching_properties subtree, the result is an empty weight function, not
        /// null.
        /// </summary>
        public weight_function ReadWeightFunction(CFG_ITree cfg_tree)
        {
            weight_function wf = new weight_function();

            CFG_ITree tag_matching_properties_tree = cfg_tree.get_SubTree("tag_matching_properties");
            if (null == tag_matching_properties_tree) return wf;

            CFG_Iterators iter = new CFG_Iterators();
            iter.InitTreeIterator(tag_matching_properties_tree, "weight_function");

            for (; iter.IsValid() == 1; iter.NextVal())
            {
                CFG_ITree props_tree = iter.ValueTree;

                string key = props_tree.get_Value("Key");
                string condition_type = props_tree.get_Value("condition_type");
                int count_function_weight = props_tree.get_IntValue("count_function_weight");
                string generate_operator = props_tree.get_Value("generate_operator");
                int hit_function_weight = props_tree.get_IntValue("hit_function_weight");
                string interchanged_tag = props_tree.get_Value("interchanged_tag");
                // Convert.ToBoolean accepts True or False in any letter case, which is what Write
                // stores via bool.ToString. Other text throws FormatException, and a null string
                // gives false.
                bool is_must = Convert.ToBoolean(props_tree.get_Value("is_must"));
                int tokenize_depth = props_tree.get_IntValue("tokenize_depth");
                string tokenize_separators = props_tree.get_Value("tokenize_separators");
                string type = props_tree.get_Value("type");
                // Enum.Parse needs the stored member name and throws on unknown text or null, so
                // one malformed entry stops the whole Read instead of being skipped.
                tag_matching_properties.enum_use_backup_tag use_backup_tag =
                    (tag_matching_properties.enum_use_backup_tag)Enum.Parse
                        (typeof(tag_matching_properties.enum_use_backup_tag),
                        props_tree.get_Value("use_backup_tag"));
                string value_table_name = props_tree.get_Value("value_table_name");
                int weight = props_tree.get_IntValue("weight");
                tag_matching_properties.enum_weight_type weight_type = 
                    (tag_matching_properties.enum_weight_type)Enum.Parse
                        (typeof(tag_matching_properties.enum_weight_type), 
                        props_tree.get_Value("weight_type"));

                List<string> backup_tags = TemplateCFGUtils.ReadListFromTree(props_tree, "backup_tags");
                List<string> filter_list = TemplateCFGUtils.ReadListFromTree(props_tree, "filter_list");
                // A missing generate value defaults to 1 and so reads as true; any nonzero integer
                // also maps to true.
                bool generate = Convert.ToBoolean(props_tree.get_DefaultIntValue("generate",1));

                wf.Add(key,new tag_matching_properties(type, weight, weight_type, interchanged_tag, backup_tags,
                    use_backup_tag, value_table_name, tokenize_separators, tokenize_depth, condition_type, 
                    generate_operator, is_must, filter_list, hit_function_weight, count_function_weight, generate));
            }

            return wf;
        }

        /// <summary>
        /// Produces the subtree ReadWeightFunction looks up: its root is renamed
        /// tag_matching_properties, and each entry is named weight_function followed by a
        /// four-digit number.
        /// </summary>
        public CFG_ITree WriteWeightFunction(weight_function wf)
        {
            CFG_ITree toRet = new CFG_SubTreeClass();
            toRet.InitEmptyTree();
            toRet.RenameKey(string.Empty, "tag_matching_properties");


            int wfCount = wf.Count;
            // Names are 1-based while the list is indexed at i-1, so the third entry, index 2, is
            // written as weight_function0003. D4 pads numbers below 10000 to four digits.
            for (int i = 1; i <= wfCount; ++i)
            {
                CFG_ITree weightFunctionTree = new CFG_SubTreeClass();
                weightFunctionTree.InitEmptyTree();
                weightFunctionTree.RenameKey(string.Empty, string.Format("weight_function{0:D4}", i));

                weightFunctionTree.set_Value("Key", wf[i-1].Key);
                weightFunctionTree.set_Value("condition_type", wf[i-1].Value.condition_type);
                weightFunctionTree.set_IntValue("count_function_weight", wf[i-1].Value.count_function_weight);
                weightFunctionTree.set_Value("generate_operator", wf[i-1].Value.generate_operator);
                weightFunctionTree.set_IntValue("hit_function_weight", wf[i-1].Value.hit_function_weight);
                weightFunctionTree.set_Value("interchanged_tag", wf[i-1].Value.interchanged_tag);
                // is_must is written as True or False and generate as 0 or 1, the forms
                // ReadWeightFunction converts back. Enums are written as member names for
                // Enum.Parse.
                weightFunctionTree.set_Value("is_must", wf[i-1].Value.is_must.ToString());
                weightFunctionTree.set_IntValue("tokenize_depth", wf[i-1].Value.tokenize_depth);
                weightFunctionTree.set_Value("tokenize_separators", wf[i-1].Value.tokenize_separators);
                weightFunctionTree.set_Value("type", wf[i-1].Value.type);
                weightFunctionTree.set_Value("use_backup_tag", wf[i-1].Value.use_backup_tag.ToString());
                weightFunctionTree.set_Value("value_table_name", wf[i-1].Value.value_table_name);
                weightFunctionTree.set_IntValue("weight", wf[i-1].Value.weight);
                weightFunctionTree.set_Value("weight_type", wf[i-1].Value.weight_type.ToString());

                TemplateCFGUtils.WriteListToTree(wf[i-1].Value.backup_tags,weightFunctionTree,"backup_tags");
                TemplateCFGUtils.WriteListToTree(wf[i-1].Value.filter_list,weightFunctionTree,"filter_list");
                weightFunctionTree.set_IntValue("generate", Convert.ToInt32(wf[i-1].Value.generate));

                toRet.AddOrReplaceSubTree(string.Empty, weightFunctionTree);
            }
            
            return toRet;
        }

        public void Write(string path, weight_function_table wf_table)
        {
            TemplateConditionCFGSerializer cond_serializer = new TemplateConditionCFGSerializer();

            CFG_ITree weight_functions_tree = new CFG_SubTreeClass();
            weight_functions_tree.InitEmptyTree();
            weight_functions_tree.RenameKey(string.Empty, "weight_functions");

            int wftCount = wf_table.Count;
            // Entries with a null condition list or a null weight function are left out, but i
            // still advances, so names can skip: a null second entry yields weight_function0001
            // followed by weight_function0003.
            for (int i = 1; i <= wftCount; ++i)
            {
                CFG_ITree weightFunctionTree = new CFG_SubTreeClass();
                weightFunctionTree.InitEmptyTree();
                weightFunctionTree.RenameKey(string.Empty, string.Format("weight_function{0:D4}",i));
                TemplateConditionList conditions = wf_table[i - 1].Key;
                weight_function weightfunction = wf_table[i - 1].Value;
                if(conditions != null && weightfunction != null)
                {
                    // Each entry holds the condition tree and the tag_matching_properties tree
                    // side by side, the two parts Read hands to the condition serializer and to
                    // ReadWeightFunction.
                    CFG_ITree conditionTree = cond_serializer.WriteToCFGTree(conditions);
                    weightFunctionTree.AddOrReplaceSubTree(string.Empty, conditionTree);
                    CFG_ITree weightFunctionWritten = WriteWeightFunction(weightfunction);
                    weightFunctionTree.AddOrReplaceSubTree(string.Empty, weightFunctionWritten);
                    weight_functions_tree.AddOrReplaceSubTree(string.Empty, weightFunctionTree);
                }
            }

            m_cfg.AddOrReplaceSubTree(path, weight_functions_tree);
        }
    }
}
