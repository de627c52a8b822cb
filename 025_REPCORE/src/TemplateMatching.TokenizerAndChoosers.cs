using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Qualerex.Infra.Log;
using REPINFRA;
using Log = Qualerex.Infra.Log;

namespace REPCORE
{
    /// <summary>
    /// Splits one text value into tokens and combined tokens at several levels, then marks tokens
    /// as cannonized as they are matched against synonym tables. Level 0 holds the single tokens,
    /// level i holds runs of i+1 neighbouring tokens joined with their original separators, and the
    /// last level holds the whole original string. For "a b c" with separator " " and depth -1 the
    /// levels are ["a","b","c"], ["a b","b c"] and ["a b c"].
    /// </summary>
    public class tokenizer
    {
        private class token
        {
            public string   val;
            public bool     is_cannonized;

            public token(string _val)
            {
                this.is_cannonized = false;
                this.val = _val;
            }
        }
        private class token_position 
        {
            public int i;
            public int j;

            public token_position(int i, int j)
            {
                this.i = i;
                this.j = j;
            }
        }
        /// <summary>
        /// Positions are recorded per level so an undo can clear exactly the flags a cannonize pass
        /// set on matched tokens.
        /// </summary>
        private class token_position_list : List<token_position> { }
        private string                                  m_original_string;
        private Dictionary<char, char>                  m_charset;
        private List<List<token>>						m_tokens;
        private List<string>							m_seps;
        private int                                     m_depth;
        private Dictionary<String, List<String>>		m_cannonized_values;

        private bool m_undo_allowed;
        private String m_undo_tag = string.Empty;
        private List<token_position_list> m_undo_position_list = new List<token_position_list>();

