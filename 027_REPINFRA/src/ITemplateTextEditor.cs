using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace REPINFRA
{
	/// <summary>
	/// Edit a text.
	/// </summary>
	public interface ITemplateTextEditor
	{
		/// <summary>
		/// Shows the dialog through the editor service; read Text after it closes.
		/// </summary>
		DialogResult ShowDialog(IWindowsFormsEditorService wfes);
		string Text { get; set;}
	}
}
