/*
 * Scoring stages for choosing report templates. Each stage walks a template container, updates
 * each template's fitness, and passes the template to max_function along with a running value,
 * collecting the results in a new container of the same runtime type. The weight stage resets
 * fitness, total weight and hit count, then scores templates by evaluating their conditions
 * against a context. The other stages only add to fitness, so a template's final score depends on
 * which stages ran before it on the same objects. The weight and hit-count stages take their
 * inputs through Update, which must be called before choose_template.
 */
using System;
using REPINFRA;
using REPCORE;
using Qualerex.Infra.Log;

namespace REPCORE
{
    public class template_chooser_weight_stage : template_chooser_stage
    {
        weight_function wf;
        tokenizer_table backup_tags;
        SynonymTableList tables;
        double threshold;
        double max_weight;
        TemplateMatchingContext context;


        public template_chooser_weight_stage() { }

        /// <summary>
        /// Only stores the inputs that choose_template uses. Nothing is checked here, so a null
        /// context or table is handed on to conds.evaluate as is.
        /// </summary>
        public void Update(TemplateMatchingContext context, weight_function wf, tokenizer_table backup_tags, SynonymTableList tables, double threshold, double max_weight)
        {
            this.wf = wf;
            this.backup_tags = backup_tags;
            this.tables = tables;
            this.threshold = threshold;
            this.max_weight = max_weight;
            this.context = context;
        }

        public override ITemplateContainer choose_template(ITemplateContainer templates)
        {
            // Activator.CreateInstance needs the container's runtime type to have a public
            // parameterless constructor. Within this method, only max_function is handed the new
            // container.
            ITemplateContainer ret_templates = (ITemplateContainer)Activator.CreateInstance(templates.GetType());

            double max_func_val = 0.0;


            foreach (ITemplate t in templates)
            {
                // Skips a template unless every scope bit it carries is also set in the
                // container's Scope. A skipped template keeps its old fitness and hit values.
                if (t.scope != (t.scope & templates.Scope))
                {
                    continue;
                }

                // Reset before evaluation, so a template whose conditions are null or do not
                // evaluate to true ends with zeros rather than values from an earlier run.
                t.fitness = 0.0;
                t.total_weight = 0.0;
                t.num_hits = 0.0;
                TemplateConditionList conds = t.Conditions as TemplateConditionList;

                if (null == conds)
                {
                    Logger.CreateMessage(CoreLogPkg.CoreEasy, @"V:\mp\mp\src\REPCORE\TemplatesManaging\TemplateMatching.cs", 3370, "choose_template").Debug("choose_template conditions are null.", System.Array.Empty<object>());
                    continue;
                }

                double weight;
                int num_hits;
                if (true == conds.evaluate(context,wf, tables, backup_tags, out weight, out num_hits))
                {
                    // copy values into template
                    t.total_weight = weight;
                    t.num_hits = num_hits;

                    // Only templates at or above threshold reach max_function. Fitness is weight
                    // relative to max_weight, e.g. 6 of 8 gives 0.75; a max_weight of zero or less
                    // gives 0.
                    if (t.total_weight >= threshold)
                    {
                        if (max_weight > 0.0)
                        {
                            t.fitness = t.total_weight / max_weight;
                        }
                        else
                        {
                            t.fitness = 0.0;
                        }
                        max_func_val = max_function(ret_templates, max_func_val, t);
                    }
                }

            }

            return ret_templates;
        }
    }

    public class template_chooser_count_hits_stage : template_chooser_stage
    {
        double max_hits = 0;

        public template_chooser_count_hits_stage()
        {
        }

        public void Update(double max_hits)
        {
            this.max_hits = max_hits;
        }

        public override ITemplateContainer choose_template(ITemplateContainer templates)
        {

            ITemplateContainer ret_templates = (ITemplateContainer)Activator.CreateInstance(templates.GetType());

            double max_func_val = 0.0;
            foreach (ITemplate t in templates)
            {
                double count_fit = 0.0;
                // Adds hits as a share of max_hits, e.g. 3 hits with max_hits 4 adds 0.75; a
                // max_hits of zero or less adds nothing. Unlike the weight stage, every template
                // is passed to max_function, with no scope check.
                if (max_hits > 0)
                {
                    count_fit = t.num_hits / max_hits;
                }
                t.fitness += count_fit;

                max_func_val = max_function(ret_templates, max_func_val, t);

            }

            return ret_templates;
        }

    }


    public class template_chooser_count_conds_stage : template_chooser_stage
    {

        public override ITemplateContainer choose_template(ITemplateContainer templates)
        {

            ITemplateContainer ret_templates = (ITemplateContainer)Activator.CreateInstance(templates.GetType());

            double max_func_val = 0.0;
            foreach (ITemplate t in templates)
            {
                // Adds the share of conditions that hit, e.g. 2 hits of 4 conditions adds 0.5.
                // num_hits holds a double, so this is floating-point division and does not
                // truncate.
                double count_fit = t.num_hits / t.Conditions.Count;
                t.fitness += count_fit;

                max_func_val = max_function(ret_templates, max_func_val, t);

            }

            return ret_templates;
        }

    }

    public class template_chooser_scope_stage : template_chooser_stage
    {
        /// <summary>
        /// System scope scores 1.0. Group, User and any other value score 0.0, so this stage can
        /// only raise System templates relative to the rest.
        /// </summary>
        private double get_scope_value(TemplateScope scope)
        {

            switch (scope)
            {

                case TemplateScope.Group:
                    {
                        return 0.0;
                    }
                case TemplateScope.User:
                    {
                        return 0.0;
                    }
                case TemplateScope.System:
                    {
                        return 1.0;
                    }
            }
            return 0.0;
        }

        public override ITemplateContainer choose_template(ITemplateContainer templates)
        {

            ITemplateContainer ret_templates = (ITemplateContainer)Activator.CreateInstance(templates.GetType());

            double max_func_val = 0.0;
            foreach (ITemplate t in templates)
            {
                double c_val = get_scope_value(t.scope);
                t.fitness += c_val;

                max_func_val = max_function(ret_templates, max_func_val, t);

            }

            return ret_templates;
        }
    }

    public class template_chooser_priority_stage : template_chooser_stage
    {
        /// <summary>
        /// Maps priority to a bonus from 1.0 down to 0.4. Low and VeryLow both give 0.4, so this
        /// stage does not separate them, and any unlisted value gives 0.0.
        /// </summary>
        private double get_priority_value(TemplatePriority priority)
        {

            switch (priority)
            {

                case TemplatePriority.VeryHigh:
                    {
                        return 1.0;
                    }
                case TemplatePriority.High:
                    {
                        return 0.8;
                    }
                case TemplatePriority.Medium:
                    {
                        return 0.6;
                    }
                case TemplatePriority.Low:
                    {
                        return 0.4;
                    }
                case TemplatePriority.VeryLow:
                    {
                        return 0.4;
                    }


            }
            return 0.0;
        }

        public override ITemplateContainer choose_template(ITemplateContainer templates)
        {

            ITemplateContainer ret_templates = (ITemplateContainer)Activator.CreateInstance(templates.GetType());

            double max_func_val = 0.0;
            foreach (ITemplate t in templates)
            {
                double c_val = get_priority_value(t.priority);
                // The bonus is added to whatever fitness the template already carries, e.g. 0.75
                // with High priority becomes 1.55.
                t.fitness += c_val;

                max_func_val = max_function(ret_templates, max_func_val, t);

            }

            return ret_templates;
        }
    }


}
