using System;
namespace TemplateMatching
{
	internal class tag_matching_properties
	{
		public enum enum_use_backup_tag
		{
			None,
			Dicom,
			Backup,
			Both,
			DicomIfEmpty,
			BackupIfEmpty
		}
		public enum enum_weight_type
		{
			fix,
			overrule,
			normal
		}
		public string type;
		public int weight;
		public enum_weight_type weight_type; 
		public string interchanged_tag;
		public System.Collections.Generic.List<string> backup_tags;
		public enum_use_backup_tag use_backup_tag; 
		public string value_table_name;
		public string tokenize_separators;
		public int tokenize_depth;
		public string condition_type;
		public string generate_operator;
		public bool is_must;
		public System.Collections.Generic.List<string> filter_list;
		public bool generate = true;
		public int hit_function_weight;
		public int count_function_weight;

		public tag_matching_properties(
			string type, 
			int weight, 
			enum_weight_type weight_type,
			string interchanged_tag, 
			System.Collections.Generic.List<string> backup_tags, 
			enum_use_backup_tag use_backup_tag, 
			string value_table_name,
			string tokenize_separators,
			int tokenize_depth,
			string condition_type,
			string generate_operator,
			bool is_must,
			System.Collections.Generic.List<string> filter_list,
			int hit_function_weight,
			int count_function_weight,
			bool generate)
		{
			this.type = type;
			this.weight = weight;
			this.weight_type = weight_type;
			this.interchanged_tag = interchanged_tag;
			this.backup_tags = backup_tags;
			this.use_backup_tag = use_backup_tag;
			this.value_table_name = value_table_name;
			this.tokenize_separators = tokenize_separators;
			this.tokenize_depth = tokenize_depth;
			this.condition_type = condition_type;
			this.generate_operator = generate_operator;
			this.is_must = is_must;
			this.filter_list = filter_list;
			this.hit_function_weight = hit_function_weight;
			this.count_function_weight = count_function_weight;
			this.generate = generate;
		}
			
		/// <summary>
		/// Removes only the first occurrence of each non-empty filter value.
		/// </summary>
		public void filter(System.Collections.Generic.List<string> values)
		{
			if (values != null && values.Count != 0)
			{
				foreach (string to_remove in filter_list)
				{
					if (to_remove != string.Empty)
					{
						values.Remove(to_remove);
					}
				}
			}
		}

		/// <summary>
		/// Null and empty both mean no interchanged tag.
		/// </summary>
		public bool has_interchanged_tag
		{
			get
			{
				return interchanged_tag != null && interchanged_tag != string.Empty;
			}
		}
	}

	internal class weight_function : System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, tag_matching_properties>>
	{
		public double get_max_hits()
		{
			return (double)Count;
		}
		public double get_max_weight()
		{
			double max = 0.0;
			foreach(System.Collections.Generic.KeyValuePair<string, tag_matching_properties> item in this)
			{
				max += (double)item.Value.weight;
			}
			return max;
		}
		/// <summary>
		/// Sums the weights of must, generated conditions; interchanged groups add their weight
		/// once per group, as the group's smallest weight.
		/// </summary>
		public double get_threshold()
		{
			double gen_thresh = 0.0;
			System.Collections.Generic.Dictionary<string,double> interchanged_max_thresh = 
				new System.Collections.Generic.Dictionary<string,double>();
			foreach (System.Collections.Generic.KeyValuePair<string, tag_matching_properties> item in this)
			{
				if (item.Value.is_must && item.Value.generate)
				{
					if (!item.Value.has_interchanged_tag)
					{
						gen_thresh += (double)item.Value.weight;
					}
					else
					{
						// A group is stored under the partner's name: the partner finds it under
						// its own key, and another tag naming the same partner joins it there.
						double d;
						if (interchanged_max_thresh.TryGetValue(item.Key, out d))
						{
							interchanged_max_thresh[item.Key] = System.Math.Min(
								d, (double)item.Value.weight);
						}
						else if (interchanged_max_thresh.TryGetValue(item.Value.interchanged_tag, out d))
						{
							interchanged_max_thresh[item.Value.interchanged_tag] = System.Math.Min(
								d, (double)item.Value.weight);
						}
						else
						{
							interchanged_max_thresh[item.Value.interchanged_tag] = (double)item.Value.weight;
						}
					}
				}
			}
			double new_gen_thresh = 0.0;
			foreach (double w in interchanged_max_thresh.Values)
			{
				double t = (double)w;
				new_gen_thresh += t;
			}
			new_gen_thresh += gen_thresh;
			return new_gen_thresh;
		}

		/// <summary>
		/// Builds one tokenizer per distinct non-empty backup tag, the first properties seen for a
		/// tag set its separators and depth; a missing tag gets an empty tokenizer.
		/// </summary>
		public tokenizer_table get_backup_tags(
			TemplateMatchingContext context)
		{
			tokenizer_table ret = new tokenizer_table();
			if (context != null)
			{
				foreach (System.Collections.Generic.KeyValuePair<string, tag_matching_properties> item in this)
				{
					tag_matching_properties props = item.Value;
					foreach (string backup in props.backup_tags)
					{
						if (backup != string.Empty && !ret.ContainsKey(backup))
						{
							string to_tokenize = string.Empty;
							System.Collections.Generic.List<string> vals;
							if (context.TryGetValue(backup, out vals))
							{
								if (vals.Count > 0)
								{
									to_tokenize = helper.format_array(vals, " ");
								}
							}
							else
							{
								to_tokenize = string.Empty;
							}
							ret[backup] = new tokenizer(to_tokenize, 
								props.tokenize_separators, 
								props.tokenize_depth);
						}
					}
				}
			}
			else
			{
				Infra.Log.Error(Infra.PackageID.REPEDIT, 
					"get_backup_tags entered with null context.");
			}
			return ret;
		}
		public void Add(string key, tag_matching_properties val)
		{
			Add(new System.Collections.Generic.KeyValuePair<string, tag_matching_properties>
				(key, val));
		}
		/// <summary>
		/// Linear search returning the first entry with the key, since duplicate keys are allowed.
		/// </summary>
		public bool TryGetValue(
			string key,
			out tag_matching_properties props)
		{
			props = null;
			foreach (System.Collections.Generic.KeyValuePair<string, tag_matching_properties> kv in this)
			{
				if (kv.Key == key)
				{
					props = kv.Value;
					return true;
				}
			}
			return false;
		}
		public bool ContainsKey(
			string key)
		{
			foreach (System.Collections.Generic.KeyValuePair<string, tag_matching_properties> kv in this)
			{
				if (kv.Key == key)
				{
					return true;
				}
			}
			return false;
		}
	}
	
	internal class weight_function_table : 
		System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<TemplateConditionList, weight_function>>
	{
		/// <summary>
		/// The first matching condition list wins, so the list order sets priority; null on no
		/// match.
		/// </summary>
		public weight_function get_weight_function(TemplateMatchingContext context)
		{
			if (context != null)
			{
				foreach (System.Collections.Generic.KeyValuePair<TemplateConditionList, weight_function> kv in this)
				{
					if (kv.Key.is_match(context))
					{
						return kv.Value;
					}
				}
				Infra.Log.Error(Infra.PackageID.REPEDIT, 
					string.Format("get_weight_function failed to find a weight function for {0}.",
					context.OriginalContext));
			}
			else
			{
				Infra.Log.Error(Infra.PackageID.REPEDIT, 
					"get_weight_function was entered with a null context.");
			}
			return null;
		}
	}
}
