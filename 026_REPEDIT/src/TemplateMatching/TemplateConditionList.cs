using System;
using System.Text;

namespace TemplateMatching
{
	/// <summary>
	/// Keeps a tag-to-condition map beside the list so lookups by tag avoid a scan; insert and
	/// remove must both update it, and a later item with the same tag replaces the earlier one in
	/// the map.
	/// </summary>
	internal class TemplateConditionList : System.ComponentModel.BindingList<TemplateCondition> , REPINFRA.ITemplateConditionList, ICloneable
	{
		private System.Collections.Generic.Dictionary<string,TemplateCondition> m_mapTagToCondition=new System.Collections.Generic.Dictionary<string,TemplateCondition>();

		public TemplateConditionList() : base()
		{
		}
		
		protected override void InsertItem(
			int index,
			TemplateCondition item)
		{
			base.InsertItem(index, item);
			m_mapTagToCondition[item.tag] = item;
		}

		protected override void SetItem(
			int index,
			TemplateCondition item)
		{
			string tag = base[index].tag;
			base.SetItem(index, item);
			m_mapTagToCondition.Remove(tag);
			m_mapTagToCondition[item.tag] = item;
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			m_mapTagToCondition.Clear();
		}

		protected override void RemoveItem(
			int index)
		{
			// The tag is read before the base removal, since the item is gone afterwards; an
			// out-of-range index leaves the map untouched.
			string tag = string.Empty;
			if (index >= 0 && index < this.Count)
			{
				tag = base[index].tag;
			}
			base.RemoveItem(index);
			if (tag != string.Empty)
			{
				m_mapTagToCondition.Remove(tag);
			}
		}

		public bool TryGetValue(
			string tag, 
			out TemplateCondition condition)
		{
			return m_mapTagToCondition.TryGetValue(tag, out condition);
		}

		public bool ContainsKey(
			string tag)
		{
			return m_mapTagToCondition.ContainsKey(tag);
		}

		/// <summary>
		/// Must conditions all have to hold; the first optional condition that holds returns true
		/// and skips every later condition, so order matters. A list whose optional conditions all
		/// fail does not match; an empty list matches.
		/// </summary>
		public bool is_match(
			TemplateMatchingContext m)
		{
			bool has_optional = false;
			foreach (TemplateCondition cond in this)
			{
				bool b = cond.is_match(m);
				if (cond.is_must())
				{
					if (!b)
					{
						return false;
					}
				}
				else
				{
					if (b)
					{
						return true;
					}
					has_optional = true;
				}
			}
			return !has_optional;
		}
		
		/// <summary>
		/// Builds a name from each unfiltered condition's values: every '&amp;' part is cut at its
		/// first '|', so "A|x&amp;B" gives "A B". Items are space-separated.
		/// </summary>
		public string suggest_name(
			System.Collections.Generic.Dictionary<string, string> filter_tags)
		{
			System.Text.StringBuilder name = new StringBuilder();
			int num_tags = this.Count;
			for (int i_tags=0; i_tags<num_tags; i_tags++)
			{
				if (!filter_tags.ContainsKey(this[i_tags].tag))
				{
					int num_vals = this[i_tags].values.Count;
					for (int i_vals=0; i_vals<num_vals; i_vals++)
					{
						string[] tokens = this[i_tags].values[i_vals].Split('&');
						int num_tokens = tokens.Length;
						for (int i_tokens=0; i_tokens<num_tokens; i_tokens++)
						{
							int len = tokens[i_tokens].Length;
							int index = tokens[i_tokens].IndexOf('|');
							if (index != -1)
							{
								len = index;
							}
							name.Append(tokens[i_tokens].Substring(0, len));
							if (i_tokens < num_tokens-1)
							{
								name.Append(' ');
							}
						}
						if (i_tags < this.Count-1 || i_vals < num_vals-1)
						{
							name.Append(' ');
						}
					}
				}
			}
			return name.ToString();
		}
		
