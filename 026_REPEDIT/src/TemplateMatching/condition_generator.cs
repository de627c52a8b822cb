using System;
using System.Collections.Generic;
using REPINFRA;
using Infra;

namespace TemplateMatching
{
    /// <summary>
    /// Map from backup tag name to its tokenizer. Every bulk call below fans out to all tokenizers,
    /// so one call affects the whole backup pool.
    /// </summary>
    class tokenizer_table : Dictionary<string, tokenizer>
    {
        public void cannonize(string tag, SynonymTableList tables)
        {
            foreach (tokenizer entry in this.Values)
            {
                entry.cannonize(tag, tables);
            }
        }

        public void remove_tokens(List<string> values)
        {
            foreach (tokenizer entry in this.Values)
            {
                entry.remove_tokens(values);
            }
        }

        public void remove_cannonic_values(string tag)
        {
            foreach (tokenizer entry in this.Values)
            {
                entry.remove_cannonic_values(tag);
            }
        }

        public void reset()
        {
            foreach (tokenizer entry in this.Values)
            {
                entry.reset();
            }
        }

        public List<string> get_unknown_tokens()
        {
            return get_unknown_tokens(-1);
        }

        /// <summary>
        /// Merges each tokenizer's unknown tokens, keeping first-seen order and dropping duplicates
        /// across tokenizers. A depth of -1 is what the parameterless overload passes.
        /// </summary>
        public List<string> get_unknown_tokens(int depth)
        {
            List<string> unknowns = new List<string>();
            // Used only as a set for the duplicate check, while the list keeps the insertion
            // order.
            Dictionary<string, string> known_unknowns = new Dictionary<string, string>();
            foreach (KeyValuePair<string, tokenizer> pair in this)
            {
                List<string> list = pair.Value.get_unknown_tokens(depth);
                if (list != null)
                {
                    foreach (string unknown in list)
                    {
                        if (!known_unknowns.ContainsKey(unknown))
                        {
                            known_unknowns[unknown] = unknown;
                            unknowns.Add(unknown);
                        }
                    }
                }
            }
            return unknowns;
        }

        public List<string> get_top_level_unknown_tokens()
        {
            List<string> unknowns = new List<string>();
            Dictionary<string, string> known_unknowns = new Dictionary<string, string>();
            foreach (KeyValuePair<string, tokenizer> pair in this)
            {
                List<string> list = pair.Value.get_top_level_unknown_tokens();
                if (list != null)
                {
                    foreach (string unknown in list)
                    {
                        if (!known_unknowns.ContainsKey(unknown))
                        {
                            known_unknowns[unknown] = unknown;
                            unknowns.Add(unknown);
                        }
                    }
                }
            }
            return unknowns;
        }

        /// <summary>
        /// Canonic values for the tag, gathered from every tokenizer and de-duplicated. An empty
        /// list means no tokenizer produced any, so callers never see null from here.
        /// </summary>
        public List<string> get_cannonic_values(string tag)
        {
            List<string> cvalues = new List<string>();
            Dictionary<string, string> known_cvalues = new Dictionary<string, string>();
            foreach (KeyValuePair<string, tokenizer> pair in this)
            {
                List<string> list = pair.Value.get_cannonic_values(tag);
                if (list != null)
                {
                    foreach (string cvalue in list)
                    {
                        if (!known_cvalues.ContainsKey(cvalue))
                        {
                            known_cvalues[cvalue] = cvalue;
                            cvalues.Add(cvalue);
                        }
                    }
                }
            }
            return cvalues;
        }

        /// <summary>
        /// Write-only property; it only forwards the flag to each tokenizer, so no table-level
        /// state is kept.
        /// </summary>
        public bool allow_undo_last_cannonize
        {
            set 
            {
                foreach (KeyValuePair<string, tokenizer> pair in this)
                {
                    pair.Value.allow_undo_last_cannonize = value;
                }
            }
        }

        public void undo_last_cannonize()
        {
            foreach (KeyValuePair<string, tokenizer> pair in this)
            {
                pair.Value.undo_last_cannonize();
            }
        }

    }

    /// <summary>
    /// Turns a study context into template conditions, using the weight function and synonym tables
    /// chosen for that context.
    /// </summary>
    class condition_generator
    {
        private weight_function_table m_weight_function_table;
        private SynonymTableContainer m_synonym_table_container;

		public condition_generator(weight_function_table weight_functions, SynonymTableContainer tag_value_tables)
        {
            m_weight_function_table = weight_functions;
            m_synonym_table_container = tag_value_tables;
        }

