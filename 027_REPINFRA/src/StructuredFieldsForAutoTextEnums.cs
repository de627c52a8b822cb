using System.Xml.XPath;
using System.Xml.Serialization;

namespace REPINFRA
{
	/// <summary>
	/// This enumerator represents the field options associcated value.
	/// The representative shortcuts relies on this (Example:pressing ctrl+7 will choose the seventh option...)
	/// </summary>
	public enum FieldOptionShortcutType
	{ Numbers, Num_Pad, F_Keys, Undefined, ARROW_UP_DOWN };

	/// <summary>
	/// This enumeration represents the result of verifying the uniqueness
	/// of a structured field's properties.
	/// </summary>
	public enum FieldUniqueness
	{ Unique = 0, NameIsNotUnique = 1, PhoneticTranscriptionIsNotUnique = 2, CodeIsNotUnique = 4, LivePriorsFieldIsNotUnique = 8, LiveProcedureIsNotUnique = 16 };

	#region -- Relational Indication of field inserted to - autotext or template --

	/// <summary>
	/// Indicates whether the given field is inserted 
	/// to an autotext (invisible) or to a template (UI visible)
	/// </summary>
	public enum FoundAbbreviationContainerType { Template, Autotext }
	
	#endregion

}
