/*
 * Text view of a document: read the text and selection bounds, select or replace text by position
 * and length, and render.
 */
using System.Windows.Forms;
using Infra;

namespace REPINFRA
{
	public interface IDocumentCompatibleText
	{
		string TextData
		{
			get;
		}
		int selStart
		{
			get;
		}
		int selEnd
		{
			get;
		}
		void Render();
		void Select(int pos, int numChars);
		void ChangeText(int pos, int numChars, string Text);
	}
}
