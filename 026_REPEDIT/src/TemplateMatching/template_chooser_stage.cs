using System;
using System.Collections.Generic;
using REPINFRA;
using Infra;

namespace TemplateMatching
{
    /// <summary>
    /// Base class for the pipe stages. Each stage returns only the templates that tie for the
    /// highest fitness.
    /// </summary>
    abstract class template_chooser_stage
    {
        public abstract ITemplateContainer choose_template(ITemplateContainer templates);

        /// <summary>
        /// Keeps the templates tied at the best fitness seen so far. A fitness at or below the
        /// starting value is never added, so with a start of 0, templates at fitness 0 survive only
        /// as ties.
        /// </summary>
        protected static double max_function(ITemplateContainer most_fit_templates, double max_value, ITemplate t)
        {
            if (t.fitness > max_value)
            {
                most_fit_templates.Clear();
                most_fit_templates.Add(t);
                max_value = t.fitness;
            }
            else if (t.fitness == max_value)
            {
                most_fit_templates.Add(t);
            }
            return max_value;
        }
    }

    class template_chooser_pipe : List<template_chooser_stage>
    {
    }

    class template_chooser_weight_stage : template_chooser_stage
    {
        #region Local Members

		/// <summary>
		/// These fields are set through Update before choose_template runs, and stay unset until
		/// then.
		/// </summary>
		private weight_function wf;
        private tokenizer_table backup_tags;
        private SynonymTableList tables;
        private double threshold;
        private double max_weight;
        private TemplateMatchingContext context;
        
        #endregion

        #region Constructor

        public template_chooser_weight_stage()
        {
        }
        public void Update(TemplateMatchingContext context, weight_function wf, tokenizer_table backup_tags, SynonymTableList tables, double threshold, double max_weight)
        {
            this.wf = wf;
            this.backup_tags = backup_tags;
            this.tables = tables;
            this.threshold = threshold;
            this.max_weight = max_weight;
            this.context = context;
        }
        #endregion

        #region Overrides

        public override ITemplateContainer choose_template(ITemplateContainer templates)
        {
            // The result container has the input's runtime type, which therefore needs a
            // parameterless constructor.
            ITemplateContainer selectedTemplates = (ITemplateContainer)Activator.CreateInstance(templates.GetType());
            double max_value = 0;
            foreach (ITemplate t in templates)
            {
                // verify that the scope is a match before going further
                if ( ( t.scope & templates.Scope ) == t.scope )
                {
                    // Fitness, weight and hits are reset here. The later stages add to fitness, so
                    // this stage must run first or the values are stale.
                    t.fitness = 0;
                    t.total_weight = 0;
                    t.num_hits = 0;
                    TemplateConditionList list = t.Conditions as TemplateConditionList;
                    if (list == null)
                    {
                        Log.Debug((PackageID)4810000, "choose_template conditions are null.");
                        continue;
                    }
                    double total;
                    int hits;
                    if (list.evaluate(context, wf, tables, backup_tags, out total, out hits))
                    {
                        t.total_weight = total;
                        t.num_hits = hits;

                        // Templates below the threshold are dropped. Fitness is normalized: weight
                        // 6 against a max weight of 8 gives 0.75.
                        if (t.total_weight >= threshold)
                        {
                            if (max_weight > 0)
                            {
                                t.fitness = t.total_weight / max_weight;
                            }
                            else
                            {
                                t.fitness = 0;
                            }

                            max_value = max_function(selectedTemplates, max_value, t);
                        }
                    }
                }
            }

            return selectedTemplates;
        }

        #endregion
    }

    // counts the number of hits for this template
    //  writes the % of total hits for the most specific template to t.fitness 
    class template_chooser_count_hits_stage : template_chooser_stage
    {
        #region Local Members

        double max_hits;

        #endregion

        #region Constructor

        public template_chooser_count_hits_stage()
        {
        }

        public void Update(double max_hits)
        {
            this.max_hits = max_hits;
        }
        #endregion

        #region Overrides
        public override ITemplateContainer choose_template(ITemplateContainer templates)
        {
            ITemplateContainer selectedTemplates = (ITemplateContainer)Activator.CreateInstance(templates.GetType());

            double max_value = 0;
            foreach (ITemplate t in templates)
            {
                double dtemp = 0;

                if (max_hits > 0)
                {
                    // Adds the hit ratio to the fitness: 3 hits against a max of 4 adds 0.75.
                    dtemp = t.num_hits / max_hits;
                }

                t.fitness += dtemp;
                max_value = max_function(selectedTemplates, max_value, t);
            }

            return selectedTemplates;
        }

        #endregion
    }

    // counts the number of conditions in the template and takes the % of the number of hits for the template
    //  writes the result to t.fitness
    class template_chooser_count_conds_stage : template_chooser_stage
    {
        #region Overrides

        public override ITemplateContainer choose_template(ITemplateContainer templates)
        {
            ITemplateContainer selectedTemplates = (ITemplateContainer)Activator.CreateInstance(templates.GetType());
            double max_value = 0;
            foreach (ITemplate t in templates)
            {
                // Ratio of hits to conditions. A template with no conditions adds 0.
                double dtemp = 0;
                if (t.Conditions.Count > 0)
                {
                    dtemp = (double)t.num_hits / t.Conditions.Count;
                }
                t.fitness += dtemp;
                max_value = max_function(selectedTemplates, max_value, t);
            }

            return selectedTemplates;
        }

        #endregion
    }

    // evaluates the scope value and writes it to t.fitness
    class template_chooser_scope_stage : template_chooser_stage
    {
        #region Local Functions

        private double get_scope_value(TemplateScope scope)
        {
            // Only Organization adds to fitness; every other scope adds 0.
            if (scope == TemplateScope.BangImaging) return 0;
            if (scope == TemplateScope.Institution) return 0;
            if (scope == TemplateScope.Organization) return 1;

            return 0;
        }

        #endregion

        #region Overrides

        public override ITemplateContainer choose_template(ITemplateContainer templates)
        {
            ITemplateContainer selectedTemplates = (ITemplateContainer)Activator.CreateInstance(templates.GetType());
            double max_value = 0;
            foreach (ITemplate t in templates)
            {
                double dtemp = get_scope_value(t.scope);
                t.fitness += dtemp;
                max_value = max_function(selectedTemplates, max_value, t);
            }

            return selectedTemplates;
        }

        #endregion
    }

    // evaluates the priority value and writes it to t.fitness
    class template_chooser_priority_stage : template_chooser_stage
    {
        #region Local Functions

        private double get_priority_value(TemplatePriority priority)
        {
            // VeryLow and Low both add 0.4.
            if (priority == TemplatePriority.VeryHigh) return 1;
            if (priority == TemplatePriority.High) return 0.8;
            if (priority == TemplatePriority.Medium) return 0.6;
            if (priority == TemplatePriority.Low) return 0.4;
            if (priority == TemplatePriority.VeryLow) return 0.4;
            return 0;
        }

        #endregion

        #region Overrides

        public override ITemplateContainer choose_template(ITemplateContainer templates)
        {
            ITemplateContainer selectedTemplates = (ITemplateContainer)Activator.CreateInstance(templates.GetType());
            double max_value = 0;
            foreach (ITemplate t in templates)
            {
                double dtemp;
                dtemp = get_priority_value(t.priority);
                t.fitness += dtemp;
                max_value = max_function(selectedTemplates, max_value, t);
            }
            return selectedTemplates;
        }

        #endregion
    }

}
