using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace REPINFRA
{
	/// <summary>
	/// Manages the structured fields of the edited document, raising events as fields are added,
	/// changed, entered, left or selected.
	/// </summary>
	public interface IStructuredFieldManager
	{
		/// <summary>
		/// Field event handlers
		/// </summary>
		event EventHandler InsertFieldClicked;
		event EventHandler EditFieldClicked;
		event EventHandler DeleteFieldClicked;
        /// <summary>
        /// Raised after deletion finishes, so handlers see the document without the field.
        /// </summary>
        event EventHandler StructuredFieldDeleted; // Event is raised after the Autotext was deleted

		/// <summary>
		/// Add, change, enter and leave events report the field through the argument object.
		/// </summary>
		event StructuredFieldEventHandler StructuredFieldAdded;

		event StructuredFieldChangedEventHandler StructuredFieldChanged;
		event StructuredFieldEventHandler StructuredFieldEntered;
		event StructuredFieldEventHandler StructuredFieldLeft;

		/// <summary>
		/// Selecting a whole field and selecting part of it raise separate events, so handlers can
		/// tell the two apart.
		/// </summary>
		event StructuredFieldEventHandler EntireStructuredFieldSelected;
		event StructuredFieldEventHandler NotEntireStructuredFieldSelected;

		/// <summary>
		/// Raised when the option list of a field changes, separate from the text change event.
		/// </summary>
		event StructuredFieldEventHandler StructuredFieldOptionsChanged;

		/// <summary>
		/// The repository of templates is required for AutoText
		/// </summary>
		IAutoTextTemplateContainer AutoTextTemplateContainer { get; set;}

		/// <summary>
		/// Creates a StructuredFieldProperties object to be populated and later passed to the relevant methods.
		/// </summary>
		/// <returns>StructuredFieldProperties object.</returns>
		IStructuredFieldProperties CreateStructuredFieldProperties();

		/// <summary>
		/// Creates a StructuredFieldProperties object as a deep copy of a given one.
		/// </summary>
		/// <param name="originStructuredFieldProperties">The origin Structured Field Properties object</param>
		/// <returns>The new StructuredFieldProperties object.</returns>
		IStructuredFieldProperties CreateStructuredFieldProperties(IStructuredFieldProperties originStructuredFieldProperties);

		/// <summary>
		/// Adds a structured field to the manager.
		/// The structured field needs to have the properties set before passing it to this method.
		/// </summary>
		/// <param name="StructuredFieldProperties">a StructuredFieldProperties object.</param>
		void AddStructuredField(IStructuredFieldProperties StructuredFieldProperties);

		/// <summary>
		/// Updates a given structured field to the manager.
		/// The structured field needs to have the properties set before passing it to this method.
		/// </summary>
		/// <param name="field">the field to be updated.</param>
		/// <param name="newStructuredFieldProperties"></param>
		void UpdateStructuredField(IStructuredField field, IStructuredFieldProperties newStructuredFieldProperties);

		/// <summary>
		/// Select an option from an existing structured field.
		/// </summary>
		/// <param name="ID">the structured field ID</param>
		/// <param name="selectedOption">the selected option number</param>
		void SelectStructuredFieldOption(int ID, int selectedOption);

		/// <summary>
		/// Selects an option by name on the current field, unlike the overload that takes a field
		/// ID and option number.
		/// </summary>
		void SelectStructuredFieldOption(string optionName);

		/// <summary>
		/// Inserts an option (pre-selected option). 
		/// </summary>
		/// <param name="optionName">the name of the selected option</param>
		void InsertStructuredFieldOption(string optionName);

		/// <summary>
		/// Inserts an option (pre-selected option). 
		/// </summary>
		/// <param name="ID">the structured field ID</param>
		/// <param name="selectedOption">the selected option number</param>
		void InsertStructuredFieldOption(int ID, int selectedOption);

		/// <summary>
		/// Deletes a structured field
		/// </summary>
		/// <param name="StructuredField">the structured field to delete.</param>
		void DeleteStructuredField(IStructuredField StructuredField);

		/// <summary>
		/// Gets the current structured field in edit.
		/// </summary>
		/// <returns>the current struncured field.</returns>
		IStructuredField GetCurrentField();

		/// <summary>
		/// Called once option selection finishes; the event type says whether it was a general
		/// change, a selection or an insertion.
		/// </summary>
		void FieldOptionSelectionEnded(int fieldID, PropertyType eventType);

		/// <summary>
		/// Gets a structured field object according to an ID.
		/// </summary>
		/// <param name="ID">the structured field ID</param>
		/// <returns>The structured field found</returns>
		IStructuredField GetFieldByID(int ID);

		/// <summary>
		/// Gets a structured field by a given code
		/// </summary>
		/// <param name="code">A code number</param>
		/// <returns></returns>
		IStructuredField GetFieldByCode(string code);

		/// <summary>
		/// Gets the structured field list.
		/// </summary>
		/// <returns>A list with all the structured fields.</returns>
		List<IStructuredField> GetStructuredFieldCollection();

		/// <summary>
		/// Sets the cursor to a specific field by name
		/// </summary>
		/// <param name="name">the name of the field to go to</param>
		/// <param name="playFieldName"></param>
		void GotoField(string name, bool playFieldName);

		/// <summary>
		/// Sets the cursor to a specific field by its code
		/// </summary>
		/// <param name="code">The code of the field to go to</param>
		IStructuredField GotoFieldByCode(string code);

		/// <summary>
		/// Sets the cursor to the start (or end) position of a given structured field.
		/// </summary>
		/// <param name="fieldID">the field structured ID</param>
		/// <param name="side">Left (Start) or right (End) side of the field</param>
		void GoToFieldEdge(int fieldID, FieldEdge side);

		/// <summary>
		/// Scans all structured fields' properties for code and live prior / live procedure conflicts
		/// and updates FieldProperties object
		/// </summary>
		/// <param name="fieldID"></param>
		/// <param name="propertiesToVerify"></param>
		/// <param name="notUniqueProperties"></param>
		/// <param name="otherFieldName"></param>
		FieldUniqueness VerifyFieldUniqueness(int fieldID, UniqueFieldProperties propertiesToVerify, out UniqueFieldProperties notUniqueProperties, out string otherFieldName);

		/// <summary>
		/// Reapplies default values to the structured fields.
		/// </summary>
		void UpdateStructuredFieldsDefault();

		/// <summary>
		/// Goes over all the existing structured fields. If a given property (code, live) of a field
		/// is not unique for the given field, it is cleared on the other field.
		/// </summary>
		void ClearOtherLiveFields(int FieldId, FieldUniqueness uniqueResult);

		/// <summary>
		/// Clears a field of its given properties (code, live).
		/// </summary>
		/// <param name="fieldID">the field structured ID</param>
		void ClearFieldProperty(int fieldID, FieldUniqueness uniqueResult);

		/// <summary>
		/// Gets any field that has a Live Prior property, null if no field has this property
		/// </summary>
		/// <returns>Live Prior field</returns>
		IStructuredField GetLivePriorField();

		/// <summary>
		/// Gets any field that has a Live Procedure property, null if no field has this property.
		/// </summary>
		/// <returns>Live Procedure field</returns>
		IStructuredField GetLiveProcedureField();

		/// <summary>
		/// Applies the editing permission to every field at once, overriding each field's own
		/// setting.
		/// </summary>
		void ForceAllFieldsEditingPermissions(bool editable);

		/// <summary>
		/// Tells whether the named option resolves to an autotext, which gets its own insertion
		/// handling.
		/// </summary>
		bool IsStructuredFieldOptionSelectedAnAutoText(string optionName);

		/// <summary>
		/// Runs the option events for an autotext option; isInsert picks insertion over selection.
		/// </summary>
		void HandleStructuredFieldOptionEventsForAutoText(int ID, int selectedOption, bool isInsert = false);
	}
}
