/*
 * Declares a three-valued mode enum and a parameterless, void-returning delegate type.
 */
namespace Workflow
{
	public enum CurrentStateActionAllowedMode
	{
		YES = 0,
		NO = 1,
		UNDEFINED = 2
	}

	public delegate void SwitchedWorkflowEventHandler();
}
