/*
 * Holds the context that template matching reads, as a dictionary from tag name to a list of
 * values, with string renderings, accessors for three tags and a deep clone. The binding classes
 * wrap a context for display in a grid, where each column reads the context entry named by its
 * query field and edits are ignored.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.ComponentModel;

using REPINFRA;
using REPSTOR;
using MINFRA;
using CFGLib;
using SECMCOMLib;
using Talredex;

namespace TemplateMatching
{
    /// <summary>
    /// This class is used to pass the context to the business rules.
    /// </summary>
    public class TemplateMatchingContext :
        Dictionary<string, List<string>>, ITemplateMatchingContext
    {
        /// <summary>
        /// Joins each entry's values through helper.format_array with "," and separates entries
        /// with ";"; keys are left out, and entries follow the dictionary's enumeration order.
        /// </summary>
        public string OriginalContext
        {
            get
            {
				StringBuilder sb = new StringBuilder();
				uint count = (uint) this.Count - 1;
				uint index = 0;
				foreach ( List<string> tags in this.Values )
				{
					sb.Append( helper.format_array( tags, "," ));
					if( index != count )
					{
						sb.Append( ";" );
					}
					index++;
				}
                return sb.ToString();
            }
        }

		/// <summary>
		/// Renders keys with their values, for example {A:[x,y], B:[z]} gives "A=x,y|B=z".
		/// </summary>
		public override string ToString()
		{
			StringBuilder buffer = new StringBuilder();

			int currentIndex = 0;
			foreach ( KeyValuePair<string, List<string>> pair in this )
			{
				buffer.Append( pair.Key );
				buffer.Append( "=" );

				for ( int index = 0; index < pair.Value.Count; index++ )
				{
					buffer.Append( pair.Value[ index ] );
					if ( index < pair.Value.Count - 1 )
					{
						buffer.Append( "," );
					}
				}

				if ( currentIndex < this.Count - 1 )
				{
					buffer.Append( "|" );
				}

				currentIndex++;
			}

			return buffer.ToString();
		}

		/// <summary>
		/// A missing tag yields an empty string rather than an error.
		/// </summary>
		private string GetProperty( string property )
		{
			List<string> tags;
			if ( this.TryGetValue( property, out tags ) )
			{
				return helper.format_array( tags, "," );
			}
			else
			{
				return string.Empty;
			}
		}

		public string Modality
		{
			get
			{
				return GetProperty( "MODALITIES_IN_STUDY" );
			}
		}

		public string BodyPart
		{
			get
			{
				return GetProperty( "TAMAR_STUDY_BODY_PART" );
			}
		}

		public string StudyDescription
		{
			get
			{
				return GetProperty( "STUDY_DESCRIPTION" );
			}
		}

        /// <summary>
        /// Every value list is copied, so changing a list in the clone leaves this context
        /// untouched.
        /// </summary>
        public object Clone()
        {
            TemplateMatchingContext ret = new TemplateMatchingContext();

            foreach ( KeyValuePair<string, List<string>> kv in this )
            {
                List<string> cloneTags = new List<string>();
                foreach ( string tag in kv.Value )
                {
                    cloneTags.Add( tag );
                }
                ret[ kv.Key ] = cloneTags;
            }

            return ret;
        }

        public static List<string> to_list( string s )
        {
            return new List<string>() { s };
        }

        /// <summary>
        /// Joins with ", " including a space, so ["a","b"] becomes "a, b", unlike the bare "," used
        /// by ToString.
        /// </summary>
        public static string from_list( List<string> list )
        {
            StringBuilder ret = new StringBuilder();
            for ( int i = 0; i < list.Count; i++ )
            {
                ret.Append( list[ i ] );
                if( i < list.Count - 1 )
                {
                    ret.Append( ", ");
                }
            }
            return ret.ToString();
        }
    }

    //this list is unsorted
    internal class TemplateMatchingContextList : BindingList<TemplateMatchingContext>
    { }

    /// <summary>
    /// Wraps one context so the grid can read it through the descriptor created below.
    /// </summary>
    public class TemplateMatchingContextItem : WND_TypedBindingList<TemplateMatchingContext>
    {
        private TemplateMatchingContext m_ds;

        public TemplateMatchingContextItem( TemplateMatchingContext ds )
        {
            m_ds = ds;
        }

        public TemplateMatchingContext Core
        {
            get
            {
                return m_ds;
            }
        }

        protected override PropertyDescriptor CreatePropertyDescriptor( WNDGrid_Column column )
        {
            return new TemplateMatchingContextPropertyDescriptor( column );
        }

        private class TemplateMatchingContextPropertyDescriptor : WND_BasePropertyDescriptor
        {
            public TemplateMatchingContextPropertyDescriptor( WNDGrid_Column column )
                : base( typeof( TemplateMatchingContext ), column )
            {
            }

            /// <summary>
            /// The component is expected to be a TemplateMatchingContextItem; a column whose query
            /// field is not a key in the context shows an empty string.
            /// </summary>
            public override object GetValue( object component )
            {
                TemplateMatchingContextItem dsi = component as TemplateMatchingContextItem;
                string value = string.Empty;
				List<string> tags;
				if ( dsi.Core.TryGetValue( m_columnData.sQueryField, out tags ) )
				{
					value = TemplateMatchingContext.from_list( tags );
				}
                return value;
            }

            /// <summary>
            /// Edits from the grid are ignored, so values are effectively read-only.
            /// </summary>
            public override void SetValue( object component, object value )
            {}
        }
    }

    public class TemplateMatchingContextDataSource : BindingList<TemplateMatchingContextItem>
    { }
}
