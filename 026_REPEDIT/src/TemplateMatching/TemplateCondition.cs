using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.Specialized;
using System.Reflection;


using REPINFRA;
using Infra;

namespace TemplateMatching
{
    #region TemplateCondition

    internal class TemplateCondition : ITemplateCondition
    {
        public TemplateCondition()
        {
            m_condition_type = string.Empty;
            m_values = new List<string>();
            m_tag = string.Empty;
            m_must = false;
        }

        /// <summary>
        /// Fields are assigned before the null checks, so the exception is thrown from a partly
        /// initialized object.
        /// </summary>
        public TemplateCondition( string condition_type, List<string> values, string tag, bool must )
        {
            m_condition_type = condition_type;
            m_values = values;
            m_tag = tag;
            m_must = must;

            if (condition_type == null)
                throw new ArgumentNullException("Invalid condition type");
            if (m_values == null)
                throw new ArgumentNullException("Invalid values");
            if (tag == null)
                throw new ArgumentNullException("Invalid tag");

            refresh_value();
        }

        /// <summary>
        /// With no values, m_value keeps its previous value, or null for a new object. Several
        /// values are joined with '&amp;', so ["a","b"] becomes "a&amp;b".
        /// </summary>
        private void refresh_value()
        {
            if (m_values.Count == 0)
                return;
            
            if ( m_values.Count == 1 )
            {
                m_value = m_values[ 0 ];
                return;
            }

            StringBuilder sb = new StringBuilder();
            foreach( string value in m_values )
            {
                sb.Append( value );
				sb.Append( "&" );
            }

            sb.Remove(sb.Length - 1, 1);
            m_value = sb.ToString();
        }

        public string condition_type
        {
            get { return m_condition_type; }
            set { m_condition_type = value; }
        }
        
        public List<string> values
        {
            get{ return m_values; }
            set 
            { 
                m_values = value;
                refresh_value();
            }
        }

        public string value
        {
            get { return m_value; }
            // Setting value clears values and stores this single string in its place. It is not
            // split on '&'.
            set 
            { 
                m_value = value; 
                m_values.Clear();
                m_values.Add( m_value );
            }
        }

        public string tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }

        public bool must
        {
            get { return m_must; }
            set { m_must = value; }
        }

        public bool is_must()
        {
            return m_must;
        }

        public bool is_match( ITemplateMatchingContext m )
        {
            if ( m == null )
            {
                Infra.Log.Error( PackageID.REPEDIT, "is_match got null context." );
                return false;
            }

            List<string> message_data;
            if ( !m.TryGetValue( m_tag, out message_data ) )
            {
                return false;
            }

            Type type_of_this = this.GetType();
			// condition_type names a public method on this class after lowercasing: contains,
			// not_contains, equal or not_equal. Each takes the tag's data list.
			MethodInfo relevant_method = type_of_this.GetMethod(m_condition_type.ToLower());
			if (relevant_method != null)
			{
                return (bool)relevant_method.Invoke(this, new object[] { message_data });
			}
			else
			{
				Infra.Log.Error( PackageID.REPEDIT, string.Format("is_match invalid condition type {0}.", m_condition_type));
				return false;
			}
        }

        public bool contains( List<string> message_data )
        {
            // A single "*" value matches any data, including an empty list.
            if ( m_values.Count == 1 && m_values[ 0 ] == "*" )
            {
                //wildcards our.
                return true;
            }

            // The data is turned into a set of distinct tokens. StringDictionary keys are
            // case-insensitive, so matching ignores case.
            StringDictionary data_token_list = new StringDictionary();
            foreach( string message_datum in message_data )
            {
                if ( !data_token_list.ContainsKey( message_datum ) )
                {
                    data_token_list.Add( message_datum, String.Empty );
                }
            }

            bool all_match = true;
            // Every value must match (AND across values). Within a value, '|' separates
            // alternatives and '&' joins tokens that must all be present. "CT&HEAD|MR" matches
            // data {CT,HEAD} or {MR}.
            foreach ( string value in m_values )
            {
                bool match = false;
                string[] or_arr = value.Split( new char[] { '|' } );
                foreach ( string and_str in or_arr )
                {
                    bool and_match = true;
                    string[] and_arr = and_str.Split( new char[] { '&' } );
                    foreach ( string and in and_arr )
                    {
                        if ( !data_token_list.ContainsKey( and ) )
                        {
                            and_match = false;
                            break;
                        }
                    }

                    if ( and_match )
                    {
                        match = true;
                        break;
                    }
                }

                if ( !match )
                {
                    all_match = false;
                    break;
                }
            }

            return all_match;
        }

