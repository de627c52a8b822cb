using System;
using System.Collections.Generic;

namespace TemplateMatching
{
	internal class tokenizer
	{
		// tokens[depth][position]
		// depth [0.. N]: how many tokens at the same time
		private class token
		{
			public string val;
			public bool is_cannonized;
			public token(string _val)
			{
				is_cannonized = false;
				val = _val;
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
		private class token_position_list : 
			System.Collections.Generic.List<token_position>
		{
		}
		private string m_original_string;
		private System.Collections.Generic.Dictionary<char, char> m_charset;
		private System.Collections.Generic.List<System.Collections.Generic.List<token>> m_tokens;
		private System.Collections.Generic.List<string> m_seps;
		private int m_depth;
		private System.Collections.Generic.Dictionary<string, 
			System.Collections.Generic.List<string>> m_cannonized_values;
		private bool m_undo_allowed;
		private string m_undo_tag = string.Empty;
		private System.Collections.Generic.List<token_position_list> m_undo_position_list = 
			new System.Collections.Generic.List<token_position_list>();

		/// <summary>
		/// m_tokens[0] holds single tokens, m_tokens[len] holds runs of len+1 tokens joined with
		/// their original separators, and the last level holds the whole string. An empty string
		/// leaves m_tokens null.
		/// </summary>
		public tokenizer(
			string s,
			string sep_charset,
			int depth)
		{
			m_cannonized_values = new System.Collections.Generic.Dictionary<string,System.Collections.Generic.List<string>>();
			m_original_string = s;
			if (s.Length == 0)
			{
				return;
			}
			m_charset = new System.Collections.Generic.Dictionary<char, char>();
			for (int i=0; i<sep_charset.Length; i++)
			{
				m_charset[sep_charset[i]] = sep_charset[i];
			}
			m_depth = depth;
			m_tokens = new System.Collections.Generic.List<System.Collections.Generic.List<token>>();
			m_tokens.Add(new System.Collections.Generic.List<token>());
			m_seps = new System.Collections.Generic.List<string>();

			int fresh_start = -1;
			int fresh_len = -1;
			int seps_start = -1;
			int seps_len = -1;
			for (int i=0; i<m_original_string.Length; i++)
			{
				bool sep_added = false;
				if (m_charset.ContainsKey(m_original_string[i]))
				{
					if (seps_start == -1)
					{
						if (fresh_start != -1)
						{
							m_tokens[0].Add(new token(m_original_string.Substring(fresh_start, fresh_len)));
						}
						fresh_start = -1;
						fresh_len = -1;

						seps_start = i;
						seps_len = 1;
					}
					else
					{
						seps_len++;
					}
					sep_added = true;
				}
				if (!sep_added)
				{
					if (seps_start != -1)
					{
						// Leading separators are dropped so m_seps[k] is always the run between
						// token k and k+1.
						if (m_tokens[0].Count != 0)
						{
							m_seps.Add(m_original_string.Substring(seps_start, seps_len));
						}
						fresh_start = i;
						fresh_len = 1;
						seps_start = -1;
						seps_len = -1;
					}
					else if (fresh_start == -1)
					{
						fresh_start = i;
						fresh_len = 1;
					}
					else
					{
						fresh_len++;
					}
				}
			}
			if (seps_start == -1 && fresh_start != -1)
			{
				m_tokens[0].Add(new token(m_original_string.Substring(fresh_start, fresh_len)));
			}

			int tokens_count = m_tokens[0].Count;
			int max_len;
			// Depth -1 means no limit; runs stop below max_len, and the full string is added
			// separately at the end.
			if (depth == -1)
			{
				max_len = tokens_count-1;
			}
			else
			{
				max_len = Math.Min(depth, tokens_count-1);
			}
			if (tokens_count > 2)
			{
				for (int len=1; len<max_len; len++)
				{
					m_tokens.Add(new System.Collections.Generic.List<token>());
					for (int i=0; i<tokens_count-len; i++)
					{
						System.Text.StringBuilder sb = new System.Text.StringBuilder();
						for (int j=0; j<len+1; j++)
						{
							sb.Append(m_tokens[0][i+j].val);
							if (len > j)
							{
								sb.Append(m_seps[i+j]);
							}
						}
						m_tokens[len].Add(new token(sb.ToString()));
					}
				}
			}
			m_tokens.Add(new System.Collections.Generic.List<token>());
			m_tokens[m_tokens.Count-1].Add(new token(m_original_string));
		}

		public System.Collections.Generic.List<string> get_unknown_tokens()
		{
			return get_unknown_tokens(-1);
		}
		/// <summary>
		/// Returns unknown tokens from the longest level down, so longer phrases come first.
		/// </summary>
		public System.Collections.Generic.List<string> get_unknown_tokens(int depth)
		{
			System.Collections.Generic.List<string> unknown = 
				new System.Collections.Generic.List<string>();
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
					for (int i=depth-1; i>=0; i--)
					{
						for (int j=0; j<m_tokens[i].Count; j++)
						{
							if (!m_tokens[i][j].is_cannonized)
							{
								unknown.Add(m_tokens[i][j].val);
							}
						}
					}
				}
			}
			return unknown;
		}
		/// <summary>
		/// Returns only the unknown tokens of the longest level that still has any.
		/// </summary>
		public System.Collections.Generic.List<string> get_top_level_unknown_tokens()
		{
			System.Collections.Generic.List<string> unknown = 
				new System.Collections.Generic.List<string>();
			if (m_tokens != null)
			{
				int depth = m_tokens.Count;
				if (depth > 0 && m_tokens[0].Count > 0)
				{
					for (int i=depth-1; i>=0; i--)
					{
						bool any_added = false;
						for (int j=0; j<m_tokens[i].Count; j++)
						{
							if (!m_tokens[i][j].is_cannonized)
							{
								unknown.Add(m_tokens[i][j].val);
								any_added = true;
							}
						}
						if (any_added)
						{
							break;
						}
					}
				}
			}
			return unknown;
		}