        // this function will generate a list of condition strings based on the userdesc.
        // it will use tables to convert keywords into the 'correct' tokens for matching.
        // it will use a weight function table to understand how to order and arrange the strings
        // so when a template is chosen the most matching one will come up.
        public TemplateConditionList generate(TemplateMatchingContext context)
        {
            // Each missing input is logged and returns null rather than an empty list, so callers
            // must handle null.
            if (context == null)
            {
                Log.Error((PackageID)4810000, "generate was entered with a null context");
                return null;
            }

            weight_function wf = m_weight_function_table.get_weight_function(context);
            if (wf == null)
            {
                Log.Error((PackageID)4810000, string.Format("generate failed to locate weight function for context({0})", context.OriginalContext));
                return null;
            }

            SynonymTableList tables = m_synonym_table_container.get_synonym_tables(context);
            if (tables == null)
            {
                Log.Error((PackageID)4810000, string.Format("generate failed to locate tables for context({0})", context.OriginalContext));
                return null;
            }

            TemplateConditionList list = new TemplateConditionList();
            // The backup pool is built per call. Tokens consumed by one tag are removed from it,
            // so the order of tags in the weight function decides which tag claims a shared token.
            tokenizer_table backup_tags = wf.get_backup_tags(context);
            // go through all the possible tags and
            // generate a condition based on the weight function
            /////////////////////////////////////
            foreach (KeyValuePair<string, tag_matching_properties> entry in wf)
            {
                string tag = entry.Key;
                tag_matching_properties props = entry.Value;


                // Tags with generate off produce no condition and leave the backup pool untouched.
                if (props.generate)
                {
                    // cannonize based on tag was selected so copy each value
                    // we need to check them against the tables.
                    /////////////////////////////////////
                    backup_tags.cannonize(tag, tables);

                    switch (props.use_backup_tag)
                    {
                        // use dicom values only and add to list.
                        /////////////////////////////////////
                        case tag_matching_properties.enum_use_backup_tag.Dicom:
                            {
                                bool has_cannonic_values = false;
                                List<string> values = get_values(context, tag, tables, out has_cannonic_values);
                                // Even in Dicom-only mode, matching backup values are removed from
                                // the pool, so later tags or the None case cannot reuse them.
                                add_backup_or_dicom_condition(values, list, has_cannonic_values, props, tag, backup_tags);
                            }
                            break;
                        // use backup value only and add to list.
                        /////////////////////////////////////
                        case tag_matching_properties.enum_use_backup_tag.Backup:
                            {
                                List<string> values = get_backup_values(backup_tags, props, tag);
                                // Nothing is removed when no backup values exist. Backup values
                                // always count as canonic, so they are removed by tag rather than
                                // by token.
                                if (values.Count > 0)
                                {
                                    add_condition(list, values, props, tag);
                                    backup_tags.remove_cannonic_values(tag);
                                }
                            }
                            break;
                        // check Dicom value and if empty use bakcup value, add list to condition.
                        /////////////////////////////////////
                        case tag_matching_properties.enum_use_backup_tag.BackupIfEmpty:
                            {
                                bool has_cannonic_values = false;
                                List<string> values = get_values(context, tag, tables, out has_cannonic_values);
                                if (values == null || values.Count == 0)
                                {
                                    values = get_backup_values(backup_tags, props, tag);
                                    if (values.Count > 0)
                                    {
                                        // Backup values are marked canonic so that
                                        // add_backup_or_dicom_condition removes them by tag
                                        // instead of as raw tokens.
                                        has_cannonic_values = true;
                                    }
                                }
                                add_backup_or_dicom_condition(values, list, has_cannonic_values, props, tag, backup_tags);
                            }
                            break;
                        // check backup value and if empty use dicom value, add list to condition.
                        /////////////////////////////////////
                        case tag_matching_properties.enum_use_backup_tag.DicomIfEmpty:
                            {
                                bool has_cannonic_values = false;
                                List<string> values = get_backup_values(backup_tags, props, tag);
                                // The Dicom values are used only when no backup value exists for
                                // the tag; has_cannonic_values then comes from get_values.
                                if (values.Count == 0)
                                {
                                    values = get_values(context, tag, tables, out has_cannonic_values);
                                }
                                else
                                {
                                    has_cannonic_values = true;
                                }
                                add_backup_or_dicom_condition(values, list, has_cannonic_values, props, tag, backup_tags);
                            }
                            break;
                        // combine the values in both Dicom and in backup, add list to condition.
                        /////////////////////////////////////
                        case tag_matching_properties.enum_use_backup_tag.Both:
                            {
                                bool has_cannonic_values = false;
                                List<string> concat_list = new List<string>();

                                // Backup values go first, so they lead the joined condition
                                // string. Dicom values are appended only if not already present.
                                // Example: backup [A,B] and Dicom [B,C] give [A,B,C].
                                List<string> backup_value = get_backup_values(backup_tags, props, tag);
                                if (backup_value.Count > 0)
                                {
                                    has_cannonic_values = true;
                                    concat_list.AddRange(backup_value);
                                }
                                bool dicom_has_cannonic = false;
                                List<string> dicom_value = get_values(context, tag, tables, out dicom_has_cannonic);
                                if (dicom_value != null && dicom_value.Count > 0)
                                {
                                    foreach(string value in dicom_value)
                                    {
                                        if (!concat_list.Contains(value))
                                        {
                                            concat_list.Add(value);
                                        }
                                    }
                                    // The result counts as canonic if either source was canonic.
                                    // That sends removal down the by-tag path even when part of
                                    // the Dicom input was raw.
                                    if (dicom_has_cannonic && !has_cannonic_values)
                                    {
                                        has_cannonic_values = true;
                                    }
                                }
                                add_backup_or_dicom_condition(concat_list, list, has_cannonic_values, props, tag, backup_tags);
                            }
                            break;

                        case tag_matching_properties.enum_use_backup_tag.None:
                            {
                                tokenizer values = null;
                                if (backup_tags.TryGetValue(tag, out values))
                                {
                                    // Only unknown tokens down to depth 1 become a condition here,
                                    // passed as separate strings rather than joined by the
                                    // generate operator.
                                    List<string> unknowns = values.get_unknown_tokens(1);
                                    if (unknowns != null && unknowns.Count > 0)
                                    {
                                        list.Add(new TemplateCondition(props.condition_type, unknowns, tag, props.is_must));
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            return list;
        }

        // retrieve a list of values given the tag for the current context.
        // copying the values found within the context, 
        // then cannonize the list if there are cannonic values.
        private List<string> get_values(TemplateMatchingContext context, string tag, SynonymTableList tables, out bool has_cannonic_values)
        {
            // Returns null when the context lacks the tag. It returns the raw context list when
            // the tag has no synonym table, or when the table yields no canonic values.
            List<string> values = null;
            has_cannonic_values = false;
            SynonymTable table;
            if (context.TryGetValue(tag, out values) && tables.TryGetValue(tag, out table))
            {
                List<string> list = table.get_cannonic_values(values);
                if (list != null)
                {
                    values = list;
                    has_cannonic_values = true;
                }
            }
            return values;
        }

        // retrieve a list of values given the tag for the current context.
        // Backup tag tables assume you know the correct token type for each backup tag.
        // Take each of the token types specified for this context and add any cannonized values to total list of backup tokens
        // then copying the values found within the context, 
        // then cannonize the list if there are cannonic values.
        private List<string> get_backup_values(tokenizer_table backup_tags, tag_matching_properties props, string tag)
        {
            List<string> total_values = new List<string>();
            foreach (string backup_tag in props.backup_tags)
            {
                if (backup_tag != string.Empty)
                {
                    // The indexer throws if a configured backup tag is absent from the pool. Empty
                    // names are skipped before this point.
                    tokenizer tokens = backup_tags[backup_tag];
                    List<string> cvalues = tokens.get_cannonic_values(tag);
                    if (cvalues != null)
                    {
                        foreach (string value in cvalues)
                        {
                            if (!total_values.Contains(value))
                            {
                                total_values.Add(value);
                            }
                        }
                    }                
                }
            }
            return total_values;
        }

        // take the list of tokens and add the conditions to the list while checking
        // to make it sure it certain required values are present
        private void add_condition(TemplateConditionList conditions, List<string> values, tag_matching_properties props, string tag)
        {
            // filter may change the list it is given, so the count check that follows sees the
            // filtered values.
            props.filter(values);

            List<string> cond_list = new List<string>();
            if (values != null && values.Count > 0)
            {
                // All values are joined into one string with the operator from the properties.
                // Example: [A,B] with "|" gives "A|B".
                cond_list.Add(helper.format_array(values, props.generate_operator));
                conditions.Add(new TemplateCondition(props.condition_type, cond_list, tag, props.is_must));
            }
        }

        // try to add a backup or dicom based condition to the list
        // by tracking what backup/dicom values get used and taking them
        // out of the pending backup works list as necessary.
        private void add_backup_or_dicom_condition(List<string> values, TemplateConditionList conditions, bool has_cannonic_values, tag_matching_properties props, string tag, tokenizer_table backup_tags)
        {
            // Values that were used are taken out of the pool so no later tag matches on them
            // again. Canonic values are removed by tag; raw values are removed token by token.
            if (values != null && values.Count > 0)
            {
                add_condition(conditions, values, props, tag);
                if (has_cannonic_values)
                {
                    backup_tags.remove_cannonic_values(tag);
                }
                else
                {
                    backup_tags.remove_tokens(values);
                }
            }
        }
    }
}
