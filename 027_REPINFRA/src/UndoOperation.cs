/*
 * Distinguishes undo from redo; Undo is 0, so it is the default value.
 */
namespace REPINFRA
{
	public enum UndoOperation { Undo, Redo };
}