		public void cannonize(
			string tag, SynonymTableList tables)
		{
			if (tag == null || tag == string.Empty)
			{
				Infra.Log.Error(Infra.PackageID.REPEDIT, "cannonize failed, tag is empty.");
				return;
			}
			if (tables == null)
			{
				Infra.Log.Error(Infra.PackageID.REPEDIT, "cannonize failed, tables is null.");
				return;
			}
			SynonymTable table;
			if (!tables.TryGetValue(tag, out table))
			{
				return;
			}
			if (m_original_string != null && m_original_string != string.Empty)
			{
				System.Collections.Generic.List<string> cannonic_values = 
					new System.Collections.Generic.List<string>();
				token_position_list unmarked_positions = new token_position_list();
				if (m_undo_allowed)
				{
					m_undo_tag = tag;
					m_undo_position_list.Clear();
					for (int ia=0; ia<m_tokens.Count; ia++)
					{
						for (int ja=0; ja<m_tokens[ia].Count; ja++)
						{
							if (!m_tokens[ia][ja].is_cannonized)
							{
								unmarked_positions.Add(new token_position(ia, ja));
							}
						}
					}
					m_undo_position_list.Add(unmarked_positions);
				}
				System.Collections.Generic.Dictionary<string, string> added_values2 = 
					new System.Collections.Generic.Dictionary<string, string>();
				// Scans the longest phrases first, and matched phrases mark their covered tokens
				// canonized so shorter parts are not matched again.
				for (int i=m_tokens.Count-1; i>=0; i--)
				{
					token_position_list added_positions = 
						new token_position_list();
					System.Collections.Generic.Dictionary<string, string> added_values = 
						new System.Collections.Generic.Dictionary<string, string>();
					for (int j=0; j<m_tokens[i].Count; j++)
					{
						if (!m_tokens[i][j].is_cannonized)
						{
							System.Collections.Generic.List<string> l;
							if (table.TryGetValue(m_tokens[i][j].val, out l))
							{
								added_positions.Add(new token_position(i, j));
								if (!added_values.ContainsKey(m_tokens[i][j].val))
								{
									foreach (string s in l)
									{
										if (!added_values2.ContainsKey(s))
										{
											cannonic_values.Add(s);
											added_values2[s] = s;
										}
									}
								}
							}
						}
					}
					foreach (token_position p in added_positions)
					{
						// Marking happens after the scan of a level, so all matches at one level
						// are collected from the same state.
						inner_remove_tokens_simple(p.i, p.j);
					}
					if (m_undo_allowed)
					{
						m_undo_position_list.Add(added_positions);
					}
				}
				// Only the positions this canonize marked are kept for the undo.
				unmarked_positions.RemoveAll(p => !m_tokens[p.i][p.j].is_cannonized);
				if (cannonic_values.Count > 0)
				{
					m_cannonized_values[tag] = cannonic_values;
					if (m_undo_allowed)
					{
						m_undo_tag = tag;
					}
				}
			}
		}
		
		public bool allow_undo_last_cannonize
		{
			set
			{
				m_undo_allowed = value;
			}
		}

