/*
 * Maps free-text synonyms to canonical values without regard to case, and picks the synonym tables
 * that apply to a matching context. Add fills two views of a SynonymTable together: an upper-cased
 * synonym to canonical values dictionary used for lookups, and a sorted canonical value to item
 * table used to clone and merge. SynonymTableContainer pairs each tag with condition-guarded
 * tables, and get_synonym_tables merges the tables that match a context into one entry per tag,
 * which callers then search by tag.
 */
using System;
using System.Collections.Generic;

namespace TemplateMatching
{
	/// <summary>
	/// Holds one canonical value's synonym list and display name; the list is kept by reference,
	/// not copied.
	/// </summary>
	internal class SynonymTableItem
	{
		private System.Collections.Generic.List<string> m_synonyms;
		private string m_display_name;
		public SynonymTableItem(System.Collections.Generic.List<string> synonyms, string display_name)
		{
			m_synonyms = synonyms;
			m_display_name = display_name;
		}
		public List<string> Synonyms
		{
			get
			{
				return m_synonyms;
			}
		}
		public string DisplayName
		{
			get
			{
				return m_display_name;
			}
		}
	}

	internal class SynonymTable : 
		System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>,
		ICloneable
	{
		private System.Collections.Generic.SortedDictionary<string, SynonymTableItem> m_value_to_synonym_table =
			new System.Collections.Generic.SortedDictionary<string, SynonymTableItem>();

		public SynonymTable() : base()
		{
		}

		/// <summary>
		/// Resolves each synonym and keeps every canonical value once, in first-seen order; for
		/// vals ["a","b"] with a-&gt;[X] and b-&gt;[X,Y] the result is [X,Y]. Returns null, not an
		/// empty list, when vals is null or nothing resolves.
		/// </summary>
		public System.Collections.Generic.List<string> get_cannonic_values(
			System.Collections.Generic.List<string> vals)
		{
			if (vals != null)
			{
				System.Collections.Generic.Dictionary<string, 
					string> added_values = new System.Collections.Generic.Dictionary<string, string>();
				System.Collections.Generic.List<string> cannonic_values = new System.Collections.Generic.List<string>();
				foreach (string val in vals)//val = synonym
				{
					System.Collections.Generic.List<string> l = get_cannonic_values(val);
					if (l != null)
					{
						foreach (string s in l)
						{
							if (!added_values.ContainsKey(s))
							{
								cannonic_values.Add(s);
								added_values[s] = s;
							}
						}
					}
				}
				if (cannonic_values.Count > 0)
				{
					return cannonic_values;
				}
			}
			else
			{
				Infra.Log.Error(Infra.PackageID.REPEDIT, 
					"get_cannonic_values was entered with null vals.");
			}
			return null;
		}
		public System.Collections.Generic.List<string> get_cannonic_values(string val)
		{
			System.Collections.Generic.List<string> l;
			// The null test is needed because TryGetValue below upper-cases its argument.
			if (val != null && TryGetValue(val, out l))
			{
				return l;
			}
			return null;
		}
		
		public void Add(string cannonic_value, System.Collections.Generic.List<string> synonyms)
		{
			Add(cannonic_value, synonyms, null);
		}
		
		/// <summary>
		/// Re-adding a canonical value replaces its item in the sorted table, while each synonym's
		/// list gets the canonical value appended only if it is not already there.
		/// </summary>
		public void Add(
			string cannonic_value, System.Collections.Generic.List<string> synonyms, 
			string cannonic_value_display_name)
		{
			m_value_to_synonym_table[cannonic_value] = 
				new SynonymTableItem(synonyms, cannonic_value_display_name);
			foreach (string synonym in synonyms)
			{
				// Keys are stored upper-cased so that the TryGetValue and ContainsKey below, which
				// upper-case their argument, find them.
				string upper = synonym.ToUpper();
				System.Collections.Generic.List<string> l;
				if (TryGetValue(upper, out l))
				{
					bool found = false;
					foreach (string s in l)
					{
						if (s == cannonic_value)
						{
							found = true;
							break;
						}
					}
					if (!found)
					{
						l.Add(cannonic_value);
					}
				}
				else
				{
					l = new System.Collections.Generic.List<string>();
					l.Add(cannonic_value);
					base.Add(upper, l);
				}
			}
		}

		public System.Collections.Generic.SortedDictionary<string, SynonymTableItem> ValueToSynonymTable
		{
			get
			{
				return m_value_to_synonym_table;
			}
		}

		/// <summary>
		/// Canonical values this table already has are skipped, so on a clash this table's synonyms
		/// and display name are kept.
		/// </summary>
		public void MergeWith(SynonymTable other)
		{
			foreach (System.Collections.Generic.KeyValuePair<string, SynonymTableItem> kv in other.ValueToSynonymTable)
			{
				if (!m_value_to_synonym_table.ContainsKey(kv.Key))
				{
					Add(kv.Key, kv.Value.Synonyms, kv.Value.DisplayName);
				}
			}
		}

		/// <summary>
		/// Rebuilds the synonym index by re-adding every entry; the new items share the original
		/// synonym lists.
		/// </summary>
		public object Clone()
		{
			SynonymTable new_st = new SynonymTable();
			foreach (System.Collections.Generic.KeyValuePair<string, SynonymTableItem> kv in ValueToSynonymTable)
			{
				new_st.Add(kv.Key, kv.Value.Synonyms, kv.Value.DisplayName);
			}
			return new_st;
		}

		/// <summary>
		/// These hide the base members with new, so the upper-casing applies only when called
		/// through a SynonymTable reference; a null synonym throws.
		/// </summary>
		public new bool TryGetValue(
			string synonym,
			out System.Collections.Generic.List<string> canonic_values)
		{
			bool ret = base.TryGetValue(synonym.ToUpper(), 
				out canonic_values);
			return ret;
		}
		public new bool ContainsKey(
			string synonym)
		{
			return base.ContainsKey(synonym.ToUpper());
		}
	}
	