        /// <summary>
        /// With a "*" value this is always false.
        /// </summary>
        public bool not_contains( List<string> message_data )
        {
            return !( contains( message_data ) );
        }

        /// <summary>
        /// Like contains, but every data token must also be used by some matching alternative. With
        /// a value of "CT", data {CT,MR} fails because MR is never matched.
        /// </summary>
        public bool equal( List<string> message_data )
        {
            if ( m_values.Count == 1 && m_values[ 0 ] == "*" )
            {
                //wildcards our.
                return true;
            }

            data_token_dictionary data_token_list = new data_token_dictionary( message_data );

            bool all_match = true;
            foreach ( string value in m_values )
            {
                bool match = false;
                string[] or_arr = value.Split( new char[] { '|' } );
                string kept_alternative = null;
                foreach ( string and_str in or_arr )
                {
                    string[] and_arr = and_str.Split( new char[] { '&' } );
                    bool and_match = true;
                    // The checkpoint records the tokens this alternative marks as found, so they
                    // can be unmarked if the alternative fails.
                    data_token_list.StartCheckPoint();

                    foreach ( string and in and_arr )
                    {
                        if ( data_token_list.Contains( and ) )
                        {
                            data_token_list.SetFound( and );
                        }
                        else
                        {
                            and_match = false;
                            break;
                        }
                    }
                    
                    if ( and_match )
                    {
                        // A matching alternative is kept at once if, at that point, every token is
                        // already marked. Otherwise its marks are rolled back and the next
                        // alternative is tried; if none completes the marking, the first matching
                        // alternative is kept.
                        if ( data_token_list.IsFound )
                        {
                            data_token_list.EndCheckPoint();
                            match = true;
                            break;
                        }
                        else
                        {
                            data_token_list.Rollback();
                            if ( kept_alternative == null )
                            {
                                kept_alternative = and_str;
                            }
                        }
                    }
                    else
                    {
                        data_token_list.Rollback();
                    }

                    // An alternative that matched only partly is rolled back; the tokens it
                    // marked before failing are unmarked.
                    data_token_list.EndCheckPoint();
                }

                if ( !match && kept_alternative != null )
                {
                    foreach ( string and in kept_alternative.Split( new char[] { '&' } ) )
                    {
                        data_token_list.SetFound( and );
                    }
                    match = true;
                }

                if( !match )
                {
                    all_match = false;
                    break;
                }
            }

			return all_match && data_token_list.IsFound;
		}

        public bool not_equal( List<string> message_data )
        {
            return !( equal( message_data ) );
        }

        private class data_token_dictionary
        {
            public data_token_dictionary( List<string> message_data )
            {
                message_data_tokens = new StringDictionary();
                foreach ( string message_datum in message_data )
                {
                    if ( !message_data_tokens.ContainsKey( message_datum ) )
                    {
                        message_data_tokens.Add( message_datum, String.Empty );
                    }
                }
            }

            public bool Contains( string key )
            {
                return message_data_tokens.ContainsKey( key );
            }

            public void SetFound( string key )
            {
                // "1" flags a token as found; an empty string means not found.
                if ( checkpoint_list != null && message_data_tokens[ key ] != "1" )
                {
                    checkpoint_list.Add( key );
                }
                message_data_tokens[ key ] = "1";
            }

            public void ResetFound( string key )
            {
                message_data_tokens[ key ] = string.Empty ;
            }

            public void Reset()
            {
                foreach( string key in message_data_tokens.Values )
                {
                    message_data_tokens[ key ] = string.Empty;
                }
            }

            private StringDictionary message_data_tokens;
            private StringCollection checkpoint_list;

            public void StartCheckPoint()
            {
                checkpoint_list = new StringCollection();
            }

            public void EndCheckPoint()
            {
                checkpoint_list = null;
            }

            public void Rollback()
            {
                foreach ( string key in checkpoint_list )
                {
                    ResetFound( key );
                }
            }