        /// <summary>
        /// An empty string returns before m_tokens is created, so every reader of m_tokens must
        /// allow for it being null. depth -1 means as many combined levels as the token count
        /// allows.
        /// </summary>
        public tokenizer(string s, String sep_charset, int depth)
        {
            this.m_cannonized_values = new Dictionary<string, List<string>>();
            this.m_original_string = s;

            if (s.Length == 0) return;

            this.m_charset = new Dictionary<char, char>();
            for (int i = 0; i < sep_charset.Length; ++i)
            {
                m_charset[sep_charset[i]] = sep_charset[i];
            }

            this.m_depth = depth;
            m_tokens = new List<List<token>>();
            var level_0_tokens = new List<token>();
            m_tokens.Add(level_0_tokens);
            this.m_seps = new List<string>();
            // k is the start of the current non-separator run and val_begin is its length so far,
            // not a start index. sep_begin and sep_count describe the current separator run. -1
            // means no run is open.
            int k = -1, val_begin = -1, sep_begin = -1, sep_count = -1;
            for (int i = 0; i < m_original_string.Length; ++i)
            {
                bool is_seperator = false;
                if (m_charset.ContainsKey(m_original_string[i]) == true)
                {
                    if (sep_begin == -1)
                    { // first separator char detected, end current sequence of non-separator chars and start a sequence of separator chars
                        if (k != -1)
                        {
                            // A run of non-separators is only closed here, when its first
                            // following separator is seen. The last run of the string is closed
                            // after the loop.
                            level_0_tokens.Add(new token(m_original_string.Substring(k, val_begin)));
                        }
                        k = -1;
                        val_begin = -1;
                        sep_begin = i;
                        sep_count = 1;
                    }
                    else
                    { // continue sequence of separator chars
                        ++sep_count;
                    }
                    is_seperator = true;
                }
                if (is_seperator == false)
                {
                    if (sep_begin != -1)
                    { // non separator char detected, add current sep string to separator list, and start new non-separator char sequence
                        // Separators before the first token are dropped. This keeps m_seps[j] as
                        // the separator between level-0 tokens j and j+1, which the combined
                        // levels rely on. Separators at the end of the string are never added,
                        // because no token follows them.
                        if (m_tokens[0].Count != 0)
                        {
                            m_seps.Add(m_original_string.Substring(sep_begin, sep_count));
                        }
                        k = i;
                        val_begin = 1;
                        sep_begin = -1;
                        sep_count = -1;
                    }
                    else if (k == -1)
                    { // continue non-seperator char sequence
                        k = i;
                        val_begin = 1;
                    }
                    else
                    {
                        ++val_begin;
                    }
                }
            }
            // The string ended inside a token, so that token has not been added yet.
            if (sep_begin == -1 && k != -1)
            {
                m_tokens[0].Add(new token(m_original_string.Substring(k, val_begin)));
            }
            // For depth -1 the top index is count-1. Otherwise depth is capped at count-1. The
            // loop below uses i < local_depth, so the combined levels stop one short of joining
            // all tokens, because the whole string is added as its own level afterwards.
            int count_of_level_0 = m_tokens[0].Count;
            int local_depth = 0;
            if (depth == -1)
            {
                local_depth = count_of_level_0 - 1;
            }
            else
            {
                local_depth = Math.Min(depth, count_of_level_0 - 1);
            }

            // With two tokens or fewer, no middle levels are built. Only level 0 and the
            // whole-string level exist. With a single token, both levels hold the same value.
            if (count_of_level_0 > 2) // token must be more that 2 for cread lower levels 
            {
                for (int i = 1; i < local_depth; ++i)
                { // clone level 0 tokens and connect clones together
                    m_tokens.Add(new List<token>()); // new level
                    // Level i has count_of_level_0 - i entries. For 3 tokens, level 1 has 2
                    // entries.
                    for (int j = 0; j < count_of_level_0 - i; ++j)
                    {
                        StringBuilder new_val = new StringBuilder();
                        for (int h = 0; h < i + 1; ++h)
                        {
                            new_val.Append(m_tokens[0][j + h].val);
                            // A separator goes between joined tokens but not after the last one.
                            // This gives "a b", not "a b ".
                            if (i > h)
                            {
                                new_val.Append(m_seps[j + h]);
                            }
                        }
                        m_tokens[i].Add(new token(new_val.ToString()));
                    }
                }
            }
            m_tokens.Add(new List<token>()); // new level
            // The whole original string, separators included, is always the top level. This holds
            // even when there are no combined levels.
            m_tokens[m_tokens.Count - 1].Add(new token(m_original_string)); // add fist fragment to a new level  
        }
        public List<String> get_unknown_tokens()
        {
            return get_unknown_tokens(-1);
        }
        /// <summary>
        /// Levels are read from the top down, so longer, more specific tokens come first. depth 1
        /// limits the result to level 0, because depth counts levels starting from 0.
        /// </summary>
        public List<String> get_unknown_tokens(int depth)
        {
            List<String> unknown_tokens = new List<String>();
            if (m_tokens != null)
            {
                if (depth == -1)
                {
                    depth = m_tokens.Count;
                }
                else
                {
                    depth = Math.Min(depth, m_tokens.Count);
                }
                if (depth > 0 && m_tokens[0].Count > 0)
                {
                    for (int i = depth - 1; i >= 0; --i)
                    {
                        for (int j = 0; j < m_tokens[i].Count; ++j)
                        {
                            if (m_tokens[i][j].is_cannonized == false)
                            {
                                unknown_tokens.Add(m_tokens[i][j].val);
                            }
                        }
                    }
                }
            }
            return unknown_tokens;
        }
        /// <summary>
        /// Returns only the unknown tokens of the highest level that has any. Once that level
        /// contributes something, the lower levels are not read.
        /// </summary>
        public List<String> get_top_level_unknown_tokens()
        {
            List<String> unknown_tokens = new List<String>();
            if (m_tokens != null)
            {
                int depth = m_tokens.Count;
                if (depth > 0 && m_tokens[0].Count > 0)
                {
                    for (int i = depth - 1; i >= 0; --i)
                    {
                        bool found_unknown_tokens_on_level = false;
                        for (int j = 0; j < m_tokens[i].Count; ++j)
                        {
                            if (m_tokens[i][j].is_cannonized == false)
                            {
                                unknown_tokens.Add(m_tokens[i][j].val);
                                found_unknown_tokens_on_level = true;
                            }
                        }
                        if (found_unknown_tokens_on_level)
                        {
                            break;
                        }
                    }
                }
            }
            return unknown_tokens;
        }
        /// <summary>
        /// Looks up every uncannonized token at every level, from the longest tokens down, in the
        /// synonym table for tag. The resulting standard values are stored under tag, with
        /// duplicates across levels dropped and first-seen order kept. Matching a token also marks
        /// the tokens below and around it as cannonized, so a later, shorter token cannot match the
        /// same text again. If tag has no table, or the string is empty, nothing changes.
        /// </summary>
        public void cannonize(String tag, SynonymTableList tables)
        {
            if (tag == null || tag == string.Empty) { Log.Logger.CreateMessage(CoreBase.PkgID).Error("cannonize failed, tag is empty."); return; }
            if (tables == null) { Log.Logger.CreateMessage(CoreBase.PkgID).Error("cannonize failed, tables is null."); return; }
            SynonymTable syntbl;
            if (tables.TryGetValue(tag, out syntbl) == false) return;
            if (m_original_string == null || m_original_string == string.Empty) return;
            List<String> values = new List<String>();
            // Undo covers only the latest call. Earlier recorded positions are dropped here.
            if (m_undo_allowed == true)
            {
                m_undo_tag = tag;
                m_undo_position_list.Clear();
            }

            Dictionary<string, string> already_collected_values = new Dictionary<string, string>();
            for (int i = m_tokens.Count - 1; i >= 0; --i)
            {
                token_position_list positions = new token_position_list();
                Dictionary<string, string> tokens_in_current_level = new Dictionary<string, string>();
                // get a set of tokens that can be cannonized in current level - this must be done before the remove_token operation.
                for (int j = 0; j < m_tokens[i].Count; ++j)
                {
                    List<string> cannonic_list;
                    // Tokens already marked by a match at a higher level are skipped. This is what
                    // stops "a b" and then "a" both contributing values.
                    if (m_tokens[i][j].is_cannonized == false && syntbl.TryGetValue(m_tokens[i][j].val, out cannonic_list))
                    {
                        positions.Add(new token_position(i, j));
                        if (tokens_in_current_level.ContainsKey(m_tokens[i][j].val) == false)
                        {
                            foreach (String cannonic_value in cannonic_list)
                            {
                                if (already_collected_values.ContainsKey(cannonic_value) == false)
                                {
                                    values.Add(cannonic_value);
                                    already_collected_values[cannonic_value] = cannonic_value; // add to ignore list
                                }
                            }
                        }
                    }
                }
                // remove the tokens in the current level found above.
                foreach (token_position p in positions)
                {
                    inner_remove_tokens_simple(p.i, p.j);
                }
                // One entry is added per level, even when it is empty.
                if (m_undo_allowed == true)
                {
                    m_undo_position_list.Add(positions);
                }
            }
            // If nothing matched, any values stored earlier under this tag are kept.
            if (values.Count > 0)
            {
                m_cannonized_values[tag] = values;
                if (m_undo_allowed == true)
                {
                    m_undo_tag = tag;
                }
            }
        }

