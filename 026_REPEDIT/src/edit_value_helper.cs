/*
 * Converts between stored multi-value condition strings, whose values are joined with '&' or '|',
 * and the text shown in a DevExpress CheckedComboBoxEdit, mapping values to and from synonym-table
 * display names. template_condition_name_helper joins value lists and extracts a first token.
 * edit_value_helper splits, checks and converts edit text for one combo box and one tag. It also
 * adds tokens the synonym table does not know to the combo's item list so they can be checked.
 * tags_helper holds static synonym tables, which create_static_synonym_tables must fill before
 * they are read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using LNGM;
using DevExpress.XtraEditors;
using TemplateMatching;
using DevExpress.XtraEditors.Controls;

namespace REPEDIT
{
    class template_condition_name_helper
    {
        // We are again going to use the IBM operator and character. "&" stands for "and". "|" stands for "or".
        public static readonly char       CHAR_AND_SEPARATOR     = '&';
        public static readonly char       CHAR_OR_SEPARATOR      = '|';
        public static readonly string     AND_SEPARATOR          = "&";
        public static readonly string     OR_SEPARATOR           = "|";

        // But in the UI we are sticking to the Microsoft convention, i.e. "+" and ','.
        public static readonly char       CHAR_AND_SEPARATOR_FOR_UI = '+';
        public static readonly char       CHAR_OR_SEPARATOR_FOR_UI  = ',';
        public static readonly string     AND_SEPARATOR_FOR_UI      = "+";
        public static readonly string     OR_SEPARATOR_FOR_UI       = ",";
        public static readonly char       COMMA_SEPARATOR           = ',';

        /// <summary>
        /// Both '&amp;' and '|' become the same separator, so the and/or distinction is lost:
        /// "A&amp;B|C" with "," gives "A,B,C".
        /// </summary>
        private static string replace_and_or(string s, string separator)
        {
            string temp = s.Replace("&", separator);
            return temp.Replace("|", separator);
        }
        /// <summary>
        /// Replaces original_separator inside each value with new_separator, then joins the values
        /// with new_separator; ["A&amp;B","C"] with "&amp;" and "+" gives "A+B+C". The last value
        /// is appended after the loop, so there is no trailing separator, and an empty list gives
        /// an empty string.
        /// </summary>
        public static string get_edit_value(List<string> values, string original_separator, string new_separator)
        {
            if (values.Count == 0) return string.Empty;
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < values.Count - 1; i++)
            {
                b.Append(values[i].Replace(original_separator, new_separator));
                b.Append(new_separator);
            }
            b.Append(values[values.Count - 1].Replace(original_separator, new_separator));
            return b.ToString();
        }
        /// <summary>
        /// Works like the overload above but swaps both '&amp;' and '|' for separator, so
        /// ["A|B","C"] with "," gives "A,B,C".
        /// </summary>
        public static string get_edit_value(List<string> values, string separator)
        {
            if (values.Count == 0) return string.Empty;
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < values.Count - 1; i++)
            {
                b.Append(replace_and_or(values[i], separator));
                b.Append(separator);
            }
            b.Append(replace_and_or(values[values.Count - 1], separator));
            return b.ToString();
        }
        /// <summary>
        /// Returns the first value up to its first '&amp;' or '|', or the whole value if it has
        /// neither: ["CT&amp;MR","X"] gives "CT". Only values[0] is read, and an empty list throws
        /// on that index.
        /// </summary>
        public static string get_first_token(List<string> values)
        {
            string s = values[0];
            char[] and_or = { CHAR_OR_SEPARATOR, CHAR_AND_SEPARATOR };
            int index = s.IndexOfAny(and_or);
            if (index == -1) index = s.Length;
            string token = s.Substring(0, index);
            return token;
        }
    }

    /// <summary>
    /// Ties one CheckedComboBoxEdit to the synonym table for tag. unknown_values maps each token
    /// that convert_edit_value added to the combo's items to the index it received, so the next
    /// call can remove those items again.
    /// </summary>
    class edit_value_helper
    {
        CheckedComboBoxEdit combo_box;
        Dictionary<string, int> unknown_values = new Dictionary<string, int>();
        SynonymTableList tables;
        TemplateMatching.SynonymTable table;
        string tag;
        bool ignore_any_value;

        public edit_value_helper(CheckedComboBoxEdit combo_box, SynonymTableList tables, string tag)
        {
            init(combo_box, tables, false, tag);
        }
        public edit_value_helper(CheckedComboBoxEdit combo_box, SynonymTableList tables, bool ignore_any_value, string tag)
        {
            init(combo_box, tables, ignore_any_value, tag);
        }
        /// <summary>
        /// table is looked up once here and keeps whatever TryGetValue yields for tag;
        /// convert_edit_value skips display-name matching when it is null.
        /// </summary>
        void init (CheckedComboBoxEdit combo_box, SynonymTableList tables, bool ignore_any_value, string tag)
        {
            this.combo_box = combo_box;
            this.tables = tables;
            this.ignore_any_value = ignore_any_value;
            this.tag = tag;
            tables.TryGetValue(tag, out table);
        }
        /// <summary>
        /// Returns true only if every separated, trimmed value is a key of table, after a value
        /// that is a display name has been mapped through display_name_map. Null or empty text, or
        /// a null table, gives false. display_name_map is read without a null check.
        /// </summary>
        public static bool contains_edit_value(string edit_value, TemplateMatching.SynonymTable table, char separatorChar, Dictionary<string, string> display_name_map)
        {
            if (edit_value == null || edit_value == string.Empty || table == null) return false;
            List<string> values = split_edit_value(edit_value, separatorChar);
            foreach (string row in values)
            {
                string temp = row;
                string value;
                if (display_name_map.TryGetValue(row, out value)) temp = value;
                if (!table.ContainsKey(temp)) return false;
            }
            return true;
        }
        public static List<string> split_edit_value(string edit_value, char separatorChar)
        {
            return split_edit_value(edit_value, separatorChar, null);
        }
        /// <summary>
        /// Splits on separatorChar and trims each part; when display_name_map is given, a part that
        /// is a display name is replaced by its mapped value. Empty parts are kept, so "A,,B" gives
        /// ["A","","B"]. Null text returns null, not an empty list.
        /// </summary>
        public static List<string> split_edit_value(string edit_value, char separatorChar, Dictionary<string, string> display_name_map)
        {
            if (edit_value != null)
            {
                string[] rows = edit_value.Split(separatorChar);
                List<string> values = new List<string>();
                string outvalue;
                foreach (string row in rows)
                {
                    string temp = row.Trim();
                    if (display_name_map != null && display_name_map.TryGetValue(temp, out outvalue)) temp = outvalue;
                    values.Add(temp);
                }
                return values;
            }
            return null;
        }

        /// <summary>
        /// Rebuilds the combo's edit text from free text. Synonym display names found in the text
        /// come first, then canonical values from the tokenizer, then unknown tokens, all joined by
        /// the bare SeparatorChar.
        /// </summary>
        public string convert_edit_value(string text)
        {
            if (text == null || text == string.Empty) return text;
            int index;

            // Init the unknown values list.
            if (unknown_values.Count > 0)
            {
                index = 0;
                foreach (int i in unknown_values.Values)
                {
                    combo_box.Properties.Items.RemoveAt(i - index);
                    index++;
                }
            }
            unknown_values.Clear();

            // The tokenizer's separator is the separator char followed by a space, e.g. ", ",
            // unless the separator is itself a space.
            string separator = combo_box.Properties.SeparatorChar.ToString();
            if (combo_box.Properties.SeparatorChar != ' ') separator += ' ';

            List<string> item_list = new List<string>();
            if (table != null)
            {
                // Each display name found is cut out of text, first occurrence only, so the
                // tokenizer does not see it again; with a display name "Chest", the text "Chest,
                // MR" leaves ", MR".
                foreach (SynonymTableItem i in table.ValueToSynonymTable.Values)
                {
                    string s = i.DisplayName;
                    if (s == null) continue;
                    index = text.IndexOf(s);
                    if (index == -1) continue;
                    int count = s.Length;
                    text = text.Remove(index, count);
                    item_list.Add(s);
                }
            }

            // Canonical values the tokenizer reports for tag are kept only when they still appear
            // literally in the remaining text.
            tokenizer t = new tokenizer(text, separator, -1);
            t.cannonize(tag, tables);
            List<string> cannonic_name = t.get_cannonic_values(tag);
            if (cannonic_name != null)
            {
                foreach (string s in cannonic_name)
                {
                    if (text.Contains(s))
                    {
                        item_list.Add(s);
                    }
                }
            }

            // Add remaining values to the unknown values .
            List<string> unknown_tokens = t.get_unknown_tokens(1);
            // Each new unknown token is appended to the combo's items and its index recorded.
            // Tokens already recorded are skipped, as is the localized IDS_ANY string when
            // ignore_any_value is set.
            foreach (string s in unknown_tokens)
            {
                if (ignore_any_value && s == LanguageSupport.Instance.GetGeneralString("IDS_ANY")) continue;
                if (unknown_values.ContainsKey(s)) continue;
                combo_box.Properties.Items.Add(s);
                unknown_values.Add(s, combo_box.Properties.Items.Count - 1);
            }
            // Every unknown token still goes into the result, including tokens skipped above.
            item_list.AddRange(unknown_tokens);

            // This get_edit_value overload also turns any '&' or '|' inside a value into the
            // separator.
            text = template_condition_name_helper.get_edit_value(item_list, combo_box.Properties.SeparatorChar.ToString());

            return text;
        }

        /// <summary>
        /// Copies s but drops whitespace directly after each separator char: "A,  B, C" gives
        /// "A,B,C". Whitespace before a separator is kept.
        /// </summary>
        public string remove_blanks(string s)
        {
            StringBuilder builder = new StringBuilder();
            int i = 0;
            int len = s.Length;
            while (i < len)
            {
                char c = s[i];
                builder.Append(c);
                if (c == combo_box.Properties.SeparatorChar)
                {
                    i++;
                    while (i < len && char.IsWhiteSpace(s[i])) i++;
                }
                else
                {
                    i++;
                }
            }
            return builder.ToString();
        }
        /// <summary>
        /// Collapses each run of whitespace to its first character: "a \t b" gives "a b".
        /// </summary>
        public static string compact_blanks(string s)
        {
            StringBuilder builder = new StringBuilder();
            bool last_is_blank = false;
            foreach (char c in s)
            {
                if (char.IsWhiteSpace(c))
                {
                    if (!last_is_blank)
                    {
                        builder.Append(c);
                        last_is_blank = true;
                    }
                }
                else
                {
                    last_is_blank = false;
                    builder.Append(c);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Maps each separated value to its DisplayName when table has one, otherwise keeps the
        /// value, and rejoins with the same separator. Parts are not trimmed, so in "CT, MR" the
        /// second part is looked up as " MR" with its leading blank. A null table keeps all values
        /// unchanged.
        /// </summary>
        public static string convert_to_display_value(string s, SynonymTable table, char separatorChar)
        {
            SynonymTableItem item;
            string[] values = s.Split(separatorChar);
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < values.Length; i++)
            {
                if (table != null && table.ValueToSynonymTable.TryGetValue(values[i], out item) && item.DisplayName != null)
                {
                    builder.Append(item.DisplayName);
                }
                else
                {
                    builder.Append(values[i]);
                }
                if (i < values.Length - 1) builder.Append(separatorChar);
            }
            return builder.ToString();
        }

    }


    /// <summary>
    /// Holds tag-name checks and synonym tables shared statically across the editor.
    /// </summary>
    class tags_helper
    {
        public static bool is_static_tag(String tag)
        {
            return (tag == "MODALITIES_IN_STUDY") || (tag == "EVVINEX_STUDY_BODY_PART");
        }
        public static bool is_description_tag(string tag)
        {
            if (tag == "STUDY_DESCRIPTION") return true;
            return false;
        }

        public static SynonymTableList static_tables_list;
        public static SynonymTable modalities_synonym_table;
        public static SynonymTable body_part_synonym_table;
        public static SynonymTable site_id_synonym_table;
        public static SynonymTable patient_class_synonym_table;
        public static SynonymTable patient_location_synonym_table;
        public static SynonymTable group_criteria_synonym_table;
        public static TemplateMatchingContext dummy_context;

        /// <summary>
        /// Asks the container for tables under a context whose MODALITIES_IN_STUDY holds the single
        /// value "CR". It then fills each table field from the result, using an empty SynonymTable
        /// for any tag the result lacks, so afterwards each field holds a table. dummy_context and
        /// static_tables_list keep the context and the list that were used.
        /// </summary>
        public static void create_static_synonym_tables(SynonymTableContainer synonym_tables)
        {
            dummy_context = new TemplateMatchingContext();
                
            List<string> values = new List<string>();
            values.Add("CR");
            dummy_context["MODALITIES_IN_STUDY"] = values;
            static_tables_list = synonym_tables.get_synonym_tables(dummy_context);
            if (!static_tables_list.TryGetValue("MODALITIES_IN_STUDY", out modalities_synonym_table))
            {
                modalities_synonym_table = new SynonymTable();
            }
            if (!static_tables_list.TryGetValue("EVVINEX_STUDY_BODY_PART", out body_part_synonym_table))
            {
                body_part_synonym_table = new SynonymTable();
            }
            if (!static_tables_list.TryGetValue("EVVINEX_SITE_ID", out site_id_synonym_table))
            {
                site_id_synonym_table = new SynonymTable();
            }
            if (!static_tables_list.TryGetValue("EVVINEX_PATIENT_CLASS", out patient_class_synonym_table))
            {
                patient_class_synonym_table = new SynonymTable();
            }
            if (!static_tables_list.TryGetValue("EVVINEX_PATIENT_LOCATION", out patient_location_synonym_table))
            {
                patient_location_synonym_table = new SynonymTable();
            }
            if (!static_tables_list.TryGetValue("EVVINEX_REPORT_CURRENT_USER_GROUP", out group_criteria_synonym_table))
            {
                group_criteria_synonym_table = new SynonymTable();
            }
        }

        static Dictionary<string, string> m_suggest_name_tags_filter = null;
        /// <summary>
        /// Built on first read with one entry that maps the site-id tag to itself. Later reads
        /// return the same dictionary, so changes made to it persist.
        /// </summary>
        public static Dictionary<string, string> SuggestNameTagsFilter
        {
            get
            {
                if (m_suggest_name_tags_filter == null)
                {
                    m_suggest_name_tags_filter = new Dictionary<string, string>();
                    m_suggest_name_tags_filter["EVVINEX_SITE_ID"] = "EVVINEX_SITE_ID";
                }
                return m_suggest_name_tags_filter;
            }
        }

    }
}
