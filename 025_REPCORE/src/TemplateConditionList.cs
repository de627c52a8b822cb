using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;

using REPINFRA;

using LOG = Qualerex.Infra.Log.Logger;
using ERR = Qualerex.Infra.Log.Logger;
using PkgID = Qualerex.Infra.Log.PkgID;

namespace REPCORE
{
	/// <summary>
	/// This class contains a list of conditions.
	/// When the list is not empty, at least one of the conditions in the list should evalutate to true
	/// in order to succeed - for example if the condition is
	///			t0090.0008,  Equals, BODY
	///			t0090.0008,  Equals, NECK
	/// and the value of tag t0090.0008 is BODY, then the condition evaluates to true.
	/// A condition list may be provided to a displayText, CAN, Table name.
	/// In CAN the condition is used in order to determine Report's canonic template name.
	/// </summary>
	public class TemplateConditionList : BindingList<TemplateCondition>, ITemplateConditionList, ICloneable
    {
        /// <summary>
        /// Tag index kept alongside the list so lookups by tag are constant time. One entry per
        /// tag: a second condition with the same tag replaces the first here, and removing either
        /// drops the entry.
        /// </summary>
        private Dictionary<string ,TemplateCondition> m_mapTagToCondition = new  Dictionary<string ,TemplateCondition>();
		public TemplateConditionList() : base()
		{
		}

        /// <summary>
        /// All adds go through InsertItem, so the tag index stays in step with the list.
        /// </summary>
        protected override void InsertItem (int index, TemplateCondition item)
        {
            base.InsertItem (index, item);
            m_mapTagToCondition[item.tag] = item;
        }

        /// <summary>
        /// The tag is read before base.RemoveItem, since afterwards the index points at a different
        /// item or is out of range.
        /// </summary>
        protected override void RemoveItem(int index)
        {
            string tag = string.Empty;
            if ((index >= 0) && (index < Count))
            {
                tag = this[index].tag;
            }
            base.RemoveItem(index);
            if (tag != string.Empty)
            {
                m_mapTagToCondition.Remove (tag);
            }
        }

        public bool TryGetValue (string tag, out TemplateCondition condition)
        {
            return m_mapTagToCondition.TryGetValue (tag, out condition);
        }
        public bool ContainsKey (string tag)
        {
            return m_mapTagToCondition.ContainsKey (tag);
        }

		/// <summary>
		/// Evaluates the condition property and must bits
		/// Accepts a TemplateMatchingContext which holds all the information about the Report's study
		/// and series
		/// </summary>
		/// <param name="m">A TemplateMatchingContext which describes the study and series</param>
		public bool is_match(TemplateMatchingContext m)
		{
			// Conditions are read in list order. A failed must condition rejects at once; the
			// first non-must condition that matches accepts at once, even if a later must
			// condition would fail. A list with non-must conditions of which none matches
			// returns false; an empty list, or one of must conditions only, returns true.
			bool has_optional = false;
			foreach (TemplateCondition condition in this)
			{
				bool is_match = condition.is_match(m);
				if (condition.is_must())
				{
					if (!is_match)
						return false;
				}
				else
				{
					if (is_match)
						return true;
					has_optional = true;
				}
			}
			return !has_optional;
		}

        /// <summary>
        /// Builds a space-separated name from condition values, skipping conditions whose tag is in
        /// filter_tags. For the value "HEAD|x&amp;NECK" the tokens are "HEAD|x" and "NECK", and the
        /// result is "HEAD NECK".
        /// </summary>
        public string suggest_name(Dictionary<string, string> filter_tags)
        {
            StringBuilder name = new StringBuilder();

            int num_conds = this.Count;

            for (int i = 0; i < num_conds; i++)
            if (!filter_tags.ContainsKey(this[i].tag))
            {
                int num_values = this[i].values.Count;

                for (int j = 0; j < num_values; j++)
                {
                    string[] dest = this[i].values[j].Split('&');

                    int num_tokens = dest.Length;

                    for (int k = 0; k < num_tokens; k++)
                    {
                        //get Until the first '|'
                        //used for session

                        int pos = dest[k].Length;
                        // Only the text before the first '|' is kept; a token with no '|' is kept
                        // whole.
                        int k_pos = dest[k].IndexOf('|');
                        if (k_pos != -1) pos = k_pos;

                        //removes the operator after |
                        name.Append(dest[k].Substring(0, pos));
                        if (k < num_tokens - 1) name.Append(' ');
                    }
                    // Compared against Count and not against the filtered conditions, so a
                    // trailing space can remain when the last condition is filtered out.
                    if (i < this.Count - 1 || j < num_values - 1) name.Append(' ');
                }
            }

            return name.ToString();
         }

