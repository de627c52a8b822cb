/*
 * Adapter contract for a text control's selection, text and initialization events, plus text
 * insertion and selection; a call of InsertText(text) binds to the one-argument overload.
 */
using System.Windows.Forms;

namespace REPINFRA
{
	public interface ICustomTextControlAdapter
	{
		event TextControlSelectionEventHandler OnTextControlSelectionChanged;
		event TextControlTextEventHandler OnTextControlTextChanged;
		event TextControlTextEventHandler OnTextControlInitialized;
		void InsertText(string text, bool addUndoBlock = false);
		void InsertText(string text);
		bool SetSelection(int iPosition, int iLength);
	}
}