	internal class SynonymTableList : 
		System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, SynonymTable>>
	{
		/// <summary>
		/// Linear scan with exact, case-sensitive key comparison; the first entry with the key
		/// wins.
		/// </summary>
		public bool TryGetValue(
			string key,
			out SynonymTable table)
		{
			table = null;
			foreach (System.Collections.Generic.KeyValuePair<string, SynonymTable> kv in this)
			{
				if (kv.Key == key)
				{
					table = kv.Value;
					return true;
				}
			}
			return false;
		}
	}

	internal class ConditionedSynonymTable : 
		System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<TemplateConditionList, SynonymTable>>
	{
		public ConditionedSynonymTable() : base()
		{
		}
	}

	internal class SynonymTableContainer : 
		System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, ConditionedSynonymTable>>
	{
		private System.Collections.Generic.Dictionary<string, string> m_tags_dict = 
			new System.Collections.Generic.Dictionary<string, string>();
		public void AddTag(string tag, string display_name)
		{
			m_tags_dict[tag] = display_name;
		}
		public string GetDisplayName(string tag)
		{
			string n;
			if (m_tags_dict.TryGetValue(tag, out n))
			{
				return n;
			}
			// An unknown tag gives an empty string rather than null.
			return string.Empty;
		}
		public System.Collections.Generic.Dictionary<string, string> TagDisplayNames
		{
			get
			{
				return m_tags_dict;
			}
		}
		/// <summary>
		/// Tags are handled in container order, and a tag with no matching condition list is left
		/// out of the result.
		/// </summary>
		public SynonymTableList get_synonym_tables(
		TemplateMatchingContext context)
		{
			SynonymTableList tables = new SynonymTableList();
			foreach (System.Collections.Generic.KeyValuePair<string, ConditionedSynonymTable> kv in this)
			{
				SynonymTable table = null;
				bool is_cloned = false;
				foreach (System.Collections.Generic.KeyValuePair<TemplateConditionList, SynonymTable> t in kv.Value)
				{
					if (t.Key.is_match(context))
					{
						if (table == null)
						{
							// The first matching table is used as it is, with no copy.
							table = t.Value;
						}
						else
						{
							if (!is_cloned)
							{
								// Cloned before the first merge so MergeWith never changes the
								// stored table; later matching tables only add canonical values
								// that earlier ones lack.
								table = table.Clone() as SynonymTable;
								is_cloned = true;
							}
							table.MergeWith(t.Value);
						}
					}
				}
				if (table != null)
				{
					tables.Add(new System.Collections.Generic.KeyValuePair<string, SynonymTable>(kv.Key, table));
				}
			}
			return tables;
		}

		public new void Add(string tag, ConditionedSynonymTable condition_tables)
		{
			base.Add (new System.Collections.Generic.KeyValuePair<string,ConditionedSynonymTable>(tag, condition_tables));
		}
	}
}
