/*
 * Delegate signatures for operation completion, copying a prior into the editor, and
 * accuracy-training upload progress, each taking a sender and typed args.
 */
namespace REPINFRA
{
	#region Operation complete event handler
	public delegate void OperationCompleteHandler(
		object sender,
		OperationCompleteEventArgs args);
	#endregion

	#region CopyPriorToEditor
	public delegate void CopyPriorToEditorHandler(
		object o,
		CopyPriorToEditorEventArgs args);
	#endregion


	#region Upload Accuracy training progress
	public delegate void UploadAccuracyTrainingProgressEventHandler(
		object sender,
		UploadAccuracyTrainingProgressEventArgs args);
	#endregion
}