        //principal function
        public
        bool
        evaluate
        (
            TemplateMatchingContext context,
            weight_function wf,
            SynonymTableList tables,
            tokenizer_table backup_tags,

            out double total_weight,
            out int num_hits
        )
        {
            // The out values are zeroed first so callers see 0 on every early false return.
            total_weight = 0;
            num_hits     = 0;

            if (context == null)
            {
                ERR.CreateMessage(PkgID.REP).Error("evaluate was called with null context.");
                return false;
            }
            if (wf == null)
            {
                ERR.CreateMessage(PkgID.REP).Error("evaluate was called with null weight function.");
                return false;
            }
            if (tables == null)
            {
                ERR.CreateMessage(PkgID.REP).Error("evaluate was called with null tables.");
                return false;
            }
            if (backup_tags == null)
            {
                ERR.CreateMessage(PkgID.REP).Error("evaluate was called with null backup_tags.");
                return false;
            }

            // backup_tags is shared across all weight function entries in this call. Matches
            // remove values and tokens from it, so entries earlier in wf can consume tokens that
            // later ones would otherwise match.
            backup_tags.reset();

            Dictionary<string, double> found_tags = new Dictionary<string, double>();
            Dictionary<string, string> old_tags = new Dictionary<string, string>();

            // wf may hold the same key more than once. found_tags keeps only the last positive
            // weight per tag, so a repeated tag is counted once in num_hits and total_weight.
            foreach (KeyValuePair<string, tag_matching_properties> pair in wf)
            {
                {
                    TemplateCondition cond;
                    // A tag in the weight function with no condition in this list adds nothing and
                    // never fails the evaluation.
                    if (!TryGetValue(pair.Key, out cond))
                    //The tag was not processed. This may happen if tag was not included in the templates table
                    {
                        continue;
                    }

                    tag_matching_properties tag_props = pair.Value;

                    double matched_weight = 0;

                    // Undo is allowed only for interchanged tags, so that an undone cannonize can
                    // let the partner tag be tried on the same values.
                    backup_tags.allow_undo_last_cannonize = tag_props.has_interchanged_tag;

                    backup_tags.cannonize(cond.tag, tables);

                    TemplateCondition canonic_cond = cond.GetCannonicCondition(tables);

                    switch (tag_props.use_backup_tag)
                    {
                        case tag_matching_properties.enum_use_backup_tag.Dicom:
                            {
                                matched_weight = match_dicom(context, tag_props, canonic_cond, backup_tags);
                                break;
                            }

                        case tag_matching_properties.enum_use_backup_tag.Backup:
                            {
                                matched_weight = match_backup(context, tag_props, canonic_cond, backup_tags);
                                break;
                            }

                        case tag_matching_properties.enum_use_backup_tag.BackupIfEmpty:
                            {
                                matched_weight = match_dicom(context, tag_props, canonic_cond, backup_tags);

                                // match_dicom and match_backup return -1 for a match with zero
                                // weight, so "== 0" here means no match, and a zero-weight match
                                // does not trigger the fallback.
                                if (matched_weight == 0)
                                    matched_weight = match_backup(context, tag_props, canonic_cond, backup_tags);

                                break;
                            }

                        case tag_matching_properties.enum_use_backup_tag.DicomIfEmpty:
                            {
                                matched_weight = match_backup(context, tag_props, canonic_cond, backup_tags);

                                if (matched_weight == 0)
                                    matched_weight = match_dicom(context, tag_props, canonic_cond, backup_tags);

                                break;
                            }

                        case tag_matching_properties.enum_use_backup_tag.Both:
                            {

                                double b = match_backup(context, tag_props, canonic_cond, backup_tags);
                                double d = match_dicom(context, tag_props, canonic_cond, backup_tags);
                                // With a zero-weight match on one side and no match on the other,
                                // Max gives 0, so the match is lost.
                                matched_weight = (Math.Max(b, d));
                                break;
                            }

                        case tag_matching_properties.enum_use_backup_tag.None:
                            {
                                matched_weight = match_tokens(context, tag_props, canonic_cond, backup_tags);
                                break;
                            }
                    }

                    // A -1 from a zero-weight match is not stored, so it adds no hit.
                    if (matched_weight > 0)
                    {
                        found_tags[cond.tag] = matched_weight;
                    }

                    // A failed must condition on a non-interchanged tag rejects only when generate
                    // is set, or when the study actually carries the tag. A failed must condition
                    // on an interchanged tag always rejects.
                    if (matched_weight == 0 && cond.must)
                    {

                        if (!tag_props.has_interchanged_tag)
                        {
                            if (tag_props.generate) return false;

                            //the generate flag is false - fail only if the context holds the tag

                            if (context.ContainsKey(cond.tag)) return false;

                        }

                        else return false;
                    }

                    // The cannonize is undone only the first time, while the partner tag has not
                    // been seen yet, so the partner can still claim the values.
                    if (tag_props.has_interchanged_tag && !old_tags.ContainsKey(tag_props.interchanged_tag))
                    {
                        backup_tags.undo_last_cannonize();
                    }

                    old_tags[cond.tag] = cond.tag;
                }
            }

            foreach (double d in found_tags.Values)
            {
                total_weight += d;
                num_hits++;
            }

            return true;
        }

