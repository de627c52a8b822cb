using Talredex;

internal partial class SCN_DPEEventsProxy
{
    /// <summary>
    /// Hands the DP editor's web message (changed, lock, save) to the viewer's DP editor host
    /// wrapper.
    /// </summary>
    private void host_WebMessageRecieved(DPEEventArgs dea)
    {
        SCN.SCN_Viewer.RaiseDPEditorMessage(dea);
    }
}
