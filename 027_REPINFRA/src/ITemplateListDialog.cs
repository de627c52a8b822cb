using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace REPINFRA
{
	/// <summary>
	/// Display a dialog that allows the user to make a selection from a list of available templates in a given Template Container.
	/// </summary>
	public interface ITemplateListDialog
	{
		/// <summary>
		/// Shows the list as a modal dialog through the editor service; read SelectedTemplate after
		/// it returns.
		/// </summary>
		DialogResult ShowDialog (IWindowsFormsEditorService wfes);
		/// <summary>
		/// Call BindDataSource before ShowDialog so the list has content.
		/// </summary>
		string Caption { set;}
		string SelectedTemplate { get;}
		void BindDataSource (ITemplateContainer data_source);
		/// <summary>
		/// Write only; limits which templates are shown.
		/// </summary>
		string Filter { set; }
	}
}