		/// <summary>
		/// Restores only flags set by the last canonize; flags from remove_tokens are not restored.
		/// Undo is disabled afterwards until set again.
		/// </summary>
		public void undo_last_cannonize()
		{
			if (m_undo_allowed)
			{
				if (m_undo_tag != null)
				{
					m_cannonized_values.Remove(m_undo_tag);
				}
				foreach (token_position_list tl in m_undo_position_list)
				{
					foreach (token_position p in tl)
					{
						m_tokens[p.i][p.j].is_cannonized = false;
					}
				}
			}
			m_undo_allowed = false;
		}

		private void inner_remove_tokens_with_neighbors(
			int i,
			int j)
		{
			token_position_list peripherals = new token_position_list();
			inner_remove_tokens_with_neighbors(i, j, peripherals);
			foreach (token_position pos in peripherals)
			{
				inner_remove_tokens_simple(pos.i, pos.j);
			}
		}
		
		/// <summary>
		/// Also collects other positions holding a removed value so equal tokens elsewhere are
		/// removed too.
		/// </summary>
		private void inner_remove_tokens_with_neighbors(
			int i,
			int j,
			token_position_list peripherals)
		{
			for (int ib=0; ib<m_tokens.Count; ib++)
			{
				System.Collections.Generic.Dictionary<string, string> removed_vals = 
					new System.Collections.Generic.Dictionary<string, string>();
				int ja = Math.Max(0, j-token_span(ib));
				int jb = Math.Min(m_tokens[ib].Count, token_span(i)+j+1);
				for (int jc=ja; jc<jb; jc++)
				{
					m_tokens[ib][jc].is_cannonized = true;
					removed_vals[m_tokens[ib][jc].val] = m_tokens[ib][jc].val;
				}
				for (int jc=0; jc<ja; jc++)
				{
					if (removed_vals.ContainsKey(m_tokens[ib][jc].val))
					{
						peripherals.Add(new token_position(ib, jc));
					}
				}
				for (int jc=jb; jc<m_tokens[ib].Count; jc++)
				{
					if (removed_vals.ContainsKey(m_tokens[ib][jc].val))
					{
						peripherals.Add(new token_position(ib, jc));
					}
				}
			}
		}
		
		/// <summary>
		/// Marks tokens at every level whose span overlaps the given one, from j minus the span of
		/// level ib up to j plus the span of level i inclusive.
		/// </summary>
		private void inner_remove_tokens_simple(
			int i,
			int j)
		{
			for (int ib=0; ib<m_tokens.Count; ib++)
			{
				int ja = Math.Max(0, j-token_span(ib));
				int jb = Math.Min(m_tokens[ib].Count, token_span(i)+j+1);
				for (int jc=ja; jc<jb; jc++)
				{
					m_tokens[ib][jc].is_cannonized = true;
				}
			}
		}
		
		private int token_span(int level)
		{
			if (level == m_tokens.Count-1)
			{
				return Math.Max(0, m_tokens[0].Count-1);
			}
			return level;
		}
		
		public System.Collections.Generic.List<string> get_cannonic_values(string tag)
		{
			System.Collections.Generic.List<string> l;
			if (tag != null && m_cannonized_values.TryGetValue(tag, out l))
			{
				return l;
			}
			return null;
		}
		
		public void remove_cannonic_values(
			string tag)
		{
			if (tag != null)
			{
				m_cannonized_values.Remove(tag);
			}
			else
			{
				Infra.Log.Error(Infra.PackageID.REPEDIT, "remove_cannonic_values tag is null.");
			}
		}
		
		/// <summary>
		/// Exact, case-sensitive matching, unlike match_tokens which ignores case.
		/// </summary>
		public void remove_tokens(
			System.Collections.Generic.List<string> tokens)
		{
			if (m_tokens == null || m_tokens.Count == 0)
			{
				return;
			}
			foreach (string val in tokens)
			{
				int len = m_tokens.Count-1;
				for (int ia=len; ia>=0; ia--)
				{
					int len2 = m_tokens[ia].Count;
					for (int ja=0; ja<len2; ja++)
					{
						if (!m_tokens[ia][ja].is_cannonized && string.Compare(val, m_tokens[ia][ja].val)==0)
						{
							inner_remove_tokens_with_neighbors(ia, ja);
						}
					}
				}
			}			
		}
		
		public void reset()
		{
			if (m_tokens != null)
			{
				for (int i=0; i<m_tokens.Count; i++)
				{
					for (int j=0; j<m_tokens[i].Count; j++)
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
}