        public bool allow_undo_last_cannonize { set { m_undo_allowed = value; } }

        /// <summary>
        /// Removes the values stored under the last tag and clears the flag only on the tokens that
        /// matched directly. Undo then switches itself off, so allow_undo_last_cannonize must be
        /// set again before the next cannonize that should be undoable.
        /// </summary>
        public void undo_last_cannonize()
        {
            if (m_undo_allowed == true)
            {
                if (m_undo_tag != null)
                {
                    m_cannonized_values.Remove(m_undo_tag);
                }
                foreach (token_position_list poslist in m_undo_position_list)
                {
                    foreach (token_position token_position in poslist)
                    {
                        m_tokens[token_position.i][token_position.j].is_cannonized = false;
                    }
                }
            }
            m_undo_allowed = false;
        }

        /// <summary>
        /// Marks the tokens covered by i,j on every level. It then also marks, on each level, any
        /// other occurrence of a value that was inside that range.
        /// </summary>
        private void inner_remove_tokens_with_neighbors(int i, int j)
        {
            token_position_list peripherals = new token_position_list(); // tokens identical to the ones in token[i][j-m_depth...j+m_depth], that are not in this range
            inner_remove_tokens_with_neighbors(i, j, peripherals);
            foreach (token_position tp in peripherals)
            {
                inner_remove_tokens_simple(tp.i, tp.j);
            }
        }

        private void inner_remove_tokens_with_neighbors(int i, int j, token_position_list peripherals)
        {
            for (int k = 0; k < m_tokens.Count; ++k)
            {
                Dictionary<string, string> mdic = new Dictionary<string, string>();
                var start_index = Math.Max(0, j - token_span(k));
                var end_index = Math.Min(m_tokens[k].Count, (token_span(i) + j) + 1);
                for (int cc = start_index; cc < end_index; ++cc)
                {
                    m_tokens[k][cc].is_cannonized = true;
                    mdic[m_tokens[k][cc].val] = m_tokens[k][cc].val;
                }
                for (int cc = 0; cc < start_index; ++cc)
                {
                    if (mdic.ContainsKey(m_tokens[k][cc].val) == true)
                    {
                        peripherals.Add(new token_position(k, cc));
                    }
                }
                for (int cc = end_index; cc < m_tokens[k].Count; ++cc)
                {
                    if (mdic.ContainsKey(m_tokens[k][cc].val) == true)
                    {
                        peripherals.Add(new token_position(k, cc));
                    }
                }
            }
        }