		/// <summary>
		/// Returns false only on a null argument or a failed must condition; otherwise total_weight
		/// sums the positive per-tag weights and num_hits counts them.
		/// </summary>
		public bool evaluate(
			TemplateMatchingContext context,
			weight_function wf, 
			SynonymTableList tables,
			tokenizer_table backup_tags,
			out double total_weight,
			out int num_hits)
		{
			total_weight = 0.0;
			num_hits = 0;
			if (context == null)
			{
				Infra.Log.Error(Infra.PackageID.REPEDIT, 
					"evaluate was called with null context.");
				return false;
			}
			if (wf == null)
			{
				Infra.Log.Error(
					Infra.PackageID.REPEDIT, 
					"evaluate was called with null weight function.");
				return false;
			}
			if (tables == null)
			{
				Infra.Log.Error(
					Infra.PackageID.REPEDIT, 
					"evaluate was called with null tables.");
				return false;
			}
			if (backup_tags == null)
			{
				Infra.Log.Error(
					Infra.PackageID.REPEDIT, 
					"evaluate was called with null backup_tags.");
				return false;
			}
			// Clears token state from earlier calls, since backup_tags is shared across
			// evaluations.
			backup_tags.reset();
			System.Collections.Generic.Dictionary<string, double> match_weights = 
				new System.Collections.Generic.Dictionary<string, double>();
			System.Collections.Generic.Dictionary<string, string> interchanged_tag_evaluated = 
				new System.Collections.Generic.Dictionary<string, string>();
			foreach (System.Collections.Generic.KeyValuePair<string, tag_matching_properties> wf_item in wf)
			{
				TemplateCondition cond;
				if (TryGetValue(wf_item.Key, out cond))
				{
					tag_matching_properties props = wf_item.Value;
					double matched_weight = 0.0;
					// Undo is allowed only for tags with an interchanged partner, so their
					// canonization can be rolled back and the partner can claim the same tokens.
					backup_tags.allow_undo_last_cannonize = props.has_interchanged_tag;
					backup_tags.cannonize(cond.tag, tables);
					TemplateCondition cannonic_cond = cond.GetCannonicCondition(tables);
					switch (props.use_backup_tag)
					{
					case tag_matching_properties.enum_use_backup_tag.Dicom:
						matched_weight = match_dicom(context, props, cannonic_cond, backup_tags);
						break;
					case tag_matching_properties.enum_use_backup_tag.Backup:
						matched_weight = match_backup(context, props, cannonic_cond, backup_tags);
						break;
					case tag_matching_properties.enum_use_backup_tag.BackupIfEmpty:
						matched_weight = match_dicom(context, props, cannonic_cond, backup_tags);
						// Returns 0.0 only on no match, because get_matched_weight turns a zero
						// weight into -1, so a zero-weight match does not trigger the fallback.
						if (matched_weight == 0.0)
						{
							matched_weight = match_backup(context, props, cannonic_cond, backup_tags);
						}
						break;
					case tag_matching_properties.enum_use_backup_tag.DicomIfEmpty:
						matched_weight = match_backup(context, props, cannonic_cond, backup_tags);
						if (matched_weight == 0.0)
						{
							matched_weight = match_dicom(context, props, cannonic_cond, backup_tags);
						}
						break;
					case tag_matching_properties.enum_use_backup_tag.Both:
						double mb = match_backup(context, props, cannonic_cond, backup_tags);
						double md = match_dicom(context, props, cannonic_cond, backup_tags);
						matched_weight = Math.Max(mb, md);
						break;
					case tag_matching_properties.enum_use_backup_tag.None:
						matched_weight = match_tokens(context, props, cannonic_cond, backup_tags);
						break;
					}
					if (matched_weight > 0.0)
					{
						match_weights[cond.tag] = matched_weight;
					}
					// A missing must match fails the evaluation unless the tag has no interchanged
					// partner, is not generated and is absent from the context.
					if (matched_weight == 0.0 && cond.must && 
						!(!props.has_interchanged_tag && !props.generate && !context.ContainsKey(cond.tag)))
					{
						return false;
					}
					// Rolls back this canonization when the partner tag has not been evaluated
					// yet, so the partner still sees those tokens.
					if (props.has_interchanged_tag && 
						!interchanged_tag_evaluated.ContainsKey(props.interchanged_tag))
					{
						backup_tags.undo_last_cannonize();
					}
					interchanged_tag_evaluated[cond.tag] = cond.tag;
				}
			}
			foreach (double weight in match_weights.Values)
			{
				double w = (double)weight;
				total_weight += w;
				num_hits++;
			}
			return true;
		}
		/// <summary>
		/// Maps a zero weight to -1 so callers can tell a zero-weight match from no match (0.0).
		/// </summary>
		private double get_matched_weight(
			double weight)
		{
			if (weight == 0.0)
			{
				return -1.0;
			}
			else
			{
				return weight;
			}
		}
		private double match_dicom(
			TemplateMatchingContext context,
			tag_matching_properties props,
			TemplateCondition cond,
			tokenizer_table backup_tags)
		{
			if (cond.is_match(context))
			{
				backup_tags.remove_cannonic_values(cond.tag);
				backup_tags.remove_tokens(cond.values);
				return get_matched_weight(props.weight);
			}
			return 0.0;
		}
		/// <summary>
		/// Tries the canonical values found for the tag first; only if there are none does it test
		/// the raw unknown tokens.
		/// </summary>
		private double match_backup(
			TemplateMatchingContext context,
			tag_matching_properties props,
			TemplateCondition cond,
			tokenizer_table backup_tags)
		{
			System.Collections.Generic.List<string> vals = 
				backup_tags.get_cannonic_values(cond.tag);
			if (vals.Count > 0)
			{
				TemplateMatchingContext m = new TemplateMatchingContext();
				m[cond.tag] = vals;
				if (cond.is_match(m))
				{
					backup_tags.remove_cannonic_values(cond.tag);
					return get_matched_weight(props.weight);
				}
			}
			else
			{
				vals = backup_tags.get_unknown_tokens();
				if (vals.Count > 0)
				{
					TemplateMatchingContext m = new TemplateMatchingContext();
					m[cond.tag] = vals;
					if (cond.is_match(m))
					{
						backup_tags.remove_tokens(cond.values);
						return get_matched_weight(props.weight);
					}
				}
			}
			return 0.0;
		}
		/// <summary>
		/// Blends two case-insensitive hit ratios by their weights, e.g. 2 hits of 4 values, 2 of
		/// 10 tokens, weights 1 and 1 give (0.5+0.2)/2 = 0.35. Zero weights give 0.
		/// </summary>
		private double match_tokens(
			TemplateMatchingContext context,
			tag_matching_properties props,
			TemplateCondition cond,
			tokenizer_table backup_tags)
		{
			double num_searched = 0;
			double num_vals = 0;
			double num_matched = 0;
			foreach (System.Collections.Generic.KeyValuePair<string, tokenizer> tokenized in backup_tags)
			{
				foreach (string val in cond.values)
				{
					num_vals++;
					System.Collections.Generic.List<string> t = tokenized.Value.get_unknown_tokens();
					foreach (string token in t)
					{
						num_searched++;
						if (string.Compare(val, token, true) == 0)
						{
							num_matched++;
						}
					}
				}
			}
			double denominator = props.hit_function_weight + props.count_function_weight;
			double hit_w = 0.0;
			if (num_vals > 0.0)
			{
				hit_w = (num_matched/num_vals) * props.hit_function_weight;
			}
			double count_w = 0.0;
			if (num_searched > 0.0)
			{
				count_w = (num_matched/num_searched) * props.count_function_weight;
			}
			double w = 0.0;
			if (denominator > 0.0)
			{
				w = (hit_w + count_w) / denominator;
			}
			return w;
		}
		
		public virtual object Clone()
		{
			TemplateConditionList new_list = new TemplateConditionList();
			foreach (TemplateCondition cond in this)
			{
				new_list.Add((TemplateCondition)cond.Clone());
			}
			return new_list;
		}
		
		/// <summary>
		/// Order-insensitive comparison; counts must match and each condition needs an equal one in
		/// other, with duplicates not counted separately.
		/// </summary>
		public bool IsEqual(
			TemplateConditionList other)
		{
			if (other != null && this.Count == other.Count)
			{
				foreach (TemplateCondition cond in this)
				{
					bool in_other = false;
					foreach (TemplateCondition other_cond in other)
					{
						if (cond.IsEqual(other_cond))
						{
							in_other = true;
							break;
						}
					}
					if (!in_other)
					{
						return false;
					}
				}
				return true;
			}
			return false;
		}
	}
}
