using System;
using System.Windows.Forms;


namespace REPINFRA
{
	/// <summary>
	/// Once created - always exists, be aware of that!!!
	/// </summary>
	public interface IStructuredField
	{
		/// <summary>
		/// Gets and sets a StructuredFieldProperties object.
		/// </summary>
		IStructuredFieldProperties Properties { get; set; }

		/// <summary>
		/// Gets and sets a string of the actual text in the field without the brackets or the color markers (Not Scintilla spec.)
		/// </summary>
		string Text { get; set; }

		/// <summary>
		/// Returns the start position of the field in the document.
		/// </summary>
		int Start { get; }

		/// <summary>
		/// Return the length of the field's string. Used to itterate the Start position ie. Start+Length
		/// </summary>
		int Length { get; }

		/// <summary>
		/// Gets and sets the ID Structure number identifier (Not Scintilla spec.).
		/// </summary>
		int ID { get; set; }

		/// <summary>
		/// Gets the name of the field.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// If true the user has the option of editing the field, if false the option is disabled.
		/// </summary>
		bool ForceEditingPermissions { set; }

		/// <summary>
		/// Scrolls the document to show the field.
		/// </summary>
		void ScrollTo();

		/// <summary>
		/// Selects the entire field.
		/// </summary>
		void SelectField();

		/// <summary>
		/// Sets the document cursor to the edge of the field (before or after).
		/// </summary>
		/// <param name="side">Start or End</param>
		void GoToFieldEdge(FieldEdge side);

		/// <summary>
		/// Returns the index of the field option with the requested name
		/// </summary>
		/// <param name="optionName">the name of the option</param>
		int GetOptionIndexByName(string optionName);

		/// <summary>
		/// Inserts the selected option of the specified field.
		/// </summary>
		/// <param name="optionIndex">Index of the option</param>
		void InsertOption(int optionIndex);
	}
}