        /// <summary>
        /// Marks a range of tokens on every level as cannonized. The range starts at j minus the
        /// span of level k and ends before j plus the span of level i plus 1, limited to the bounds
        /// of that level.
        /// </summary>
        private void inner_remove_tokens_simple(int i, int j)
        {
            for (int k = 0; k < m_tokens.Count; ++k)
            {
                var start_index = Math.Max(0, j - token_span(k));
                var end_index = Math.Min(m_tokens[k].Count, (token_span(i) + j) + 1);
                for (int cc = start_index; cc < end_index; ++cc)
                {
                    m_tokens[k][cc].is_cannonized = true;
                }
            }
        }

        /// <summary>
        /// A token on level k covers k+1 level-0 tokens, except on the whole-string level, which
        /// covers all of them.
        /// </summary>
        private int token_span(int level)
        {
            if (level == m_tokens.Count - 1)
            {
                return Math.Max(0, m_tokens[0].Count - 1);
            }
            return level;
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, or null when tag was never cannonized with a
        /// result.
        /// </summary>
        public List<string> get_cannonic_values(String tag)
        {
            List<String> values;
            if (tag != null && m_cannonized_values.TryGetValue(tag, out values) == true)
            {
                return values;
            }
            return null;
        }
        public void remove_cannonic_values(string tag)
        {
            if (tag != null)
            {
                m_cannonized_values.Remove(tag);
            }
            else
            {
                Log.Logger.CreateMessage(CoreBase.PkgID).Error("remove_cannonic_values tag is null.");
            }
        }
        /// <summary>
        /// Marks every uncannonized token whose value equals one of the given values, together with
        /// its neighbours and their repeats. This makes text already used by a condition stop
        /// appearing as unknown. The compare is ordinal-culture sensitive and case sensitive.
        /// </summary>
        public void remove_tokens(List<string> tokens)
        {
            if (m_tokens == null || m_tokens.Count == 0)
            {
                return;
            }
            foreach (String value in tokens)
            {
                for (int i = m_tokens.Count - 1; i >= 0; --i)
                {
                    int first_level_0_count = m_tokens[i].Count;
                    for (int j = 0; j < first_level_0_count; ++j)
                    {
                        if (m_tokens[i][j].is_cannonized == false && string.Compare(value, m_tokens[i][j].val) == 0)
                        {
                            inner_remove_tokens_with_neighbors(i, j);
                        }
                    }
                }
            }
        }

        public void reset()
        {
            if (m_tokens != null)
            {
                for (int i = 0; i < m_tokens.Count; ++i)
                {
                    for (int j = 0; j < m_tokens[i].Count; ++j)
                    {
                        m_tokens[i][j].is_cannonized = false;
                    }
                }
            }
            if (m_cannonized_values != null)
            {
                m_cannonized_values.Clear();
            }
        }

    }

    /// <summary>
    /// Holds one tokenizer per source tag. Every operation is applied to all of them, and results
    /// are merged with duplicates removed in first-seen order.
    /// </summary>
    public class tokenizer_table : Dictionary<string, tokenizer>
    {
        public void cannonize(String tag, SynonymTableList tables)
        {
            foreach (var pair in this.Values)
            {
                pair.cannonize(tag, tables);
            }
        }
        public void remove_tokens(List<String> values)
        {
            foreach (var pair in this.Values)
            {
                pair.remove_tokens(values);
            }
        }
        public void remove_cannonic_values(string tag)
        {
            foreach (var pair in this.Values)
            {
                pair.remove_cannonic_values(tag);
            }
        }
        public void reset()
        {
            foreach (var pair in this.Values)
            {
                pair.reset();
            }
        }
        public List<string> get_unknown_tokens()
        {
            return get_unknown_tokens(-1);
        }
        public List<String> get_unknown_tokens(int depth)
        {
            List<String> unknown_tokens = new List<String>();
            Dictionary<string, string> tokens_already_added = new Dictionary<string, string>();
            foreach (var pair in this)
            {
                List<String> utokens = pair.Value.get_unknown_tokens(depth);
                if (utokens != null)
                {
                    foreach (String value in utokens)
                    {
                        if (tokens_already_added.ContainsKey(value) == false)
                        {
                            tokens_already_added[value] = value;
                            unknown_tokens.Add(value);
                        }
                    }
                }
            }
            return unknown_tokens;
        }
        public List<String> get_top_level_unknown_tokens()
        {
            List<String> unknown_tokens = new List<String>();
            Dictionary<string, string> tokens_already_added = new Dictionary<string, string>();
            foreach (var pair in this)
            {
                List<String> utokens = pair.Value.get_top_level_unknown_tokens();
                if (utokens != null)
                {
                    foreach (String value in utokens)
                    {
                        if (tokens_already_added.ContainsKey(value) == false)
                        {
                            tokens_already_added[value] = value;
                            unknown_tokens.Add(value);
                        }
                    }
                }
            }
            return unknown_tokens;
        }
        public List<String> get_cannonic_values(String tag)
        {
            List<String> cvalues = new List<String>();
            Dictionary<string, string> values_already_added = new Dictionary<string, string>();
            foreach (var pair in this)
            {
                List<String> cannonic_values = pair.Value.get_cannonic_values(tag);
                if (cannonic_values != null)
                {
                    foreach (String value in cannonic_values)
                    {
                        if (values_already_added.ContainsKey(value) == false)
                        {
                            values_already_added[value] = value;
                            cvalues.Add(value);
                        }
                    }
                }
            }
            return cvalues;
        }