            /// <summary>
            /// This returns true for empty data, so equal against an empty list depends only on the
            /// values matching.
            /// </summary>
            public bool IsFound
            {
                get
                {
                    foreach ( string tok in message_data_tokens.Values )
                    {
                        if ( tok != "1" )
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
        }

        
        public object Clone()
        {
            List<string> values = new List<string>();
            foreach ( string value in m_values )
            {
                values.Add( value );
            }
            return new TemplateCondition( m_condition_type, values, m_tag, m_must);
        }

        /// <summary>
        /// Replaces each term that appears in the synonym table for this tag with its synonyms
        /// joined by '|'. If the tag has no table, a clone is returned.
        /// </summary>
        public TemplateCondition GetCannonicCondition( SynonymTableList synonym_tables )
        {
            SynonymTable syn_table;
            if ( synonym_tables.TryGetValue( m_tag, out syn_table ) )
            {
                List<string> conditions = new List<string>();
                foreach ( string value in m_values )
                {
                    // A value with '&' is expanded into '|' alternatives of whole '&' groups, so
                    // each synonym stays bound to the rest of its group. For example, with
                    // X -> [X, Y], "X&Z" becomes "X&Z|Y&Z".
                    if ( value.IndexOf( '&' ) != -1 )
                    {
                        conditions.Add( expand_and_groups( value, syn_table ) );
                        continue;
                    }
                    StringBuilder single_condition = new StringBuilder();
                    int ind = 0;
                    int next_term_delim = 0;
                    while ( ind < value.Length )
                    {
                        bool more_or_terms = true;
                        char delim = '|';

                        // Values with '&' were expanded above, so only '|' is left to split
                        // at here.
                        next_term_delim = value.IndexOf( delim, ind ); //ind is not -1
                        if ( next_term_delim == -1 )
                        {
                            delim = '&';
                            next_term_delim = value.IndexOf( delim, ind );
                            if ( next_term_delim == -1 )
                            {
                                next_term_delim = value.Length;
                                more_or_terms = false;
                            }
                        }

                        string term = value.Substring( ind, next_term_delim - ind );
                        List<string> syn_omitted;
                        if ( syn_table.TryGetValue( term, out syn_omitted ) )
                        {
                            // Synonyms ["x","y","z"] become "x|y|z". An empty synonym list drops
                            // the term, leaving only the delimiter.
                            if ( syn_omitted.Count > 1 )
                            {
                                for ( int i = 0; i < syn_omitted.Count - 1; i++ )
                                {
                                    single_condition.Append( syn_omitted[ i ] );
                                    single_condition.Append( '|' );
                                }
                            }
                            if ( syn_omitted.Count > 0 )
                            {
                                single_condition.Append( syn_omitted[ syn_omitted.Count - 1 ] );
                            }
                        }
                        else
                        {
                            single_condition.Append( term );
                        }

                        if ( more_or_terms )
                        {
                            single_condition.Append( delim );
                        }

                        // This steps past the delimiter; when no delimiter was found, it is one
                        // past the end and the loop ends.
                        ind = next_term_delim + 1;
                    }
                    conditions.Add( single_condition.ToString() );
                }

                return new TemplateCondition( m_condition_type, conditions, m_tag, m_must ) ;
            }
            else
            {
                return this.Clone() as TemplateCondition;
            }
        }

        private static string expand_and_groups( string value, SynonymTable syn_table )
        {
            List<string> or_out = new List<string>();
            foreach ( string or_str in value.Split( '|' ) )
            {
                List<string> combos = new List<string>();
                combos.Add( null );
                foreach ( string and_str in or_str.Split( '&' ) )
                {
                    List<string> syn_list;
                    if ( !syn_table.TryGetValue( and_str, out syn_list ) )
                    {
                        syn_list = new List<string>();
                        syn_list.Add( and_str );
                    }
                    else if ( syn_list.Count == 0 )
                    {
                        syn_list = new List<string>();
                        syn_list.Add( string.Empty );
                    }
                    List<string> next = new List<string>();
                    foreach ( string prefix in combos )
                    {
                        foreach ( string syn in syn_list )
                        {
                            next.Add( prefix == null ? syn : prefix + "&" + syn );
                        }
                    }
                    combos = next;
                }
                or_out.AddRange( combos );
            }
            return string.Join( "|", or_out.ToArray() );
        }

        /// <summary>
        /// Values are compared as a set together with their count, so ["a","a"] equals ["a","b"]
        /// only when "b" also appears in this object's values. Order is ignored.
        /// </summary>
        public bool IsEqual(TemplateCondition other)
        {
            if (this.tag != other.tag)
            {
                return false;
            }
            if (this.condition_type != other.condition_type)
            {
                return false;
            }
            if (this.must != other.must)
            {
                return false;
            }
            if (this.values.Count != other.values.Count)
            {
                return false;
            }

            Dictionary<string, string> this_arr = new Dictionary<string, string>();
            foreach (string val in this.values)
            {
                this_arr[val] = val;
            }
            foreach (string val in other.values)
            {
                if (!this_arr.ContainsKey(val))
                {
                    return false;
                }
            }

            return true;
        }

        private string m_condition_type;
        private List<string> m_values;
        private string m_value;
        private string m_tag;
        private bool m_must;
    }

    #endregion
}