        /// <summary>
        /// Turns a zero weight into -1 so that a match still differs from "no match" (0).
        /// </summary>
        private double get_matched_weight (double weight)
        {
            if (weight == 0) return -1;

            return weight;
        }

        private double match_dicom (TemplateMatchingContext context, tag_matching_properties props,
                                    TemplateCondition cond,
                                    tokenizer_table backup_tags)
        {
            if (cond.is_match(context))
            {    //the context value matched
                // On a match, the values are removed from the backup tokens so later tags cannot
                // match them again.
                backup_tags.remove_cannonic_values(cond.tag);

                backup_tags.remove_tokens(cond.values);

                return get_matched_weight(props.weight);
            }
            return 0;
        }


        private double match_backup (TemplateMatchingContext context, tag_matching_properties props,
                                     TemplateCondition cond,
                                     tokenizer_table backup_tags)
        {
            // Canonic values mapped to this tag are tried first. Unknown tokens are tried only
            // when there are none.
            List<string> cannonic_values = backup_tags.get_cannonic_values(cond.tag);

            if (cannonic_values.Count > 0)
            {    //one or more cannonic values were mapped to cond.tag
                TemplateMatchingContext c = new TemplateMatchingContext();

                c[cond.tag] = cannonic_values;

                if (cond.is_match(c))
                {
                    backup_tags.remove_cannonic_values(cond.tag);

                    return get_matched_weight(props.weight);
                }
            }
            else
            {
                //no cannonic values were mapped
                //try the tokens if any

                cannonic_values = backup_tags.get_unknown_tokens();

                if (cannonic_values.Count > 0)
                {
                    TemplateMatchingContext c = new TemplateMatchingContext();

                    c[cond.tag] = cannonic_values;

                    if (cond.is_match(c))
                    {
                        // Only the tokens equal to the condition values are removed, not all
                        // unknown tokens.
                        backup_tags.remove_tokens(cond.values);

                        return get_matched_weight(props.weight);
                    }
                }
            }
            
            return 0;
        }

        //This is used for Common tags. They have optional none and optional backup tag
        private double match_tokens (TemplateMatchingContext context, tag_matching_properties props,
                                     TemplateCondition cond,
                                     tokenizer_table backup_tags)
        {
            // Every (backup tag, condition value, unknown token) triple is counted, so
            // total_unknown is multiplied by the number of condition values.
            double total_unknown = 0;
            double total_cond    = 0;
            double total_hits    = 0;


            //check if any of the backup tags contain the given unknown tokens
            foreach (KeyValuePair<string,tokenizer> pair2 in backup_tags)
            {
                foreach (string s in cond.values)
                {
                    total_cond ++;

                    foreach (string unknown_token in pair2.Value.get_unknown_tokens())
                    {
                        total_unknown ++;

                        if (string.Compare(s, unknown_token, true) == 0)
                        {
                            total_hits++;
                        }
                    }
                }
            }

            //calculate response function
            double total_weight = (props.hit_function_weight + props.count_function_weight);

            double hit_factor  = 0;
            if (total_cond     > 0) hit_factor      = (total_hits/total_cond)*props.hit_function_weight;

            double count_factor = 0;
            if (total_unknown     > 0) count_factor    = (total_hits/total_unknown)*props.count_function_weight;

            double ret_val = 0;
            // Both weights at 0 give 0.
            if (total_weight > 0) ret_val = (hit_factor+count_factor)/total_weight;

            return ret_val;
        }

        /// <summary>
        /// The conditions are cloned, and the tag index is rebuilt through Add.
        /// </summary>
        public virtual object Clone ()
        {
            TemplateConditionList l = new TemplateConditionList ();

            foreach (TemplateCondition condition in this)
            {
                l.Add(condition.Clone() as TemplateCondition);
            }

            return l;
        }

        /// <summary>
        /// Equal when the counts match and every condition here has an equal one in other.
        /// Duplicates are not paired off, so [A,A] equals [A,B].
        /// </summary>
        public bool IsEqual (TemplateConditionList other)
        {
            if (other != null)
            if (this.Count == other.Count)
            {
                foreach (TemplateCondition cond in this)
                {
                    bool cond_is_equal = false;

                    foreach (TemplateCondition other_cond in other)
                    if (cond.IsEqual (other_cond))
                    {
                        cond_is_equal = true;
                        break;
                    }

                    if (!cond_is_equal) 
                        return false;
                }

                return true;
            }

            return false;
        }
	}
}
