using System;

using REPINFRA;
using System.Collections.Generic;


namespace REPINFRA
{
	#region ITemplateCondition
	/// <summary>
	/// Describes a generic template condition
	/// </summary>
	/// <seealso cref="REPINFRA.ITemplateMatcher"/>
	/// <seealso cref="REPINFRA.ITemplateConditionList"/>
	/// <seealso cref="REPINFRA.ITemplateConditionSerializer"/>
	/// <seealso cref="REPINFRA.ITemplateMatchingContext"/>
	public interface ITemplateCondition : ICloneable
	{
		/// <summary>
		/// Condition type
		/// </summary>
		string condition_type { get; set;}
		/// <summary>
		/// List of values for that condition
		/// </summary>
		List<string> values { get; set;}
		/// <summary>
		/// Value of the condition
		/// </summary>
		string value { get; set;}
		/// <summary>
		/// Tag
		/// </summary>
		string tag { get; set;}

		/// <summary>
		/// Mandatory?
		/// </summary>
		bool must { get; set;}

		#region template matching
    /// <summary>
	/// Check if a condition is mandatory?
    /// </summary>
	/// <returns>Boolean flag indicating if condition is mandatory</returns>
		bool is_must ();
    /// <summary>
	/// Matches against the context
    /// </summary>
	/// <param name="context">
	/// <see cref="REPINFRA.ITemplateMatchingContext"/>
	/// Matching context to check with
	/// </param>
	/// <returns>Boolean flag indicating a match</returns>
		bool is_match (ITemplateMatchingContext context);
    /// <summary>
	/// Check if the values in this condition are also in the supplied message data
    /// </summary>
	/// <param name="message_data">Message data</param>
	/// <returns>Boolean flag indicating if values in this condition are in the message data</returns>
		bool contains (List<string> message_data);
    /// <summary>
	/// Check if that for this condition implies no msg_data (ie: that this condition should not be in the msg_data)
    /// </summary>
	/// <param name="message_data">Message data</param>
	/// <returns>Boolean flag indicating if values in this condition are not in the message data</returns>
		bool not_contains (List<string> message_data);
    /// <summary>
	/// Check if the values in this condition are equal to the supplied message data
    /// </summary>
	/// <param name="message_data">Message data</param>
	/// <returns>Boolean flag indicating if values in this condition are equal the message data</returns>
		bool equal (List<string> message_data);
    /// <summary>
	/// Check if the values in this condition are not equal to the supplied message data
    /// </summary>
	/// <param name="message_data">Message data</param>
	/// <returns>Boolean flag indicating if values in this condition are not equal the message data</returns>
		bool not_equal (List<string> message_data);
		#endregion
	}
	#endregion
}
