/*
 * Connects Windows Forms drag-and-drop events to a native drop source held by raw pointer,
 * supplying its cursor and handing it to native code when the drag should stop.
 */
using System;
using System.Windows.Forms;

internal class LM2_DragAndDropEventHandler
{
	public unsafe LM2_DragAndDropEventHandler(LM2_DropSource* pDropSource)
	{
		this.m_pDropSource = pDropSource;
	}

	public unsafe void OnGiveFeedback(object sender, GiveFeedbackEventArgs e)
	{
		if (this.m_pDropSource != null)
		{
			e.UseDefaultCursors = false;
			// Reads a 32-bit value four bytes into the drop source as a cursor handle; zero keeps
			// the current cursor.
			long num = (long)(*(int*)((byte*)this.m_pDropSource + 4));
			if (num != 0L)
			{
				Cursor.Current = new Cursor((IntPtr)((int)num));
			}
		}
	}

	public unsafe void OnQueryContinueDrag(object sender, QueryContinueDragEventArgs e)
	{
		Control control = (Control)sender;
		// This is also true when no button, or another button with Left, is held.
		if (Control.MouseButtons != MouseButtons.Left)
		{
			Module1.jlk(this.m_pDropSource);
		}
	}

	private unsafe LM2_DropSource* m_pDropSource;
}
