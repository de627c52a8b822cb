using System.Collections.Generic;

using ERR = Qualerex.Infra.Log.Logger;
using PkgID = Qualerex.Infra.Log.PkgID;

namespace REPCORE
{
	//a canonic_value -> display_name and list of synonyms
	public class	SynonymTableItem 
	{
		//constructor
		public	SynonymTableItem	(List<string>	synonyms, string display_name)
		{
			m_synonyms			=	synonyms;
			m_display_name	=	display_name;
		}

		public	List<string>	Synonyms
		{
			get
			{
				return m_synonyms;
			}
		}

		public	string	DisplayName
		{
			get
			{
				return	m_display_name;
			}
		}
		
		private	List<string>	m_synonyms;
		private	string			m_display_name;
	}

	//maps canonic_value -> list of synonyms
	public class SynonymTable : Dictionary<string,List<string>>, System.ICloneable 
	{
		/// <summary>
		/// * The TemplateSelectionContext holds all the study's values in a hashtable
		/// form, where the key is the canonic form value and the value is a list of the
		/// synonyms of the keys in the hash.
		///
		/// * the following algorithm is implemented, for each tag in the @tags to check the
		///     - if there is a @tag which is associated in the hashtable then,
		///			validate the synonyms are in the context'd hashed_values and add
		///			them into the output_values
		///	    - else
		///			Check if there is a backup value in which we can to the same procedure
		///
		/// </summary>
		/// <param name="vals">List of values which we would like to associate to thier canonic values</param>
		/// <returns>returns a List of values associated with the @tags if there are associations
		/// in the conversion table. Returns Synonyms associated with the same key.
		/// </returns>
		public List<string> get_cannonic_values (List<string> vals)
		{
			// Returns the distinct canonic values in first-seen order, or null when none are
			// found. A null result means "none", never an empty list.
			if (vals != null)
			{
				Dictionary<string,string> found = new Dictionary<string, string>();

				List<string> n = new List<string>();

				foreach (string val in vals)
				{
					List<string> cannonic_values = get_cannonic_values (val);

					if (cannonic_values != null)
						foreach (string cannonic_value in cannonic_values)
						if (!found.ContainsKey (cannonic_value))
						{
							n.Add (cannonic_value);

							found[cannonic_value] = cannonic_value;
						}
				}

				if (n.Count > 0)
				{
					return n;
				}

			}
			else
			{
				ERR.CreateMessage (PkgID.REP).Error ("get_cannonic_values was entered with null vals.");
			}

			return null;
		}

		public List<string> get_cannonic_values (string val)
		{
			List<string> cannonic_values;

			if (val != null)
			if (TryGetValue (val, out cannonic_values))
			{
				return cannonic_values;
			}
			
			return null;
		}

		public void Add (string cannonic_value, List<string>	synonyms)
		{
			Add (cannonic_value, synonyms, null);
		}
		
		public void Add (string		cannonic_value, 
						 List<string> synonyms, 
						 string		cannonic_value_display_name)
		{
			// Synonyms are stored uppercased, and lookups uppercase their input, so matching
			// ignores case. One synonym can map to several canonic values.
			m_value_to_synonym_table[cannonic_value] 
				=	new		SynonymTableItem (synonyms, cannonic_value_display_name);

			foreach (string synonym in synonyms)
			{
				string upper_syn = synonym.ToUpper ();

				List<string> l;

				if (TryGetValue (upper_syn, out l))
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
						l.Add (cannonic_value);
					}
				}
				else
				{
					l = new List<string>();

					l.Add(cannonic_value);

					base.Add (upper_syn, l);
				}
			}
        }

		public	SortedDictionary<string, SynonymTableItem>		ValueToSynonymTable
		{
			get
			{
				return		m_value_to_synonym_table;
			}
		}

		/// <summary>
		/// On a clash the canonic values already present here win, but synonyms from other are
		/// still added to the shared lookup.
		/// </summary>
		public	void		MergeWith (SynonymTable other)
		{
			foreach (KeyValuePair<string, SynonymTableItem>		pair in other.ValueToSynonymTable)
			{
				if (!m_value_to_synonym_table.ContainsKey (pair.Key))
				{
					Add	(pair.Key, pair.Value.Synonyms, pair.Value.DisplayName);
				}
			}
		}

        /// <summary>
        /// Rebuilds from the canonic table. The synonym lists are handed to the new table by
        /// reference.
        /// </summary>
        public object Clone()
        {
            SynonymTable syn_table = new SynonymTable();

            foreach (KeyValuePair<string, SynonymTableItem> pair in ValueToSynonymTable)
            {
                syn_table.Add(pair.Key, pair.Value.Synonyms, pair.Value.DisplayName);
            }
            
            return syn_table;
        }

		/// <summary>
		/// A null synonym throws here.
		/// </summary>
		public	new	bool	TryGetValue (string synonym, out List<string> canonic_values)
		{
			return	base.TryGetValue (synonym.ToUpper(), out canonic_values);
		}

        public bool ContainsKey(string synonym) {
            return base.ContainsKey(synonym.ToUpper());
        }

		SortedDictionary<string, SynonymTableItem> m_value_to_synonym_table 
			= new SortedDictionary<string, SynonymTableItem>();
    }
}
