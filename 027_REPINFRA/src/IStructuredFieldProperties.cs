using System.Drawing;

namespace REPINFRA
{
	/// <summary>
	/// This interface defines the properties of structured fields
	/// </summary>
	public interface IStructuredFieldProperties
	{
		/// <summary>
		/// The name of the structured field.
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// The options of the structured field.
		/// </summary>
		StructuredFieldOption[] Options { get; set; }

		/// <summary>
		/// The phonetic name of the structured field.
		/// </summary>
		string PhoneticName { get; set; }

		/// <summary>
		/// The phonetic transciption of the structured field.
		/// </summary>
		string [] PhoneticTranscriptions { get; set; }

		/// <summary>
		/// The color of the structured field.
		/// </summary>
		Color Color { get; }
		
		/// <summary>
		/// If true the dictation application must have a certain option selected before exiting.
		/// </summary>
		bool ShouldBeFilled { get; set; }
		
		/// <summary>
		/// If true the structured field cannot be edited as free text.
		/// </summary>
		bool ShouldTextBeChanged { get; set; }
		
		/// <summary>
		/// If true the option to edit the field is disabled.
		/// </summary>
		bool IsReadOnly { get; set; }

		/// <summary>
		/// The mapped field code.
		/// This code is sent to the query application that uses it to identify the field.
		/// </summary>
		string MappedField { get; set; }

		/// <summary>
		/// The codes attached to this field.
		/// </summary>
		FieldCode [] Codes { get; set; }

		/// <summary>
		/// If true the field contains predefined options.
		/// </summary>
		bool HasOptions { get; }

		/// <summary>
		/// If true the field contains phonetic transcriptions.
		/// </summary>
		bool HasPhoneticTranscriptions { get; }

		/// <summary>
		/// The default value of the structured field.
		/// </summary>
		string DefaultValue { get; set; }

		/// <summary>
		/// If true the structured field has no text.
		/// </summary>
		bool IsEmpty { get; set; }

		/// <summary>
		/// If true the structured field has not been changed by the author.
		/// </summary>
		bool IsTextDefaultValue { get; set; }

		/// <summary>
		/// The number of currently selected option (if multiselection is used use the SelectedOptions array)
		/// </summary>
		int SelectedOption { get; set; }

		/// <summary>
		/// If true no mandatory conditions are violated.
		/// </summary>
		bool SatisfiedMandatory { get; }

		/// <summary>
		/// True if Field is used as LIVE_PRIOR_FIELD
		/// </summary>
		bool IsLivePrior { get; set; }

		/// <summary>
		/// True if Field is used as LIVE_PROCEDURE_FIELD
		/// </summary>
		bool IsLiveProcedure { get; set; }

		/// <summary>
		/// Raised when one of these properties changes, so the manager can react without polling.
		/// </summary>
		event StructuredFieldPropertyChanged PropertyChanged;

	}
}
