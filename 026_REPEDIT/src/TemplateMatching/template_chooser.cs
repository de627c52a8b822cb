/*
 * Selects templates for a matching context. The first choose_template runs a pipe of stages and
 * narrows the candidate set stage by stage until one template or none is left. Before each weight
 * or hit-count stage runs, it passes that stage the context's weight function, backup tokens,
 * synonym tables and limits. The second overload looks only at templates filed under a given tag
 * and returns the first whose conditions evaluate true and hit every positively weighted tag they
 * carry. master_template_chooser returns the first master template whose conditions match the tags
 * the context actually has.
 */
using System.Collections.Generic;
using REPINFRA;
using Infra;

namespace TemplateMatching
{
    class template_chooser
    {
        /// <summary>
        /// threshold and max_weight are set to 0 before any check, so they hold a defined value
        /// even when null is returned.
        /// </summary>
        public static ITemplateContainer choose_template(ITemplateContainer templates, TemplateMatchingContext context, weight_function_table weight_functions, SynonymTableContainer synonym_tables, out double threshold, out double max_weight, template_chooser_pipe pipe)
        {
            threshold = 0;
            max_weight = 0;
            if (context == null)
            {
                Log.Error((PackageID)4810000, "choose_template was entered with a null context");
                return null;
            }
            if (templates == null)
            {
                Log.Error((PackageID)4810000, "choose_template was entered with a null templates");
                return null;
            }
            if (weight_functions == null)
            {
                Log.Error((PackageID)4810000, "choose_template was entered with a null weight_functions");
                return null;
            }
            if (synonym_tables == null)
            {
                Log.Error((PackageID)4810000, "choose_template was entered with a null synonym_tables");
                return null;
            }

            weight_function weight = weight_functions.get_weight_function(context);
            if (weight == null)
            {
                Log.Error((PackageID)4810000, string.Format("choose_template failed to locate weight function for context({0})", context.OriginalContext));
                return null;
            }
            tokenizer_table backup_tags = weight.get_backup_tags(context);
            SynonymTableList tables = synonym_tables.get_synonym_tables(context);
            if (tables == null)
            {
                Log.Error((PackageID)4810000, string.Format("choose_template failed to locate tables for context({0})", context.OriginalContext));
                return null;
            }

            threshold = weight.get_threshold();
			max_weight = weight.get_max_weight();
            // max_hits goes only to the count-hits stage, while threshold and max_weight also
            // reach the caller through the out parameters.
            double max_hits = weight.get_max_hits();

            ITemplateContainer selectedTemplates = null;
            ITemplateContainer candidateTemplates = templates;
            foreach (template_chooser_stage stage in pipe)
            {
                // The type tests are exact, so only these two stage classes themselves receive
                // Update; any other stage runs with whatever state it already holds.
                if (stage.GetType() == typeof(template_chooser_weight_stage))
                {
                    ((template_chooser_weight_stage)stage).Update(context, weight, backup_tags, tables, threshold, max_weight);
                }
                else if (stage.GetType() == typeof(template_chooser_count_hits_stage))
                {
                    ((template_chooser_count_hits_stage)stage).Update(max_hits);
                }
                // Each stage sees only the survivors of the stage before it.
                selectedTemplates = stage.choose_template(candidateTemplates);
                // The pipe stops once a stage leaves zero or one template, and an empty result is
                // returned as it is rather than the previous candidates. If every stage leaves
                // several, the last stage's set is returned, and an empty pipe returns null.
                if (selectedTemplates == null || selectedTemplates.Count == 0 || selectedTemplates.Count == 1) 
                    break;
                candidateTemplates = selectedTemplates;
            }

            return selectedTemplates;
        }

        public static ITemplate choose_template(string tag, ITemplateContainer templates, TemplateMatchingContext context, weight_function_table weight_functions, SynonymTableContainer synonym_tables)
        {
            if (context == null)
            {
                Log.Error((PackageID)4810000, "choose_template was entered with a null context");
                return null;
            }
            if (templates == null)
            {
                Log.Error((PackageID)4810000, "choose_template was entered with a null templates");
                return null;
            }
            if (weight_functions == null)
            {
                Log.Error((PackageID)4810000, "choose_template was entered with a null weight_functions");
                return null;
            }
            if (synonym_tables == null)
            {
                Log.Error((PackageID)4810000, "choose_template was entered with a null synonym_tables");
                return null;
            }

            ITemplateContainer tagged_templates;
            // A tag with no tagged templates returns null without logging.
            if (templates.TaggedTemplatesDictionary.TryGetValue(tag, out tagged_templates))
            {
                weight_function weight = weight_functions.get_weight_function(context);
                if (weight == null)
                {
                    Log.Error((PackageID)4810000, string.Format("choose_template failed to locate weight function for context({0})", context.OriginalContext));
                    return null;
                }
                tokenizer_table backup_tags = weight.get_backup_tags(context);
                SynonymTableList tables = synonym_tables.get_synonym_tables(context);
                if (tables == null)
                {
                    Log.Error((PackageID)4810000, string.Format("choose_template failed to locate tables for context({0})", context.OriginalContext));
                    return null;
                }

                double weight_sum = 0;
                int hits = 0;

                foreach (ITemplate template in tagged_templates)
                {
                    // Counts the weight function's tags that have positive weight and appear in
                    // this template's condition list; for example weights A=2, B=0, C=1 and
                    // conditions on A and B give 1.
                    int template_conds = 0;
                    TemplateConditionList list = template.Conditions as TemplateConditionList;
                    foreach (KeyValuePair<string, tag_matching_properties> entry in weight)
                    {
                        if (list.ContainsKey(entry.Key) &&
                            entry.Value.weight > 0)
                        {
                            template_conds++;
                        }
                    }

                    // A template is accepted only if evaluate succeeds and its hit count equals
                    // that number; the first such template in enumeration order wins.
                    if (((TemplateConditionList)template.Conditions).evaluate(context, weight, tables, backup_tags, out weight_sum, out hits) &&
                        template_conds == hits)
                    {
                        return template;
                    }
                }

            }
            return null;
        }
    }

    class master_template_chooser
    {
        /// <summary>
        /// masterTemplates is walked in order and the first match is returned; null means no master
        /// matched.
        /// </summary>
        public static IMasterTemplateBase choose_master_template(IMasterTemplateContainerBase masterTemplates, TemplateMatchingContext context)
        {
            if (context == null)
            {
                Log.Error((PackageID)4810000, "choose_template was entered with a null context");
                return null;
            }

            foreach (IMasterTemplateBase master in masterTemplates)
            {
                bool isMatch = true;
                foreach (ITemplateCondition condition in master.Conditions)
                {
                    // Conditions on tags the context lacks are ignored, so a master with no
                    // conditions, or whose tags are all absent from the context, counts as a
                    // match.
                    if (context.ContainsKey(condition.tag))
                    {
                        if (!condition.is_match(context))
                        {
                            isMatch = false;
                            break;
                        }
                    }
                }

                if (isMatch)
                    return master;
            }

            return null;
        }
    }
}
