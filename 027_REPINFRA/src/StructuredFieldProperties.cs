using System.Xml.XPath;
using System.Xml.Serialization;
using Infra;

namespace REPINFRA
{
	#region -- Types of structured field --
	
	/// <summary>
	/// This enumerator represents the type of update performed on the SelectedOption.
	/// </summary>
	public enum PropertyType
	{ General, SelectedOption, InsertOption, Change, Click };

	/// <summary>
	/// This enumerator represents the kind of default value of a structured field.
	/// </summary>
	public enum DefaultFieldValue
	{ EMPTY, DEFAULT_FIELD_TEXT, CUSTOM_TEXT, KEEP_FIELD };
	
	#endregion
}
