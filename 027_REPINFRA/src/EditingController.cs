/*
 * Provides editor option presets and an event argument carrying autotext. The read-only preset
 * sets its mode, forces whitespace removal and turns off special words; the context-pane preset
 * inherits those settings and changes only the mode.
 */
using System.Windows.Forms;

namespace REPINFRA
{
	public class OpenReadOnlyEditorOptions : OpenEditorOptions
	{
		public OpenReadOnlyEditorOptions()
		{
			m_editorFunctionMode = EditorFunctionMode.ReadOnlyEditor;
			m_bForceRemovingWhitespaceCharacters = true;
			m_bEnableSpecialWords = false;
		}
	}

	public class OpenContextPaneEditorOptions : OpenReadOnlyEditorOptions
	{
		public OpenContextPaneEditorOptions()
		{
			m_editorFunctionMode = EditorFunctionMode.ContextPaneEditor;
		}
	}



	public class CreateReportingAutotextEventArgs : BaseEventArgs
	{
		private string m_AutotextText;

		public CreateReportingAutotextEventArgs(string _autotextText)
			: base("reporting.add.auto.text")
		{
			m_AutotextText = _autotextText;

		}

		public string AutotextText
		{
			get
			{
				return m_AutotextText;
			}
		}
	}
}