        public bool allow_undo_last_cannonize
        {
            set
            {
                foreach (var pair in this.Values)
                {
                    pair.allow_undo_last_cannonize = value;
                }
            }
        }

        public void undo_last_cannonize()
        {
            foreach (var pair in this.Values)
            {
                pair.undo_last_cannonize();
            }
        }


    }

    /// <summary>
    /// Builds template conditions from a study context. For each tag of the matching weight
    /// function, it takes the tag's own values, values found in the backup tags' text, or both,
    /// depending on use_backup_tag.
    /// </summary>
    public class condition_generator
    {
        private weight_function_table m_weight_function_table;
        private SynonymTableContainer m_synonym_table_container;

        public condition_generator(weight_function_table weight_functions, SynonymTableContainer tag_value_tables)
        {
            this.m_weight_function_table = weight_functions;
            this.m_synonym_table_container = tag_value_tables;
        }

        public TemplateConditionList generate(TemplateMatchingContext context)
        {
            if (context == null)
            {
                Log.Logger.CreateMessage(CoreBase.PkgID).Error("generate was entered with a null context");
                return null;
            }

            weight_function weight_fn = this.m_weight_function_table.get_weight_function(context);
            if (weight_fn == null)
            {
                Log.Logger.CreateMessage(CoreBase.PkgID).Error("generate failed to locate weight function for context({0})", context.OriginalContext);
                return null;
            }

            SynonymTableList synonym_tables = m_synonym_table_container.get_synonym_tables(context);
            if (synonym_tables == null)
            {
                Log.Logger.CreateMessage(CoreBase.PkgID).Error("generate failed to locate tables for context({0})", context.OriginalContext);
                return null;
            }

            TemplateConditionList conditions = new TemplateConditionList();

            // All tags share one backup tokenizer table. Each tag consumes its text before the
            // next one runs, so the enumeration order of weight_fn decides which tag gets a given
            // piece of text.
            tokenizer_table backup_tags = weight_fn.get_backup_tags(context);
            foreach (var pair in weight_fn)
            {
                string tag = pair.Key;
                tag_matching_properties props = pair.Value;
                if (props.generate == false)
                {
                    continue;
                }
                // Runs before the switch, so backup values exist for every mode. Modes that do not
                // use them still leave the matched tokens marked.
                backup_tags.cannonize(tag, synonym_tables);

                bool has_cannonic_values = false;
                List<String> values;
                switch (props.use_backup_tag)
                {
                    case tag_matching_properties.enum_use_backup_tag.Dicom:
                        values = get_values(context, tag, synonym_tables, out has_cannonic_values);
                        add_backup_or_dicom_condition(values, conditions, has_cannonic_values, props, tag, backup_tags);
                        break;

                    case tag_matching_properties.enum_use_backup_tag.Backup:
                        values = get_backup_values(backup_tags, props, tag);
                        if (values.Count > 0)
                        {
                            add_condition(conditions, values, props, tag);
                            backup_tags.remove_cannonic_values(tag);
                        }
                        break;

                    case tag_matching_properties.enum_use_backup_tag.BackupIfEmpty:
                        values = get_values(context, tag, synonym_tables, out has_cannonic_values);
                        // Only in this mode can an empty context value be replaced by backup
                        // values, and those backup values count as cannonic.
                        if (values == null || values.Count == 0)
                        {
                            values = get_backup_values(backup_tags, props, tag);
                            if (values.Count > 0)
                            {
                                // has_cannonic_values controls the cleanup below. Cannonic values
                                // are removed as values, while raw values are removed by marking
                                // the matching tokens.
                                has_cannonic_values = true;
                            }
                        }
                        add_backup_or_dicom_condition(values, conditions, has_cannonic_values, props, tag, backup_tags);
                        break;
                    case tag_matching_properties.enum_use_backup_tag.DicomIfEmpty:
                        values = get_backup_values(backup_tags, props, tag);
                        // has_cannonic_values stays false when the backup values are used. The
                        // backup values are then removed as raw tokens, not by tag.
                        if (values.Count == 0)
                        {
                            values = get_values(context, tag, synonym_tables, out has_cannonic_values);
                        }
                        add_backup_or_dicom_condition(values, conditions, has_cannonic_values, props, tag, backup_tags);
                        break;

                    case tag_matching_properties.enum_use_backup_tag.Both:

                        has_cannonic_values = false;
                        List<String> merged_values = new List<string>(); ;

                        // get backup tag values
                        values = get_backup_values(backup_tags, props, tag);
                        if (values.Count > 0)
                        {
                            has_cannonic_values = true;
                            merged_values.AddRange(values);
                        }
                        bool dicom_values_have_cvs = false;
                        // get dicom tag values
                        values = get_values(context, tag, synonym_tables, out dicom_values_have_cvs);
                        // Context values are appended after the backup values, and values already
                        // present are skipped.
                        if (values != null && values.Count > 0)
                        {
                            foreach (String value in values)
                            {
                                if (merged_values.Contains(value) == false)
                                {
                                    merged_values.Add(value);
                                }
                            }
                            if (dicom_values_have_cvs == true && has_cannonic_values == false)
                            {
                                has_cannonic_values = true;
                            }
                        }
                        add_backup_or_dicom_condition(merged_values, conditions, has_cannonic_values, props, tag, backup_tags);
                        break;

                    // Uses the backup text of this tag itself, not cannonized. Only level-0 tokens
                    // that are still unknown after the earlier tags are used.
                    case tag_matching_properties.enum_use_backup_tag.None:
                        tokenizer tknzr;
                        if (backup_tags.TryGetValue(tag, out tknzr) == true)
                        {
                            var unk = tknzr.get_unknown_tokens(1);
                            if (unk != null && unk.Count > 0)
                            {
                                conditions.Add(new TemplateCondition(props.condition_type, unk, tag, props.is_must));
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
            return conditions;
        }

        /// <summary>
        /// Returns the context values, or their standard forms when the tag has a synonym table and
        /// it maps them. Returns null when the context has no value for the tag.
        /// </summary>
        private List<string> get_values(TemplateMatchingContext context, string tag, SynonymTableList tables, out bool has_cannonic_values)
        {
            List<string> values = null;
            has_cannonic_values = false;
            SynonymTable synonym_table;
            if (context.TryGetValue(tag, out values) == true && tables.TryGetValue(tag, out synonym_table) == true)
            {
                List<string> cannonic_values = synonym_table.get_cannonic_values(values);
                if (cannonic_values != null)
                {
                    values = cannonic_values;
                    has_cannonic_values = true;
                }
            }
            return values;
        }

        /// <summary>
        /// Every non-empty name in props.backup_tags must be a key of backup_tags, otherwise the
        /// indexer throws.
        /// </summary>
        private List<string> get_backup_values(tokenizer_table backup_tags, tag_matching_properties props, string tag)
        {
            List<string> values = new List<string>();
            foreach (var bt in props.backup_tags)
            {
                if (bt != string.Empty)
                {
                    var cv = backup_tags[bt].get_cannonic_values(tag);
                    if (cv != null)
                    {
                        foreach (var value in cv)
                        {
                            if (values.Contains(value) == false)
                            {
                                values.Add(value);
                            }
                        }
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// All values go into one condition, as a single string joined with the tag's operator.
        /// </summary>
        private void add_condition(TemplateConditionList conditions, List<string> values, tag_matching_properties props, string tag)
        {
            props.filter(values);
            List<String> spannedValues = new List<String>();
            if (values != null && values.Count > 0)
            {
                spannedValues.Add(TemplateMatchingFormatHelper.format_array(values, props.generate_operator));
                conditions.Add(new TemplateCondition(props.condition_type, spannedValues, tag, props.is_must));
            }
        }

        private void add_backup_or_dicom_condition(List<string> values,
                                                   TemplateConditionList conditions,
                                                   bool has_cannonic_values,
                                                   tag_matching_properties props,
                                                   string tag,
                                                   tokenizer_table backup_tags)
        {
            // Empty values add no condition and consume no backup text.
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

    public class template_chooser
    {
        /// <summary>
        /// Runs the stages of the pipe in order, each one narrowing the set left by the previous
        /// one. It stops at the first stage that leaves no templates or exactly one, and returns
        /// that stage's set. An empty pipe returns null. threshold and max_weight are 0 on every
        /// early return.
        /// </summary>
        public static ITemplateContainer choose_template(ITemplateContainer templates, 
                                                         TemplateMatchingContext context,
                                                         weight_function_table weight_functions,
                                                         SynonymTableContainer synonym_tables,
                                                         out double threshold,
                                                         out double max_weight,
                                                         template_chooser_pipe pipe)
        {
            threshold = 0;
            max_weight = 0;
            if (context == null)
            {
                Log.Logger.CreateMessage(CoreBase.PkgID).Error("choose_template was entered with a null context");
                return null;
            }
            if (templates == null)
            {
                Log.Logger.CreateMessage(CoreBase.PkgID).Error("choose_template was entered with a null templates");
                return null;
            }

            if (weight_functions == null)
            {
                Log.Logger.CreateMessage(CoreBase.PkgID).Error("choose_template was entered with a null weight_functions");
                return null;
            }
            if (synonym_tables == null)
            {
                Log.Logger.CreateMessage(CoreBase.PkgID).Error("choose_template was entered with a null synonym_tables");
                return null;
            }

            weight_function weight_fn = weight_functions.get_weight_function(context);
            if (weight_fn == null)
            {
                Log.Logger.CreateMessage(CoreBase.PkgID).Error("choose_template failed to locate weight function for context({0})", context.OriginalContext);
                return null;
            }

            tokenizer_table backup_tags = weight_fn.get_backup_tags(context);
            SynonymTableList synonym_tables_list = synonym_tables.get_synonym_tables(context);
            if (synonym_tables_list == null)
            {
                Log.Logger.CreateMessage(CoreBase.PkgID).Error("choose_template failed to locate tables for context({0})", context.OriginalContext);
                return null;
            }

            threshold = weight_fn.get_threshold();
            max_weight = weight_fn.get_max_weight();
            double max_hits = weight_fn.get_max_hits();

            ITemplateContainer most_fit_template = null;
            ITemplateContainer templates_to_go_over = templates;
            foreach (var stage in pipe)
            {
                // Stages are matched by exact type, so a class derived from these stages does not
                // receive its settings.
                if (typeof(template_chooser_weight_stage) == stage.GetType())
                {
                    ((template_chooser_weight_stage)(object)stage).Update(context, weight_fn,
                        backup_tags, synonym_tables_list, threshold, max_weight);
                }
                else if (typeof(template_chooser_count_hits_stage) == stage.GetType())
                {
                    ((template_chooser_count_hits_stage)(object)stage).Update(max_hits);
                }
                most_fit_template = stage.choose_template(templates_to_go_over);
                if (most_fit_template == null || most_fit_template.Count == 0)
                {
                    break;
                }
                if (most_fit_template.Count == 1)
                {
                    break;
                }
                templates_to_go_over = most_fit_template;
            }

            return most_fit_template;
        }



        /// <summary>
        /// Returns the first template under tag whose conditions evaluate true and whose number of
        /// matched tags equals the number of its conditions that have positive weight in the weight
        /// function. Returns null when tag has no templates or none qualifies.
        /// </summary>
        public static ITemplate choose_template(string tag, 
                                                ITemplateContainer templates,
                                                TemplateMatchingContext context, 
                                                weight_function_table weight_functions,
                                                SynonymTableContainer synonym_tables)
        {
            if (context == null)
            {
                Log.Logger.CreateMessage(CoreBase.PkgID).Error("choose_template was entered with a null context");
                return null;
            }
            if (templates == null)
            {
                Log.Logger.CreateMessage(CoreBase.PkgID).Error("choose_template was entered with a null templates");
                return null;
            }

            if (weight_functions == null)
            {
                Log.Logger.CreateMessage(CoreBase.PkgID).Error("choose_template was entered with a null weight_functions");
                return null;
            }
            if (synonym_tables == null)
            {
                Log.Logger.CreateMessage(CoreBase.PkgID).Error("choose_template was entered with a null synonym_tables");
                return null;
            }

            ITemplateContainer exam_templates;
            if (templates.TaggedTemplatesDictionary.TryGetValue(tag, out exam_templates))
            {
                weight_function weight_fn = weight_functions.get_weight_function(context);
                if (weight_fn == null)
                {
                    Log.Logger.CreateMessage(CoreBase.PkgID).Error("choose_template failed to locate weight function for context({0})", context.OriginalContext);
                    return null;
                }

                tokenizer_table backup_tags = weight_fn.get_backup_tags(context);
                SynonymTableList synonym_tables_list = synonym_tables.get_synonym_tables(context);
                if (synonym_tables_list == null)
                {
                    Log.Logger.CreateMessage(CoreBase.PkgID).Error("choose_template failed to locate tables for context({0})", context.OriginalContext);
                    return null;
                }

                double weight = 0;
                int matchedTagsCount = 0;
                foreach (ITemplate template in exam_templates)
                {
                    int counter = 0;
                    TemplateConditionList conditions = template.Conditions as TemplateConditionList;
                    foreach (var pairs in weight_fn)
                    {
                        if (conditions.ContainsKey(pairs.Key) && pairs.Value.weight > 0)
                            ++counter;
                    }

                    if (((TemplateConditionList)template.Conditions).evaluate(context, weight_fn, synonym_tables_list, backup_tags, out weight, out matchedTagsCount)
                        && counter == matchedTagsCount)
                    {
                        return template;
                    }
                }
            }
            return null;
        }
    }

    public class master_template_chooser
    {
        /// <summary>
        /// Returns the first master template in container order whose every condition has a value
        /// in the context and matches it. A master template without conditions always matches.
        /// </summary>
        public static IMasterTemplateBase choose_master_template(IMasterTemplateContainerBase masterTemplates, TemplateMatchingContext context)
        {
            if (context == null)
            {
                Log.Logger.CreateMessage(CoreBase.PkgID).Error("choose_template was entered with a null context");
                return null;
            }
            foreach (IMasterTemplateBase def_master_template in masterTemplates)
            {
                bool contained = true;
                foreach (ITemplateCondition condition in def_master_template.Conditions ?? new TemplateConditionList())
                {
                    if (context.ContainsKey(condition.tag))
                    {
                        if (condition.is_match(context) == false)
                        {
                            contained = false;
                            break;
                        }
                    }
                    else
                    {
                        // A missing tag fails the template. The loop continues, but the result
                        // cannot change.
                        contained = false;
                    }
                }
                if (contained == true)
                {
                    return def_master_template;
                }
            }
            return null;
        }
    }


    public class template_chooser_pipe : List<template_chooser_stage> { }
    /// <summary>
    /// Creates the stages by name, in the order given by get_stages, which is the order
    /// choose_template runs them. A name must match a type REPCORE.template_chooser_{name}_stage in
    /// this assembly that has a parameterless constructor, otherwise creation throws.
    /// </summary>
    public class template_chooser_pipe_builder
    {
        protected virtual List<string> get_stages()
        {
            List<string> stages = new List<string>()
            {
                "weight", "priority", "scope", "count_hits", "count_conds"
            };

            return stages;
        }

        private static string build_full_type(string stage_name)
        {
            return string.Format(@"REPCORE.template_chooser_{0}_stage", stage_name);
        }

        public template_chooser_pipe BuildPipe()
        {
            template_chooser_pipe pipe = new template_chooser_pipe();
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            
            IList<string> pipe_configuration = get_stages();
            foreach (var stage in pipe_configuration)
            {
                var stage_obj = (template_chooser_stage)System.Activator.CreateInstance(assembly.GetType(build_full_type(stage)));
                pipe.Add(stage_obj); 
            }
            return pipe;
        }
    }
    public abstract class template_chooser_stage
    {
        public abstract ITemplateContainer choose_template(ITemplateContainer templates);

        /// <summary>
        /// Keeps every template that ties for the highest fitness seen. For fitnesses 3, 5 and 5
        /// the container ends with the last two, and 5 is returned. The first max_value passed in
        /// must be lower than any fitness, or templates at that value are only added, never reset.
        /// </summary>
        protected static double max_function(ITemplateContainer most_fit_templates, double max_value, ITemplate t)
        { // helper
            if (t.fitness > max_value)
            {
                most_fit_templates.Clear();
                most_fit_templates.Add(t);
                max_value = t.fitness; // This must occur after comparison and not inside comparison !!
            }
            else if (t.fitness == max_value)
            {
                most_fit_templates.Add(t);
            }
            return max_value;
        }
    }

}
